/*
 * Picks the Nearest priority for the shared SetTargetPriorityCommand logic, which also derives the
 * panel slot from that value, and supplies the minimap icon.
 */
using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class SetTargetPriorityNearest : SetTargetPriorityCommand
	{
		#region Construct
		public SetTargetPriorityNearest()	{}
		#endregion

		#region Overrides. Metodos
		protected override ZXTargetPriorityType GetTargetPriority()
		{	return ZXTargetPriorityType.Nearest;
		}

		public override DXVision.DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage5242813786473252073();
		}

		#endregion
	}
}
