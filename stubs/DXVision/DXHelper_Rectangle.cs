// Stand-in for the DXVision engine: rectangle helpers (from a centre, scaled, fitted, constrained, containing points,
// mapped between coordinate systems, cells inside, segment intersection).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public static class DXHelper_Rectangle
    {
        /// <summary>The square of side size (cells) centred on the cell.</summary>
        public static Rectangle FromCenter(Point center, int size)
        {
            return new Rectangle(center.X - size / 2, center.Y - size / 2, size, size);
        }

        public static RectangleF FromCenter(PointF center, float width, float height)
        {
            return new RectangleF(center.X - width / 2, center.Y - height / 2, width, height);
        }

        public static RectangleF FromCenter(PointF center, float size)
        {
            return FromCenter(center, size, size);
        }

        /// <summary>The rectangle scaled by factor: around its centre, or else every coordinate multiplied (from the origin).</summary>
        public static RectangleF Scale(RectangleF area, float factor, bool fromCenter)
        {
            if (!fromCenter)
                return new RectangleF(area.X * factor, area.Y * factor, area.Width * factor, area.Height * factor);
            float w = area.Width * factor, h = area.Height * factor;
            return new RectangleF(area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
        }

        /// <summary>The largest rectangle with the shape of area that fits inside container, centred in it.</summary>
        public static RectangleF FitInsideWithoutDeformation(RectangleF area, RectangleF container)
        {
            if (area.Width <= 0 || area.Height <= 0)
                return new RectangleF(container.X + container.Width / 2, container.Y + container.Height / 2, 0, 0);
            float factor = Math.Min(container.Width / area.Width, container.Height / area.Height);
            float w = area.Width * factor, h = area.Height * factor;
            return new RectangleF(container.X + (container.Width - w) / 2, container.Y + (container.Height - h) / 2, w, h);
        }

        /// <summary>The rectangle moved (and shrunk if it is larger) so that it lies inside bounds.</summary>
        public static RectangleF RectConstrainedTo(RectangleF area, RectangleF bounds)
        {
            float w = Math.Min(area.Width, bounds.Width), h = Math.Min(area.Height, bounds.Height);
            float x = DXMath.Limit(bounds.Left, area.X, bounds.Right - w);
            float y = DXMath.Limit(bounds.Top, area.Y, bounds.Bottom - h);
            return new RectangleF(x, y, w, h);
        }

        public static Rectangle RectConstrainedTo(Rectangle area, Rectangle bounds)
        {
            int w = Math.Min(area.Width, bounds.Width), h = Math.Min(area.Height, bounds.Height);
            int x = DXMath.Limit(bounds.Left, area.X, bounds.Right - w);
            int y = DXMath.Limit(bounds.Top, area.Y, bounds.Bottom - h);
            return new Rectangle(x, y, w, h);
        }

        /// <summary>The smallest rectangle containing every point (cells: one past the last point).</summary>
        public static Rectangle RectContaining(Point[] points)
        {
            if (points == null || points.Length == 0)
                return Rectangle.Empty;
            int minX = points.Min(p => p.X), minY = points.Min(p => p.Y);
            return Rectangle.FromLTRB(minX, minY, points.Max(p => p.X) + 1, points.Max(p => p.Y) + 1);
        }

        public static RectangleF RectContaining(PointF[] points)
        {
            if (points == null || points.Length == 0)
                return RectangleF.Empty;
            return RectangleF.FromLTRB(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
        }

        public static RectangleF RectContaining(RectangleF[] areas)
        {
            if (areas == null || areas.Length == 0)
                return RectangleF.Empty;
            return RectangleF.FromLTRB(areas.Min(a => a.Left), areas.Min(a => a.Top), areas.Max(a => a.Right), areas.Max(a => a.Bottom));
        }

        /// <summary>The rectangle given in the from system, mapped into the to system.</summary>
        public static RectangleF ChangeCoordinates(RectangleF area, RectangleF from, RectangleF to)
        {
            PointF topLeft = DXHelper_Point.ChangeCoordinates(area.Location, from, to);
            float fx = from.Width == 0 ? 0 : to.Width / from.Width, fy = from.Height == 0 ? 0 : to.Height / from.Height;
            return new RectangleF(topLeft.X, topLeft.Y, area.Width * fx, area.Height * fy);
        }

        /// <summary>A part of the rectangle, cut by the given fractions of its size from each side.</summary>
        public static RectangleF GetSubRectangle(RectangleF area, float left, float top, float right, float bottom)
        {
            return RectangleF.FromLTRB(area.Left + area.Width * left, area.Top + area.Height * top,
                area.Right - area.Width * right, area.Bottom - area.Height * bottom);
        }

        /// <summary>The point of the rectangle nearest to the given point.</summary>
        public static Point GetNearestPointTo(Rectangle area, Point point)
        {
            return new Point(DXMath.Limit(area.Left, point.X, area.Right - 1), DXMath.Limit(area.Top, point.Y, area.Bottom - 1));
        }

        /// <summary>Calls process(x, y) for each cell of the area inside a grid of nCells x nCells.</summary>
        public static void ProcessCells(Rectangle area, int nCells, Action<int, int> process)
        {
            int x0 = Math.Max(0, area.Left), y0 = Math.Max(0, area.Top);
            int x1 = Math.Min(nCells, area.Right), y1 = Math.Min(nCells, area.Bottom);
            for (int x = x0; x < x1; x++)
                for (int y = y0; y < y1; y++)
                    process(x, y);
        }
        /// <summary>Like ProcessCells, but stops at the first cell for which process returns false.</summary>
        public static void ProcessCells(Rectangle area, int nCells, Func<int, int, bool> process)
        {
            int x0 = Math.Max(0, area.Left), y0 = Math.Max(0, area.Top);
            int x1 = Math.Min(nCells, area.Right), y1 = Math.Min(nCells, area.Bottom);
            for (int x = x0; x < x1; x++)
                for (int y = y0; y < y1; y++)
                    if (!process(x, y))
                        return;
        }

        /// <summary>True when the segment from a to b crosses or touches the rectangle (Liang-Barsky clipping).</summary>
        public static bool IntersectWithSegment(RectangleF area, PointF a, PointF b)
        {
            float t0 = 0, t1 = 1, dx = b.X - a.X, dy = b.Y - a.Y;
            float[] p = { -dx, dx, -dy, dy };
            float[] q = { a.X - area.Left, area.Right - a.X, a.Y - area.Top, area.Bottom - a.Y };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0)
                        return false;
                    continue;
                }
                float t = q[i] / p[i];
                if (p[i] < 0) { if (t > t1) return false; if (t > t0) t0 = t; }
                else { if (t < t0) return false; if (t < t1) t1 = t; }
            }
            return true;
        }
    }
}
