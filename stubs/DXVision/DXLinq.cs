// Stand-in for the DXVision engine: sequence helpers, callable as extension methods (sums without LINQ overhead,
// minimum/maximum by key, random picks, joining into text, shuffling, adding without repeats).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DXVision
{
    public static class DXLinq
    {
        public static int SumFast<T>(this IEnumerable<T> items, Func<T, int> selector)
        {
            int sum = 0;
            foreach (var item in items)
                sum += selector(item);
            return sum;
        }

        public static float SumFast<T>(this IEnumerable<T> items, Func<T, float> selector)
        {
            float sum = 0;
            foreach (var item in items)
                sum += selector(item);
            return sum;
        }

        /// <summary>The element with the smallest key (default when there is none).</summary>
        public static T MinBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key) where TKey : IComparable<TKey>
        {
            return Best(items, key, -1);
        }

        /// <summary>The element with the largest key (default when there is none).</summary>
        public static T MaxBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key) where TKey : IComparable<TKey>
        {
            return Best(items, key, 1);
        }

        static T Best<T, TKey>(IEnumerable<T> items, Func<T, TKey> key, int sign) where TKey : IComparable<TKey>
        {
            T best = default(T);
            TKey bestKey = default(TKey);
            bool any = false;
            foreach (var item in items)
            {
                var k = key(item);
                if (!any || k.CompareTo(bestKey) * sign > 0)
                {
                    best = item;
                    bestKey = k;
                    any = true;
                }
            }
            return best;
        }

        /// <summary>One element chosen at random (default when there is none).</summary>
        public static T RandomElement<T>(this IEnumerable<T> items, Random random = null)
        {
            var list = items as IList<T> ?? items.ToList();
            if (list.Count == 0)
                return default(T);
            return list[(random ?? DXRandom.Global).Next(list.Count)];
        }

        /// <summary>One element chosen by a generator seeded with seed (the same seed picks the same element).</summary>
        public static T RandomElement<T>(this IEnumerable<T> items, int seed)
        {
            return RandomElement(items, new Random(seed));
        }

        /// <summary>One element chosen with a chance proportional to its weight (the weights go in the same order).</summary>
        public static T RandomElementWithWeights<T>(this IEnumerable<T> items, IEnumerable<int> weights, Random random = null)
        {
            var list = items.ToList();
            var w = weights.Select(x => Math.Max(0, x)).ToList();
            int total = 0;
            for (int i = 0; i < list.Count && i < w.Count; i++)
                total += w[i];
            if (total <= 0)
                return default(T);
            int pick = (random ?? DXRandom.Global).Next(total);
            for (int i = 0; i < list.Count && i < w.Count; i++)
            {
                if (pick < w[i])
                    return list[i];
                pick -= w[i];
            }
            return default(T);
        }

        /// <summary>The items joined by the separator, between prefix and suffix.</summary>
        public static string ToFullString<T>(this IEnumerable<T> items, string separator, string prefix = "", string suffix = "")
        {
            return ToFullString(items, item => item == null ? string.Empty : item.ToString(), separator, prefix, suffix);
        }

        public static string ToFullString<T>(this IEnumerable<T> items, Func<T, string> text, string separator, string prefix = "", string suffix = "")
        {
            var result = new StringBuilder(prefix);
            bool first = true;
            foreach (var item in items)
            {
                if (!first)
                    result.Append(separator);
                result.Append(text(item));
                first = false;
            }
            return result.Append(suffix).ToString();
        }

        public static HashSet<T> ToHashSet<T>(IEnumerable<T> items)
        {
            return new HashSet<T>(items);
        }

        /// <summary>Adds the item unless the list already holds it.</summary>
        public static void AddIfNotPresent<T>(this List<T> list, T item)
        {
            if (!list.Contains(item))
                list.Add(item);
        }

        public static void AddRange<T>(this HashSet<T> set, IEnumerable<T> items)
        {
            foreach (var item in items)
                set.Add(item);
        }

        public static void RemoveLast<T>(this List<T> list)
        {
            if (list.Count > 0)
                list.RemoveAt(list.Count - 1);
        }

        /// <summary>Shuffles the list in place (Fisher-Yates).</summary>
        public static void Disorder<T>(this List<T> list, Random random)
        {
            random = random ?? DXRandom.Global;
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                T tmp = list[i];
                list[i] = list[j];
                list[j] = tmp;
            }
        }
    }
}
