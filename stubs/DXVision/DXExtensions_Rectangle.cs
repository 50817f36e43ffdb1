// Stand-in for the DXVision engine: extension methods on rectangles (areas as RectangleF, cell areas as Rectangle)
// and on cells: enlarging, scaling, centres and corners, random points, neighbour and adjacent cells.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DXVision
{
    public static class DXExtensions_Rectangle
    {
        public static Rectangle Enlarge(this Rectangle r, int margin) { return Enlarge(r, margin, margin); }
        public static Rectangle Enlarge(this Rectangle r, int dx, int dy) { return new Rectangle(r.X - dx, r.Y - dy, r.Width + 2 * dx, r.Height + 2 * dy); }
        public static RectangleF Enlarge(this RectangleF r, float margin) { return Enlarge(r, margin, margin); }
        public static RectangleF Enlarge(this RectangleF r, float dx, float dy) { return new RectangleF(r.X - dx, r.Y - dy, r.Width + 2 * dx, r.Height + 2 * dy); }

        /// <summary>The rectangle scaled by factor: around its centre, or else every coordinate multiplied.</summary>
        public static RectangleF Scale(this RectangleF r, float factor, bool fromCenter = false)
        {
            return DXHelper_Rectangle.Scale(r, factor, fromCenter);
        }

        /// <summary>The rectangle scaled by fx horizontally and fy vertically (around its centre, or from the origin).</summary>
        public static RectangleF Scale(this RectangleF r, float fx, float fy, bool fromCenter)
        {
            if (!fromCenter)
                return new RectangleF(r.X * fx, r.Y * fy, r.Width * fx, r.Height * fy);
            float w = r.Width * fx, h = r.Height * fy;
            return new RectangleF(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
        }

        public static Rectangle Scale(this Rectangle r, float factor, bool fromCenter = false)
        {
            return Rectangle.Round(DXHelper_Rectangle.Scale(r, factor, fromCenter));
        }

        public static PointF GetCenter(this RectangleF r) { return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2); }
        public static Point GetCenter(this Rectangle r) { return new Point(r.X + r.Width / 2, r.Y + r.Height / 2); }

        public static RectangleF SetCenter(this RectangleF r, PointF center) { return new RectangleF(center.X - r.Width / 2, center.Y - r.Height / 2, r.Width, r.Height); }
        public static Rectangle SetCenter(this Rectangle r, int x, int y) { return new Rectangle(x - r.Width / 2, y - r.Height / 2, r.Width, r.Height); }

        public static PointF GetTopCenter(this RectangleF r) { return new PointF(r.X + r.Width / 2, r.Top); }
        public static PointF GetBottomCenter(this RectangleF r) { return new PointF(r.X + r.Width / 2, r.Bottom); }
        public static PointF GetMiddleLeft(this RectangleF r) { return new PointF(r.Left, r.Y + r.Height / 2); }
        public static PointF GetMiddleRight(this RectangleF r) { return new PointF(r.Right, r.Y + r.Height / 2); }
        public static PointF GetTopRight(this RectangleF r) { return new PointF(r.Right, r.Top); }
        public static PointF GetBottomLeft(this RectangleF r) { return new PointF(r.Left, r.Bottom); }

        public static Point GetTopLeft(this Rectangle r) { return new Point(r.Left, r.Top); }
        public static Point GetTopRight(this Rectangle r) { return new Point(r.Right, r.Top); }
        public static Point GetBottomLeft(this Rectangle r) { return new Point(r.Left, r.Bottom); }
        public static Point GetBottomRight(this Rectangle r) { return new Point(r.Right, r.Bottom); }

        public static int MinDimension(this Rectangle r) { return Math.Min(r.Width, r.Height); }

        public static RectangleF FitInsideWithoutDeformation(this RectangleF r, RectangleF container) { return DXHelper_Rectangle.FitInsideWithoutDeformation(r, container); }

        public static RectangleF RectConstrainedTo(this RectangleF r, RectangleF bounds) { return DXHelper_Rectangle.RectConstrainedTo(r, bounds); }

        /// <summary>A random point inside the rectangle, margin away from its edges.</summary>
        public static PointF GetRandomPoint(this RectangleF r, float margin = 0f, Random random = null)
        {
            random = random ?? DXRandom.Global;
            return new PointF(r.X + margin + (float)random.NextDouble() * Math.Max(0, r.Width - 2 * margin),
                r.Y + margin + (float)random.NextDouble() * Math.Max(0, r.Height - 2 * margin));
        }

        /// <summary>A random cell of the area.</summary>
        public static Point GetRandomPoint(this Rectangle r, Random random)
        {
            random = random ?? DXRandom.Global;
            return new Point(r.X + random.Next(Math.Max(1, r.Width)), r.Y + random.Next(Math.Max(1, r.Height)));
        }

        /// <summary>Every cell of the area.</summary>
        public static IEnumerable<Point> GetAllPoints(this Rectangle r)
        {
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                    yield return new Point(x, y);
        }

        /// <summary>The cells just outside the area that touch it (by a side, or also by a corner).</summary>
        public static IEnumerable<Point> GetAdjacentCells(this Rectangle r, bool includeDiagonals = false)
        {
            for (int x = r.Left; x < r.Right; x++)
            {
                yield return new Point(x, r.Top - 1);
                yield return new Point(x, r.Bottom);
            }
            for (int y = r.Top; y < r.Bottom; y++)
            {
                yield return new Point(r.Left - 1, y);
                yield return new Point(r.Right, y);
            }
            if (includeDiagonals)
            {
                yield return new Point(r.Left - 1, r.Top - 1);
                yield return new Point(r.Right, r.Top - 1);
                yield return new Point(r.Left - 1, r.Bottom);
                yield return new Point(r.Right, r.Bottom);
            }
        }

        static readonly Point[] sideOffsets = { new Point(0, -1), new Point(1, 0), new Point(0, 1), new Point(-1, 0) };
        static readonly Point[] allOffsets = { new Point(0, -1), new Point(1, -1), new Point(1, 0), new Point(1, 1), new Point(0, 1), new Point(-1, 1), new Point(-1, 0), new Point(-1, -1) };

        /// <summary>The 4 (or with diagonals 8) cells around the cell.</summary>
        public static IEnumerable<Point> GetNeighbourPoints(this Point cell, bool includeDiagonals)
        {
            foreach (var offset in includeDiagonals ? allOffsets : sideOffsets)
                yield return new Point(cell.X + offset.X, cell.Y + offset.Y);
        }

        /// <summary>The cell itself followed by its neighbours.</summary>
        public static IEnumerable<Point> NearPoints(this Point cell, bool includeDiagonals)
        {
            yield return cell;
            foreach (var neighbour in GetNeighbourPoints(cell, includeDiagonals))
                yield return neighbour;
        }

        /// <summary>Cells in rings of growing distance (the larger of the x and y distances) around the centre.</summary>
        static IEnumerable<Point> Rings(Point center, bool includeCenter, int maxRing)
        {
            if (includeCenter)
                yield return center;
            for (int ring = 1; ring <= maxRing; ring++)
            {
                for (int x = -ring; x <= ring; x++)
                    yield return new Point(center.X + x, center.Y - ring);
                for (int y = -ring + 1; y <= ring; y++)
                    yield return new Point(center.X + ring, center.Y + y);
                for (int x = ring - 1; x >= -ring; x--)
                    yield return new Point(center.X + x, center.Y + ring);
                for (int y = ring - 1; y > -ring; y--)
                    yield return new Point(center.X - ring, center.Y + y);
            }
        }

        /// <summary>Rings walked before giving up when the callback never stops the walk.</summary>
        const int MaxRings = 4096;

        /// <summary>
        /// Walks the cells outward from the centre (including it when asked), ring after ring, while process
        /// returns true.
        /// </summary>
        public static void ProcessNearPoints(this Point center, bool includeCenter, Func<int, int, bool> process)
        {
            foreach (var p in Rings(center, includeCenter, MaxRings))
                if (!process(p.X, p.Y))
                    return;
        }

        public static void ProcessNearPoints(this Point center, bool includeCenter, Func<Point, bool> process)
        {
            foreach (var p in Rings(center, includeCenter, MaxRings))
                if (!process(p))
                    return;
        }

        /// <summary>
        /// Walks the cells of a grid of nCells x nCells outward from the centre (the centre first), ring after
        /// ring, until process returns stopWhen or the grid is covered.
        /// </summary>
        public static void ProcessNearPointsInArea(this Point center, int nCells, bool stopWhen, Func<int, int, bool> process)
        {
            int maxRing = Math.Max(Math.Max(center.X, nCells - 1 - center.X), Math.Max(center.Y, nCells - 1 - center.Y));
            foreach (var p in Rings(center, true, maxRing))
                if (p.X >= 0 && p.Y >= 0 && p.X < nCells && p.Y < nCells && process(p.X, p.Y) == stopWhen)
                    return;
        }
    }
}
