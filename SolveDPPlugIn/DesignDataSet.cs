using System;
using System.Linq;
using CustomItems.UnitsEtc;

namespace SolveDPPlugIn
{
    /// <summary>
    /// Base of the product design DataSets: builds their tables and holds the table shapes that
    /// several products share. Key columns come first; "text" stands for the TextString key,
    /// ShortName and LongDescription columns.
    /// </summary>
    public class DesignDataSet : ConfigDataSet
    {
        #region Constants

        /// <summary>
        /// Key of the tables that describe one product model per row.
        /// </summary>
        protected static readonly (string Name, Type Type)[] ByModel = { ("Model", typeof(string)) };

        /// <summary>
        /// Key of the tables that hold a value per product model and line size.
        /// </summary>
        protected static readonly (string Name, Type Type)[] ByModelAndLineSize = { ("Model", typeof(string)), ("LineSize", typeof(double)) };

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the DataSet with the given name.
        /// </summary>
        protected DesignDataSet(string dataSetName) : base(dataSetName)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a table: the key columns, then a double column for each value, then the text
        /// columns if asked for.
        /// </summary>
        protected ConfigDataTable AddTable(string name, bool textColumns, (string Name, Type Type)[] keys, params string[] values)
        {
            return (ConfigDataTable)AddTable(new ConfigDataTable(name), keys.Length, textColumns, keys.Concat(values.Select(value => (value, typeof(double)))).ToArray());
        }

        /// <summary>
        /// Adds a product model table: Model | MinLineSize, MaxLineSize, text.
        /// </summary>
        protected void AddModelTable(string name)
        {
            AddTable(name, true, ByModel, "MinLineSize", "MaxLineSize");
        }

        /// <summary>
        /// Adds a K factor table: Model, LineSize | KFactor.
        /// </summary>
        protected void AddKFactors(string name)
        {
            AddTable(name, false, ByModelAndLineSize, "KFactor");
        }

        /// <summary>
        /// Adds a maximum DP table: Model, LineSize | MaximumDP.
        /// </summary>
        protected void AddMaxDP(string name)
        {
            AddTable(name, false, ByModelAndLineSize, "MaximumDP");
        }

        /// <summary>
        /// Adds the RecoveryPercentage table (pressure recovered per model and beta ratio):
        /// Model, Beta | Percentage.
        /// </summary>
        protected void AddRecoveryPercentage()
        {
            AddTable("RecoveryPercentage", false, new[] { ByModel[0], ("Beta", typeof(double)) }, "Percentage");
        }

        /// <summary>
        /// Adds the DischargeCoefficients table: Type | Coefficient, text.
        /// </summary>
        protected void AddDischargeCoefficients()
        {
            AddTable("DischargeCoefficients", true, new[] { ("Type", typeof(string)) }, "Coefficient");
        }

        /// <summary>
        /// Relates each child table's Model column to the parent model table, so a row whose model
        /// is missing is flagged when constraints are checked.
        /// </summary>
        protected void RelateToModel(string parent, params string[] children)
        {
            foreach (string child in children)
            {
                Relations.Add(string.Format("FK_{0}_{1}", parent, child), Tables[parent].Columns["Model"], Tables[child].Columns["Model"]);
            }
        }

        /// <summary>
        /// The table with the given name.
        /// </summary>
        protected ConfigDataTable Table(string name)
        {
            return (ConfigDataTable)Tables[name];
        }

        #endregion
    }
}
