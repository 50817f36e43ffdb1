/*
 * Stone wall that takes its clip from ClipCatalog.Buildings.GetClip54.
 */
using DXVision;
using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
    sealed class WallStone : Wall
    {
        public WallStone()
        {
        }

        public override DXProjectClip GetClip()
        {
            return ClipCatalog.Buildings.GetClip54();
        }
    }
}
