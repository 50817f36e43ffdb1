// Stand-in for the DXVision engine: a component that shows a project clip as the entity's scene object.
namespace DXVision
{
    public class DXComponentClip : DXComponent
    {
        public class TTemplateConfiguration : DXTemplateConfiguration
        {
            DXProjectClip projectClip;

            /// <summary>The clip shown; a template whose clip is not configured shows a blank placeholder clip.</summary>
            public DXProjectClip ProjectClip { get { return projectClip ?? (projectClip = new DXProjectClip(0)); } set { projectClip = value; } }
        }

        public new TTemplateConfiguration TemplateConfiguration { get { return base.TemplateConfiguration as TTemplateConfiguration; } }
        /// <summary>When not 0, the id of the clip to show instead of the template's.</summary>
        public ulong IDSpecificClip { get; set; }
    }
}
