// Stand-in for the DXVision engine: a table read from a CSV file. The first record names the columns; each other
// record is a row keyed by its first cell. Cells are strings, read by row key and column name or number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DXVision
{
    public class DXTable
    {
        /// <summary>Column numbers by column name (the first column, the row key, is 0).</summary>
        public Dictionary<string, int> Cols { get; set; } = new Dictionary<string, int>();

        /// <summary>Rows by key; each holds every cell of its record (the key at 0), padded to the column count.</summary>
        public Dictionary<string, string[]> Rows { get; set; } = new Dictionary<string, string[]>();

        /// <summary>Reads a CSV file (UTF-8) whose cells are split by <paramref name="separator"/>. A cell may be
        /// quoted ("...") to hold separators, line breaks or doubled quotes. Records with an empty key are
        /// skipped; of rows with the same key the first is kept.</summary>
        public static DXTable FromCSV(string fileName, string separator)
        {
            if (string.IsNullOrEmpty(separator))
                throw new ArgumentException("A separator is needed.", nameof(separator));
            var records = ParseRecords(File.ReadAllText(fileName, Encoding.UTF8), separator);
            var table = new DXTable();
            if (records.Count == 0)
                return table;
            var header = records[0];
            for (int i = 0; i < header.Count; i++)
            {
                string name = header[i].Trim();
                if (name.Length > 0 && !table.Cols.ContainsKey(name))
                    table.Cols.Add(name, i);
            }
            for (int r = 1; r < records.Count; r++)
            {
                var record = records[r];
                if (record.Count == 0 || string.IsNullOrWhiteSpace(record[0]) || table.Rows.ContainsKey(record[0]))
                    continue;
                var cells = new string[Math.Max(header.Count, record.Count)];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = i < record.Count ? record[i] : string.Empty;
                table.Rows.Add(record[0], cells);
            }
            return table;
        }

        static List<List<string>> ParseRecords(string text, string separator)
        {
            var records = new List<List<string>>();
            var record = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false, cellStarted = false;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            cell.Append('"');
                            i += 2;
                            continue;
                        }
                        quoted = false;
                        i++;
                        continue;
                    }
                    cell.Append(c);
                    i++;
                    continue;
                }
                if (c == '"' && cell.Length == 0)
                {
                    quoted = true;
                    cellStarted = true;
                    i++;
                    continue;
                }
                if (string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
                {
                    record.Add(cell.ToString());
                    cell.Clear();
                    cellStarted = true;
                    i += separator.Length;
                    continue;
                }
                if (c == '\r' || c == '\n')
                {
                    if (cellStarted || cell.Length > 0 || record.Count > 0)
                    {
                        record.Add(cell.ToString());
                        records.Add(record);
                    }
                    record = new List<string>();
                    cell.Clear();
                    cellStarted = false;
                    i += (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') ? 2 : 1;
                    continue;
                }
                cell.Append(c);
                cellStarted = true;
                i++;
            }
            if (cellStarted || cell.Length > 0 || record.Count > 0)
            {
                record.Add(cell.ToString());
                records.Add(record);
            }
            return records;
        }

        /// <summary>The cell of that row and column; null when the table has no such row or column.</summary>
        public string this[string row, string col]
        {
            get
            {
                int index;
                if (col == null || !Cols.TryGetValue(col, out index))
                    return null;
                return this[row, index];
            }
        }

        /// <summary>The cell of that row and column number; null when the table has no such row or column.</summary>
        public string this[string row, int col]
        {
            get
            {
                string[] cells;
                if (row == null || !Rows.TryGetValue(row, out cells) || col < 0 || col >= cells.Length)
                    return null;
                return cells[col];
            }
        }

        /// <summary>The cell's text, or null when it is missing or blank.</summary>
        public string GetAsStringOrNull(string row, string col)
        {
            string text = this[row, col];
            return string.IsNullOrWhiteSpace(text) ? null : text;
        }

        /// <summary>The cell as a whole number; the default when it is missing or blank. Text that is not a number throws.</summary>
        public int GetAsInt(string row, string col, int defaultValue)
        {
            string text = GetAsStringOrNull(row, col);
            if (text == null)
                return defaultValue;
            double number;
            if (!double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                throw new FormatException("Table cell [" + row + ", " + col + "] is not a number: '" + text + "'.");
            return (int)Math.Round(number);
        }

        /// <summary>The cell as a truth value (true/false, 1/0, yes/no); the default when it is missing or blank.</summary>
        public bool GetAsBool(string row, string col, bool defaultValue)
        {
            string text = GetAsStringOrNull(row, col);
            if (text == null)
                return defaultValue;
            return ParseBool(text, row, col);
        }

        /// <summary>The cell as a value of the enum (by name or number, case ignored); the default when it is missing or blank.</summary>
        public T GetAsEnum<T>(string row, string col, T defaultValue) where T : struct
        {
            string text = GetAsStringOrNull(row, col);
            if (text == null)
                return defaultValue;
            T value;
            if (!Enum.TryParse(text.Trim(), true, out value))
                throw new FormatException("Table cell [" + row + ", " + col + "] is not a " + typeof(T).Name + ": '" + text + "'.");
            return value;
        }

        internal static bool ParseBool(string text, string row, string col)
        {
            switch (text.Trim().ToLowerInvariant())
            {
                case "true":
                case "1":
                case "yes":
                case "y":
                case "x":
                    return true;
                case "false":
                case "0":
                case "no":
                case "n":
                    return false;
            }
            throw new FormatException("Table cell [" + row + ", " + col + "] is not a truth value: '" + text + "'.");
        }
    }
}
