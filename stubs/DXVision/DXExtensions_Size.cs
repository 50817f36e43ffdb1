// Stand-in for the DXVision engine: extension methods on sizes (scaling, squares, dimensions, random variation).
using System;
using System.Drawing;

namespace DXVision
{
    public static class DXExtensions_Size
    {
        public static SizeF Scale(this SizeF size, float factor) { return new SizeF(size.Width * factor, size.Height * factor); }
        public static Size Scale(this Size size, float factor) { return new Size((int)Math.Round(size.Width * factor), (int)Math.Round(size.Height * factor)); }

        /// <summary>A square size with the given side.</summary>
        public static SizeF Set(this SizeF size, float side) { return new SizeF(side, side); }
        public static Size Set(this Size size, int side) { return new Size(side, side); }

        /// <summary>The size scaled (keeping its shape) so that its larger side is maxDimension.</summary>
        public static SizeF SetMaxDimension(this SizeF size, float maxDimension)
        {
            float max = Math.Max(size.Width, size.Height);
            return max <= 0 ? size : Scale(size, maxDimension / max);
        }

        public static SizeF Add(this SizeF size, float delta) { return new SizeF(size.Width + delta, size.Height + delta); }
        public static Size Add(this Size size, int width, int height) { return new Size(size.Width + width, size.Height + height); }

        public static int GetMaxDimension(this Size size) { return Math.Max(size.Width, size.Height); }
        public static float GetMaxDimension(this SizeF size) { return Math.Max(size.Width, size.Height); }
        public static float GetMinDimension(this SizeF size) { return Math.Min(size.Width, size.Height); }
        public static int GetSurfaceArea(this Size size) { return size.Width * size.Height; }

        /// <summary>The size scaled by a random factor between 1 - variation and 1 + variation.</summary>
        public static SizeF GetRandom(this SizeF size, float variation, Random random = null)
        {
            float factor = 1f + variation * (float)((random ?? DXRandom.Global).NextDouble() * 2.0 - 1.0);
            return Scale(size, factor);
        }
    }
}
