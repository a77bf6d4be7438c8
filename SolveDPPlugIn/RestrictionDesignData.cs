using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.RestrictionOrifice
{
    /// <summary>
    /// Design data of the restriction orifices.
    /// </summary>
    public class RestrictionDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns): GasPropertyFactor: Gas | Factor, text;
        /// PlateThickness: LineSize | Thickness, text; NoiseLiquid and NoiseGas: PressureRatio |
        /// NoiseLevel, text; RestrictedByHelpTips: RestrictedBy | text; JouleThomson: a 2-D lookup
        /// whose columns come from the imported file or the saved schema.
        /// </summary>
        public RestrictionDesignData() : base("RestrictionDesignData")
        {
            AddTable("GasPropertyFactor", true, new[] { ("Gas", typeof(string)) }, "Factor");
            AddTable("PlateThickness", true, new[] { ("LineSize", typeof(double)) }, "Thickness");
            foreach (string noise in new[] { "NoiseLiquid", "NoiseGas" })
            {
                AddTable(noise, true, new[] { ("PressureRatio", typeof(double)) }, "NoiseLevel");
            }
            AddTable("RestrictedByHelpTips", true, new[] { ("RestrictedBy", typeof(string)) });
            AddTable(new ConfigDataTable("JouleThomson"), 0, false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The gas property factors.
        /// </summary>
        public ConfigDataTable GasPropertyFactor
        {
            get { return Table(nameof(GasPropertyFactor)); }
        }

        /// <summary>
        /// The plate thickness per line size.
        /// </summary>
        public ConfigDataTable PlateThickness
        {
            get { return Table(nameof(PlateThickness)); }
        }

        /// <summary>
        /// The noise levels of liquids.
        /// </summary>
        public ConfigDataTable NoiseLiquid
        {
            get { return Table(nameof(NoiseLiquid)); }
        }

        /// <summary>
        /// The noise levels of gases.
        /// </summary>
        public ConfigDataTable NoiseGas
        {
            get { return Table(nameof(NoiseGas)); }
        }

        /// <summary>
        /// The help tips on what restricts a design.
        /// </summary>
        public ConfigDataTable RestrictedByHelpTips
        {
            get { return Table(nameof(RestrictedByHelpTips)); }
        }

        /// <summary>
        /// The Joule-Thomson coefficients (2-D lookup).
        /// </summary>
        public ConfigDataTable JouleThomson
        {
            get { return Table(nameof(JouleThomson)); }
        }

        #endregion
    }
}
