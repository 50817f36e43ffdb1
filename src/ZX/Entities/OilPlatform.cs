/*
 * A building with slow light mode whose selection area is 1.3 times the base building's.
 */
namespace ZX.Entities
{
    internal sealed class OilPlatform : Building
    {
        public OilPlatform()
        {
        }

        protected override LightModeType GetLightMode() => LightModeType.Slow;

        public override float SelectorAreaFactor => base.SelectorAreaFactor * 1.3f;
    }
}
