using ZX.Commands;

namespace ZX
{
    /// <summary>
    /// Names shared by the game data and the code that reads it.
    /// </summary>
    internal static class ZXSharedDefinitions
    {
        /// <summary>
        /// Namespace of the command classes; a command requisite in the data is a class name in it.
        /// </summary>
        public static readonly string ZXNamespaceCommands = typeof(ZXCommand).Namespace;

        /// <summary>
        /// Table of the definitions that holds the commands' rows (the Commands.data file).
        /// </summary>
        public const string ZXFileCommandsData = "Commands";
    }
}
