using System;
using CustomItems.UnitsEtc;

namespace UtilityForms
{
    /// <summary>
    /// A user's data: the product items and the fluids they are sized for; sample data for the
    /// template editor.
    /// </summary>
    public class UserData : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables. Columns: ProductItem (PK key, ProductCode, Description), Fluids
        /// (Fluid key, IsGas).
        /// </summary>
        public UserData() : base("UserData")
        {
            AddTable(new ConfigDataTable("ProductItem"), 1, false, ("PK", typeof(Guid)), ("ProductCode", typeof(string)), ("Description", typeof(string)));
            AddTable(new ConfigDataTable("Fluids"), 1, false, ("Fluid", typeof(string)), ("IsGas", typeof(bool)));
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
