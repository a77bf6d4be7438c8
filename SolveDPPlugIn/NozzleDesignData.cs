namespace SolveDPPlugIn.Nozzle
{
    /// <summary>
    /// Design data of the nozzles. It has no tables: the program only loads and saves it with the
    /// package (an empty DataSet writes and reads back its bare schema).
    /// </summary>
    public class NozzleDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the (empty) DataSet.
        /// </summary>
        public NozzleDesignData() : base("NozzleDesignData")
        {
        }

        #endregion
    }
}
