using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.Venturi
{
    /// <summary>
    /// Design data of the venturis.
    /// </summary>
    public class VenturiDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns): DischargeCoefficients: Type | Coefficient, text;
        /// FlangeData: Flange | Thickness, text.
        /// </summary>
        public VenturiDesignData() : base("VenturiDesignData")
        {
            AddDischargeCoefficients();
            AddTable("FlangeData", true, new[] { ("Flange", typeof(string)) }, "Thickness");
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

        /// <summary>
        /// The flanges.
        /// </summary>
        public ConfigDataTable FlangeData
        {
            get { return Table(nameof(FlangeData)); }
        }

        #endregion
    }
}
