using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.Wedge
{
    /// <summary>
    /// Design data of the wedge meters.
    /// </summary>
    public class WedgeDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the table: WedgeHDRatio (the wedge's height to bore ratio): HDRatio | Coefficient, text.
        /// </summary>
        public WedgeDesignData() : base("WedgeDesignData")
        {
            AddTable("WedgeHDRatio", true, new[] { ("HDRatio", typeof(double)) }, "Coefficient");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The H/D ratios.
        /// </summary>
        public ConfigDataTable WedgeHDRatio
        {
            get { return Table(nameof(WedgeHDRatio)); }
        }

        #endregion
    }
}
