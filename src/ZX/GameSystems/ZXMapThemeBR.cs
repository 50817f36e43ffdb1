/*
 * Defines the BR map theme. It keeps most base settings and only replaces the grass and herb
 * templates, the visual-state values and the fog light color. Its object tint sets the same four
 * values as the base tint.
 */
using DXVision;
using System.Drawing;
using ZX.Components;

namespace ZX.GameSystems
{
    sealed class ZXMapThemeBR : ZXMapTheme
    {
        public override ZXMapThemeType MapThemeType { get { return ZXMapThemeType.BR; } }
        public ZXMapThemeBR() { }

        public override DXEntityTemplate TemplateGrassHerb { get { return TemplateCatalog.TemplateGroup05.GetTemplate05010(); } }
        public override DXEntityTemplate TemplateTerrainGrass { get { return TemplateCatalog.TemplateGroup12.GetTemplate12034(); } }
        public override void ConfigureVisualState(DXComponentDefaultVisualState.TTemplateConfiguration value)
        {

            // The base method is empty, so these five assignments are the whole configuration.
            base.ConfigureVisualState(value);

            value.Brightness = 1.05f;
            value.Contrast = 0.55f;
            value.Saturation = 0.5f;
            value.ColorHue = Color.White;
            value.HueRotation = 0;
        }
        public override void ApplyObjectTint(DXObject @object)
        {
            //Its the defalt mode
            @object.ColorHue = Color.FromArgb(255, 192, 128);
            @object.Brightness = 0.96f;
            @object.Saturation = 0.85f;
            @object.Contrast = 1;
        }

        public override Color GlobalLightColorForFog
        {
            // This is a lighter gray than the base value of 180 per channel.
            get { return Color.FromArgb(200, 200, 200); }
        }
    }
}
