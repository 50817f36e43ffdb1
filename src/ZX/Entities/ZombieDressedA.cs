/*
 * Concrete zombie type with no overrides; all behavior and values come from Zombie.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieDressedA : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieDressedA()
        {
        }
        #endregion      
        #endregion
    }
}
