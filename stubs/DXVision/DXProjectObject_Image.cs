// Stand-in for the DXVision engine: an object of a project clip that shows a project image.
namespace DXVision
{
    public class DXProjectObject_Image : DXProjectObject
    {
        public DXProjectObject_Image(ulong id, string name, DXProjectImage projectImage) : base(id, name)
        {
            ProjectImage = projectImage;
        }

        public DXProjectImage ProjectImage { get; set; }

        public DXObject.TBlendMode BlendMode { get; set; }
    }
}
