// Stand-in for the DXVision engine: extension methods on texts (splitting, removing characters, comparing, finding
// and replacing, stable hash codes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DXVision
{
    public static class DXExtensions_String
    {
        public static string RemoveCharacters(this string text, params char[] characters)
        {
            if (text == null)
                return null;
            var result = new StringBuilder(text.Length);
            foreach (char c in text)
                if (Array.IndexOf(characters, c) < 0)
                    result.Append(c);
            return result.ToString();
        }

        /// <summary>The text without any occurrence of the given texts.</summary>
        public static string RemoveCharacters(this string text, params string[] values)
        {
            if (text == null)
                return null;
            foreach (var value in values)
                if (!string.IsNullOrEmpty(value))
                    text = text.Replace(value, string.Empty);
            return text;
        }

        /// <summary>The parts between the separators, without the empty ones when removeEmpty.</summary>
        public static string[] Split(this string text, bool removeEmpty, params char[] separators)
        {
            if (text == null)
                return new string[0];
            return text.Split(separators, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }

        public static bool ContainsAny(this string text, IEnumerable<char> characters)
        {
            return text != null && characters.Any(c => text.IndexOf(c) >= 0);
        }

        public static bool ContainsAny(this string text, params string[] values)
        {
            return text != null && values.Any(v => text.IndexOf(v, StringComparison.Ordinal) >= 0);
        }

        public static bool StartsWithAny(this string text, IEnumerable<string> prefixes)
        {
            return text != null && prefixes.Any(p => text.StartsWith(p, StringComparison.Ordinal));
        }

        public static bool EqualsNoCase(this string text, string other)
        {
            return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A hash code that stays the same from one run to the next.</summary>
        public static int GetDXHashCode(this string text)
        {
            return DXHelper_HashCode.From(text);
        }

        public static string Repeat(this string text, int times)
        {
            var result = new StringBuilder();
            for (int i = 0; i < times; i++)
                result.Append(text);
            return result.ToString();
        }

        public static string ReplaceFirst(this string text, string oldValue, string newValue)
        {
            int index = text.IndexOf(oldValue, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }

        public static string ReplaceLast(this string text, string oldValue, string newValue)
        {
            int index = text.LastIndexOf(oldValue, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(0, index) + newValue + text.Substring(index + oldValue.Length);
        }

        /// <summary>The text between the first start marker and the end marker after it (null when there is none).</summary>
        public static string FinderGetText(this string text, string start, string end)
        {
            int i = text.IndexOf(start, StringComparison.Ordinal);
            if (i < 0)
                return null;
            i += start.Length;
            int j = text.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? null : text.Substring(i, j - i);
        }
    }
}
