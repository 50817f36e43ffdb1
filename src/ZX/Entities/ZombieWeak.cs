/*
 * Abstract base for ZombieWeakA, B and C that sets FactorDelayPathFindingPerformace to 10, the
 * same value Zombie returns.
 */
using DXVision;

namespace ZX.Entities
{
    abstract class ZombieWeak : Zombie
    {
        #region Methods
        #region Constructors
        protected ZombieWeak()
        {
        }
        #endregion
        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 10; }
        }
        #endregion
        #endregion
    }
}
