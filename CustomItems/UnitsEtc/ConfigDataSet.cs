using System;
using System.Collections.Specialized;
using System.Data;

namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// Base of the configuration DataSets: builds each table from a list of columns.
    /// </summary>
    public class ConfigDataSet : DataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the DataSet with the given name.
        /// </summary>
        protected ConfigDataSet(string dataSetName)
        {
            DataSetName = dataSetName;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a table with the given columns; the first keyCount columns make up its primary key,
        /// and textColumns adds the translatable text columns.
        /// </summary>
        protected ConfigDataTable<TRow> AddTable<TRow>(ConfigDataTable<TRow> table, int keyCount, bool textColumns, params (string Name, Type Type)[] columns) where TRow : DataRow
        {
            for (int i = 0; i < columns.Length; i++)
            {
                table.AddColumn(columns[i].Name, columns[i].Type, i < keyCount);
            }
            if (textColumns)
            {
                table.AddTextColumns();
            }
            Tables.Add(table);
            return table;
        }

        #endregion
    }

    /// <summary>
    /// A DataSet of one table that hands the shared table behaviour on to that table.
    /// </summary>
    public class SingleTableDataSet : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the DataSet and its one table (see ConfigDataSet.AddTable).
        /// </summary>
        protected SingleTableDataSet(string dataSetName, string tableName, int keyCount, bool textColumns, params (string Name, Type Type)[] columns) : base(dataSetName)
        {
            AddTable(new ConfigDataTable(tableName), keyCount, textColumns, columns);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The one table.
        /// </summary>
        protected ConfigDataTable Table
        {
            get { return (ConfigDataTable)Tables[0]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The table's CSV column map (all columns but the text strings key).
        /// </summary>
        public NameValueCollection GetColumnsForImportExport(TextStrings ts)
        {
            return Table.GetColumnsForImportExport(ts);
        }

        /// <summary>
        /// Writes the table's text into the UK English strings.
        /// </summary>
        public bool CreateUKTextStrings(TextStrings ts)
        {
            return Table.CreateUKTextStrings(ts);
        }

        /// <summary>
        /// Shows the table's text in the given language.
        /// </summary>
        public bool UpdateLanguage(TextStrings ts, Languages lang)
        {
            return Table.UpdateLanguage(ts, lang);
        }

        #endregion
    }

    /// <summary>
    /// A units DataSet; its table converts each unit to SI: SI value = value * Factor + Offset.
    /// </summary>
    public class UnitsDataSet : SingleTableDataSet
    {
        /// <summary>
        /// Creates the table: Unit (key), Factor, Offset and the text columns.
        /// </summary>
        protected UnitsDataSet(string dataSetName, string tableName) : base(dataSetName, tableName, 1, true, ("Unit", typeof(string)), ("Factor", typeof(double)), ("Offset", typeof(double)))
        {
        }
    }
}
