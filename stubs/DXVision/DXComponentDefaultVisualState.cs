// Stand-in for the DXVision engine: a component holding the default look (brightness, contrast...) of an entity's scene object.
using System.Drawing;

namespace DXVision
{
    public class DXComponentDefaultVisualState : DXComponent
    {
        public class TTemplateConfiguration : DXTemplateConfiguration
        {
            public float Brightness { get; set; }
            public float Contrast { get; set; }
            public float Saturation { get; set; }
            public float HueRotation { get; set; }
            public Color ColorHue { get; set; } = Color.White;
        }

        public new TTemplateConfiguration TemplateConfiguration { get { return base.TemplateConfiguration as TTemplateConfiguration; } }

        /// <summary>Copies the visual state onto a scene object.</summary>
        public void ApplyStyle(DXObject sceneObject)
        {
            var c = TemplateConfiguration;
            if (sceneObject == null || c == null)
                return;
            sceneObject.Brightness = c.Brightness;
            sceneObject.Contrast = c.Contrast;
            sceneObject.Saturation = c.Saturation;
            sceneObject.HueRotation = c.HueRotation;
            sceneObject.ColorHue = c.ColorHue;
        }

        protected override void OnCreateSceneObject(DXObjectState state)
        {
            ApplyStyle(Entity?.SceneObject);
        }
    }
}
