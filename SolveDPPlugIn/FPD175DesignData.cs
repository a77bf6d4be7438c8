using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.OrificeCarriers
{
    /// <summary>
    /// Design data of the FPD175 orifice carriers.
    /// </summary>
    public class FPD175DesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns): FPD175Data: Model | MinLineSize, MaxLineSize, text;
        /// RecoveryPercentage: Model, Beta | Percentage, its Model needed in FPD175Data.
        /// </summary>
        public FPD175DesignData() : base("FPD175DesignData")
        {
            AddModelTable("FPD175Data");
            AddRecoveryPercentage();
            RelateToModel("FPD175Data", "RecoveryPercentage");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The FPD175 models.
        /// </summary>
        public ConfigDataTable FPD175Data
        {
            get { return Table(nameof(FPD175Data)); }
        }

        /// <summary>
        /// The pressure recovered per model and beta ratio.
        /// </summary>
        public ConfigDataTable RecoveryPercentage
        {
            get { return Table(nameof(RecoveryPercentage)); }
        }

        #endregion
    }
}
