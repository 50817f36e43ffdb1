/*
 * Concrete medium zombie with no overrides; it inherits everything from ZombieMedium.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieMediumB : ZombieMedium
    {
        #region Methods
        #region Constructors
        public ZombieMediumB()
        {
        }
        #endregion
        #endregion
    }
}
