namespace CyvaRix {
    partial class frmReporting {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblReporting = new System.Windows.Forms.Label();
            this.lblNoDischarge = new System.Windows.Forms.Label();
            this.lblMonths = new System.Windows.Forms.Label();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblNameTitleOfficer = new System.Windows.Forms.Label();
            this.txtNameTitleOfficer = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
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
            // lblNoDischarge
            // 
            this.lblNoDischarge.AutoSize = true;
            this.lblNoDischarge.Location = new System.Drawing.Point(15, 46);
            this.lblNoDischarge.Name = "lblNoDischarge";
            this.lblNoDischarge.Size = new System.Drawing.Size(72, 13);
            this.lblNoDischarge.TabIndex = 1;
            this.lblNoDischarge.Text = "No Discharge";
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(15, 85);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(45, 13);
            this.lblMonths.TabIndex = 2;
            this.lblMonths.Text = "Months:";
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(23, 101);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(50, 21);
            this.cmbMonths.TabIndex = 2;
            // 
            // lblNameTitleOfficer
            // 
            this.lblNameTitleOfficer.AutoSize = true;
            this.lblNameTitleOfficer.Location = new System.Drawing.Point(15, 130);
            this.lblNameTitleOfficer.Name = "lblNameTitleOfficer";
            this.lblNameTitleOfficer.Size = new System.Drawing.Size(109, 13);
            this.lblNameTitleOfficer.TabIndex = 3;
            this.lblNameTitleOfficer.Text = "Name/Title of Officer:";
            // 
            // txtNameTitleOfficer
            // 
            this.txtNameTitleOfficer.AcceptsReturn = true;
            this.txtNameTitleOfficer.Location = new System.Drawing.Point(23, 146);
            this.txtNameTitleOfficer.MaxLines = 2;
            this.txtNameTitleOfficer.Multiline = true;
            this.txtNameTitleOfficer.Name = "txtNameTitleOfficer";
            this.txtNameTitleOfficer.Size = new System.Drawing.Size(200, 40);
            this.txtNameTitleOfficer.TabIndex = 3;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(15, 194);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(61, 13);
            this.lblTelephone.TabIndex = 4;
            this.lblTelephone.Text = "Telephone:";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(23, 210);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtAreaCode.TabIndex = 4;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(69, 210);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.txtPhoneNumber.TabIndex = 5;
            // 
            // chkbxNoDischarge
            // 
            this.chkbxNoDischarge.AutoSize = true;
            this.chkbxNoDischarge.Location = new System.Drawing.Point(97, 46);
            this.chkbxNoDischarge.Name = "chkbxNoDischarge";
            this.chkbxNoDischarge.Size = new System.Drawing.Size(15, 14);
            this.chkbxNoDischarge.TabIndex = 1;
            this.chkbxNoDischarge.UseVisualStyleBackColor = true;
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.chkbxNoDischarge);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtNameTitleOfficer);
            this.Controls.Add(this.lblNameTitleOfficer);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.lblNoDischarge);
            this.Controls.Add(this.lblReporting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblReporting;
        private System.Windows.Forms.Label lblNoDischarge;
        private System.Windows.Forms.Label lblMonths;
        private System.Windows.Forms.ComboBox cmbMonths;
        private System.Windows.Forms.Label lblNameTitleOfficer;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtNameTitleOfficer;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtAreaCode;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.CheckBox chkbxNoDischarge;
    }
}
