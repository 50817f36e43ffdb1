namespace ZX
{
    /// <summary>
    /// Default texts of the original map set, by number (the editor names the map themes with
    /// them: 1000 for the original theme, 9000 plus the index for the others). The texts are hidden,
    /// so each number gives a stable placeholder made the way StringTable makes them (see
    /// Strings2.StableId).
    /// </summary>
    internal static class ZXLanguageDefaultText_MapOriginal
    {
        internal sealed class TDatabase
        {
            public string this[int number]
            {
                get { return StringTable.Lookup(Strings2.StableId("ZXLanguageDefaultText_MapOriginal." + number.ToString(System.Globalization.CultureInfo.InvariantCulture))); }
            }
        }

        public static readonly TDatabase Database = new TDatabase();
    }
}
