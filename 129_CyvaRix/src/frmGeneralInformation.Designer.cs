namespace CyvaRix
{
    partial class frmGeneralInformation
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSystemID;
        private System.Windows.Forms.TextBox txtSystemID;
        private System.Windows.Forms.TextBox txtSystemName;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.TextBox txtFIPNumber;
        private System.Windows.Forms.Label lblFIPNumber;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Label lblSubmittedBy;
        private System.Windows.Forms.TextBox txtCertificationNumber;
        private System.Windows.Forms.Label lblCertificationNumber;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblTelephoneNumber;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
               components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSystemID = new System.Windows.Forms.Label();
            this.txtSystemID = new System.Windows.Forms.TextBox();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.txtFIPNumber = new System.Windows.Forms.TextBox();
            this.lblFIPNumber = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.lblSubmittedBy = new System.Windows.Forms.Label();
            this.txtCertificationNumber = new System.Windows.Forms.TextBox();
            this.lblCertificationNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "General Information";
            // 
            // lblSystemID
            // 
            this.lblSystemID.AutoSize = true;
            this.lblSystemID.Location = new System.Drawing.Point(15, 84);
            this.lblSystemID.Name = "lblSystemID";
            this.lblSystemID.Size = new System.Drawing.Size(58, 13);
            this.lblSystemID.TabIndex = 3;
            this.lblSystemID.Text = "System ID:";
            // 
            // txtSystemID
            // 
            this.txtSystemID.Location = new System.Drawing.Point(23, 100);
            this.txtSystemID.Name = "txtSystemID";
            this.txtSystemID.Size = new System.Drawing.Size(100, 20);
            this.txtSystemID.TabIndex = 4;
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(23, 56);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(200, 20);
            this.txtSystemName.TabIndex = 2;
            // 
            // lblSystemName
            // 
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Location = new System.Drawing.Point(15, 40);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(75, 13);
            this.lblSystemName.TabIndex = 1;
            this.lblSystemName.Text = "System Name:";
            // 
            // txtFIPNumber
            // 
            this.txtFIPNumber.Location = new System.Drawing.Point(23, 144);
            this.txtFIPNumber.Name = "txtFIPNumber";
            this.txtFIPNumber.Size = new System.Drawing.Size(100, 20);
            this.txtFIPNumber.TabIndex = 6;
            // 
            // lblFIPNumber
            // 
            this.lblFIPNumber.AutoSize = true;
            this.lblFIPNumber.Location = new System.Drawing.Point(15, 128);
            this.lblFIPNumber.Name = "lblFIPNumber";
            this.lblFIPNumber.Size = new System.Drawing.Size(43, 13);
            this.lblFIPNumber.TabIndex = 5;
            this.lblFIPNumber.Text = "FIP No:";
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(23, 188);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(200, 20);
            this.txtContactName.TabIndex = 8;
            // 
            // lblSubmittedBy
            // 
            this.lblSubmittedBy.AutoSize = true;
            this.lblSubmittedBy.Location = new System.Drawing.Point(15, 172);
            this.lblSubmittedBy.Name = "lblSubmittedBy";
            this.lblSubmittedBy.Size = new System.Drawing.Size(78, 13);
            this.lblSubmittedBy.TabIndex = 7;
            this.lblSubmittedBy.Text = "Contact Name:";
            // 
            // txtCertificationNumber
            // 
            this.txtCertificationNumber.Location = new System.Drawing.Point(23, 276);
            this.txtCertificationNumber.Name = "txtCertificationNumber";
            this.txtCertificationNumber.Size = new System.Drawing.Size(200, 20);
            this.txtCertificationNumber.TabIndex = 12;
            // 
            // lblCertificationNumber
            // 
            this.lblCertificationNumber.AutoSize = true;
            this.lblCertificationNumber.Location = new System.Drawing.Point(15, 260);
            this.lblCertificationNumber.Name = "lblCertificationNumber";
            this.lblCertificationNumber.Size = new System.Drawing.Size(145, 13);
            this.lblCertificationNumber.TabIndex = 11;
            this.lblCertificationNumber.Text = "Bellanex Certification No.:";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(23, 232);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(200, 20);
            this.txtPhoneNumber.TabIndex = 10;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.AutoSize = true;
            this.lblTelephoneNumber.Location = new System.Drawing.Point(15, 216);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(51, 13);
            this.lblTelephoneNumber.TabIndex = 9;
            this.lblTelephoneNumber.Text = "Phone #:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.lblTelephoneNumber);
            this.Controls.Add(this.txtCertificationNumber);
            this.Controls.Add(this.lblCertificationNumber);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.lblSubmittedBy);
            this.Controls.Add(this.txtFIPNumber);
            this.Controls.Add(this.lblFIPNumber);
            this.Controls.Add(this.txtSystemName);
            this.Controls.Add(this.lblSystemName);
            this.Controls.Add(this.txtSystemID);
            this.Controls.Add(this.lblSystemID);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
