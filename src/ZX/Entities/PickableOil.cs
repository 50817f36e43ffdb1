/*
 * Oil bonus collected on contact by a nearby unit, with its own catalog image and the shared pick
 * sound; PickableItem.PickUp adds the oil amount.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableOil : PickableBonus
    {
        public PickableOil()
        {
        }

        public PickableOil(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
                return ImageCatalog.ImageLookup2.ImageGalleryById61();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();
    }
}
