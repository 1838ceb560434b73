namespace CyvaRix
{
	partial class frmGeneralInformation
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

		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblPWSIDNumber = new System.Windows.Forms.Label();
			this.txtPWSIDNumber = new System.Windows.Forms.TextBox();
			this.txtOperator = new System.Windows.Forms.TextBox();
			this.lblOperator = new System.Windows.Forms.Label();
			this.txtCertNumber = new System.Windows.Forms.TextBox();
			this.lblCertNumber = new System.Windows.Forms.Label();
			this.lblExpDate = new System.Windows.Forms.Label();
			this.txtCertClass = new System.Windows.Forms.TextBox();
			this.lblCertClass = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.atbExpDate = new ZendeLia.ZendeLiaTextBox();
			this.cmbCounty = new System.Windows.Forms.ComboBox();
			this.lblCounty = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.lblPhoneNumber = new System.Windows.Forms.Label();
			this.txtSystemName = new System.Windows.Forms.TextBox();
			this.lblSystemName = new System.Windows.Forms.Label();
			this.rdoSystemType_GWUDI = new System.Windows.Forms.RadioButton();
			this.rdoSystemType_Surface = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblPWSIDNumber
			// 
			this.lblPWSIDNumber.AutoSize = true;
			this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 131);
			this.lblPWSIDNumber.Name = "lblPWSIDNumber";
			this.lblPWSIDNumber.Size = new System.Drawing.Size(86, 13);
			this.lblPWSIDNumber.TabIndex = 4;
			this.lblPWSIDNumber.Text = "PWSID Number:";
			// 
			// txtPWSIDNumber
			// 
			this.txtPWSIDNumber.Location = new System.Drawing.Point(49, 147);
			this.txtPWSIDNumber.Name = "txtPWSIDNumber";
			this.txtPWSIDNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPWSIDNumber.TabIndex = 4;
			// 
			// txtOperator
			// 
			this.txtOperator.Location = new System.Drawing.Point(25, 342);
			this.txtOperator.Name = "txtOperator";
			this.txtOperator.Size = new System.Drawing.Size(309, 20);
			this.txtOperator.TabIndex = 10;
			// 
			// lblOperator
			// 
			this.lblOperator.AutoSize = true;
			this.lblOperator.Location = new System.Drawing.Point(12, 326);
			this.lblOperator.Name = "lblOperator";
			this.lblOperator.Size = new System.Drawing.Size(92, 13);
			this.lblOperator.TabIndex = 10;
			this.lblOperator.Text = "Certified Operator:";
			// 
			// txtCertNumber
			// 
			this.txtCertNumber.Location = new System.Drawing.Point(25, 381);
			this.txtCertNumber.Name = "txtCertNumber";
			this.txtCertNumber.Size = new System.Drawing.Size(150, 20);
			this.txtCertNumber.TabIndex = 11;
			// 
			// lblCertNumber
			// 
			this.lblCertNumber.AutoSize = true;
			this.lblCertNumber.Location = new System.Drawing.Point(12, 365);
			this.lblCertNumber.Name = "lblCertNumber";
			this.lblCertNumber.Size = new System.Drawing.Size(75, 13);
			this.lblCertNumber.TabIndex = 11;
			this.lblCertNumber.Text = "Certification #:";
			// 
			// lblExpDate
			// 
			this.lblExpDate.AutoSize = true;
			this.lblExpDate.Location = new System.Drawing.Point(12, 404);
			this.lblExpDate.Name = "lblExpDate";
			this.lblExpDate.Size = new System.Drawing.Size(82, 13);
			this.lblExpDate.TabIndex = 12;
			this.lblExpDate.Text = "Expiration Date:";
			// 
			// txtCertClass
			// 
			this.txtCertClass.Location = new System.Drawing.Point(25, 459);
			this.txtCertClass.Name = "txtCertClass";
			this.txtCertClass.Size = new System.Drawing.Size(75, 20);
			this.txtCertClass.TabIndex = 13;
			// 
			// lblCertClass
			// 
			this.lblCertClass.AutoSize = true;
			this.lblCertClass.Location = new System.Drawing.Point(12, 443);
			this.lblCertClass.Name = "lblCertClass";
			this.lblCertClass.Size = new System.Drawing.Size(93, 13);
			this.lblCertClass.TabIndex = 13;
			this.lblCertClass.Text = "Certification Class:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 150);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "WV";
			// 
			// atbExpDate
			// 
			this.atbExpDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbExpDate.Location = new System.Drawing.Point(25, 420);
			this.atbExpDate.Name = "atbExpDate";
			this.atbExpDate.Size = new System.Drawing.Size(120, 20);
			this.atbExpDate.TabIndex = 12;
			// 
			// cmbCounty
			// 
			this.cmbCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCounty.FormattingEnabled = true;
			this.cmbCounty.Location = new System.Drawing.Point(25, 264);
			this.cmbCounty.Name = "cmbCounty";
			this.cmbCounty.Size = new System.Drawing.Size(150, 21);
			this.cmbCounty.TabIndex = 7;
			// 
			// lblCounty
			// 
			this.lblCounty.AutoSize = true;
			this.lblCounty.Location = new System.Drawing.Point(12, 248);
			this.lblCounty.Name = "lblCounty";
			this.lblCounty.Size = new System.Drawing.Size(43, 13);
			this.lblCounty.TabIndex = 7;
			this.lblCounty.Text = "County:";
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(25, 225);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPhoneNumber.TabIndex = 6;
			// 
			// lblPhoneNumber
			// 
			this.lblPhoneNumber.AutoSize = true;
			this.lblPhoneNumber.Location = new System.Drawing.Point(12, 209);
			this.lblPhoneNumber.Name = "lblPhoneNumber";
			this.lblPhoneNumber.Size = new System.Drawing.Size(81, 13);
			this.lblPhoneNumber.TabIndex = 6;
			this.lblPhoneNumber.Text = "Phone Number:";
			// 
			// txtSystemName
			// 
			this.txtSystemName.Location = new System.Drawing.Point(25, 186);
			this.txtSystemName.Name = "txtSystemName";
			this.txtSystemName.Size = new System.Drawing.Size(309, 20);
			this.txtSystemName.TabIndex = 5;
			// 
			// lblSystemName
			// 
			this.lblSystemName.AutoSize = true;
			this.lblSystemName.Location = new System.Drawing.Point(12, 170);
			this.lblSystemName.Name = "lblSystemName";
			this.lblSystemName.Size = new System.Drawing.Size(75, 13);
			this.lblSystemName.TabIndex = 5;
			this.lblSystemName.Text = "System Name:";
			// 
			// rdoSystemType_GWUDI
			// 
			this.rdoSystemType_GWUDI.AutoSize = true;
			this.rdoSystemType_GWUDI.Location = new System.Drawing.Point(10, 36);
			this.rdoSystemType_GWUDI.Name = "rdoSystemType_GWUDI";
			this.rdoSystemType_GWUDI.Size = new System.Drawing.Size(63, 17);
			this.rdoSystemType_GWUDI.TabIndex = 3;
			this.rdoSystemType_GWUDI.TabStop = true;
			this.rdoSystemType_GWUDI.Text = "GWUDI";
			this.rdoSystemType_GWUDI.UseVisualStyleBackColor = true;
			// 
			// rdoSystemType_Surface
			// 
			this.rdoSystemType_Surface.AutoSize = true;
			this.rdoSystemType_Surface.Location = new System.Drawing.Point(10, 19);
			this.rdoSystemType_Surface.Name = "rdoSystemType_Surface";
			this.rdoSystemType_Surface.Size = new System.Drawing.Size(62, 17);
			this.rdoSystemType_Surface.TabIndex = 2;
			this.rdoSystemType_Surface.TabStop = true;
			this.rdoSystemType_Surface.Text = "Surface";
			this.rdoSystemType_Surface.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdoSystemType_Surface);
			this.groupBox1.Controls.Add(this.rdoSystemType_GWUDI);
			this.groupBox1.Location = new System.Drawing.Point(15, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(118, 63);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "System Type";
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbCounty);
			this.Controls.Add(this.lblCounty);
			this.Controls.Add(this.txtPhoneNumber);
			this.Controls.Add(this.lblPhoneNumber);
			this.Controls.Add(this.txtSystemName);
			this.Controls.Add(this.lblSystemName);
			this.Controls.Add(this.atbExpDate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtCertClass);
			this.Controls.Add(this.lblCertClass);
			this.Controls.Add(this.lblExpDate);
			this.Controls.Add(this.txtCertNumber);
			this.Controls.Add(this.lblCertNumber);
			this.Controls.Add(this.txtOperator);
			this.Controls.Add(this.lblOperator);
			this.Controls.Add(this.txtPWSIDNumber);
			this.Controls.Add(this.lblPWSIDNumber);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblPWSIDNumber;
		private System.Windows.Forms.TextBox txtPWSIDNumber;
		private System.Windows.Forms.TextBox txtOperator;
		private System.Windows.Forms.Label lblOperator;
		private System.Windows.Forms.TextBox txtCertNumber;
		private System.Windows.Forms.Label lblCertNumber;
		private System.Windows.Forms.Label lblExpDate;
		private System.Windows.Forms.TextBox txtCertClass;
		private System.Windows.Forms.Label lblCertClass;
		private System.Windows.Forms.Label label2;
		private ZendeLia.ZendeLiaTextBox atbExpDate;
		private System.Windows.Forms.ComboBox cmbCounty;
		private System.Windows.Forms.Label lblCounty;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.Label lblPhoneNumber;
		private System.Windows.Forms.TextBox txtSystemName;
		private System.Windows.Forms.Label lblSystemName;
		private System.Windows.Forms.RadioButton rdoSystemType_GWUDI;
		private System.Windows.Forms.RadioButton rdoSystemType_Surface;
		private System.Windows.Forms.GroupBox groupBox1;
	}
}
