namespace CyvaRix
{
	partial class frmReporting
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.lblReporting = new System.Windows.Forms.Label();
			this.lblMonths = new System.Windows.Forms.Label();
			this.cmbMonths = new System.Windows.Forms.ComboBox();
			this.lblOperatorName = new System.Windows.Forms.Label();
			this.lblTelephone = new System.Windows.Forms.Label();
			this.txtAreaCode = new System.Windows.Forms.TextBox();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.lblFlowDecimals = new System.Windows.Forms.Label();
			this.lblBOD5Decimals = new System.Windows.Forms.Label();
			this.txtCertificateNumber = new System.Windows.Forms.TextBox();
			this.lblCertificateNumber = new System.Windows.Forms.Label();
			this.txtOperatorName = new System.Windows.Forms.TextBox();
			this.txtOperatorSignature = new System.Windows.Forms.TextBox();
			this.lblOperatorSignature = new System.Windows.Forms.Label();
			this.txtOfficerName = new System.Windows.Forms.TextBox();
			this.lblOfficerName = new System.Windows.Forms.Label();
			this.txtOfficerSignature = new System.Windows.Forms.TextBox();
			this.lblOfficerSignature = new System.Windows.Forms.Label();
			this.nupdnBOD5Decimal = new System.Windows.Forms.NumericUpDown();
			this.nupdnFlowDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnBOD5Decimal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupdnFlowDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblReporting
			// 
			this.lblReporting.AutoSize = true;
			this.lblReporting.Location = new System.Drawing.Point(12, 9);
			this.lblReporting.Name = "lblReporting";
			this.lblReporting.Size = new System.Drawing.Size(53, 13);
			this.lblReporting.TabIndex = 0;
			this.lblReporting.Text = "Reporting";
			// 
			// lblMonths
			// 
			this.lblMonths.AutoSize = true;
			this.lblMonths.Location = new System.Drawing.Point(15, 148);
			this.lblMonths.Name = "lblMonths";
			this.lblMonths.Size = new System.Drawing.Size(45, 13);
			this.lblMonths.TabIndex = 4;
			this.lblMonths.Text = "Months:";
			// 
			// cmbMonths
			// 
			this.cmbMonths.FormattingEnabled = true;
			this.cmbMonths.Location = new System.Drawing.Point(23, 164);
			this.cmbMonths.Name = "cmbMonths";
			this.cmbMonths.Size = new System.Drawing.Size(50, 21);
			this.cmbMonths.TabIndex = 4;
			// 
			// lblOperatorName
			// 
			this.lblOperatorName.AutoSize = true;
			this.lblOperatorName.Location = new System.Drawing.Point(15, 247);
			this.lblOperatorName.Name = "lblOperatorName";
			this.lblOperatorName.Size = new System.Drawing.Size(82, 13);
			this.lblOperatorName.TabIndex = 8;
			this.lblOperatorName.Text = "Operator Name:";
			// 
			// lblTelephone
			// 
			this.lblTelephone.AutoSize = true;
			this.lblTelephone.Location = new System.Drawing.Point(15, 198);
			this.lblTelephone.Name = "lblTelephone";
			this.lblTelephone.Size = new System.Drawing.Size(61, 13);
			this.lblTelephone.TabIndex = 6;
			this.lblTelephone.Text = "Telephone:";
			// 
			// txtAreaCode
			// 
			this.txtAreaCode.Location = new System.Drawing.Point(23, 214);
			this.txtAreaCode.Name = "txtAreaCode";
			this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
			this.txtAreaCode.TabIndex = 6;
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(69, 214);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
			this.txtPhoneNumber.TabIndex = 7;
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(23, 66);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.Location = new System.Drawing.Point(15, 32);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(230, 31);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Bypass/Overflow BOD Location:Parameter \\n(Flow is assumed to exist at the same location):";
			// 
			// lblFlowDecimals
			// 
			this.lblFlowDecimals.AutoSize = true;
			this.lblFlowDecimals.Location = new System.Drawing.Point(15, 99);
			this.lblFlowDecimals.Name = "lblFlowDecimals";
			this.lblFlowDecimals.Size = new System.Drawing.Size(78, 13);
			this.lblFlowDecimals.TabIndex = 2;
			this.lblFlowDecimals.Text = "Flow Decimals:";
			// 
			// lblBOD5Decimals
			// 
			this.lblBOD5Decimals.AutoSize = true;
			this.lblBOD5Decimals.Location = new System.Drawing.Point(145, 99);
			this.lblBOD5Decimals.Name = "lblBOD5Decimals";
			this.lblBOD5Decimals.Size = new System.Drawing.Size(85, 13);
			this.lblBOD5Decimals.TabIndex = 3;
			this.lblBOD5Decimals.Text = "BOD5 Decimals:";
			// 
			// txtCertificateNumber
			// 
			this.txtCertificateNumber.Location = new System.Drawing.Point(153, 164);
			this.txtCertificateNumber.Name = "txtCertificateNumber";
			this.txtCertificateNumber.Size = new System.Drawing.Size(140, 20);
			this.txtCertificateNumber.TabIndex = 5;
			// 
			// lblCertificateNumber
			// 
			this.lblCertificateNumber.AutoSize = true;
			this.lblCertificateNumber.Location = new System.Drawing.Point(145, 148);
			this.lblCertificateNumber.Name = "lblCertificateNumber";
			this.lblCertificateNumber.Size = new System.Drawing.Size(97, 13);
			this.lblCertificateNumber.TabIndex = 5;
			this.lblCertificateNumber.Text = "Certificate Number:";
			// 
			// txtOperatorName
			// 
			this.txtOperatorName.Location = new System.Drawing.Point(23, 263);
			this.txtOperatorName.Name = "txtOperatorName";
			this.txtOperatorName.Size = new System.Drawing.Size(270, 20);
			this.txtOperatorName.TabIndex = 8;
			// 
			// txtOperatorSignature
			// 
			this.txtOperatorSignature.Location = new System.Drawing.Point(23, 312);
			this.txtOperatorSignature.Name = "txtOperatorSignature";
			this.txtOperatorSignature.Size = new System.Drawing.Size(270, 20);
			this.txtOperatorSignature.TabIndex = 9;
			// 
			// lblOperatorSignature
			// 
			this.lblOperatorSignature.AutoSize = true;
			this.lblOperatorSignature.Location = new System.Drawing.Point(15, 296);
			this.lblOperatorSignature.Name = "lblOperatorSignature";
			this.lblOperatorSignature.Size = new System.Drawing.Size(99, 13);
			this.lblOperatorSignature.TabIndex = 9;
			this.lblOperatorSignature.Text = "Operator Signature:";
			// 
			// txtOfficerName
			// 
			this.txtOfficerName.Location = new System.Drawing.Point(23, 361);
			this.txtOfficerName.Name = "txtOfficerName";
			this.txtOfficerName.Size = new System.Drawing.Size(270, 20);
			this.txtOfficerName.TabIndex = 10;
			// 
			// lblOfficerName
			// 
			this.lblOfficerName.AutoSize = true;
			this.lblOfficerName.Location = new System.Drawing.Point(15, 345);
			this.lblOfficerName.Name = "lblOfficerName";
			this.lblOfficerName.Size = new System.Drawing.Size(72, 13);
			this.lblOfficerName.TabIndex = 10;
			this.lblOfficerName.Text = "Officer Name:";
			// 
			// txtOfficerSignature
			// 
			this.txtOfficerSignature.Location = new System.Drawing.Point(23, 410);
			this.txtOfficerSignature.Name = "txtOfficerSignature";
			this.txtOfficerSignature.Size = new System.Drawing.Size(270, 20);
			this.txtOfficerSignature.TabIndex = 11;
			// 
			// lblOfficerSignature
			// 
			this.lblOfficerSignature.AutoSize = true;
			this.lblOfficerSignature.Location = new System.Drawing.Point(15, 394);
			this.lblOfficerSignature.Name = "lblOfficerSignature";
			this.lblOfficerSignature.Size = new System.Drawing.Size(89, 13);
			this.lblOfficerSignature.TabIndex = 11;
			this.lblOfficerSignature.Text = "Officer Signature:";
			// 
			// nupdnBOD5Decimal
			// 
			this.nupdnBOD5Decimal.Location = new System.Drawing.Point(153, 115);
			this.nupdnBOD5Decimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnBOD5Decimal.Name = "nupdnBOD5Decimal";
			this.nupdnBOD5Decimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnBOD5Decimal.TabIndex = 3;
			// 
			// nupdnFlowDecimal
			// 
			this.nupdnFlowDecimal.Location = new System.Drawing.Point(23, 115);
			this.nupdnFlowDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnFlowDecimal.Name = "nupdnFlowDecimal";
			this.nupdnFlowDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnFlowDecimal.TabIndex = 2;
			// 
			// frmReporting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnBOD5Decimal);
			this.Controls.Add(this.nupdnFlowDecimal);
			this.Controls.Add(this.txtOfficerSignature);
			this.Controls.Add(this.lblOfficerSignature);
			this.Controls.Add(this.txtOfficerName);
			this.Controls.Add(this.lblOfficerName);
			this.Controls.Add(this.txtOperatorSignature);
			this.Controls.Add(this.lblOperatorSignature);
			this.Controls.Add(this.txtOperatorName);
			this.Controls.Add(this.txtCertificateNumber);
			this.Controls.Add(this.lblCertificateNumber);
			this.Controls.Add(this.lblBOD5Decimals);
			this.Controls.Add(this.lblFlowDecimals);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.txtPhoneNumber);
			this.Controls.Add(this.txtAreaCode);
			this.Controls.Add(this.lblTelephone);
			this.Controls.Add(this.lblOperatorName);
			this.Controls.Add(this.cmbMonths);
			this.Controls.Add(this.lblMonths);
			this.Controls.Add(this.lblReporting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmReporting";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmReporting";
			((System.ComponentModel.ISupportInitialize)(this.nupdnBOD5Decimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupdnFlowDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblReporting;
		private System.Windows.Forms.Label lblMonths;
		private System.Windows.Forms.ComboBox cmbMonths;
		private System.Windows.Forms.Label lblOperatorName;
		private System.Windows.Forms.Label lblTelephone;
		private System.Windows.Forms.TextBox txtAreaCode;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Label lblFlowDecimals;
		private System.Windows.Forms.Label lblBOD5Decimals;
		private System.Windows.Forms.TextBox txtCertificateNumber;
		private System.Windows.Forms.Label lblCertificateNumber;
		private System.Windows.Forms.TextBox txtOperatorName;
		private System.Windows.Forms.TextBox txtOperatorSignature;
		private System.Windows.Forms.Label lblOperatorSignature;
		private System.Windows.Forms.TextBox txtOfficerName;
		private System.Windows.Forms.Label lblOfficerName;
		private System.Windows.Forms.TextBox txtOfficerSignature;
		private System.Windows.Forms.Label lblOfficerSignature;
		private System.Windows.Forms.NumericUpDown nupdnBOD5Decimal;
		private System.Windows.Forms.NumericUpDown nupdnFlowDecimal;
	}
}
