/*
 * Concrete weak zombie with no overrides; everything comes from ZombieWeak.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieWeakB : ZombieWeak
    {
        #region Methods
        #region Constructors
        public ZombieWeakB()
        {
        }
        #endregion
        #endregion
    }
}
