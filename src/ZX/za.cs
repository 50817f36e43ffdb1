/// <summary>
/// Hidden-name text of the level events: za.zc.hch is the title of the window that tells of a
/// missing generator. Its key is a stable placeholder made the way Strings2 makes them.
/// </summary>
internal static class za
{
    internal static class zc
    {
        public static string hch { get { return StringTable.Lookup(Strings2.StableId("za.zc.hch")); } }
    }
}
