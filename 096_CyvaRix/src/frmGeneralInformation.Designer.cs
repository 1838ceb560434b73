namespace CyvaRix
{
    partial class frmGeneralInformation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.txtDistrict = new System.Windows.Forms.TextBox();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "General Information";
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(12, 55);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 6;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(12, 104);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 7;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(21, 120);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(200, 20);
            this.txtPWSName.TabIndex = 2;
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(21, 71);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(200, 20);
            this.txtPWSID.TabIndex = 1;
            // 
            // txtDistrict
            // 
            this.txtDistrict.Location = new System.Drawing.Point(21, 169);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new System.Drawing.Size(200, 20);
            this.txtDistrict.TabIndex = 8;
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new System.Drawing.Point(12, 153);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(42, 13);
            this.lblDistrict.TabIndex = 9;
            this.lblDistrict.Text = "District:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtDistrict);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.TextBox txtDistrict;
        private System.Windows.Forms.Label lblDistrict;
    }
}
