/*
 * Defines the AL map theme by overriding ZXMapTheme hooks. It supplies its own object tint, faded
 * look and visual-state values, replaces the earth, grass, water, floor, ruin, herb and first
 * mountain templates, the ground tree set and the ambient sound, and adds a wide light entity on
 * level load outside missions. Everything it does not override, such as trees on grass, shadow
 * opacity and the generation factors, comes from the base class, whose GetThemes creates this
 * instance and then fills its data-driven fields.
 */
using DXVision;
using System.Collections.Generic;
using System.Drawing;
using ZX.Components;

namespace ZX.GameSystems
{
    sealed class ZXMapThemeAL : ZXMapTheme
    {
        /// <summary>
        /// This value is the dictionary key used by GetThemes, and through IDTheme it is also the
        /// row read from the MapThemes definitions.
        /// </summary>
        public override ZXMapThemeType MapThemeType { get { return ZXMapThemeType.AL; } }

        public ZXMapThemeAL() { }

        /// <summary>
        /// The base tint is not called, so Brightness is not set here and keeps whatever value the
        /// object already had.
        /// </summary>
        public override void ApplyObjectTint(DXObject @object)
        {
            @object.ColorHue = Color.White;
            @object.ColorHue = Color.FromArgb(255, 160, 220, 255).SetBrightness(0.85f);
            @object.Saturation = 0.7f;
            @object.Contrast = 1.3f;
            // HueRotation is reset because the base tint never touches it.
            @object.HueRotation = 0;
        }
        public override DXEntityTemplate TemplateTerrainEarth {get { return TemplateCatalog.TemplateGroup12.GetTemplate12042(); }}
        /// <summary>
        /// The base pieces 2 to 5 each return the previous piece, so all five mountain pieces
        /// resolve to this template.
        /// </summary>
        public override DXEntityTemplate TemplateMountainPiece1 {get { return TemplateCatalog.TemplateGroup03.GetTemplate03001(); }}
        /// <summary>
        /// A new dictionary is built on every read. The trees-on-grass set is not overridden and
        /// still uses the base list.
        /// </summary>
        public override Dictionary<DXEntityTemplate, int> TemplateDicForTreesOnGround
        {
            get { return new Dictionary<DXEntityTemplate, int> {
                {TemplateCatalog.TemplateGroup05.GetTemplate05046(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05047(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05048(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05049(), 30},
                {TemplateCatalog.TemplateGroup05.GetTemplate05050(), 50}};
            }
        }
        public override string AmbientSound { get { return Strings2.ConfigKeys.hcb(); } }
        public override DXEntityTemplate TemplateFloorBuilding { get { return TemplateCatalog.TemplateGroup12.GetTemplate12006(); } }
        public override DXEntityTemplate TemplateTerrainGrass { get { return TemplateCatalog.TemplateGroup12.GetTemplate12033(); } }
        public override DXEntityTemplate TemplateGrassHerb { get { return TemplateCatalog.TemplateGroup05.GetTemplate05008(); } }
        public override DXEntityTemplate TemplateTerrainWater { get { return TemplateCatalog.TemplateGroup17.GetTemplate17006(); } }
        public override DXEntityTemplate TemplateRuinTreasure { get { return TemplateCatalog.TemplateGroup02.GetTemplate02012(); } }
        /// <summary>
        /// Unlike the base version, this also sets BlendMode to None and uses a much higher
        /// opacity: 0.6 instead of 0.1.
        /// </summary>
        public override void ApplyFadedLook(DXObject @object)
        {
            @object.BlendMode = DXObject.TBlendMode.None;
            @object.Opacity = 0.6f;
            @object.HueRotation = -30;
            @object.Brightness = 1;
            @object.Contrast = 0.6f;
            @object.Saturation = 2f;
        }
        public override void ConfigureVisualState(DXComponentDefaultVisualState.TTemplateConfiguration value)
        {
            // The base method is empty, so only the assignments below take effect.
            base.ConfigureVisualState(value);

            value.Brightness = 1.07f;
            value.Contrast = 0.9f;
            value.Saturation = 0.2f;
            value.ColorHue = Color.White;
            value.HueRotation = 200;
        }
        /// <summary>
        /// ZXMission.Current() returning null is the only case in which the light is added.
        /// </summary>
        public override void OnLevelLoaded(DXLevel level)
        {
            //Just create the forest center if not playing a mission
            if (ZXMission.Current() == null)
            {
                //Forest center
                var light = TemplateCatalog.TemplateGroup17.GetTemplate17004().CreateInstance((DXRandom)null);
                // The area spans from -1000 to +1000 on both axes.
                light.Area = new RectangleF(-1000f, -1000f, 2000f, 2000f);
                light.Angle = 320;
                level.AddEntity(light);
            }
        }
    }
}
