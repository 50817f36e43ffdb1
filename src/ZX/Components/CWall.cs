/*
 * Builds one piece per cell of a wall entity and keeps extra shade objects next to each cell that
 * match the neighbouring wall cells. A static BlockedCells grid, created by InitializeGrid, is
 * shared by all walls: each wall marks its cells when added to the scene outside the designer and
 * unmarks them on removal, and every piece reads its neighbours from it. OnSceneAdded rebuilds the
 * piece list from the entity's blocked cells and schedules a first refresh for the end of the
 * frame; UpdateOnFrame then refreshes periodically. Each refresh creates or drops up to four
 * neighbour objects per cell and defers their scene changes to the start of a frame, and stone
 * walls also pick their sprite image from the eight-neighbour pattern.
 */
using DXVision;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ZX.Entities;

namespace ZX.Components
{
    /// <summary>
    ///     Provides wall appearance auto-generation based on adjacent wall pieces.
    /// </summary>
    internal sealed class CWall : ZXComponent
    {
        #region Constructor & Destructor

        public CWall() { }

        #endregion
        #region Properties

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Both;

        public override string Description => "Provides wall appearance auto-generation based on adjacent wall pieces.";

        #endregion

        #region Fields
        /// <summary>
        /// Set from the template's wall image in OnSceneAdded, and only when an image ID is
        /// configured.
        /// </summary>
        private DXImage imgWallTexture;
        /// <summary>
        /// Holds one piece per blocked cell of the entity. It is cleared and rebuilt on every scene
        /// add.
        /// </summary>
        private List<CWallPiece> wallPieces = new List<CWallPiece>();

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the template configuration is of another type; OnSceneAdded handles
        /// that through its null-conditional check.
        /// </summary>
        public TTemplateConfiguration GetWallConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        protected override void OnReset()
        {
            base.OnReset();

            // A reset removes the scene objects of every piece but keeps the pieces and their
            // cells, so the next refresh can create the objects again.
            for (int i = 0; i < wallPieces.Count; i++)
            {
                wallPieces[i].RemoveObjects();
            }
        }

        protected override void OnEntityAttached()
        {
            // Hooks the periodic refresh into the entity's update event once the entity is
            // attached.
            Entity.EventOnUpdate += UpdateOnFrame;
        }

        /// <summary>
        ///     Enables or disables the rendering of the pieces added next to the wall cells.
        /// </summary>
        public void SetPiecesRendering(bool state)
        {
            // Only neighbour objects that exist are touched. Pieces are created with
            // DefaultValueForSkipRenderingInNextFrame set to true, and this method sets the skip
            // flag to the opposite of the given state.
            for (int i = 0; i < wallPieces.Count; i++)
            {
                var wallPiece = wallPieces[i];

                if (wallPiece.northObject is not null)
                {
                    wallPiece.northObject.SkipRenderingInNextFrame = !state;
                }

                if (wallPiece.eastObject is not null)
                {
                    wallPiece.eastObject.SkipRenderingInNextFrame = !state;
                }

                if (wallPiece.diagonalObject is not null)
                {
                    wallPiece.diagonalObject.SkipRenderingInNextFrame = !state;
                }

                if (wallPiece.cornerObject is not null)
                {
                    wallPiece.cornerObject.SkipRenderingInNextFrame = !state;
                }
            }
        }

        /// <summary>
        ///     Static and global matrix to store the cell position of all wall tiles. This is used in Wall component.
        /// </summary>
        public static bool[,] BlockedCells;
        /// <summary>
        ///     Creates the global matrix of the cells taken by walls.
        /// </summary>
        /// <param name="dimension">The dimension of the world grid.</param>
        public static void InitializeGrid(int dimension)
        {
            // Must run before any wall is added or refreshed, because tagging and
            // CWallPiece.Refresh index this array directly. Calling it again replaces the array
            // and drops every earlier mark.
            BlockedCells = new bool[dimension, dimension];
        }
   
        /// <summary>
        ///     Marks or unmarks the cells taken by this wall in the global matrix.
        /// </summary>
        void TaggingCellByCurrentPosition(bool value)
        {
            // In the designer the shared grid is neither marked nor cleared.
            if (DXGame.IsInDesigner)
            {
                return;
            }

            for (int i = 0; i < wallPieces.Count; i++)
            {
                var point = wallPieces[i].cell;
                // Only cells inside the world grid are written, so out-of-grid cells never reach
                // the array index.
                if (DXWorldGrid.ExistCell(point))
                {
                    BlockedCells[point.X, point.Y] = value;
                }
            }
        }

