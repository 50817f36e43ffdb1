/*
 * A FarmBase variant whose only change is a larger selector area factor of 1.5.
 */
using DXVision;
using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
    internal sealed class AdvancedFarm : FarmBase
    {
        public AdvancedFarm()
        {
        }

        public override float SelectorAreaFactor
        {
            get
            {
                return 1.5f;
            }
        }
    }
}
