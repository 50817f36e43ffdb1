// Stand-in for the DXVision engine: reads image files into bitmaps (a missing art file gives a blank placeholder).
using System.Drawing;
using System.IO;

namespace DXVision
{
    public static class DXImageFile
    {
        /// <summary>Side of the blank bitmap given for a missing file.</summary>
        const int PlaceholderSide = 32;

        /// <summary>The file's pixels as a bitmap that does not keep the file open; blank when the file is missing.</summary>
        public static Bitmap GetBitmapFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                return new Bitmap(PlaceholderSide, PlaceholderSide);
            using (var fromFile = new Bitmap(fileName))
                return new Bitmap(fromFile);
        }
    }
}
