/*
 * Ranger is a human army unit whose only change is its own portrait image.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class Ranger : HumanArmyUnit
    {
        public Ranger()
            : base()
        {
        }

        public override DXProjectImage GetPortraitImage()
        {
            return ImageCatalog.ImageLookup2.ImageGalleryById69();
        }
    }
}
