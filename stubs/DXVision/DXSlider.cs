// Stand-in for the DXVision engine: a slider for an integer between a minimum and a maximum; OBar is the track,
// OSlider the knob, OText shows the value. A click on the track sets the value; the wheel steps it.
using System;
using System.Drawing;

namespace DXVision
{
    public class DXSlider : DXGUIObjectInteractive
    {
        private int _Value;

        internal int Minimum { get; }
        internal int Maximum { get; }
        public DXObject OBar { get; } = new DXObject("Bar");
        public DXObject OSlider { get; } = new DXObject("Slider");
        public DXTextObject OText { get; } = new DXTextObject();
        internal event Action<DXSlider> ValueChanged;

        public DXSlider(int minimum, int maximum)
        {
            Minimum = Math.Min(minimum, maximum);
            Maximum = Math.Max(minimum, maximum);
            _Value = Minimum;
            foreach (var o in new DXObject[] { OBar, OSlider, OText })
            {
                o.MouseClickInteractionEnabled = false;
                AddObject(o);
            }
            Size = new SizeF(150 * DXScene.ScreenVirtualUnit, 20 * DXScene.ScreenVirtualUnit);
            Engine_SizeChanged();
        }

        internal int Value
        {
            get => _Value;
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == _Value) return;
                _Value = v;
                Engine_SizeChanged();
                ValueChanged?.Invoke(this);
            }
        }

        internal override void Engine_SizeChanged()
        {
            float textW = Width * 0.25f;
            float barW = Math.Max(0, Width - textW);
            OBar.Area = new RectangleF(0, Height * 0.35f, barW, Height * 0.3f);
            float f = Maximum == Minimum ? 0 : (float)(_Value - Minimum) / (Maximum - Minimum);
            float knob = Height * 0.5f;
            OSlider.Area = new RectangleF(f * (barW - knob), Height * 0.25f, knob, Height * 0.5f);
            OText.Area = new RectangleF(barW, 0, textW, Height);
            OText.Text = _Value.ToString();
        }

        protected override bool OnMouseLeftDown()
        {
            base.OnMouseLeftDown();
            if (!Enabled) return true;
            var p = PixelPointToObjectPoint(DXMouseState.Current.WindowPosition);
            if (OBar.Width > 0) Value = Minimum + (int)Math.Round((Maximum - Minimum) * Math.Max(0, Math.Min(1, p.X / OBar.Width)));
            return true;
        }

        protected override bool OnMouseWheelObject(int delta)
        {
            if (!Enabled) return false;
            Value += Math.Sign(delta);
            return true;
        }
    }
}
