/*
 * Placement cursor that shows where an entity would be built. Attach moves it to a cell and calls
 * UpdateAppearence, which sizes a 10x10 grid of child tiles to the entity footprint and tints each
 * blocked cell. That method also sets IsValid, shows the placement hint, and places the
 * resource-collection area, enhancer area and attack-range overlays. For entities that transfer
 * energy, it adds energy to the fog-of-war system at the cursor cell while placement is valid and
 * remembers that cell. The remembered cell lets the next update, Attach or Detach remove that
 * energy again. Detach takes the cursor out of the scene and parks the entity on a far negative
 * cell.
 */
using System;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Components;
using ZX.Entities;

namespace ZX.GUI
{
    sealed class OCellAreaCursor : DXObject
    {
        #region Fields
        private DXObject visionCircle;
        /// <summary>
        /// Entity being placed; MoveToCell, UpdateAppearence and RemoveEnergyTransfer all
        /// dereference it, so Attach must run before them.
        /// </summary>
        private ZXEntity entityForUpdate;
        private DXTextObject textObject;
        private DXObject resourceArea;
        DXObject attackRange = CVisualAttackRange.CreateAttackRangeObject();
        DXObject enhancerArea;
        #endregion
        #region Methods
        #region Constructors
        public OCellAreaCursor()
        {
            this.enhancerArea = Building.CreateEnhancerArea();

            this.Size = new Size(1, 1);
            this.visionCircle = null;
            // The tiles array is filled here even though it is declared further down, because
            // field initializers run before any constructor body.
            for (int xx = 0; xx < 10; xx++)
            {
                for (int yy = 0; yy < 10; yy++)
                {
                    DXObject cellObject = DXPool.New<DXObject>();
                    ImageCatalog.ImageGroupOne2.GetGalleryImage18().SetImageFor(cellObject);
                    cellObject.X = xx;
                    cellObject.Y = yy;
                    cellObject.Size = new Size(1, 1);
                    cellObject.InheritImageAttributes = false;
                    cellObject.Opacity = 0.7f;
                    // Tiles cover at most 10x10 cells; UpdateAppearence hides those outside the
                    // entity footprint.
                    this.tiles[xx, yy] = cellObject;
                    this.AddObject(cellObject);
                }
            }
            base.InheritImageAttributes = false;
            DXClip animation = this.Animation.NewClip(true, false);
            // Two 1000 ms transitions fade the cursor from opacity 1 to 0.8 and back.
            animation.NewTransition(1000).RangeOpacity = 
                new DXRange<float?>(1, 0.8f);
            animation.NewTransition(1000).RangeOpacity =
                new DXRange<float?>(0.8f, 1);
            this.textObject = new DXTextObject();
            this.textObject.TextRenderer = GameProjects.TextRenderers.GetTextRenderer43().Clone();
            this.textObject.State.AreaStyle = DXObjectState.TAreaStyle.ClientName;
            this.textObject.Size = new SizeF(200, 50).Scale(DXScene.ScreenVirtualUnit);
            this.textObject.Z = 399_999_999;
            this.textObject.TextRenderer.TextAlign = ContentAlignment.MiddleCenter;
            this.textObject.InheritImageAttributes = false;

            this.resourceArea = new DXObject(StringTable.Lookup(-474366907), DXImage.FromColor(Color.FromArgb(64, Color.Lime)));
            this.resourceArea.Border = new DXShaderEffect_Border(Color.Green, 5, DXShaderEffect_Border.TBorderUnit.Pixels, DXShaderEffect_Border.TBorderType.Inner);
            // With the lowest Z and DrawBeforeParent, the translucent resource area renders
            // beneath the cursor tiles.
            this.resourceArea.Z = int.MinValue;
            this.resourceArea.DrawBeforeParent = true;
        }
        #endregion
        #region Protected Methods
        protected override void OnSceneAdded()
        {
            if (this.visionCircle != null)
                DXIsometricGridObject.Current.AddObject(this.visionCircle);

            // The enhancer and attack-range overlays live on the shared isometric layer rather
            // than as children, so OnSceneRemoved has to take them out explicitly.
            DXIsometricGridObject.Current.IsometricMiddle.AddObject(this.enhancerArea);
            DXIsometricGridObject.Current.IsometricMiddle.AddObject(this.attackRange);            
        } protected override void OnSceneRemoved()
        {
            this.visionCircle?.RemoveFromScene();
            this.enhancerArea?.RemoveFromScene();
            this.attackRange?.RemoveFromScene();
        }


        #endregion

        #endregion

