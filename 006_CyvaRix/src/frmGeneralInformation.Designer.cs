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
            this.lblReportName = new System.Windows.Forms.Label();
            this.txtReportName = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblBeginingPageNum = new System.Windows.Forms.Label();
            this.txtBeginningPageNum = new System.Windows.Forms.TextBox();
            this.lblEmptyForDefault = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblViolationLabel = new System.Windows.Forms.Label();
            this.txtViolationLabel = new System.Windows.Forms.TextBox();
            this.txtFacility = new System.Windows.Forms.TextBox();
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
            // lblReportName
            // 
            this.lblReportName.AutoSize = true;
            this.lblReportName.Location = new System.Drawing.Point(15, 40);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(73, 13);
            this.lblReportName.TabIndex = 1;
            this.lblReportName.Text = "Report Name:";
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(23, 56);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new System.Drawing.Size(250, 20);
            this.txtReportName.TabIndex = 2;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(15, 84);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(73, 13);
            this.lblFacility.TabIndex = 3;
            this.lblFacility.Text = "Facility Name:";
            // 
            // lblBeginingPageNum
            // 
            this.lblBeginingPageNum.AutoSize = true;
            this.lblBeginingPageNum.Location = new System.Drawing.Point(15, 254);
            this.lblBeginingPageNum.Name = "lblBeginingPageNum";
            this.lblBeginingPageNum.Size = new System.Drawing.Size(95, 13);
            this.lblBeginingPageNum.TabIndex = 9;
            this.lblBeginingPageNum.Text = "Beginning Page #:";
            // 
            // txtBeginningPageNum
            // 
            this.txtBeginningPageNum.Location = new System.Drawing.Point(121, 251);
            this.txtBeginningPageNum.Name = "txtBeginningPageNum";
            this.txtBeginningPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtBeginningPageNum.TabIndex = 10;
            // 
            // lblEmptyForDefault
            // 
            this.lblEmptyForDefault.AutoSize = true;
            this.lblEmptyForDefault.Location = new System.Drawing.Point(25, 267);
            this.lblEmptyForDefault.Name = "lblEmptyForDefault";
            this.lblEmptyForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblEmptyForDefault.TabIndex = 11;
            this.lblEmptyForDefault.Text = "(blank for default)";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 128);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 5;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(23, 144);
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(167, 52);
            this.txtHeader.TabIndex = 6;
            // 
            // lblViolationLabel
            // 
            this.lblViolationLabel.AutoSize = true;
            this.lblViolationLabel.Location = new System.Drawing.Point(15, 204);
            this.lblViolationLabel.Name = "lblViolationLabel";
            this.lblViolationLabel.Size = new System.Drawing.Size(79, 13);
            this.lblViolationLabel.TabIndex = 7;
            this.lblViolationLabel.Text = "Violation Label:";
            // 
            // txtViolationLabel
            // 
            this.txtViolationLabel.Location = new System.Drawing.Point(23, 220);
            this.txtViolationLabel.Name = "txtViolationLabel";
            this.txtViolationLabel.Size = new System.Drawing.Size(167, 20);
            this.txtViolationLabel.TabIndex = 8;
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 100);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(250, 20);
            this.txtFacility.TabIndex = 4;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.txtViolationLabel);
            this.Controls.Add(this.lblViolationLabel);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblEmptyForDefault);
            this.Controls.Add(this.txtBeginningPageNum);
            this.Controls.Add(this.lblBeginingPageNum);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtReportName);
            this.Controls.Add(this.lblReportName);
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
        private System.Windows.Forms.Label lblReportName;
        private System.Windows.Forms.TextBox txtReportName;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblBeginingPageNum;
        private System.Windows.Forms.TextBox txtBeginningPageNum;
        private System.Windows.Forms.Label lblEmptyForDefault;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblViolationLabel;
        private System.Windows.Forms.TextBox txtViolationLabel;
        private System.Windows.Forms.TextBox txtFacility;
    }
}
