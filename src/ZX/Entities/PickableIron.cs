/*
 * Iron bonus collected on contact by a nearby unit, with its own catalog image and the shared pick
 * sound; PickableItem.PickUp adds the iron amount.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableIron : PickableBonus
    {
        public PickableIron()
        {
        }

        public PickableIron(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
                return ImageCatalog.ImageLookup2.ImageGalleryById60();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();
    }
}
