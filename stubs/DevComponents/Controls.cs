// Stand-in for the DevComponents DotNetBar controls (third-party, not available here): the combo,
// text box, progress bar and group panel of DevComponents.DotNetBar.Controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Combo box listing ComboItems by their text.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
    }

    /// <summary>
    /// Progress bar.
    /// </summary>
    public class ProgressBarX : ProgressBar
    {
    }

    /// <summary>
    /// Text box that shows a greyed watermark while it is empty and unfocused.
    /// </summary>
    public class TextBoxX : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string _watermarkText;

        /// <summary>
        /// Style of the border.
        /// </summary>
        public ElementStyle Border { get; } = new ElementStyle();

        /// <summary>
        /// Hint shown while the box is empty and unfocused.
        /// </summary>
        public string WatermarkText
        {
            get { return _watermarkText; }
            set { _watermarkText = value; Invalidate(); }
        }

        /// <summary>
        /// Swallows the Enter key so a single-line box does not beep.
        /// </summary>
        public bool PreventEnterBeep { get; set; }

        /// <summary>
        /// Drops Enter when PreventEnterBeep is set.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = PreventEnterBeep && e.KeyChar == '\r';
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Redraws so the watermark goes when the box gets the focus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        /// <summary>
        /// Redraws so the watermark comes back when the box loses the focus.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>
        /// Draws the watermark over the painted empty box.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && !string.IsNullOrEmpty(_watermarkText))
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, _watermarkText, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.WordBreak);
                }
            }
        }
    }

    /// <summary>
    /// Panel with its Text as a caption above its contents.
    /// </summary>
    public class GroupPanel : Panel
    {
        private const int CaptionHeight = 20;

        /// <summary>
        /// Creates the panel with room for the caption.
        /// </summary>
        public GroupPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
            ResizeRedraw = true;
        }

        /// <summary>
        /// Redraws the caption with the new text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Draws the caption and a border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Painting.PaintHeader(e.Graphics, new Rectangle(0, 0, Width, CaptionHeight), Font, Text, null);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }
}
