// Stand-in for the DevComponents DotNetBar controls (third-party, not available here): the Wizard,
// its pages and its page-change events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    #region Wizard

    /// <summary>
    /// Shows one WizardPage at a time under a header with the page's title and description, above
    /// a bar with the Back, Next, Finish and Cancel buttons.
    /// </summary>
    public class Wizard : UserControl
    {
        #region Fields

        private const int HeaderHeight = 56;
        private readonly FlowLayoutPanel _buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 37, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
        private readonly Button _btnBack;
        private readonly Button _btnNext;
        private WizardPage _selectedPage;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the wizard with no pages.
        /// </summary>
        public Wizard()
        {
            WizardPages = new ItemCollection<WizardPage>(PageAdded);
            Padding = new Padding(0, HeaderHeight, 0, 0);
            ResizeRedraw = true;
            AddButton("Cancel", () => Raise(CancelButtonClick));
            AddButton("Finish", () => Raise(FinishButtonClick));
            _btnNext = AddButton("Next >", () => { if (Raise(NextButtonClick)) SelectedPageIndex++; });
            _btnBack = AddButton("< Back", () => { if (Raise(BackButtonClick)) SelectedPageIndex--; });
            Controls.Add(_buttonBar);
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by the Back button; Cancel stops the move to the previous page.
        /// </summary>
        public event CancelEventHandler BackButtonClick;

        /// <summary>
        /// Raised by the Next button; Cancel stops the move to the next page.
        /// </summary>
        public event CancelEventHandler NextButtonClick;

        /// <summary>
        /// Raised by the Finish button.
        /// </summary>
        public event CancelEventHandler FinishButtonClick;

        /// <summary>
        /// Raised by the Cancel button.
        /// </summary>
        public event CancelEventHandler CancelButtonClick;

        /// <summary>
        /// Raised before the selected page changes; Cancel keeps the current page.
        /// </summary>
        public event EventHandler<WizardCancelPageChangeEventArgs> WizardPageChanging;

        /// <summary>
        /// Raised after the selected page has changed.
        /// </summary>
        public event EventHandler<WizardPageChangeEventArgs> WizardPageChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Pages in the order the wizard steps through them; the first one added is shown first.
        /// </summary>
        public ItemCollection<WizardPage> WizardPages { get; }

        /// <summary>
        /// Page shown; setting it raises WizardPageChanging and, unless cancelled, WizardPageChanged.
        /// </summary>
        public WizardPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                if (value == _selectedPage)
                {
                    return;
                }
                WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs(_selectedPage, value);
                WizardPageChanging?.Invoke(this, e);
                if (e.Cancel)
                {
                    return;
                }
                _selectedPage = value;
                UpdatePages();
                WizardPageChanged?.Invoke(this, new WizardPageChangeEventArgs(e.OldPage, value));
            }
        }

        /// <summary>
        /// Index of the page shown (-1 with no pages).
        /// </summary>
        public int SelectedPageIndex
        {
            get { return WizardPages.IndexOf(_selectedPage); }
            set { SelectedPage = WizardPages[value]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows only the selected page and enables Back and Next for its position.
        /// </summary>
        internal void UpdatePages()
        {
            foreach (WizardPage page in WizardPages)
            {
                page.Visible = page == _selectedPage;
            }
            int index = SelectedPageIndex;
            _btnBack.Enabled = index > 0;
            _btnNext.Enabled = index >= 0 && index < WizardPages.Count - 1 && _selectedPage.NextButtonEnabled != eWizardButtonState.False;
            PerformLayout();
            Invalidate();
        }

        /// <summary>
        /// Places the pages between the header and the button bar.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (WizardPage page in WizardPages)
            {
                page.SetBounds(0, HeaderHeight, ClientSize.Width, _buttonBar.Top - HeaderHeight);
            }
        }

        /// <summary>
        /// Draws the header with the selected page's title and description.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Painting.PaintHeader(e.Graphics, new Rectangle(0, 0, ClientSize.Width, HeaderHeight), Font,
                _selectedPage?.PageTitle, _selectedPage?.PageDescription ?? string.Empty);
        }

        private void PageAdded(WizardPage page)
        {
            if (page.Parent != this)
            {
                Controls.Add(page);
            }
            if (_selectedPage == null)
            {
                _selectedPage = page;
            }
            UpdatePages();
        }

        private Button AddButton(string text, Action click)
        {
            Button button = new Button { Text = text };
            button.Click += (sender, e) => click();
            _buttonBar.Controls.Add(button);
            return button;
        }

        private bool Raise(CancelEventHandler handler)
        {
            CancelEventArgs e = new CancelEventArgs();
            handler?.Invoke(this, e);
            return !e.Cancel;
        }

        #endregion
    }

    #endregion

    #region WizardPage

    /// <summary>
    /// State of a wizard button.
    /// </summary>
    public enum eWizardButtonState
    {
        /// <summary>Enabled unless the page's position rules it out.</summary>
        Auto,
        /// <summary>Enabled.</summary>
        True,
        /// <summary>Disabled.</summary>
        False
    }

    /// <summary>
    /// One page of a Wizard: a container with a title and a description shown in the header.
    /// </summary>
    public class WizardPage : Panel
    {
        private eWizardButtonState _nextButtonEnabled;
        private string _pageTitle;
        private string _pageDescription;

        /// <summary>
        /// State of the Next button while this page is shown.
        /// </summary>
        public eWizardButtonState NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set { _nextButtonEnabled = value; (Parent as Wizard)?.UpdatePages(); }
        }

        /// <summary>
        /// Title shown in bold in the wizard's header.
        /// </summary>
        public string PageTitle
        {
            get { return _pageTitle; }
            set { _pageTitle = value; Parent?.Invalidate(); }
        }

        /// <summary>
        /// Description shown under the title.
        /// </summary>
        public string PageDescription
        {
            get { return _pageDescription; }
            set { _pageDescription = value; Parent?.Invalidate(); }
        }
    }

    /// <summary>
    /// The pages of a page change.
    /// </summary>
    public class WizardPageChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Records the page left and the page shown.
        /// </summary>
        public WizardPageChangeEventArgs(WizardPage oldPage, WizardPage newPage)
        {
            OldPage = oldPage;
            NewPage = newPage;
        }

        /// <summary>
        /// Page left.
        /// </summary>
        public WizardPage OldPage { get; }

        /// <summary>
        /// Page shown.
        /// </summary>
        public WizardPage NewPage { get; }
    }

    /// <summary>
    /// A page change that has not happened yet and can be cancelled.
    /// </summary>
    public class WizardCancelPageChangeEventArgs : WizardPageChangeEventArgs
    {
        /// <summary>
        /// Records the page to leave and the page to show.
        /// </summary>
        public WizardCancelPageChangeEventArgs(WizardPage oldPage, WizardPage newPage)
            : base(oldPage, newPage)
        {
        }

        /// <summary>
        /// Set to keep the current page.
        /// </summary>
        public bool Cancel { get; set; }
    }

    #endregion
}
