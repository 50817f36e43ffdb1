/*
 * A continuous hold command with no OnExecute override. It can always start and execute, is bound
 * to CommandHold, sorts at order 4, sits at panel position 3 and sets
 * ResetMemModesAfterSelectingTarget to false.
 */
using System.Linq;
using DXVision;

using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
    sealed class Hold : ZXCommand
    {
        public Hold()
            : base()
        { }

		public override bool CanExecute(ZXEntity entExecuter)
        {
			return true;
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413196));
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413202));
        }

        public override ZXCommandProgessType ProgressType
        {
            get
            {
                // The progress type is Continuos, whereas Open, Destroy and the extract commands
                // report Inmediate.
                return ZXCommandProgessType.Continuos;
            }
        }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                return ZXKeyboardCommand.CommandHold;
            }
        }

        public override int Order
        {
            get
            {
                return 4;
            }
        }

		public override bool CanStart(ZXEntity entExecuter)
		{
			return true;
		}
		
        public override int PanelPosition
        {
            get
            {
                return 3;
            }
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.GetGalleryImage8828787311397564985();
        }

        public override bool ResetMemModesAfterSelectingTarget
        {
            get
            {
                return false;
            }
        }
    }
}
