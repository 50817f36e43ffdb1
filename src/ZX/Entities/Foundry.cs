/*
 * A Building subtype that adds nothing beyond calling the base constructor.
 */
using ZX.Components;
using DXVision;

namespace ZX.Entities
{
    internal sealed class Foundry : Building
    {
        public Foundry()
            : base()
        {

        }
    }
}
