// Stand-in for VisualHint.SmartPropertyGrid (PropertyValidatorBase): checks a value typed into a row before it is kept.
namespace VisualHint.SmartPropertyGrid
{
    public abstract class PropertyValidatorBase
    {
        /// <summary>True when value may be kept for the row propertyEnum.</summary>
        public abstract bool Check(PropertyEnumerator propertyEnum, object value, bool modify);
    }
}
