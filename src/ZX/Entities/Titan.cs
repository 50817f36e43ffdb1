/*
 * Defines a shooter soldier that is dismissed at an AdvancedUnitCenter and takes its preview image
 * from the image catalog.
 */
namespace ZX.Entities {
    using System;
    
    internal sealed class Titan : ShooterSoldier {
        public Titan() {
        }
        
        public override System.Type DismissAtEntityType {
            get {
                return typeof(ZX.Entities.AdvancedUnitCenter);
            }
        }

        public override DXVision.DXProjectImage GetPreviewImage() {
            return ImageCatalog.ImageLookup2.ImageGalleryById90();
        }
    }
}
