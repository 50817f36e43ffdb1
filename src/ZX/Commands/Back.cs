/*
 * Back command: it executes at once with no target and no effect of its own, cannot be queued, and
 * sits at panel slot 5.
 */
using System;
using System.Linq;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<Back> ]
	/// </summary>
	sealed class Back : ZXCommand
	{
		// :: Constructor ::

		public Back()
		{
		}

		// :: Properties ::

		public override ZXCommandProgessType ProgressType { get { return ZXCommandProgessType.Inmediate; } }

		/// <summary>
		/// Empty body: running it changes no state here.
		/// </summary>
		protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget cmdTargetGiven) { }

		public override ZXTypeOfCommandTarget TargetType { get { return ZXTypeOfCommandTarget.None; } }

		/// <summary>
		/// The translated label is wrapped between two untranslated lookup strings, one on each
		/// side.
		/// </summary>
		public override string GetTitle(ZXEntity entExecuter) { return StringTable.Lookup(-474403737) + Translate(StringTable.Lookup(-474412188)) + StringTable.Lookup(-474403729); }

		public override bool CanExecute(ZXEntity entExecuter) { return true; }

		public override int Order { get { return 0; } }

		public override bool CanBeQueued { get { return false; } }

		public override int PanelPosition { get { return 5; } }

		public override DXProjectImage GetMinimapImage(ZXEntity entity) { return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage24(); }
	}
}
