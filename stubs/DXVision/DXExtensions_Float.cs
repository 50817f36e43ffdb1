// Stand-in for the DXVision engine: extension methods on fractional numbers (limits, texts as percentages).
using System;

namespace DXVision
{
    public static class DXExtensions_Float
    {
        /// <summary>The value kept between min and max.</summary>
        public static float Limit(this float value, float min, float max) { return DXMath.Limit(min, value, max); }

        /// <summary>The fraction as a whole percentage: 0.25 gives "25%".</summary>
        public static string ToStringPercentaje(this float value) { return (int)Math.Round(value * 100) + "%"; }

        /// <summary>The fraction as a signed percentage: 0.25 gives "+25%".</summary>
        public static string ToStringSignedPercentaje(this float value) { return DXExtensions_Int.ToStringSigned((int)Math.Round(value * 100)) + "%"; }
    }
}
