// Stand-in for VisualHint.SmartPropertyGrid (PropertyValidatorMinMax): accepts a value between a minimum and a maximum, both included.
using System;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyValidatorMinMax : PropertyValidatorBase
    {
        readonly IComparable m_Minimum;
        readonly IComparable m_Maximum;

        public PropertyValidatorMinMax(IComparable minimum, IComparable maximum)
        {
            m_Minimum = minimum;
            m_Maximum = maximum;
        }

        public override bool Check(PropertyEnumerator propertyEnum, object value, bool modify)
        {
            if (value == null)
                return false;
            try
            {
                // The value is compared in the type of the bounds (an int range checks a long or a string as an int).
                object compared = Convert.ChangeType(value, m_Minimum.GetType());
                return m_Minimum.CompareTo(compared) <= 0 && m_Maximum.CompareTo(compared) >= 0;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                return false;
            }
        }
    }
}
