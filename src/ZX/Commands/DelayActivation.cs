/*
 * Sets the activation delay of a TrapDelayable to 0, 1, 2 or 3. ForDelay hands out four shared
 * instances, one per delay. Each instance shows its delay in its title, description, image and
 * panel slot, and counts as met when the selected trap already has that delay.
 */
using DXVision;
using System.Linq;
using ZX.Entities;

namespace ZX.Commands
{
    internal sealed class DelayActivation : ZXCommand
    {
        #region Fields
        /// <summary>
        /// Created on the first ForDelay call and reused afterwards; the index equals the delay.
        /// </summary>
        public static DelayActivation[] instances;
        private int delay;
        #endregion

        #region Lifecycle
        public DelayActivation()
        {
        }
        #endregion

        #region Static methods
        public static DelayActivation ForDelay(int delay)
        {
            if(instances==null)
            {
                instances = new DelayActivation[4];
                for (int i = 0; i < 4; i++)
                {
                    DelayActivation de = new DelayActivation();
                    de.Delay = i;
                    instances[i] = de;
                }
            }
            // The delay must be 0 to 3; any other value falls outside the array and throws
            // IndexOutOfRangeException.
            return instances[delay];
        }
        #endregion

        #region Delay
        public int Delay
        {
            get
            {
                return delay;
            }
            set
            {
                delay = value;
            }
        }
        #endregion

        #region Description, help, hotkeys and images
        public override string GetTitle(ZXEntity entExecuter)
        {
            return string.Format(Translate(StringTable.Lookup(-474413354)), Delay);
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return string.Format(Translate(StringTable.Lookup(-474413375)), Delay);
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            switch(Delay)
            {
                case 0:
                    return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage03();
                case 1:
                    return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage04();
                case 2:
                    return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage05();
                case 3:
                    return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage06();
                default:
                    // Delays other than the four with their own images fall back to the base
                    // image.
                    return base.GetMinimapImage(entity);
            }
        }
        #endregion

        #region PanelPosition
        public override int PanelPosition
        {
            get
            {
                // Delays 0-3 occupy panel positions 1-4.
                return Delay + 1;
            }
        }
        #endregion

        #region ApplyTo
        protected override void OnExecute(ZXEntity sender, ZXCommandTarget target)
        {
            base.OnExecute(sender, target);
            // Other senders run only the base execution and get no delay.
            if (sender is TrapDelayable)
                (sender as TrapDelayable).Delay = this.Delay;
        }
        #endregion

        #region Selectable
        public override bool IsPreconditionMet(ZXEntity entExecuter)
        {
            // For a trap, the precondition holds only for the command that matches its current
            // delay; a trap with delay 2 meets it only for ForDelay(2).
            if (entExecuter is TrapDelayable)
                return (entExecuter as TrapDelayable).Delay == this.Delay;
            return base.IsPreconditionMet(entExecuter);
        }
        #endregion
    }
}
