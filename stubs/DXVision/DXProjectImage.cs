// Stand-in for the DXVision engine: an image of the project gallery; here a blank placeholder image.
using System.Drawing;

namespace DXVision
{
    public class DXProjectImage : DXProjectElement
    {
        /// <summary>Side of the blank placeholder images, in pixels.</summary>
        internal const int PlaceholderSide = 64;

        DXImage image;

        public DXProjectImage(ulong id) : base(id)
        {
        }

        /// <summary>The project category the image belongs to (placeholders: the project's nameless category).</summary>
        public DXProjectCategory Category { get; set; }

        public string CategoryName
        {
            get { return Category?.Name ?? string.Empty; }
        }

        /// <summary>The image; a blank placeholder made on first use.</summary>
        public DXImage Image
        {
            get
            {
                if (image == null)
                    image = DXImage.Blank(PlaceholderSide, PlaceholderSide);
                return image;
            }
        }

        /// <summary>Part of <see cref="Image"/> this gallery entry covers; null for the whole image.</summary>
        public Rectangle? ImageArea { get; set; }

        public Size Size
        {
            get { return ImageArea.HasValue ? ImageArea.Value.Size : Image.Size; }
        }

        public int Width
        {
            get { return Size.Width; }
        }

        public int Height
        {
            get { return Size.Height; }
        }

        /// <summary>Shows this image on the object: its image and the area of it.</summary>
        public void SetImageFor(DXObject obj)
        {
            if (obj == null)
                return;
            obj.Image = Image;
            obj.ImageArea = ImageArea;
            obj.ImageAreaFactor = null;
        }
    }
}
