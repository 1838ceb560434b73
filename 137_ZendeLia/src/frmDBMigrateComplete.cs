/*
 * Result dialog shown after a migration run, built from a success flag and a log file path given
 * to the constructor. The Load handler adds the toolbar buttons and message text that match the
 * flag. On success, Continue closes with DialogResult.Yes and Cancel closes with
 * DialogResult.Cancel. On failure, a single OK button also closes with Cancel, so Yes is the only
 * result that means going ahead. The link label opens the log file only if it exists on disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia {

    public partial class frmDBMigrateComplete : ZendeLiaForm {

        #region "Private Variables"
        private bool _migrationComplete;
        private string _logFilePath = "";
        #endregion

        #region "Constructor/Destructor"
        public frmDBMigrateComplete(bool MigrationComplete, string LogFilePath) {
            InitializeComponent();
            // Cancel is the default, so any close that does not go through Continue reports
            // Cancel.
            DialogResult = DialogResult.Cancel;
            StartPosition = (this.Parent != null || this.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

            _migrationComplete = MigrationComplete;
            _logFilePath = LogFilePath;
        }
        #endregion

        #region "Form Controls"
        private ToolStripButton btnContinue;
        private ToolStripButton btnCancel;
        private ToolStripButton btnOK;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblMessage;
        private LinkLabel linkLabel;
        #endregion

        #region "Form Events"
        private void frmDBMigrateComplete_Load(object sender, EventArgs e) {
            // Set before any buttons are added so their 32-pixel images are shown at full size.
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            if (_migrationComplete) {
                this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("info"));
                toolStrip.ZendeLia_StatusText = "All selected databases were migrated successfully.";
                lblMessage.Text = "Click 'Continue' to finalize the migration process and create a license.\n\nClick 'Cancel' to revert all changes and return to the Data Migration window.";
                // Cancel
                this.btnCancel = new ToolStripButton();
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.btnCancel.Image = ZendeLiaImaging.GetOffice2013Image32("Close");
                this.btnCancel.Text = "Cancel";
                this.btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
                // Right-aligned items are placed from the right edge in the order they are added,
                // so Cancel ends up rightmost and Continue sits to its left.
                this.btnCancel.Alignment = ToolStripItemAlignment.Right;
                this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
                this.toolStrip.Items.Add(btnCancel);
                // Continue
                this.btnContinue = new ToolStripButton();
                this.btnContinue.Name = "btnContinue";
                this.btnContinue.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.btnContinue.Image = ZendeLiaImaging.GetOffice2013Image32("CheckBox");
                this.btnContinue.Text = "Continue";
                this.btnContinue.TextImageRelation = TextImageRelation.ImageAboveText;
                this.btnContinue.Alignment = ToolStripItemAlignment.Right;
                this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
                this.toolStrip.Items.Add(btnContinue);
            } else {
                this.Icon = ZendeLiaImaging.IconFromImage(Resources.Warning_16x);
                toolStrip.ZendeLia_StatusText = "The migration process encountered errors and cannot be completed.\r\n\r\nReview the migration log file to determine the cause of the errors and take\r\ncorrective action before running the migration tool again.";
                lblMessage.Text = "Clicking 'OK' to revert all changes and return to the Data Migration window.";
                // OK
                this.btnOK = new ToolStripButton();
                this.btnOK.Name = "btnOK";
                this.btnOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.btnOK.Image = ZendeLiaImaging.GetOffice2013Image32("CheckBox");
                this.btnOK.Alignment = ToolStripItemAlignment.Right;
                // The OK button reuses the Cancel handler, so the failure path always closes with
                // DialogResult.Cancel.
                this.btnOK.Click += new System.EventHandler(this.btnCancel_Click);
                this.toolStrip.Items.Add(btnOK);
            }
            // The designer sets a Table layout; switching to a horizontal stack after the buttons
            // are added is what applies their Right alignment.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        private void btnContinue_Click(object sender, EventArgs e) {
            // Yes is the only result that signals the caller to finalize; every other button
            // leaves Cancel.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // An empty or missing path makes File.Exists false, so the click then does nothing
            // instead of failing.
            if (File.Exists(_logFilePath)) {
                // Opens the log in the program registered for its file type, not inside this
                // dialog.
                System.Diagnostics.Process.Start(_logFilePath);
            }
        }
        #endregion
    }
}
