/*
 * Abstract base for ZombieStrongA that sets FactorDelayPathFindingPerformace to 6 for every strong
 * zombie.
 */
using DXVision;

namespace ZX.Entities
{
    abstract class ZombieStrong : Zombie
    {
        #region Methods
        #region Constructors
        protected ZombieStrong()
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
