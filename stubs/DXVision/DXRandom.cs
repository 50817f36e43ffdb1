// Stand-in for the DXVision engine: a random generator with the game's helpers (floats, signs, booleans, picks by
// weight) and one shared global instance.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXVision
{
    public class DXRandom : Random
    {
        public static DXRandom Global { get; } = new DXRandom();

        public DXRandom() { }
        public DXRandom(int seed) : base(seed) { }

        /// <summary>A float in [0, 1).</summary>
        public float NextFloat() { return (float)NextDouble(); }

        /// <summary>A float in [min, max).</summary>
        public float NextFloat(float min, float max) { return min + (max - min) * (float)NextDouble(); }

        /// <summary>A float in [-1, 1).</summary>
        public float NextFloatSigned() { return (float)(NextDouble() * 2.0 - 1.0); }

        /// <summary>-1 or 1, each half of the time.</summary>
        public int NextSign() { return Next(2) == 0 ? -1 : 1; }

        public bool NextBool() { return Next(2) == 0; }

        /// <summary>Any int, negative ones included.</summary>
        public int NextSignedInt()
        {
            var bytes = new byte[4];
            NextBytes(bytes);
            return System.BitConverter.ToInt32(bytes, 0);
        }

        /// <summary>One of the values, each as likely.</summary>
        public T ChooseValue<T>(params T[] values)
        {
            return values[Next(values.Length)];
        }

        /// <summary>One of the keys, chosen with a chance proportional to its weight (weights of 0 or less are never chosen).</summary>
        public T ChooseValueWithWeights<T>(IDictionary<T, int> weights)
        {
            int total = weights.Values.Where(w => w > 0).Sum();
            if (total <= 0)
                return default(T);
            int pick = Next(total);
            foreach (var pair in weights)
            {
                if (pair.Value <= 0)
                    continue;
                if (pick < pair.Value)
                    return pair.Key;
                pick -= pair.Value;
            }
            return default(T);
        }
    }
}
