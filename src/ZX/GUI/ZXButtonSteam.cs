/*
 * Button built from a project clip. Initialize adopts the clip as a child, takes its size, and
 * looks up the bar, text and support objects inside it by string keys. The string constructor
 * loads a default clip and sets the caption and help; the clip constructor wraps a given clip.
 * Style refreshes tint the bar and text from the enabled, pressed and lit flags and switch between
 * a normal and a smaller text renderer. Children get first chance at keys before the shortcut
 * list, and activation plays a click sound.
 */
namespace ZX.GUI {
    using DXVision;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal sealed class ZXButtonSteam : DXVision.GUI.DXButton, IZXHelp {
        public ZXButtonSteam() {
            KeyboardInteractionEnabled = true;
            Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
        }
        public ZXButtonSteam(string Text, IZXHelp Help = null) : this() {
            Initialize(ClipCatalog.ClipGroup10.GetClip02().GetDXObject(DXScene.ScreenVirtualRatio, 0));
            this.OText.Text = Text;
            this.Help = Help;
        }
        public ZXButtonSteam(DXObject_ProjectClip SteamButton) : this() {
            Initialize(SteamButton);
        }

        static ZXButtonSteam() {
        }

        public void Initialize(DXObject_ProjectClip steamButton) {
            this.OSteamButton = steamButton;
            Size = OSteamButton.Size;
            // A clip that is already attached elsewhere is detached first, so it moves under this
            // button.
            if (OSteamButton.Parent != null) {
                OSteamButton.RemoveFromParent();
            }
            AddObject(this.OSteamButton);

            OBar = OSteamButton[StringTable.Lookup(-474367262)];
            OText = (DXTextObject)OSteamButton[StringTable.Lookup(-474373475)];
            _OSupportsObject = OSteamButton[StringTable.Lookup(-474367255)];
            _OSupportsBar = OSteamButton[StringTable.Lookup(-474367332)];

            // Both renderers are static and filled from the first clip initialised. Later buttons
            // reuse them, the small one being the normal renderer scaled to 0.8.
            if(SteamButtonTextRendererSmall == null) {
                SteamButtonTextRenderer = OText.TextRenderer;
                SteamButtonTextRendererSmall = OText.TextRenderer.Clone();
                SteamButtonTextRendererSmall.Scale(0.8f);
            }
        }

        /// <summary>
        /// Key (unless None) is registered as the button's shortcut.
        /// </summary>
        public static ZXButtonSteam CreateSteamButton(DXObject_ProjectClip ProjectClip, string ButtonID, string Text, DXKeys Key, ZXHelp Help) {
            ZXButtonSteam Button = new ZXButtonSteam(Text);
            Button.Help = Help;
            if (Key != DXKeys.None) {
                Button.Keys.Add(Key);
            }

            ProjectClip.ChangeObjectBy(ButtonID, Button);

            return Button;
        }

        public IZXHelp Help {
            get {
                return help_n;
            }
            set {
                help_n = value;
            }
        }

        /// <summary>
        /// Setting this replaces the whole list that OnKeyUp checks.
        /// </summary>
        public List<DXKeys> Keys {
            get {
                return keys_n;
            }
            set {
                keys_n = value;
            }
        }

        public string Text {
            get {
                return OText.Text;
            }
            set {
                OText.Text = value;
            }
        }

        public DXObject OBar {
            get;
            private set;
        }

        public bool SupportsVisible {
            get {
                return _OSupportsObject.Visible;
            }
            // The value applies to both the supports and their bar.
            set {
                _OSupportsObject.Visible = value;
                _OSupportsBar.Visible = value;
            }

        }

        public bool UseSmallFontStyle {
            get {
                return useSmallFontStyle_n;
            }
            set {
                useSmallFontStyle_n = value;
            }
        }

        protected override void OnSetStyle() {
            // The renderer is chosen on every refresh, so a change to UseSmallFontStyle shows at
            // the next style update.
            if(UseSmallFontStyle) {
                OText.TextRenderer = SteamButtonTextRendererSmall;
            } else {
                OText.TextRenderer = SteamButtonTextRenderer;
            }
            // Cleared each refresh, so the button draws no image of its own under the clip.
            Image = null;
            if (!Enabled) {
                OBar.Saturation = 0f;
                OBar.Contrast = 0.9f;
                OText.Saturation = 0f;
                OText.Contrast = 0.8f;
            } else {
                OBar.Saturation = 1f;
                OText.Saturation = 1f;
                OText.Contrast = 1f;
                // Bar contrast ranks pressed (2.5) over lit (1.6) over idle (0.9); a disabled
                // button keeps 0.9 with no saturation.
                if (Pressed) {
                    OBar.Contrast = 2.5f;
                } else {
                    if (Iluminated) {
                        OBar.Contrast = 1.6f;
                    } else {
                        OBar.Contrast = 0.9f;
                    }
                }
            }
        }

        public ZXHelp GetHelp() {
            // Returns null when no help was set.
            return Help?.GetHelp();
        }

        protected override bool OnKeyUp(DXKeys key) {
            if (!Enabled || PreComputedVisible == false) {
                return false;
            }

            //We will let this Object have any of, chnaces thatone of his children wants its keys to, and then break.

            if (base.OnKeyUp(key)) {
                return true;
            }

            if (Keys.Contains(key)) {
                this.Activate();
                return true;
            }

            return false;
        }

        protected override void OnActivated() {
            SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.ButtonPressedSmallSound(), false);
            base.OnActivated();
        }

        private IZXHelp help_n;
        private List<DXKeys> keys_n = new List<DXKeys>();
        private static DXTextRenderer SteamButtonTextRendererSmall;
        private static DXTextRenderer SteamButtonTextRenderer;

        private DXObject_ProjectClip OSteamButton;
        private DXTextObject OText;
        private DXObject _OSupportsObject;
        private DXObject _OSupportsBar;
        private bool useSmallFontStyle_n;
    }
}
