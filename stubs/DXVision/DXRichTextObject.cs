// Stand-in for the DXVision engine: an object showing a list of rich text runs, laid out one per line at a fixed width.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXRichTextObject : DXObject
    {
        private readonly List<DXRichText> _Texts = new List<DXRichText>();

        internal DXTextRenderer DefaultTextRenderer { get; set; }

        public DXRichTextObject(string id, DXTextRenderer defaultRenderer, float width) : base(id)
        {
            DefaultTextRenderer = defaultRenderer;
            Width = width;
        }

        internal IReadOnlyList<DXRichText> Texts => _Texts;

        public void Clear()
        {
            _Texts.Clear();
            Height = 0;
        }

        public void AddText(DXRichText text)
        {
            if (text != null) _Texts.Add(text);
        }

        /// <summary>Recomputes the height: each run wraps at the width with its own font size.</summary>
        public void Update()
        {
            float h = 0;
            foreach (var t in _Texts)
            {
                float size = t.Size > 0 ? t.Size : 12f * DXScene.ScreenVirtualUnit;
                int perLine = Math.Max(1, (int)(Width / (size * 0.55f)));
                int lines = (t.Text ?? "").Replace("\r", "").Split('\n').Sum(l => Math.Max(1, (l.Length + perLine - 1) / perLine));
                h += lines * size * 1.3f;
            }
            Height = h;
        }

        internal override string Engine_Text => string.Join("\n", _Texts.Select(t => t.Text));
    }
}
