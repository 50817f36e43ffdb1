namespace ZX.GUI
{
    /// <summary>
    /// Format texts of the tooltip's resource cost lines: {0} is the resource name, {1} the amount.
    /// The line colour tells whether the amount is available, so both read the same.
    /// </summary>
    internal static class zcDynamicTranslationLoDTOOLTIP
    {
        public static string zcDynamicTranslationLoDTOOLTIP_JustNeededRessource = "{0}: {1}";
        public static string zcDynamicTranslationLoDTOOLTIP_JustNeededRessourceWithoutEnoughAvailable = "{0}: {1}";
    }
}