        /// <summary>
        ///     The <see cref="ZXEntity"/> is added in the current video Scene.
        /// </summary>
        protected override void OnSceneAdded()
        {
            // A missing configuration or a null image ID leaves the texture field as it was.
            if (GetWallConfiguration()?.GetWallImage() is not null)
            {
                imgWallTexture = GetWallConfiguration().GetWallImage().Image;
            }

            // Clearing before rebuilding keeps repeated scene adds from duplicating pieces. The
            // scene objects of earlier pieces are removed in OnSceneRemoved or OnReset, not here.
            wallPieces.Clear();

            if (Entity is Wall)
            {
                foreach (var point in (Entity as Wall).GetBlockedCells())
                {
                    var wallPiece = new CWallPiece();
                    wallPieces.Add(wallPiece);
                    wallPiece.cell = point;
                    // The centre is the middle of the cell, so cell (4, 7) gives (4.5, 7.5).
                    // Refresh uses this point to compute the Z of the neighbour objects.
                    wallPiece.center = new PointF(point.X + 0.5f,
                            point.Y + 0.5f);
                }
            }
            
            // In the designer the pieces exist but are never tagged or refreshed, so no neighbour
            // objects are created there.
            if (DXGame.IsInDesigner)
            {
                return;
            }

            // Cells are marked before the first refresh, so this wall's own cells are blocked when
            // its pieces look at their neighbours.
            TaggingCellByCurrentPosition(true);

            // The first refresh is deferred to the end of the frame. By then, other walls added
            // earlier in the same frame have also tagged their cells, and RefreshIfEnabled skips
            // disabled structures.
            DXGame.Current.InvokeOnFinishFrame(RefreshIfEnabled);
        }

        protected override void OnSceneRemoved()
        {
            // Unmarks the cells first, then removes this wall's neighbour objects at once.
            // Surrounding walls drop their shades toward these cells on their own next refresh.
            TaggingCellByCurrentPosition(false);

            for (int i = 0; i < wallPieces.Count; i++)
            {
                wallPieces[i].RemoveObjects();
            }
        }

        /// <summary>
        ///     Copies the image attributes of the entity's scene object to the wall pieces.
        /// </summary>
        public override void OnActivationChanged(bool value)
        {
            // Copies the entity's scene-object image attributes to every existing neighbour
            // object, so the pieces keep the entity's look after an activation change. The value
            // argument itself is not read.
            foreach (var wallPiece in wallPieces)
            {
                if (wallPiece.northObject is not null)
                {
                    wallPiece.northObject.CopyImageAttributesWithParent(Entity.SceneObject);
                }

                if (wallPiece.diagonalObject is not null)
                {
                    wallPiece.diagonalObject.CopyImageAttributesWithParent(Entity.SceneObject);
                }

                if (wallPiece.eastObject is not null)
                {
                    wallPiece.eastObject.CopyImageAttributesWithParent(Entity.SceneObject);
                }

                if (wallPiece.cornerObject is not null)
                {
                    wallPiece.cornerObject.CopyImageAttributesWithParent(Entity.SceneObject);
                }
            }
        }

        /// <summary>
        ///     Starts updating visual aspects according to other surrounding walls.
        /// </summary>
        public void RefreshPieces()
        {
            // Only Wall entities have pieces to refresh.
            if (!(Entity is Wall))
            {
                return;
            }
            // While the scene object is animating the refresh is skipped; a later UpdateOnFrame
            // call tries again.
            if (Entity.SceneObject.IsAnimating)
            {
                return;
            }

            for (int i = 0; i < wallPieces.Count; i++)
            {
                // For a gate, piece 0 uses the gate's open-status object and every other piece
                // uses the closed-status object as the source for cloning and state copying.
                // Towers and other walls pass null, so Refresh falls back to the entity's own
                // scene object.
                if (Entity is Gate)
                {
                    if (i == 0)
                    {
                        wallPieces[i].Refresh(Entity,
                                (Entity as Wall).GetClip(),
                                (Entity as Gate).objStatusOpen);
                    }
                    else
                    {
                        wallPieces[i].Refresh(Entity,
                                (Entity as Wall).GetClip(),
                                (Entity as Gate).objStatusClosed);
                    }
                }
                else if (Entity is Tower)
                {
                    wallPieces[i].Refresh(Entity,
                                (Entity as Wall).GetClip(),
                                null);
                }
                else
                {
                    wallPieces[i].Refresh(Entity,
                            (Entity as Wall).GetClip(),
                            null);
                }
            }
        }

