/*
 * Keeps a world-wide grid of speed modifiers shared by all instances. It also serves as a system
 * that allocates that grid when the world is created and refreshes a near-building flag grid at
 * each update start. Each entity with this component adds its percentage to the cells it covers
 * when added to the scene and subtracts it when removed. GetCellSpeed and
 * GetCellSpeedWithBuildings turn the grids into speed multipliers.
 */
using System;
using System.Runtime.CompilerServices;
using DXVision;
using ZX.Entities;

namespace ZX.Components
{
    internal sealed class CTerrainSpeed : ZXComponent, IDXSystem
    {
        /// <summary>
        /// Per-cell sum of percentages, clamped to [-90, 90]; null until System_OnWorldCreated runs
        /// outside the designer.
        /// </summary>
        private static Int16[,] speedModifiers;

        /// <summary>
        /// True for cells within a margin around any Building; rebuilt in System_OnStartUpdate.
        /// </summary>
        private static Boolean[,] nearBuildingCells;

        static CTerrainSpeed()
        {
        }

        public CTerrainSpeed()
        {
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private Int32 terrainSpeedPercentage;

            public Int32 TerrainSpeedPercentage { get => terrainSpeedPercentage; set => terrainSpeedPercentage = value; }
        }

        public TTemplateConfiguration GetConfiguration() => TemplateConfiguration as TTemplateConfiguration;

        public override String Description => "Represents the slower or faster speed when an entity is at this component.";

        /// <summary>
        /// ZX entities take the value from their Params; other entities use the template
        /// configuration.
        /// </summary>
        public Int32 TerrainSpeedPercentage => (Entity is ZXEntity) ? Params.TerrainSpeedPercentage : GetConfiguration().TerrainSpeedPercentage;

        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.TemplateOnly;

        protected override void OnEntityAttached()
        {
        }

        protected override void OnSceneAdded()
        {
            if (DXGame.IsInDesigner)
            {
                return;
            }

            ApplySpeedModifier(Entity.CellArea, TerrainSpeedPercentage);
        }

        protected override void OnSceneRemoved()
        {
            if (DXGame.IsInDesigner)
            {
                return;
            }

            // Subtracting the same percentage undoes the add, unless clamping occurred in between.
            ApplySpeedModifier(Entity.CellArea, -TerrainSpeedPercentage);
        }

        private static void ApplySpeedModifier(System.Drawing.Rectangle area, Int32 percentage)
        {
            if (DXGame.IsInDesigner)
            {
                return;
            }

            for (var i = area.Left; i < area.Right; i++)
            {
                for (var j = area.Top; j < area.Bottom; j++)
                {
                    // Clamping follows each addition, so contributions aren't exactly reversible
                    // past the limit: +60 twice gives 90, and removing one leaves 30, not 60.
                    speedModifiers[i, j] = (Int16)(speedModifiers[i, j] + percentage);
                    speedModifiers[i, j] = (Int16)DXVision.DXMath.Limit(-90, speedModifiers[i, j], 90);
                }
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Single GetCellSpeed(Int32 bx, Int32 @by)
        {
            if (!DXWorldGrid.ExistCell(bx, @by))
            {
                return 1f;
            }

            // Multiplier is 1 plus the modifier as a fraction: -40 gives 0.6 and +25 gives 1.25,
            // so results stay between 0.1 and 1.9. Cells outside the grid are neutral at 1.
            return 1 + (speedModifiers[bx, @by] / 100f);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Single GetCellSpeedWithBuildings(Int32 bx, Int32 @by)
        {
            if (!DXWorldGrid.ExistCell(bx, @by))
            {
                return 1f;
            }

            if (GameMain.isDemoOverride)
            {
                return GetCellSpeed(bx, @by);
            }

            // Cells flagged as near a building get a flat +0.3 on top, e.g. 0.6 becomes 0.9. The
            // bonus is skipped under the demo override.
            return GetCellSpeed(bx, @by) + (nearBuildingCells[bx, @by] ? 0.3f : 0f);
        }

        void IDXSystem.System_OnDispose()
        {
        }

        void IDXSystem.System_OnLoad()
        {
        }

        void IDXSystem.System_OnStartUpdate()
        {
            // Flags are cleared and rebuilt only when this check passes; otherwise the previous
            // update's flags stay in place.
            if (GameMain.IsSteamOverlayAllowed())
            {
                for (var i = 0; i < DXIsometricGridObject.Current.NCells; i++)
                {
                    for (var j = 0; j < DXIsometricGridObject.Current.NCells; j++)
                    {
                        nearBuildingCells[i, j] = false;
                    }
                }

                foreach (var building in DXGame.Current.EntitiesOfType<Building>())
                {
                    // The margin is 1 plus half the building width, truncated to an integer: width
                    // 4 gives 3 and width 1 gives 1.
                    var rect = building.CellArea.Enlarge(1 + ((Int32)building.Width / 2));

                    for (Int32 i = rect.Left; i < rect.Right; i++)
                    {
                        for (Int32 j = rect.Top; j < rect.Bottom; j++)
                        {
                            // The enlarged rectangle can extend past the map, so each cell is
                            // checked before it is flagged.
                            if (DXWorldGrid.ExistCell(i, j))
                            {
                                nearBuildingCells[i, j] = true;
                            }
                        }
                    }
                }
            }
        }

        void IDXSystem.System_OnFinishUpdate()
        {
        }

        void IDXSystem.System_OnStartFrame()
        {
        }

        void IDXSystem.System_OnFinishFrame()
        {
        }

        void IDXSystem.System_OnSetCamera()
        {
        }

        void IDXSystem.System_OnWorldCreated()
        {
            if (DXGame.IsInDesigner)
            {
                return;
            }

            // Both grids are sized NCells by NCells to match the isometric grid, replacing any
            // grid from a previous world.
            speedModifiers = new Int16[DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells];
            nearBuildingCells = new Boolean[DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells];
        }

        void IDXSystem.System_OnWorldAddedToScene()
        {
        }

        void IDXSystem.System_OnWorldRemovedFromScene()
        {
        }
    }
}
