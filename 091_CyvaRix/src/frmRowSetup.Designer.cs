namespace CyvaRix
{
	partial class frmRowSetup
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
			this.lblRow = new System.Windows.Forms.Label();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
			this.rdoSeasonCodeByValue = new System.Windows.Forms.RadioButton();
			this.rdoSeasonCodeByMonth = new System.Windows.Forms.RadioButton();
			this.cmbSeasonCode = new System.Windows.Forms.ComboBox();
			this.lblSeasonCode = new System.Windows.Forms.Label();
			this.cmbParameterNODI = new System.Windows.Forms.ComboBox();
			this.lblParameterNODI = new System.Windows.Forms.Label();
			this.txtMonitoringLocationCode = new System.Windows.Forms.TextBox();
			this.lblMonitoringLocationCode = new System.Windows.Forms.Label();
			this.txtParameterCode = new System.Windows.Forms.TextBox();
			this.lblParameterCode = new System.Windows.Forms.Label();
			this.btnHeaderCycle = new System.Windows.Forms.Button();
			this.btnHeaderBrowse = new System.Windows.Forms.Button();
			this.grpbxElectronicReporting.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblRow
			// 
			this.lblRow.AutoSize = true;
			this.lblRow.Location = new System.Drawing.Point(12, 9);
			this.lblRow.Name = "lblRow";
			this.lblRow.Size = new System.Drawing.Size(55, 13);
			this.lblRow.TabIndex = 0;
			this.lblRow.Text = "Parameter";
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location:Parameter:";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(15, 84);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(69, 13);
			this.lblHeader.TabIndex = 2;
			this.lblHeader.Text = "Header Text:";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(23, 100);
			this.txtHeader.MaxLines = 4;
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(200, 65);
			this.txtHeader.TabIndex = 2;
			// 
			// grpbxElectronicReporting
			// 
			this.grpbxElectronicReporting.Controls.Add(this.rdoSeasonCodeByValue);
			this.grpbxElectronicReporting.Controls.Add(this.rdoSeasonCodeByMonth);
			this.grpbxElectronicReporting.Controls.Add(this.cmbSeasonCode);
			this.grpbxElectronicReporting.Controls.Add(this.lblSeasonCode);
			this.grpbxElectronicReporting.Controls.Add(this.cmbParameterNODI);
			this.grpbxElectronicReporting.Controls.Add(this.lblParameterNODI);
			this.grpbxElectronicReporting.Controls.Add(this.txtMonitoringLocationCode);
			this.grpbxElectronicReporting.Controls.Add(this.lblMonitoringLocationCode);
			this.grpbxElectronicReporting.Controls.Add(this.txtParameterCode);
			this.grpbxElectronicReporting.Controls.Add(this.lblParameterCode);
			this.grpbxElectronicReporting.Location = new System.Drawing.Point(18, 195);
			this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
			this.grpbxElectronicReporting.Size = new System.Drawing.Size(300, 265);
			this.grpbxElectronicReporting.TabIndex = 3;
			this.grpbxElectronicReporting.TabStop = false;
			this.grpbxElectronicReporting.Text = "Electronic Reporting";
			// 
			// rdoSeasonCodeByValue
			// 
			this.rdoSeasonCodeByValue.AutoSize = true;
			this.rdoSeasonCodeByValue.Location = new System.Drawing.Point(18, 193);
			this.rdoSeasonCodeByValue.Name = "rdoSeasonCodeByValue";
			this.rdoSeasonCodeByValue.Size = new System.Drawing.Size(169, 17);
			this.rdoSeasonCodeByValue.TabIndex = 9;
			this.rdoSeasonCodeByValue.TabStop = true;
			this.rdoSeasonCodeByValue.Text = "Season Code set to this value:";
			this.rdoSeasonCodeByValue.UseVisualStyleBackColor = true;
			this.rdoSeasonCodeByValue.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// rdoSeasonCodeByMonth
			// 
			this.rdoSeasonCodeByMonth.AutoSize = true;
			this.rdoSeasonCodeByMonth.Location = new System.Drawing.Point(18, 174);
			this.rdoSeasonCodeByMonth.Name = "rdoSeasonCodeByMonth";
			this.rdoSeasonCodeByMonth.Size = new System.Drawing.Size(212, 17);
			this.rdoSeasonCodeByMonth.TabIndex = 8;
			this.rdoSeasonCodeByMonth.TabStop = true;
			this.rdoSeasonCodeByMonth.Text = "Season Code based on reporting month";
			this.rdoSeasonCodeByMonth.UseVisualStyleBackColor = true;
			this.rdoSeasonCodeByMonth.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// cmbSeasonCode
			// 
			this.cmbSeasonCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSeasonCode.FormattingEnabled = true;
			this.cmbSeasonCode.Location = new System.Drawing.Point(35, 216);
			this.cmbSeasonCode.Name = "cmbSeasonCode";
			this.cmbSeasonCode.Size = new System.Drawing.Size(40, 21);
			this.cmbSeasonCode.TabIndex = 6;
			// 
			// lblSeasonCode
			// 
			this.lblSeasonCode.AutoSize = true;
			this.lblSeasonCode.Location = new System.Drawing.Point(10, 158);
			this.lblSeasonCode.Name = "lblSeasonCode";
			this.lblSeasonCode.Size = new System.Drawing.Size(74, 13);
			this.lblSeasonCode.TabIndex = 6;
			this.lblSeasonCode.Text = "Season Code:";
			// 
			// cmbParameterNODI
			// 
			this.cmbParameterNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParameterNODI.FormattingEnabled = true;
			this.cmbParameterNODI.Location = new System.Drawing.Point(18, 129);
			this.cmbParameterNODI.Name = "cmbParameterNODI";
			this.cmbParameterNODI.Size = new System.Drawing.Size(265, 21);
			this.cmbParameterNODI.TabIndex = 5;
			// 
			// lblParameterNODI
			// 
			this.lblParameterNODI.AutoSize = true;
			this.lblParameterNODI.Location = new System.Drawing.Point(10, 113);
			this.lblParameterNODI.Name = "lblParameterNODI";
			this.lblParameterNODI.Size = new System.Drawing.Size(190, 13);
			this.lblParameterNODI.TabIndex = 5;
			this.lblParameterNODI.Text = "Parameter No Discharge Code (NODI):";
			// 
			// txtMonitoringLocationCode
			// 
			this.txtMonitoringLocationCode.Location = new System.Drawing.Point(18, 85);
			this.txtMonitoringLocationCode.Name = "txtMonitoringLocationCode";
			this.txtMonitoringLocationCode.Size = new System.Drawing.Size(25, 20);
			this.txtMonitoringLocationCode.TabIndex = 4;
			// 
			// lblMonitoringLocationCode
			// 
			this.lblMonitoringLocationCode.AutoSize = true;
			this.lblMonitoringLocationCode.Location = new System.Drawing.Point(10, 69);
			this.lblMonitoringLocationCode.Name = "lblMonitoringLocationCode";
			this.lblMonitoringLocationCode.Size = new System.Drawing.Size(131, 13);
			this.lblMonitoringLocationCode.TabIndex = 4;
			this.lblMonitoringLocationCode.Text = "Monitoring Location Code:";
			// 
			// txtParameterCode
			// 
			this.txtParameterCode.Location = new System.Drawing.Point(18, 41);
			this.txtParameterCode.Name = "txtParameterCode";
			this.txtParameterCode.Size = new System.Drawing.Size(100, 20);
			this.txtParameterCode.TabIndex = 3;
			// 
			// lblParameterCode
			// 
			this.lblParameterCode.AutoSize = true;
			this.lblParameterCode.Location = new System.Drawing.Point(10, 25);
			this.lblParameterCode.Name = "lblParameterCode";
			this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
			this.lblParameterCode.TabIndex = 3;
			this.lblParameterCode.Text = "Parameter Code:";
			// 
			// btnHeaderCycle
			// 
			this.btnHeaderCycle.Location = new System.Drawing.Point(226, 142);
			this.btnHeaderCycle.Name = "btnHeaderCycle";
			this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
			this.btnHeaderCycle.TabIndex = 20;
			this.btnHeaderCycle.Text = "!";
			this.btnHeaderCycle.UseVisualStyleBackColor = true;
			this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
			// 
			// btnHeaderBrowse
			// 
			this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
			this.btnHeaderBrowse.Name = "btnHeaderBrowse";
			this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
			this.btnHeaderBrowse.TabIndex = 19;
			this.btnHeaderBrowse.Text = "...";
			this.btnHeaderBrowse.UseVisualStyleBackColor = true;
			this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
			// 
			// frmRowSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.btnHeaderCycle);
			this.Controls.Add(this.btnHeaderBrowse);
			this.Controls.Add(this.grpbxElectronicReporting);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.lblRow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmRowSetup";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmRowSetup";
			this.grpbxElectronicReporting.ResumeLayout(false);
			this.grpbxElectronicReporting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblHeader;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.GroupBox grpbxElectronicReporting;
		private System.Windows.Forms.ComboBox cmbSeasonCode;
		private System.Windows.Forms.Label lblSeasonCode;
		private System.Windows.Forms.ComboBox cmbParameterNODI;
		private System.Windows.Forms.Label lblParameterNODI;
		private System.Windows.Forms.TextBox txtMonitoringLocationCode;
		private System.Windows.Forms.Label lblMonitoringLocationCode;
		private System.Windows.Forms.TextBox txtParameterCode;
		private System.Windows.Forms.Label lblParameterCode;
		private System.Windows.Forms.RadioButton rdoSeasonCodeByValue;
		private System.Windows.Forms.RadioButton rdoSeasonCodeByMonth;
		private System.Windows.Forms.Button btnHeaderCycle;
		private System.Windows.Forms.Button btnHeaderBrowse;
	}
}
