// Stand-in for the DXVision engine: extension methods on points (cells as Point, positions as PointF): vector
// arithmetic, distances, ranges, random jitter, rotation.
using System;
using System.Drawing;

namespace DXVision
{
    public static class DXExtensions_Point
    {
        public static Point Add(this Point p, int x, int y) { return new Point(p.X + x, p.Y + y); }
        public static Point Add(this Point p, Point other) { return new Point(p.X + other.X, p.Y + other.Y); }
        public static PointF Add(this PointF p, float x, float y) { return new PointF(p.X + x, p.Y + y); }
        public static PointF Add(this PointF p, float delta) { return new PointF(p.X + delta, p.Y + delta); }
        public static PointF Add(this PointF p, PointF other) { return new PointF(p.X + other.X, p.Y + other.Y); }

        public static Point Minus(this Point p, int x, int y) { return new Point(p.X - x, p.Y - y); }
        public static Point Minus(this Point p, Point other) { return new Point(p.X - other.X, p.Y - other.Y); }
        public static PointF Minus(this PointF p, PointF other) { return new PointF(p.X - other.X, p.Y - other.Y); }

        public static PointF Multiply(this PointF p, float factor) { return new PointF(p.X * factor, p.Y * factor); }
        public static PointF Multiply(this PointF p, float fx, float fy) { return new PointF(p.X * fx, p.Y * fy); }

        public static Point Divide(this Point p, int divisor) { return new Point(p.X / divisor, p.Y / divisor); }
        public static PointF Divide(this PointF p, float divisor) { return new PointF(p.X / divisor, p.Y / divisor); }

        public static float DistanceTo(this PointF a, PointF b) { return (float)Math.Sqrt(Distance2To(a, b)); }
        public static float DistanceTo(this Point a, Point b) { return (float)Math.Sqrt(Distance2To(a, b)); }
        public static float DistanceTo(this Point a, int x, int y) { return DistanceTo(a, new Point(x, y)); }

        /// <summary>The squared distance.</summary>
        public static float Distance2To(this PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            return dx * dx + dy * dy;
        }

        /// <summary>The squared distance between two cells.</summary>
        public static int Distance2To(this Point a, Point b)
        {
            int dx = b.X - a.X, dy = b.Y - a.Y;
            return dx * dx + dy * dy;
        }

        /// <summary>A quick whole-number estimate of the distance: the longer axis plus half the shorter.</summary>
        public static int DistanceFast(this Point a, Point b)
        {
            int dx = Math.Abs(b.X - a.X), dy = Math.Abs(b.Y - a.Y);
            return Math.Max(dx, dy) + Math.Min(dx, dy) / 2;
        }

        public static int DistanceFast(this Point a, int x, int y) { return DistanceFast(a, new Point(x, y)); }

        public static int DistanceManhattan(this Point a, Point b) { return Math.Abs(b.X - a.X) + Math.Abs(b.Y - a.Y); }

        public static int DistanceMaxAxis(this Point a, Point b) { return Math.Max(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)); }

        /// <summary>True when the other point is at most range away.</summary>
        public static bool InRange(this PointF a, PointF b, float range) { return Distance2To(a, b) <= range * range; }
        public static bool InRange(this Point a, Point b, float range) { return Distance2To(a, b) <= range * range; }
        /// <summary>True when the other point is between minRange and maxRange away.</summary>
        public static bool InRange(this Point a, Point b, float minRange, float maxRange)
        {
            int d2 = Distance2To(a, b);
            return d2 >= minRange * minRange && d2 <= maxRange * maxRange;
        }

        public static bool InRange(this Point a, int x, int y, float range) { return InRange(a, new Point(x, y), range); }

        /// <summary>True when the two cells touch by a corner only.</summary>
        public static bool IsInDiagonalWith(this Point a, Point b) { return Math.Abs(b.X - a.X) == 1 && Math.Abs(b.Y - a.Y) == 1; }

        /// <summary>
        /// A random point around p: within radius (in a circle, or in a square when inCircle is false), or exactly
        /// at radius when onBorder.
        /// </summary>
        public static PointF GetRandom(this PointF p, float radius, bool onBorder = false, bool inCircle = true)
        {
            var random = DXRandom.Global;
            if (inCircle || onBorder)
            {
                double angle = random.NextDouble() * Math.PI * 2;
                double r = onBorder ? radius : radius * Math.Sqrt(random.NextDouble());
                return new PointF(p.X + (float)(Math.Cos(angle) * r), p.Y + (float)(Math.Sin(angle) * r));
            }
            return new PointF(p.X + random.NextFloatSigned() * radius, p.Y + random.NextFloatSigned() * radius);
        }

        /// <summary>A random point within radius of p, drawn from the given generator.</summary>
        public static PointF GetRandom(this PointF p, float radius, Random random)
        {
            random = random ?? DXRandom.Global;
            double angle = random.NextDouble() * Math.PI * 2;
            double r = radius * Math.Sqrt(random.NextDouble());
            return new PointF(p.X + (float)(Math.Cos(angle) * r), p.Y + (float)(Math.Sin(angle) * r));
        }

        /// <summary>A random point in the rectangle of half sides rx, ry around p.</summary>
        public static PointF GetRandom(this PointF p, float rx, float ry)
        {
            return new PointF(p.X + DXRandom.Global.NextFloatSigned() * rx, p.Y + DXRandom.Global.NextFloatSigned() * ry);
        }

        public static float Length(this PointF v) { return (float)Math.Sqrt(LengthSquared(v)); }
        public static float LengthSquared(this PointF v) { return v.X * v.X + v.Y * v.Y; }
        public static bool LengthLowerThan(this PointF v, float length) { return LengthSquared(v) < length * length; }
        public static bool LengthGreaterOrEqualThan(this PointF v, float length) { return LengthSquared(v) >= length * length; }

        /// <summary>The vector with length 1 (the zero vector stays zero).</summary>
        public static PointF Normalize(this PointF v)
        {
            float length = (float)Math.Sqrt(LengthSquared(v));
            return length == 0 ? v : new PointF(v.X / length, v.Y / length);
        }

        public static PointF GetMiddlePointWith(this PointF a, PointF b) { return new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2); }

        /// <summary>The vector turned by angle degrees (whole-degree sine table).</summary>
        public static PointF RotateFast(this PointF v, float angle)
        {
            int degrees = (int)Math.Round(angle);
            float cos = DXMath.Cos(degrees), sin = DXMath.Sin(degrees);
            return new PointF(v.X * cos - v.Y * sin, v.X * sin + v.Y * cos);
        }

        /// <summary>The point turned by angle degrees around center.</summary>
        public static PointF RotateFastAt(this PointF p, float angle, PointF center)
        {
            return Add(RotateFast(Minus(p, center), angle), center);
        }
    }
}
