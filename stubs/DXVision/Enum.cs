// Stand-in for the DXVision engine: typed enum parsing.
namespace DXVision
{
    public static class Enum<T> where T : struct
    {
        /// <summary>Parses a name (or number) of T; false when the text names no value.</summary>
        public static bool TryParse(string text, out T value)
        {
            return System.Enum.TryParse(text, out value) && System.Enum.IsDefined(typeof(T), value);
        }
    }
}
