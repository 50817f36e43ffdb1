/*
 * Food bonus collected on contact by a nearby unit, with its own catalog image and the shared pick
 * sound; PickableItem.PickUp adds the food supply.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class PickableFood : PickableBonus
    {
        public PickableFood()
        {
        }

        public PickableFood(int quantity) : base(quantity)
        {
        }

        public override bool PickableOnContact => true;

        public override DXProjectImage InternalGetProjectImage()
        {
                return ImageCatalog.ImageLookup2.ImageGalleryById58();
        }

        public override string SoundOnPick => Strings2.ErrorMessages.PickablePick();
    }
}
