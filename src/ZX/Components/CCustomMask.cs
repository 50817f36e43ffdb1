using DXVision;

namespace ZX.Components
{
    /// <summary>
    /// Cuts the entity's image with a mask of the whole map (the map drawer paints one per kind of
    /// ground: earth, grass...). The terrain resource map also reads the mask to know which cells
    /// the ground covers. IDMaskPerCell, when set, is the project image repeated on every cell to
    /// break the mask's edge.
    /// </summary>
    internal sealed class CCustomMask : ZXComponent
    {
        public CCustomMask()
        {
        }

        /// <summary>
        /// One pixel per cell; red of 128 or more marks a covered cell.
        /// </summary>
        public DXImage Mask { get; set; }

        public DXObject.TImageFilter ImageFilter { get; set; }

        public DXObject.TImageFilter MaskImageFilter { get; set; }

        public ulong IDMaskPerCell { get; set; }

        public override DXTypeOfComponentAvailability Availability
        {
            get
            {
                return DXTypeOfComponentAvailability.Standard;
            }
        }

        public override string Description => "Map-wide mask on the entity's image";

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            ApplyToSceneObject();
        }

        protected override void OnReset()
        {
            base.OnReset();
            Mask = null;
            IDMaskPerCell = 0;
        }

        /// <summary>
        /// Hands the mask and the filters to the scene object, and the per-cell mask to the
        /// entity's image component.
        /// </summary>
        void ApplyToSceneObject()
        {
            DXObject sceneObject = Entity.SceneObject;
            if (sceneObject != null)
            {
                sceneObject.MaskImage = Mask;
                sceneObject.ImageFilter = ImageFilter;
                sceneObject.MaskImageFilter = MaskImageFilter;
            }
            if (IDMaskPerCell != 0)
            {
                DXComponentImage.TComponentConfiguration configuration = Entity.GetComponent<DXComponentImage>()?.ComponentConfiguration as DXComponentImage.TComponentConfiguration;
                if (configuration != null)
                    configuration.IDMaskImage = IDMaskPerCell;
            }
        }
    }
}
