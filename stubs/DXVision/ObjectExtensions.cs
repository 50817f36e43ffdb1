// Stand-in for the DXVision engine: extension methods on any object.
namespace DXVision
{
    public static class ObjectExtensions
    {
        /// <summary>True when the value equals one of the given values.</summary>
        public static bool EqualsAny(this object value, params object[] values)
        {
            foreach (var other in values)
                if (Equals(value, other))
                    return true;
            return false;
        }
    }
}
