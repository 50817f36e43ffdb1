/// <summary>
/// Texts the simulation writes to the log. Their keys are hidden names, so each one is a stable
/// placeholder made the way StringTable makes them (see Strings2.StableId).
/// </summary>
internal static class TXT
{
    internal static class Exceptions
    {
        public static string ExcCatch_PLEASE_SAVE_THIS_MESSAGE { get { return StringTable.Lookup(Strings2.StableId("TXT.Exceptions." + nameof(ExcCatch_PLEASE_SAVE_THIS_MESSAGE))); } }
    }
}
