namespace CyvaRix
{
    partial class frmEntryPoint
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
            this.lblTreatedWater = new System.Windows.Forms.Label();
            this.atbTreatedWater = new ZendeLia.ZendeLiaTextBox();
            this.atbEntryPointDisinfectantSamples = new ZendeLia.ZendeLiaTextBox();
            this.lblEntryPointDisinfectantSamples = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(156, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Distribution Entry Point Samples";
            // 
            // lblTreatedWater
            // 
            this.lblTreatedWater.AutoSize = true;
            this.lblTreatedWater.Location = new System.Drawing.Point(12, 42);
            this.lblTreatedWater.Name = "lblTreatedWater";
            this.lblTreatedWater.Size = new System.Drawing.Size(79, 13);
            this.lblTreatedWater.TabIndex = 1;
            this.lblTreatedWater.Text = "Treated Water:";
            // 
            // atbTreatedWater
            // 
            this.atbTreatedWater.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTreatedWater.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTreatedWater.Location = new System.Drawing.Point(20, 58);
            this.atbTreatedWater.Name = "atbTreatedWater";
            this.atbTreatedWater.ReadOnly = true;
            this.atbTreatedWater.Size = new System.Drawing.Size(308, 20);
            this.atbTreatedWater.TabIndex = 2;
            // 
            // atbEntryPointDisinfectantSamples
            // 
            this.atbEntryPointDisinfectantSamples.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbEntryPointDisinfectantSamples.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbEntryPointDisinfectantSamples.Location = new System.Drawing.Point(20, 102);
            this.atbEntryPointDisinfectantSamples.Name = "atbEntryPointDisinfectantSamples";
            this.atbEntryPointDisinfectantSamples.ReadOnly = true;
            this.atbEntryPointDisinfectantSamples.Size = new System.Drawing.Size(308, 20);
            this.atbEntryPointDisinfectantSamples.TabIndex = 4;
            // 
            // lblEntryPointDisinfectantSamples
            // 
            this.lblEntryPointDisinfectantSamples.AutoSize = true;
            this.lblEntryPointDisinfectantSamples.Location = new System.Drawing.Point(12, 86);
            this.lblEntryPointDisinfectantSamples.Name = "lblEntryPointDisinfectantSamples";
            this.lblEntryPointDisinfectantSamples.Size = new System.Drawing.Size(163, 13);
            this.lblEntryPointDisinfectantSamples.TabIndex = 3;
            this.lblEntryPointDisinfectantSamples.Text = "Entry Point Disinfectant Samples:";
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
            // frmEntryPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.atbEntryPointDisinfectantSamples);
            this.Controls.Add(this.lblEntryPointDisinfectantSamples);
            this.Controls.Add(this.atbTreatedWater);
            this.Controls.Add(this.lblTreatedWater);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEntryPoint";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTreatedWater;
        private ZendeLia.ZendeLiaTextBox atbTreatedWater;
        private ZendeLia.ZendeLiaTextBox atbEntryPointDisinfectantSamples;
        private System.Windows.Forms.Label lblEntryPointDisinfectantSamples;
        private System.Windows.Forms.Button btnReset;
    }
}
