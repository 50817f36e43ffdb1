/*
 * Shooter soldier that differs from its base only by the sprite image it returns.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class SoldierRegular : ShooterSoldier
    {
        public SoldierRegular() { }
        public override DXProjectImage GetSpriteImage() => ImageCatalog.ImageLookup2.ImageGalleryById75();
    }
}
