// Stand-in for the DXVision engine: a combo box, a button holding a selected index; SelectedIndexChanged fires when
// it changes.
using System;
using DXVision.GUI;

namespace DXVision
{
    public class DXComboBox : DXButton
    {
        private int _SelectedIndex = -1;

        public event Action<DXComboBox> SelectedIndexChanged;

        public virtual int SelectedIndex
        {
            get => _SelectedIndex;
            set
            {
                if (_SelectedIndex == value) return;
                _SelectedIndex = value;
                OnSelectedIndexChanged();
                SelectedIndexChanged?.Invoke(this);
            }
        }

        /// <summary>Raises SelectedIndexChanged for the current index.</summary>
        public void InvokeSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this);
        }

        protected virtual void OnSelectedIndexChanged()
        {
        }
    }
}
