/*
 * Concrete medium zombie with no overrides; it takes the factor of 8 from ZombieMedium.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieMediumA : ZombieMedium
    {
        #region Methods
        #region Constructors 
        public ZombieMediumA()
        {
        }
        #endregion      
        #endregion
    }
}
