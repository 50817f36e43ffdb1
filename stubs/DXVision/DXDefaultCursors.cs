// Stand-in for the DXVision engine: the engine's built-in cursors (plain named values).
namespace DXVision
{
    public sealed class DXDefaultCursors
    {
        public static readonly DXDefaultCursors NormalArrow = new DXDefaultCursors("NormalArrow");
        public static readonly DXDefaultCursors Paint = new DXDefaultCursors("Paint");

        internal string Name { get; }

        private DXDefaultCursors(string name)
        {
            Name = name;
        }

        public override string ToString() => Name;
    }
}
