// Stand-in for the DevComponents DotNetBar controls (third-party, not available here): the shared
// item collection and style types, ButtonX with its drop-down ButtonItems, and LabelX.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    #region Shared types

    /// <summary>
    /// Items of a control (wizard pages, tabs, sub-items); the owning control is told of each item added.
    /// </summary>
    /// <typeparam name="T">the item type</typeparam>
    public class ItemCollection<T> : Collection<T>
    {
        private readonly Action<T> _added;

        internal ItemCollection(Action<T> added)
        {
            _added = added;
        }

        /// <summary>
        /// Adds the items in order.
        /// </summary>
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Inserts the item and tells the owning control.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _added(item);
        }
    }

    /// <summary>
    /// Corner shape of a styled element.
    /// </summary>
    public enum eCornerType
    {
        /// <summary>Square corners.</summary>
        Square
    }

    /// <summary>
    /// Keyboard shortcut of an input button.
    /// </summary>
    public enum eShortcut
    {
        /// <summary>No shortcut.</summary>
        None,
        /// <summary>The F2 key.</summary>
        F2
    }

    /// <summary>
    /// Style settings of a control's background or border.
    /// </summary>
    public class ElementStyle
    {
        /// <summary>
        /// Name of the style class the element is drawn with.
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// Corner shape.
        /// </summary>
        public eCornerType CornerType { get; set; }
    }

    /// <summary>
    /// Drawing shared by the controls with a header strip.
    /// </summary>
    internal static class Painting
    {
        /// <summary>
        /// Draws a header: the title in bold, and the description (if any) indented below it.
        /// </summary>
        internal static void PaintHeader(Graphics g, Rectangle bounds, Font font, string title, string description)
        {
            g.FillRectangle(SystemBrushes.Window, bounds);
            int titleHeight = description == null ? bounds.Height : bounds.Height / 2;
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, title ?? string.Empty, bold, new Rectangle(bounds.X + 6, bounds.Y, bounds.Width - 12, titleHeight),
                    SystemColors.WindowText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (description != null)
            {
                TextRenderer.DrawText(g, description, font, new Rectangle(bounds.X + 18, bounds.Y + titleHeight, bounds.Width - 24, titleHeight),
                    SystemColors.WindowText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }
    }

    #endregion

    #region ButtonX

    /// <summary>
    /// Button that, when it has sub-items, shows a drop-down arrow at its right edge; clicking the
    /// arrow lists the sub-items, clicking elsewhere is a normal button click.
    /// </summary>
    public class ButtonX : Button
    {
        private const int ArrowWidth = 14;
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();
        private bool _arrowPressed;

        /// <summary>
        /// Creates the button with no sub-items.
        /// </summary>
        public ButtonX()
        {
            SubItems = new ItemCollection<ButtonItem>(item => Invalidate());
        }

        /// <summary>
        /// Items listed by the drop-down arrow.
        /// </summary>
        public ItemCollection<ButtonItem> SubItems { get; }

        /// <summary>
        /// Notes whether the press is on the drop-down arrow.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _arrowPressed = SubItems.Count > 0 && e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Forgets the arrow press once the click it caused is done.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _arrowPressed = false;
        }

        /// <summary>
        /// A click on the arrow opens the sub-item menu; any other click is the button's own.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!_arrowPressed)
            {
                base.OnClick(e);
                return;
            }
            _arrowPressed = false;
            _menu.Items.Clear();
            foreach (ButtonItem item in SubItems)
            {
                _menu.Items.Add(item.Text, null, (sender, args) => item.RaiseClick(args));
            }
            _menu.Show(this, 0, Height);
        }

        /// <summary>
        /// Draws the button, and the drop-down arrow when there are sub-items.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SubItems.Count == 0)
            {
                return;
            }
            int x = Width - ArrowWidth;
            int cx = x + ArrowWidth / 2;
            int cy = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
        }

        /// <summary>
        /// Releases the drop-down menu with the button.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Sub-item of a ButtonX, listed in its drop-down menu.
    /// </summary>
    public class ButtonItem : Component
    {
        /// <summary>
        /// Text shown in the menu.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Name of the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Raised when the item is chosen from the menu.
        /// </summary>
        public event EventHandler Click;

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }
    }

    #endregion

    #region LabelX

    /// <summary>
    /// Label whose Text may hold markup tags; the tags are kept in Text but not displayed.
    /// </summary>
    public class LabelX : Label
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");
        private StringAlignment _textAlignment;

        /// <summary>
        /// Style of the background.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        /// <summary>
        /// Horizontal alignment of the text.
        /// </summary>
        public StringAlignment TextAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; Invalidate(); }
        }

        /// <summary>
        /// Draws the text without its markup tags.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags align = _textAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                : _textAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Tags.Replace(Text, string.Empty), Font, ClientRectangle, ForeColor,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    #endregion
}
