/*
 * Writes a resource type into the shared TerrainResourceMap grid over the cells an entity covers.
 * The map is fetched when the entity loads. The cells are stamped when the scene object is
 * created, so the load event must come first. Cells are chosen one of two ways. If the entity has
 * a CCustomMask, its bitmap decides. Otherwise the entity's cell area decides, optionally filtered
 * by the template's 0/1 mask string and by opacity. Either way a cell only ever moves up to a
 * higher resource level.
 */
using System;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX.Components
{
    internal sealed class CTerrainResource : ZXComponent
    {
        /// <summary>
        /// Set in OnEntityLoad; ApplyTerrainResources dereferences it, so it must run after load.
        /// </summary>
        private TerrainResourceMap terrainResourceMap;

        public CTerrainResource()
        {
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private ZXTerrainResourceType terrainResource;

            public ZXTerrainResourceType TerrainResource { get => terrainResource; set => terrainResource = value; }

            private string terrainMask;

            public String TerrainMask { get => terrainMask; set => terrainMask = value; }

            /// <summary>
            /// Built once per template configuration, then reused for every later call whatever
            /// size is passed.
            /// </summary>
            private Boolean[,] cachedMask;

            public Boolean[,] CreateTerrainMask(System.Drawing.Size size)
            {
                // A null or blank mask returns null, which ApplyTerrainResources treats as "every
                // cell in the area".
                if (String.IsNullOrWhiteSpace(TerrainMask))
                {
                    return null;
                }

                if (cachedMask == null)
                {
                    var grid = new Boolean[size.Width, size.Height];

                    // Non-bit characters are skipped and bits are read row by row, e.g. width 2
                    // maps bit 3 to grid[1, 1]. Missing bits are caught below and leave cells
                    // false.
                    var bits = TerrainMask.Where(f => f == '0' || f == '1').ToArray();

                    for (var @by = 0; @by < size.Height; @by++)
                    {
                        for (var bx = 0; bx < size.Width; bx++)
                        {
                            try
                            {
                                if (bits[(@by * size.Width) + bx] == '1')
                                {
                                    grid[bx, @by] = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    cachedMask = grid;
                }

                return cachedMask;
            }
        }

        public TTemplateConfiguration GetConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        public override String Description => "Tiny component for representing a resource range in the terrain over an entity, like a RCS.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.TemplateOnly;

        protected override void OnEntityAttached()
        {
            // The map is resolved on load rather than at attach time, so the map system is looked
            // up once the entity is loading.
            Entity.EventOnLoad += OnEntityLoad;
        }

        private void OnEntityLoad()
        {
            terrainResourceMap = DXSystem.Get<TerrainResourceMap>();
        }

        protected override void OnCreateSceneObject(DXObjectState state)
        {
            base.OnCreateSceneObject(state);

            // Stamping happens on every scene-object creation. Repeated calls can't lower a cell,
            // because of the level comparison below.
            ApplyTerrainResources();
        }

        public void ApplyTerrainResources()
        {
            if (DXGame.IsInDesigner)
            {
                return;
            }

            var resourceType = GetConfiguration().TerrainResource;

            // The enum's numeric value is its level. With cells at level 1 and this resource at 3,
            // cells become 3; a cell already at 3 or higher is left alone.
            var resourceLevel = (Byte)resourceType;
            _ = Entity.SceneObject;
            var customMask = Entity.GetComponent<CCustomMask>();

            // The map is treated as square, so its first dimension is used for both axes here and
            // in the intersection below.
            var cells = terrainResourceMap.TerrainResourceCells.GetLength(0);

            if (customMask != null)
            {
                // The bitmap is locked for fast pixel reads and unlocked after the scan. It is
                // read across the whole map from (0, 0), so it must be at least map-sized.
                var bitmap = new DXHelper_Image.LockBitmap(customMask.Mask.GetBitmap());
                bitmap.LockBits();

                for (var i = 0; i < cells; i++)
                {
                    for (var j = 0; j < cells; j++)
                    {
                        // A red channel of 128 or more marks the cell as inside the mask.
                        if (bitmap.GetPixel(i, j).R >= 128)
                        {
                            if ((Byte)terrainResourceMap.TerrainResourceCells[i, j] < resourceLevel)
                            {
                                terrainResourceMap.TerrainResourceCells[i, j] = resourceType;
                            }
                        }
                    }
                }

                bitmap.UnlockBits();
            }
            else
            {
                var area = Entity.CellArea;

                // Area selection: zero width gives the single cell at (CellX, CellY). A missing
                // template or MaxArea mode gives MaxCellArea, MinArea gives MinCellArea, and any
                // other mode keeps CellArea.
                if (Entity.Width < 1)
                {
                    area = new Rectangle(Entity.CellX, Entity.CellY, 1, 1);
                }
                else if (Entity.Template == null || Entity.Template.CellAreaMode == DXTypeOfCellAreaMode.MaxArea)
                {
                    area = Entity.MaxCellArea;
                }
                else if (Entity.Template.CellAreaMode == DXTypeOfCellAreaMode.MinArea)
                {
                    area = Entity.MinCellArea;
                }

                // Clipping to the map keeps the loops inside the grid when the entity sits near or
                // past an edge.
                area.Intersect(new Rectangle(0, 0, terrainResourceMap.TerrainResourceCells.GetLength(0), terrainResourceMap.TerrainResourceCells.GetLength(0)));

                // The mask is indexed relative to the clipped area's origin, so cell (area.X+2,
                // area.Y+1) reads mask[2, 1].
                var mask = GetConfiguration().CreateTerrainMask(Entity.CellSize);

                for (var i = area.X; i < area.Right; i++)
                {
                    for (var j = area.Y; j < area.Bottom; j++)
                    {
                        if (mask == null || mask[i - area.X, j - area.Y])
                        {
                            // Scene-layer templates stamp every selected cell; other layers only
                            // stamp cells where the entity is opaque.
                            if (Entity.Template.DrawingLayer == DXEntityTemplate.TypeOfDrawingLayer.Scene || Entity.IsOpaqueAtCell(i, j))
                            {
                                if ((Byte)terrainResourceMap.TerrainResourceCells[i, j] < resourceLevel)
                                {
                                    terrainResourceMap.TerrainResourceCells[i, j] = resourceType;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order value 100; the other components here use 5 or the default.
        /// </summary>
        public override Int32 Order { get => 100; }

        protected override void OnSceneAdded()
        {
        }

        protected override void OnSceneRemoved()
        {
        }
    }
}
