using ZX.Components;
using ZX.GraphicObjects;

namespace ZX.Entities
{
    /// <summary>
    /// Adds nothing to ZombieMedium.
    /// </summary>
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
