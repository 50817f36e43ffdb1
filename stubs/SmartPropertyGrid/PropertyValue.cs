// Stand-in for VisualHint.SmartPropertyGrid (PropertyValue): the value of a property row, read through its PropertyDescriptor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyValue
    {
        readonly GridItem m_Item;

        internal PropertyValue(GridItem item)
        {
            m_Item = item;
            ForeColor = SystemColors.WindowText;
            BackColor = SystemColors.Window;
        }

        public PropertyDescriptor PropertyDescriptor => m_Item.PropertyDescriptor;

        public string Name => PropertyDescriptor.Name;

        /// <summary>The declared type of the property.</summary>
        public Type UnderlyingType => PropertyDescriptor.PropertyType;

        public TypeConverter TypeConverter => PropertyDescriptor.Converter;

        /// <summary>The current value of the property on the edited object.</summary>
        public object GetValue()
        {
            return m_Item.Value;
        }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public PropertyFeel Feel { get; set; }

        public PropertyLook Look { get; set; }
    }
}
