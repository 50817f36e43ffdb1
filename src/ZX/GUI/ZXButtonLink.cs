/*
 * Text-only link button: a screen button with no image or border, whose text follows the button's
 * colour settings and turns gold while pressed.
 */
namespace ZX.GUI {
    using DXVision;

    internal sealed class ZXButtonLink : ZXButtonScreen {
        public ZXButtonLink(string Text, params DXKeys[] Keys) : base(Text, Keys) {
            KeyboardInteractionEnabled = true;
            Image = null;
            Border = null;
            OText.InheritImageAttributes = true;
            TextRenderer = GameProjects.TextRenderers.GetTextRenderer43();
            Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
        }

        /// <summary>
        /// Replaces the clip object with that ID by a link. When Text is null, it reuses the
        /// original's text if that object is a text object, otherwise the text stays null. It
        /// copies the original's text renderer, or falls back to a default one.
        /// </summary>
        public static ZXButtonScreen CreateLink(DXObject_ProjectClip ProjectClip, string ButtonID, string Text, DXKeys Key, ZXHelp Help) {
            DXObject O = ProjectClip[ButtonID];
            if (Text == null) {
                Text = (O as DXTextObject)?.Text;
            }
            ZXButtonLink Button = new ZXButtonLink(Text, Key);
            Button.Tag = Help;

            if (O is DXTextObject) {
                Button.TextRenderer = (O as DXTextObject).TextRenderer;
            } else {
                Button.TextRenderer = GameProjects.TextRenderers.GetTextRenderer43();
            }
            ProjectClip.ChangeObjectBy(ButtonID, Button);

            Button.Update();
            Button.OText.PreLoad();
            return Button;
        }

        protected override void OnSetStyle() {
            if (Enabled) {
                Saturation = 1f;
                Contrast = 1f;

                if (Iluminated) {
                    Contrast = 1.5f;
                } else {
                    Contrast = 1;
                }
            } else {
                // Disabled links get half contrast and lose their lit and pressed flags, so their
                // hue below is always white.
                Saturation = 0.0f;
                Iluminated = false;
                Pressed = false;
                Contrast = 0.5f;
            }
            if (Pressed) {
                ColorHue = System.Drawing.Color.Gold;
            } else {
                ColorHue = System.Drawing.Color.White;
            }
        }
    }
}
