
/*
 * Concrete weak zombie with no overrides, inheriting from ZombieWeak.
 */
namespace ZX.Entities
{
    sealed class ZombieWeakC : ZombieWeak
    {
        #region Methods
        #region Constructors
        public ZombieWeakC()
        {
        }
        #endregion        
        #endregion
    }
}
