using System;
using System.Data;
using CustomItems.UnitsEtc;

namespace UtilityForms
{
    /// <summary>
    /// A user's data: the product items and the fluids they are sized for; sample data for the
    /// template editor.
    /// </summary>
    public class UserData : DataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables. Columns: ProductItem (PK key, ProductCode, Description), Fluids
        /// (Fluid key, IsGas).
        /// </summary>
        public UserData()
        {
            DataSetName = "UserData";
            ConfigDataTable productItem = new ConfigDataTable("ProductItem");
            productItem.AddColumn("PK", typeof(Guid), true);
            productItem.AddColumn("ProductCode", typeof(string));
            productItem.AddColumn("Description", typeof(string));
            Tables.Add(productItem);
            ConfigDataTable fluids = new ConfigDataTable("Fluids");
            fluids.AddColumn("Fluid", typeof(string), true);
            fluids.AddColumn("IsGas", typeof(bool));
            Tables.Add(fluids);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The product items.
        /// </summary>
        public ConfigDataTable ProductItem
        {
            get { return (ConfigDataTable)Tables["ProductItem"]; }
        }

        /// <summary>
        /// The fluids.
        /// </summary>
        public ConfigDataTable Fluids
        {
            get { return (ConfigDataTable)Tables["Fluids"]; }
        }

        #endregion
    }
}
