using DXVision;
using ZX.Commands;
using ZX.Components;
using ZX.Editor;

namespace ZX.Entities
{
     sealed class MapSign : GenericInteractive
    {

        /// <summary>
        /// Shown in an OK window each time the sign is interacted with.
        /// </summary>
        private ZXWindowMessage message = new ZXWindowMessage();
        public ZXWindowMessage Message { get => message; set => message = value; }
        private ZXCustomEventSoundType customSoundForNearGates;
        /// <summary>
        /// Gets or sets the custom sound for near gates
        /// </summary>
        public ZXCustomEventSoundType CustomSoundForNearGates { get => customSoundForNearGates; set => customSoundForNearGates = value; }
        public MapSign()
        {
        }
        protected override void OnMessage(DXMessage a)
        {
            base.OnMessage(a);
            if (a is MsgEntityInteracted)
            {
                // A blank title is replaced in Message itself by the localized default, so later
                // interactions keep that title; the window opens at the start of the next frame.
                if (string.IsNullOrWhiteSpace(Message.Title))
                {
                    Message.Title = GameMain.Localize(StringTable.Lookup(-474372738));
                }
                DXGame.Current.InvokeOnStartFrame(() =>
                {
                    MessageBoxes.CreateMessageWindowWithOk(Message, null);
                });
            }
        }
    }
}
