namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The pipe sizes: a 2-D lookup whose columns come from the imported file.
    /// </summary>
    public class PipeSizes : ConfigDataSet
    {
        /// <summary>
        /// Creates the DataSet and its PipeSizes table (no fixed columns).
        /// </summary>
        public PipeSizes() : base("PipeSizes")
        {
            AddTable(new ConfigDataTable("PipeSizes"), 0, false);
        }

        /// <summary>
        /// The pipe sizes table.
        /// </summary>
        public ConfigDataTable _PipeSizes
        {
            get { return (ConfigDataTable)Tables["PipeSizes"]; }
        }
    }
}
