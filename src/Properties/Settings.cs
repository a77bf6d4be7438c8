using System.Configuration;
using System.Drawing;

namespace Application_Configurator.Properties
{
    /// <summary>
    /// The user's settings, kept between starts.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The settings in use.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Writes a trace log when set.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Tracing
        {
            get { return (bool)this["Tracing"]; }
            set { this["Tracing"] = value; }
        }

        /// <summary>
        /// The main window's last location.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point MainWindowLocation
        {
            get { return (Point)this["MainWindowLocation"]; }
            set { this["MainWindowLocation"] = value; }
        }

        /// <summary>
        /// The main window's last size.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("900, 680")]
        public Size MainWindowSize
        {
            get { return (Size)this["MainWindowSize"]; }
            set { this["MainWindowSize"] = value; }
        }

        /// <summary>
        /// The root folder of the products' configuration data.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProbeConfigDataDir
        {
            get { return (string)this["ProbeConfigDataDir"]; }
            set { this["ProbeConfigDataDir"] = value; }
        }
    }
}
