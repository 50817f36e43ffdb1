// Stand-in for the DXVision engine: bitmap helpers (filled rectangles, JPEG saving, fast pixel access).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace DXVision
{
    public static class DXHelper_Image
    {
        public enum TypeOfFill
        {
            Horizontal,
            Circular,
        }

        public enum TypeOfBorder
        {
            None,
            Solid,
        }

        /// <summary>What is known of an image's transparency.</summary>
        public enum TransparencyData
        {
            Opaque,
            Transparent,
        }

        /// <summary>A bitmap of that size filled with one colour, with a one-pixel border of another.</summary>
        public static Bitmap RectBitmap(Size size, Color fillColor, Color borderColor)
        {
            return RectBitmap(size, TypeOfFill.Horizontal, fillColor, fillColor, TypeOfBorder.Solid, borderColor, borderColor, 1);
        }

        /// <summary>A bitmap of that size filled with a gradient from one colour to another, without border.</summary>
        public static Bitmap RectBitmap(Size size, TypeOfFill fill, Color color1, Color color2)
        {
            return RectBitmap(size, fill, color1, color2, TypeOfBorder.None, Color.Transparent, Color.Transparent, 0);
        }

        /// <summary>A bitmap of that size filled with a gradient (left to right, or centre to edge) and an optional
        /// border of the given width.</summary>
        public static Bitmap RectBitmap(Size size, TypeOfFill fill, Color color1, Color color2, TypeOfBorder border, Color borderColor1, Color borderColor2, int borderWidth)
        {
            var bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height), PixelFormat.Format32bppArgb);
            var area = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                if (fill == TypeOfFill.Circular)
                {
                    using (var path = new GraphicsPath())
                    {
                        path.AddEllipse(area);
                        using (var brush = new PathGradientBrush(path) { CenterColor = color1, SurroundColors = new[] { color2 } })
                        {
                            using (var back = new SolidBrush(color2))
                                g.FillRectangle(back, area);
                            g.FillPath(brush, path);
                        }
                    }
                }
                else
                {
                    using (var brush = new LinearGradientBrush(area, color1, color2, LinearGradientMode.Horizontal))
                        g.FillRectangle(brush, area);
                }
                if (border != TypeOfBorder.None && borderWidth > 0)
                {
                    using (var brush = new LinearGradientBrush(area, borderColor1, borderColor2, LinearGradientMode.Vertical))
                    using (var pen = new Pen(brush, borderWidth) { Alignment = PenAlignment.Inset })
                        g.DrawRectangle(pen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
                }
            }
            return bitmap;
        }

        /// <summary>Saves the image as a JPEG file of the given quality (0-100).</summary>
        public static void SaveToJPG(string fileName, Image image, long quality)
        {
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (var parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                image.Save(fileName, codec, parameters);
            }
        }

        /// <summary>Fast pixel access to a bitmap: LockBits copies its pixels out, UnlockBits writes them back.</summary>
        public class LockBitmap
        {
            readonly Bitmap source;
            BitmapData data;
            int[] pixels;

            public LockBitmap(Bitmap source)
            {
                this.source = source;
            }

            public void LockBits()
            {
                var area = new Rectangle(0, 0, source.Width, source.Height);
                data = source.LockBits(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                pixels = new int[source.Width * source.Height];
                for (int y = 0; y < source.Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * source.Width, source.Width);
            }

            public void UnlockBits()
            {
                for (int y = 0; y < source.Height; y++)
                    Marshal.Copy(pixels, y * source.Width, data.Scan0 + y * data.Stride, source.Width);
                source.UnlockBits(data);
                data = null;
                pixels = null;
            }

            public Color GetPixel(int x, int y)
            {
                return Color.FromArgb(pixels[Index(x, y)]);
            }

            public void SetPixel(int x, int y, Color color)
            {
                pixels[Index(x, y)] = color.ToArgb();
            }

            /// <summary>Sets every pixel of the area (the part of it inside the bitmap) to the colour.</summary>
            public void SetRectangle(Rectangle area, Color color)
            {
                var inside = Rectangle.Intersect(area, new Rectangle(0, 0, source.Width, source.Height));
                int argb = color.ToArgb();
                for (int y = inside.Top; y < inside.Bottom; y++)
                    for (int x = inside.Left; x < inside.Right; x++)
                        pixels[Index(x, y)] = argb;
            }

            int Index(int x, int y)
            {
                if (pixels == null)
                    throw new InvalidOperationException("LockBits must be called first.");
                if (x < 0 || y < 0 || x >= source.Width || y >= source.Height)
                    throw new ArgumentOutOfRangeException(x < 0 || x >= source.Width ? nameof(x) : nameof(y));
                return y * source.Width + x;
            }
        }
    }
}
