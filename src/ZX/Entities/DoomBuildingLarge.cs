/*
 * The large doom building drops six items when destroyed. Each item is rolled on its own from the
 * level's template group, and SetPickableQuantities then fills in the amounts.
 */
using DXVision;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZX.Entities
{
	internal sealed class DoomBuildingLarge : DoomBuilding
	{
		public override DXProjectImage GetProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById10(); public override List<DXEntity> EntitiesToCreateOnDestroy
		{
			get
			{
				List<DXEntity> vEntities = new List<DXEntity>();
				for (int i = 0, iCount = 6; i < iCount; i++)
				{
					// Next(100) gives 0 to 99, so 61–99 (39 in 100) picks 02008, 31–60 (30) picks
					// 02007, 11–30 (20) picks 02006, 6–10 (5) picks 02005 and 0–5 (6) picks 02004.
					int iRand = DXRandom.Global.Next(100);
					if (iRand > 60)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02008().CreateInstance());
					else if (iRand > 30)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02007().CreateInstance());
					else if (iRand > 10)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02006().CreateInstance());
					else if (iRand > 5)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02005().CreateInstance());
					else
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02004().CreateInstance());
				}
				SetPickableQuantities(vEntities);

				return vEntities;
			}
		}
	}
}
