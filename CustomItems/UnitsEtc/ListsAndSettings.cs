namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The items of the application's selection lists and its settings.
    /// </summary>
    public class ListsAndSettings : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables: ListItems: ListName, Item (key) + text; Settings: Setting (key), Value.
        /// </summary>
        public ListsAndSettings() : base("ListsAndSettings")
        {
            AddTable(new ConfigDataTable("ListItems"), 2, true, ("ListName", typeof(string)), ("Item", typeof(string)));
            AddTable(new ConfigDataTable("Settings"), 1, false, ("Setting", typeof(string)), ("Value", typeof(string)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The list items.
        /// </summary>
        public ConfigDataTable ListItems
        {
            get { return (ConfigDataTable)Tables["ListItems"]; }
        }

        /// <summary>
        /// The settings.
        /// </summary>
        public ConfigDataTable Settings
        {
            get { return (ConfigDataTable)Tables["Settings"]; }
        }

        #endregion
    }
}