        #region Fields
        /// <summary>
        /// Result of the last UpdateAppearence: false when the entity cannot be built at the center
        /// cell or any footprint cell fails CanBePlacedAt.
        /// </summary>
        private bool valid;
        /// <summary>
        /// Cell where energy was last added for the current entity, or null when none is
        /// outstanding.
        /// </summary>
        private Point? lastCellWithEnergyTransfer;
        #endregion
        #region Methods
        #region Public Methods
        public void Attach(ZXEntity entity, Point cell)
        {
            // Energy is removed before entityForUpdate changes, so the removal uses the previous
            // entity and its EnergyTransferRadius.
            RemoveEnergyTransfer();

            this.entityForUpdate = entity;

            // A cursor outside any scene is re-parented onto the isometric middle layer, which
            // also makes UpdateAppearence below do its work instead of returning early.
            if (this.Scene == null)
            {
                base.RemoveFromParent();
                DXIsometricGridObject.Current.IsometricMiddle.AddObject(this);
            }

            this.MoveToCell(cell);
            this.UpdateAppearence();
        }

        public bool IsValid
        {
            get { return this.valid; }
            set { this.valid = value; }
        }

        public Point? LastCellWithEnergyTransfer
        {
            get { return this.lastCellWithEnergyTransfer; }
        }

        #endregion
        #region Private Methods
        OResourcesLabel label = new OResourcesLabel();
        DXObject[,] tiles = new DXObject[10, 10];

        private void UpdateAppearence()
        {
            if (this.Scene == null)
                return;

            // Truncating the center gives the cell used for the hint, CanBuildAt and energy; a 2x2
            // entity centered at (5.5, 7.5) uses cell (5, 7).
            Point cell = new Point((int)this.CenterX, (int)this.CenterY);
            var text = this.entityForUpdate.GetPlacementHint(cell.X, cell.Y);
            if (string.IsNullOrWhiteSpace(text))
            {
                this.textObject.RemoveFromScene();
                this.label.RemoveFromScene();
            }
            else
            {
                if (this.textObject.Scene == null)
                    this.Scene.AddObject(this.textObject, null);

                this.textObject.Center = DXWorldGrid.ScenePointFromWorldPoint(this.Center);
                this.textObject.Text = text;

                if (this.label == null)
                    this.label = new OResourcesLabel();

                if (this.label.Scene == null)
                    this.Scene.AddObject(this.label, null);

                // The same hint text is passed to the label, which displays the resource costs it
                // reads from it.
                this.label.ShowResourceCosts(text);
            }

            // Cursor size follows the entity footprint, with at least one cell per side; a 3x2
            // entity shows tiles [0..2, 0..1] and hides the rest.
            this.Width = Math.Max(1f, entityForUpdate.Width);
            this.Height = Math.Max(1f, entityForUpdate.Height);
            this.IsValid = true;

            // When the entity cannot be built at the center, every visible tile is tinted and the
            // per-cell checks are skipped.
            if (!entityForUpdate.CanBuildAt((int)this.CenterX, (int)this.CenterY))
            {
                this.IsValid = false;

                for (int xx = 0; xx < 10; xx++)
                {
                    for (int yy = 0; yy < 10; yy++)
                    {
                        tiles[xx, yy].Visible = xx < this.Size.Width && yy < this.Size.Height;
                        if (tiles[xx, yy].Visible)
                        {
                            tiles[xx, yy].HueRotation = -80;
                        }
                    }
                }
            }
            else
            {
                string placementError = null;

                for (int xx = 0; xx < 10; xx++)
                {
                    for (int yy = 0; yy < 10; yy++)
                    {
                        tiles[xx, yy].Visible = xx < this.Size.Width && yy < this.Size.Height;
                        if (tiles[xx, yy].Visible)
                        {
                            // Each footprint cell is tested at the cursor's top-left cell plus the
                            // tile offset.
                            if (entityForUpdate.CanBePlacedAt((int)this.X + xx, (int)this.Y + yy))
                            {
                                tiles[xx, yy].HueRotation = 0;
                            }
                            else
                            {
                                // The static error is read right after the failing check; only the
                                // last failing cell's message survives.
                                placementError = ZXEntity.PlacementError;
                                tiles[xx, yy].HueRotation = -80;
                                this.IsValid = false;
                            }
                            tiles[xx, yy].BlendMode = DXObject.TBlendMode.Default;
                            tiles[xx, yy].Saturation = 2.0f;
                        }
                    }
                }

                // Writing back null when every cell passed clears a stale error from an earlier
                // position.
                ZXEntity.PlacementError = placementError;
            }

            if (this.IsValid)
            {
                this.textObject.ColorHue = Color.Lime;
                this.label.ForceRed = false;
            }
            else
            {
                this.textObject.ColorHue = Color.LightSalmon;
                this.label.ForceRed = true;
            }

            int radius = this.entityForUpdate.GetDefaultParams().ResourceCollectionRadius;
            // A radius of 0 still qualifies; only a negative radius or no collection type hides
            // the area.
            if (this.entityForUpdate.GetDefaultParams().ResourceCollectionType != ZXResourceActivityType.None 
                && radius >= 0)
            {
                if (this.IsValid || FogOfWarSystem.Current.IsVisible(entityForUpdate.Cell))
                {
                    this.resourceArea.Visible = true;
                    // The area spans the footprint plus the radius on both sides: a 3-wide entity
                    // with radius 4 gives 3 + 2 * 4 = 11.
                    this.resourceArea.MaxDimension = this.entityForUpdate.CellSize.Width + 2f * radius;
                    this.resourceArea.Center = this.InnerCenter;

                    this.textObject.Visible = false;

                    this.label.Visible = true;
                }
                else
                {                    
                    this.resourceArea.Visible = false;
                    this.textObject.Visible = false;
                    this.label.Visible = false;
                }
            }
            else
            {
                this.resourceArea.Visible = false;
                this.textObject.Visible = false;
                this.label.Visible = false;
            }

            if (this.entityForUpdate.GetDefaultParams().EnergyTransferRadius > 0)
            {
                // Energy is removed before it is added, so moving the cursor never leaves energy
                // at an older cell; while placement is invalid, none is added.
                RemoveEnergyTransfer();
                if (this.IsValid)
                {
                    DXSystem.Get<FogOfWarSystem>().AddEnergy(this.entityForUpdate, cell, this.entityForUpdate.GetDefaultParams().EnergyTransferRadius);
                    this.lastCellWithEnergyTransfer = cell;
                }
            }

            if (this.entityForUpdate.GetDefaultParams().CanEnhanceNearBuildings || this.entityForUpdate.GetDefaultParams().ResourceCollectionRadius > 0)
            {
                // This reads EnhancerCellArea through a Building cast, so entities reaching this
                // branch are expected to be buildings.
                this.enhancerArea.Area = (this.entityForUpdate as Building).EnhancerCellArea;
                this.enhancerArea.Visible = true;
            }
            else
            {
                this.enhancerArea.Visible = false;
            }

            if (this.entityForUpdate.HasComponent<CVisualAttackRange>())
            {
                CVisualAttackRange.PositionAttackRange(this.attackRange, this.entityForUpdate);
                this.attackRange.Visible = true;
            }
            else
            {
                this.attackRange.Visible = false;
            }
        }

