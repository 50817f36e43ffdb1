// Stand-in for the DXVision engine: engine-level naming of commands.
namespace DXVision
{
    public static class DXCommand
    {
        /// <summary>The word the engine uses for a command in its messages.</summary>
        public const string Word = "Command";
    }
}
