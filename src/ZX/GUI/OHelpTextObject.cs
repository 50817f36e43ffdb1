/*
 * Text object that can serve as a help source: GetHelp returns the result of its DynamicHelp's
 * GetHelpMethod, or null when no dynamic help is set.
 */
using DXPlatform;
using DXVision;

namespace ZX.GUI
{
    sealed class OHelpTextObject : DXTextObject, IZXHelp
    {
        #region Fields
        private ZXDynamicHelp dynamicHelp;
        #endregion
        #region Methods
        #region Constructors
        public OHelpTextObject()
        {
            this.AdjustMode = DXTextAdjustMode.Default;
        }
        #endregion
        #region Public Methods
        public ZXDynamicHelp DynamicHelp
        {
            get { return this.dynamicHelp; }
            set { this.dynamicHelp = value; }
        }

        public ZXHelp GetHelp()
        {
            if (DynamicHelp != null)
                return DynamicHelp.GetHelpMethod();

            return null;
        }

        #endregion       
        #endregion
    }
}
