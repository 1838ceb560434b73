using System.Windows.Forms;
using combit.ListLabel20;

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
            this.lblPermittee = new System.Windows.Forms.Label();
            this.txtPermittee = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblMonitoringPoint = new System.Windows.Forms.Label();
            this.txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtMonitoringPoint = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.txtDistrict = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblSignature = new System.Windows.Forms.Label();
            this.txtSignature = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.groupBoxOption = new System.Windows.Forms.GroupBox();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.groupBoxOption.SuspendLayout();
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
            // lblPermittee
            // 
            this.lblPermittee.AutoSize = true;
            this.lblPermittee.Location = new System.Drawing.Point(6, 21);
            this.lblPermittee.Name = "lblPermittee";
            this.lblPermittee.Size = new System.Drawing.Size(85, 13);
            this.lblPermittee.TabIndex = 3;
            this.lblPermittee.Text = "Permittee Name:";
            // 
            // txtPermittee
            // 
            this.txtPermittee.Location = new System.Drawing.Point(14, 37);
            this.txtPermittee.Name = "txtPermittee";
            this.txtPermittee.Size = new System.Drawing.Size(314, 20);
            this.txtPermittee.TabIndex = 3;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(6, 227);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 7;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(14, 243);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPermitNumber.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(6, 65);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(84, 13);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Mailing Address:";
            // 
            // lblMonitoringPoint
            // 
            this.lblMonitoringPoint.AutoSize = true;
            this.lblMonitoringPoint.Location = new System.Drawing.Point(12, 42);
            this.lblMonitoringPoint.Name = "lblMonitoringPoint";
            this.lblMonitoringPoint.Size = new System.Drawing.Size(86, 13);
            this.lblMonitoringPoint.TabIndex = 0;
            this.lblMonitoringPoint.Text = "Monitoring Point:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(14, 81);
            this.txtAddress.MaxLines = 2;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(314, 35);
            this.txtAddress.TabIndex = 4;
            // 
            // txtMonitoringPoint
            // 
            this.txtMonitoringPoint.Location = new System.Drawing.Point(20, 58);
            this.txtMonitoringPoint.Name = "txtMonitoringPoint";
            this.txtMonitoringPoint.Size = new System.Drawing.Size(150, 20);
            this.txtMonitoringPoint.TabIndex = 0;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(6, 124);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 5;
            this.lblFacility.Text = "Facility:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(6, 315);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(87, 13);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "Title Of Principal:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(14, 140);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(314, 20);
            this.txtFacility.TabIndex = 5;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(14, 331);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(314, 20);
            this.txtTitle.TabIndex = 10;
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new System.Drawing.Point(6, 271);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(42, 13);
            this.lblDistrict.TabIndex = 8;
            this.lblDistrict.Text = "District:";
            // 
            // txtDistrict
            // 
            this.txtDistrict.AcceptsReturn = true;
            this.txtDistrict.Location = new System.Drawing.Point(14, 287);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new System.Drawing.Size(150, 20);
            this.txtDistrict.TabIndex = 8;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(6, 168);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(51, 13);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.AcceptsReturn = true;
            this.txtLocation.Location = new System.Drawing.Point(14, 184);
            this.txtLocation.MaxLines = 4;
            this.txtLocation.Multiline = true;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(314, 35);
            this.txtLocation.TabIndex = 6;
            // 
            // lblSignature
            // 
            this.lblSignature.AutoSize = true;
            this.lblSignature.Location = new System.Drawing.Point(12, 91);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(55, 13);
            this.lblSignature.TabIndex = 2;
            this.lblSignature.Text = "Signature:";
            // 
            // txtSignature
            // 
            this.txtSignature.Location = new System.Drawing.Point(20, 107);
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(320, 20);
            this.txtSignature.TabIndex = 2;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(190, 58);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 20);
            this.txtPhone.TabIndex = 1;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(182, 42);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(101, 13);
            this.lblPhone.TabIndex = 1;
            this.lblPhone.Text = "Telephone Number:";
            // 
            // groupBoxOption
            // 
            this.groupBoxOption.Controls.Add(this.txtCounty);
            this.groupBoxOption.Controls.Add(this.lblCounty);
            this.groupBoxOption.Controls.Add(this.lblPermittee);
            this.groupBoxOption.Controls.Add(this.txtPermittee);
            this.groupBoxOption.Controls.Add(this.lblPermitNumber);
            this.groupBoxOption.Controls.Add(this.txtPermitNumber);
            this.groupBoxOption.Controls.Add(this.lblAddress);
            this.groupBoxOption.Controls.Add(this.txtLocation);
            this.groupBoxOption.Controls.Add(this.txtAddress);
            this.groupBoxOption.Controls.Add(this.lblLocation);
            this.groupBoxOption.Controls.Add(this.lblFacility);
            this.groupBoxOption.Controls.Add(this.txtDistrict);
            this.groupBoxOption.Controls.Add(this.lblTitle);
            this.groupBoxOption.Controls.Add(this.lblDistrict);
            this.groupBoxOption.Controls.Add(this.txtFacility);
            this.groupBoxOption.Controls.Add(this.txtTitle);
            this.groupBoxOption.Location = new System.Drawing.Point(12, 143);
            this.groupBoxOption.Name = "groupBoxOption";
            this.groupBoxOption.Size = new System.Drawing.Size(348, 364);
            this.groupBoxOption.TabIndex = 3;
            this.groupBoxOption.TabStop = false;
            this.groupBoxOption.Text = "Optional Information (not required for electronic reporting)";
            // 
            // txtCounty
            // 
            this.txtCounty.AcceptsReturn = true;
            this.txtCounty.Location = new System.Drawing.Point(178, 287);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(150, 20);
            this.txtCounty.TabIndex = 9;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(170, 271);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 9;
            this.lblCounty.Text = "County:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxOption);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtSignature);
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.txtMonitoringPoint);
            this.Controls.Add(this.lblMonitoringPoint);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBoxOption.ResumeLayout(false);
            this.groupBoxOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPermittee;
        private System.Windows.Forms.TextBox txtPermittee;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblMonitoringPoint;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtAddress;
        private System.Windows.Forms.TextBox txtMonitoringPoint;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblDistrict;
        private System.Windows.Forms.TextBox txtDistrict;
        private System.Windows.Forms.Label lblLocation;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtLocation;
        private System.Windows.Forms.Label lblSignature;
        private System.Windows.Forms.TextBox txtSignature;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.GroupBox groupBoxOption;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblCounty;
    }
}
