/*
 * A building with slow light mode and a fixed selection area factor of 1.4, not scaled from the
 * base value.
 */
namespace ZX.Entities
{
    internal sealed class PowerPlant : Building
    {
        public PowerPlant()
        {
        }

        public override float SelectorAreaFactor => 1.4f;

        protected override LightModeType GetLightMode() => LightModeType.Slow;
    }
}
