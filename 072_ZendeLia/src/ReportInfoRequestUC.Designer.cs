namespace ZendeLia
{
    partial class ReportInfoRequestUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnYes;
        private DevExpress.XtraEditors.SimpleButton btnNo;
        private DevExpress.XtraEditors.CheckEdit chkDoNotAsk;
        private DevExpress.XtraEditors.LabelControl lblDescription;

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
            btnYes = new DevExpress.XtraEditors.SimpleButton();
            btnNo = new DevExpress.XtraEditors.SimpleButton();
            chkDoNotAsk = new DevExpress.XtraEditors.CheckEdit();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotAsk.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            btnYes.Location = new System.Drawing.Point(411, 80);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(100, 30);
            btnYes.TabIndex = 0;
            btnYes.Text = "Yes";
            btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            btnNo.Location = new System.Drawing.Point(517, 80);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(100, 30);
            btnNo.TabIndex = 1;
            btnNo.Text = "No";
            btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // chkDoNotAsk
            // 
            chkDoNotAsk.Location = new System.Drawing.Point(3, 91);
            chkDoNotAsk.Name = "chkDoNotAsk";
            chkDoNotAsk.Properties.Caption = "Do not ask me again";
            chkDoNotAsk.Size = new System.Drawing.Size(125, 19);
            chkDoNotAsk.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.Location = new System.Drawing.Point(3, 3);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(53, 13);
            lblDescription.TabIndex = 3;
            lblDescription.Text = "Description";
            // 
            // ReportInfoRequestUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(lblDescription);
            this.Controls.Add(chkDoNotAsk);
            this.Controls.Add(btnNo);
            this.Controls.Add(btnYes);
            this.Name = "ReportInfoRequestUC";
            this.Size = new System.Drawing.Size(620, 120);
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotAsk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
