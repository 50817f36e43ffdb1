// Stand-in for the DXVision engine: a frame drawn from a project image whose corners keep their size when the frame
// is resized (a nine-part frame; here the image is only kept).
namespace DXVision
{
    public class DXSmartFrame : DXObject
    {
        public DXSmartFrame(DXImage image)
        {
            Image = image;
        }
    }
}
