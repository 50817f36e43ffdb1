/*
 * Check box drawn as a square with a thin tint-coloured frame; it shows a green-yellow tinted
 * check image when checked and a transparent image otherwise.
 */
namespace ZX.GUI {
    using DXVision;

    internal sealed class ZXCheckBox : DXVision.GUI.DXCheckBox {
        public ZXCheckBox() {
        }

        private static DXShaderEffect_Border BorderWhiteFrame = DXShaderEffect_Border.NewFrame(UiResources.BaseTintColor, 1);
        protected override void OnSceneAdded() {
            base.OnSceneAdded();

            ShaderEffect = BorderWhiteFrame;

            // Width follows the height, so the box is always square.
            Width = Height;

            ImageCatalog.ImageGroupOne2.GetGalleryImage19().SetImageFor(this);
        }

        protected override void OnSetStyle() {

            if (Checked) {
                ImageCatalog.ImageGroupOne2.GetGalleryImage19().SetImageFor(this);
            } else {
                Image = DXImage.FromColor(System.Drawing.Color.Transparent);
            }

            ColorHue = System.Drawing.Color.GreenYellow;
        }
    }
}
