/*
 * Offers an immediate, untargeted command that trades 5 iron for gold at the level's current iron
 * price factor. The description shows the amounts that execution applies, and CanExecute combines
 * the base check with the iron stock.
 */
using System;

using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class SellIron : SellCommand
	{
		#region Overrides. Proiedades

		public SellIron()
		{ }


		public override int Order
		{
			get { return 13; }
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
			return Translate("Command_SellIron_Title");
		}

		public override string GetDescription(ZXEntity entity)
		{
			// Gold shown is 5 times the price factor, rounded. For example, a factor of 1.3 gives
			// 6.5, which Math.Round turns into 6 because ties go to the even number.
			return string.Format(Translate("Command_SellIron_Desc"), 5, (int)Math.Round(5 *
				ZXLevelState.GetCurrent().GetIronPriceFactor()));
		}

		/// <summary>
		/// Runs at once with no checks; CanExecute requires at least 5 iron so the stock does not go
		/// negative.
		/// </summary>
		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			ZXLevelState.GetCurrent().AddIron(-5);
			// The price factor is read again here, so the gold paid follows its value at
			// execution, not its value when the description was built.
			ZXLevelState.GetCurrent().AddGold((int)Math.Round(ZXLevelState.GetCurrent().GetIronPriceFactor() * 5));
		}

		public override bool CanExecute(ZXEntity entity)
		{
			if(!base.CanExecute(entity))
				return false;

			return ZXLevelState.GetCurrent().Iron >= 5;
		}

		public override int PanelPosition
		{
			get { return 8; }
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage5971517487790781807();
		}


		#endregion
	}
}
