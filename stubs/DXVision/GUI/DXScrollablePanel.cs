// Stand-in for the DXVision engine: a panel showing part of a taller content, with a vertical scrollbar.
using System;
using System.Drawing;
using System.Linq;

namespace DXVision.GUI
{
    public class DXScrollablePanel : DXGUIObject
    {
        public DXObject Content { get; private set; }
        public DXVerticalScrollbar Scrollbar { get; } = new DXVerticalScrollbar();
        /// <summary>Margins: X left, Y top, Width right, Height bottom.</summary>
        public RectangleF Margin { get; set; }

        public DXScrollablePanel()
        {
            Content = new DXObject("Content");
            Clip = true;
            AddObject(Content);
            AddObject(Scrollbar);
            Scrollbar.ValueChanged += s => Update();
        }

        public DXScrollablePanel(RectangleF area, DXObject content) : this()
        {
            Area = area;
            if (content != null)
            {
                content.RemoveFromParent();
                content.Location = PointF.Empty;
                AddContentObject(content);
            }
            Update();
        }

        /// <summary>The width left for the content (inside the margins, beside the scrollbar).</summary>
        public float ContentWidth => Math.Max(0, Width - Margin.X - Margin.Width - Scrollbar.Width);

        private float ViewHeight => Math.Max(0, Height - Margin.Y - Margin.Height);

        public void AddContentObject(DXObject o)
        {
            Content.AddObject(o);
        }

        /// <summary>Sizes the content to its children and places it for the scrollbar's position.</summary>
        public void Update()
        {
            float h = Content.Children.Where(c => c.Visible).Select(c => c.Bottom).DefaultIfEmpty(0f).Max();
            Content.Size = new SizeF(ContentWidth, h);
            float hidden = Math.Max(0, h - ViewHeight);
            Scrollbar.Visible = hidden > 0;
            Scrollbar.VisibleFactor = h > 0 ? Math.Min(1, ViewHeight / h) : 1;
            Scrollbar.Area = new RectangleF(Width - Margin.Width - Scrollbar.Width, Margin.Y, Scrollbar.Width, ViewHeight);
            Content.Location = new PointF(Margin.X, Margin.Y - hidden * Scrollbar.Value);
        }

        internal override void Engine_SizeChanged()
        {
            if (Content != null) Update();
        }

        protected override bool OnMouseWheelObject(int delta)
        {
            if (!Scrollbar.Visible) return false;
            float h = Content.Height;
            float step = h > 0 ? (40 * DXScene.ScreenVirtualUnit) / h : 0.1f;
            Scrollbar.Value -= Math.Sign(delta) * step;
            return true;
        }
    }
}
