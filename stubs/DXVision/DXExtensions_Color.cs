// Stand-in for the DXVision engine: extension methods on colours (the same hue with another brightness or saturation).
using System;
using System.Drawing;

namespace DXVision
{
    public static class DXExtensions_Color
    {
        /// <summary>The colour with its lightness (HSL, 0..1) set to brightness.</summary>
        public static Color SetBrightness(this Color color, float brightness)
        {
            return FromHsl(color.A, color.GetHue(), color.GetSaturation(), DXMath.Limit(0f, brightness, 1f));
        }

        /// <summary>The colour with its saturation (HSL, 0..1) set.</summary>
        public static Color SetSaturation(this Color color, float saturation)
        {
            return FromHsl(color.A, color.GetHue(), DXMath.Limit(0f, saturation, 1f), color.GetBrightness());
        }

        static Color FromHsl(int alpha, float hue, float saturation, float lightness)
        {
            float c = (1 - Math.Abs(2 * lightness - 1)) * saturation;
            float h = hue / 60f;
            float x = c * (1 - Math.Abs(h % 2 - 1));
            float r = 0, g = 0, b = 0;
            if (h < 1) { r = c; g = x; }
            else if (h < 2) { r = x; g = c; }
            else if (h < 3) { g = c; b = x; }
            else if (h < 4) { g = x; b = c; }
            else if (h < 5) { r = x; b = c; }
            else { r = c; b = x; }
            float m = lightness - c / 2;
            return Color.FromArgb(alpha, ToByte(r + m), ToByte(g + m), ToByte(b + m));
        }

        static int ToByte(float v) { return (int)Math.Round(DXMath.Limit(0f, v, 1f) * 255); }
    }
}
