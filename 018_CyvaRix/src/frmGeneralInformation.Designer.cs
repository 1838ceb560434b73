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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtFormTitle = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblOutletNumber = new System.Windows.Forms.Label();
            this.txtOutletNumber = new System.Windows.Forms.TextBox();
            this.txtReportType = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblReportType = new System.Windows.Forms.Label();
            this.lblMonths = new System.Windows.Forms.Label();
            this.lblReportFrequency = new System.Windows.Forms.Label();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.cmbReportFrequency = new System.Windows.Forms.ComboBox();
            this.txtLabName = new System.Windows.Forms.TextBox();
            this.lblLabName = new System.Windows.Forms.Label();
            this.txtLabAddress1 = new System.Windows.Forms.TextBox();
            this.lblLabAddress1 = new System.Windows.Forms.Label();
            this.txtLabAddress2 = new System.Windows.Forms.TextBox();
            this.lblLabAddress2 = new System.Windows.Forms.Label();
            this.txtLabAnalyst = new System.Windows.Forms.TextBox();
            this.lblLabAnalyst = new System.Windows.Forms.Label();
            this.txtOfficerName = new System.Windows.Forms.TextBox();
            this.lblOfficerName = new System.Windows.Forms.Label();
            this.txtOfficerTitle = new System.Windows.Forms.TextBox();
            this.lblOfficerTitle = new System.Windows.Forms.Label();
            this.txtSamplerID = new System.Windows.Forms.TextBox();
            this.lblSamplerID = new System.Windows.Forms.Label();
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
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(226, 150);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 6;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(234, 166);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(120, 20);
            this.txtPermitNumber.TabIndex = 6;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 150);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 5;
            this.lblFacility.Text = "Facility:";
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Location = new System.Drawing.Point(12, 40);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(56, 13);
            this.lblFormTitle.TabIndex = 1;
            this.lblFormTitle.Text = "Form Title:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(20, 166);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(200, 20);
            this.txtFacility.TabIndex = 5;
            // 
            // txtFormTitle
            // 
            this.txtFormTitle.Location = new System.Drawing.Point(20, 56);
            this.txtFormTitle.Name = "txtFormTitle";
            this.txtFormTitle.Size = new System.Drawing.Size(200, 20);
            this.txtFormTitle.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 189);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(51, 13);
            this.lblLocation.TabIndex = 7;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.AcceptsReturn = true;
            this.txtLocation.Location = new System.Drawing.Point(20, 205);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(200, 20);
            this.txtLocation.TabIndex = 7;
            // 
            // lblOutletNumber
            // 
            this.lblOutletNumber.AutoSize = true;
            this.lblOutletNumber.Location = new System.Drawing.Point(226, 189);
            this.lblOutletNumber.Name = "lblOutletNumber";
            this.lblOutletNumber.Size = new System.Drawing.Size(78, 13);
            this.lblOutletNumber.TabIndex = 8;
            this.lblOutletNumber.Text = "Outlet Number:";
            // 
            // txtOutletNumber
            // 
            this.txtOutletNumber.AcceptsReturn = true;
            this.txtOutletNumber.Location = new System.Drawing.Point(234, 205);
            this.txtOutletNumber.Name = "txtOutletNumber";
            this.txtOutletNumber.Size = new System.Drawing.Size(120, 20);
            this.txtOutletNumber.TabIndex = 8;
            // 
            // txtReportType
            // 
            this.txtReportType.Location = new System.Drawing.Point(20, 95);
            this.txtReportType.Multiline = true;
            this.txtReportType.MaxLines = 2;
            this.txtReportType.Name = "txtReportType";
            this.txtReportType.Size = new System.Drawing.Size(200, 40);
            this.txtReportType.TabIndex = 3;
            // 
            // lblReportType
            // 
            this.lblReportType.AutoSize = true;
            this.lblReportType.Location = new System.Drawing.Point(12, 79);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Size = new System.Drawing.Size(69, 13);
            this.lblReportType.TabIndex = 3;
            this.lblReportType.Text = "Report Type:";
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(226, 40);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(45, 13);
            this.lblMonths.TabIndex = 2;
            this.lblMonths.Text = "Months:";
            // 
            // lblReportFrequency
            // 
            this.lblReportFrequency.AutoSize = true;
            this.lblReportFrequency.Location = new System.Drawing.Point(226, 79);
            this.lblReportFrequency.Name = "lblReportFrequency";
            this.lblReportFrequency.Size = new System.Drawing.Size(95, 13);
            this.lblReportFrequency.TabIndex = 4;
            this.lblReportFrequency.Text = "Report Frequency:";
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(234, 56);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(70, 21);
            this.cmbMonths.TabIndex = 2;
            // 
            // cmbReportFrequency
            // 
            this.cmbReportFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportFrequency.FormattingEnabled = true;
            this.cmbReportFrequency.Location = new System.Drawing.Point(234, 95);
            this.cmbReportFrequency.Name = "cmbReportFrequency";
            this.cmbReportFrequency.Size = new System.Drawing.Size(121, 21);
            this.cmbReportFrequency.TabIndex = 4;
            // 
            // txtLabName
            // 
            this.txtLabName.AcceptsReturn = true;
            this.txtLabName.Location = new System.Drawing.Point(20, 260);
            this.txtLabName.Name = "txtLabName";
            this.txtLabName.Size = new System.Drawing.Size(200, 20);
            this.txtLabName.TabIndex = 9;
            // 
            // lblLabName
            // 
            this.lblLabName.AutoSize = true;
            this.lblLabName.Location = new System.Drawing.Point(12, 244);
            this.lblLabName.Name = "lblLabName";
            this.lblLabName.Size = new System.Drawing.Size(59, 13);
            this.lblLabName.TabIndex = 9;
            this.lblLabName.Text = "Lab Name:";
            // 
            // txtLabAddress1
            // 
            this.txtLabAddress1.AcceptsReturn = true;
            this.txtLabAddress1.Location = new System.Drawing.Point(20, 299);
            this.txtLabAddress1.Name = "txtLabAddress1";
            this.txtLabAddress1.Size = new System.Drawing.Size(200, 20);
            this.txtLabAddress1.TabIndex = 11;
            // 
            // lblLabAddress1
            // 
            this.lblLabAddress1.AutoSize = true;
            this.lblLabAddress1.Location = new System.Drawing.Point(12, 283);
            this.lblLabAddress1.Name = "lblLabAddress1";
            this.lblLabAddress1.Size = new System.Drawing.Size(78, 13);
            this.lblLabAddress1.TabIndex = 11;
            this.lblLabAddress1.Text = "Lab Address 1:";
            // 
            // txtLabAddress2
            // 
            this.txtLabAddress2.AcceptsReturn = true;
            this.txtLabAddress2.Location = new System.Drawing.Point(20, 338);
            this.txtLabAddress2.Name = "txtLabAddress2";
            this.txtLabAddress2.Size = new System.Drawing.Size(200, 20);
            this.txtLabAddress2.TabIndex = 12;
            // 
            // lblLabAddress2
            // 
            this.lblLabAddress2.AutoSize = true;
            this.lblLabAddress2.Location = new System.Drawing.Point(12, 322);
            this.lblLabAddress2.Name = "lblLabAddress2";
            this.lblLabAddress2.Size = new System.Drawing.Size(78, 13);
            this.lblLabAddress2.TabIndex = 12;
            this.lblLabAddress2.Text = "Lab Address 2:";
            // 
            // txtLabAnalyst
            // 
            this.txtLabAnalyst.AcceptsReturn = true;
            this.txtLabAnalyst.Location = new System.Drawing.Point(20, 377);
            this.txtLabAnalyst.Name = "txtLabAnalyst";
            this.txtLabAnalyst.Size = new System.Drawing.Size(200, 20);
            this.txtLabAnalyst.TabIndex = 13;
            // 
            // lblLabAnalyst
            // 
            this.lblLabAnalyst.AutoSize = true;
            this.lblLabAnalyst.Location = new System.Drawing.Point(12, 361);
            this.lblLabAnalyst.Name = "lblLabAnalyst";
            this.lblLabAnalyst.Size = new System.Drawing.Size(65, 13);
            this.lblLabAnalyst.TabIndex = 13;
            this.lblLabAnalyst.Text = "Lab Analyst:";
            // 
            // txtOfficerName
            // 
            this.txtOfficerName.AcceptsReturn = true;
            this.txtOfficerName.Location = new System.Drawing.Point(20, 431);
            this.txtOfficerName.Name = "txtOfficerName";
            this.txtOfficerName.Size = new System.Drawing.Size(200, 20);
            this.txtOfficerName.TabIndex = 14;
            // 
            // lblOfficerName
            // 
            this.lblOfficerName.AutoSize = true;
            this.lblOfficerName.Location = new System.Drawing.Point(12, 415);
            this.lblOfficerName.Name = "lblOfficerName";
            this.lblOfficerName.Size = new System.Drawing.Size(72, 13);
            this.lblOfficerName.TabIndex = 14;
            this.lblOfficerName.Text = "Officer Name:";
            // 
            // txtOfficerTitle
            // 
            this.txtOfficerTitle.AcceptsReturn = true;
            this.txtOfficerTitle.Location = new System.Drawing.Point(20, 470);
            this.txtOfficerTitle.Name = "txtOfficerTitle";
            this.txtOfficerTitle.Size = new System.Drawing.Size(200, 20);
            this.txtOfficerTitle.TabIndex = 15;
            // 
            // lblOfficerTitle
            // 
            this.lblOfficerTitle.AutoSize = true;
            this.lblOfficerTitle.Location = new System.Drawing.Point(12, 454);
            this.lblOfficerTitle.Name = "lblOfficerTitle";
            this.lblOfficerTitle.Size = new System.Drawing.Size(64, 13);
            this.lblOfficerTitle.TabIndex = 15;
            this.lblOfficerTitle.Text = "Officer Title:";
            // 
            // txtSamplerID
            // 
            this.txtSamplerID.AcceptsReturn = true;
            this.txtSamplerID.Location = new System.Drawing.Point(234, 260);
            this.txtSamplerID.Name = "txtSamplerID";
            this.txtSamplerID.Size = new System.Drawing.Size(70, 20);
            this.txtSamplerID.TabIndex = 10;
            // 
            // lblSamplerID
            // 
            this.lblSamplerID.AutoSize = true;
            this.lblSamplerID.Location = new System.Drawing.Point(226, 244);
            this.lblSamplerID.Name = "lblSamplerID";
            this.lblSamplerID.Size = new System.Drawing.Size(62, 13);
            this.lblSamplerID.TabIndex = 10;
            this.lblSamplerID.Text = "Sampler ID:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSamplerID);
            this.Controls.Add(this.lblSamplerID);
            this.Controls.Add(this.txtOfficerTitle);
            this.Controls.Add(this.lblOfficerTitle);
            this.Controls.Add(this.txtOfficerName);
            this.Controls.Add(this.lblOfficerName);
            this.Controls.Add(this.txtLabAnalyst);
            this.Controls.Add(this.lblLabAnalyst);
            this.Controls.Add(this.txtLabAddress2);
            this.Controls.Add(this.lblLabAddress2);
            this.Controls.Add(this.txtLabAddress1);
            this.Controls.Add(this.lblLabAddress1);
            this.Controls.Add(this.txtLabName);
            this.Controls.Add(this.lblLabName);
            this.Controls.Add(this.cmbReportFrequency);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblReportFrequency);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.txtReportType);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.txtOutletNumber);
            this.Controls.Add(this.lblOutletNumber);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtFormTitle);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtFormTitle;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblOutletNumber;
        private System.Windows.Forms.TextBox txtOutletNumber;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtReportType;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.Label lblReportFrequency;
        private System.Windows.Forms.ComboBox cmbMonths;
        private System.Windows.Forms.ComboBox cmbReportFrequency;
        private System.Windows.Forms.TextBox txtLabName;
        private System.Windows.Forms.Label lblLabName;
        private System.Windows.Forms.TextBox txtLabAddress1;
        private System.Windows.Forms.Label lblLabAddress1;
        private System.Windows.Forms.TextBox txtLabAddress2;
        private System.Windows.Forms.Label lblLabAddress2;
        private System.Windows.Forms.TextBox txtLabAnalyst;
        private System.Windows.Forms.Label lblLabAnalyst;
        private System.Windows.Forms.TextBox txtOfficerName;
        private System.Windows.Forms.Label lblOfficerName;
        private System.Windows.Forms.TextBox txtOfficerTitle;
        private System.Windows.Forms.Label lblOfficerTitle;
        private System.Windows.Forms.TextBox txtSamplerID;
        private System.Windows.Forms.Label lblSamplerID;
    }
}
