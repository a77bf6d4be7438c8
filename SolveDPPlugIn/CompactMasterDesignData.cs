using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.CompactMaster
{
    /// <summary>
    /// Design data of the compact master meters.
    /// </summary>
    public class CompactMasterDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns): IOMasterData, OriMasterData, PitoMasterData and
        /// WedgeMasterData: Model | MinLineSize, MaxLineSize, text; MaxDP_Torbar: Model, LineSize |
        /// MaximumDP; KFactors_Torbar and KFactors_CompactMaster: Model, LineSize | KFactor;
        /// RecoveryPercentage: Model, Beta | Percentage.
        /// </summary>
        public CompactMasterDesignData() : base("CompactMasterDesignData")
        {
            foreach (string master in new[] { "IOMasterData", "OriMasterData", "PitoMasterData", "WedgeMasterData" })
            {
                AddModelTable(master);
            }
            AddMaxDP("MaxDP_Torbar");
            AddKFactors("KFactors_Torbar");
            AddKFactors("KFactors_CompactMaster");
            AddRecoveryPercentage();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The IOMaster models.
        /// </summary>
        public ConfigDataTable IOMasterData
        {
            get { return Table(nameof(IOMasterData)); }
        }

        /// <summary>
        /// The OriMaster models.
        /// </summary>
        public ConfigDataTable OriMasterData
        {
            get { return Table(nameof(OriMasterData)); }
        }

        /// <summary>
        /// The PitoMaster models.
        /// </summary>
        public ConfigDataTable PitoMasterData
        {
            get { return Table(nameof(PitoMasterData)); }
        }

        /// <summary>
        /// The WedgeMaster models.
        /// </summary>
        public ConfigDataTable WedgeMasterData
        {
            get { return Table(nameof(WedgeMasterData)); }
        }

        /// <summary>
        /// The maximum DP of each Torbar model per line size.
        /// </summary>
        public ConfigDataTable MaxDP_Torbar
        {
            get { return Table(nameof(MaxDP_Torbar)); }
        }

        /// <summary>
        /// The K factor of each Torbar model per line size.
        /// </summary>
        public ConfigDataTable KFactors_Torbar
        {
            get { return Table(nameof(KFactors_Torbar)); }
        }

        /// <summary>
        /// The K factor of each other compact master model per line size.
        /// </summary>
        public ConfigDataTable KFactors_CompactMaster
        {
            get { return Table(nameof(KFactors_CompactMaster)); }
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
