/*
 * Closes the open custom command category. It can start only while
 * CustomCommandCategory.ActiveCategory is set, and it is bound to Escape. Executing it immediately
 * clears that field, which makes the category commands startable again and stops the contract
 * slots that need their category to be open.
 */
using DXVision;
using System;
using System.Linq;
using ZX.Entities;

namespace ZX.Commands
{
    internal sealed class CustomCategoryBack : ZXCommand
    {
        #region Lifecycle
        public CustomCategoryBack()
        {
        }
        #endregion

        #region Keys
        public override DXKeys FixedKey
        {
            get
            {
                return DXKeys.Escape;
            }
        }
        #endregion

        #region CanBeApplied
        public override bool CanStart(ZXEntity entExecuter)
        {
            return CustomCommandCategory.ActiveCategory != null;
        }
        #endregion

        #region Progress
        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Inmediate;
            }
        }
        #endregion

        #region ApplyTo
        protected override void OnExecute(ZXEntity sender, ZXCommandTarget target)
        {
            CustomCommandCategory.ActiveCategory = null;
        }
        #endregion

        #region TargetType
        public override ZXTypeOfCommandTarget TargetType
        {
            get
            {
                return ZXTypeOfCommandTarget.None;
            }
        }
        #endregion

        #region Description, help, hotkeys and images
        public override string GetTitle(ZXEntity entExecuter)
        {
            // The translated label is wrapped between two untranslated table strings; the
            // mercenary title also uses the closing one.
            return StringTable.Lookup(-474403737) + Translate(StringTable.Lookup(-474412188)) + StringTable.Lookup(-474403729);
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            // Execution has no precondition of its own; availability depends only on CanStart.
            return true;
        }
        #endregion

        #region Order
        public override int Order
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region CanBeQueued
        public override bool CanBeQueued
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region PanelPosition
        public override int PanelPosition
        {
            get
            {
                // Position 5 is the gap that the contract slot layout leaves after slots 1-4, so
                // it does not collide with them.
                return 5;
            }
        }
        #endregion

        #region Displayable
        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage24();
        }
        #endregion
    }
}
