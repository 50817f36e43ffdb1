using ZX.Components;
using ZX.GraphicObjects;

namespace ZX.Entities
{
    /// <summary>
    /// Adds nothing to ZombieWeak.
    /// </summary>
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
