using CustomItems.UnitsEtc;

namespace SolveDPPlugIn.Torbar
{
    /// <summary>
    /// Design data of the Torbar probes.
    /// </summary>
    public class TorbarDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables (key | other columns): TorbarData: Model | MinLineSize, MaxLineSize, text;
        /// IsoValveData: Valve | Length, text; StandOffData: StandOff | Length, text;
        /// LengthAndMass: Model, LineSize | Length, Mass, text; MaxDP: Model, LineSize | MaximumDP;
        /// KFactors: Model, LineSize | KFactor; IDtoLineSize: InsideDiameter | LineSize.
        /// LengthAndMass, MaxDP and KFactors need their Model in TorbarData.
        /// </summary>
        public TorbarDesignData() : base("TorbarDesignData")
        {
            AddModelTable("TorbarData");
            AddTable("IsoValveData", true, new[] { ("Valve", typeof(string)) }, "Length");
            AddTable("StandOffData", true, new[] { ("StandOff", typeof(string)) }, "Length");
            AddTable("LengthAndMass", true, ByModelAndLineSize, "Length", "Mass");
            AddMaxDP("MaxDP");
            AddKFactors("KFactors");
            AddTable("IDtoLineSize", false, new[] { ("InsideDiameter", typeof(double)) }, "LineSize");
            RelateToModel("TorbarData", "LengthAndMass", "MaxDP", "KFactors");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The Torbar models.
        /// </summary>
        public ConfigDataTable TorbarData
        {
            get { return Table(nameof(TorbarData)); }
        }

        /// <summary>
        /// The isolation valves.
        /// </summary>
        public ConfigDataTable IsoValveData
        {
            get { return Table(nameof(IsoValveData)); }
        }

        /// <summary>
        /// The stand-offs.
        /// </summary>
        public ConfigDataTable StandOffData
        {
            get { return Table(nameof(StandOffData)); }
        }

        /// <summary>
        /// The length and mass of each model per line size.
        /// </summary>
        public ConfigDataTable LengthAndMass
        {
            get { return Table(nameof(LengthAndMass)); }
        }

        /// <summary>
        /// The maximum DP of each model per line size.
        /// </summary>
        public ConfigDataTable MaxDP
        {
            get { return Table(nameof(MaxDP)); }
        }

        /// <summary>
        /// The K factor of each model per line size.
        /// </summary>
        public ConfigDataTable KFactors
        {
            get { return Table(nameof(KFactors)); }
        }

        /// <summary>
        /// The nominal line size (as SAP knows it) of each inside diameter.
        /// </summary>
        public ConfigDataTable IDtoLineSize
        {
            get { return Table(nameof(IDtoLineSize)); }
        }

        #endregion
    }
}
