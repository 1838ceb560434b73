namespace CyvaRix
{
    partial class frmMembrane1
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
            this.lblLoading = new System.Windows.Forms.Label();
            this.txtMembraneNumber = new System.Windows.Forms.TextBox();
            this.lblMembraneNumber = new System.Windows.Forms.Label();
            this.atbTotalHoursFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTotalHoursFLP = new System.Windows.Forms.Label();
            this.atbTurbidityFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblTurbidityFLP = new System.Windows.Forms.Label();
            this.atbResultsFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblResultsFLP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(12, 9);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(51, 13);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Column 1";
            // 
            // txtMembraneNumber
            // 
            this.txtMembraneNumber.Location = new System.Drawing.Point(107, 67);
            this.txtMembraneNumber.Name = "txtMembraneNumber";
            this.txtMembraneNumber.Size = new System.Drawing.Size(50, 20);
            this.txtMembraneNumber.TabIndex = 0;
            // 
            // lblMembraneNumber
            // 
            this.lblMembraneNumber.AutoSize = true;
            this.lblMembraneNumber.Location = new System.Drawing.Point(17, 70);
            this.lblMembraneNumber.Name = "lblMembraneNumber";
            this.lblMembraneNumber.Size = new System.Drawing.Size(80, 13);
            this.lblMembraneNumber.TabIndex = 0;
            this.lblMembraneNumber.Text = "Membrane No.:";
            // 
            // atbTotalHoursFLP
            // 
            this.atbTotalHoursFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTotalHoursFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTotalHoursFLP.Location = new System.Drawing.Point(25, 126);
            this.atbTotalHoursFLP.Name = "atbTotalHoursFLP";
            this.atbTotalHoursFLP.ReadOnly = true;
            this.atbTotalHoursFLP.Size = new System.Drawing.Size(340, 20);
            this.atbTotalHoursFLP.TabIndex = 1;
            this.atbTotalHoursFLP.Click += new System.EventHandler(this.atbTotalHoursFLP_OnButtonClick);
            // 
            // lblTotalHoursFLP
            // 
            this.lblTotalHoursFLP.AutoSize = true;
            this.lblTotalHoursFLP.Location = new System.Drawing.Point(17, 110);
            this.lblTotalHoursFLP.Name = "lblTotalHoursFLP";
            this.lblTotalHoursFLP.Size = new System.Drawing.Size(226, 13);
            this.lblTotalHoursFLP.TabIndex = 1;
            this.lblTotalHoursFLP.Text = "Total Hours Filter (Facility:Location:Parameter):";
            // 
            // atbTurbidityFLP
            // 
            this.atbTurbidityFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTurbidityFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTurbidityFLP.Location = new System.Drawing.Point(25, 185);
            this.atbTurbidityFLP.Name = "atbTurbidityFLP";
            this.atbTurbidityFLP.ReadOnly = true;
            this.atbTurbidityFLP.Size = new System.Drawing.Size(340, 20);
            this.atbTurbidityFLP.TabIndex = 2;
            this.atbTurbidityFLP.Click += new System.EventHandler(this.atbTurbidityFLP_OnButtonClick);
            // 
            // lblTurbidityFLP
            // 
            this.lblTurbidityFLP.AutoSize = true;
            this.lblTurbidityFLP.Location = new System.Drawing.Point(17, 169);
            this.lblTurbidityFLP.Name = "lblTurbidityFLP";
            this.lblTurbidityFLP.Size = new System.Drawing.Size(265, 13);
            this.lblTurbidityFLP.TabIndex = 2;
            this.lblTurbidityFLP.Text = "Maximum Turbidity (NTU) (Facility:Location:Parameter):";
            // 
            // atbResultsFLP
            // 
            this.atbResultsFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbResultsFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbResultsFLP.Location = new System.Drawing.Point(25, 244);
            this.atbResultsFLP.Name = "atbResultsFLP";
            this.atbResultsFLP.ReadOnly = true;
            this.atbResultsFLP.Size = new System.Drawing.Size(340, 20);
            this.atbResultsFLP.TabIndex = 3;
            this.atbResultsFLP.Click += new System.EventHandler(this.atbResultsFLP_OnButtonClick);
            // 
            // lblResultsFLP
            // 
            this.lblResultsFLP.AutoSize = true;
            this.lblResultsFLP.Location = new System.Drawing.Point(17, 228);
            this.lblResultsFLP.Name = "lblResultsFLP";
            this.lblResultsFLP.Size = new System.Drawing.Size(340, 13);
            this.lblResultsFLP.TabIndex = 3;
            this.lblResultsFLP.Text = "Number of Hours Results were Recorded (Facility:Location:Parameter):";
            // 
            // frmMembrane1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbResultsFLP);
            this.Controls.Add(this.lblResultsFLP);
            this.Controls.Add(this.atbTurbidityFLP);
            this.Controls.Add(this.lblTurbidityFLP);
            this.Controls.Add(this.atbTotalHoursFLP);
            this.Controls.Add(this.lblTotalHoursFLP);
            this.Controls.Add(this.txtMembraneNumber);
            this.Controls.Add(this.lblMembraneNumber);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMembrane1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLoading1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.TextBox txtMembraneNumber;
        private System.Windows.Forms.Label lblMembraneNumber;
        private ZendeLia.ZendeLiaTextBox atbTotalHoursFLP;
        private System.Windows.Forms.Label lblTotalHoursFLP;
        private ZendeLia.ZendeLiaTextBox atbTurbidityFLP;
        private System.Windows.Forms.Label lblTurbidityFLP;
        private ZendeLia.ZendeLiaTextBox atbResultsFLP;
        private System.Windows.Forms.Label lblResultsFLP;
    }
}
