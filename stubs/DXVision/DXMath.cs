// Stand-in for the DXVision engine: math helpers (sine and cosine of whole degrees, limits, minimum and maximum of
// several values, positive modulo, integer powers, variation of a value by a 0..1 factor).
using System;

namespace DXVision
{
    public static class DXMath
    {
        static readonly float[] sinTable = BuildSinTable();

        static float[] BuildSinTable()
        {
            var table = new float[360];
            for (int i = 0; i < 360; i++)
                table[i] = (float)Math.Sin(i * Math.PI / 180.0);
            return table;
        }

        /// <summary>Sine of an angle in whole degrees (any value, wrapped into 0..359).</summary>
        public static float Sin(int degrees) { return sinTable[Mod(degrees, 360)]; }

        /// <summary>Cosine of an angle in whole degrees.</summary>
        public static float Cos(int degrees) { return sinTable[Mod(degrees + 90, 360)]; }

        public static int Limit(int min, int value, int max) { return value < min ? min : value > max ? max : value; }
        public static float Limit(float min, float value, float max) { return value < min ? min : value > max ? max : value; }
        public static double Limit(double min, double value, double max) { return value < min ? min : value > max ? max : value; }

        public static int Max(int first, params int[] others) { foreach (var v in others) if (v > first) first = v; return first; }
        public static float Max(float first, params float[] others) { foreach (var v in others) if (v > first) first = v; return first; }

        public static int Min(int first, params int[] others) { foreach (var v in others) if (v < first) first = v; return first; }
        public static float Min(float first, params float[] others) { foreach (var v in others) if (v < first) first = v; return first; }

        public static float Abs(float value) { return value < 0 ? -value : value; }

        /// <summary>Modulo whose result is never negative: Mod(-3, 8) = 5.</summary>
        public static int Mod(int value, int modulo) { int r = value % modulo; return r < 0 ? r + modulo : r; }
        public static float Mod(float value, float modulo) { float r = value % modulo; return r < 0 ? r + modulo : r; }

        /// <summary>baseValue raised to a whole exponent, in integers.</summary>
        public static long PowLong(long baseValue, short exponent)
        {
            long result = 1;
            for (int i = 0; i < exponent; i++)
                result *= baseValue;
            return result;
        }

        /// <summary>
        /// A value moved around its base by up to the variation: factor 0 gives base - variation, 0.5 the base,
        /// 1 base + variation.
        /// </summary>
        public static double Variate(double baseValue, double variation, double factor)
        {
            return baseValue + variation * (2.0 * Limit(0.0, factor, 1.0) - 1.0);
        }
    }
}
