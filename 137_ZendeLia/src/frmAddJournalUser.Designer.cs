namespace ZendeLia
{
	partial class frmAddJournalUser
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip = new ZendeLia.ZendeLiaToolStrip();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.lblFacName = new System.Windows.Forms.Label();
			this.atbFacName = new ZendeLia.ZendeLiaTextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.ZendeLia_IsStatus = true;
			this.toolStrip.ZendeLia_StatusText = "Add/Edit Journal User";
			this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
			this.toolStrip.Size = new System.Drawing.Size(395, 30);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.Controls.Add(this.lblUserName, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblComments, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtUserName, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtComments, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblFacName, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.atbFacName, 2, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(395, 178);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUserName.Location = new System.Drawing.Point(13, 36);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(63, 26);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "User Name:";
			this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = true;
			this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblComments.Location = new System.Drawing.Point(13, 65);
			this.lblComments.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(63, 103);
			this.lblComments.TabIndex = 4;
			this.lblComments.Text = "Comments:";
			// 
			// txtUserName
			// 
			this.txtUserName.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtUserName.Location = new System.Drawing.Point(82, 39);
			this.txtUserName.MaxLength = 30;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(200, 20);
			this.txtUserName.TabIndex = 3;
			this.txtUserName.Validated += new System.EventHandler(this.txtUserName_Validated);
			// 
			// txtComments
			// 
			this.txtComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtComments.Location = new System.Drawing.Point(82, 65);
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Size = new System.Drawing.Size(300, 100);
			this.txtComments.TabIndex = 5;
			this.txtComments.Validated += new System.EventHandler(this.txtComments_Validated);
			// 
			// lblFacName
			// 
			this.lblFacName.AutoSize = true;
			this.lblFacName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFacName.Location = new System.Drawing.Point(13, 10);
			this.lblFacName.Name = "lblFacName";
			this.lblFacName.Size = new System.Drawing.Size(63, 26);
			this.lblFacName.TabIndex = 0;
			this.lblFacName.Text = "Facility:";
			this.lblFacName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbFacName
			// 
			this.atbFacName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFacName.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbFacName.Location = new System.Drawing.Point(82, 13);
			this.atbFacName.Name = "atbFacName";
			this.atbFacName.Size = new System.Drawing.Size(200, 20);
			this.atbFacName.TabIndex = 1;
			this.atbFacName.OnButtonClick += new System.EventHandler(this.atbFacName_OnButtonClick);
			this.atbFacName.Validated += new System.EventHandler(this.atbFacName_Validated);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// frmAddJournalUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(395, 208);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.toolStrip);
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(411, 246);
			this.MinimumSize = new System.Drawing.Size(411, 246);
			this.Name = "frmAddJournalUser";
			this.Text = "Journal User";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddJournalUser_FormClosing);
			this.Load += new System.EventHandler(this.frmAddJournalUser_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private ZendeLiaToolStrip toolStrip;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtComments;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label lblFacName;
		private ZendeLiaTextBox atbFacName;
	}
}
