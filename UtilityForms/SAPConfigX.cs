using System;
using System.Data;
using CustomItems.UnitsEtc;

namespace UtilityForms
{
    /// <summary>
    /// The SAP configuration of a product type: products, their selection groups, the parts of each
    /// group and the 3-d inclusion rules of each part. Each table is keyed by its parent's key plus
    /// one column, and each is related to its parent on the parent's key.
    /// </summary>
    public class SAPConfigX : DataSet
    {
        #region Constants

        /// <summary>
        /// The key columns, parent first; a table at depth n is keyed by the first n of them.
        /// </summary>
        private static readonly string[] KeyColumnNames = { "ProductCode", "SelectionGroup", "PartNumber", "InclusionRule" };

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the four tables and the relations between them.
        /// Columns: Product (ProductCode, text), SelectionGroup (ProductCode, SelectionGroup, text),
        /// SelectionData (ProductCode, SelectionGroup, PartNumber, text, GroupName, GroupDescription),
        /// Table3d (ProductCode, SelectionGroup, PartNumber, InclusionRule); "text" being the
        /// TextString key, ShortName and LongDescription.
        /// </summary>
        public SAPConfigX()
        {
            DataSetName = "SAPConfigX";
            Tables.Add(new SAPDataTable("Product", 1, true));
            Tables.Add(new SAPDataTable("SelectionGroup", 2, true));
            Tables.Add(new SelectionDataDataTable());
            Tables.Add(new SAPDataTable("Table3d", 4, false));
            for (int i = 1; i < Tables.Count; i++)
            {
                DataColumn[] parentKey = Tables[i - 1].PrimaryKey;
                DataColumn[] childKey = new DataColumn[parentKey.Length];
                Array.Copy(Tables[i].PrimaryKey, childKey, childKey.Length);
                Relations.Add(string.Format("FK_{0}_{1}", Tables[i - 1].TableName, Tables[i].TableName), parentKey, childKey);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The products.
        /// </summary>
        public SAPDataTable Product
        {
            get { return (SAPDataTable)Tables["Product"]; }
        }

        /// <summary>
        /// The selection groups of each product.
        /// </summary>
        public SAPDataTable SelectionGroup
        {
            get { return (SAPDataTable)Tables["SelectionGroup"]; }
        }

        /// <summary>
        /// The parts of each selection group.
        /// </summary>
        public SelectionDataDataTable SelectionData
        {
            get { return (SelectionDataDataTable)Tables["SelectionData"]; }
        }

        /// <summary>
        /// The inclusion rules of each part.
        /// </summary>
        public SAPDataTable Table3d
        {
            get { return (SAPDataTable)Tables["Table3d"]; }
        }

        #endregion

        #region Nested types

        /// <summary>
        /// A SAP table, keyed by the first key columns of the chain.
        /// </summary>
        public class SAPDataTable : ConfigDataTable
        {
            /// <summary>
            /// Used when the table is cloned.
            /// </summary>
            public SAPDataTable()
            {
            }

            /// <summary>
            /// Creates a table keyed by the first keyColumns key columns, with the text columns
            /// when text is set.
            /// </summary>
            internal SAPDataTable(string tableName, int keyColumns, bool text) : base(tableName)
            {
                for (int i = 0; i < keyColumns; i++)
                {
                    AddColumn(KeyColumnNames[i], typeof(string), true);
                }
                if (text)
                {
                    AddTextColumns();
                }
            }

            /// <summary>
            /// The product code.
            /// </summary>
            public DataColumn ProductCodeColumn
            {
                get { return Columns["ProductCode"]; }
            }

            /// <summary>
            /// The selection group (null in Product).
            /// </summary>
            public DataColumn SelectionGroupColumn
            {
                get { return Columns["SelectionGroup"]; }
            }

            /// <summary>
            /// The part number (null in Product and SelectionGroup).
            /// </summary>
            public DataColumn PartNumberColumn
            {
                get { return Columns["PartNumber"]; }
            }

            /// <summary>
            /// The inclusion rule (Table3d only).
            /// </summary>
            public DataColumn InclusionRuleColumn
            {
                get { return Columns["InclusionRule"]; }
            }
        }

        /// <summary>
        /// The parts of the selection groups, each showing its group's name and description.
        /// </summary>
        public class SelectionDataDataTable : SAPDataTable
        {
            /// <summary>
            /// Creates the table's columns.
            /// </summary>
            public SelectionDataDataTable() : base("SelectionData", 3, true)
            {
                AddColumn("GroupName", typeof(string));
                AddColumn("GroupDescription", typeof(string));
            }

            /// <summary>
            /// Copies each row's group name and description from its selection group (after the
            /// groups' language has been updated); rows that had no pending changes are left
            /// without any.
            /// </summary>
            public void UpdateGroupNameDesc()
            {
                foreach (DataRow row in Rows)
                {
                    DataRow group = row.RowState == DataRowState.Deleted ? null : row.GetParentRow(ParentRelations[0]);
                    if (group == null)
                    {
                        continue;
                    }
                    bool unchanged = row.RowState == DataRowState.Unchanged;
                    row["GroupName"] = group[ShortNameColumnName];
                    row["GroupDescription"] = group[LongDescriptionColumnName];
                    if (unchanged)
                    {
                        row.AcceptChanges();
                    }
                }
            }
        }

        #endregion
    }
}
