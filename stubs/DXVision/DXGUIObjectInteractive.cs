// Stand-in for the DXVision engine: a GUI object that takes input and can be enabled or disabled; its look is
// refreshed through OnSetStyle whenever its state changes.
namespace DXVision
{
    public class DXGUIObjectInteractive : DXGUIObject
    {
        private bool _Enabled = true;
        private bool _InSetStyle;

        public bool Enabled
        {
            get => _Enabled;
            set
            {
                if (_Enabled == value) return;
                _Enabled = value;
                SetStyle();
            }
        }

        /// <summary>Calls OnSetStyle (not re-entrantly).</summary>
        protected void SetStyle()
        {
            if (_InSetStyle) return;
            _InSetStyle = true;
            try { OnSetStyle(); }
            finally { _InSetStyle = false; }
        }

        /// <summary>Sets the look for the current state (enabled, pressed, illuminated...).</summary>
        protected virtual void OnSetStyle()
        {
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            SetStyle();
        }
    }
}
