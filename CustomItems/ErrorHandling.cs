using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CustomItems
{
    /// <summary>
    /// Reports errors to the trace log and, when asked, to the user.
    /// </summary>
    public static class ErrorHandling
    {
        /// <summary>
        /// Writes the context and exception to the trace log and, if show is set, shows them.
        /// </summary>
        /// <param name="context">where the error happened</param>
        /// <param name="ex">the exception</param>
        /// <param name="show">true to show the error to the user</param>
        public static void ErrorReporter(string context, Exception ex, bool show = false)
        {
            Trace.WriteLine(string.Format("{0:u} {1}: {2}", DateTime.Now, context, ex));
            if (show)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0}{1}{2}", context, Environment.NewLine, ex != null ? ex.Message : string.Empty), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
