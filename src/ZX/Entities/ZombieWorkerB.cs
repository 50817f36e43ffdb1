/*
 * Concrete zombie type with no overrides; all behavior comes from Zombie.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieWorkerB : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieWorkerB()
        {
        }
        #endregion     
        #endregion
    }
}