        /// <summary>
        ///     Update the entity by frame.
        /// </summary>
        public void UpdateOnFrame()
        {
            // Refreshes only when IsIAFrameModule(15) is true, not on every update.
            if (IsIAFrameModule(15))
            {
                RefreshPieces();
            }
        }

        /// <summary>
        ///     Refreshes the wall pieces only when the structure is enabled.
        /// </summary>
        private void RefreshIfEnabled()
        {
            // The entity must be a Structure here. This runs once, at the end of the frame in
            // which the wall was added to the scene.
            if ((Entity as Structure).Enabled)
            {
                RefreshPieces();
            }
        }

        #endregion

        /// <summary>
        /// One wall cell with its centre and up to four neighbour objects. Each object is null
        /// while its neighbour pattern is absent.
        /// </summary>
        private sealed class CWallPiece
        {
            #region Properties

            /// <summary>
            /// The shade toward (x, y + 1), as checked in Refresh.
            /// </summary>
            public DXObject northObject;

            /// <summary>
            /// The shade for a wall that touches only at the (x + 1, y - 1) corner.
            /// </summary>
            public DXObject diagonalObject;

            /// <summary>
            /// The shade toward (x + 1, y).
            /// </summary>
            public DXObject eastObject;

            /// <summary>
            /// The shade for a wall that touches only at the (x + 1, y + 1) corner.
            /// </summary>
            public DXObject cornerObject;
            
            #endregion

            #region Fields
			/// <summary>
			/// Grid coordinates of this cell, used to index CWall.BlockedCells.
			/// </summary>
			public Point cell;
			public PointF center;
            #endregion

            #region Methods          

