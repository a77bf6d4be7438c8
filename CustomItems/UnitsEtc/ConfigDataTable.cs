using System;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;

namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// Base of the typed configuration tables: builds the columns, makes the typed rows and holds
    /// the behaviour every table shares (CSV column maps and translated text strings).
    /// </summary>
    /// <typeparam name="TRow">the table's row type</typeparam>
    public class ConfigDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        #region Constants

        /// <summary>
        /// Name of the text column that holds a row's short name.
        /// </summary>
        public const string ShortNameColumnName = "ShortName";

        /// <summary>
        /// Name of the text column that holds a row's long description.
        /// </summary>
        public const string LongDescriptionColumnName = "LongDescription";

        #endregion

        #region Constructors

        /// <summary>
        /// Used when the table is cloned.
        /// </summary>
        public ConfigDataTable()
        {
        }

        /// <summary>
        /// Creates a table with the given name.
        /// </summary>
        protected ConfigDataTable(string tableName)
        {
            TableName = tableName;
        }

        #endregion

        #region Columns

        /// <summary>
        /// Adds a column; key columns make up the table's primary key.
        /// </summary>
        public DataColumn AddColumn(string name, Type type, bool key = false)
        {
            DataColumn column = Columns[name] ?? Columns.Add(name, type);
            if (key)
            {
                DataColumn[] keys = new DataColumn[PrimaryKey.Length + 1];
                PrimaryKey.CopyTo(keys, 0);
                keys[keys.Length - 1] = column;
                PrimaryKey = keys;
            }
            return column;
        }

        /// <summary>
        /// Adds the translatable text columns: the text strings key (named after the TextStrings
        /// DataSet), ShortName and LongDescription.
        /// </summary>
        public void AddTextColumns()
        {
            AddColumn(TextStrings.TextStringsName, typeof(Guid));
            AddColumn(ShortNameColumnName, typeof(string));
            AddColumn(LongDescriptionColumnName, typeof(string));
        }

        /// <summary>
        /// The number of rows.
        /// </summary>
        public int Count
        {
            get { return Rows.Count; }
        }

        #endregion

        #region Import / Export

        /// <summary>
        /// Maps every column: CSV header to column name.
        /// </summary>
        public NameValueCollection GetColumnsForImportExport()
        {
            return CSVUtilities.ColumnMap(this);
        }

        /// <summary>
        /// Maps every column but the text strings key, which is rebuilt after an import.
        /// </summary>
        public NameValueCollection GetColumnsForImportExport(TextStrings ts)
        {
            NameValueCollection nvc = GetColumnsForImportExport();
            nvc.Remove(ts.DataSetName);
            return nvc;
        }

        #endregion

        #region Text strings

        /// <summary>
        /// Gives each row without a text strings key a new one and writes the row's text into the
        /// UK English strings.
        /// </summary>
        public bool CreateUKTextStrings(TextStrings ts)
        {
            if (!Columns.Contains(ts.DataSetName))
            {
                return false;
            }
            int lcid = TextStrings.GetLCIDFromLanguage(Languages._ENGLISH_UK);
            foreach (DataRow row in Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                if (row.IsNull(ts.DataSetName))
                {
                    row[ts.DataSetName] = Guid.NewGuid();
                }
                Guid key = (Guid)row[ts.DataSetName];
                TextStrings.StringsRow sr = ts.Strings.FindByPKLocaleID(key, lcid);
                if (sr == null)
                {
                    sr = ts.Strings.NewStringsRow();
                    sr.PK = key;
                    sr.LocaleID = lcid;
                    ts.Strings.AddStringsRow(sr);
                }
                sr.ShortName = GetText(row, ShortNameColumnName);
                sr.LongDescription = GetText(row, LongDescriptionColumnName);
            }
            return true;
        }

        /// <summary>
        /// Copies the chosen language's text into the rows; UK English where the language has none.
        /// Rows that had no pending changes are left without any.
        /// </summary>
        public bool UpdateLanguage(TextStrings ts, Languages lang)
        {
            if (!Columns.Contains(ts.DataSetName))
            {
                return false;
            }
            int lcid = TextStrings.GetLCIDFromLanguage(lang);
            int ukLcid = TextStrings.GetLCIDFromLanguage(Languages._ENGLISH_UK);
            foreach (DataRow row in Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.IsNull(ts.DataSetName))
                {
                    continue;
                }
                Guid key = (Guid)row[ts.DataSetName];
                TextStrings.StringsRow sr = ts.Strings.FindByPKLocaleID(key, lcid) ?? ts.Strings.FindByPKLocaleID(key, ukLcid);
                if (sr == null)
                {
                    continue;
                }
                bool unchanged = row.RowState == DataRowState.Unchanged;
                SetText(row, ShortNameColumnName, sr.ShortName);
                SetText(row, LongDescriptionColumnName, sr.LongDescription);
                if (unchanged)
                {
                    row.AcceptChanges();
                }
            }
            return true;
        }

        private static string GetText(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] as string : null;
        }

        private static void SetText(DataRow row, string column, string text)
        {
            if (row.Table.Columns.Contains(column))
            {
                row[column] = (object)text ?? DBNull.Value;
            }
        }

        #endregion

        #region Reset

        /// <summary>
        /// Drops the rows, columns and constraints, and rebuilds the default view so that it shows
        /// the rows added afterwards (Mono leaves an existing default view without them).
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            DataViewRowState filter = DefaultView.RowStateFilter;
            DefaultView.RowStateFilter = DataViewRowState.None;
            DefaultView.RowStateFilter = filter;
        }

        #endregion

        #region Typed rows

        /// <summary>
        /// The row type.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        /// <summary>
        /// Makes a typed row; its constructor takes the DataRowBuilder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            if (typeof(TRow) == typeof(DataRow))
            {
                return base.NewRowFromBuilder(builder);
            }
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
        }

        #endregion
    }

    /// <summary>
    /// A configuration table whose rows are plain DataRows.
    /// </summary>
    public class ConfigDataTable : ConfigDataTable<DataRow>
    {
        /// <summary>
        /// Used when the table is cloned.
        /// </summary>
        public ConfigDataTable()
        {
        }

        /// <summary>
        /// Creates a table with the given name; its columns are added with AddColumn.
        /// </summary>
        public ConfigDataTable(string tableName) : base(tableName)
        {
        }
    }
}
