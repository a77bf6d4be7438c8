using System.Resources;

namespace Application_Configurator.Properties
{
    /// <summary>
    /// The program's strings, from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of Resources.resx.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Application_Configurator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Looks up the string ProductTitle.
        /// </summary>
        internal static string ProductTitle
        {
            get { return ResourceManager.GetString("ProductTitle"); }
        }

        /// <summary>
        /// Looks up the string ApplicationConfiguration.
        /// </summary>
        internal static string ApplicationConfiguration
        {
            get { return ResourceManager.GetString("ApplicationConfiguration"); }
        }

        /// <summary>
        /// Looks up the string Data.
        /// </summary>
        internal static string Data
        {
            get { return ResourceManager.GetString("Data"); }
        }

        /// <summary>
        /// Looks up the string ErrorLoadData.
        /// </summary>
        internal static string ErrorLoadData
        {
            get { return ResourceManager.GetString("ErrorLoadData"); }
        }

        /// <summary>
        /// Looks up the string QuerySaveDataLocation.
        /// </summary>
        internal static string QuerySaveDataLocation
        {
            get { return ResourceManager.GetString("QuerySaveDataLocation"); }
        }

        /// <summary>
        /// Looks up the string FileFilterCSV.
        /// </summary>
        internal static string FileFilterCSV
        {
            get { return ResourceManager.GetString("FileFilterCSV"); }
        }

        /// <summary>
        /// Looks up the string FileFilterXML.
        /// </summary>
        internal static string FileFilterXML
        {
            get { return ResourceManager.GetString("FileFilterXML"); }
        }

        /// <summary>
        /// Looks up the string LoadConfigLocation.
        /// </summary>
        internal static string LoadConfigLocation
        {
            get { return ResourceManager.GetString("LoadConfigLocation"); }
        }

        /// <summary>
        /// Looks up the string QueryVersion.
        /// </summary>
        internal static string QueryVersion
        {
            get { return ResourceManager.GetString("QueryVersion"); }
        }
    }
}
