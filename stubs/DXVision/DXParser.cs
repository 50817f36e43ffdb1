// Stand-in for the DXVision engine: parsing of the short text forms the data files use: "name(argument)",
// lists "a, b; c", amounts "name(3)", ranges "3-5" and durations "2D6H".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DXVision
{
    public static class DXParser
    {
        /// <summary>What ends a sentence that the code builds.</summary>
        public const string EndSentence = ".";

        static readonly char[] ListSeparators = { ',', ';', '\n', '\r', '\t' };
        static readonly Regex TimeSpanPart = new Regex(@"(\d+(?:\.\d+)?)\s*([DdHh]?)", RegexOptions.Compiled);

        /// <summary>The name before "(" in "name(argument)" (the whole text, trimmed, when there is no "(").</summary>
        public static string GetFunctionName(string text)
        {
            if (text == null)
                return null;
            int open = text.IndexOf('(');
            return (open < 0 ? text : text.Substring(0, open)).Trim();
        }

        /// <summary>The text between the first "(" and the last ")" of "name(argument)", trimmed; empty when there is none.</summary>
        public static string GetFunctionArgument(string text)
        {
            if (text == null)
                return string.Empty;
            int open = text.IndexOf('(');
            if (open < 0)
                return string.Empty;
            int close = text.LastIndexOf(')');
            if (close < open)
                close = text.Length;
            return text.Substring(open + 1, close - open - 1).Trim();
        }

        /// <summary>The first word (letters, digits and underscores) of the text; empty when there is none.</summary>
        public static string GetWord(string text)
        {
            var match = Regex.Match(text ?? string.Empty, @"\w+");
            return match.Success ? match.Value : string.Empty;
        }

        /// <summary>The items of a list ("a, b; c"), each converted; blank items are skipped.</summary>
        public static List<T> GetList<T>(string text, Func<string, T> convert)
        {
            if (string.IsNullOrWhiteSpace(text))
                return new List<T>();
            return text.Split(ListSeparators, StringSplitOptions.RemoveEmptyEntries)
                .Select(item => item.Trim())
                .Where(item => item.Length > 0)
                .Select(convert)
                .ToList();
        }

        /// <summary>Amounts by item from a list of "name(amount)" ("name" alone counts 1); items converted to null
        /// are skipped and repeated items add up.</summary>
        public static Dictionary<T, int> GetDictionaryInt<T>(string text, Func<string, T> convert)
        {
            var result = new Dictionary<T, int>();
            if (string.IsNullOrWhiteSpace(text))
                return result;
            foreach (var entry in text.Split(ListSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                if (string.IsNullOrWhiteSpace(entry))
                    continue;
                var key = convert(GetFunctionName(entry));
                if (key == null)
                    continue;
                string argument = GetFunctionArgument(entry);
                int amount = argument.Length == 0 ? 1 : int.Parse(argument, NumberStyles.Integer, CultureInfo.InvariantCulture);
                int sum;
                result.TryGetValue(key, out sum);
                result[key] = sum + amount;
            }
            return result;
        }

        /// <summary>A whole-number range: "5" is 5 to 5, "3-5" (or "3_5", "3..5", "3,5") is 3 to 5; blank text gives an empty pair.</summary>
        public static DXPair<int> GetRangeInt(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return new DXPair<int>();
            var parts = text.Split(new[] { "..", "-", "_", "," }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            if (parts.Count == 0 || parts.Count > 2)
                throw new FormatException("Not a range: '" + text + "'.");
            int first = int.Parse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
            int second = parts.Count == 2 ? int.Parse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture) : first;
            return new DXPair<int>(Math.Min(first, second), Math.Max(first, second));
        }

        /// <summary>Hours in a duration written as days and hours ("2D6H" is 54, "10D" 240, "6H" 6); a number without
        /// unit counts as days when <paramref name="numberWithoutUnitIsDays"/>, else as hours. Blank text, or text that is not
        /// a duration (a hidden string's placeholder), is 0.</summary>
        public static int FromTimeSpanInHours(string text, bool numberWithoutUnitIsDays)
        {
            if (string.IsNullOrWhiteSpace(text))
                return 0;
            string rest = text.Trim();
            double hours = 0;
            var matches = TimeSpanPart.Matches(rest);
            if (matches.Count == 0 || TimeSpanPart.Replace(rest, string.Empty).Trim().Length > 0)
                return 0;
            foreach (Match match in matches)
            {
                double value = double.Parse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                string unit = match.Groups[2].Value.ToUpperInvariant();
                bool days = unit == "D" || (unit.Length == 0 && numberWithoutUnitIsDays);
                hours += days ? value * 24 : value;
            }
            return (int)Math.Round(hours);
        }
    }
}
