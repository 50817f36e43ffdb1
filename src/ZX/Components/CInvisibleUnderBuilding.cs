/*
 * Fades out and detaches itself from an entity standing on ground it should not occupy. TryReveal
 * asks ShouldHide; on a hit it sets a one-shot flag and queues MakeInvisibleNow, which fades the
 * entity to opacity 0 over 1000 and removes this component. Outside the designer, every entity
 * with the component is also kept in a static spatial grid that is rebuilt or cleared when a world
 * is added. DisposeEntitiesInArea uses that grid to dispose every listed entity inside a
 * rectangle. OnReset clears the flag for reuse.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using DXVision;
using DXVision.Physics;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    internal sealed class CInvisibleUnderBuilding : ZXComponent, IDXSystem
    {
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }
        }

        public override string Description => "TODO";

        public override DXTypeOfComponentAvailability Availability =>
            DXTypeOfComponentAvailability.SceneObjects;

        public TTemplateConfiguration GetTemplateConfiguration() { return this.TemplateConfiguration as TTemplateConfiguration; }

        /// <summary>
        /// Shared by all instances; it is null until a world has been added to the scene.
        /// </summary>
        public static DXSpatialGrid SpatialIndex = null;

        /// <summary>
        /// Set once hiding is queued; it blocks every later TryReveal until OnReset.
        /// </summary>
        private bool insideRoofArea = false;

        protected override void OnEntityAttached()
        {
        }

        private void Entity_OnUpdate()
        {
            if (IsIAFrameModule(120))  // every 4 seconds
            {
                TryReveal();
            }
        }

        private void Entity_OnUpdateSceneObject()
        {
            if (IsIAFrameModule(120))  // every 4 seconds
            {
                TryReveal();
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool ShouldHide()
        {
            // Any terrain other than grass or earth hides the entity.
            var resourceType = TerrainResourceMap.GetCurrent()[Entity.CellX, Entity.CellY];
            if (resourceType != ZXTerrainResourceType.Grass && resourceType != ZXTerrainResourceType.Earth)
            {
                return true;
            }

            // An entity whose cell two to the right lies outside the grid, for example near the
            // right edge, is hidden.
            if (!DXWorldGrid.ExistCell(Entity.Cell.Add(2, 0)))
            {
                return true;
            }

            // Also hides when the cell holds an entity of the template from GetTemplate05060 or
            // has a positive count in CFloorUndeBuilding's occupancy grid.
            if (
                DXWorldGrid.IsAnyEntityOfTemplateAtCell(Entity.Cell, TemplateCatalog.TemplateGroup05.GetTemplate05060()) ||
                CFloorUndeBuilding.occupancyGrid[Entity.CellX, Entity.CellY] > 0
                )
                return true;
            return false;
        }

        private void MakeInvisibleIfPossible()
        {
            if (insideRoofArea) return;  //  Is already in progress.

            // The flag is set before deferring, so repeated calls before the frame starts queue
            // only one fade.
            insideRoofArea = true;
            DXGame.Current.InvokeOnStartFrame(MakeInvisibleNow);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TryReveal()
        {
            if (insideRoofArea)  //  Cannot be re-executed
            {
                return;
            }

            // Reveal checks are skipped while the minimap image is drawn.
            if (SelectionController.DrawingMiniMap)
            {
                return;
            }

            if (ShouldHide())
            {
                MakeInvisibleIfPossible();
            }
        }

        /// <summary>
        /// Requires a grid created by a world load; each element found in the rectangle is
        /// disposed.
        /// </summary>
        public static void DisposeEntitiesInArea(Rectangle invisibleRec)
        {
            var elements = SpatialIndex.GetElementsAtCellArea(invisibleRec);
            foreach (var invEnt in elements)
            {
                (invEnt as DXEntity).Dispose();
            }
        }
        /// <summary>
        /// Designer sessions keep entities out of the grid.
        /// </summary>
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (!DXGame.IsInDesigner)
            {
                SpatialIndex.Add(Entity);
            }
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            if (!DXGame.IsInDesigner)
            {
                SpatialIndex.Remove(Entity);
            }
        }

        protected override void OnReset()
        {
            insideRoofArea = false;
        }

        #region ISystem Members

        void IDXSystem.System_OnDispose()
        {
        }

        void IDXSystem.System_OnLoad()
        {
        }

        void IDXSystem.System_OnStartUpdate()
        {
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
        }

        /// <summary>
        /// A grid whose size matches the current world's NCells square is cleared and reused;
        /// otherwise a new one covering the whole grid is built.
        /// </summary>
        void IDXSystem.System_OnWorldAddedToScene()
        {
            if (SpatialIndex == null ||
                SpatialIndex.Area.Size != new Size(DXIsometricGridObject.Current.NCells,
                    DXIsometricGridObject.Current.NCells))
            {
                SpatialIndex = new DXSpatialGrid(
                    new Rectangle(0, 0, DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells), 8);
            }
            else
            {
                SpatialIndex.Clear();
            }
        }

        void IDXSystem.System_OnWorldRemovedFromScene()
        {
            SpatialIndex.Clear();
        }
        #endregion

        /// <summary>
        /// The entity is null if the component was already detached, and then nothing happens;
        /// after the fade starts, the component removes itself so it stops running.
        /// </summary>
        void MakeInvisibleNow()
        {
            var entity = Entity;
            if (entity == null) return;
            entity.SceneObject.Animation.NewClip(false, true).NewTransition(1000).RangeOpacity =
                new DXRange<float?>(0f);
            entity.RemoveComponent(this);
        }
    }

}
