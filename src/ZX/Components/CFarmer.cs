/*
 * Surrounds a farm entity with crop entities on grass cells within its collection radius and keeps
 * them in step with the map. SpawnCrops creates the crops, and the crops map tracks them by cell.
 * On updates where IsIAFrameModule(30) holds, crops whose cell now holds an entity of mask 2048
 * are faded out and dropped, missing crops are spawned, and the tracked crops are set to 0.7
 * opacity. Entering the scene spawns crops and clears other entities under the enlarged area, and
 * leaving it disposes the crops.
 */
namespace ZX.Components
{
    using DXVision;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    internal sealed class CFarmer : ZXComponent
    {
        /// <summary>
        /// Crop entity for each cell; a cell is recorded as soon as its crop is created, before the
        /// crop enters the scene, so later spawn passes skip it.
        /// </summary>
        Dictionary<Point, DXEntity> crops = new Dictionary<Point, DXEntity>();

        public override string Description =>
                StringTable.Lookup(-474408628);

        public CFarmer()
        {

        }

        public static DXEntityTemplate GetCropTemplate()
        {
            return TemplateCatalog.TemplateGroup05.GetTemplate05060();
        }

        protected override void OnReset()
        {
            base.OnReset();
            crops.Clear();
        }
        protected override void OnInitFromPool()
        {
            base.OnInitFromPool();
        }

        protected override void OnEntityAttached()
        {
            base.Entity.EventOnUpdate += OnUpdate;
        }

        void OnUpdate()
        {
            if (base.IsIAFrameModule(30))
            {
                // The keys are copied with ToList because entries are removed inside the loop.
                foreach (var pt in crops.Keys.ToList())
                {
                    if (DXWorldGrid.AnyEntityAtCell(pt.X, pt.Y, 2048))//A resource has been built in this cell
                    {
                        // The crop is captured in a local, so the fade deferred to the frame start
                        // still reaches it after its key is removed.
                        var toasterToRemove = crops[pt];
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            toasterToRemove.SceneObject.Animation.Clips.Clear();

                            toasterToRemove.SceneObject.Animation.NewClip(false, true).NewTransition(1000).RangeOpacity
                                = new DXRange<float?>(0);
                        });

                        crops.Remove(pt);
                    }
                }

                SpawnCrops(true);

                // Crops are kept at 0.7 opacity, the value the fade-in ends at.
                foreach (var ptToaster in crops)
                {
                    if (ptToaster.Value.SceneObject != null)
                    {
                        ptToaster.Value.SceneObject.Opacity = 0.7f;
                    }
                }
            }
        }

        void SpawnCrops(bool v)
        {
            v = true;

            int resourceCollectionRadius = Params.ResourceCollectionRadius;

            var toaster = DXSystem.Get<TerrainResourceMap>();

            // Covers resourceCollectionRadius cells on each side of the farm's area. Example: X
            // 10, width 2 and radius 3 make Right 12, so x runs from 7 to 14.
            for (int x = base.Entity.CellArea.X - resourceCollectionRadius; x < base.Entity.CellArea.Right + resourceCollectionRadius; x++)
            {
                for (int y = base.Entity.CellArea.Y - resourceCollectionRadius; y < base.Entity.CellArea.Bottom + resourceCollectionRadius; y++)
                {
                    if (DXWorldGrid.ExistCell(x, y))
                    {
                        // Cells under the farm, non-grass cells, cells that already hold a crop
                        // and cells with any entity of mask 2048 get no crop.
                        if (!base.Entity.CellArea.Contains(x, y))
                        {
                            if (toaster.TerrainResourceCells[x, y] == ZXTerrainResourceType.Grass)
                            {
                                if (!crops.ContainsKey(new Point(x, y)))
                                {
                                    if (DXWorldGrid.EntitiesAtCell(x, y, 2048).Count <= 0)
                                    {
                                        var toasterEntity = GetCropTemplate().CreateInstance();
                                        toasterEntity.Cell = new Point(x, y);

                                        if (v)
                                        {
                                            // The crop is added to the scene at the next frame
                                            // start and faded in from 0 to 0.7 over a 1000
                                            // transition.
                                            DXGame.Current.InvokeOnStartFrame(() =>
                                            {
                                                toasterEntity.AddToScene();

                                                toasterEntity.SceneObject.Animation.Clips.Clear();

                                                toasterEntity.SceneObject.Animation.NewClip(false, false).NewTransition(1000).RangeOpacity
                                                    = new DXRange<float?>(0, 0.7f);
                                            });
                                        }
                                        else
                                        {
                                            toasterEntity.InvokeAddToScene();
                                        }
                                        crops.Add(toasterEntity.Cell, toasterEntity);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void OnSceneAdded()
        {
            // Spawns crops now and again at the end of the frame, then at the next frame start
            // disposes other entities under the farm area grown by the collection radius.
            SpawnCrops(false);
            DXGame.Current.InvokeOnFinishFrame(RespawnCrops);
            DXGame.Current.InvokeOnStartFrame(HideEntitiesUnderFarm);
        }

        /// <summary>
        /// Only on destruction: the crops go back to full opacity.
        /// </summary>
        public override void OnActivationChanged(bool isBeingDestroyed)
        {
            if (!isBeingDestroyed)
            {
                return;
            }

            foreach (var ptToaster in crops)
            {
                if (ptToaster.Value != null)
                {
                    if (ptToaster.Value.SceneObject != null)
                    {
                        ptToaster.Value.SceneObject.Opacity = 1f;
                    }
                }
            }
        }

        protected override void OnSceneRemoved()
        {
            // Disposes every tracked crop and empties the map.
            foreach (var toasterEntity in crops)
            {
                toasterEntity.Value.Dispose();
            }

            crops.Clear();
        }

        void RespawnCrops()
        {
            SpawnCrops(false);
        }

        void HideEntitiesUnderFarm()
        {
            CInvisibleUnderBuilding.DisposeEntitiesInArea(base.Entity.CellArea.Enlarge(Params.ResourceCollectionRadius));
        }
    }
}
