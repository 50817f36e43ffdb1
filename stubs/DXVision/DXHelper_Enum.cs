// Stand-in for the DXVision engine: enum helpers (all values, cached names, flags set in a value, parsing by type).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace DXVision
{
    public static class DXHelper_Enum
    {
        static readonly ConcurrentDictionary<object, string> names = new ConcurrentDictionary<object, string>();

        public static T[] GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToArray();
        }

        /// <summary>The name of the value (cached: enum names are asked for often).</summary>
        public static string ToString<T>(T value)
        {
            return names.GetOrAdd(value, v => v.ToString());
        }

        /// <summary>The single flags that are set in the value (0 is never listed).</summary>
        public static List<T> GetFlagsActivated<T>(this T value) where T : struct
        {
            long bits = Convert.ToInt64(value);
            var result = new List<T>();
            foreach (T flag in Enum.GetValues(typeof(T)))
            {
                long f = Convert.ToInt64(flag);
                if (f != 0 && (f & (f - 1)) == 0 && (bits & f) == f && !result.Contains(flag))
                    result.Add(flag);
            }
            return result;
        }

        /// <summary>Parses a value of the enum type; on success the value is stored in result.</summary>
        public static bool TryParse(string text, Type enumType, bool ignoreCase, ref Enum result)
        {
            if (string.IsNullOrWhiteSpace(text) || !enumType.IsEnum)
                return false;
            try
            {
                result = (Enum)Enum.Parse(enumType, text.Trim(), ignoreCase);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }
}
