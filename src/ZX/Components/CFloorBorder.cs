/*
 * Builds two decorations around an entity: square border pieces, which are created from template
 * entities and laid along the inside edge of the entity's area, and a 3×3 set of tiled
 * warning-floor objects attached to the entity's scene object to frame it from outside.
 * UpdatePosition is the one rebuild path. It discards the previous border entities, recreates them
 * from the current area and BorderWidth, then calls UpdateWarningFloorPieces to redo the warning
 * floor. Rebuilds happen on entering the scene, when the entity's area changes during a
 * scene-object update, and at the next frame start after a configuration change. Leaving the scene
 * removes both sets.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZX.Components
{
    sealed class CFloorBorder : ZXComponent
    {
        #region Configuration
        public sealed class TComponentConfiguration : DXComponentConfiguration
        {
        }

        /// <summary>
        /// Color settings that UpdatePosition copies onto every border piece's scene object, so
        /// edits take effect only at the next rebuild.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            int hueRotation;
            Color colorHue = Color.White;
            float brightness = 1, contrast = 1, opacity = 1, saturation = 1;

            [System.ComponentModel.Category("Color")]
            public int HueRotation { get => hueRotation; set => hueRotation = value; }

            [System.ComponentModel.Category("Color")]
            public Color ColorHue { get => colorHue; set => colorHue = value; }

            [System.ComponentModel.Category("Color")]
            public float Brightness { get => brightness; set => brightness = value; }

            [System.ComponentModel.Category("Color")]
            public float Contrast { get => contrast; set => contrast = value; }

            [System.ComponentModel.Category("Color")]
            public float Opacity { get => opacity; set => opacity = value; }

            [System.ComponentModel.Category("Color")]
            public float Saturation { get => saturation; set => saturation = value; }
        }
        #endregion

        /// <summary>
        /// Entity area at the last rebuild. The scene-object update handler compares against it, so
        /// a rebuild runs only when the entity has moved or resized.
        /// </summary>
        private RectangleF entityArea;
        /// <summary>
        /// Thickness of each strip of the warning-floor frame. When it is zero or negative,
        /// UpdateWarningFloorPieces only removes the old pieces and creates none.
        /// </summary>
        private float warningFloorWidth = 0.2f;
        /// <summary>
        /// Side length of each square border piece and the step between pieces along an edge. When
        /// it is zero or negative, no border pieces are built, but the warning floor is still
        /// rebuilt.
        /// </summary>
        private float borderWidth = .5f;
        private List<DXEntity> borders = new List<DXEntity>();
        /// <summary>
        /// Indexed [column, row]: 0 is the left column or top row, 1 the middle, and 2 the right
        /// column or bottom row. Entries stay null until UpdateWarningFloorPieces fills them.
        /// </summary>
        private DXObject[,] warningFloorPieces = new DXObject[3, 3];

        public CFloorBorder()
        {
        }

        public override string Description => "Adds a border outside the entity's boundaries. This is used to limit the march of zombies.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.InDesig;

        public float WarningFloorWidth
        {
            get
            {
                return warningFloorWidth;
            }

            set
            {
                warningFloorWidth = value;
            }
        }

        public float BorderWidth
        {
            get
            {
                return borderWidth;
            }

            set
            {
                borderWidth = value;
            }
        }

        public new TComponentConfiguration Configuration => (TComponentConfiguration)base.ComponentConfiguration;
        public TTemplateConfiguration GetTemplateConfiguration() => base.TemplateConfiguration as TTemplateConfiguration;

        /// <summary>
        /// Yields the eight frame slots and skips the center [1,1]. Entries are null before the
        /// first build, after scene removal, or when WarningFloorWidth is not positive.
        /// </summary>
        public IEnumerable<DXObject> OWarningFloorPieces
        {
            get
            {
                for (int xIndex = 0; xIndex < 3; xIndex++)
                    for (int yIndex = 0; yIndex < 3; yIndex++)
                        if (xIndex != 1 || yIndex != 1)
                            yield return warningFloorPieces[xIndex, yIndex];
            }
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += OnEntityUpdate;
            Entity.EventOnUpdateSceneObject += () =>
            {
                if (Entity.Area != entityArea)
                    UpdatePosition();
            };
        }

        /// <summary>
        /// The rebuild is queued for the next frame start instead of running inside the change
        /// notification.
        /// </summary>
        protected override void OnConfigurationChanged()
        {
            base.OnConfigurationChanged();
            DXGame.Current.InvokeOnStartFrame(UpdatePosition);
        }

        /// <summary>
        /// Caches the area first, so the update handler stops re-triggering. It then removes and
        /// disposes every old border entity before creating new ones, so repeated rebuilds never
        /// stack duplicate pieces.
        /// </summary>
        void UpdatePosition()
        {
            entityArea = Entity.Area;
            foreach (var border in borders)
            {

                border.RemoveFromScene();
                border.Dispose();
            }
            borders.Clear();
            var borderWidth = BorderWidth;

            if (borderWidth > 0)
            {
                var size = new SizeF(borderWidth, borderWidth);

                // Each corner uses its own template and is anchored by its matching corner to the
                // entity's corner, so all four sit inside the entity's area.
                var topRight = TemplateCatalog.TemplateGroup09.GetTemplate09018().CreateInstance();
                var topLeft = TemplateCatalog.TemplateGroup09.GetTemplate09019().CreateInstance();
                var bottomRight = TemplateCatalog.TemplateGroup09.GetTemplate09021().CreateInstance();
                var bottomLeft = TemplateCatalog.TemplateGroup09.GetTemplate09022().CreateInstance();

                borders.Add(topRight);
                borders.Add(topLeft);
                borders.Add(bottomRight);
                borders.Add(bottomLeft);

                topRight.Size = size;
                topRight.TopRight = Entity.TopRight;

                topLeft.Size = size;
                topLeft.TopLeft = Entity.TopLeft;

                bottomRight.Size = size;
                bottomRight.BottomRight = Entity.BottomRight;

                bottomLeft.Size = size;
                bottomLeft.BottomLeft = Entity.BottomLeft;

                // Counts the edge pieces between the corners, rounded up so the edge is fully
                // covered. With width 3 and borderWidth 0.5, (3 − 1) / 0.5 = 4 pieces span
                // Left+0.5 to Left+2.5 and meet the right corner there. Width 3.2 gives ceil(4.4)
                // = 5, and the last piece overlaps the corner. When the width is below
                // 2·borderWidth, the count is zero or negative and no pieces are added.
                var nLeftRight = (int)Math.Ceiling((Entity.Width - 2 * borderWidth) / borderWidth);
                var nTopBottom = (int)Math.Ceiling((Entity.Height - 2 * borderWidth) / borderWidth);

                // The y-th side piece starts one borderWidth below the top corner's row. Left
                // pieces are flush with Entity.Left and right pieces end at Entity.Right; the loop
                // below does the same along x.
                for (int y = 0; y < nTopBottom; y++)
                {
                    float yPosition = Entity.Top + borderWidth * (y + 1);
                    var left = TemplateCatalog.TemplateGroup09.GetTemplate09023().CreateInstance();
                    left.Size = size;
                    left.Left = Entity.Left;
                    left.Top = yPosition;
                    borders.Add(left);

                    var right = TemplateCatalog.TemplateGroup09.GetTemplate09016().CreateInstance();
                    right.Size = size;
                    right.Left = Entity.Right - borderWidth;
                    right.Top = yPosition;
                    borders.Add(right);
                }

                for (int x = 0; x < nLeftRight; x++)
                {
                    float xPosition = Entity.Left + borderWidth * (x + 1);
                    var top = TemplateCatalog.TemplateGroup09.GetTemplate09017().CreateInstance();
                    top.Size = size;
                    top.Left = xPosition;
                    top.Top = Entity.Top;
                    borders.Add(top);

                    var bottom = TemplateCatalog.TemplateGroup09.GetTemplate09020().CreateInstance();
                    bottom.Size = size;
                    bottom.Left = xPosition;
                    bottom.Top = Entity.Bottom - borderWidth;
                    borders.Add(bottom);
                }

                // Pieces enter the scene only after all of them are positioned. The template
                // colors are assigned after AddToScene on each piece.
                foreach (var border in borders)
                {
                    border.AddToScene();
                    border.SceneObject.Contrast = GetTemplateConfiguration().Contrast;
                    border.SceneObject.Brightness = GetTemplateConfiguration().Brightness;
                    border.SceneObject.Saturation = GetTemplateConfiguration().Saturation;
                    border.SceneObject.ColorHue = GetTemplateConfiguration().ColorHue;
                    border.SceneObject.HueRotation = GetTemplateConfiguration().HueRotation;
                }

            }

            // Runs on every rebuild, even when BorderWidth leaves no border pieces.
            UpdateWarningFloorPieces();
        }

        /// <summary>
        /// Removes the previous nine pieces from the scene. If WarningFloorWidth is positive, it
        /// creates nine tiled objects as children of the entity's scene object and assigns areas to
        /// the eight outer slots.
        /// </summary>
        private void UpdateWarningFloorPieces()
        {
            for (int x = 0; x < 3; x++)
                for (int y = 0; y < 3; y++)
                {
                    warningFloorPieces[x, y]?.RemoveFromScene();
                    warningFloorPieces[x, y] = null;
                }

            if (WarningFloorWidth > 0)
            {
                for (int x = 0; x < 3; x++)
                    for (int y = 0; y < 3; y++)
                    {
                        var piece = new DXObject();
                        warningFloorPieces[x, y] = piece;

                        piece.Image = ImageCatalog.Terrains.GetImage28();
                        piece.ImageStyle = DXObjectState.TImageStyle.Tile;
                        piece.TileSize = new SizeF(.8f, .8f);
                        piece.Contrast = 0.35f;
                        piece.Saturation = .8f;
                        piece.Opacity = .8f;
                        piece.InheritImageAttributes = false;
                        // Only the four corners get a mask image, and each corner gets a different
                        // one. The edge strips draw the tile unmasked.
                        if (x == 0 && y == 0)
                            piece.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage21();
                        if (x == 0 && y == 2)
                            piece.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage19();
                        if (x == 2 && y == 0)
                            piece.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage22();
                        if (x == 2 && y == 2)
                            piece.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage20();
                        base.Entity.SceneObject.AddObject(piece);
                    }

                // -2 * halfPWidth equals −WarningFloorWidth, and each piece is chained from a
                // neighbour's corner. With scene-object width 4, height 3 and strip 0.2, the
                // corners are at (−0.2, −0.2) and (4, −0.2), the top strip runs from (0, −0.2) and
                // is 4 wide, the side strips are 3 tall from y 0, and the bottom row sits at y 3.
                // The frame spans (−0.2, −0.2) to (4.2, 3.2).
                var halfPWidth = WarningFloorWidth / 2;
                var size = Entity.SceneObject.Width;
                var height = Entity.SceneObject.Height;

                warningFloorPieces[0, 0].Area = new RectangleF(-2 * halfPWidth, -2 * halfPWidth, WarningFloorWidth, WarningFloorWidth);
                warningFloorPieces[1, 0].Area = new RectangleF(warningFloorPieces[0, 0].TopRight, new SizeF(size, WarningFloorWidth));
                warningFloorPieces[2, 0].Area = new RectangleF(warningFloorPieces[1, 0].TopRight, new SizeF(WarningFloorWidth, WarningFloorWidth));

                warningFloorPieces[0, 1].Area = new RectangleF(-2 * halfPWidth, 0, WarningFloorWidth, height);
                warningFloorPieces[2, 1].Area = new RectangleF(warningFloorPieces[2, 0].BottomLeft, new SizeF(WarningFloorWidth, height));

                warningFloorPieces[0, 2].Area = new RectangleF(warningFloorPieces[0, 1].BottomLeft, new SizeF(WarningFloorWidth, WarningFloorWidth));
                warningFloorPieces[1, 2].Area = new RectangleF(warningFloorPieces[0, 2].TopRight, new SizeF(size, WarningFloorWidth));
                warningFloorPieces[2, 2].Area = new RectangleF(warningFloorPieces[1, 2].TopRight, new SizeF(WarningFloorWidth, WarningFloorWidth));

                // Every piece is shifted right and down by one eighth of BorderWidth, for example
                // 0.5 / 8 = 0.0625. Each piece is also marked to draw before its parent.
                var borderPixelOffset = borderWidth / 8;

                foreach (var piece in warningFloorPieces)
                {
                    if (piece != null)
                        piece.X += borderPixelOffset;

                    if (piece != null)
                        piece.Y += borderPixelOffset;

                    if (piece != null)
                        piece.DrawBeforeParent = true;
                }

            }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            UpdatePosition();
        }

        /// <summary>
        /// Repeats the teardown done at rebuild, leaving borders empty and every slot null, so a
        /// later OnSceneAdded starts from nothing.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            foreach (var border in borders)
            {
                border.RemoveFromScene();
                border.Dispose();
            }
            borders.Clear();

            for (int x = 0; x < 3; x++)
                for (int y = 0; y < 3; y++)
                {
                    warningFloorPieces[x, y]?.RemoveFromScene();
                    warningFloorPieces[x, y] = null;
                }
        }

        /// <summary>
        /// Subscribed in OnEntityAttached, but has an empty body.
        /// </summary>
        public void OnEntityUpdate()
        {
        }
    }
}
