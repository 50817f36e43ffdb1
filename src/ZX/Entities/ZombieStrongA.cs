/*
 * Concrete strong zombie with no overrides; it takes the factor of 6 from ZombieStrong.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieStrongA : ZombieStrong
    {
        #region Methods
        #region Constructors
        public ZombieStrongA()
        {
        }
        #endregion        
        #endregion
    }
}
