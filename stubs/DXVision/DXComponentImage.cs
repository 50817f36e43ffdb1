// Stand-in for the DXVision engine: a component that shows one project image on the entity's scene object.
using System.Drawing;

namespace DXVision
{
    public class DXComponentImage : DXComponent
    {
        public class TTemplateConfiguration : DXTemplateConfiguration
        {
            DXProjectImage projectImage;

            /// <summary>The image shown; a template whose image is not configured shows a blank placeholder.</summary>
            public DXProjectImage ProjectImage { get { return projectImage ?? (projectImage = new DXProjectImage(0)); } set { projectImage = value; } }
            public DXObjectState.TImageStyle Style { get; set; }
            public SizeF TileSize { get; set; } = new SizeF(1f, 1f);
        }
        public class TComponentConfiguration : DXComponentConfiguration
        {
            public ulong IDMaskImage { get; set; }
        }

        public new TTemplateConfiguration TemplateConfiguration { get { return base.TemplateConfiguration as TTemplateConfiguration; } }
        public DXProjectImage CurrentProjectImage { get { return TemplateConfiguration?.ProjectImage; } }

        protected override void OnCreateSceneObject(DXObjectState state)
        {
            var image = CurrentProjectImage;
            if (image != null && Entity?.SceneObject != null)
                image.SetImageFor(Entity.SceneObject);
        }
    }
}
