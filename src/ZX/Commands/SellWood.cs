/*
 * Offers an immediate, untargeted command that exchanges 5 wood for gold at the level's current
 * wood price factor. The description is formatted with the same quantities that execution uses,
 * and the command is executable only with at least 5 wood after the base check passes.
 */
using System;
using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class SellWood : SellCommand
	{
		#region Overrides. Proiedades

		public SellWood()
		{}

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
			return Translate("Command_SellWood_Title");
		}

		public override string GetDescription(ZXEntity entity)
		{
			// Gold shown is 5 times the wood factor, rounded. For example, a factor of 0.5 gives
			// 2.5, which rounds to the even value 2.
			return string.Format(Translate("Command_SellWood_Desc"), 5, (int)Math.Round(5 *
				ZXLevelState.GetCurrent().GetWoodPriceFactor()));
		}

		/// <summary>
		/// Runs at once with no checks; CanExecute requires at least 5 wood before this is offered.
		/// </summary>
		protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
		{
			ZXLevelState.GetCurrent().AddWood(-5);
			// The factor is read again here, so the gold follows its value when the sale happens.
			ZXLevelState.GetCurrent().AddGold((int)Math.Round(ZXLevelState.GetCurrent().GetWoodPriceFactor() * 5));
		}

		public override bool CanExecute(ZXEntity entity)
		{
			if(!base.CanExecute(entity))
				return false;

			return ZXLevelState.GetCurrent().Wood >= 5;
		}

		public override int Order
		{
			get { return 11; }
		}

		public override int PanelPosition
		{
			get { return 6; }
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997();
		}


		#endregion
	}
}
