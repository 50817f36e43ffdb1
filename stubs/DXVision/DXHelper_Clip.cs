// Stand-in for the DXVision engine: ready-made animation clips.
using System.Drawing;

namespace DXVision
{
    public static class DXHelper_Clip
    {
        /// <summary>A clip that shakes an object's area sideways: each of the <paramref name="vibrations"/> moves it
        /// right, then left, by <paramref name="amplitudeFactor"/> of its width and back, in
        /// <paramref name="millisecondsPerVibration"/>.</summary>
        public static DXClip VibrationHorizontal(RectangleF area, float amplitudeFactor, int vibrations, int millisecondsPerVibration, bool loop)
        {
            var clip = new DXClip(null, loop, false);
            float dx = area.Width * amplitudeFactor;
            RectangleF right = area, left = area;
            right.X += dx;
            left.X -= dx;
            int quarter = millisecondsPerVibration / 4;
            int half = millisecondsPerVibration / 2;
            int rest = millisecondsPerVibration - quarter - half;
            for (int i = 0; i < vibrations; i++)
            {
                clip.NewTransition(quarter).RangeArea = new DXRange<RectangleF?>(area, right);
                clip.NewTransition(half).RangeArea = new DXRange<RectangleF?>(right, left);
                clip.NewTransition(rest).RangeArea = new DXRange<RectangleF?>(left, area);
            }
            return clip;
        }
    }
}
