// Stand-in for the DXVision engine: small text helpers.
namespace DXVision
{
    public static class DXHelper_Text
    {
        /// <summary>The text with its first character in upper case.</summary>
        public static string FirstCharacterInCapital(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return char.ToUpper(text[0]) + text.Substring(1);
        }
    }
}
