using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CustomItems.UnitsEtc;

namespace CustomItems
{
    /// <summary>
    /// The saved configuration package: named documents and the version history of the saves.
    /// </summary>
    public class DataStore : ConfigDataSet
    {
        #region Constants

        private const string NameColumn = "Name";
        private const string DocumentColumn = "Document";
        private const string VersionColumn = "Version";
        private const string MinAppVersionColumn = "MinimumCompatibleApplicationVersion";
        private const string ChangeNotesColumn = "ChangeNotes";
        private const string DateColumn = "Date";
        private const string NewestFirst = DateColumn + " DESC, " + VersionColumn + " DESC";

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the tables: Store: Name (key), Document (bytes); VersionHistory: Version,
        /// MinimumCompatibleApplicationVersion, ChangeNotes, Date.
        /// </summary>
        public DataStore() : base("DataStore")
        {
            AddTable(new ConfigDataTable("Store"), 1, false, (NameColumn, typeof(string)), (DocumentColumn, typeof(byte[])));
            AddTable(new ConfigDataTable("VersionHistory"), 0, false, (VersionColumn, typeof(double)), (MinAppVersionColumn, typeof(string)), (ChangeNotesColumn, typeof(string)), (DateColumn, typeof(DateTime)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The documents, by name.
        /// </summary>
        public ConfigDataTable Store
        {
            get { return (ConfigDataTable)Tables["Store"]; }
        }

        /// <summary>
        /// One row per save.
        /// </summary>
        public ConfigDataTable VersionHistory
        {
            get { return (ConfigDataTable)Tables["VersionHistory"]; }
        }

        #endregion

        #region Documents

        /// <summary>
        /// A new stream at position 0 over the named document; empty when there is none.
        /// </summary>
        public MemoryStream GetDocument(string name)
        {
            DataRow row = Store.Rows.Find(name);
            return row == null || row.IsNull(DocumentColumn) ? new MemoryStream() : new MemoryStream((byte[])row[DocumentColumn]);
        }

        /// <summary>
        /// Stores the whole content of the stream under the name, replacing any earlier document.
        /// </summary>
        public void SetDocument(string name, MemoryStream document)
        {
            Store.LoadDataRow(new object[] { name, document.ToArray() }, LoadOption.Upsert);
        }

        #endregion

        #region Version history

        /// <summary>
        /// Adds a history row for a save made now.
        /// </summary>
        public void SetVersion(double version, string minimumCompatibleApplicationVersion, string changeNotes)
        {
            VersionHistory.Rows.Add(version, minimumCompatibleApplicationVersion, changeNotes, DateTime.Now);
        }

        /// <summary>
        /// The version of the newest save; 0 when there is none.
        /// </summary>
        public double GetVersion()
        {
            DataRow row = Saves(true).FirstOrDefault();
            return row == null ? 0 : (double)row[VersionColumn];
        }

        /// <summary>
        /// The minimum compatible application version of the newest save; null when there is none.
        /// </summary>
        public string GetMinimumCompatibleApplicationVersion()
        {
            return Saves(true).Select(r => r[MinAppVersionColumn] as string).FirstOrDefault();
        }

        /// <summary>
        /// The change notes of the newest save (latestOnly) or of every save, newest first, one
        /// per line; empty when there is none.
        /// </summary>
        public string ReadChangeNotes(bool latestOnly)
        {
            return string.Join(Environment.NewLine, Saves(latestOnly).Select(r => r[ChangeNotesColumn] as string ?? string.Empty));
        }

        /// <summary>
        /// Name, value, name, value… of the newest save (latestOnly) or of every save, newest first.
        /// </summary>
        public List<string> ReadVersionInfo(bool latestOnly)
        {
            List<string> info = new List<string>();
            foreach (DataRow row in Saves(latestOnly))
            {
                info.AddRange(new[]
                {
                    "Version", row[VersionColumn].ToString(),
                    "Minimum compatible application version", row[MinAppVersionColumn].ToString(),
                    "Change notes", row[ChangeNotesColumn].ToString(),
                    "Date", row[DateColumn].ToString()
                });
            }
            return info;
        }

        /// <summary>
        /// Sorts the version history's default view newest first.
        /// </summary>
        public void SetDefaultSortForVersionHistory()
        {
            VersionHistory.DefaultView.Sort = NewestFirst;
        }

        private IEnumerable<DataRow> Saves(bool latestOnly)
        {
            DataRow[] rows = VersionHistory.Select(null, NewestFirst);
            return latestOnly ? rows.Take(1) : rows;
        }

        #endregion
    }
}
