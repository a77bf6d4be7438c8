using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.StackCalc
{
    /// <summary>
    /// Design data of the stack flow calculations.
    /// </summary>
    public class StackCalcDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns): FPD580Data: Model | MinLineSize, MaxLineSize, text;
        /// KFactors_Torbar: Model, LineSize | KFactor; MaxDP_Torbar: Model, LineSize | MaximumDP.
        /// </summary>
        public StackCalcDesignData() : base("StackCalcDesignData")
        {
            AddModelTable("FPD580Data");
            AddKFactors("KFactors_Torbar");
            AddMaxDP("MaxDP_Torbar");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The FPD580 models.
        /// </summary>
        public ConfigDataTable FPD580Data
        {
            get { return Table(nameof(FPD580Data)); }
        }

        /// <summary>
        /// The K factor of each Torbar model per line size.
        /// </summary>
        public ConfigDataTable KFactors_Torbar
        {
            get { return Table(nameof(KFactors_Torbar)); }
        }

        /// <summary>
        /// The maximum DP of each Torbar model per line size.
        /// </summary>
        public ConfigDataTable MaxDP_Torbar
        {
            get { return Table(nameof(MaxDP_Torbar)); }
        }

        #endregion
    }
}
