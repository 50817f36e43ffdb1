/*
 * A shooter soldier that names AdvancedUnitCenter as its dismissal entity type and supplies a
 * fixed gallery image.
 */
using System;

namespace ZX.Entities
{
     sealed class Lucifer : ShooterSoldier
    {
     
        public override Type DismissAtEntityType => typeof(AdvancedUnitCenter);
        public override DXVision.DXProjectImage OnCreateProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById36();
        public Lucifer()
        {
        }
    }
}
