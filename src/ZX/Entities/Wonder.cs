/*
 * A building that opens its own info window the first time it becomes enabled. OnEnabledChanged
 * checks and sets WonderWindowShown, then queues ShowWonderWindow to run at the start of a frame,
 * where the selection controller shows this entity. It also reports slow light mode and a null
 * bonus text.
 */
using System;
using System.ComponentModel;

namespace ZX.Entities
{
    internal class Wonder : Building
    {
        // Fields
        private bool wonderWindowShown;

        // Methods
        public Wonder()
        {
        }

        [Browsable(false)]
        public virtual string WonderBonusText
        {
            get
            {
                return null;
            }
        }

        protected override LightModeType GetLightMode()
        {
            return LightModeType.Slow;
        }

        public bool WonderWindowShown
        {
            get
            {
                return this.wonderWindowShown;
            }
            set
            {
                this.wonderWindowShown = value;
            }
        }

        public override void OnEnabledChanged(bool enabled)
        {
            base.OnEnabledChanged(enabled);
            if (enabled && !this.WonderWindowShown)
            {
                // Setting the flag before queuing means a later enable event queues no second
                // window.
                this.WonderWindowShown = true;
                DXVision.DXGame.Current.InvokeOnStartFrame(new Action(this.ShowWonderWindow));
            }
        }

        private void ShowWonderWindow()
        {
            SelectionController.GetInstance().ShowEntityInfoWindow(this);
        }
    }
}
