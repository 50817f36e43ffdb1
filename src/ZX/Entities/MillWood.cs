/*
 * A power mill whose light mode is Slow.
 */
using ZX.Entities;

namespace ZX.Entities
{
     sealed class MillWood : PowerMill
    {
        public MillWood()
        {
        }


        protected override LightModeType GetLightMode() => LightModeType.Slow;


    }
}
