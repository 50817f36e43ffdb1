using DXVision;

namespace ZX.Entities
{
    internal sealed class Ranger : HumanArmyUnit
    {
        public Ranger()
            : base()
        {
        }

        /// <summary>
        /// The only override here: the image this unit shows comes from the image catalog.
        /// </summary>
        public override DXProjectImage __n75ee4ecef769a281a2c5384d()
        {
            return ImageCatalog.ImageLookup2.ImageGalleryById69();
        }
    }
}
