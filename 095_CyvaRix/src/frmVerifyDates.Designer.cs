namespace CyvaRix
{
    partial class frmVerifyDates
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStatusMain = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSettlingDates = new System.Windows.Forms.Label();
            this.lblFlocDates = new System.Windows.Forms.Label();
            this.lblDateMailed = new System.Windows.Forms.Label();
            this.atbDateMailed = new ZendeLia.ZendeLiaTextBox();
            this.txtFlocDate = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtSettlingDate = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.lblStatusMain);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 35);
            this.panel1.TabIndex = 102;
            // 
            // lblStatusMain
            // 
            this.lblStatusMain.AutoSize = true;
            this.lblStatusMain.Location = new System.Drawing.Point(12, 9);
            this.lblStatusMain.Name = "lblStatusMain";
            this.lblStatusMain.Size = new System.Drawing.Size(151, 13);
            this.lblStatusMain.TabIndex = 101;
            this.lblStatusMain.Text = "Verify required dates for report.";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::ZendeLia.SharedResources.Properties.Resources.Save_16x;
            this.btnSave.Location = new System.Drawing.Point(201, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(45, 25);
            this.btnSave.TabIndex = 100;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblSettlingDates
            // 
            this.lblSettlingDates.AutoSize = true;
            this.lblSettlingDates.Location = new System.Drawing.Point(12, 166);
            this.lblSettlingDates.Name = "lblSettlingDates";
            this.lblSettlingDates.Size = new System.Drawing.Size(176, 13);
            this.lblSettlingDates.TabIndex = 3;
            this.lblSettlingDates.Text = "Date Settling Basin(s) Last Cleaned:";
            // 
            // lblFlocDates
            // 
            this.lblFlocDates.AutoSize = true;
            this.lblFlocDates.Location = new System.Drawing.Point(12, 97);
            this.lblFlocDates.Name = "lblFlocDates";
            this.lblFlocDates.Size = new System.Drawing.Size(198, 13);
            this.lblFlocDates.TabIndex = 2;
            this.lblFlocDates.Text = "Date Flocculation Basin(s) Last Cleaned:";
            // 
            // lblDateMailed
            // 
            this.lblDateMailed.AutoSize = true;
            this.lblDateMailed.Location = new System.Drawing.Point(12, 48);
            this.lblDateMailed.Name = "lblDateMailed";
            this.lblDateMailed.Size = new System.Drawing.Size(67, 13);
            this.lblDateMailed.TabIndex = 1;
            this.lblDateMailed.Text = "Date Mailed:";
            // 
            // atbDateMailed
            // 
            this.atbDateMailed.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbDateMailed.Location = new System.Drawing.Point(20, 64);
            this.atbDateMailed.Name = "atbDateMailed";
            this.atbDateMailed.Size = new System.Drawing.Size(150, 20);
            this.atbDateMailed.TabIndex = 1;
            // 
            // txtFlocDate
            // 
            this.txtFlocDate.AcceptsReturn = true;
            this.txtFlocDate.Location = new System.Drawing.Point(20, 113);
            this.txtFlocDate.MaxLines = 2;
            this.txtFlocDate.Multiline = true;
            this.txtFlocDate.Name = "txtFlocDate";
            this.txtFlocDate.Size = new System.Drawing.Size(180, 40);
            this.txtFlocDate.TabIndex = 2;
            // 
            // txtSettlingDate
            // 
            this.txtSettlingDate.AcceptsReturn = true;
            this.txtSettlingDate.Location = new System.Drawing.Point(20, 182);
            this.txtSettlingDate.MaxLines = 2;
            this.txtSettlingDate.Multiline = true;
            this.txtSettlingDate.Name = "txtSettlingDate";
            this.txtSettlingDate.Size = new System.Drawing.Size(180, 40);
            this.txtSettlingDate.TabIndex = 3;
            // 
            // frmVerifyDates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 246);
            this.Controls.Add(this.txtSettlingDate);
            this.Controls.Add(this.txtFlocDate);
            this.Controls.Add(this.lblSettlingDates);
            this.Controls.Add(this.lblFlocDates);
            this.Controls.Add(this.lblDateMailed);
            this.Controls.Add(this.atbDateMailed);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmVerifyDates";
            this.Text = "Verify Dates";
            this.Load += new System.EventHandler(this.frmVerifyDates_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblStatusMain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblSettlingDates;
        private System.Windows.Forms.Label lblFlocDates;
        private System.Windows.Forms.Label lblDateMailed;
        private ZendeLia.ZendeLiaTextBox atbDateMailed;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtFlocDate;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtSettlingDate;
    }
}
