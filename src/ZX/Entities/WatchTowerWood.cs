/*
 * Tower whose GetBaseFactor returns 1.3.
 */
namespace ZX.Entities
{
    sealed class WatchTowerWood : Tower
    {
        public WatchTowerWood()
        {
        }

        public override float GetBaseFactor()
        {
            return 1.3f;
        }
    }
}
