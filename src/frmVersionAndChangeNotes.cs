/*
 * Shows a dialog that collects a new version number, an optional minimum compatible application
 * version and change notes. The constructor loads all three through the public properties, and the
 * same properties return the edited values. The Version setter also makes the passed version the
 * spin box's minimum. Load writes the current version into the label. OK asks for confirmation if
 * the version was left unchanged, then closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomItems;
using MessageBox = System.Windows.Forms.MessageBox;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace Application_Configurator
{
    public class frmVersionAndChangeNotes : Form
    {

        #region Fields

        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private DoubleInput dblVersion;
        private LabelX lblVersion;
        private LabelX lblChangeNotes;
        private TextBoxX txtChangeNotes;
        private TextBoxX txtMinCompatAppVer;
        private LabelX lblmincompatappver;

        #endregion

        #region Constructors

        /// <summary>
        /// Allows user to get the notes they should enter about any versioning.
        /// </summary>
        public frmVersionAndChangeNotes(double version, string mincompatappver, string changenotes)
        {
            InitializeComponent();
            Version = version;
            MinimumCompatibleApplicationVersion = mincompatappver;
            ChangeNotes = changenotes;
        }

        #endregion

        #region Event Methods

        private void frmVersionAndChangeNotes_Load
            (object sender, EventArgs e)
        {
            // Formatted label.
            lblVersion.Text = String.Format(lblVersion.Text, Version);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the version still matches MinValue, it was never raised, so the user is asked
            // to confirm. No is the default button and keeps the dialog open.
            if (NumberFormatParse.Equal(dblVersion.MinValue, dblVersion.Value)
                && MessageBox.Show(Properties.Resources.QueryVersion, Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // Close with OK; btnOK has no DialogResult of its own, which would close the dialog
            // before the question is asked.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel and is the form's CancelButton, so Escape and
        /// this click both end with Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close with Cancel.
            Close();
        }

        #endregion

        #region Properties

        /// <summary>
        /// New version number.
        /// </summary>
        public double Version
        {
            get { return dblVersion.Value; }
            // Both MinValue and Value take the passed version, so the spin box starts at its
            // lowest allowed value.
            set { dblVersion.MinValue = value; dblVersion.Value = value; }
        }

        /// <summary>
        /// Minimum compatible application version.
        /// </summary>
        public string MinimumCompatibleApplicationVersion
        {
            // An empty box comes back as null, not as an empty string.
            get { return !String.IsNullOrEmpty(txtMinCompatAppVer.Text) ? txtMinCompatAppVer.Text : null; }
            set { txtMinCompatAppVer.Text = value; }
        }

        /// <summary>
        /// Change notes.
        /// </summary>
        public string ChangeNotes
        {
            get
            {
                return txtChangeNotes.Text;
            }
            set
            {
                txtChangeNotes.Text = value;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label text holds the {0} placeholder that Load fills in.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVersionAndChangeNotes));
            btnOK = new Button();
            btnCancel = new Button();
            dblVersion = new DoubleInput();
            lblVersion = new LabelX();
            lblChangeNotes = new LabelX();
            txtChangeNotes = new TextBoxX();
            txtMinCompatAppVer = new TextBoxX();
            lblmincompatappver = new LabelX();
            ((ISupportInitialize)dblVersion).BeginInit();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(116, 181);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(197, 181);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // dblVersion
            // 
            dblVersion.AllowEmptyState = false;
            dblVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dblVersion.BackgroundStyle.Class = "DateTimeInputBackground";
            dblVersion.BackgroundStyle.CornerType = eCornerType.Square;
            dblVersion.ButtonFreeText.Checked = true;
            dblVersion.ButtonFreeText.Shortcut = eShortcut.F2;
            dblVersion.FreeTextEntryMode = true;
            dblVersion.Increment = 0.05;
            dblVersion.Location = new Point(192, 12);
            dblVersion.Name = "dblVersion";
            dblVersion.ShowUpDown = true;
            dblVersion.Size = new Size(80, 20);
            dblVersion.TabIndex = 1;
            // 
            // lblVersion
            // 
            lblVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblVersion.BackgroundStyle.CornerType = eCornerType.Square;
            lblVersion.Location = new Point(12, 12);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(174, 33);
            lblVersion.TabIndex = 0;
            lblVersion.Text = "<p align=\"right\">Presently at <font color=\"#ED1C24\">V{0}</font>; <b>new version:</b></p>";
            // 
            // lblChangeNotes
            // 
            lblChangeNotes.BackgroundStyle.CornerType = eCornerType.Square;
            lblChangeNotes.Location = new Point(12, 63);
            lblChangeNotes.Name = "lblChangeNotes";
            lblChangeNotes.Size = new Size(141, 23);
            lblChangeNotes.TabIndex = 4;
            lblChangeNotes.Text = "<b>Change Notes:</b>";
            // 
            // txtChangeNotes
            // 
            txtChangeNotes.AcceptsReturn = true;
            txtChangeNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtChangeNotes.BackColor = Color.White;
            txtChangeNotes.Border.Class = "TextBoxBorder";
            txtChangeNotes.Border.CornerType = eCornerType.Square;
            txtChangeNotes.ForeColor = Color.Black;
            txtChangeNotes.Location = new Point(12, 87);
            txtChangeNotes.Multiline = true;
            txtChangeNotes.Name = "txtChangeNotes";
            txtChangeNotes.ScrollBars = ScrollBars.Vertical;
            txtChangeNotes.Size = new Size(260, 88);
            txtChangeNotes.TabIndex = 5;
            txtChangeNotes.WatermarkText = "Enter change notes here";
            // 
            // txtMinCompatAppVer
            // 
            txtMinCompatAppVer.Border.Class = "TextBoxBorder";
            txtMinCompatAppVer.Border.CornerType = eCornerType.Square;
            txtMinCompatAppVer.Location = new Point(192, 39);
            txtMinCompatAppVer.Name = "txtMinCompatAppVer";
            txtMinCompatAppVer.PreventEnterBeep = true;
            txtMinCompatAppVer.Size = new Size(80, 20);
            txtMinCompatAppVer.TabIndex = 3;
            // 
            // lblmincompatappver
            // 
            lblmincompatappver.BackgroundStyle.CornerType = eCornerType.Square;
            lblmincompatappver.Location = new Point(12, 39);
            lblmincompatappver.Name = "lblmincompatappver";
            lblmincompatappver.Size = new Size(174, 20);
            lblmincompatappver.TabIndex = 2;
            lblmincompatappver.Text = "Min compatible app ver:";
            lblmincompatappver.TextAlignment = StringAlignment.Far;
            // 
            // frmVersionAndChangeNotes
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = btnCancel;
            ClientSize = new Size(284, 216);
            Controls.Add(lblmincompatappver);
            Controls.Add(txtMinCompatAppVer);
            Controls.Add(txtChangeNotes);
            Controls.Add(dblVersion);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(lblVersion);
            Controls.Add(lblChangeNotes);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 200);
            Name = "frmVersionAndChangeNotes";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Version and Change Notes";
            Load += new EventHandler(frmVersionAndChangeNotes_Load);
            ((ISupportInitialize)dblVersion).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
