// Stand-in for the DXVision engine: visits the cells of a grid inside a circle.
using System;
using System.Drawing;

namespace DXVision
{
    public static class DXHelper_Circle
    {
        /// <summary>Calls process(x, y) for each cell of the nCells x nCells grid whose centre lies within radius of the centre cell.</summary>
        public static void ProcessCells(Point center, float radius, int nCells, Action<int, int> process)
        {
            Process(center, radius, nCells, (x, y) => { process(x, y); return true; });
        }

        /// <summary>Like ProcessCells, but stops at the first cell for which process returns false.</summary>
        public static void ProcessCells(Point center, float radius, int nCells, Func<int, int, bool> process)
        {
            Process(center, radius, nCells, process);
        }

        /// <summary>Like ProcessCells with half a cell more radius, so the edge of a small circle looks rounder.</summary>
        public static void ProcessCellsMoreRounded(Point center, float radius, int nCells, Action<int, int> process)
        {
            Process(center, radius + 0.5f, nCells, (x, y) => { process(x, y); return true; });
        }

        static void Process(Point center, float radius, int nCells, Func<int, int, bool> process)
        {
            int r = (int)Math.Ceiling(radius);
            float r2 = radius * radius;
            for (int x = Math.Max(0, center.X - r); x <= Math.Min(nCells - 1, center.X + r); x++)
            {
                int dx = x - center.X;
                for (int y = Math.Max(0, center.Y - r); y <= Math.Min(nCells - 1, center.Y + r); y++)
                {
                    int dy = y - center.Y;
                    if (dx * dx + dy * dy <= r2 && !process(x, y))
                        return;
                }
            }
        }
    }
}
