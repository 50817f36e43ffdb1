/*
 * Zombie variant whose only change is a FactorDelayPathFindingPerformace of 3 instead of the
 * zombie default of 10.
 */
using DXPlatform;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieVenom : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieVenom()
        {
        }
        #endregion        
        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 3; }
        }
        #endregion              
        #endregion
    }
}
