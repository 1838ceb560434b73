using System.ComponentModel;
using System.Windows.Forms;

namespace CyvaRix
{
	partial class frmVerifyExceptions
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
			this.movablePanel1 = new ZendeLia.MovablePanel();
			this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
			this.lblExceptions2 = new System.Windows.Forms.Label();
			this.txtExceptions2 = new System.Windows.Forms.TextBox();
			this.listBox = new System.Windows.Forms.ListBox();
			this.lblFrequency = new System.Windows.Forms.Label();
			this.txtFrequency = new System.Windows.Forms.TextBox();
			this.lblSampleType = new System.Windows.Forms.Label();
			this.txtSampleType = new System.Windows.Forms.TextBox();
			this.lblDataCount = new System.Windows.Forms.Label();
			this.txtDataCount = new System.Windows.Forms.TextBox();
			this.txtExceptions = new System.Windows.Forms.TextBox();
			this.lblExceptions = new System.Windows.Forms.Label();
			this.movablePanel1.SuspendLayout();
			this.movableTableLayout1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar_Main
			// 
			this.statusBar_Main.ZendeLia_IsStatus = true;
			this.statusBar_Main.ZendeLia_StatusText = "Edit exceptions and press OK";
			this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
			this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
			this.statusBar_Main.Size = new System.Drawing.Size(527, 30);
			this.statusBar_Main.Stretch = true;
			this.statusBar_Main.TabIndex = 0;
			// 
			// movablePanel1
			// 
			this.movablePanel1.Active = true;
			this.movablePanel1.Controls.Add(this.movableTableLayout1);
			this.movablePanel1.Displayed = true;
			this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movablePanel1.Location = new System.Drawing.Point(0, 30);
			this.movablePanel1.Name = "movablePanel1";
			this.movablePanel1.Size = new System.Drawing.Size(527, 276);
			this.movablePanel1.TabIndex = 1;
			this.movablePanel1.Text = "movablePanel1";
			// 
			// movableTableLayout1
			// 
			this.movableTableLayout1.ColumnCount = 7;
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.Controls.Add(this.lblExceptions2, 3, 3);
			this.movableTableLayout1.Controls.Add(this.txtExceptions2, 4, 4);
			this.movableTableLayout1.Controls.Add(this.listBox, 1, 1);
			this.movableTableLayout1.Controls.Add(this.lblFrequency, 3, 7);
			this.movableTableLayout1.Controls.Add(this.txtFrequency, 4, 8);
			this.movableTableLayout1.Controls.Add(this.lblSampleType, 3, 9);
			this.movableTableLayout1.Controls.Add(this.txtSampleType, 4, 10);
			this.movableTableLayout1.Controls.Add(this.lblDataCount, 3, 5);
			this.movableTableLayout1.Controls.Add(this.txtDataCount, 4, 6);
			this.movableTableLayout1.Controls.Add(this.txtExceptions, 4, 2);
			this.movableTableLayout1.Controls.Add(this.lblExceptions, 3, 1);
			this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
			this.movableTableLayout1.Name = "movableTableLayout1";
			this.movableTableLayout1.RowCount = 13;
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.movableTableLayout1.Size = new System.Drawing.Size(527, 276);
			this.movableTableLayout1.TabIndex = 0;
			// 
			// lblExceptions2
			// 
			this.lblExceptions2.AutoSize = true;
			this.movableTableLayout1.SetColumnSpan(this.lblExceptions2, 3);
			this.lblExceptions2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblExceptions2.Location = new System.Drawing.Point(289, 49);
			this.lblExceptions2.Name = "lblExceptions2";
			this.lblExceptions2.Size = new System.Drawing.Size(225, 13);
			this.lblExceptions2.TabIndex = 10;
			this.lblExceptions2.Text = "Other Units N.E.:";
			this.lblExceptions2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtExceptions2
			// 
			this.txtExceptions2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtExceptions2.Location = new System.Drawing.Point(309, 65);
			this.txtExceptions2.Name = "txtExceptions2";
			this.txtExceptions2.Size = new System.Drawing.Size(150, 20);
			this.txtExceptions2.TabIndex = 9;
			// 
			// listBox
			// 
			this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new System.Drawing.Point(13, 13);
			this.listBox.Name = "listBox";
			this.movableTableLayout1.SetRowSpan(this.listBox, 10);
			this.listBox.Size = new System.Drawing.Size(250, 250);
			this.listBox.TabIndex = 0;
			this.listBox.Click += new System.EventHandler(this.listBox_Click);
			// 
			// lblFrequency
			// 
			this.lblFrequency.AutoSize = true;
			this.movableTableLayout1.SetColumnSpan(this.lblFrequency, 3);
			this.lblFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFrequency.Location = new System.Drawing.Point(289, 127);
			this.lblFrequency.Name = "lblFrequency";
			this.lblFrequency.Size = new System.Drawing.Size(225, 13);
			this.lblFrequency.TabIndex = 5;
			this.lblFrequency.Text = "Frequency:";
			this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFrequency
			// 
			this.txtFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFrequency.Location = new System.Drawing.Point(309, 143);
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.Size = new System.Drawing.Size(150, 20);
			this.txtFrequency.TabIndex = 6;
			// 
			// lblSampleType
			// 
			this.lblSampleType.AutoSize = true;
			this.movableTableLayout1.SetColumnSpan(this.lblSampleType, 3);
			this.lblSampleType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSampleType.Location = new System.Drawing.Point(289, 166);
			this.lblSampleType.Name = "lblSampleType";
			this.lblSampleType.Size = new System.Drawing.Size(225, 13);
			this.lblSampleType.TabIndex = 7;
			this.lblSampleType.Text = "SampleType:";
			this.lblSampleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSampleType
			// 
			this.txtSampleType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSampleType.Location = new System.Drawing.Point(309, 182);
			this.txtSampleType.Name = "txtSampleType";
			this.txtSampleType.Size = new System.Drawing.Size(150, 20);
			this.txtSampleType.TabIndex = 8;
			// 
			// lblDataCount
			// 
			this.lblDataCount.AutoSize = true;
			this.movableTableLayout1.SetColumnSpan(this.lblDataCount, 3);
			this.lblDataCount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDataCount.Location = new System.Drawing.Point(289, 88);
			this.lblDataCount.Name = "lblDataCount";
			this.lblDataCount.Size = new System.Drawing.Size(225, 13);
			this.lblDataCount.TabIndex = 3;
			this.lblDataCount.Text = "Data Count:";
			this.lblDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDataCount
			// 
			this.txtDataCount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDataCount.Location = new System.Drawing.Point(309, 104);
			this.txtDataCount.Name = "txtDataCount";
			this.txtDataCount.Size = new System.Drawing.Size(150, 20);
			this.txtDataCount.TabIndex = 4;
			// 
			// txtExceptions
			// 
			this.txtExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtExceptions.Location = new System.Drawing.Point(309, 26);
			this.txtExceptions.Name = "txtExceptions";
			this.txtExceptions.Size = new System.Drawing.Size(150, 20);
			this.txtExceptions.TabIndex = 2;
			// 
			// lblExceptions
			// 
			this.lblExceptions.AutoSize = true;
			this.movableTableLayout1.SetColumnSpan(this.lblExceptions, 3);
			this.lblExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblExceptions.Location = new System.Drawing.Point(289, 10);
			this.lblExceptions.Name = "lblExceptions";
			this.lblExceptions.Size = new System.Drawing.Size(225, 13);
			this.lblExceptions.TabIndex = 1;
			this.lblExceptions.Text = "Quantity N.E.:";
			this.lblExceptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmVerifyExceptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(527, 306);
			this.Controls.Add(this.movablePanel1);
			this.Controls.Add(this.statusBar_Main);
			this.KeyPreview = true;
			this.Name = "frmVerifyExceptions";
			this.Text = "Verify Exceptions";
			this.Load += new System.EventHandler(this.frmVerifyExceptions_Load);
			this.Shown += new System.EventHandler(this.frmVerifyExceptions_Shown);
			this.movablePanel1.ResumeLayout(false);
			this.movableTableLayout1.ResumeLayout(false);
			this.movableTableLayout1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ZendeLia.ZendeLiaToolStrip statusBar_Main;
		private ZendeLia.MovablePanel movablePanel1;
		private ZendeLia.MovableTableLayout movableTableLayout1;
		private Label lblExceptions;
		private TextBox txtExceptions;
		private ListBox listBox;
		private Label lblFrequency;
		private TextBox txtFrequency;
		private Label lblSampleType;
		private TextBox txtSampleType;
		private Label lblDataCount;
		private TextBox txtDataCount;
		private Label lblExceptions2;
		private TextBox txtExceptions2;
	}
}
