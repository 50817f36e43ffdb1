/*
 * Metal-styled button: a plate image chosen by its type, with a tinted icon object layered on it
 * and an optional small caption in the bottom-right corner. The constructor builds the icon from a
 * project image, tinted yellow-green and scaled by SizeMultiplier. The ButtonImage,
 * ButtonImageColor and Text properties later change the icon, its tint and the caption. OnSetStyle
 * reapplies the plate image on each refresh, then sets brightness, contrast and scale from the
 * enabled, lit and pressed flags. Help is stored as an IZXHelp, and GetHelp forwards to it.
 */
namespace ZX.GUI {
    using DXVision;

    internal sealed class ZXButtonMetal : DXVision.GUI.DXButton, IZXHelp {

        public enum ZXButtonMetalType {
            BigCircle,
            SquareSmall,
        }

        /// <summary>
        /// Static, so it is shared by every instance; each refresh of any metal button overwrites
        /// its width, intensity and unit in OnSetStyle.
        /// </summary>
        public static DXShaderEffect_Bloom bloomEffect = new DXShaderEffect_Bloom { WidthUnit = DXShaderEffect_Bloom.UnitType.WorldRatio, Width = 0.05f, BloomIntensity = 1f };
        private DXProjectImage imageButton;
        private DXTextObject oText;
        private DXObject _OButtonImage { get; set; }
        private ZXButtonMetalType buttonMetalType;
        private string text_n;
        private IZXHelp help_n;

        public ZXButtonMetal(ZXButtonMetalType buttonType, DXProjectImage buttonImage, System.Drawing.SizeF buttonSize, float SizeMultiplier = 1f) {
            Size = buttonSize;
            buttonMetalType = buttonType;
            imageButton = buttonImage;
            _OButtonImage = new DXObject();
            imageButton.SetImageFor(_OButtonImage);
            _OButtonImage.Size = buttonSize;
            _OButtonImage.ImageStyle = DXObjectState.TImageStyle.Normal;
            _OButtonImage.InheritImageAttributes = true;
            _OButtonImage.ColorHue = System.Drawing.Color.YellowGreen;
            // The icon area is scaled by SizeMultiplier relative to the button size it was just
            // given; the default of 1 leaves it unchanged.
            _OButtonImage.Area = _OButtonImage.Area.Scale(SizeMultiplier, true);
            Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
            AddObject(_OButtonImage);
        }

        public DXProjectImage ButtonImage {
            get {
                return imageButton;
            }
            set {
                imageButton = value;
                imageButton.SetImageFor(_OButtonImage);
            }
        }

        public System.Drawing.Color ButtonImageColor {
            get {
                return this._OButtonImage.ColorHue;
            }
            set {
                this._OButtonImage.ColorHue = value;
            }
        }

        public string Text {
            get {
                return text_n;
            }
            set {
                text_n = value;
                // Setting null removes and forgets the caption object, so a later non-null value
                // creates a fresh one.
                if (value == null) {
                    if (oText != null) {
                        oText.RemoveFromParent();
                        oText = null;
                    }
                } else {
                    if (oText == null) {
                        // The caption is created once at the button's width, aligned bottom-right
                        // and scaled to 0.9. It is drawn above the icon at Z 10000, then pinned to
                        // the inner bottom-right corner and nudged one virtual unit up and left.
                        oText = GameProjects.TextRenderers.GetTextRenderer08().Clone().CreateObject(value, Width);
                        oText.TextRenderer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
                        oText.TextRenderer.Scale(0.9f);
                        oText.Z = 10000;
                        AddObject(oText);
                        oText.BottomRight = InnerBottomRight;
                        oText.X -= DXScene.ScreenVirtualUnit;
                        oText.Y -= DXScene.ScreenVirtualUnit;
                    } else {
                        oText.Text = value;
                    }
                }
            }
        }

        public static ZXButtonMetal ReplaceWithMetalButton(DXObject_ProjectClip ProjectClip, string ButtonID, ZXButtonMetalType ButtonType, DXProjectImage ButtonImage, float MultiplierSize) {
            // Takes its size from the clip object with that ID, so the new button covers the same
            // area as the object it replaces.
            DXObject O = ProjectClip.GetObjectFromID(ButtonID, true);

            ZXButtonMetal Button = new ZXButtonMetal(ButtonType, ButtonImage, O.Size, MultiplierSize);
            ProjectClip.ChangeObjectBy(ButtonID, Button);

            return Button;
        }

        protected override void OnSetStyle() {
            bloomEffect.Width = 0.001f;
            bloomEffect.BloomIntensity = 1.5f;
            bloomEffect.OriginalColorIntensity = 1f;
            bloomEffect.WidthUnit = DXShaderEffect_Bloom.UnitType.UnitPixel;
            if (buttonMetalType == ZXButtonMetalType.BigCircle) {
                ImageCatalog.ImageGroupOne2.GetGalleryImage13().SetImageFor(this);
            } else if (buttonMetalType == ZXButtonMetalType.SquareSmall) {
                ImageCatalog.ImageGroupOne2.GetGalleryImage15().SetImageFor(this);
            }


            // When disabled, the plate is dimmed to 0.85, the icon gets zero brightness and
            // saturation, and the lit flag is cleared.
            if (!Enabled) {
                Brightness = 0.85f;
                _OButtonImage.Brightness = 0f;
                _OButtonImage.BlendMode = DXObject.TBlendMode.Normal;
                _OButtonImage.ShaderEffect = null;
                _OButtonImage.Saturation = 0f;
                Iluminated = false;
            } else {
                Brightness = 1f;
                _OButtonImage.Saturation = 1f;
                _OButtonImage.Brightness = 1f;
                _OButtonImage.BlendMode = DXObject.TBlendMode.Normal;
                _OButtonImage.ShaderEffect = null;
            }

            if (Iluminated) {
                Contrast = 1.35f;
            } else {
                Contrast = 1f;
            }

            if (Pressed) {
                // A pressed button shrinks to 95 percent of its size.
                ScalingXY = 0.95f;
            } else {
                ScalingXY = 1f;
            }
        }

        public IZXHelp Help {
            get {
                return help_n;
            }
            set {
                help_n = value;
            }
        }

        public ZXHelp GetHelp() {
            return Help.GetHelp();
        }

        protected override void OnActivated() {
            SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.ButtonPressedStoneSound(), false);
            base.OnActivated();
        }
    }
}
