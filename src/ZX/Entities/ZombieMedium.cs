/*
 * Abstract base shared by ZombieMediumA and ZombieMediumB that sets
 * FactorDelayPathFindingPerformace to 8 for both.
 */
using DXVision;

namespace ZX.Entities
{
    abstract class ZombieMedium : Zombie
    {
        #region Methods
        #region Constructors
        protected ZombieMedium()
        {
        }
        #endregion
        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 8; }
        }
        #endregion  
        #endregion
    }
}
