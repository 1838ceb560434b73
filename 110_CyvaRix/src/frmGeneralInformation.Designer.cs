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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtWAPermit = new System.Windows.Forms.TextBox();
            this.lblWAPermit = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPreparedBy = new System.Windows.Forms.TextBox();
            this.lblPreparedBy = new System.Windows.Forms.Label();
            this.txtAgencyName = new System.Windows.Forms.TextBox();
            this.lblAgencyName = new System.Windows.Forms.Label();
            this.txtPhoneArea = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.txtSFPermit = new System.Windows.Forms.TextBox();
            this.lblSFPermit = new System.Windows.Forms.Label();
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
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 97);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 2;
            this.lblCounty.Text = "County:";
            // 
            // txtWAPermit
            // 
            this.txtWAPermit.Location = new System.Drawing.Point(25, 211);
            this.txtWAPermit.Name = "txtWAPermit";
            this.txtWAPermit.Size = new System.Drawing.Size(200, 20);
            this.txtWAPermit.TabIndex = 5;
            // 
            // lblWAPermit
            // 
            this.lblWAPermit.AutoSize = true;
            this.lblWAPermit.Location = new System.Drawing.Point(12, 195);
            this.lblWAPermit.Name = "lblWAPermit";
            this.lblWAPermit.Size = new System.Drawing.Size(80, 13);
            this.lblWAPermit.TabIndex = 5;
            this.lblWAPermit.Text = "WA Permit No.:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(70, 162);
            this.txtPhone.MaxLength = 11;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(98, 20);
            this.txtPhone.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "(";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = ")";
            // 
            // txtPreparedBy
            // 
            this.txtPreparedBy.Location = new System.Drawing.Point(25, 309);
            this.txtPreparedBy.Name = "txtPreparedBy";
            this.txtPreparedBy.Size = new System.Drawing.Size(309, 20);
            this.txtPreparedBy.TabIndex = 7;
            // 
            // lblPreparedBy
            // 
            this.lblPreparedBy.AutoSize = true;
            this.lblPreparedBy.Location = new System.Drawing.Point(12, 293);
            this.lblPreparedBy.Name = "lblPreparedBy";
            this.lblPreparedBy.Size = new System.Drawing.Size(116, 13);
            this.lblPreparedBy.TabIndex = 7;
            this.lblPreparedBy.Text = "Report Preparer Name:";
            // 
            // txtAgencyName
            // 
            this.txtAgencyName.Location = new System.Drawing.Point(25, 64);
            this.txtAgencyName.Name = "txtAgencyName";
            this.txtAgencyName.Size = new System.Drawing.Size(309, 20);
            this.txtAgencyName.TabIndex = 1;
            // 
            // lblAgencyName
            // 
            this.lblAgencyName.AutoSize = true;
            this.lblAgencyName.Location = new System.Drawing.Point(12, 48);
            this.lblAgencyName.Name = "lblAgencyName";
            this.lblAgencyName.Size = new System.Drawing.Size(182, 13);
            this.lblAgencyName.TabIndex = 1;
            this.lblAgencyName.Text = "Name - Public Water Supply Agency:";
            // 
            // txtPhoneArea
            // 
            this.txtPhoneArea.Location = new System.Drawing.Point(25, 162);
            this.txtPhoneArea.MaxLength = 3;
            this.txtPhoneArea.Name = "txtPhoneArea";
            this.txtPhoneArea.Size = new System.Drawing.Size(35, 20);
            this.txtPhoneArea.TabIndex = 3;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 146);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(81, 13);
            this.lblPhone.TabIndex = 3;
            this.lblPhone.Text = "Telephone No.:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(25, 113);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(200, 20);
            this.txtCounty.TabIndex = 2;
            // 
            // txtSFPermit
            // 
            this.txtSFPermit.Location = new System.Drawing.Point(25, 260);
            this.txtSFPermit.Name = "txtSFPermit";
            this.txtSFPermit.Size = new System.Drawing.Size(200, 20);
            this.txtSFPermit.TabIndex = 6;
            // 
            // lblSFPermit
            // 
            this.lblSFPermit.AutoSize = true;
            this.lblSFPermit.Location = new System.Drawing.Point(12, 244);
            this.lblSFPermit.Name = "lblSFPermit";
            this.lblSFPermit.Size = new System.Drawing.Size(75, 13);
            this.lblSFPermit.TabIndex = 6;
            this.lblSFPermit.Text = "SF Permit No.:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSFPermit);
            this.Controls.Add(this.lblSFPermit);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.txtPhoneArea);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPreparedBy);
            this.Controls.Add(this.lblPreparedBy);
            this.Controls.Add(this.txtAgencyName);
            this.Controls.Add(this.lblAgencyName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWAPermit);
            this.Controls.Add(this.lblWAPermit);
            this.Controls.Add(this.lblCounty);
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
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtWAPermit;
        private System.Windows.Forms.Label lblWAPermit;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPreparedBy;
        private System.Windows.Forms.Label lblPreparedBy;
        private System.Windows.Forms.TextBox txtAgencyName;
        private System.Windows.Forms.Label lblAgencyName;
        private System.Windows.Forms.TextBox txtPhoneArea;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.TextBox txtSFPermit;
        private System.Windows.Forms.Label lblSFPermit;
    }
}
