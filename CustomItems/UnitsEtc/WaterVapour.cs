namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The water vapour table: vapour pressure of water by temperature.
    /// </summary>
    public class WaterVapour : SingleTableDataSet
    {
        /// <summary>
        /// Creates the DataSet and its WatVapour table: Temperature_K (key), VapourPressure_PaA.
        /// </summary>
        public WaterVapour() : base("WaterVapour", "WatVapour", 1, false, ("Temperature_K", typeof(double)), ("VapourPressure_PaA", typeof(double)))
        {
        }

        /// <summary>
        /// The water vapour table.
        /// </summary>
        public ConfigDataTable WatVapour
        {
            get { return Table; }
        }
    }
}
