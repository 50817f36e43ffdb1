/*
 * Zombie variant whose only change is a FactorDelayPathFindingPerformace of 6 instead of the
 * zombie default of 10.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieDressed : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieDressed()
        {
        }
        #endregion
        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 6; }
        }
        #endregion        
        #endregion
    }
}
