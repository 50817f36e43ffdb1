/*
 * Offers an immediate, untargeted command that trades 5 stone for gold at the level's current
 * stone price factor. The same numbers appear in the description and in execution, and CanExecute
 * adds a stock check on top of the base check.
 */
using System;
using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class SellStone : SellCommand
	{
		#region Overrides. Proiedades

		public SellStone()
		{}

		public override int Order
		{
			get { return 12; }
		}

		public override ZXTypeOfCommandTarget TargetType
		{
			get { return ZXTypeOfCommandTarget.None; }
		}

		public override ZXCommandProgessType ProgressType
		{
			get { return ZXCommandProgessType.Inmediate; }
		}

		public override string GetTitle(ZXEntity entity)
		{
			return Translate("Command_SellStone_Title");
		}

		public override string GetDescription(ZXEntity entity)
		{
			// Gold shown is round(5 * factor). For example, a factor of 1.1 gives 5.5, which
			// Math.Round sends to the even value 6.
			return string.Format(Translate("Command_SellStone_Desc"), 5, (int)Math.Round(5 *
				ZXLevelState.GetCurrent().GetStonePriceFactor()));
		}

		/// <summary>
		/// Runs at once with no checks; CanExecute requires at least 5 stone so the stock does not
		/// go negative.
		/// </summary>
		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			ZXLevelState.GetCurrent().AddStone(-5);
			// The factor is taken again at execution, so the gold received tracks its value at
			// that moment.
			ZXLevelState.GetCurrent().AddGold((int)Math.Round(ZXLevelState.GetCurrent().GetStonePriceFactor() * 5));
		}

		public override bool CanExecute(ZXEntity entity)
		{
			if(!base.CanExecute(entity))
				return false;

			return ZXLevelState.GetCurrent().Stone >= 5;
		}

		public override int PanelPosition
		{
			get { return 7; }
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage4910522190905486829();
		}

		#endregion
	}
}
