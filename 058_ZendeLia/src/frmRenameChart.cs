/*
 * Dialog for entering a new chart name, checking it against the Charts table and reporting
 * duplicates through errorProvider1. The check runs in the Validated handler of txtName. The OK
 * button forces that validation by moving focus, then refuses to close while an error is set. The
 * caller reads NewName after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZendeLia.Properties;

namespace ZendeLia
{
	public class frmRenameChart : ZendeLiaForm
	{
		private IContainer components;

		private ZendeLiaToolStrip toolStrip;

		private TableLayoutPanel tableLayoutPanel1;

		private Label lblName;

		private TextBox txtName;

		private ErrorProvider errorProvider1;

		public string NewName => this.txtName.Text;

		private readonly string _infoText = "Rename Chart '{0}'";

		private string _originalName = "";

		public frmRenameChart(string ChartName)
		{
			this.InitializeComponent();
			base.DialogResult = DialogResult.None;
            this.StartPosition = this.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            this._originalName = ChartName;
			if (!string.IsNullOrEmpty(this._originalName))
			{
				this.txtName.Text = this._originalName;
			}
			// Replaces the designer's status text with the original name, for example "Rename
			// Chart 'Flow'".
			this.toolStrip.ZendeLia_StatusText = string.Format(this._infoText, this._originalName);
		}

		private void frmRenameChart_Load(object sender, EventArgs e)
		{
			ToolStripButton toolStripButton = new ToolStripButton();
			toolStripButton.Name = "btnOK";
			toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("CheckBox");
			toolStripButton.ImageAlign = ContentAlignment.MiddleCenter;
			toolStripButton.Alignment = ToolStripItemAlignment.Right;
			toolStripButton.Click += new EventHandler(this.btnOK_Click);
			this.toolStrip.Items.Add(toolStripButton);
			// The designer sets a Table layout; switching to HorizontalStackWithOverflow lets the
			// Right alignment of the OK button take effect.
			this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Moving focus off txtName makes its Validated handler run before the error is read.
			this.toolStrip.ZendeLia_StatusTextControl.Focus();
			if (!string.IsNullOrEmpty(this.errorProvider1.GetError(this.txtName)))
			{
				return;
			}
			// The comparison is case-sensitive: renaming Flow to flow returns OK, while leaving
			// Flow unchanged returns Cancel.
			base.DialogResult = (this._originalName.Equals(this.txtName.Text) ? DialogResult.Cancel : DialogResult.OK);
			base.Close();
		}

		private void txtName_Validated(object sender, EventArgs e)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string text = "SELECT COUNT(*) FROM Charts WHERE ChartName = @chartName";
					// The count query is skipped when the name is unchanged, so the chart's own
					// name is never flagged as a duplicate; if the connection is not open, any
					// earlier error stays as it was.
					if (!this._originalName.Equals(this.txtName.Text) && sql.ReadInt(text, new SqlParams("@chartName", this.txtName.Text, SqlDbType.VarChar)) > 0)
					{
						this.errorProvider1.SetError(this.txtName, "Chart with this name already exists");
						return;
					}
					this.errorProvider1.SetError(this.txtName, null);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.toolStrip = new ZendeLiaToolStrip();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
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
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel1.Controls.Add(this.lblName, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtName, 2, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 30);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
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
			this.txtName.Validated += new EventHandler(this.txtName_Validated);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// frmRenameChart
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(314, 112);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.toolStrip);
			this.Name = "frmRenameChart";
			this.Text = "Rename Chart";
			this.Load += new EventHandler(this.frmRenameChart_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
