/*
 * Shows a dialog that lets the user pick one database engine from a list passed in by the caller.
 * The list is shown as descriptions in a drop-down, and SelectedProvider maps the chosen index
 * back into that same list. OK stays disabled until a selection is committed, then closes the
 * dialog with OK.
 */
using DevExpress.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmCreateLicenseProviderPrompt : ZendeLiaForm
    {
        private ToolStripButton btnOK;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblProviders;
        private ComboBox cmbProviders;

        public DBProviderType SelectedProvider
        {
            get
            {
                // Works because combo items are added in the same order as _providers; with
                // nothing selected, Pervasive is returned.
                return this.cmbProviders.SelectedIndex != -1 ? _providers[this.cmbProviders.SelectedIndex] : DBProviderType.Pervasive;
            }
        }

        private List<DBProviderType> _providers = new List<DBProviderType>();

        public frmCreateLicenseProviderPrompt(List<DBProviderType> providers)
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
            this.StartPosition = (this.Parent != null || this.Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            // Replaces the empty default list; the Load handler fills the combo from this list, so
            // it must be set before the form loads.
            _providers = providers;
        }

        private void frmCreateLicenseProviderPrompt_Load(object sender, System.EventArgs e)
        {
            this.btnOK = new ToolStripButton();
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("checkbox");
            this.btnOK.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.btnOK.Alignment = ToolStripItemAlignment.Right;
            // Starts disabled so the dialog cannot return OK before a provider is chosen.
            this.btnOK.Enabled = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.toolStrip.Items.Add(this.btnOK);
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            foreach (DBProviderType type in _providers)
            {
                // Only descriptions are shown; their position is the only link back to the
                // provider values.
                this.cmbProviders.Items.Add(EnumEx.GetDescription(type));
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmbProviders_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectionChangeCommitted fires on user choices only, and the index is never -1 after
            // one, so OK becomes enabled.
            this.btnOK.Enabled = this.cmbProviders.SelectedIndex >= 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblProviders = new System.Windows.Forms.Label();
            this.cmbProviders = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Select from the available database engines";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(359, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "zendeLiaToolStrip1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.Controls.Add(this.lblProviders, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbProviders, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(359, 56);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblProviders
            // 
            this.lblProviders.AutoSize = true;
            this.lblProviders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProviders.Location = new System.Drawing.Point(10, 7);
            this.lblProviders.Name = "lblProviders";
            this.lblProviders.Size = new System.Drawing.Size(97, 27);
            this.lblProviders.TabIndex = 0;
            this.lblProviders.Text = "Database Engines:";
            this.lblProviders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbProviders
            // 
            this.cmbProviders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProviders.FormattingEnabled = true;
            this.cmbProviders.Location = new System.Drawing.Point(113, 10);
            this.cmbProviders.Name = "cmbProviders";
            this.cmbProviders.Size = new System.Drawing.Size(175, 21);
            this.cmbProviders.TabIndex = 1;
            this.cmbProviders.SelectionChangeCommitted += new System.EventHandler(this.cmbProviders_SelectionChangeCommitted);
            // 
            // frmCreateLicenseProviderPrompt
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 86);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(375, 125);
            this.Name = "frmCreateLicenseProviderPrompt";
            this.Text = "Select Database Engine";
            this.Load += new System.EventHandler(this.frmCreateLicenseProviderPrompt_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
