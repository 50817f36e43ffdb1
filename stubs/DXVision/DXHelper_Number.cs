// Stand-in for the DXVision engine: number helpers (parsing decimals written with a point or a comma, powers of
// two, rounding a number to two significant digits).
using System;
using System.Globalization;

namespace DXVision
{
    public static class DXHelper_Number
    {
        /// <summary>Spanish number format: the comma is the decimal separator.</summary>
        public static readonly CultureInfo SpanishCulture = CreateSpanishCulture();

        static CultureInfo CreateSpanishCulture()
        {
            CultureInfo culture;
            try { culture = (CultureInfo)new CultureInfo("es-ES").Clone(); }
            catch (CultureNotFoundException) { culture = (CultureInfo)CultureInfo.InvariantCulture.Clone(); }
            culture.NumberFormat.NumberDecimalSeparator = ",";
            culture.NumberFormat.NumberGroupSeparator = ".";
            return culture;
        }

        /// <summary>Parses a decimal written with a point or with a comma.</summary>
        public static float ParseFloat(string text)
        {
            text = text.Trim();
            float value;
            if (text.IndexOf(',') >= 0 && text.IndexOf('.') < 0)
                text = text.Replace(',', '.');
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return float.Parse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }

        /// <summary>Parses a decimal in Spanish format ("1,5"); a number with a decimal point is read as well.</summary>
        public static float ParseSpanishFloat(string text)
        {
            float value;
            if (float.TryParse(text.Trim(), NumberStyles.Float, SpanishCulture, out value))
                return value;
            return ParseFloat(text);
        }

        public static bool IsPower2(int value)
        {
            return value > 0 && (value & (value - 1)) == 0;
        }

        /// <summary>The value rounded to two significant digits: 384 gives 380, 12345 gives 12000.</summary>
        public static int SimplifyNumber(float value)
        {
            double abs = Math.Abs(value);
            if (abs < 100)
                return (int)Math.Round(value);
            double step = Math.Pow(10, Math.Floor(Math.Log10(abs)) - 1);
            return (int)(Math.Round(value / step) * step);
        }
    }
}
