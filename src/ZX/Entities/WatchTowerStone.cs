/*
 * Tower whose GetBaseFactor returns 1.5.
 */
namespace ZX.Entities
{
    sealed class WatchTowerStone : Tower
    {
        public WatchTowerStone()
        {
        }

        public override float GetBaseFactor()
        {
            return 1.5f;
        }
    }
}
