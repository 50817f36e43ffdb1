/*
 * A power mill with a Slow light mode and a selector area enlarged by a factor of 1.25.
 */
using ZX.Entities;

namespace ZX.Entities
{
     sealed class MillIron : PowerMill
    {
      
        public MillIron()
        {
        }

        public override float SelectorAreaFactor => 1.25f;

        protected override LightModeType GetLightMode() => LightModeType.Slow;


    }
}
