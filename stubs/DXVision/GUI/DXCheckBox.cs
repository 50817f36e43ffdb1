// Stand-in for the DXVision engine: a check box, a button whose activation toggles Checked.
using System;

namespace DXVision.GUI
{
    public class DXCheckBox : DXButton
    {
        private bool _Checked;

        public bool Checked
        {
            get => _Checked;
            set
            {
                if (_Checked == value) return;
                _Checked = value;
                SetStyle();
            }
        }

        protected override void OnActivated()
        {
            Checked = !Checked;
            base.OnActivated();
        }
    }
}
