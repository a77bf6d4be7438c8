namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The quick help texts.
    /// </summary>
    public class QuickHelp : ConfigDataSet
    {
        /// <summary>
        /// Creates the HelpItem table: Item (key) + text.
        /// </summary>
        public QuickHelp() : base("QuickHelp")
        {
            AddTable(new ConfigDataTable("HelpItem"), 1, true, ("Item", typeof(string)));
        }

        /// <summary>
        /// The help items.
        /// </summary>
        public ConfigDataTable HelpItem
        {
            get { return (ConfigDataTable)Tables["HelpItem"]; }
        }
    }
}
