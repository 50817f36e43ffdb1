// Stand-in for the DXVision engine: triangle helpers.
using System.Drawing;

namespace DXVision
{
    public static class DXHelper_Triangle
    {
        /// <summary>True when the point lies inside the triangle a, b, c or on its edges.</summary>
        public static bool Contains(PointF point, PointF a, PointF b, PointF c)
        {
            float d1 = Side(point, a, b), d2 = Side(point, b, c), d3 = Side(point, c, a);
            bool negative = d1 < 0 || d2 < 0 || d3 < 0;
            bool positive = d1 > 0 || d2 > 0 || d3 > 0;
            return !(negative && positive);
        }

        static float Side(PointF p, PointF a, PointF b)
        {
            return (p.X - b.X) * (a.Y - b.Y) - (a.X - b.X) * (p.Y - b.Y);
        }
    }
}
