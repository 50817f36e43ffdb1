// Stand-in for VisualHint.SmartPropertyGrid (PropertyEnumerator): points at one row of the grid.
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyEnumerator
    {
        readonly PropertyGrid m_Grid;

        internal PropertyEnumerator(PropertyGrid grid, GridItem item)
        {
            m_Grid = grid;
            Item = item;
        }

        internal GridItem Item { get; }

        /// <summary>The row pointed at.</summary>
        public Property Property => Item == null ? null : m_Grid.PropertyFor(Item);
    }
}
