// Stand-in for VisualHint.SmartPropertyGrid (PropertyValidatorAttribute): names on a property the validator type (and its constructor arguments) the grid checks its edits with.
using System;
using System.Reflection;

namespace VisualHint.SmartPropertyGrid
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyValidatorAttribute : Attribute
    {
        readonly Type m_ValidatorType;
        readonly object[] m_Arguments;

        public PropertyValidatorAttribute(Type validatorType, params object[] arguments)
        {
            m_ValidatorType = validatorType;
            m_Arguments = arguments ?? new object[0];
        }

        /// <summary>A new validator of the named type, made with the arguments (its class and constructor may be private).</summary>
        internal PropertyValidatorBase CreateValidator()
        {
            return (PropertyValidatorBase)Activator.CreateInstance(m_ValidatorType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, m_Arguments, null);
        }
    }
}
