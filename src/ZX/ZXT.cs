namespace ZX
{
    /// <summary>
    /// Numbered texts of the game (descriptions and error messages of components). The texts are
    /// hidden, so L.R gives for each number a stable placeholder made the way StringTable makes
    /// them (see Strings2.StableId).
    /// </summary>
    internal static class ZXT
    {
        internal static class L
        {
            public static string R(int number)
            {
                return StringTable.Lookup(Strings2.StableId("ZXT.L.R" + number.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }
    }
}
