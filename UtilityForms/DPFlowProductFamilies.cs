using System.Data;
using CustomItems.UnitsEtc;

namespace UtilityForms
{
    /// <summary>
    /// The DP flow product families offered for selection.
    /// </summary>
    public class DPFlowProductFamilies : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the ProductFamily table. Columns: DPFlowProduct (key; also the base name of the
        /// family's image file), TextString, ShortName, LongDescription.
        /// </summary>
        public DPFlowProductFamilies() : base("DPFlowProductFamilies")
        {
            AddTable(new ProductFamilyDataTable(), 1, true, ("DPFlowProduct", typeof(string)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The product families.
        /// </summary>
        public ProductFamilyDataTable ProductFamily
        {
            get { return (ProductFamilyDataTable)Tables["ProductFamily"]; }
        }

        #endregion

        #region Nested types

        /// <summary>
        /// The product families.
        /// </summary>
        public class ProductFamilyDataTable : ConfigDataTable
        {
            /// <summary>
            /// Creates the table; DPFlowProductFamilies adds its columns.
            /// </summary>
            public ProductFamilyDataTable() : base("ProductFamily")
            {
            }

            /// <summary>
            /// The product family's name, which is also its image file's base name.
            /// </summary>
            public DataColumn DPFlowProductColumn
            {
                get { return Columns["DPFlowProduct"]; }
            }
        }

        #endregion
    }
}
