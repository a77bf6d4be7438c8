using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CustomItems.UnitsEtc;

namespace CustomItems
{
    /// <summary>
    /// Reads and writes tables as CSV: first line the headers, fields with commas, quotes or line
    /// breaks in double quotes (quotes doubled), numbers and dates in the invariant culture, an
    /// empty field for a null value.
    /// </summary>
    public static class CSVUtilities
    {
        #region Fields

        private static readonly char[] _mustQuote = { ',', '"', '\r', '\n' };

        #endregion

        #region Methods

        /// <summary>
        /// Parses the number between start and end of a line; start is 0 or the index of the comma
        /// before the field, which is skipped. Null for an empty field.
        /// </summary>
        public static double? ParseStringToDouble(string line, int start, int end)
        {
            if (start < end && line[start] == ',')
            {
                start++;
            }
            string field = line.Substring(start, end - start).Trim();
            if (field.Length > 1 && field[0] == '"' && field[field.Length - 1] == '"')
            {
                field = field.Substring(1, field.Length - 2).Trim();
            }
            return field.Length == 0 ? (double?)null : double.Parse(field, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds the file's rows to the table; map is CSV header → column name, and columns whose
        /// header is not in the map are skipped. The text strings key is not in the file (ts is
        /// not read; the keys are made afterwards by CreateUKTextStrings).
        /// </summary>
        public static void ImportWithHeaders(StreamReader sr, DataTable dt, NameValueCollection map, TextStrings ts)
        {
            List<string> headers = ReadRecord(sr);
            DataColumn[] columns = headers.Select(h => map[h.Trim()] == null ? null : dt.Columns[map[h.Trim()]]).ToArray();
            for (List<string> fields = ReadRecord(sr); fields != null; fields = ReadRecord(sr))
            {
                if (fields.Count == 1 && fields[0].Length == 0)
                {
                    continue;
                }
                DataRow row = dt.NewRow();
                for (int i = 0; i < fields.Count && i < columns.Length; i++)
                {
                    if (columns[i] != null)
                    {
                        row[columns[i]] = FromText(fields[i], columns[i].DataType);
                    }
                }
                dt.Rows.Add(row);
            }
        }

        /// <summary>
        /// Writes the table's rows (deleted ones skipped) in the layout ImportWithHeaders reads;
        /// map is CSV header → column name. ts is not read: the text is written as the rows hold it.
        /// </summary>
        public static string ExportWithHeaders(DataTable dt, NameValueCollection map, TextStrings ts)
        {
            StringBuilder sb = new StringBuilder();
            AppendRecord(sb, map.AllKeys);
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    AppendRecord(sb, map.AllKeys.Select(h => ToText(row[map[h]])));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the table's columns and rows with a 2-D lookup: the header line holds the
        /// row-key column's name and then the column keys; each line a row key and its values. A
        /// column is numeric when all its values are numbers, otherwise text.
        /// </summary>
        public static void Import2DLookupData(StreamReader sr, DataTable dt)
        {
            List<string> headers = ReadRecord(sr);
            List<List<string>> records = new List<List<string>>();
            for (List<string> fields = ReadRecord(sr); fields != null; fields = ReadRecord(sr))
            {
                if (fields.Count > 1 || fields[0].Length > 0)
                {
                    records.Add(fields);
                }
            }
            dt.Reset();
            for (int i = 0; i < headers.Count; i++)
            {
                bool numeric = records.All(r => i >= r.Count || r[i].Length == 0 || double.TryParse(r[i], NumberStyles.Float, CultureInfo.InvariantCulture, out _));
                dt.Columns.Add(headers[i], numeric ? typeof(double) : typeof(string));
            }
            foreach (List<string> fields in records)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < fields.Count && i < headers.Count; i++)
                {
                    row[i] = FromText(fields[i], dt.Columns[i].DataType);
                }
                dt.Rows.Add(row);
            }
        }

        /// <summary>
        /// Writes a 2-D lookup table in the layout Import2DLookupData reads.
        /// </summary>
        public static string Export2DLookupData(DataTable dt)
        {
            return ExportWithHeaders(dt, ColumnMap(dt), null);
        }

        /// <summary>
        /// Maps every column of a table: CSV header to column name.
        /// </summary>
        internal static NameValueCollection ColumnMap(DataTable dt)
        {
            NameValueCollection map = new NameValueCollection();
            foreach (DataColumn column in dt.Columns)
            {
                map.Add(column.ColumnName, column.ColumnName);
            }
            return map;
        }

        /// <summary>
        /// Reads one record (a quoted field may span lines); null at the end of the file.
        /// </summary>
        private static List<string> ReadRecord(TextReader reader)
        {
            if (reader.Peek() < 0)
            {
                return null;
            }
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int c = reader.Read(); c >= 0; c = reader.Read())
            {
                if (quoted)
                {
                    if (c != '"')
                    {
                        field.Append((char)c);
                    }
                    else if (reader.Peek() == '"')
                    {
                        field.Append((char)reader.Read());
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && reader.Peek() == '\n')
                    {
                        reader.Read();
                    }
                    break;
                }
                else
                {
                    field.Append((char)c);
                }
            }
            fields.Add(field.ToString());
            return fields;
        }

        private static void AppendRecord(StringBuilder sb, IEnumerable<string> fields)
        {
            sb.AppendLine(string.Join(",", fields.Select(f => f.IndexOfAny(_mustQuote) < 0 ? f : "\"" + f.Replace("\"", "\"\"") + "\"")));
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case DBNull _:
                    return string.Empty;
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                case DateTime date:
                    return date.ToString("o", CultureInfo.InvariantCulture);
                case double number:
                    return number.ToString("R", CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static object FromText(string text, Type type)
        {
            if (text.Length == 0)
            {
                return DBNull.Value;
            }
            if (type == typeof(Guid))
            {
                return new Guid(text);
            }
            if (type == typeof(byte[]))
            {
                return Convert.FromBase64String(text);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
