// Stand-in for the DXVision engine: a text style of the project (font, colours, border, glow, padding, alignment)
// that makes text objects; kept as plain values (nothing is rasterised).
using System.Drawing;

namespace DXVision
{
    public class DXTextRenderer : DXProjectElement
    {
        public enum TTypeOfTextDrawing
        {
            Normal,
        }

        /// <summary>Size of the default font of a placeholder style.</summary>
        internal const float DefaultFontSize = 12f;

        Font font;

        public DXTextRenderer(ulong id) : base(id)
        {
            ColorText = Color.White;
            TextAlign = ContentAlignment.TopLeft;
        }

        public Font Font
        {
            get
            {
                if (font == null)
                    font = new Font(FontFamily.GenericSansSerif, DefaultFontSize);
                return font;
            }
            set { font = value; }
        }

        public Color ColorText { get; set; }

        /// <summary>The colour of text with no colour of its own: the same value as <see cref="ColorText"/>.</summary>
        public Color ColorDefault
        {
            get { return ColorText; }
            set { ColorText = value; }
        }

        /// <summary>Text of the objects <see cref="CreateObject(string, ContentAlignment?, float?)"/> makes when given none.</summary>
        public string Text { get; set; }
        public Color? ColorBackground { get; set; }
        public Color? ColorAreaBorder { get; set; }
        public float AreaBorderWidth { get; set; }
        public Color ColorBorder { get; set; }
        public float BorderWidth { get; set; }
        public Color ColorBottomShadow { get; set; }
        public SizeF SizeBottomShadow { get; set; }
        public Color GlowColor { get; set; }
        public float GlowOpacity { get; set; }
        public float GlowSize { get; set; }
        /// <summary>Space around the text: left, top, right and bottom as X, Y, Width and Height.</summary>
        public RectangleF Padding { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public TTypeOfTextDrawing TextDrawing { get; set; }

        /// <summary>A copy of the style.</summary>
        public DXTextRenderer Clone()
        {
            var copy = (DXTextRenderer)MemberwiseClone();
            if (font != null)
                copy.font = (Font)font.Clone();
            return copy;
        }

        /// <summary>A copy of the style with its sizes scaled.</summary>
        public DXTextRenderer Clone(float scale)
        {
            var copy = Clone();
            copy.Scale(scale);
            return copy;
        }

        /// <summary>Scales the font and every size of the style.</summary>
        public void Scale(float factor)
        {
            if (factor == 1f)
                return;
            var old = Font;
            font = new Font(old.FontFamily, old.Size * factor, old.Style, old.Unit);
            BorderWidth *= factor;
            AreaBorderWidth *= factor;
            GlowSize *= factor;
            SizeBottomShadow = new SizeF(SizeBottomShadow.Width * factor, SizeBottomShadow.Height * factor);
            Padding = new RectangleF(Padding.X * factor, Padding.Y * factor, Padding.Width * factor, Padding.Height * factor);
        }

        /// <summary>A text object in this style (its own copy of it) showing the text (else <see cref="Text"/>), laid
        /// out to the width when one is given.</summary>
        public DXTextObject CreateObject(string text = null, ContentAlignment? textAlign = null, float? width = null)
        {
            var style = Clone();
            if (textAlign.HasValue)
                style.TextAlign = textAlign.Value;
            var obj = new DXTextObject();
            obj.TextRenderer = style;
            obj.Text = text ?? Text ?? string.Empty;
            if (width.HasValue)
                obj.Create(width.Value);
            else
                obj.Create();
            return obj;
        }

        public DXTextObject CreateObject(string text, float width)
        {
            return CreateObject(text, null, width);
        }
    }
}
