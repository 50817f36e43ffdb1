// Stand-in for the DXVision engine: smooth curves through points (cardinal splines) and curve objects made of
// small marker children laid along them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public static class DXHelper_Curve
    {
        /// <summary>The point at t (0..1) of the smooth curve through all the points (a Catmull-Rom spline).</summary>
        public static PointF GetPoint(List<PointF> points, float t)
        {
            return GetPoint(points, t, 0.5f);
        }

        static PointF GetPoint(List<PointF> points, float t, float tension)
        {
            if (points.Count == 0)
                return PointF.Empty;
            if (points.Count == 1)
                return points[0];
            int segments = points.Count - 1;
            float position = DXMath.Limit(0f, t, 1f) * segments;
            int i = Math.Min(segments - 1, (int)position);
            float u = position - i;
            PointF p0 = points[Math.Max(0, i - 1)], p1 = points[i], p2 = points[i + 1], p3 = points[Math.Min(segments, i + 2)];
            return new PointF(Cardinal(p0.X, p1.X, p2.X, p3.X, u, tension), Cardinal(p0.Y, p1.Y, p2.Y, p3.Y, u, tension));
        }

        static float Cardinal(float p0, float p1, float p2, float p3, float u, float tension)
        {
            float m1 = tension * (p2 - p0), m2 = tension * (p3 - p1);
            float u2 = u * u, u3 = u2 * u;
            return (2 * u3 - 3 * u2 + 1) * p1 + (u3 - 2 * u2 + u) * m1 + (-2 * u3 + 3 * u2) * p2 + (u3 - u2) * m2;
        }

        /// <summary>
        /// An object (placed at 0,0 in the coordinates of the points) holding one child square of side width per
        /// sample of the curve, pointsPerSegment samples between two given points, turned along the curve and
        /// showing the image.
        /// </summary>
        public static DXObject CreateCurve(List<PointF> points, int pointsPerSegment, float width, DXImage image, float tension)
        {
            var curve = new DXObject();
            int samples = Math.Max(1, (points.Count - 1) * pointsPerSegment);
            var path = new List<PointF>();
            for (int i = 0; i <= samples; i++)
                path.Add(GetPoint(points, (float)i / samples, tension));
            float right = path.Count == 0 ? 0 : path.Max(p => p.X) + width / 2;
            float bottom = path.Count == 0 ? 0 : path.Max(p => p.Y) + width / 2;
            curve.Area = new RectangleF(0, 0, Math.Max(0, right), Math.Max(0, bottom));
            for (int i = 0; i < path.Count; i++)
            {
                var marker = new DXObject();
                marker.Area = new RectangleF(path[i].X - width / 2, path[i].Y - width / 2, width, width);
                var next = path[Math.Min(path.Count - 1, i + 1)];
                var previous = path[Math.Max(0, i - 1)];
                marker.Angle = DXHelper_Point.AngleToLookAt(previous, next);
                marker.Image = image;
                curve.AddObject(marker);
            }
            return curve;
        }
    }
}
