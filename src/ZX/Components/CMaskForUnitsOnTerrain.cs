/*
 * Places a mask image on entities found on the grid under this entity, and removes it when they
 * fall outside its area. On frames where IsIAFrameModule(20) is true, the parallel scene-object
 * update first drops tracked entities that are no longer inside the slightly enlarged area. It
 * then masks the new matches, found by cell for narrow entities and by a pixel test for wider
 * ones. The newparents list remembers which entities were masked, so that they can be unmasked
 * later and when the component leaves the scene.
 */
using DXVision;
using ZX;
using System.Collections.Generic;
using System.Drawing;
using ZX.Entities;

namespace ZX.Components
{
    internal sealed class CMaskForUnitsOnTerrain : ZXComponent
    {
        /// <summary>
        /// Entities whose mask this component has set. Nothing stops the same entity from being
        /// added more than once, and each copy is removed by the pruning loop on its own.
        /// </summary>
        private List<DXEntity> newparents = new List<DXEntity>();

        public CMaskForUnitsOnTerrain()
        {
        }
        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.OnlyWhenIsAddedToAnEntity;
        public override string Description => ("Adds mask effect of the entity on top of terrain objects");
        protected override void OnReset()
        {
            base.OnReset();
            newparents.Clear();

        }
        protected override void OnInitFromPool()
        {
            base.OnInitFromPool();

        }
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdateSceneObjectParallel += ApplyUnitMasks;
        }
        /// <summary>
        /// Updates
        /// </summary>
        public void ApplyUnitMasks()
        {
            if (IsIAFrameModule(20))
            {
                int i;
                RectangleF a = Entity.Area.Enlarge(0.2f);
                // Walks backwards so that RemoveAt does not shift entries that have not yet been
                // checked.
                for (i = (newparents.Count) - 1; i >= 0; i--)
                {
                    if (!a.Contains((newparents[i]).Position))
                    {

                        DXObject sceneObject = newparents[i]?.SceneObject;
                        if (sceneObject != null) sceneObject.MaskImage = null;
                        newparents.RemoveAt(i);
                    }
                }

                // An entity one cell wide or less masks everything at its own cell. A wider entity
                // checks each entity in its cell area, and masks only those whose position falls
                // on a drawn pixel of its scene object.
                if (Entity.Width <= 1f)
                {
                    List<DXEntity> gridcellentities = DXWorldGrid.EntitiesAtCell(Entity.CellX, Entity.CellY, 5632u);
                    for (i = 0; i < gridcellentities.Count; i++)
                    {
                        DXObject sceneObject = gridcellentities[i]?.SceneObject;
                        if (sceneObject != null) sceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage10();
                    }
                    newparents.AddRange(gridcellentities);
                }
                else
                {
                    List<DXEntity> gridentities = DXWorldGrid.EntitiesAtCellArea(Entity.CellArea, 5632u);
                    for (i = 0; i < gridentities.Count; i++)
                    {
                        DXEntity e = gridentities[i];

                        // Converts the other entity's world position to a scene point, then to a
                        // pixel point of the root object, and asks whether this entity's scene
                        // object covers that pixel.
                        if (e != null) if (Entity.SceneObject.ContainsPixel(DXScene.Current.RootObject.ObjectPointToPixelPoint(DXWorldGrid.ScenePointFromWorldPoint(e.Position))))
                                {
                                    DXObject sceneObject = e.SceneObject;
                                    if (sceneObject != null) sceneObject.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage10();
                                    newparents.Add(e);
                                }
                    }
                }
            }
        }
        protected override void OnSceneRemoved()
        {
            // Clears the mask on every tracked entity and then empties the list, so no entity
            // keeps the mask after this one is removed from the scene.
            for (int i = 0; i < newparents.Count; i++)
            {
                newparents[i].SceneObject.MaskImage = null;
            }
            newparents.Clear();
        }
    }
}
