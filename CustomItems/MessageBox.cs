using System.Windows.Forms;

namespace CustomItems
{
    /// <summary>
    /// Shows message boxes.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Shows the WinForms message box in front of the owner.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
