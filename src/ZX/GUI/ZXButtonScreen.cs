/*
 * Text button for screens that keeps a list of shortcut keys, is 25 virtual units tall, and has
 * text that follows the button's saturation and contrast. The two factory methods replace a clip
 * object by such a button, reusing that object's text when none is given; they differ only in the
 * text renderer they set. OnKeyUp offers a key to child objects first and activates the button
 * only if the key is in its list. Activation plays a click sound.
 */
namespace ZX.GUI {
    using DXVision;
    using DXVision.GUI;
    using System.Collections.Generic;

    internal class ZXButtonScreen : DXTextButton {
        private List<DXKeys> Keys = new List<DXKeys>();

        /// <summary>
        /// A null or empty Keys argument gives a button with no shortcut.
        /// </summary>
        public ZXButtonScreen(string Text, params DXKeys[] Keys) : base(Text) {
            KeyboardInteractionEnabled = true;
            if (Keys != null) {
                this.Keys.AddRange(Keys);
            }
            Image = null;
            TextRenderer = GameProjects.TextRenderers.GetTextRenderer02();

            OText.InheritImageAttributes = true;
            Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];

            Height = DXScene.ScreenVirtualUnit * 25;
            Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
        }

        public static ZXButtonScreen CreateScreenButton(DXObject_ProjectClip ProjectClip, string ButtonID, string Text, DXKeys Key, ZXHelp Help) {
            // When Text is null and the clip object is not a text object, the button is built with
            // null text.
            if (Text == null) {
                DXObject O = ProjectClip[ButtonID];
                if (O is DXTextObject) {
                    Text = (O as DXTextObject).Text;
                }
            }
            ZXButtonScreen Button = new ZXButtonScreen(Text, Key);
            Button.Tag = Help;

            ProjectClip.ChangeObjectBy(ButtonID, Button);

            return Button;
        }

        public static ZXButtonScreen CreateStyledScreenButton(DXObject_ProjectClip ProjectClip, string ButtonID, string Text, DXKeys Key, ZXHelp Help) {
            if (Text == null) {
                DXObject O = ProjectClip[ButtonID];
                if (O is DXTextObject) {
                    Text = (O as DXTextObject).Text;
                }
            }
            ZXButtonScreen Button = new ZXButtonScreen(Text, Key);
            Button.Tag = Help;

            // The only difference from CreateScreenButton is this renderer.
            Button.TextRenderer = GameProjects.TextRenderers.GetTextRenderer03();
            ProjectClip.ChangeObjectBy(ButtonID, Button);

            return Button;
        }

        protected override void OnSetStyle() {
            if (Enabled) {
                Saturation = 1f;
            } else {
                Saturation = 0.0f;
                Iluminated = false;
                Pressed = false;
            }
            if (Iluminated) {
                Contrast = 1.5f;
            } else {
                Contrast = 1;
            }
        }

        protected override void OnIluminated() {
            base.OnIluminated();
        }

        protected override bool OnKeyUp(DXKeys key) {
            // Disabled or hidden buttons return false for every key, shortcuts included, without
            // asking their children.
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
    }
}
