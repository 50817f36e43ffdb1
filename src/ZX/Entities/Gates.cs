/*
 * Two gate variants, stone and wood, that differ only in the primary clip, secondary clip and
 * pillar image they hand to the Gate base class.
 */
using ZX.Components;
using DXVision;

namespace ZX.Entities
{
    internal sealed class GateStone : Gate
    {
        public GateStone()
            : base()
        {
        }

        /// <summary>
        /// Each call fetches the clip from the catalog again; nothing is cached in these classes.
        /// </summary>
        public override DXProjectClip GetPrimaryClip()
        {
            return ClipCatalog.Buildings.GetClip54();
        }

        public override DXProjectClip GetSecondaryClip()
        {
            return ClipCatalog.Buildings.GetClip42();
        }

        public override DXProjectImage PillarImage
        {
            get
            {
                return ImageCatalog.Buildings.GalleryOf12869879111765657591();
            }
        }
    }

    internal sealed class GateWood : Gate
    {
        public GateWood()
            : base()
        {

        }

        public override DXProjectClip GetPrimaryClip()
        {
            return ClipCatalog.Buildings.GetClip81();
        }

        public override DXProjectClip GetSecondaryClip()
        {
            return ClipCatalog.Buildings.GetClip69();
        }

        public override DXProjectImage PillarImage
        {
            get
            {
                return ImageCatalog.Buildings.GalleryOf9954003239139393094();
            }
        }
    }
}
