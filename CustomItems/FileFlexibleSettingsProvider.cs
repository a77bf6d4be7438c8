using System;
using System.IO;
using System.Windows.Forms;

namespace CustomItems
{
    /// <summary>
    /// Where the program keeps its own files.
    /// </summary>
    public static class FileFlexibleSettingsProvider
    {
        /// <summary>
        /// This program's folder under the user's local application data; created if missing.
        /// </summary>
        public static string GetAppSettingsPath()
        {
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName)).FullName;
        }
    }
}
