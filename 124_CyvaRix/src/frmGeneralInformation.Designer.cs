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
            this.lblPINumber = new System.Windows.Forms.Label();
            this.txtPINumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblMonitoredLocation = new System.Windows.Forms.Label();
            this.txtMonitoredLocation = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtFormTitle = new System.Windows.Forms.TextBox();
            this.lblPageNum = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.txtPageNumOf = new System.Windows.Forms.TextBox();
            this.lblPageNumOf = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxVerifyDate = new System.Windows.Forms.CheckBox();
            this.atbPrePrintDate = new ZendeLia.ZendeLiaTextBox();
            this.lblPrePrintDate = new System.Windows.Forms.Label();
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
            // lblPINumber
            // 
            this.lblPINumber.AutoSize = true;
            this.lblPINumber.Location = new System.Drawing.Point(12, 103);
            this.lblPINumber.Name = "lblPINumber";
            this.lblPINumber.Size = new System.Drawing.Size(60, 13);
            this.lblPINumber.TabIndex = 2;
            this.lblPINumber.Text = "PI Number:";
            // 
            // txtPINumber
            // 
            this.txtPINumber.Location = new System.Drawing.Point(20, 119);
            this.txtPINumber.Name = "txtPINumber";
            this.txtPINumber.Size = new System.Drawing.Size(101, 20);
            this.txtPINumber.TabIndex = 2;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 152);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 3;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(20, 168);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPermitNumber.TabIndex = 3;
            // 
            // lblMonitoredLocation
            // 
            this.lblMonitoredLocation.AutoSize = true;
            this.lblMonitoredLocation.Location = new System.Drawing.Point(12, 201);
            this.lblMonitoredLocation.Name = "lblMonitoredLocation";
            this.lblMonitoredLocation.Size = new System.Drawing.Size(101, 13);
            this.lblMonitoredLocation.TabIndex = 4;
            this.lblMonitoredLocation.Text = "Monitored Location:";
            // 
            // txtMonitoredLocation
            // 
            this.txtMonitoredLocation.Location = new System.Drawing.Point(20, 217);
            this.txtMonitoredLocation.Name = "txtMonitoredLocation";
            this.txtMonitoredLocation.Size = new System.Drawing.Size(150, 20);
            this.txtMonitoredLocation.TabIndex = 4;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 250);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 5;
            this.lblFacility.Text = "Facility:";
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Location = new System.Drawing.Point(12, 54);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(56, 13);
            this.lblFormTitle.TabIndex = 1;
            this.lblFormTitle.Text = "Form Title:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(20, 266);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(260, 20);
            this.txtFacility.TabIndex = 5;
            // 
            // txtFormTitle
            // 
            this.txtFormTitle.Location = new System.Drawing.Point(20, 70);
            this.txtFormTitle.Name = "txtFormTitle";
            this.txtFormTitle.Size = new System.Drawing.Size(260, 20);
            this.txtFormTitle.TabIndex = 1;
            // 
            // lblPageNum
            // 
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(10, 417);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(45, 13);
            this.lblPageNum.TabIndex = 9;
            this.lblPageNum.Text = "Page #:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(61, 414);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 9;
            // 
            // txtPageNumOf
            // 
            this.txtPageNumOf.Location = new System.Drawing.Point(122, 414);
            this.txtPageNumOf.Name = "txtPageNumOf";
            this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            this.txtPageNumOf.TabIndex = 10;
            // 
            // lblPageNumOf
            // 
            this.lblPageNumOf.AutoSize = true;
            this.lblPageNumOf.Location = new System.Drawing.Point(97, 417);
            this.lblPageNumOf.Name = "lblPageNumOf";
            this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            this.lblPageNumOf.TabIndex = 10;
            this.lblPageNumOf.Text = "of:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxVerifyDate);
            this.groupBox1.Controls.Add(this.atbPrePrintDate);
            this.groupBox1.Controls.Add(this.lblPrePrintDate);
            this.groupBox1.Location = new System.Drawing.Point(15, 292);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(178, 101);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // chkbxVerifyDate
            // 
            this.chkbxVerifyDate.AutoSize = true;
            this.chkbxVerifyDate.Location = new System.Drawing.Point(13, 19);
            this.chkbxVerifyDate.Name = "chkbxVerifyDate";
            this.chkbxVerifyDate.Size = new System.Drawing.Size(81, 17);
            this.chkbxVerifyDate.TabIndex = 7;
            this.chkbxVerifyDate.Text = "Verify Date:";
            this.chkbxVerifyDate.UseVisualStyleBackColor = true;
            // 
            // atbPrePrintDate
            // 
            this.atbPrePrintDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbPrePrintDate.Location = new System.Drawing.Point(14, 65);
            this.atbPrePrintDate.Name = "atbPrePrintDate";
            this.atbPrePrintDate.Size = new System.Drawing.Size(150, 20);
            this.atbPrePrintDate.TabIndex = 9;
            // 
            // lblPrePrintDate
            // 
            this.lblPrePrintDate.AutoSize = true;
            this.lblPrePrintDate.Location = new System.Drawing.Point(6, 49);
            this.lblPrePrintDate.Name = "lblPrePrintDate";
            this.lblPrePrintDate.Size = new System.Drawing.Size(118, 13);
            this.lblPrePrintDate.TabIndex = 9;
            this.lblPrePrintDate.Text = "Pre-Print Creation Date:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPageNumOf);
            this.Controls.Add(this.lblPageNumOf);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNum);
            this.Controls.Add(this.txtFormTitle);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtMonitoredLocation);
            this.Controls.Add(this.lblMonitoredLocation);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtPINumber);
            this.Controls.Add(this.lblPINumber);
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

        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPINumber;
        private System.Windows.Forms.TextBox txtPINumber;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblMonitoredLocation;
        private System.Windows.Forms.TextBox txtMonitoredLocation;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtFormTitle;
        private System.Windows.Forms.Label lblPageNum;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.TextBox txtPageNumOf;
        private System.Windows.Forms.Label lblPageNumOf;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZendeLia.ZendeLiaTextBox atbPrePrintDate;
        private System.Windows.Forms.Label lblPrePrintDate;
        private System.Windows.Forms.CheckBox chkbxVerifyDate;
    }
}
