using System;
using System.Data;

namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The supported fluids, their categories and their property data.
    /// </summary>
    public class SupportedFluids : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables:
        /// FluidCategory: Category (key) + text; FluidLibrary: Fluid (key), Category, IsGas, GroupName + text;
        /// Lookup (staging) and FluidProperties: Fluid, Temperature_K, Pressure_PaA (key), Density_kgm3, Viscosity_Pas;
        /// SaturationData (staging) and FluidSaturation: Fluid, Temperature_K (key), Pressure_PaA.
        /// </summary>
        public SupportedFluids() : base("SupportedFluids")
        {
            var properties = new[] { ("Fluid", typeof(string)), ("Temperature_K", typeof(double)), ("Pressure_PaA", typeof(double)), ("Density_kgm3", typeof(double)), ("Viscosity_Pas", typeof(double)) };
            var saturation = new[] { ("Fluid", typeof(string)), ("Temperature_K", typeof(double)), ("Pressure_PaA", typeof(double)) };
            AddTable(new ConfigDataTable("FluidCategory"), 1, true, ("Category", typeof(string)));
            AddTable(new FluidLibraryDataTable(), 1, true, ("Fluid", typeof(string)), ("Category", typeof(string)), ("IsGas", typeof(bool)), ("GroupName", typeof(string)));
            AddTable(new ConfigDataTable("Lookup"), 0, false, properties);
            AddTable(new ConfigDataTable("SaturationData"), 0, false, saturation);
            AddTable(new ConfigDataTable("FluidProperties"), 3, false, properties);
            AddTable(new ConfigDataTable("FluidSaturation"), 2, false, saturation);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The fluid categories (groups).
        /// </summary>
        public ConfigDataTable FluidCategory
        {
            get { return (ConfigDataTable)Tables["FluidCategory"]; }
        }

        /// <summary>
        /// The fluids.
        /// </summary>
        public FluidLibraryDataTable FluidLibrary
        {
            get { return (FluidLibraryDataTable)Tables["FluidLibrary"]; }
        }

        /// <summary>
        /// Staging table for the fluid property rows read from the per-fluid files.
        /// </summary>
        public ConfigDataTable Lookup
        {
            get { return (ConfigDataTable)Tables["Lookup"]; }
        }

        /// <summary>
        /// Staging table for the saturation rows read from the saturation data file.
        /// </summary>
        public ConfigDataTable SaturationData
        {
            get { return (ConfigDataTable)Tables["SaturationData"]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Moves the staged Lookup and SaturationData rows into FluidProperties and FluidSaturation;
        /// a row with the key of an existing one replaces its values.
        /// </summary>
        public void ProcessLookupData()
        {
            MoveRows(Lookup, Tables["FluidProperties"]);
            MoveRows(SaturationData, Tables["FluidSaturation"]);
        }

        private static void MoveRows(DataTable from, DataTable to)
        {
            foreach (DataRow row in from.Select())
            {
                to.LoadDataRow(row.ItemArray, LoadOption.Upsert);
            }
            from.Clear();
        }

        #endregion

        #region Nested types

        /// <summary>
        /// The fluids.
        /// </summary>
        public class FluidLibraryDataTable : ConfigDataTable<FluidLibraryRow>
        {
            internal FluidLibraryDataTable() : base("FluidLibrary")
            {
            }

            /// <summary>
            /// Sets each fluid's GroupName to the (translated) ShortName of its category.
            /// Rows that had no pending changes are left without any.
            /// </summary>
            public void UpdateGroupName()
            {
                DataTable categories = DataSet.Tables["FluidCategory"];
                foreach (FluidLibraryRow row in this)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    DataRow category = row.IsNull("Category") ? null : categories.Rows.Find(row["Category"]);
                    bool unchanged = row.RowState == DataRowState.Unchanged;
                    row["GroupName"] = category == null ? DBNull.Value : category[ShortNameColumnName];
                    if (unchanged)
                    {
                        row.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// A fluid.
        /// </summary>
        public class FluidLibraryRow : DataRow
        {
            internal FluidLibraryRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// The fluid's name; its property file is named after it.
            /// </summary>
            public string Fluid
            {
                get { return (string)this["Fluid"]; }
            }

            /// <summary>
            /// True for a gas.
            /// </summary>
            public bool IsGas
            {
                get { return (bool)this["IsGas"]; }
            }
        }

        #endregion
    }
}
