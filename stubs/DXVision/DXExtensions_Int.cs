// Stand-in for the DXVision engine: extension methods on whole numbers (texts with an explicit sign).
namespace DXVision
{
    public static class DXExtensions_Int
    {
        /// <summary>The number with its sign: "+5", "-3", "0".</summary>
        public static string ToStringSigned(this int value) { return value > 0 ? "+" + value : value.ToString(); }

        public static string StringFromSigned(this int value) { return ToStringSigned(value); }

        /// <summary>The signed number, or an empty text for 0.</summary>
        public static string StringFromSignedOrEmpty(this int value) { return value == 0 ? string.Empty : ToStringSigned(value); }
    }
}
