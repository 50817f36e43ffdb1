// Stand-in for VisualHint.SmartPropertyGrid (Property): one row of the grid (a category or a property) and its display settings.
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class Property
    {
        readonly GridItem m_Item;

        internal Property(PropertyGrid grid, GridItem item)
        {
            m_Item = item;
            if (item.PropertyDescriptor != null)
                Value = new PropertyValue(item);
            Font = grid.Font;
            ForeColor = grid.ForeColor;
            BackColor = grid.PropertyLabelBackColor;
            HeightMultiplier = 1;
        }

        /// <summary>The label of the row.</summary>
        public string Name => m_Item.Label;

        /// <summary>The value of the row; null for a row without a value (a category).</summary>
        public PropertyValue Value { get; }

        /// <summary>Height of the row, in text lines.</summary>
        public int HeightMultiplier { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public PropertyFeel Feel { get; set; }

        public PropertyLook Look { get; set; }
    }
}
