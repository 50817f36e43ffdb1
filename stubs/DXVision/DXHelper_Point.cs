// Stand-in for the DXVision engine: point helpers (angles, distances, rotation, mapping between coordinate
// systems).
using System;
using System.Drawing;

namespace DXVision
{
    public static class DXHelper_Point
    {
        /// <summary>
        /// The angle in degrees (0..360, 0 along +X, growing towards +Y) for looking from one point to another,
        /// plus an offset.
        /// </summary>
        public static float AngleToLookAt(PointF from, PointF to, float offset)
        {
            double degrees = Math.Atan2(to.Y - from.Y, to.X - from.X) * 180.0 / Math.PI + offset;
            return DXMath.Mod((float)degrees, 360f);
        }

        public static float AngleToLookAt(PointF from, PointF to)
        {
            return AngleToLookAt(from, to, 0f);
        }

        public static float Distance(PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>The point rotated by angle degrees around center.</summary>
        public static PointF RotateAt(PointF center, PointF point, float angle)
        {
            double r = angle * Math.PI / 180.0;
            double cos = Math.Cos(r), sin = Math.Sin(r);
            float dx = point.X - center.X, dy = point.Y - center.Y;
            return new PointF((float)(center.X + dx * cos - dy * sin), (float)(center.Y + dx * sin + dy * cos));
        }

        /// <summary>The point given in the from rectangle, mapped to the same relative place in the to rectangle.</summary>
        public static PointF ChangeCoordinates(PointF point, RectangleF from, RectangleF to)
        {
            float fx = from.Width == 0 ? 0 : (point.X - from.X) / from.Width;
            float fy = from.Height == 0 ? 0 : (point.Y - from.Y) / from.Height;
            return new PointF(to.X + fx * to.Width, to.Y + fy * to.Height);
        }
    }
}
