// Stand-in for the DXVision engine: linear interpolation of numbers, points, sizes, rectangles and angles
// (factor 0 gives the first value, 1 the second).
using System.Drawing;

namespace DXVision
{
    public static class DXHelper_Interpolator
    {
        public static float Interpolate(float a, float b, float factor) { return a + (b - a) * factor; }

        public static PointF Interpolate(PointF a, PointF b, float factor)
        {
            return new PointF(Interpolate(a.X, b.X, factor), Interpolate(a.Y, b.Y, factor));
        }

        public static SizeF Interpolate(SizeF a, SizeF b, float factor)
        {
            return new SizeF(Interpolate(a.Width, b.Width, factor), Interpolate(a.Height, b.Height, factor));
        }

        public static RectangleF Interpolate(RectangleF a, RectangleF b, float factor)
        {
            return new RectangleF(Interpolate(a.Location, b.Location, factor), Interpolate(a.Size, b.Size, factor));
        }

        /// <summary>Interpolates between two angles in degrees along the shorter turn.</summary>
        public static float InterpolateAngle(float a, float b, float factor)
        {
            return DXMath.Mod(a + DXHelper_Angle.Distance(a, b) * factor, 360f);
        }
    }
}
