namespace SolveDPPlugIn.PurgeMeter
{
    /// <summary>
    /// Design data of the purge meters. It has no tables: the program only loads and saves it with the
    /// package (an empty DataSet writes and reads back its bare schema).
    /// </summary>
    public class PurgeMeterDesignData : DesignDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the (empty) DataSet.
        /// </summary>
        public PurgeMeterDesignData() : base("PurgeMeterDesignData")
        {
        }

        #endregion
    }
}
