// Stand-in for the DXVision engine: a vertical scrollbar; OSlider shows the visible part, Value (0..1) is the
// scroll position. Clicking the bar or the wheel moves it.
using System;
using System.Drawing;

namespace DXVision.GUI
{
    public class DXVerticalScrollbar : DXGUIObjectInteractive
    {
        private float _Value;

        public DXObject OSlider { get; } = new DXObject("Slider");
        /// <summary>The visible share of the content (0..1), the slider's relative height.</summary>
        internal float VisibleFactor { get; set; } = 1f;
        internal event Action<DXVerticalScrollbar> ValueChanged;

        public DXVerticalScrollbar()
        {
            OSlider.MouseClickInteractionEnabled = false;
            AddObject(OSlider);
            Width = 10 * DXScene.ScreenVirtualUnit;
        }

        internal float Value
        {
            get => _Value;
            set
            {
                float v = Math.Max(0, Math.Min(1, value));
                if (v == _Value) return;
                _Value = v;
                Engine_SizeChanged();
                ValueChanged?.Invoke(this);
            }
        }

        internal override void Engine_SizeChanged()
        {
            float h = Math.Max(Width, Height * Math.Max(0, Math.Min(1, VisibleFactor)));
            OSlider.Area = new RectangleF(0, (Height - h) * _Value, Width, h);
        }

        protected override bool OnMouseLeftDown()
        {
            base.OnMouseLeftDown();
            var p = PixelPointToObjectPoint(DXMouseState.Current.WindowPosition);
            if (Height > 0) Value = p.Y / Height;
            return true;
        }

        protected override bool OnMouseWheelObject(int delta)
        {
            Value -= Math.Sign(delta) * 0.1f;
            return true;
        }
    }
}
