/*
 * Defines a theme offered only when GameMain.IsPatchAllowed() returns true, with its own terrain,
 * water, tree, mountain and tint overrides. OnLevelLoaded adds one large angled light entity when
 * no mission is current. AddTreeEntities first runs the base placement, then repeatedly asks the
 * object layer for a 10×10 block of mountain cells. Inside each block's bottom-right corner it
 * places a template 03068 entity, skipping spots near an earlier one, and adds the placed entities
 * to the drawer's ExtraEntities.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;

namespace ZX.GameSystems
{
	internal sealed class ZXMapThemeVO : ZXMapTheme
	{
		public ZXMapThemeVO()
		{
		}

		public override ZXMapThemeType MapThemeType => ZXMapThemeType.VO;
		public override bool IsAvailable => GameMain.IsPatchAllowed();
		public override string AmbientSound => Strings2.ConfigKeys.AmbientFallTropicsJungleIndoorDayLoop();
		public override DXEntityTemplate TemplateTerrainEarth => TemplateCatalog.TemplateGroup12.GetTemplate12032();
		public override DXEntityTemplate TemplateTerrainGrass => TemplateCatalog.TemplateGroup12.GetTemplate12038();
		public override DXEntityTemplate TemplateGrassHerb => TemplateCatalog.TemplateGroup05.GetTemplate05012();
		public override DXEntityTemplate TemplateTerrainWater => TemplateCatalog.TemplateGroup17.GetTemplate17009();
		/// <summary>
		/// Ground uses five templates at 10 each. The grass table raises 05057 to 05059 from 5 to
		/// 20 and lowers 03073 from 3 to 2.
		/// </summary>
		public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGround => new Dictionary<DXEntityTemplate, int>
			{
				{ TemplateCatalog.TemplateGroup05.GetTemplate05051(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05052(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05053(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05054(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05055(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05056(), 3 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05057(), 5 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05058(), 5 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05059(), 5 },
				{ TemplateCatalog.TemplateGroup03.GetTemplate03073(), 3 }
			};

		public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGrass => new Dictionary<DXEntityTemplate, int>
			{
				{ TemplateCatalog.TemplateGroup05.GetTemplate05051(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05052(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05053(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05054(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05055(), 10 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05056(), 3 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05057(), 20 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05058(), 20 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05059(), 20 },
				{ TemplateCatalog.TemplateGroup03.GetTemplate03073(), 2 }
			};

		public override TMountainsDrawingMode MountainsDrawingMode => TMountainsDrawingMode.AssetsPerHeight;
		public override DXEntityTemplate TemplateMountainPiece1 => TemplateCatalog.TemplateGroup03.GetTemplate03069();
		public override DXEntityTemplate TemplateMountainPiece2 => TemplateCatalog.TemplateGroup03.GetTemplate03070();
		public override DXEntityTemplate TemplateMountainPiece3 => TemplateCatalog.TemplateGroup03.GetTemplate03071();
		public override DXEntityTemplate TemplateMountainPiece4 => TemplateCatalog.TemplateGroup03.GetTemplate03072();
		public override DXEntityTemplate TemplateMountainPiece5 => TemplateCatalog.TemplateGroup03.GetTemplate03067();
		public override float ShadowOpacity => 0.5f;

		public override void ApplyObjectTint(DXObject pObj)
		{
			pObj.ColorHue = Color.FromArgb(92, 255, 255);
			pObj.Saturation = 1f;
			pObj.Contrast = 1.02f;
			pObj.Brightness = 0.97f;
			pObj.HueRotation = 0f;
		}

		public override float MaxScaleFactorForTrees => 1.8f;

		/// <summary>
		/// Only when ZXMission.Current() is null. The light's area runs from -1000 to 1000 on both
		/// axes, centered on the origin, at a 15 degree angle.
		/// </summary>
		public override void OnLevelLoaded(DXLevel pLevel)
		{
			if (ZXMission.Current() == null) {
				DXEntity light = TemplateCatalog.TemplateGroup17.GetTemplate17001().CreateInstance();
				light.Area = new RectangleF(-1000, -1000, 2000, 2000);
				light.Angle = 15;
				pLevel.AddEntity(light);
			}
		}

		public override void AddTreeEntities(ZXMapDrawer pMapDrawer)
		{
			base.AddTreeEntities(pMapDrawer);
			int count = 0;
			int tries;
			List<DXEntity> placed = new List<DXEntity>();
			tries = 0;
			Point searchStart = new Point(0, 0);
			// Besides reaching 600 placements, the loop stops after more than 20000 iterations or
			// when no further block is found. Rejected spots still use up tries.
			while (count < 600) {
				tries++;
				if (tries > 20000) {
					break;
				}
				Rectangle? block = pMapDrawer.LayerObjects.FindBlockWithValue(new Size(10, 10), ZXMapLayerObjectType.Mountain, searchStart);
				if (!block.HasValue) {
					break;
				}
				// Moves the search start one cell past the found block's top-left in Y, so the
				// next search begins beyond this block's origin.
				searchStart = block.Value.GetTopLeft().Add(0, 1);
				// Steps back from the block's bottom-right by half the template size plus 2. For a
				// 4×6 template in a block ending at (50, 40), the entity lands at (46, 35).
				var pos = block.Value.GetBottomRight().Add(-(int)TemplateCatalog.TemplateGroup03.GetTemplate03068().Width / 2 - 2, -(int)TemplateCatalog.TemplateGroup03.GetTemplate03068().Height / 2 - 2);
				// A spot is skipped when any entity already placed in this loop is within InRange
				// distance 20 of it; entities from the base placement are not checked.
				if (!placed.Any(p => p.Cell.InRange(pos, 20))) {
					DXEntity entity = TemplateCatalog.TemplateGroup03.GetTemplate03068().CreateInstance(pos);
					placed.Add(entity);
					count++;
					pMapDrawer.ExtraEntities.Add(entity);
				}
			}
		}
	}
}
