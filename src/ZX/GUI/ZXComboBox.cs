/*
 * Combo box styled for the game. The factory puts it into a project clip with the given items and
 * selected index. OnSceneAdded sets up the arrow, text renderers, colours, border, list height and
 * scrollbar of the drop-down list.
 */
namespace ZX.GUI {
    using System.Collections.Generic;
    using DXVision;
    using DXVision.GUI;

    internal sealed class ZXComboBox : DXTextComboBox {
        public ZXComboBox() {
        }

        private static DXShaderEffect_Border BorderWhiteFrame = new DXShaderEffect_Border(UiResources.BaseTintColor, 1, DXShaderEffect_Border.TBorderUnit.UnitPixel, DXShaderEffect_Border.TBorderType.Normal);

        public static ZXComboBox CreateComboBox(DXObject_ProjectClip ProjectClip, string ComboBoxID, List<string> Items, int ID) {
            ZXComboBox CombBox = new ZXComboBox();
            CombBox.Items = Items;
            // ID is used as the initially selected index into Items.
            CombBox.SelectedIndex = ID;
            ProjectClip.ChangeObjectBy(ComboBoxID, CombBox);

            return CombBox;
        }

        protected override void OnSceneAdded() {
            // The arrow and its border are prepared before the base call; the list settings below
            // come after it.
            OArrow = new DXObject();
            OArrow.Border = BorderWhiteFrame;

            ImageCatalog.ImageGroupOne2.GetGalleryImage23().SetImageFor(OArrow);

            base.OnSceneAdded();

            ButtonTextRenderer = GameProjects.TextRenderers.GetTextRenderer24();
            // Items and button share one renderer object, so removing the bottom shadow affects
            // both.
            ItemTextRenderer = ButtonTextRenderer;
            ButtonTextRenderer.SizeBottomShadow = new System.Drawing.SizeF(0, 0);

            ShaderEffect = UiResources.ThickFrameBorder;

            // The list grows to at most 150 virtual units, about eight rows of 18 units each.
            MaxListViewHeight = DXScene.ScreenVirtualUnit * 150;
            ListView.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 18;
            Image = DXImage.FromColor(UiResources.DeepShadowColor);
            ListView.Image = Image;
            ListView.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
            ListView.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
            ListView.ShaderEffect = ShaderEffect;

            UiResources.ApplyScrollbarStyle(ListView.VerticalScrollbar);

            // The hover and selection highlights share one mask and blend in overlay mode over the
            // dark list background.
            ListView.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
            ListView.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
            ListView.OIluminator.BlendMode = DXObject.TBlendMode.Overlay;
            ListView.OSelector.BlendMode = DXObject.TBlendMode.Overlay;
        }
    }
}
