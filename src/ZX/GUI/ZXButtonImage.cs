/*
 * Wraps an image as a clickable button that also answers a set of shortcut keys and draws a dimmed
 * copy of itself behind it as a drop shadow. Each constructor stores the keys, takes its picture
 * from a raw image, a project image or an existing scene object, and then calls ConfigButton,
 * which builds the shadow from the image settings already in place. OnSetStyle restyles the button
 * from its enabled, lit and pressed flags and moves it by one scene unit while pressed. OnKeyUp
 * offers keys to children before checking the shortcut list.
 */
namespace ZX.GUI {
    using DXVision;
    using System.Collections.Generic;

    internal sealed class ZXButtonImage : DXVision.GUI.DXButton {
        private DXObject OShadowImage;
        /// <summary>
        /// Records whether the one-unit press offset is applied, so OnSetStyle moves the button
        /// once per press and once per release instead of on every style refresh.
        /// </summary>
        private bool _WasPressed;
        private List<DXKeys> Keys = new List<DXKeys>();

        public ZXButtonImage(DXImage Image, params DXKeys[] Keys) {
            if (Keys != null) {
                this.Keys.AddRange(Keys);
            }
            this.Image = Image;
            ConfigButton();
        }

        public ZXButtonImage(DXProjectImage ProjectImage, params DXKeys[] Keys) {
            if (Keys != null) {
                this.Keys.AddRange(Keys);
            }
            ProjectImage.SetImageFor(this);
            ConfigButton();
        }

        public ZXButtonImage(DXObject ButtonImage, params DXKeys[] Keys) {
            if (Keys != null) {
                this.Keys.AddRange(Keys);
            }
            State.CopyImageAttributes(ButtonImage.State);
            this.Image = ButtonImage.Image;
            ImageArea = ButtonImage.ImageArea;
            // ConfigButton runs last because it copies Image, ImageArea and ImageAreaFactor into
            // the shadow object.
            ImageAreaFactor = ButtonImage.ImageAreaFactor;

            ConfigButton();
        }

        /// <summary>
        /// Builds a button from the clip object with that ID, stores the help in Tag and puts the
        /// button into the clip in place of that object.
        /// </summary>
        public static ZXButtonImage ReplaceWithButton(DXObject_ProjectClip ProjectClip, string ButtonID, DXKeys Key, ZXHelp Help) {
            ZXButtonImage ImageButton = new ZXButtonImage(ProjectClip[ButtonID], Key);
            ImageButton.Tag = Help;

            ProjectClip.ChangeObjectBy(ButtonID, ImageButton);

            return ImageButton;
        }

        private void ConfigButton() {
            // Square size of 25 virtual screen units, whatever the picture's own size.
            Height = DXScene.ScreenVirtualUnit * 25;
            Width = Height;

            Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];

            KeyboardInteractionEnabled = true;

            OShadowImage = new DXObject();
            OShadowImage.Image = Image;
            OShadowImage.ImageArea = ImageArea;
            OShadowImage.ImageAreaFactor = ImageAreaFactor;
            // The shadow ignores the button's image attributes and is rendered with zero
            // brightness at half opacity, drawn before its parent.
            OShadowImage.InheritImageAttributes = false;
            OShadowImage.Saturation = 0f;
            OShadowImage.Brightness = 0f;
            OShadowImage.Opacity = 0.5f;
            OShadowImage.Contrast = 0f;
            OShadowImage.DrawBeforeParent = true;

            AddObject(OShadowImage);
        }

        protected override void OnSetStyle() {
            OShadowImage.Size = Size;

            if (Enabled) {
                Saturation = 1f;
            } else {
                Saturation = 0.0f;
                // Disabling also clears the lit and pressed flags, so a disabled button always
                // takes the idle branches below.
                Iluminated = false;
                Pressed = false;
            }

            if (Iluminated) {
                Contrast = 1.5f;
            } else {
                Contrast = 1;
            }

            // While pressed, the button moves one unit and the shadow sits at its origin, so the
            // button appears to land on it. On release, the button moves back and the shadow
            // shifts one unit, mirrored to minus one unit when FlipX is set.
            if (Pressed) {
                if (!_WasPressed) {
                    this.Location = this.Location.Add(DXScene.Unit);
                    OShadowImage.Location = new System.Drawing.PointF(0, 0);
                    _WasPressed = true;
                }
            } else {
                if (_WasPressed) {
                    this.Location = this.Location.Add(-1 * DXScene.Unit);
                    _WasPressed = false;
                }
                OShadowImage.Location = new System.Drawing.PointF(0, 0).Add((FlipX ? -1f : 1f) * DXScene.Unit);
            }
        }

        protected override void OnIluminated() {
            base.OnIluminated();
        }

        protected override bool OnKeyUp(DXKeys key) {
            if (!Enabled || PreComputedVisible == false) {
                return false;
            }

            //We will let this Object have any of, chnaces thatone of his children wants its keys to, and then break.

            if (base.OnKeyUp(key)) {
                return true;
            }

            // Shortcut keys only fire when no child has taken the key.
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
