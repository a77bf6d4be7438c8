using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.OrificeBase
{
    /// <summary>
    /// Design data of the orifice based products (measurement orifices, orifice carriers and meter
    /// runs).
    /// </summary>
    public class OrificeDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the table: DischargeCoefficients: Type | Coefficient, text.
        /// </summary>
        public OrificeDesignData() : base("OrificeDesignData")
        {
            AddDischargeCoefficients();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The discharge coefficients.
        /// </summary>
        public ConfigDataTable DischargeCoefficients
        {
            get { return Table(nameof(DischargeCoefficients)); }
        }

        #endregion
    }
}
