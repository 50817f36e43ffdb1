/*
 * Wood bonus collected on contact by a nearby unit, with its own catalog image and the shared pick
 * sound; PickableItem.PickUp adds the wood amount.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableWood : PickableBonus
    {
        public PickableWood()
        {
        }

        public PickableWood(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
                return ImageCatalog.ImageLookup2.ImageGalleryById63();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();
    }
}