        public void Detach()
        {
            if (this.Scene != null)
            {
                base.RemoveFromScene();
                this.textObject.RemoveFromScene();
                this.label?.RemoveFromScene();
            }

            RemoveEnergyTransfer();

            if (this.entityForUpdate != null)
            {
                // Parking the entity on a far negative cell moves it away from the last cursor
                // position.
                this.entityForUpdate.Cell = new Point(-1000, -1000);
            }
        }

        public void MoveToCell(Point cell)
        {
            this.Center = DXWorldGrid.PointFromCell_Center(cell);

            // For multi-cell entities, an even width or height moves the center half a cell so the
            // footprint lines up with cell borders; a 2x2 entity on cell (4, 6) shifts 0.5 on both
            // axes.
            if (!entityForUpdate.IsOneCellSize)
            {
                if (entityForUpdate.CellSize.Width % 2 == 0)
                {
                    this.CenterX += 0.5f;
                }

                if (entityForUpdate.CellSize.Height % 2 == 0)
                {
                    this.CenterY += 0.5f;
                }
            }

            if (this.visionCircle != null)
            {
                this.visionCircle.Center = DXWorldGrid.ScenePointFromWorldPoint(this.Center);
            }
            // The entity follows the cursor so its own position matches the previewed placement.
            this.entityForUpdate.Position = this.Center;
        }

        void RemoveEnergyTransfer()
        {
            if (this.lastCellWithEnergyTransfer.HasValue)
            {
                // The removal uses the radius of the current entity, which is why Attach calls
                // this before replacing entityForUpdate.
                DXSystem.Get<FogOfWarSystem>().RemoveEnergy(this.entityForUpdate, this.lastCellWithEnergyTransfer.Value, this.entityForUpdate.GetDefaultParams().EnergyTransferRadius);
            }
            this.lastCellWithEnergyTransfer = null;
        }

        #endregion
        #endregion
    }
}
