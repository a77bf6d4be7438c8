namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The flange sizes: a 2-D lookup whose columns come from the imported file.
    /// </summary>
    public class FlangeSizes : ConfigDataSet
    {
        /// <summary>
        /// Creates the DataSet and its FlangePSizes table (no fixed columns).
        /// </summary>
        public FlangeSizes() : base("FlangeSizes")
        {
            AddTable(new ConfigDataTable("FlangePSizes"), 0, false);
        }

        /// <summary>
        /// The flange sizes table.
        /// </summary>
        public ConfigDataTable FlangePSizes
        {
            get { return (ConfigDataTable)Tables["FlangePSizes"]; }
        }
    }
}
