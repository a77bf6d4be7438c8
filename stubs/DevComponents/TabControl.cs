// Stand-in for the DevComponents DotNetBar controls (third-party, not available here): the
// TabControl, its tabs and their panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    #region TabControl

    /// <summary>
    /// A strip of tab headers over the panel of the selected tab.
    /// </summary>
    public class TabControl : Control
    {
        #region Fields

        private const int StripHeight = 24;
        private TabItem _selectedTab;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the control with no tabs.
        /// </summary>
        public TabControl()
        {
            Tabs = new ItemCollection<TabItem>(TabAdded);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion

        #region Events and Properties

        /// <summary>
        /// Raised before another tab is selected; Cancel keeps the current tab.
        /// </summary>
        public event EventHandler<TabStripTabChangingEventArgs> SelectedTabChanging;

        /// <summary>
        /// Tabs in strip order; the first one added is selected.
        /// </summary>
        public ItemCollection<TabItem> Tabs { get; }

        /// <summary>
        /// Selected tab; setting it raises SelectedTabChanging and, unless cancelled, shows its panel.
        /// </summary>
        public TabItem SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                if (value == _selectedTab)
                {
                    return;
                }
                TabStripTabChangingEventArgs e = new TabStripTabChangingEventArgs(_selectedTab, value);
                SelectedTabChanging?.Invoke(this, e);
                if (e.Cancel)
                {
                    return;
                }
                _selectedTab = value;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Area under the tab strip, which the panels fill.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, StripHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - StripHeight)); }
        }

        /// <summary>
        /// Index of the selected tab in Tabs.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return Tabs.IndexOf(_selectedTab); }
            set { SelectedTab = Tabs[value]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Moves the selection off a hidden tab and shows only the selected tab's panel.
        /// </summary>
        internal void UpdatePanels()
        {
            TabItem firstVisible = Tabs.FirstOrDefault(tab => tab.Visible);
            if (_selectedTab != null && !_selectedTab.Visible && firstVisible != null)
            {
                SelectedTab = firstVisible;
            }
            foreach (Control control in Controls)
            {
                if (control is TabControlPanel)
                {
                    control.Visible = control == _selectedTab?.AttachedControl;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// A panel added is shown only if it belongs to the selected tab.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdatePanels();
        }

        /// <summary>
        /// Draws the headers of the visible tabs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, Width, StripHeight - 1);
            foreach ((TabItem tab, Rectangle bounds) in TabBounds())
            {
                e.Graphics.FillRectangle(tab == _selectedTab ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width, bounds.Height - 1);
                if (tab == _selectedTab)
                {
                    e.Graphics.DrawLine(SystemPens.Window, bounds.X + 1, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                }
                TextRenderer.DrawText(e.Graphics, tab.Text, Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Selects the tab whose header is pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach ((TabItem tab, Rectangle bounds) in TabBounds())
            {
                if (bounds.Contains(e.Location))
                {
                    SelectedTab = tab;
                }
            }
        }

        private IEnumerable<(TabItem, Rectangle)> TabBounds()
        {
            int x = 2;
            foreach (TabItem tab in Tabs.Where(tab => tab.Visible))
            {
                int width = TextRenderer.MeasureText(tab.Text ?? string.Empty, Font).Width + 16;
                yield return (tab, new Rectangle(x, 2, width, StripHeight - 2));
                x += width;
            }
        }

        private void TabAdded(TabItem tab)
        {
            tab.Owner = this;
            if (_selectedTab == null)
            {
                _selectedTab = tab;
            }
            UpdatePanels();
        }

        #endregion
    }

    #endregion

    #region Tabs and Panels

    /// <summary>
    /// A tab of a TabControl: the header text and the panel shown when it is selected.
    /// </summary>
    public class TabItem : Component
    {
        private string _text;
        private bool _visible = true;
        private Control _attachedControl;

        internal TabControl Owner { get; set; }

        /// <summary>
        /// Name of the tab.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Header text.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; Owner?.Invalidate(); }
        }

        /// <summary>
        /// Whether the header is shown; hiding the selected tab selects the first visible one.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Owner?.UpdatePanels(); }
        }

        /// <summary>
        /// Panel shown while the tab is selected.
        /// </summary>
        public Control AttachedControl
        {
            get { return _attachedControl; }
            set { _attachedControl = value; Owner?.UpdatePanels(); }
        }
    }

    /// <summary>
    /// Panel of a tab, filling the TabControl under its strip.
    /// </summary>
    public class TabControlPanel : Panel
    {
        /// <summary>
        /// Creates the panel docked to fill.
        /// </summary>
        public TabControlPanel()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Tab the panel belongs to.
        /// </summary>
        public TabItem TabItem { get; set; }
    }

    /// <summary>
    /// A tab change that has not happened yet and can be cancelled.
    /// </summary>
    public class TabStripTabChangingEventArgs : EventArgs
    {
        /// <summary>
        /// Records the tab to leave and the tab to select.
        /// </summary>
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        /// <summary>
        /// Tab selected now.
        /// </summary>
        public TabItem OldTab { get; }

        /// <summary>
        /// Tab about to be selected.
        /// </summary>
        public TabItem NewTab { get; }

        /// <summary>
        /// Set to keep the current tab.
        /// </summary>
        public bool Cancel { get; set; }
    }

    #endregion
}
