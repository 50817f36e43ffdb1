/*
 * Overrides part of ZXMapTheme for another theme: an ambient-sound key, templates for building
 * floor, earth, grass, herb, water, ruin treasure and the first mountain piece, two tree tables, a
 * tint, a faded look and visual-state settings. Any member not overridden here keeps ZXMapTheme's
 * behavior.
 */
using System.Collections.Generic;
using System.Drawing;
using DXVision;

namespace ZX.GameSystems
{
	internal sealed class ZXMapThemeTM : ZXMapTheme
	{
		public ZXMapThemeTM()
		{
		}

		public override ZXMapThemeType MapThemeType => ZXMapThemeType.TM;
		public override string AmbientSound => Strings2.ConfigKeys.AmbientFallOutdoorNightLoop();

		/// <summary>
		/// Brightness and hue rotation are not assigned here, unlike the other themes' tints, so
		/// values already on pObj remain.
		/// </summary>
		public override void ApplyObjectTint(DXObject pObj)
		{
			pObj.ColorHue = Color.FromArgb(255, 192, 128);
			pObj.ColorHue = Color.Wheat;
			pObj.Saturation = 0.85f;
			pObj.Contrast = 1.1f;
		}

		public override DXEntityTemplate TemplateFloorBuilding => TemplateCatalog.TemplateGroup12.GetTemplate12009();
		public override DXEntityTemplate TemplateTerrainEarth => TemplateCatalog.TemplateGroup12.GetTemplate12031();
		public override DXEntityTemplate TemplateMountainPiece1 => TemplateCatalog.TemplateGroup03.GetTemplate03066();
		public override DXEntityTemplate TemplateTerrainWater => TemplateCatalog.TemplateGroup17.GetTemplate17011();
		public override DXEntityTemplate TemplateRuinTreasure => TemplateCatalog.TemplateGroup02.GetTemplate02015();
		/// <summary>
		/// Both tree tables hold the same four templates at weight 30 each, so ground and grass get
		/// the same mix.
		/// </summary>
		public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGround => new Dictionary<DXEntityTemplate, int>
			{
				{ TemplateCatalog.TemplateGroup05.GetTemplate05039(), 30 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05040(), 30 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05041(), 30 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05042(), 30 }
			};

		public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGrass => new Dictionary<DXEntityTemplate, int>
			{
				{ TemplateCatalog.TemplateGroup05.GetTemplate05039(), 30 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05040(), 30 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05041(), 30 },
				{ TemplateCatalog.TemplateGroup05.GetTemplate05042(), 30 }
			};

		public override DXEntityTemplate TemplateTerrainGrass => TemplateCatalog.TemplateGroup12.GetTemplate12037();
		public override DXEntityTemplate TemplateGrassHerb => TemplateCatalog.TemplateGroup05.GetTemplate05013();
		public override float MaxScaleFactorForTrees => 1.5f;
		public override float ShadowOpacity => 0.5f;

		public override void ApplyFadedLook(DXObject pObj)
		{
			pObj.Opacity = 0.2f;
			pObj.HueRotation = -30f;
			pObj.Brightness = 1f;
			pObj.Contrast = 1f;
			pObj.Saturation = 2f;
		}

		/// <summary>
		/// The base call runs first, so these five assignments replace whatever it set for the same
		/// fields; reversing the order would let the base overwrite them.
		/// </summary>
		public override void ConfigureVisualState(DXComponentDefaultVisualState.TTemplateConfiguration pConfig)
		{
			base.ConfigureVisualState(pConfig);
			pConfig.Brightness = 1f;
			pConfig.Contrast = 0.9f;
			pConfig.Saturation = 1f;
			pConfig.ColorHue = Color.White;
			pConfig.HueRotation = 15;
		}
	}
}