            public void Refresh(
                    DXEntity entity,
                    DXProjectClip clipWallImageSize,
                    DXObject overrideStatus
                    )
            {
                // The override, when given, is the object that new shades are cloned
                // proportionally to and whose state they copy; otherwise the entity's scene object
                // is used.
                DXObject objStatus = overrideStatus;
                if (objStatus is null)
                {
                    objStatus = entity.SceneObject;
                }                

                //check neighbouring cell (x, y + 1).
                if (CWall.BlockedCells[cell.X, cell.Y + 1])
                {
                    // The object is created only the first time this neighbour is found. Later
                    // refreshes with the neighbour still present reuse it unchanged.
                    if (northObject is null)
                    {
                        // The first argument is the only thing that differs between the four
                        // directions ("shade_0", "shade_90", "shade_45", "shade_135"). The
                        // looked-up second argument is the same for all of them.
                        northObject = clipWallImageSize.CloneObjectProportionalTo("shade_0", StringTable.Lookup(-474389030), objStatus);

                        northObject.Tag = entity;
	                    northObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ExistPixelInAnySprite;
                        northObject.Optimization = DXObject.TOptimization.IgnoreInvisible;
                        // The object starts with rendering skipped by default; SetPiecesRendering
                        // changes this flag.
                        northObject.DefaultValueForSkipRenderingInNextFrame = true;

                        // Z, state copying and scene insertion happen at the start of a frame. The
                        // null check covers the field having been cleared in between, for example
                        // by RemoveObjects or by a refresh that no longer sees the neighbour.
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (northObject is null)
                            {
                                return;
                            }
                            // Z is sampled 0.75 south of the centre. Centre (4.5, 7.5) gives (4.5,
                            // 8.25), a quarter of the way into the neighbouring cell.
                            var z = DXWorldGrid.GetZ(center.X, center.Y + 0.5f + 0.25f, 0);

                            northObject.Z = z;
                            northObject.State.CopyImageAttributes(objStatus.State);

                            // The object is added only when it has no parent, so a second deferred
                            // call cannot add it twice.
                            if (northObject.Parent is null)
                            {
                                DXIsometricGridObject.Current.AddObject(northObject);
                            }
                        });
                    }
                }
                else
                {
                    if (northObject is not null)
                    {
                        // The object is copied to a local before the field is cleared. The
                        // deferred removal still reaches it, and a new object can be created on a
                        // later refresh.
                        var removedNorth = northObject;
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (removedNorth is null)
                            {
                                return;
                            }

                            removedNorth.RemoveFromScene();
                        });
                        northObject = null;
                    }
                }

                //check neighbouring cell (x + 1, y).
                if (CWall.BlockedCells[cell.X + 1, cell.Y])
                {
                    if (eastObject is null)
                    {
                        eastObject = clipWallImageSize.CloneObjectProportionalTo("shade_90", StringTable.Lookup(-474389030), objStatus);
                        eastObject.Tag = entity;
	                    eastObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ExistPixelInAnySprite;
                        eastObject.Optimization = DXObject.TOptimization.IgnoreInvisible;
                        eastObject.DefaultValueForSkipRenderingInNextFrame = true;

                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (eastObject is null)
                            {
                                return;
                            }
                            // Like the north shade, but the 0.75 offset is on X: centre (4.5, 7.5)
                            // gives (5.25, 7.5).
                            eastObject.Z = DXWorldGrid.GetZ(center.X + 0.5f + 0.25f, center.Y, 0);
                            eastObject.State.CopyImageAttributes(objStatus.State);

                            if (eastObject.Parent is null)
                            {
                                DXIsometricGridObject.Current.AddObject(eastObject);
                            }
                        });
                    }
                }
                else
                {
                    if (eastObject is not null)
                    {
                        var removedEast = eastObject;
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (removedEast is null)
                            {
                                return;
                            }

                            removedEast.RemoveFromScene();
                        });
                        eastObject = null;
                    }
                }

                //check neighbouring cell (x + 1, y - 1).
                if (CWall.BlockedCells[cell.X + 1, cell.Y - 1] && !CWall.BlockedCells[cell.X, cell.Y - 1] && !CWall.BlockedCells[cell.X + 1, cell.Y])
                {
                    // Created only when (x + 1, y - 1) is a wall and both cells between, (x, y -
                    // 1) and (x + 1, y), are free, so the two walls meet only at a corner.
                    if (diagonalObject is null)
                    {
                        diagonalObject = clipWallImageSize.CloneObjectProportionalTo("shade_45", StringTable.Lookup(-474389030), objStatus);
                        diagonalObject.Tag = entity;
	                    diagonalObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ExistPixelInAnySprite;
                        diagonalObject.Optimization = DXObject.TOptimization.IgnoreInvisible;
                        diagonalObject.DefaultValueForSkipRenderingInNextFrame = true;

                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (diagonalObject is null)
                            {
                                return;
                            }
                            // Z is sampled at (+0.6, -0.4) from the centre, so (4.5, 7.5) gives
                            // (5.1, 7.1), toward the diagonal neighbour.
                            diagonalObject.Z = DXWorldGrid.GetZ(center.X + 0.6f, center.Y - 0.4f, 0);
                            diagonalObject.State.CopyImageAttributes(objStatus.State);

                            if (diagonalObject.Parent is null)
                            {
                                DXIsometricGridObject.Current.AddObject(diagonalObject);
                            }
                        });
                    }
                }
                else
                {
                    if (diagonalObject is not null)
                    {
                        var removedDiagonal = diagonalObject;
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (removedDiagonal is null)
                            {
                                return;
                            }

                            removedDiagonal.RemoveFromScene();
                        });
                        diagonalObject = null;
                    }
                }

                //check neighbouring cell (x + 1, y + 1).
                if (CWall.BlockedCells[cell.X + 1, cell.Y + 1] && !CWall.BlockedCells[cell.X + 1, cell.Y] && !CWall.BlockedCells[cell.X, cell.Y + 1])
                {
                    // The same rule for the other diagonal: (x + 1, y + 1) must be a wall while (x
                    // + 1, y) and (x, y + 1) are free.
                    if (cornerObject is null)
                    {
                        cornerObject = clipWallImageSize.CloneObjectProportionalTo("shade_135", StringTable.Lookup(-474389030), objStatus);
                        cornerObject.Tag = entity;
	                    cornerObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ExistPixelInAnySprite;
                        cornerObject.Optimization = DXObject.TOptimization.IgnoreInvisible;
                        cornerObject.DefaultValueForSkipRenderingInNextFrame = true;

                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (cornerObject is null)
                            {
                                return;
                            }
                            // Z is sampled at the corner the two cells share; centre (4.5, 7.5)
                            // gives (5, 8).
                            cornerObject.Z = DXWorldGrid.GetZ(center.X + 0.5f, center.Y + 0.5f, 0);
                            cornerObject.State.CopyImageAttributes(objStatus.State);

                            if (cornerObject.Parent is null)
                            {
                                DXIsometricGridObject.Current.AddObject(cornerObject);
                            }
                        });
                    }
                }
                else
                {
                    if (cornerObject is not null)
                    {
                        var removedCorner = cornerObject;
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            if (removedCorner is null)
                            {
                                return;
                            }

                            removedCorner.RemoveFromScene();
                        });
                        cornerObject = null;
                    }
                }

                // Only stone walls that are not gates swap their sprite image, and the swap is
                // applied to the same object the shades were based on.
                if (entity is not Gate && entity is WallStone)
                {
                    ApplyWallPosition(objStatus);
                }
            }

            private void ApplyWallPosition(DXObject WallSprite)
            {
                // Reads all eight neighbours. N and S are y - 1 and y + 1, E and W are x + 1 and x
                // - 1, and the diagonals combine them.
                bool Activation_N = CWall.BlockedCells[cell.X, cell.Y - 1];
				bool Activation_S = CWall.BlockedCells[cell.X, cell.Y + 1];
				bool Activation_E = CWall.BlockedCells[cell.X + 1, cell.Y];
				bool Activation_W = CWall.BlockedCells[cell.X - 1, cell.Y];
				bool Activation_NE = CWall.BlockedCells[cell.X + 1, cell.Y - 1];
				bool Activation_NW = CWall.BlockedCells[cell.X - 1, cell.Y - 1];
				bool Activation_SE = CWall.BlockedCells[cell.X + 1, cell.Y + 1];
				bool Activation_SW = CWall.BlockedCells[cell.X - 1, cell.Y + 1];

                bool px;

                // px is true for a straight north-south run or a straight east-west run. It is
                // also true when there are no orthogonal neighbours and only the NE and SW
                // diagonals are set, or when NW and SE are set without NE and SW. Any other
                // pattern, such as an L of N and E, gives false.
                if (Activation_N && Activation_S && !Activation_E && !Activation_W)
                {
                    px = true;
                }
                else if (!Activation_N && !Activation_S && Activation_E && Activation_W)
                {
                    px = true;
                }
                else if (!Activation_N && !Activation_S && !Activation_E && !Activation_W && Activation_NE && !Activation_NW && !Activation_SE && Activation_SW)
                {
                    px = true;
                }
                else if (!Activation_N && !Activation_S && !Activation_E && !Activation_W && !Activation_NE && Activation_NW && Activation_SE)
                {
                    px = !Activation_SW;
                }
                else
                {
                    px = false;
                }

                PointF offset = new PointF(0, 0);

                // px chooses between the two building images, and both branches reset the scaling
                // to 1.
                if (px)
                {
                    WallSprite.Image = ImageCatalog.Buildings.ImageOf10556506241971486026();
					WallSprite.ScalingXY = 1f;
                    WallSprite.X += offset.X;
                    WallSprite.Y += offset.Y;
                }
                else
                {
                    WallSprite.Image = ImageCatalog.Buildings.ImageOf10383813957473401087();
					WallSprite.ScalingXY = 1f;
                    WallSprite.X -= offset.X;
                    WallSprite.Y -= offset.Y;
                }
            }

            /// <summary>
            ///     Removes the pieces added next to this wall cell from the scene.
            /// </summary>
            public void RemoveObjects()
            {
                // Unlike Refresh, removal here happens at once. Clearing the fields also makes any
                // setup still pending for the next frame return early.
                if (northObject is not null)
                {
                    northObject.RemoveFromScene();
                    northObject = null;
                }

                if (eastObject is not null)
                {
                    eastObject.RemoveFromScene();
                    eastObject = null;
                }

                if (diagonalObject is not null)
                {
                    diagonalObject.RemoveFromScene();
                    diagonalObject = null;
                }

                if (cornerObject is not null)
                {
                    cornerObject.RemoveFromScene();
                    cornerObject = null;
                }
            }

            #endregion
        }

        /// <summary>
        ///     Provides template settings for this component.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            #region Properties

            /// <summary>
            ///     The original, unmodified, texture ID.
            /// </summary>
            ulong? idWallTexure;
            /// <summary>
            ///     Gets or sets the original, unmodified, texture ID.
            /// </summary>
            [Category("Resource")]
            [TypeConverter(typeof(DXConverter_Image))]
            public ulong? IDWallImage
            {
                // Only the image ID is stored; GetWallImage resolves it through the current
                // project's image gallery.
                get => idWallTexure;
                set => idWallTexure = value;
            }
            public DXProjectImage GetWallImage()
            {
                // A null ID gives a null image, which OnSceneAdded checks before reading the
                // texture.
                if (IDWallImage is null)
                {
                    return null;
                }
                return DXProject.Current.ImageGalleryFromID(IDWallImage.Value);
            }
            public void SetWallImage(DXProjectImage value)
            {
                // Expects a non-null image and keeps only its ID.
                IDWallImage = value.ID;
            }

            #endregion
        }
    }
}
