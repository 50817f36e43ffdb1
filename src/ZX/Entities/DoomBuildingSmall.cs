/*
 * The small doom building drops two items on destruction, each chosen between two templates.
 */
using DXVision;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZX.Entities
{
	internal sealed class DoomBuildingSmall : DoomBuilding
	{
		public override List<DXEntity> EntitiesToCreateOnDestroy
		{
			get
			{
				List<DXEntity> vEntities = new List<DXEntity>();
				for (int i = 0, iCount = 2; i < iCount; i++)
				{
					// Values 61–99 (39 in 100) pick 02009 and 0–60 (61 in 100) pick 02010.
					if (DXRandom.Global.Next(100) > 60)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02009().CreateInstance());
					else
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02010().CreateInstance());
				}
				SetPickableQuantities(vEntities);

				return vEntities;
			}
		}

		public override DXProjectImage GetProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById12();
	}
}
