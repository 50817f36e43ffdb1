// Stand-in for the DXVision engine: an image made from a bitmap the program holds (and disposes with the image).
using System.Drawing;

namespace DXVision
{
    public class DXImageBitmap : DXImage
    {
        public DXImageBitmap(Bitmap bitmap) : base(bitmap)
        {
        }
    }
}
