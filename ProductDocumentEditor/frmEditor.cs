using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomItems;

namespace ProductDocumentEditor
{
    /// <summary>
    /// A dialog that edits an RTF document, and for a template the products it is valid for.
    /// </summary>
    public class frmEditor : Form
    {

        #region Fields

        private IContainer components;
        private EditorTextBox txtDocument;
        private Panel pnlButtons;
        private CheckBox chkDRAVEVIO;
        private CheckBox chkLorvoTec;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the editor for a kind of document (only SelectableRowsTemplates exists).
        /// </summary>
        public frmEditor(EditorType editorType)
        {
            InitializeComponent();
            // Mono's rich text box can fail laying out a document set before its handle exists
            // (a font with accented text), so the handle is made first.
            _ = txtDocument.Handle;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised as the dialog opens, for the caller to hand over the application's settings.
        /// </summary>
        public event EventHandler<EditorSettingsEventArgs> EditorSettings;

        #endregion

        #region Event Methods

        /// <summary>
        /// Asks the caller for the application's settings as the dialog opens.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            EditorSettings?.Invoke(this, new EditorSettingsEventArgs());
            base.OnLoad(e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The document's title, shown as the window title.
        /// </summary>
        public string DocTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Whether a template is edited; only a template's valid-for products can be changed.
        /// </summary>
        public bool EditingTemplate
        {
            get { return chkDRAVEVIO.Enabled; }
            set { chkDRAVEVIO.Enabled = chkLorvoTec.Enabled = value; }
        }

        /// <summary>
        /// The products the document is valid for.
        /// </summary>
        public TemplateValidFor ValidFor
        {
            get { return (chkDRAVEVIO.Checked ? TemplateValidFor.DRAVEVIO : TemplateValidFor.None) | (chkLorvoTec.Checked ? TemplateValidFor.LorvoTec : TemplateValidFor.None); }
            set
            {
                chkDRAVEVIO.Checked = (value & TemplateValidFor.DRAVEVIO) == TemplateValidFor.DRAVEVIO;
                chkLorvoTec.Checked = (value & TemplateValidFor.LorvoTec) == TemplateValidFor.LorvoTec;
            }
        }

        /// <summary>
        /// The document (RTF) to edit; once the dialog is closed, the edited document, or null
        /// when the dialog was cancelled or the document is empty.
        /// </summary>
        public string Document
        {
            get { return DialogResult == DialogResult.OK && txtDocument.TextLength > 0 ? txtDocument.Rtf : null; }
            set
            {
                if (value == null)
                {
                    txtDocument.Clear();
                }
                else
                {
                    txtDocument.Rtf = value;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The control that holds the document.
        /// </summary>
        public EditorTextBox GetTextControl()
        {
            return txtDocument;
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

        private void InitializeComponent()
        {
            txtDocument = new EditorTextBox();
            pnlButtons = new Panel();
            chkDRAVEVIO = new CheckBox();
            chkLorvoTec = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // txtDocument
            // 
            txtDocument.Dock = DockStyle.Fill;
            txtDocument.Location = new Point(0, 0);
            txtDocument.Name = "txtDocument";
            txtDocument.Size = new Size(584, 324);
            txtDocument.TabIndex = 0;
            txtDocument.Text = "";
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(chkDRAVEVIO);
            pnlButtons.Controls.Add(chkLorvoTec);
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Location = new Point(0, 324);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(584, 37);
            pnlButtons.TabIndex = 1;
            // 
            // chkDRAVEVIO
            // 
            chkDRAVEVIO.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkDRAVEVIO.AutoSize = true;
            chkDRAVEVIO.Enabled = false;
            chkDRAVEVIO.Location = new Point(12, 10);
            chkDRAVEVIO.Name = "chkDRAVEVIO";
            chkDRAVEVIO.Size = new Size(80, 17);
            chkDRAVEVIO.TabIndex = 0;
            chkDRAVEVIO.Text = "DRAVEVIO";
            chkDRAVEVIO.UseVisualStyleBackColor = true;
            // 
            // chkLorvoTec
            // 
            chkLorvoTec.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkLorvoTec.AutoSize = true;
            chkLorvoTec.Enabled = false;
            chkLorvoTec.Location = new Point(110, 10);
            chkLorvoTec.Name = "chkLorvoTec";
            chkLorvoTec.Size = new Size(72, 17);
            chkLorvoTec.TabIndex = 1;
            chkLorvoTec.Text = "LorvoTec";
            chkLorvoTec.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(416, 7);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(497, 7);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmEditor
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(584, 361);
            Controls.Add(txtDocument);
            Controls.Add(pnlButtons);
            MinimizeBox = false;
            MinimumSize = new Size(400, 300);
            Name = "frmEditor";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Document";
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }
}
