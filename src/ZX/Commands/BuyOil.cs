/*
 * Trades gold for 5 oil at once, with no target. The gold cost is round(oil price × 5), computed
 * the same way in the description, the check and the purchase. A price of 2.5 gives 12.5, which
 * Math.Round rounds to the even value 12.
 */
using System;
using System.Linq;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<BuyOil> ]
	/// </summary>
	sealed class BuyOil : BuyCommand
	{
		// :: Constructor ::

		public BuyOil()
		{
		}

		// :: Properties ::

		public override int Order { get { return 4; } }

		public override ZXTypeOfCommandTarget TargetType { get { return ZXTypeOfCommandTarget.None; } }
		public override ZXCommandProgessType ProgressType { get { return ZXCommandProgessType.Inmediate; } }

		public override string GetTitle(ZXEntity entExecuter) { return Translate(StringTable.Lookup(-474412990)); }
		public override string GetDescription(ZXEntity entExecuter) { return string.Format(Translate(StringTable.Lookup(-474412980)), 5, (int)Math.Round(ZXLevelState.GetCurrent().GetOilPrice() * 5f)); }

		protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget cmdTargetGiven)
		{
			ZXLevelState.GetCurrent().AddOil(5);
			ZXLevelState.GetCurrent().AddGold(-(int)Math.Round(ZXLevelState.GetCurrent().GetOilPrice() * 5f)); // It's negative because we're buying (paying resources for them).
		}

		public override bool CanExecute(ZXEntity entExecuter)
		{
			if (!base.CanExecute(entExecuter))
				return false;

			// Requires enough gold for that cost and oil stock strictly below storage; the storage
			// test uses the stock before buying, not stock plus 5.
			return (ZXLevelState.GetCurrent().Gold >= (int)Math.Round(ZXLevelState.GetCurrent().GetOilPrice() * 5f)) && (ZXLevelState.GetCurrent().Oil < ZXLevelState.GetCurrent().GetResourcesStorage());
		}

		public override int PanelPosition { get { return 4; } }
		public override DXProjectImage GetMinimapImage(ZXEntity entity) { return ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877(); }
	}
}
