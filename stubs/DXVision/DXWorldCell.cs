// Stand-in for the DXVision engine: one cell of the world grid, interchangeable with its Point.
using System.Drawing;

namespace DXVision
{
    public struct DXWorldCell
    {
        public DXWorldCell(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }

        public static implicit operator DXWorldCell(Point p)
        {
            return new DXWorldCell(p.X, p.Y);
        }
        public static implicit operator Point(DXWorldCell c)
        {
            return new Point(c.X, c.Y);
        }
    }
}
