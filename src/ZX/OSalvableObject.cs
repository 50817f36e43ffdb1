/*
 * Holds a scene object that records a project image ID and a drawing layer, adds itself to the
 * current level's persistent scene objects while it is in a scene, and places itself on one of an
 * isometric grid's layers. The image is applied only when the object joins a scene, so
 * IDProjectImage has to be set before that to take effect.
 */
using DXVision;

namespace ZX
{
    internal sealed class OSalvableObject : DXObject
    {
        #region Properties

        private ulong idProjectImage;

        public ulong IDProjectImage
        {
            get { return idProjectImage; }
            set { idProjectImage = value; }
        }

        private DXEntityTemplate.TypeOfDrawingLayer drawingLayer;
        public DXEntityTemplate.TypeOfDrawingLayer DrawingLayer
        {
            get { return drawingLayer; }
            set { drawingLayer = value; }
        }

        #endregion

        #region Constructors

        public OSalvableObject()
        {
        }

        #endregion

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            ZXLevelState.GetCurrent().LevelPersistentSceneObjects.Add(this);

            // Zero means no image, so the gallery lookup is skipped.
            if (IDProjectImage != 0)
            {
                DXProject.Current.ImageGalleryFromID(IDProjectImage).SetImageFor(this);
            }
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            // The null-conditional calls let removal pass quietly when there is no level state or
            // list any more.
            ZXLevelState.GetCurrent()?.LevelPersistentSceneObjects?.Remove(this);
        }

        public void AddToIsometricLayer(DXIsometricGridObject grid)
        {
            if (DrawingLayer == DXEntityTemplate.TypeOfDrawingLayer.IsoMiddle)
            {
                grid.IsometricMiddle.AddObject(this);
            }
            else if (DrawingLayer == DXEntityTemplate.TypeOfDrawingLayer.IsoBottom)
            {
                grid.IsometricBottom.AddObject(this);
            }
            else if (DrawingLayer == DXEntityTemplate.TypeOfDrawingLayer.IsoTop)
            {
                grid.IsometricTop.AddObject(this);
            }
            else
            {
                // Any layer other than the three isometric ones falls back to the grid itself.
                grid.AddObject(this);
            }
        }
    }
}
