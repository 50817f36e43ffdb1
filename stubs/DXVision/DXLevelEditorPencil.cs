// Stand-in for the DXVision engine: one value a level-editor painter can paint, with its name and colour.
using System.Drawing;

namespace DXVision
{
    public class DXLevelEditorPencil
    {
        public DXLevelEditorPencil(string name, object value, Color color, bool publicUse)
        {
            Name = name;
            Value = value;
            Color = color;
            PublicUse = publicUse;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public Color Color { get; set; }
        public bool PublicUse { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
