// Stand-in for VisualHint.SmartPropertyGrid (PropertyFeel): an editing behaviour of a row, known by its registered name.
namespace VisualHint.SmartPropertyGrid
{
    public class PropertyFeel
    {
        internal PropertyFeel(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
