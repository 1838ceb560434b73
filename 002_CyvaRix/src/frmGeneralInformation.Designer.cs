namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblWellType = new System.Windows.Forms.Label();
            this.txtWellType = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtTelephoneNumber = new System.Windows.Forms.TextBox();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.txtWellIDNumber = new System.Windows.Forms.TextBox();
            this.lblWellIDNumber = new System.Windows.Forms.Label();
            this.txtNameTitleOfficer = new System.Windows.Forms.TextBox();
            this.lblNameTitleOfficer = new System.Windows.Forms.Label();
            this.grpPumpedBeforeSampling = new System.Windows.Forms.GroupBox();
            this.rdoNo = new System.Windows.Forms.RadioButton();
            this.rdoYes = new System.Windows.Forms.RadioButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.atbDescription = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.grpPumpedBeforeSampling.SuspendLayout();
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
            // lblWellType
            // 
            this.lblWellType.AutoSize = true;
            this.lblWellType.Location = new System.Drawing.Point(12, 234);
            this.lblWellType.Name = "lblWellType";
            this.lblWellType.Size = new System.Drawing.Size(58, 13);
            this.lblWellType.TabIndex = 1;
            this.lblWellType.Text = "Well Type:";
            // 
            // txtWellType
            // 
            this.txtWellType.Location = new System.Drawing.Point(20, 250);
            this.txtWellType.Name = "txtWellType";
            this.txtWellType.Size = new System.Drawing.Size(150, 20);
            this.txtWellType.TabIndex = 2;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 40);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 9;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(20, 56);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(100, 20);
            this.txtPermitNumber.TabIndex = 10;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.AutoSize = true;
            this.lblTelephoneNumber.Location = new System.Drawing.Point(12, 412);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(101, 13);
            this.lblTelephoneNumber.TabIndex = 5;
            this.lblTelephoneNumber.Text = "Telephone Number:";
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(12, 122);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 11;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtTelephoneNumber
            // 
            this.txtTelephoneNumber.Location = new System.Drawing.Point(20, 428);
            this.txtTelephoneNumber.Name = "txtTelephoneNumber";
            this.txtTelephoneNumber.Size = new System.Drawing.Size(150, 20);
            this.txtTelephoneNumber.TabIndex = 6;
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(20, 138);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(340, 20);
            this.txtFacilityName.TabIndex = 12;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 81);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 13;
            this.lblCounty.Text = "County:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(20, 97);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(150, 20);
            this.txtCounty.TabIndex = 14;
            // 
            // txtWellIDNumber
            // 
            this.txtWellIDNumber.Location = new System.Drawing.Point(20, 291);
            this.txtWellIDNumber.Name = "txtWellIDNumber";
            this.txtWellIDNumber.Size = new System.Drawing.Size(150, 20);
            this.txtWellIDNumber.TabIndex = 4;
            // 
            // lblWellIDNumber
            // 
            this.lblWellIDNumber.AutoSize = true;
            this.lblWellIDNumber.Location = new System.Drawing.Point(12, 275);
            this.lblWellIDNumber.Name = "lblWellIDNumber";
            this.lblWellIDNumber.Size = new System.Drawing.Size(85, 13);
            this.lblWellIDNumber.TabIndex = 3;
            this.lblWellIDNumber.Text = "Well ID Number:";
            // 
            // txtNameTitleOfficer
            // 
            this.txtNameTitleOfficer.Location = new System.Drawing.Point(20, 387);
            this.txtNameTitleOfficer.Name = "txtNameTitleOfficer";
            this.txtNameTitleOfficer.Size = new System.Drawing.Size(340, 20);
            this.txtNameTitleOfficer.TabIndex = 25;
            // 
            // lblNameTitleOfficer
            // 
            this.lblNameTitleOfficer.AutoSize = true;
            this.lblNameTitleOfficer.Location = new System.Drawing.Point(12, 371);
            this.lblNameTitleOfficer.Name = "lblNameTitleOfficer";
            this.lblNameTitleOfficer.Size = new System.Drawing.Size(97, 13);
            this.lblNameTitleOfficer.TabIndex = 24;
            this.lblNameTitleOfficer.Text = "Name/Title Officer:";
            // 
            // grpPumpedBeforeSampling
            // 
            this.grpPumpedBeforeSampling.Controls.Add(this.rdoNo);
            this.grpPumpedBeforeSampling.Controls.Add(this.rdoYes);
            this.grpPumpedBeforeSampling.Location = new System.Drawing.Point(15, 166);
            this.grpPumpedBeforeSampling.Name = "grpPumpedBeforeSampling";
            this.grpPumpedBeforeSampling.Size = new System.Drawing.Size(155, 63);
            this.grpPumpedBeforeSampling.TabIndex = 26;
            this.grpPumpedBeforeSampling.TabStop = false;
            this.grpPumpedBeforeSampling.Text = "Pumped Before Sampling?";
            // 
            // rdoNo
            // 
            this.rdoNo.AutoSize = true;
            this.rdoNo.Location = new System.Drawing.Point(17, 39);
            this.rdoNo.Name = "rdoNo";
            this.rdoNo.Size = new System.Drawing.Size(39, 17);
            this.rdoNo.TabIndex = 1;
            this.rdoNo.TabStop = true;
            this.rdoNo.Text = "No";
            this.rdoNo.UseVisualStyleBackColor = true;
            // 
            // rdoYes
            // 
            this.rdoYes.AutoSize = true;
            this.rdoYes.Location = new System.Drawing.Point(17, 19);
            this.rdoYes.Name = "rdoYes";
            this.rdoYes.Size = new System.Drawing.Size(43, 17);
            this.rdoYes.TabIndex = 0;
            this.rdoYes.TabStop = true;
            this.rdoYes.Text = "Yes";
            this.rdoYes.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 316);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 27;
            this.lblDescription.Text = "Description:";
            // 
            // atbDescription
            // 
            this.atbDescription.Location = new System.Drawing.Point(20, 332);
            this.atbDescription.MaxLines = 2;
            this.atbDescription.Multiline = true;
            this.atbDescription.Name = "atbDescription";
            this.atbDescription.Size = new System.Drawing.Size(150, 34);
            this.atbDescription.TabIndex = 28;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.grpPumpedBeforeSampling);
            this.Controls.Add(this.txtNameTitleOfficer);
            this.Controls.Add(this.lblNameTitleOfficer);
            this.Controls.Add(this.txtWellIDNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblWellIDNumber);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.txtTelephoneNumber);
            this.Controls.Add(this.lblTelephoneNumber);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.txtWellType);
            this.Controls.Add(this.lblWellType);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.grpPumpedBeforeSampling.ResumeLayout(false);
            this.grpPumpedBeforeSampling.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblWellType;
        private System.Windows.Forms.TextBox txtWellType;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblTelephoneNumber;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.TextBox txtTelephoneNumber;
        private System.Windows.Forms.TextBox txtFacilityName;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.TextBox txtWellIDNumber;
        private System.Windows.Forms.Label lblWellIDNumber;
        private System.Windows.Forms.TextBox txtNameTitleOfficer;
        private System.Windows.Forms.Label lblNameTitleOfficer;
        private System.Windows.Forms.GroupBox grpPumpedBeforeSampling;
        private System.Windows.Forms.RadioButton rdoNo;
        private System.Windows.Forms.RadioButton rdoYes;
        private System.Windows.Forms.Label lblDescription;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit atbDescription;
    }
}
