/*
 * The medium doom building drops four independently rolled items when destroyed, with quantities
 * set by SetPickableQuantities.
 */
using DXVision;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZX.Entities
{
	internal sealed class DoomBuildingMedium : DoomBuilding
	{
		public override DXProjectImage GetProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById11();
		public override List<DXEntity> EntitiesToCreateOnDestroy
		{
			get
			{
				List<DXEntity> vEntities = new List<DXEntity>();
				for (int i = 0, iCount = 4; i < iCount; i++)
				{
					// Of the values 0–99, 71–99 (29) picks 02007, 41–70 (30) picks 02006, 21–40
					// (20) picks 02009, 7–20 (14) picks 02010, 4–6 (3) picks 02005 and 0–3 (4)
					// picks 02004.
					int iRand = DXRandom.Global.Next(100);
					if (iRand > 70)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02007().CreateInstance());
					else if (iRand > 40)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02006().CreateInstance());
					else if (iRand > 20)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02009().CreateInstance());
					else if (iRand > 6)
						vEntities.Add(TemplateCatalog.TemplateGroup02.GetTemplate02010().CreateInstance());
					else if (iRand > 3)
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
