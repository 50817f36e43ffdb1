/*
 * Picks the Strongest priority for the shared SetTargetPriorityCommand logic, which also uses that
 * value to place the panel button, and supplies its own icon.
 */
using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
    sealed class SetTargetPriorityStrongest : SetTargetPriorityCommand
	{
		#region Construct
		public SetTargetPriorityStrongest()
		{}
		#endregion

		#region Overrides. Metodos

		protected override ZXTargetPriorityType GetTargetPriority()
		{
			return ZXTargetPriorityType.Strongest;
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage280126649648292842();
		}

		#endregion
	}
}
