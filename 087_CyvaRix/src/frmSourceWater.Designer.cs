namespace CyvaRix
{
    partial class frmSourceWater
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFecalColiformDensity = new System.Windows.Forms.Label();
            this.atbFecalColiformDensity = new ZendeLia.ZendeLiaTextBox();
            this.atbRawWaterTurbidity = new ZendeLia.ZendeLiaTextBox();
            this.lblRawWaterTurbidity = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(104, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Source (Raw) Water";
            // 
            // lblFecalColiformDensity
            // 
            this.lblFecalColiformDensity.AutoSize = true;
            this.lblFecalColiformDensity.Location = new System.Drawing.Point(12, 42);
            this.lblFecalColiformDensity.Name = "lblFecalColiformDensity";
            this.lblFecalColiformDensity.Size = new System.Drawing.Size(114, 13);
            this.lblFecalColiformDensity.TabIndex = 1;
            this.lblFecalColiformDensity.Text = "Fecal Coliform Density:";
            // 
            // atbFecalColiformDensity
            // 
            this.atbFecalColiformDensity.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFecalColiformDensity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFecalColiformDensity.Location = new System.Drawing.Point(20, 58);
            this.atbFecalColiformDensity.Name = "atbFecalColiformDensity";
            this.atbFecalColiformDensity.ReadOnly = true;
            this.atbFecalColiformDensity.Size = new System.Drawing.Size(308, 20);
            this.atbFecalColiformDensity.TabIndex = 2;
            this.atbFecalColiformDensity.OnButtonClick += new System.EventHandler(this.atbFecalColiformDensity_OnButtonClick);
            // 
            // atbRawWaterTurbidity
            // 
            this.atbRawWaterTurbidity.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbRawWaterTurbidity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbRawWaterTurbidity.Location = new System.Drawing.Point(20, 102);
            this.atbRawWaterTurbidity.Name = "atbRawWaterTurbidity";
            this.atbRawWaterTurbidity.ReadOnly = true;
            this.atbRawWaterTurbidity.Size = new System.Drawing.Size(308, 20);
            this.atbRawWaterTurbidity.TabIndex = 4;
            this.atbRawWaterTurbidity.OnButtonClick += new System.EventHandler(this.atbRawTurbidity_OnButtonClick);
            // 
            // lblRawWaterTurbidity
            // 
            this.lblRawWaterTurbidity.AutoSize = true;
            this.lblRawWaterTurbidity.Location = new System.Drawing.Point(12, 86);
            this.lblRawWaterTurbidity.Name = "lblRawWaterTurbidity";
            this.lblRawWaterTurbidity.Size = new System.Drawing.Size(107, 13);
            this.lblRawWaterTurbidity.TabIndex = 3;
            this.lblRawWaterTurbidity.Text = "Raw Water Turbidity:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmSourceWater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.atbRawWaterTurbidity);
            this.Controls.Add(this.lblRawWaterTurbidity);
            this.Controls.Add(this.atbFecalColiformDensity);
            this.Controls.Add(this.lblFecalColiformDensity);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSourceWater";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblFecalColiformDensity;
        private ZendeLia.ZendeLiaTextBox atbFecalColiformDensity;
        private ZendeLia.ZendeLiaTextBox atbRawWaterTurbidity;
        private System.Windows.Forms.Label lblRawWaterTurbidity;
        private System.Windows.Forms.Button btnReset;
    }
}
