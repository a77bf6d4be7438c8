using System;
using System.Data;
using System.Linq;
using CustomItems.UnitsEtc;

namespace UtilityForms
{
    /// <summary>
    /// The SAP configuration of a product type: products, their selection groups, the parts of each
    /// group and the 3-d inclusion rules of each part. Each table is keyed by its parent's key plus
    /// one column, and each is related to its parent on the parent's key.
    /// </summary>
    public class SAPConfigX : ConfigDataSet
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
        /// SelectionData (ProductCode, SelectionGroup, PartNumber, GroupName, GroupDescription, text),
        /// Table3d (ProductCode, SelectionGroup, PartNumber, InclusionRule); "text" being the
        /// TextString key, ShortName and LongDescription.
        /// </summary>
        public SAPConfigX() : base("SAPConfigX")
        {
            AddTable(new SAPDataTable("Product"), 1, true, KeyColumns(1));
            AddTable(new SAPDataTable("SelectionGroup"), 2, true, KeyColumns(2));
            AddTable(new SelectionDataDataTable(), 3, true, KeyColumns(3, ("GroupName", typeof(string)), ("GroupDescription", typeof(string))));
            AddTable(new SAPDataTable("Table3d"), 4, false, KeyColumns(4));
            for (int i = 1; i < Tables.Count; i++)
            {
                DataColumn[] parentKey = Tables[i - 1].PrimaryKey;
                DataColumn[] childKey = new DataColumn[parentKey.Length];
                Array.Copy(Tables[i].PrimaryKey, childKey, childKey.Length);
                Relations.Add(string.Format("FK_{0}_{1}", Tables[i - 1].TableName, Tables[i].TableName), parentKey, childKey);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The first count key columns, followed by the other columns given.
        /// </summary>
        private static (string Name, Type Type)[] KeyColumns(int count, params (string Name, Type Type)[] others)
        {
            return KeyColumnNames.Take(count).Select(name => (name, typeof(string))).Concat(others).ToArray();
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
        /// A SAP table, keyed by the first columns of the key chain.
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
            /// Creates the table; SAPConfigX adds its columns.
            /// </summary>
            internal SAPDataTable(string tableName) : base(tableName)
            {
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
            /// Creates the table; SAPConfigX adds its columns.
            /// </summary>
            public SelectionDataDataTable() : base("SelectionData")
            {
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
                    DataRow group = row.RowState == DataRowState.Deleted ? null : row.GetParentRows(ParentRelations[0]).FirstOrDefault();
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
