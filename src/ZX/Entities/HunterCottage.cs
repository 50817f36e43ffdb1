/*
 * Building type that adds no behaviour beyond what Building provides.
 */
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;


namespace ZX.Entities
{
    internal sealed class HunterCottage : Building
    {

        public HunterCottage()
        {
        }


    }
}
