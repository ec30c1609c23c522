/*
 * Reflection-based CSV round trip for local cache files. ListToCSV writes a header row and then
 * one column per public read-write property of T, converting values with the invariant culture and
 * quoting where needed. CsvToList reads the same shape back, matching columns to properties by
 * header name. ReadRows is a small state machine that handles quoted fields, doubled quotes,
 * embedded newlines and CRLF line ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ElveMex
{
    /// <summary>
    /// 本地缓存文件的 CSV 读写：首行为属性名，其后每行一个对象；含逗号、引号或换行的值加双引号。
    /// </summary>
    public static class CsvExtensions
    {
        public static void ListToCSV<T>(this List<T> list, string filePath)
        {
            var props = typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(",", props.Select(p => p.Name)));
            foreach (var item in list)
            {
                // Null values become empty fields, and empty fields are skipped on read, so both
                // null and empty string come back as the property's default (null for strings).
                sb.AppendLine(string.Join(",", props.Select(p => Quote(Convert.ToString(p.GetValue(item), CultureInfo.InvariantCulture)))));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }

        public static List<T> CsvToList<T>(this string filePath) where T : new()
        {
            var list = new List<T>();
            if (!File.Exists(filePath)) return list;
            var rows = ReadRows(File.ReadAllText(filePath, Encoding.UTF8));
            if (rows.Count == 0) return list;
            var props = rows[0].Select(n => typeof(T).GetProperty(n)).ToArray();
            foreach (var row in rows.Skip(1))
            {
                var item = new T();
                // Short rows leave trailing properties at their defaults; fields beyond the header
                // count are dropped.
                for (int i = 0; i < props.Length && i < row.Count; i++)
                {
                    if (props[i] == null || row[i].Length == 0) continue;
                    props[i].SetValue(item, Convert.ChangeType(row[i], props[i].PropertyType, CultureInfo.InvariantCulture));
                }
                list.Add(item);
            }
            return list;
        }

        private static string Quote(string value)
        {
            if (value == null) return string.Empty;
            // Example: a,b"c becomes "a,b""c"; text without comma, quote or line break stays
            // unquoted.
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }

        private static List<List<string>> ReadRows(string text)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes, a doubled quote yields one quote and skips the second; a lone
                    // quote ends the quoted section.
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
                else if (c == '\n')
                {
                    row.Add(field.ToString()); field.Clear();
                    rows.Add(row); row = new List<string>();
                }
                else if (c != '\r') field.Append(c);
            }
            // Flushes a last row that lacks a trailing newline; after a final newline both are
            // empty, so no blank row is added.
            if (field.Length > 0 || row.Count > 0) { row.Add(field.ToString()); rows.Add(row); }
            return rows;
        }
    }
}
