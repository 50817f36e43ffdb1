/*
 * Lays a floor image under a building in the isometric middle layer and keeps a shared per-cell
 * count of how many such floors cover each cell. On entering the scene, the floor rectangle is
 * grown from the building's cells by a border. It is then pulled back on any side where a nearby
 * cell has terrain other than grass, earth or railway. The result is added to the static
 * occupancyGrid and, at the next frame start, used to dispose CInvisibleUnderBuilding entities
 * inside it. Leaving the scene subtracts the same rectangle. When a world is created, the system
 * recreates or zeroes the grid.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    sealed class CFloorUndeBuilding : ZXComponent,IDXSystem
    {
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            /// <summary>
            /// Cells of floor added beyond the default one-cell margin around the building.
            /// </summary>
            public int ExtraRadius { get; set; } = 0;
        }

        public CFloorUndeBuilding()
        {
        }

        static CFloorUndeBuilding()
        {
        }

        public override string Description => "Makes the terrain under the building grey and wood like.";

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.InGame;

        public TTemplateConfiguration GetTemplateConfiguration() => base.TemplateConfiguration as TTemplateConfiguration;

        DXObject background;
        /// <summary>
        /// Shared by all instances. Each cell counts the floors covering it: overlapping floors
        /// push a cell above 1, and it drops back only as each floor is removed.
        /// </summary>
        public static DXGridInt occupancyGrid;
        /// <summary>
        /// True when the entity has CInvisibleWhenNotWatched. The floor then copies the entity's
        /// opacity on each parallel scene-object update.
        /// </summary>
        bool showWhenBuildingOrVisible;


        protected override void OnCreateSceneObject(DXObjectState prototypeState)
        {
            base.OnCreateSceneObject(prototypeState);
            background = DXPool.New<DXObject>();
            ImageCatalog.Terrains.GetGalleryImage02().SetImageFor(background);
            background.Optimization = DXObject.TOptimization.Small;
            background.DefaultValueForSkipRenderingInNextFrame = true;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            showWhenBuildingOrVisible = Entity.HasComponent<CInvisibleWhenNotWatched>();
            var checkArea = Entity.CellArea;
            var area = checkArea;

            var border = GetTemplateConfiguration().ExtraRadius + 1;

            // The mask is chosen by the building's smaller side in cells: 1, 2, or 3 and above.
            int minDimension = area.MinDimension();
            if (minDimension == 1)
            {
                background.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage42();
            }
            else if (minDimension == 2)
            {
                background.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage43();
            }
            else
            {
                background.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage48();
            }


            // For a 3×3 building at cells (10,10) with ExtraRadius 0, the border is 1 + 1 = 2. The
            // area becomes (8,8) and 7×7, so left = 8 and right = 15.
            if (area.MinDimension() > 2)
            {
                border++;
            }
            area = new Rectangle(area.Left - border, area.Top - border, area.Width + border * 2, area.Height + border * 2);

            int left = area.Left;
            int right = area.Right;
            int top = area.Top;
            int bottom = area.Bottom;
            int i;
            int x;
            int y;
            List<Point> cellsArea = new List<Point>(50);
            // Collects the rings of cells adjacent to the building area enlarged by 0 up to border
            // − 1, which are the cells the floor may spread over.
            for (i = 0; i < border; i++)
            {
                cellsArea.AddRange(checkArea.Enlarge(i).GetAdjacentCells());
            }

            foreach (var point in cellsArea)
            {
                x = point.X;
                y = point.Y;

                if (DXWorldGrid.ExistCell(x, y))
                {
                    var type = TerrainResourceMap.GetCurrent()[x, y];
                    // A blocking cell moves that side's bound so the blocker is excluded, and
                    // Max/Min keep the tightest clip. Left and right are tested first, so a
                    // diagonal corner cell clips only horizontally. Example: a blocker at x = 8
                    // beside a building starting at x = 10 gives left = max(9, 8) = 9.
                    if (type != ZXTerrainResourceType.Grass && type != ZXTerrainResourceType.Earth && type != ZXTerrainResourceType.Railway)
                    {
                        if (x < checkArea.Left)
                        {
                            left = Math.Max(x + 1, left);
                            continue;
                        }

                        if (x >= checkArea.Right)
                        {
                            right = Math.Min(x, right);
                            continue;
                        }

                        if (y < checkArea.Top)
                        {
                            top = Math.Max(y + 1, top);
                            continue;
                        }

                        if (y >= checkArea.Bottom)
                        {
                            bottom = Math.Min(y, bottom);
                            continue;
                        }
                    }
                }
            }

            // FromLTRB treats right and bottom as exclusive, matching the checkArea.Right and
            // Bottom tests above.
            area = Rectangle.FromLTRB(left, top, right, bottom);

            background.Area = area;
            DXIsometricGridObject.Current.IsometricMiddle.AddObject(background);
            background.Z = DXWorldGrid.GetZ(DXTypeOfLevelZ.Foundation, Entity.Position, 0, 0, 0);

            // The floor takes its look from the current theme's floor-building template.
            var visualState = ZXMapTheme.CurrentTheme().TemplateFloorBuilding.Entity.GetComponent<DXComponentDefaultVisualState>();
            visualState.ApplyStyle(background);

            occupancyGrid.Add(area, 1);
            // The lambda captures this final clipped area and runs at the next frame start.
            DXGame.Current.InvokeOnStartFrame(() => { CInvisibleUnderBuilding.DisposeEntitiesInArea(area); });
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            background.RemoveFromScene();
            // Truncating the area recovers the integer rectangle added in OnSceneAdded, so each
            // cell's count returns to its earlier value.
            occupancyGrid.Add(Rectangle.Truncate(background.Area), -1);
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdateSceneObjectParallel += Entity_EventOnUpdateSceneObjectParallel;
        }

        void Entity_EventOnUpdateSceneObjectParallel()
        {
            // DefaultValueForSkipRenderingInNextFrame is true for this object, and this handler
            // sets SkipRenderingInNextFrame to false each time the building's scene object updates
            // in parallel.
            background.SkipRenderingInNextFrame = false;

            if (showWhenBuildingOrVisible)
                background.Opacity = Entity.SceneObject.Opacity;

        }


        public void System_OnDispose()
        {
        }

        public void System_OnLoad()
        {
        }

        public void System_OnStartUpdate()
        {
        }

        public void System_OnFinishUpdate()
        {
        }

        public void System_OnStartFrame()
        {
        }

        public void System_OnFinishFrame()
        {
        }

        public void System_OnSetCamera()
        {
        }

        public void System_OnWorldCreated()
        {
            //clear grids
            if (occupancyGrid == null || occupancyGrid.NCells != DXIsometricGridObject.Current.NCells)
                occupancyGrid = new DXGridInt(DXIsometricGridObject.Current.NCells);
            else
            {
                occupancyGrid.Fill(0);
            }
        }

        public void System_OnWorldAddedToScene()
        {
        }

        public void System_OnWorldRemovedFromScene()
        {
        }
    }
}
