namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation      = new System.Windows.Forms.Label();
            this.txtPWSName                 = new System.Windows.Forms.TextBox();
            this.lblPWSName                 = new System.Windows.Forms.Label();
            this.txtPWSPhone                = new System.Windows.Forms.TextBox();
            this.lblPWSPhone                = new System.Windows.Forms.Label();
            this.txtPWSID                   = new System.Windows.Forms.TextBox();
            this.lblPWSID                   = new System.Windows.Forms.Label();
            this.lblAddress                 = new System.Windows.Forms.Label();
            this.txtAddress                 = new System.Windows.Forms.TextBox();
            this.txtFilterName              = new System.Windows.Forms.TextBox();
            this.lblFilterName              = new System.Windows.Forms.Label();
            this.txtFilterID                = new System.Windows.Forms.TextBox();
            this.lblFilterID                = new System.Windows.Forms.Label();
            this.groupBoxPWS                = new System.Windows.Forms.GroupBox();
            this.groupBoxLab                = new System.Windows.Forms.GroupBox();
            this.groupBoxPWS.SuspendLayout();
            this.groupBoxLab.SuspendLayout();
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
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(26, 37);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(250, 20);
            this.txtPWSName.TabIndex = 1;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(18, 21);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 1;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPWSPhone
            // 
            this.txtPWSPhone.Location = new System.Drawing.Point(26, 180);
            this.txtPWSPhone.Name = "txtPWSPhone";
            this.txtPWSPhone.Size = new System.Drawing.Size(100, 20);
            this.txtPWSPhone.TabIndex = 3;
            // 
            // lblPWSPhone
            // 
            this.lblPWSPhone.AutoSize = true;
            this.lblPWSPhone.Location = new System.Drawing.Point(18, 164);
            this.lblPWSPhone.Name = "lblPWSPhone";
            this.lblPWSPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPWSPhone.TabIndex = 3;
            this.lblPWSPhone.Text = "Phone:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(216, 180);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(100, 20);
            this.txtPWSID.TabIndex = 4;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(208, 164);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 4;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(18, 70);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn   = true;
            this.txtAddress.Location = new System.Drawing.Point(26, 86);
            this.txtAddress.Multiline       = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(250, 65);
            this.txtAddress.TabIndex = 2;
            // 
            // txtFilterName
            // 
            this.txtFilterName.Location = new System.Drawing.Point(26, 37);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(250, 20);
            this.txtFilterName.TabIndex = 1;
            // 
            // lblFilterName
            // 
            this.lblFilterName.AutoSize = true;
            this.lblFilterName.Location = new System.Drawing.Point(18, 21);
            this.lblFilterName.Name = "lblFilterName";
            this.lblFilterName.Size = new System.Drawing.Size(90, 13);
            this.lblFilterName.TabIndex = 1;
            this.lblFilterName.Text = "Filter Plant Name:";
            // 
            // txtFilterID
            // 
            this.txtFilterID.Location = new System.Drawing.Point(26, 86);
            this.txtFilterID.Name = "txtFilterID";
            this.txtFilterID.Size = new System.Drawing.Size(100, 20);
            this.txtFilterID.TabIndex = 3;
            // 
            // lblFilterID
            // 
            this.lblFilterID.AutoSize = true;
            this.lblFilterID.Location = new System.Drawing.Point(18, 70);
            this.lblFilterID.Name = "lblFilterID";
            this.lblFilterID.Size = new System.Drawing.Size(73, 13);
            this.lblFilterID.TabIndex = 3;
            this.lblFilterID.Text = "Filter Plant ID:";
            // 
            // groupBoxPWS
            // 
            this.groupBoxPWS.Controls.Add(this.lblPWSName);
            this.groupBoxPWS.Controls.Add(this.txtPWSName);
            this.groupBoxPWS.Controls.Add(this.lblPWSPhone);
            this.groupBoxPWS.Controls.Add(this.txtPWSPhone);
            this.groupBoxPWS.Controls.Add(this.lblPWSID);
            this.groupBoxPWS.Controls.Add(this.txtPWSID);
            this.groupBoxPWS.Controls.Add(this.lblAddress);
            this.groupBoxPWS.Controls.Add(this.txtAddress);
            this.groupBoxPWS.Location = new System.Drawing.Point(12, 65);
            this.groupBoxPWS.Name = "groupBoxPWS";
            this.groupBoxPWS.Size = new System.Drawing.Size(348, 215);
            this.groupBoxPWS.TabIndex = 1;
            this.groupBoxPWS.TabStop = false;
            this.groupBoxPWS.Text = "PWS";
            // 
            // groupBoxLab
            // 
            this.groupBoxLab.Controls.Add(this.lblFilterName);
            this.groupBoxLab.Controls.Add(this.txtFilterName);
            this.groupBoxLab.Controls.Add(this.txtFilterID);
            this.groupBoxLab.Controls.Add(this.lblFilterID);
            this.groupBoxLab.Location = new System.Drawing.Point(12, 304);
            this.groupBoxLab.Name = "groupBoxLab";
            this.groupBoxLab.Size = new System.Drawing.Size(348, 127);
            this.groupBoxLab.TabIndex = 2;
            this.groupBoxLab.TabStop = false;
            this.groupBoxLab.Text = "Filter";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxLab);
            this.Controls.Add(this.groupBoxPWS);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBoxPWS.ResumeLayout(false);
            this.groupBoxPWS.PerformLayout();
            this.groupBoxLab.ResumeLayout(false);
            this.groupBoxLab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPWSPhone;
        private System.Windows.Forms.Label lblPWSPhone;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.Label lblFilterName;
        private System.Windows.Forms.TextBox txtFilterID;
        private System.Windows.Forms.Label lblFilterID;
        private System.Windows.Forms.GroupBox groupBoxPWS;
        private System.Windows.Forms.GroupBox groupBoxLab;
    }
}
