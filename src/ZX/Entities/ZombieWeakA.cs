using ZX.Components;
using ZX.GraphicObjects;

namespace ZX.Entities
{
    /// <summary>
    /// Adds nothing to ZombieWeak.
    /// </summary>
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
