// Stand-in for the DXVision engine: one run of a rich text (renderer, text, colour, font size).
using System.Drawing;

namespace DXVision
{
    public class DXRichText
    {
        internal DXTextRenderer TextRenderer { get; set; }
        public string Text { get; set; }
        internal Color Color { get; set; }
        internal float Size { get; set; }

        public DXRichText(DXTextRenderer renderer, string text, Color color, float size)
        {
            TextRenderer = renderer;
            Text = text ?? string.Empty;
            Color = color;
            Size = size;
        }
    }
}
