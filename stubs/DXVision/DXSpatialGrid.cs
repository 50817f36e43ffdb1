// Stand-in for the DXVision engine: a spatial index of elements by cell area, in square buckets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXSpatialGrid
    {
        readonly int bucketSize;
        readonly Dictionary<Point, HashSet<IDXSpatialGridElement>> buckets = new Dictionary<Point, HashSet<IDXSpatialGridElement>>();
        readonly Dictionary<IDXSpatialGridElement, Rectangle> areas = new Dictionary<IDXSpatialGridElement, Rectangle>();

        public DXSpatialGrid(Rectangle area, int bucketSize)
        {
            Area = area;
            this.bucketSize = Math.Max(1, bucketSize);
        }

        public Rectangle Area { get; private set; }

        IEnumerable<Point> Buckets(Rectangle r)
        {
            int x0 = (int)Math.Floor((double)r.Left / bucketSize), y0 = (int)Math.Floor((double)r.Top / bucketSize);
            int x1 = (int)Math.Floor((double)(r.Right - 1) / bucketSize), y1 = (int)Math.Floor((double)(r.Bottom - 1) / bucketSize);
            for (int x = x0; x <= x1; x++)
                for (int y = y0; y <= y1; y++)
                    yield return new Point(x, y);
        }

        public void Add(IDXSpatialGridElement element)
        {
            if (element == null)
                return;
            Remove(element);
            var r = element.SpatialArea;
            areas[element] = r;
            foreach (var b in Buckets(r))
            {
                if (!buckets.TryGetValue(b, out var set))
                    buckets[b] = set = new HashSet<IDXSpatialGridElement>();
                set.Add(element);
            }
        }
        public void Remove(IDXSpatialGridElement element)
        {
            if (element == null || !areas.TryGetValue(element, out var r))
                return;
            foreach (var b in Buckets(r))
                if (buckets.TryGetValue(b, out var set))
                    set.Remove(element);
            areas.Remove(element);
        }
        public void Clear()
        {
            buckets.Clear();
            areas.Clear();
        }
        /// <summary>The elements whose area overlaps the cell area.</summary>
        public List<IDXSpatialGridElement> GetElementsAtCellArea(Rectangle area)
        {
            var result = new HashSet<IDXSpatialGridElement>();
            foreach (var b in Buckets(area))
                if (buckets.TryGetValue(b, out var set))
                    foreach (var e in set)
                        if (areas[e].IntersectsWith(area))
                            result.Add(e);
            return result.ToList();
        }
    }
}
