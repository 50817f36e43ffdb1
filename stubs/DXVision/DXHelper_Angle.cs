// Stand-in for the DXVision engine: angle helpers.
namespace DXVision
{
    public static class DXHelper_Angle
    {
        /// <summary>The signed turn in degrees (-180..180) that takes angle from to angle to: positive means increasing the angle.</summary>
        public static int Distance(int from, int to)
        {
            int d = DXMath.Mod(to - from, 360);
            return d > 180 ? d - 360 : d;
        }

        public static float Distance(float from, float to)
        {
            float d = DXMath.Mod(to - from, 360f);
            return d > 180f ? d - 360f : d;
        }
    }
}
