/*
 * Chooses which piece of a 4x4 tile sheet a tileable entity such as a road shows, based on its
 * four neighbours in a shared occupancy map. The map is handed in through SetTileMap. It must be
 * in place before the scene object is created, because UpdateTileImage reads it then. The
 * neighbour pattern picks a column and row, and GetTileArea turns those into a pixel rectangle of
 * the entity's image.
 */
using System;
using DXVision;

namespace ZX.Components
{
    internal sealed class CTileable : ZXComponent
    {
        /// <summary>
        /// Indexed [x, y] in tile units, i.e. cells divided by TileScaling; treated as square.
        /// </summary>
        private Boolean[,] tileMap;

        public CTileable()
        {
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private TileType tileType;

            public CTileable.TileType TileType { get => tileType; set => tileType = value; }

            private Int32 tileScaling;

            public Int32 TileScaling { get => tileScaling; set => tileScaling = value; }

            /// <summary>
            /// Defaults: road tiles at a scaling of 1, one tile per cell.
            /// </summary>
            public TTemplateConfiguration()
            {
                TileType = TileType.Road;

                TileScaling = 1;
            }
        }

        public TTemplateConfiguration GetConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        public override String Description => "Tiny component for representing a tileable terrain, like a road.";

        public enum TileType
        {
            Road = 0,
        }

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.TemplateOnly;

        public override Int32 Order => 5;

        public Boolean[,] GetTileMap()
        {
            return tileMap;
        }

        public void SetTileMap(Boolean[,] map)
        {
            tileMap = map;
        }

        protected override void OnEntityAttached()
        {
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }

        protected override void OnCreateSceneObject(DXObjectState state)
        {
            base.OnCreateSceneObject(state);

            UpdateTileImage();
        }

        public void UpdateTileImage()
        {
            var x = GetConfiguration().TileScaling;

            // Cell coordinates are divided by the scaling to reach tile coordinates: with scaling
            // 2, cell (7, 4) becomes tile (3, 2).
            var cellX = Entity.CellArea.X / x;

            var cellY = Entity.CellArea.Y / x;

            // Only the first dimension is read, so bounds checks for both axes assume a square
            // map.
            var n = GetTileMap().GetLength(0);

            // Each neighbour counts only if it lies inside the map and is set; edges count as
            // unconnected.
            var up = cellY > 0 && GetTileMap()[cellX, cellY - 1];

            var down = cellY < n - 1 && GetTileMap()[cellX, cellY + 1];

            var left = cellX > 0 && GetTileMap()[cellX - 1, cellY];

            var right = cellX < n - 1 && GetTileMap()[cellX + 1, cellY];

            // The 16 branches cover every combination. The column encodes horizontal links (0
            // right only, 1 both, 2 left only, 3 none) and the row encodes vertical links (0 down
            // only, 1 both, 2 up only, 3 none). For example, up and right only gives (0, 2).
            if (GetConfiguration().TileType == TileType.Road)
            {
                if (up && down && left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(1, 1);
                }
                else if (up && down && left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(2, 1);
                }
                else if (up && down && !left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(0, 1);
                }
                else if (up && !down && left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(1, 2);
                }
                else if (!up && down && left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(1, 0);
                }
                else if (!up && down && !left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(0, 0);
                }
                else if (!up && down && left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(2, 0);
                }
                else if (up && !down && !left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(0, 2);
                }
                else if (up && !down && left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(2, 2);
                }
                else if (!up && down && !left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(3, 0);
                }
                else if (up && down && !left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(3, 1);
                }
                else if (up && !down && !left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(3, 2);
                }
                else if (!up && !down && !left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(0, 3);
                }
                else if (!up && !down && left && right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(1, 3);
                }
                else if (!up && !down && left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(2, 3);
                }
                else if (!up && !down && !left && !right)
                {
                    Entity.SceneObject.ImageArea = GetTileArea(3, 3);
                }
            }
        }

        private System.Drawing.RectangleF GetTileArea(Int32 bx, Int32 by)
        {
            var image = Entity.GetComponent<DXComponentImage>().TemplateConfiguration.ProjectImage.Image;

            if (GetConfiguration().TileType == TileType.Road)
            {
                // The sheet is assumed to be 4 tiles across and square tiles: a 256-pixel-wide
                // image gives 64-pixel tiles, so (2, 1) is the rectangle at (128, 64) of size 64.
                var size = image.Width / 4;

                return new System.Drawing.Rectangle(bx * size, by * size, size, size);
            }

            // Reached for any tile type other than Road.
            throw new Exception(@"Unknown tile type!");
        }
    }
}
