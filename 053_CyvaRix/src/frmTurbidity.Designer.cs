namespace CyvaRix
{
    partial class frmTurbidity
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

        private void InitializeComponent()
        {
            this.lblDischarge = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.atbDisinfection = new ZendeLia.ZendeLiaTextBox();
            this.lblDisinfection = new System.Windows.Forms.Label();
            this.atbTurbidity = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidity = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDischarge
            // 
            this.lblDischarge.AutoSize = true;
            this.lblDischarge.Location = new System.Drawing.Point(12, 9);
            this.lblDischarge.Name = "lblDischarge";
            this.lblDischarge.Size = new System.Drawing.Size(55, 13);
            this.lblDischarge.TabIndex = 0;
            this.lblDischarge.Text = "Discharge";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.atbDisinfection);
            this.groupBox1.Controls.Add(this.lblDisinfection);
            this.groupBox1.Controls.Add(this.atbTurbidity);
            this.groupBox1.Controls.Add(this.lblTurbidity);
            this.groupBox1.Location = new System.Drawing.Point(12, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 139);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Facility:Location:Parameter:";
            // 
            // atbDisinfection
            // 
            this.atbDisinfection.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbDisinfection.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbDisinfection.Location = new System.Drawing.Point(14, 101);
            this.atbDisinfection.Name = "atbDisinfection";
            this.atbDisinfection.ReadOnly = true;
            this.atbDisinfection.Size = new System.Drawing.Size(320, 20);
            this.atbDisinfection.TabIndex = 7;
            this.atbDisinfection.OnButtonClick += new System.EventHandler(this.atbDisinfection_OnButtonClick);
            // 
            // lblDisinfection
            // 
            this.lblDisinfection.AutoSize = true;
            this.lblDisinfection.Location = new System.Drawing.Point(6, 85);
            this.lblDisinfection.Name = "lblDisinfection";
            this.lblDisinfection.Size = new System.Drawing.Size(110, 13);
            this.lblDisinfection.TabIndex = 8;
            this.lblDisinfection.Text = "Disinfectant Residual:";
            // 
            // atbTurbidity
            // 
            this.atbTurbidity.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidity.Location = new System.Drawing.Point(14, 52);
            this.atbTurbidity.Name = "atbTurbidity";
            this.atbTurbidity.ReadOnly = true;
            this.atbTurbidity.Size = new System.Drawing.Size(320, 20);
            this.atbTurbidity.TabIndex = 3;
            this.atbTurbidity.OnButtonClick += new System.EventHandler(this.atbTurbidity_OnButtonClick);
            // 
            // lblTurbidity
            // 
            this.lblTurbidity.AutoSize = true;
            this.lblTurbidity.Location = new System.Drawing.Point(6, 36);
            this.lblTurbidity.Name = "lblTurbidity";
            this.lblTurbidity.Size = new System.Drawing.Size(50, 13);
            this.lblTurbidity.TabIndex = 4;
            this.lblTurbidity.Text = "Turbidity:";
            // 
            // frmTurbidity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblDischarge);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTurbidity";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDischarge;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZendeLia.ZendeLiaTextBox atbDisinfection;
        private System.Windows.Forms.Label lblDisinfection;
        private ZendeLia.ZendeLiaTextBox atbTurbidity;
        private System.Windows.Forms.Label lblTurbidity;
    }
}
