// Stand-in for the DXVision engine: one frame of a sprite atlas (its area in the sheet, its untrimmed size and offset).
using System.Drawing;

namespace DXVision
{
    public class DXAtlasImageInfo
    {
        public string Name;
        /// <summary>Area of the frame in the atlas image.</summary>
        public Rectangle ImageArea;
        /// <summary>Size of the frame before trimming, at (0,0).</summary>
        public Rectangle OriginalArea;
        /// <summary>Area of the trimmed frame inside the untrimmed one.</summary>
        public Rectangle AreaInParent;
        public Point Offset;
        public float OriginalRatioX;
        public float OriginalRatioY;
        /// <summary>Area as fractions of the atlas image (null: use <see cref="ImageArea"/>).</summary>
        public RectangleF? ImageAreaFactor;
        /// <summary>The atlas image the frame is cut from.</summary>
        internal DXImage Image;

        /// <summary>Shows this frame on the object: the atlas image and the frame's area of it.</summary>
        public void SetImageFor(DXObject obj)
        {
            if (obj == null)
                return;
            if (Image != null)
                obj.Image = Image;
            obj.ImageArea = ImageArea;
            obj.ImageAreaFactor = ImageAreaFactor;
        }
    }
}
