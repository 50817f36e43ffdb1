// Stand-in for the DXVision engine: an object showing a text with a text renderer. Sizes come from a plain
// estimate of the text (no font is rasterised); the outline drawing prints the text.
using System;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXTextObject : DXObject
    {
        /// <summary>The GPU life given to the images of new text objects (kept as a value).</summary>
        public static DXImage.TGPULife DefaultGPULife { get; set; }

        private string _Text = string.Empty;

        public DXTextObject()
        {
        }

        internal DXTextObject(string text)
        {
            Text = text;
        }

        internal DXTextObject(string text, DXTextRenderer renderer) : this(text)
        {
            TextRenderer = renderer;
        }

        public virtual string Text
        {
            get => _Text;
            set => _Text = value ?? string.Empty;
        }

        public DXTextRenderer TextRenderer { get; set; }
        public DXTextAdjustMode AdjustMode { get; set; }

        internal override string Engine_Text => Text;

        /// <summary>The font height used by the size estimate, in pixels.</summary>
        protected float Engine_FontHeight => 12f * DXScene.ScreenVirtualUnit;

        private float CharWidth => Engine_FontHeight * 0.55f;
        private float LineHeight => Engine_FontHeight * 1.3f;

        /// <summary>Width of the longest line of the text.</summary>
        public float ComputeWidth()
        {
            var lines = (Text ?? string.Empty).Replace("\r", "").Split('\n');
            return lines.Max(l => l.Length) * CharWidth;
        }

        /// <summary>Height the text takes when wrapped at the given width.</summary>
        public float ComputeHeight(float width)
        {
            int perLine = Math.Max(1, (int)(width / CharWidth));
            int lines = 0;
            foreach (var l in (Text ?? string.Empty).Replace("\r", "").Split('\n'))
            {
                lines += Math.Max(1, (l.Length + perLine - 1) / perLine);
            }
            return lines * LineHeight;
        }

        /// <summary>Lays the text out at the current width (height from the text).</summary>
        public void Create()
        {
            Create(Width > 0 ? Width : ComputeWidth());
        }

        /// <summary>Lays the text out at a width; the height follows the text.</summary>
        public void Create(float width)
        {
            if (width <= 0) width = ComputeWidth();
            Size = new SizeF(width, ComputeHeight(width));
        }

        /// <summary>Lays the text out in an area of the given size; the size stays unless the mode adapts it to the text.</summary>
        public void Create(SizeF size)
        {
            if (AdjustMode == DXTextAdjustMode.SizeAndOffsetToTakeFormattedText || AdjustMode == DXTextAdjustMode.AsNeeded)
            {
                float w = Math.Min(size.Width > 0 ? size.Width : float.MaxValue, ComputeWidth());
                Size = new SizeF(w, ComputeHeight(w));
            }
            else
            {
                Size = size;
            }
        }

        public override DXObject Clone()
        {
            var t = (DXTextObject)base.Clone();
            t.TextRenderer = TextRenderer;
            return t;
        }
    }
}
