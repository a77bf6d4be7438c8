using System.Data;
using CustomItems.UnitsEtc;

namespace Application_Configurator
{
    /// <summary>
    /// A value/description list that fills a drop-down column of a grid.
    /// </summary>
    public class Lookup : DataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the DataSet and its Lkup table.
        /// </summary>
        public Lookup()
        {
            DataSetName = "Lookup";
            Tables.Add(new LkupDataTable());
        }

        #endregion

        #region Properties

        /// <summary>
        /// The list.
        /// </summary>
        public LkupDataTable Lkup
        {
            get { return (LkupDataTable)Tables["Lkup"]; }
        }

        #endregion

        #region Nested types

        /// <summary>
        /// The list's table: Value, Description.
        /// </summary>
        public class LkupDataTable : ConfigDataTable<LkupRow>
        {
            /// <summary>
            /// Creates the table's columns.
            /// </summary>
            public LkupDataTable() : base("Lkup")
            {
                AddColumn("Value", typeof(int));
                AddColumn("Description", typeof(string));
            }

            /// <summary>
            /// The value column.
            /// </summary>
            public DataColumn ValueColumn
            {
                get { return Columns["Value"]; }
            }

            /// <summary>
            /// The description column.
            /// </summary>
            public DataColumn DescriptionColumn
            {
                get { return Columns["Description"]; }
            }

            /// <summary>
            /// A new, detached row.
            /// </summary>
            public LkupRow NewLkupRow()
            {
                return (LkupRow)NewRow();
            }

            /// <summary>
            /// Adds a row.
            /// </summary>
            public void AddLkupRow(LkupRow row)
            {
                Rows.Add(row);
            }
        }

        /// <summary>
        /// A value and its description.
        /// </summary>
        public class LkupRow : DataRow
        {
            internal LkupRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// The value.
            /// </summary>
            public int Value
            {
                get { return (int)this["Value"]; }
                set { this["Value"] = value; }
            }

            /// <summary>
            /// The description shown.
            /// </summary>
            public string Description
            {
                get { return this["Description"] as string; }
                set { this["Description"] = value; }
            }
        }

        #endregion
    }
}
