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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblPlantID = new System.Windows.Forms.Label();
            this.txtPlantID = new System.Windows.Forms.TextBox();
            this.lblAgencyInterest = new System.Windows.Forms.Label();
            this.txtAgencyInterest = new System.Windows.Forms.TextBox();
            this.lblPlantName = new System.Windows.Forms.Label();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPlantName = new System.Windows.Forms.TextBox();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblSourceName = new System.Windows.Forms.Label();
            this.txtSourceName = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtPlantClass = new System.Windows.Forms.TextBox();
            this.lblPlantClass = new System.Windows.Forms.Label();
            this.txtDistClass = new System.Windows.Forms.TextBox();
            this.lblDistClass = new System.Windows.Forms.Label();
            this.txtCounty = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblCounty = new System.Windows.Forms.Label();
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
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(12, 52);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 0;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(20, 68);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(130, 20);
            this.txtPWSID.TabIndex = 0;
            // 
            // lblPlantID
            // 
            this.lblPlantID.AutoSize = true;
            this.lblPlantID.Location = new System.Drawing.Point(191, 52);
            this.lblPlantID.Name = "lblPlantID";
            this.lblPlantID.Size = new System.Drawing.Size(48, 13);
            this.lblPlantID.TabIndex = 1;
            this.lblPlantID.Text = "Plant ID:";
            // 
            // txtPlantID
            // 
            this.txtPlantID.Location = new System.Drawing.Point(199, 68);
            this.txtPlantID.Name = "txtPlantID";
            this.txtPlantID.Size = new System.Drawing.Size(50, 20);
            this.txtPlantID.TabIndex = 1;
            // 
            // lblAgencyInterest
            // 
            this.lblAgencyInterest.AutoSize = true;
            this.lblAgencyInterest.Location = new System.Drawing.Point(12, 150);
            this.lblAgencyInterest.Name = "lblAgencyInterest";
            this.lblAgencyInterest.Size = new System.Drawing.Size(103, 13);
            this.lblAgencyInterest.TabIndex = 3;
            this.lblAgencyInterest.Text = "Agency Interest (AI):";
            // 
            // txtAgencyInterest
            // 
            this.txtAgencyInterest.Location = new System.Drawing.Point(20, 166);
            this.txtAgencyInterest.Name = "txtAgencyInterest";
            this.txtAgencyInterest.Size = new System.Drawing.Size(161, 20);
            this.txtAgencyInterest.TabIndex = 3;
            // 
            // lblPlantName
            // 
            this.lblPlantName.AutoSize = true;
            this.lblPlantName.Location = new System.Drawing.Point(12, 278);
            this.lblPlantName.Name = "lblPlantName";
            this.lblPlantName.Size = new System.Drawing.Size(65, 13);
            this.lblPlantName.TabIndex = 5;
            this.lblPlantName.Text = "Plant Name:";
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(12, 101);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(63, 13);
            this.lblPWSName.TabIndex = 2;
            this.lblPWSName.Text = "PWSName:";
            // 
            // txtPlantName
            // 
            this.txtPlantName.Location = new System.Drawing.Point(20, 294);
            this.txtPlantName.Name = "txtPlantName";
            this.txtPlantName.Size = new System.Drawing.Size(316, 20);
            this.txtPlantName.TabIndex = 5;
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(20, 117);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(318, 20);
            this.txtPWSName.TabIndex = 2;
            // 
            // lblSourceName
            // 
            this.lblSourceName.AutoSize = true;
            this.lblSourceName.Location = new System.Drawing.Point(12, 199);
            this.lblSourceName.Name = "lblSourceName";
            this.lblSourceName.Size = new System.Drawing.Size(75, 13);
            this.lblSourceName.TabIndex = 4;
            this.lblSourceName.Text = "Source Name:";
            // 
            // txtSourceName
            // 
            this.txtSourceName.AcceptsReturn = true;
            this.txtSourceName.Location = new System.Drawing.Point(20, 215);
            this.txtSourceName.MaxLines = 2;
            this.txtSourceName.Multiline = true;
            this.txtSourceName.Name = "txtSourceName";
            this.txtSourceName.Size = new System.Drawing.Size(318, 40);
            this.txtSourceName.TabIndex = 4;
            // 
            // txtPlantClass
            // 
            this.txtPlantClass.Location = new System.Drawing.Point(20, 343);
            this.txtPlantClass.Name = "txtPlantClass";
            this.txtPlantClass.Size = new System.Drawing.Size(52, 20);
            this.txtPlantClass.TabIndex = 6;
            // 
            // lblPlantClass
            // 
            this.lblPlantClass.AutoSize = true;
            this.lblPlantClass.Location = new System.Drawing.Point(12, 327);
            this.lblPlantClass.Name = "lblPlantClass";
            this.lblPlantClass.Size = new System.Drawing.Size(62, 13);
            this.lblPlantClass.TabIndex = 6;
            this.lblPlantClass.Text = "Plant Class:";
            // 
            // txtDistClass
            // 
            this.txtDistClass.Location = new System.Drawing.Point(129, 343);
            this.txtDistClass.Name = "txtDistClass";
            this.txtDistClass.Size = new System.Drawing.Size(52, 20);
            this.txtDistClass.TabIndex = 7;
            // 
            // lblDistClass
            // 
            this.lblDistClass.AutoSize = true;
            this.lblDistClass.Location = new System.Drawing.Point(121, 327);
            this.lblDistClass.Name = "lblDistClass";
            this.lblDistClass.Size = new System.Drawing.Size(59, 13);
            this.lblDistClass.TabIndex = 7;
            this.lblDistClass.Text = "Dist. Class:";
            // 
            // txtCounty
            // 
            this.txtCounty.AcceptsReturn = true;
            this.txtCounty.Location = new System.Drawing.Point(20, 392);
            this.txtCounty.MaxLines = 2;
            this.txtCounty.Multiline = true;
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(180, 40);
            this.txtCounty.TabIndex = 8;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 376);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 8;
            this.lblCounty.Text = "County:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtDistClass);
            this.Controls.Add(this.lblDistClass);
            this.Controls.Add(this.txtPlantClass);
            this.Controls.Add(this.lblPlantClass);
            this.Controls.Add(this.txtSourceName);
            this.Controls.Add(this.lblSourceName);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.txtPlantName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.lblPlantName);
            this.Controls.Add(this.txtAgencyInterest);
            this.Controls.Add(this.lblAgencyInterest);
            this.Controls.Add(this.txtPlantID);
            this.Controls.Add(this.lblPlantID);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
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
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.Label lblPlantID;
        private System.Windows.Forms.TextBox txtPlantID;
        private System.Windows.Forms.Label lblAgencyInterest;
        private System.Windows.Forms.TextBox txtAgencyInterest;
        private System.Windows.Forms.Label lblPlantName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPlantName;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblSourceName;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtSourceName;
        private System.Windows.Forms.TextBox txtPlantClass;
        private System.Windows.Forms.Label lblPlantClass;
        private System.Windows.Forms.TextBox txtDistClass;
        private System.Windows.Forms.Label lblDistClass;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtCounty;
        private System.Windows.Forms.Label lblCounty;
    }
}
