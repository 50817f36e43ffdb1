/*
 * Concrete weak zombie with no overrides; everything comes from ZombieWeak.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieWeakA : ZombieWeak
    {
        #region Methods
        #region Constructors
        public ZombieWeakA()
        {
        }
        #endregion       
        #endregion
    }
}
