using System;
using System.Configuration;

namespace ProductDocumentEditor
{
    /// <summary>
    /// Lets the editor's caller hand over the application's settings.
    /// </summary>
    public class EditorSettingsEventArgs : EventArgs
    {
        /// <summary>
        /// The application's settings.
        /// </summary>
        public ApplicationSettingsBase Settings { get; set; }
    }
}
