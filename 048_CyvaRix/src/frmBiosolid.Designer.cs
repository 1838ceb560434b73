namespace CyvaRix
{
    partial class frmBiosolid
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.lblBiosolid = new System.Windows.Forms.Label();
			this.cmbMonthsReported = new System.Windows.Forms.ComboBox();
			this.lblMonthsReported = new System.Windows.Forms.Label();
			this.groupBoxDateRange = new System.Windows.Forms.GroupBox();
			this.chkbxIncludeAppList = new System.Windows.Forms.CheckBox();
			this.atbFLP = new ZendeLia.ZendeLiaTextBox();
			this.lblFLP = new System.Windows.Forms.Label();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.groupBoxBiosolid = new System.Windows.Forms.GroupBox();
			this.groupBoxDateRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.groupBoxBiosolid.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblBiosolid
			// 
			this.lblBiosolid.AutoSize = true;
			this.lblBiosolid.Location = new System.Drawing.Point(12, 9);
			this.lblBiosolid.Name = "lblBiosolid";
			this.lblBiosolid.Size = new System.Drawing.Size(25, 13);
			this.lblBiosolid.TabIndex = 0;
			this.lblBiosolid.Text = "Biosolid";
			// 
			// cmbMonthsReported
			// 
			this.cmbMonthsReported.FormattingEnabled = true;
			this.cmbMonthsReported.Location = new System.Drawing.Point(104, 22);
			this.cmbMonthsReported.Name = "cmbMonthsReported";
			this.cmbMonthsReported.Size = new System.Drawing.Size(55, 21);
			this.cmbMonthsReported.TabIndex = 1;
			// 
			// lblMonthsReported
			// 
			this.lblMonthsReported.AutoSize = true;
			this.lblMonthsReported.Location = new System.Drawing.Point(6, 25);
			this.lblMonthsReported.Name = "lblMonthsReported";
			this.lblMonthsReported.Size = new System.Drawing.Size(92, 13);
			this.lblMonthsReported.TabIndex = 0;
			this.lblMonthsReported.Text = "Months Reported:";
			// 
			// groupBoxDateRange
			// 
			this.groupBoxDateRange.Controls.Add(this.lblMonthsReported);
			this.groupBoxDateRange.Controls.Add(this.cmbMonthsReported);
			this.groupBoxDateRange.Location = new System.Drawing.Point(21, 40);
			this.groupBoxDateRange.Name = "groupBoxDateRange";
			this.groupBoxDateRange.Size = new System.Drawing.Size(174, 58);
			this.groupBoxDateRange.TabIndex = 1;
			this.groupBoxDateRange.TabStop = false;
			this.groupBoxDateRange.Text = "Date Range";
			// 
			// chkbxIncludeAppList
			// 
			this.chkbxIncludeAppList.AutoSize = true;
			this.chkbxIncludeAppList.Location = new System.Drawing.Point(21, 262);
			this.chkbxIncludeAppList.Name = "chkbxIncludeAppList";
			this.chkbxIncludeAppList.Size = new System.Drawing.Size(140, 17);
			this.chkbxIncludeAppList.TabIndex = 3;
			this.chkbxIncludeAppList.Text = "Include Applications List";
			this.chkbxIncludeAppList.UseVisualStyleBackColor = true;
			// 
			// atbFLP
			// 
			this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFLP.Location = new System.Drawing.Point(14, 44);
			this.atbFLP.Name = "atbFLP";
			this.atbFLP.ReadOnly = true;
			this.atbFLP.Size = new System.Drawing.Size(271, 20);
			this.atbFLP.TabIndex = 5;
			this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
			// 
			// lblFLP
			// 
			this.lblFLP.AutoSize = true;
			this.lblFLP.Location = new System.Drawing.Point(6, 28);
			this.lblFLP.Name = "lblFLP";
			this.lblFLP.Size = new System.Drawing.Size(86, 13);
			this.lblFLP.TabIndex = 4;
			this.lblFLP.Text = "Facility:Location:";
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(6, 80);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(94, 13);
			this.lblDecimal.TabIndex = 6;
			this.lblDecimal.Text = "Decimal Precision:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(104, 78);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 7;
			// 
			// groupBoxBiosolid
			// 
			this.groupBoxBiosolid.Controls.Add(this.nupdnDecimal);
			this.groupBoxBiosolid.Controls.Add(this.atbFLP);
			this.groupBoxBiosolid.Controls.Add(this.lblDecimal);
			this.groupBoxBiosolid.Controls.Add(this.lblFLP);
			this.groupBoxBiosolid.Location = new System.Drawing.Point(21, 124);
			this.groupBoxBiosolid.Name = "groupBoxBiosolid";
			this.groupBoxBiosolid.Size = new System.Drawing.Size(296, 117);
			this.groupBoxBiosolid.TabIndex = 8;
			this.groupBoxBiosolid.TabStop = false;
			this.groupBoxBiosolid.Text = "Application Biosolid";
			// 
			// frmBiosolid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxBiosolid);
			this.Controls.Add(this.chkbxIncludeAppList);
			this.Controls.Add(this.groupBoxDateRange);
			this.Controls.Add(this.lblBiosolid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmBiosolid";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmRowSetup";
			this.groupBoxDateRange.ResumeLayout(false);
			this.groupBoxDateRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.groupBoxBiosolid.ResumeLayout(false);
			this.groupBoxBiosolid.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblBiosolid;
        private System.Windows.Forms.ComboBox cmbMonthsReported;
        private System.Windows.Forms.Label lblMonthsReported;
        private System.Windows.Forms.GroupBox groupBoxDateRange;
        private System.Windows.Forms.CheckBox chkbxIncludeAppList;
        private ZendeLia.ZendeLiaTextBox atbFLP;
        private System.Windows.Forms.Label lblFLP;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.GroupBox groupBoxBiosolid;
	}
}
