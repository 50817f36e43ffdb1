namespace ZX
{
    /// <summary>
    /// Names of objects inside the project's clips that the code looks up. They are hidden names,
    /// so each is a stable placeholder made the way StringTable makes them (see Strings2.StableId).
    /// </summary>
    internal static class ZXProjectConstants
    {
        /// <summary>
        /// The ballista's sprite with a bolt loaded, and without.
        /// </summary>
        public static readonly string MainObjectName_BallistaReady = StringTable.Lookup(Strings2.StableId("ZXProjectConstants.MainObjectName_BallistaReady"));
        public static readonly string MainObjectName_BallistaNotReady = StringTable.Lookup(Strings2.StableId("ZXProjectConstants.MainObjectName_BallistaNotReady"));
    }
}
