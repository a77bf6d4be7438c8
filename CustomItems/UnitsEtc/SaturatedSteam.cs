namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The saturated steam table: saturation pressure and vapour density by temperature.
    /// </summary>
    public class SaturatedSteam : SingleTableDataSet
    {
        /// <summary>
        /// Creates the DataSet and its SatSteam table: Temperature_K (key), Pressure_PaA, Density_kgm3.
        /// </summary>
        public SaturatedSteam() : base("SaturatedSteam", "SatSteam", 1, false, ("Temperature_K", typeof(double)), ("Pressure_PaA", typeof(double)), ("Density_kgm3", typeof(double)))
        {
        }

        /// <summary>
        /// The saturated steam table.
        /// </summary>
        public ConfigDataTable SatSteam
        {
            get { return Table; }
        }
    }
}
