/*
 * Trades gold for 5 wood at once, with no target. The gold cost is round(wood price × 5), computed
 * the same way in the description, the check and the purchase. A price of 0.5 gives 2.5, which
 * Math.Round rounds to the even value 2.
 */
using System;
using System.Linq;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<BuyWood> ]
	/// </summary>
	sealed class BuyWood : BuyCommand
	{
		// :: Constructor ::

		public BuyWood()
		{
		}

		// :: Properties ::

		public override ZXTypeOfCommandTarget TargetType { get { return ZXTypeOfCommandTarget.None; } }
		public override ZXCommandProgessType ProgressType { get { return ZXCommandProgessType.Inmediate; } }

		public override string GetTitle(ZXEntity entExecuter) { return Translate(StringTable.Lookup(-474413052)); }
		public override string GetDescription(ZXEntity entExecuter) { return string.Format(Translate(StringTable.Lookup(-474413001)), 5, (int)Math.Round(ZXLevelState.GetCurrent().GetWoodPrice() * 5f)); }

		protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget cmdTargetGiven)
		{
			ZXLevelState.GetCurrent().AddWood(5);
			ZXLevelState.GetCurrent().AddGold(-(int)Math.Round(ZXLevelState.GetCurrent().GetWoodPrice() * 5f)); // It's negative because we're buying (paying resources for them).
		}

		public override bool CanExecute(ZXEntity entExecuter)
		{
			if (!base.CanExecute(entExecuter))
				return false;

			// Requires enough gold for that cost and wood stock strictly below storage; the
			// storage test uses the stock before buying, not stock plus 5.
			return (ZXLevelState.GetCurrent().Gold >= (int)Math.Round(ZXLevelState.GetCurrent().GetWoodPrice() * 5f)) && (ZXLevelState.GetCurrent().Wood < ZXLevelState.GetCurrent().GetResourcesStorage());
		}

		public override int Order { get { return 1; } }

		public override int PanelPosition { get { return 1; } }
		public override DXProjectImage GetMinimapImage(ZXEntity entity) { return ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997(); }
	}
}
