/*
 * Defines an untargeted Stop command with the continuous progress type. It can always start and
 * execute, and it has its own keyboard binding, panel slot 2, order 1 and icon.
 */
using DXVision;


using ZX.Entities;

namespace ZX.Commands
{
	sealed class Stop : ZXCommand
	{
		#region Overrides. Propiedades

		public override string GetDescription(ZXEntity entity)
		{
			return Translate("UnitCommands_Stop_HelpText");
		}

		public override string GetTitle(ZXEntity entity)
		{
			return Translate("UnitCommands_Stop_Title");
		}

		public override ZXTypeOfCommandTarget TargetType
		{
			get { return ZXTypeOfCommandTarget.None; }
		}

		public override ZXCommandProgessType ProgressType
		{
			// Uses the continuous progress type rather than the immediate type used by the sell
			// and priority commands.
			get { return ZXCommandProgessType.Continuos; }
		}

		public override ZXKeyboardCommand KeyboardCommand
		{
            get { return ZXKeyboardCommand.CommandStop; }
		}

		public override int Order
		{
			get { return 1; }
		}

		public override bool CanStart(ZXEntity entity)
		{
			return true;
		}

		public override bool  CanExecute(ZXEntity entity)
		{
			return true;
		}

        public override int PanelPosition
        {
            get { return 2; }
        }

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage2543293017595560373();
		}

		/// <summary>
		/// Leaves ResetMemModesAfterSelectingTarget off, as the target priority commands also do.
		/// </summary>
		public override bool ResetMemModesAfterSelectingTarget
		{
			get { return false; }
		}
		#endregion
	}
}
