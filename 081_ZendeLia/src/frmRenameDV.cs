/*
 * Shows a dialog that asks for a new DataView name, prefilled with the current one. When focus
 * leaves the text box, the name is trimmed and checked: it must be non-empty, not "untitled", free
 * of certain punctuation, and unused in the DataView table. Any failure is recorded on the error
 * provider. The OK button, added at load, forces that validation, refuses to close while an error
 * is shown, and closes with OK only when the name changed. Callers read NewName afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmRenameDV : ZendeLiaForm
    {
        public string NewName
        {
            get { return this.txtName.Text; }
        }

        #region Private Members

        /// <summary>
        /// The {0} placeholder is replaced with the original name for the status strip, e.g.
        /// "Rename DataView 'Flows'".
        /// </summary>
        readonly string _infoText = "Rename DataView '{0}'";
        string _originalName = "";

        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblName;
        private TextBox txtName;
        private ErrorProvider errorProvider;
        #endregion

        #region Constructors/Destructors/Initializers

        public frmRenameDV(string DataViewName)
        {
            this.InitializeComponent();
            // None keeps the dialog open until btnOK_Click assigns a result.
            this.DialogResult = DialogResult.None;
            this._originalName = DataViewName;
            if (!string.IsNullOrEmpty(this._originalName))
            {
                this.txtName.Text = this._originalName;
            }
            toolStrip.ZendeLia_StatusText = string.Format(_infoText, _originalName);
        }

        private void frmRenameDV_Load(object sender, EventArgs e)
        {
            // The OK button is built here rather than in the designer code. It shows only an image
            // and is aligned to the right end of the strip.
            ToolStripButton btnOK = new ToolStripButton();
            btnOK.Name = "btnOK";
            btnOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnOK.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnOK.ImageAlign = ContentAlignment.MiddleCenter;
            btnOK.Alignment = ToolStripItemAlignment.Right;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.toolStrip.Items.Add(btnOK);

            // Right alignment of the button applies in this stack layout, not in the Table layout
            // set by the designer code.
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Rename DataView '{0}'";
            this.toolStrip.BackColor = SystemColors.Info;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(7);
            this.toolStrip.Size = new Size(314, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "zendeLiaToolStrip1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(314, 82);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = DockStyle.Fill;
            this.lblName.Location = new Point(13, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(61, 26);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "New name:";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Dock = DockStyle.Fill;
            this.txtName.Location = new Point(80, 13);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmRenameDV
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(314, 112);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmRenameDV";
            this.Text = "Rename DataView";
            this.Load += new System.EventHandler(this.frmRenameDV_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region UI Event Handlers

        void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus away from txtName raises its Validated event, so the error provider
            // reflects the current text before the check below.
            this.toolStrip.ZendeLia_StatusTextControl.Focus();

            if (!string.IsNullOrEmpty(this.errorProvider.GetError(this.txtName)))
            {
                return;
            }

            // An unchanged name gives Cancel, e.g. original "Flows" with text "Flows". The
            // comparison is case-sensitive, so "flows" counts as a rename and returns OK.
            this.DialogResult = this._originalName.Equals(this.txtName.Text) ? DialogResult.Cancel : DialogResult.OK;

            this.Close();
        }

		/// <summary>
		/// Field validation
		/// </summary>
		private void txtName_Validated(object sender, EventArgs e)	
		{
            // Trimming first means every check below and NewName all see the trimmed text.
            this.txtName.Text = this.txtName.Text.Trim();

            using (Sql sql = new Sql())
            {
                // Without an open connection, validation stops without setting or clearing an
                // error. Any earlier error stays in place, and new text goes unchecked.
                if (sql == null || !sql.ConnectionOpen)
                {
                    return;
                }

                if (string.IsNullOrEmpty(this.txtName.Text))
                {
                    this.errorProvider.SetError(this.txtName, "Name cannot be empty");
                    return;
                }

                if (this.txtName.Text.Equals("untitled", StringComparison.OrdinalIgnoreCase))
                {
                    this.errorProvider.SetError(this.txtName, "Invalid name");
                    return;
                }

                // Rejects a dash, period, forward or back slash, comma, question mark or tab
                // anywhere in the name.
                if (StringEx.ContainsAny(this.txtName.Text, "-./\\,?\t".ToCharArray()))
                {
                    this.errorProvider.SetError(this.txtName, "Invalid characters in name");
                    return;
                }

                // The duplicate query is skipped when the text equals the original name, so
                // keeping the current name is never reported as already existing.
                if (!this._originalName.Equals(this.txtName.Text))
                {
                    if (sql.ReadInt("SELECT COUNT(*) FROM DataView WHERE DVName = @dvName", new SqlParams("@dvName", this.txtName.Text, SqlDbType.VarChar)) > 0)
                    {
                        this.errorProvider.SetError(this.txtName, "DataView name already exists");
                        return;
                    }
                }

                // Passing every check clears any earlier error, which lets btnOK_Click close the
                // dialog.
                this.errorProvider.SetError(this.txtName, null);
            }

		}
		#endregion
    }
}
