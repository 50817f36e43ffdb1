/*
 * Minimap marker bound to a single entity. Think copies that entity's cell. The marker is finished
 * once the entity leaves the scene or loses its CMiniMapInfo component, or once it is a ZXEntity
 * that is no longer alive. The image comes from a stored gallery id, Setup applies a stored hue
 * rotation to the displayed object, and the marker does not blink.
 */
using DXVision;
using ZX.Components;
using ZX.Entities;

namespace ZX
{
    internal sealed class ZXMiniMapIndicatorInfo : ZXMiniMapIndicator
    {
        public ZXMiniMapIndicatorInfo()
        {
        }

        public ZXMiniMapIndicatorInfo(DXEntity Entity)
        {
            // Relies on a conversion from DXEntity to DXEntityRef.
            EntityRef = Entity;
        }

        private DXEntityRef entityRef;
        private ulong idProjectImage;
        private int hueRotation;

        public ulong IDProjectImage
        {
            get { return idProjectImage; }
            set { idProjectImage = value; }
        }

        public int HueRotation
        {
            get { return hueRotation; }
            set { hueRotation = value; }
        }

        public override DXProjectImage ProjectImage
        {
            get { return DXProject.Current.ImageGalleryFromID(IDProjectImage); }
        }

        public override bool IsFinished
        {
            get
            {
                // A non-ZXEntity that stays in the scene with the component never finishes. A
                // ZXEntity without a life component also stays unfinished, because null is not
                // equal to false.
                if (EntityRef.Entity?.InScene == true && EntityRef.Entity?.HasComponent<CMiniMapInfo>() == true)
                {
                    ZXEntity entity = EntityRef.Entity as ZXEntity;
                    if (entity == null)
                    {
                        return false;
                    }
                    return entity.GetLife()?.IsAlive == false;
                }

                return true;
            }
        }

        public DXEntityRef EntityRef
        {
            get { return entityRef; }
            set { entityRef = value; }
        }

        public override bool Blink
        {
            get { return false; }
        }

        public override void Think()
        {
            try
            {
                // Any exception while reading the entity's cell is swallowed, and Cell keeps its
                // last value.
                if (EntityRef.HasValue)
                {
                    Cell = EntityRef.Entity.Cell;
                }
            }
            catch
            {

            }
        }

        public override void Setup(DXObject HighlightedObject)
        {
            // Overwrites the object's hue rotation without calling the base Setup.
            HighlightedObject.HueRotation = HueRotation;
        }
    }

}
