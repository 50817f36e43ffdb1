/*
 * A Building whose only addition is the project image it returns.
 */
using DXVision;

namespace ZX.Entities
{
	internal sealed class EnergyWoodTower : Building
	{
		public EnergyWoodTower()
		{
		}

		#region Scene 

		public override DXProjectImage GetProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById81();

		#endregion
	}
}
