/*
 * Offers an immediate, untargeted command that trades 5 oil for gold at the level's current oil
 * price factor. Its description and its execution use the same amounts, and it is executable only
 * when the base check passes and oil stock is at least 5.
 */
using System;

using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class SellOil : SellCommand
	{
		#region Overrides. Proiedades

		public SellOil()
		{ }

		public override int Order
		{
			get { return 14; }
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
			return Translate("Command_SellOil_Title");
		}

		public override string GetDescription(ZXEntity entity)
		{
			// Gold is 5 times the oil price factor, rounded. For example, a factor of 0.7 gives
			// 3.5, which rounds to 4.
			return string.Format(Translate("Command_SellOil_Desc"), 5, (int)Math.Round(5 * ZXLevelState.GetCurrent().GetOilPriceFactor()));
		}

		/// <summary>
		/// Runs at once with no checks; CanExecute requires at least 5 oil before this is offered.
		/// </summary>
		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			ZXLevelState.GetCurrent().AddOil(-5);
			// The factor is read at execution time, so the payout follows its current value.
			ZXLevelState.GetCurrent().AddGold((int)Math.Round(ZXLevelState.GetCurrent().GetOilPriceFactor() * 5));
		}

		public override bool CanExecute(ZXEntity entity)
		{
			if (!base.CanExecute(entity))
				return false;

			return ZXLevelState.GetCurrent().Oil >= 5;
		}

		public override int PanelPosition
		{
			get { return 9; }
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877();
		}

		#endregion
	}
}
