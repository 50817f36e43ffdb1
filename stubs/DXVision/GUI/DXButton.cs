// Stand-in for the DXVision engine: a button. The pointer over it illuminates it, a left press presses it and
// releasing over it activates it (Activated fires); Activate() does the same from code or keys.
using System;

namespace DXVision.GUI
{
    public class DXButton : DXGUIObjectInteractive
    {
        public static DXImage DefaultBackgroundImage { get; set; }
        public static DXShaderEffect_Border DefaultBorder { get; set; }

        private bool _Pressed;
        private bool _Iluminated;
        private int _LastActivation = int.MinValue;

        public event Action<DXButton> Activated;

        /// <summary>Milliseconds that must pass between two activations (0: no limit).</summary>
        public int MinTimeBetweenActivations { get; set; }

        public DXButton()
        {
            Image = DefaultBackgroundImage;
            Border = DefaultBorder;
            MouseClickInteractionEnabled = true;
        }

        public bool Pressed
        {
            get => _Pressed;
            set
            {
                if (_Pressed == value) return;
                _Pressed = value;
                SetStyle();
            }
        }

        public bool Iluminated
        {
            get => _Iluminated;
            set
            {
                if (_Iluminated == value) return;
                _Iluminated = value;
                if (value) OnIluminated();
                SetStyle();
            }
        }

        /// <summary>Activates the button when enabled and not within MinTimeBetweenActivations of the last time.</summary>
        public void Activate()
        {
            if (!Enabled) return;
            int now = Environment.TickCount;
            if (MinTimeBetweenActivations > 0 && _LastActivation != int.MinValue && unchecked(now - _LastActivation) < MinTimeBetweenActivations) return;
            _LastActivation = now;
            OnActivated();
        }

        protected virtual void OnActivated()
        {
            Activated?.Invoke(this);
        }

        protected virtual void OnIluminated()
        {
        }

        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();
            if (Enabled) Iluminated = true;
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
            Iluminated = false;
            Pressed = false;
        }

        protected override bool OnMouseLeftDown()
        {
            base.OnMouseLeftDown();
            if (Enabled) Pressed = true;
            return true;
        }

        protected override bool OnMouseLeftUp()
        {
            base.OnMouseLeftUp();
            bool wasPressed = Pressed;
            Pressed = false;
            if (wasPressed && Engine_MouseOver && Enabled) Activate();
            return true;
        }
    }
}
