/*
 * Read-only viewer for one database's migration text. The constructor stores the name and text,
 * and Load puts them into the toolbar caption and the multiline box and adds an OK button. OK
 * closes with DialogResult.OK, and the FormClosing handler turns any other way of closing into
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia {

    public partial class frmDBMigrateCompleteInfo : ZendeLiaForm {

        #region "Private Variables"
        private string _dbName = "";
        private string _infoText = "";
        #endregion

        #region "Constructor/Destructor"
        public frmDBMigrateCompleteInfo(string DatabaseName, string InfoText) {
            InitializeComponent();
            // Left as None so FormClosing can tell whether OK was pressed.
            DialogResult = DialogResult.None;
            StartPosition = (this.Parent != null || this.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

            _dbName = DatabaseName;
            _infoText = InfoText;
        }
        #endregion

        #region "Form Controls"
        private ToolStripButton btnOK;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private TextBox txtInfo;
        #endregion

        #region "Form Events"
        private void frmDBMigrateCompleteInfo_Load(object sender, EventArgs e) {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("Info"));
            toolStrip.ZendeLia_StatusText = String.Format("Migration information for '{0}'", _dbName);
            txtInfo.Text = _infoText;
            // A read-only TextBox normally draws a grey background; Window keeps it looking like
            // an ordinary text area.
            txtInfo.BackColor = SystemColors.Window;

            this.btnOK = new ToolStripButton();
            this.btnOK.Name = "btnOK";
            this.btnOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            this.btnOK.Alignment = ToolStripItemAlignment.Right;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.toolStrip.Items.Add(btnOK);
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        private void frmDBMigrateCompleteInfo_FormClosing(object sender, FormClosingEventArgs e) {
            // btnOK_Click sets OK before calling Close, so that result is kept here, while closing
            // from the title bar arrives with another value and becomes Cancel.
            if (this.DialogResult != DialogResult.OK) {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
