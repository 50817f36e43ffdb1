// Stand-in for the DXVision engine: a set of named tables (CSV files of a data folder) and the reading of a
// row's cells into the same-named properties of an object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace DXVision
{
    public class DXTableManager
    {
        /// <summary>The tables by name.</summary>
        public Dictionary<string, DXTable> Tables { get; set; } = new Dictionary<string, DXTable>();

        /// <summary>The table of that name (KeyNotFoundException naming it when there is none).</summary>
        public DXTable this[string tableName]
        {
            get
            {
                DXTable table;
                if (tableName == null || !Tables.TryGetValue(tableName, out table))
                    throw new KeyNotFoundException("No table '" + tableName + "' in the table manager.");
                return table;
            }
        }

        /// <summary>Sets each public property of <paramref name="target"/> that has a column of the same name
        /// (case ignored; the column name ends with <paramref name="columnSuffix"/>) from that column's cell in the
        /// row <paramref name="rowID"/>. Blank cells leave the property as it is. A missing row changes nothing, or
        /// throws when <paramref name="rowMustExist"/>. A cell that does not convert to the property's type throws.</summary>
        public void AutoReadPropertiesInCols(string tableName, object target, string rowID, bool rowMustExist = false, string columnSuffix = "")
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            var table = this[tableName];
            if (rowID == null || !table.Rows.ContainsKey(rowID))
            {
                if (rowMustExist)
                    throw new KeyNotFoundException("No row '" + rowID + "' in table '" + tableName + "'.");
                return;
            }
            columnSuffix = columnSuffix ?? string.Empty;
            var properties = target.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.GetSetMethod(true) != null)
                .ToList();
            foreach (var column in table.Cols)
            {
                if (!column.Key.EndsWith(columnSuffix, StringComparison.OrdinalIgnoreCase))
                    continue;
                string name = column.Key.Substring(0, column.Key.Length - columnSuffix.Length);
                var property = properties.FirstOrDefault(p => p.Name == name)
                    ?? properties.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                if (property == null)
                    continue;
                string text = table[rowID, column.Value];
                if (string.IsNullOrWhiteSpace(text))
                    continue;
                object value;
                try
                {
                    value = ConvertCell(text.Trim(), property.PropertyType);
                }
                catch (Exception e)
                {
                    throw new FormatException("Table '" + tableName + "', row '" + rowID + "', column '" + column.Key + "': '" + text + "' is not a " + property.PropertyType.Name + ".", e);
                }
                property.GetSetMethod(true).Invoke(target, new[] { value });
            }
        }

        static object ConvertCell(string text, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                type = underlying;
            if (type == typeof(string) || type == typeof(object))
                return text;
            if (type == typeof(bool))
                return DXTable.ParseBool(text, null, null);
            if (type.IsEnum)
                return Enum.Parse(type, text.Replace(';', ',').Replace('|', ','), true);
            if (type == typeof(float))
                return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (type == typeof(double))
                return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (type == typeof(decimal))
                return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (type.IsPrimitive)
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(DXRange<>))
            {
                // A range is written "first;last" (one value: first and last are the same).
                var bounds = text.Split(';');
                object first = ConvertCell(bounds[0].Trim(), type.GetGenericArguments()[0]);
                object last = bounds.Length > 1 ? ConvertCell(bounds[1].Trim(), type.GetGenericArguments()[0]) : first;
                return Activator.CreateInstance(type, first, last);
            }
            Type itemType = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0]
                : null;
            if (itemType != null)
            {
                var items = text.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim()).Where(s => s.Length > 0)
                    .Select(s => ConvertCell(s, itemType)).ToList();
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(itemType, items.Count);
                    for (int i = 0; i < items.Count; i++)
                        array.SetValue(items[i], i);
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in items)
                    list.Add(item);
                return list;
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}
