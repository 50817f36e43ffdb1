/*
 * Energy bonus collected on contact by a nearby unit, shown with its own catalog image and the
 * shared pick sound; PickableItem.PickUp adds the energy amount.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableEnergy : PickableBonus
    {
        public PickableEnergy()
        {
        }

        public PickableEnergy(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
                return ImageCatalog.ImageLookup2.ImageGalleryById57();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();
    }
}
