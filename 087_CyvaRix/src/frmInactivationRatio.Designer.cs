namespace CyvaRix
{
    partial class frmInactivationRatio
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
            this.lblInactivationRatio = new System.Windows.Forms.Label();
            this.atbInactivationRatio = new ZendeLia.ZendeLiaTextBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(84, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Inactivtion Ratio";
            // 
            // lblInactivationRatio
            // 
            this.lblInactivationRatio.AutoSize = true;
            this.lblInactivationRatio.Location = new System.Drawing.Point(12, 42);
            this.lblInactivationRatio.Name = "lblInactivationRatio";
            this.lblInactivationRatio.Size = new System.Drawing.Size(93, 13);
            this.lblInactivationRatio.TabIndex = 1;
            this.lblInactivationRatio.Text = "Inactivation Ratio:";
            // 
            // atbInactivationRatio
            // 
            this.atbInactivationRatio.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbInactivationRatio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbInactivationRatio.Location = new System.Drawing.Point(20, 58);
            this.atbInactivationRatio.Name = "atbInactivationRatio";
            this.atbInactivationRatio.ReadOnly = true;
            this.atbInactivationRatio.Size = new System.Drawing.Size(308, 20);
            this.atbInactivationRatio.TabIndex = 2;
            this.atbInactivationRatio.OnButtonClick += new System.EventHandler(this.atbInactivationRatio_OnButtonClick);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmInactivationRatio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.atbInactivationRatio);
            this.Controls.Add(this.lblInactivationRatio);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmInactivationRatio";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblInactivationRatio;
        private ZendeLia.ZendeLiaTextBox atbInactivationRatio;
        private System.Windows.Forms.Button btnReset;
    }
}
