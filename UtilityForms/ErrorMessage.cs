using System;
using System.Windows.Forms;

namespace UtilityForms
{
    /// <summary>
    /// Shows error messages to the user.
    /// </summary>
    public static class ErrorMessage
    {
        /// <summary>
        /// Shows the text in an error message box, with the exception's message below it when one
        /// is given.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, Exception ex = null)
        {
            if (ex != null)
            {
                text += Environment.NewLine + Environment.NewLine + ex.Message;
            }
            return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
