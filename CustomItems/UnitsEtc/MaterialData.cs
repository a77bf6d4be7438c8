namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The materials and their coefficients of expansion and moduli of elasticity by temperature.
    /// </summary>
    public class MaterialData : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables: Material: Material (key) + text; Material_CofE: Material,
        /// Temperature_K (key), CofE; Material_ModE: Material, Temperature_K (key), ModE.
        /// </summary>
        public MaterialData() : base("MaterialData")
        {
            AddTable(new ConfigDataTable("Material"), 1, true, ("Material", typeof(string)));
            AddTable(new ConfigDataTable("Material_CofE"), 2, false, ("Material", typeof(string)), ("Temperature_K", typeof(double)), ("CofE", typeof(double)));
            AddTable(new ConfigDataTable("Material_ModE"), 2, false, ("Material", typeof(string)), ("Temperature_K", typeof(double)), ("ModE", typeof(double)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The materials.
        /// </summary>
        public ConfigDataTable Material
        {
            get { return (ConfigDataTable)Tables["Material"]; }
        }

        /// <summary>
        /// Coefficient of expansion (1/K) by material and temperature.
        /// </summary>
        public ConfigDataTable Material_CofE
        {
            get { return (ConfigDataTable)Tables["Material_CofE"]; }
        }

        /// <summary>
        /// Modulus of elasticity (Pa) by material and temperature.
        /// </summary>
        public ConfigDataTable Material_ModE
        {
            get { return (ConfigDataTable)Tables["Material_ModE"]; }
        }

        #endregion
    }
}
