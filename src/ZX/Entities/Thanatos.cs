/*
 * Shooter soldier that is dismissed at an AdvancedUnitCenter and takes its menu image from a fixed
 * image-gallery lookup.
 */
using System;
using DXVision;

namespace ZX.Entities
{
    internal sealed class Thanatos : ShooterSoldier
    {
        public Thanatos()
        {
        }

        public override Type DismissAtEntityType
        {
            get { return typeof(AdvancedUnitCenter); }
        }

        public override DXProjectImage GetImageForMenuItem()
        {
            return ImageCatalog.ImageLookup2.ImageGalleryById82();
        }
    }
}
