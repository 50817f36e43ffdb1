/*
 * Shooter soldier whose only addition is returning its own sprite image.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class Sniper : ShooterSoldier
    {
        public Sniper() { }
        public override DXProjectImage GetSpriteImage() => ImageCatalog.ImageLookup2.ImageGalleryById74();
    }
}
