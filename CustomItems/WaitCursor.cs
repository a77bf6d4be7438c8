using System;
using System.Windows.Forms;

namespace CustomItems
{
    /// <summary>
    /// Shows the wait cursor until disposed.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _previousCursor = Cursor.Current;
        private readonly bool _previousUseWaitCursor = Application.UseWaitCursor;

        /// <summary>
        /// Sets the wait cursor.
        /// </summary>
        public WaitCursor()
        {
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Restores the previous cursor.
        /// </summary>
        public void Dispose()
        {
            Application.UseWaitCursor = _previousUseWaitCursor;
            Cursor.Current = _previousCursor;
        }
    }
}
