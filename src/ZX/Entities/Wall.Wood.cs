/*
 * Wood wall; its clip is GetClip81, the same as Wall's default.
 */
using DXVision;
using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
    sealed class WallWood : Wall
    {
        public WallWood()
        {
        }

        public override DXProjectClip GetClip()
        {
            return ClipCatalog.Buildings.GetClip81();
        }
    }
}
