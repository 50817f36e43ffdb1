
/*
 * Zombie variant that only lowers FactorDelayPathFindingPerformace to 2 from the zombie default of
 * 10.
 */
namespace ZX.Entities
{
    sealed class ZombieHarpy : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieHarpy()
        {
        }
        #endregion

        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 2; }
        }
        #endregion              
        #endregion
    }
}
