/*
 * Defines the DS map theme by overriding ZXMapTheme hooks. It sets stronger shadows, a smaller
 * maximum tree scale, its own tint, faded look and visual-state values, and its own terrain,
 * floor, water, ruin, herb and first mountain templates. It also provides separate tree sets for
 * ground and for grass, plus its own ambient sound. Tree decoration placement is inherited
 * unchanged, and GetThemes creates this instance and loads its data-driven fields.
 */
using DXVision;
using System.Collections.Generic;
using System.Drawing;
using ZX.Components;

namespace ZX.GameSystems
{
    sealed class ZXMapThemeDS : ZXMapTheme
    {
        public ZXMapThemeDS() { }

        public override string AmbientSound { get { return Strings2.ConfigKeys.hbx(); } }

        public override ZXMapThemeType MapThemeType { get { return ZXMapThemeType.DS; } }
        /// <summary>
        /// The base value is 0.35.
        /// </summary>
        public override float ShadowOpacity
        {
            get { return 0.5f; }
        }
        /// <summary>
        /// This tint also sets HueRotation nowhere, so it keeps its current value, just as in the
        /// base tint.
        /// </summary>
        public override void ApplyObjectTint(DXObject @object)
        {
            @object.ColorHue = Color.FromArgb(255, 220, 170);
            @object.Saturation = 1f;
            @object.Contrast = 1.1f;
            @object.Brightness = 0.98f;
        }
        public override DXEntityTemplate TemplateFloorBuilding { get { return TemplateCatalog.TemplateGroup12.GetTemplate12008(); } }
        public override DXEntityTemplate TemplateTerrainEarth { get { return TemplateCatalog.TemplateGroup12.GetTemplate12029(); } }
        /// <summary>
        /// Mountain pieces 2 to 5 chain back to this property in the base class, so all five use
        /// this template.
        /// </summary>
        public override DXEntityTemplate TemplateMountainPiece1 {get { return TemplateCatalog.TemplateGroup03.GetTemplate03046(); }}
        public override DXEntityTemplate TemplateTerrainWater {get { return TemplateCatalog.TemplateGroup17.GetTemplate17010(); }}
        public override DXEntityTemplate TemplateRuinTreasure {get { return TemplateCatalog.TemplateGroup02.GetTemplate02014(); }}
        public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGround
        {
            get { return new Dictionary<DXEntityTemplate, int> {
                {TemplateCatalog.TemplateGroup05.GetTemplate05022(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05023(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05024(), 30}};
            }
        }
        /// <summary>
        /// This set holds the same three templates as the ground set plus four more. Two of the
        /// extra entries have a value of 0, and both dictionaries are rebuilt on every read.
        /// </summary>
        public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGrass
        {
            get { return new Dictionary<DXEntityTemplate, int> {
                {TemplateCatalog.TemplateGroup05.GetTemplate05022(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05023(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05024(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05025(), 5},
                {TemplateCatalog.TemplateGroup05.GetTemplate05026(), 0},
                {TemplateCatalog.TemplateGroup05.GetTemplate05027(), 0},
                {TemplateCatalog.TemplateGroup05.GetTemplate05028(), 4}};
            }
        }
        public override DXEntityTemplate TemplateTerrainGrass {get { return TemplateCatalog.TemplateGroup12.GetTemplate12035(); }}
        public override DXEntityTemplate TemplateGrassHerb {get { return TemplateCatalog.TemplateGroup05.GetTemplate05011(); }}
        /// <summary>
        /// Trees here reach at most 1.3, compared with 2 in the base class.
        /// </summary>
        public override float MaxScaleFactorForTrees { get { return 1.3f; } }
        /// <summary>
        /// Unlike the AL version, BlendMode is left unchanged here. Opacity is 0.2, against 0.1 in
        /// the base.
        /// </summary>
        public override void ApplyFadedLook(DXObject @object)
        {
            @object.Opacity = 0.2f;
            @object.HueRotation = -20;
            @object.Brightness = 1;
            @object.Contrast = 1;
            @object.Saturation = 2f;
        }
        public override void ConfigureVisualState(DXComponentDefaultVisualState.TTemplateConfiguration value)
        {
            // The base method is empty, so only the values below apply.
            base.ConfigureVisualState(value);
            value.Brightness = 1.1f;
            value.Contrast = 0.55f;
            value.Saturation = 1.5f;
            value.ColorHue = Color.White;
            value.HueRotation = 0;
        }
        /// <summary>
        /// This only delegates to the base method, which places at most two flat decorative
        /// entities in 5x5 tree blocks. That makes it the same as not overriding.
        /// </summary>
        public override void AddTreeEntities(ZXMapDrawer mapDrawer)
        {
            base.AddTreeEntities(mapDrawer);
        }
    }
}
