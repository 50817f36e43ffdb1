/*
 * Science point bonus collected on contact by a nearby unit, with its own catalog image and the
 * shared pick sound.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableSciencePoint : PickableBonus
    {
        public PickableSciencePoint()
        {
        }

        public PickableSciencePoint(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
                return ImageCatalog.CatalogGroupThree.ImageGallery42();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();

        public override string Description
        {
            get
            {
                // Returns only the configured description, leaving out the amount suffix that
                // PickableItem's Description adds.
                return GetDefaultParams().Description;
            }
        }
    }
}
