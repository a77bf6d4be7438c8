using System.Windows.Forms;
using UtilityForms;

namespace ProductDocumentEditor
{
    /// <summary>
    /// The editor's text control: a rich text box holding the sample user data the document is
    /// written for.
    /// </summary>
    public class EditorTextBox : RichTextBox
    {
        /// <summary>
        /// The sample user data.
        /// </summary>
        public UserData DataView { get; set; }
    }
}
