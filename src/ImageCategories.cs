/// <summary>
/// Names of the project's image gallery categories. The names are hidden, so each one is a stable
/// placeholder made the way StringTable makes them (see Strings2.StableId).
/// </summary>
internal static class ImageCategories
{
    public static string Structures { get { return StringTable.Lookup(Strings2.StableId("ImageCategories." + nameof(Structures))); } }
}
