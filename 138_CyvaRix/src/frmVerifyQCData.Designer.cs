using ZendeLia;
namespace CyvaRix
{
    partial class frmVerifyQCData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.grpbxFluoride = new System.Windows.Forms.GroupBox();
            this.rbFluorideFail = new System.Windows.Forms.RadioButton();
            this.rbFluoridePass = new System.Windows.Forms.RadioButton();
            this.lblFluorideResult = new System.Windows.Forms.Label();
            this.atbFluorideQCDate = new ZendeLia.ZendeLiaTextBox();
            this.lblFluorideQCDate = new System.Windows.Forms.Label();
            this.grpbxIron = new System.Windows.Forms.GroupBox();
            this.txtIronResult = new System.Windows.Forms.TextBox();
            this.lblIronResult = new System.Windows.Forms.Label();
            this.atbIronQCDate = new ZendeLia.ZendeLiaTextBox();
            this.lblIronQCDate = new System.Windows.Forms.Label();
            this.grpbxManganese = new System.Windows.Forms.GroupBox();
            this.txtManganeseResult = new System.Windows.Forms.TextBox();
            this.lblManganeseResult = new System.Windows.Forms.Label();
            this.atbManganeseQCDate = new ZendeLia.ZendeLiaTextBox();
            this.lblManganeseQCDate = new System.Windows.Forms.Label();
            this.grpbxChlorine = new System.Windows.Forms.GroupBox();
            this.txtDistChlorAvg = new System.Windows.Forms.TextBox();
            this.lblDistChlorAvg = new System.Windows.Forms.Label();
            this.txtDistChlorNum = new System.Windows.Forms.TextBox();
            this.lblDistChlorNum = new System.Windows.Forms.Label();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.grpbxFluoride.SuspendLayout();
            this.grpbxIron.SuspendLayout();
            this.grpbxManganese.SuspendLayout();
            this.grpbxChlorine.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbxFluoride
            // 
            this.grpbxFluoride.Controls.Add(this.rbFluorideFail);
            this.grpbxFluoride.Controls.Add(this.rbFluoridePass);
            this.grpbxFluoride.Controls.Add(this.lblFluorideResult);
            this.grpbxFluoride.Controls.Add(this.atbFluorideQCDate);
            this.grpbxFluoride.Controls.Add(this.lblFluorideQCDate);
            this.grpbxFluoride.Location = new System.Drawing.Point(12, 42);
            this.grpbxFluoride.Name = "grpbxFluoride";
            this.grpbxFluoride.Size = new System.Drawing.Size(150, 130);
            this.grpbxFluoride.TabIndex = 0;
            this.grpbxFluoride.TabStop = false;
            this.grpbxFluoride.Text = "Fluoride QC Check";
            // 
            // rbFluorideFail
            // 
            this.rbFluorideFail.AutoSize = true;
            this.rbFluorideFail.Location = new System.Drawing.Point(19, 105);
            this.rbFluorideFail.Name = "rbFluorideFail";
            this.rbFluorideFail.Size = new System.Drawing.Size(56, 17);
            this.rbFluorideFail.TabIndex = 4;
            this.rbFluorideFail.TabStop = true;
            this.rbFluorideFail.Text = "Fail (F)";
            this.rbFluorideFail.UseVisualStyleBackColor = true;
            // 
            // rbFluoridePass
            // 
            this.rbFluoridePass.AutoSize = true;
            this.rbFluoridePass.Location = new System.Drawing.Point(19, 87);
            this.rbFluoridePass.Name = "rbFluoridePass";
            this.rbFluoridePass.Size = new System.Drawing.Size(64, 17);
            this.rbFluoridePass.TabIndex = 3;
            this.rbFluoridePass.TabStop = true;
            this.rbFluoridePass.Text = "Pass (P)";
            this.rbFluoridePass.UseVisualStyleBackColor = true;
            // 
            // lblFluorideResult
            // 
            this.lblFluorideResult.AutoSize = true;
            this.lblFluorideResult.Location = new System.Drawing.Point(11, 70);
            this.lblFluorideResult.Name = "lblFluorideResult";
            this.lblFluorideResult.Size = new System.Drawing.Size(78, 13);
            this.lblFluorideResult.TabIndex = 2;
            this.lblFluorideResult.Text = "Sample Result:";
            // 
            // atbFluorideQCDate
            // 
            this.atbFluorideQCDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbFluorideQCDate.Location = new System.Drawing.Point(19, 37);
            this.atbFluorideQCDate.Name = "atbFluorideQCDate";
            this.atbFluorideQCDate.Size = new System.Drawing.Size(119, 20);
            this.atbFluorideQCDate.TabIndex = 1;
            // 
            // lblFluorideQCDate
            // 
            this.lblFluorideQCDate.AutoSize = true;
            this.lblFluorideQCDate.Location = new System.Drawing.Point(11, 21);
            this.lblFluorideQCDate.Name = "lblFluorideQCDate";
            this.lblFluorideQCDate.Size = new System.Drawing.Size(71, 13);
            this.lblFluorideQCDate.TabIndex = 0;
            this.lblFluorideQCDate.Text = "Sample Date:";
            // 
            // grpbxIron
            // 
            this.grpbxIron.Controls.Add(this.txtIronResult);
            this.grpbxIron.Controls.Add(this.lblIronResult);
            this.grpbxIron.Controls.Add(this.atbIronQCDate);
            this.grpbxIron.Controls.Add(this.lblIronQCDate);
            this.grpbxIron.Location = new System.Drawing.Point(168, 42);
            this.grpbxIron.Name = "grpbxIron";
            this.grpbxIron.Size = new System.Drawing.Size(150, 130);
            this.grpbxIron.TabIndex = 1;
            this.grpbxIron.TabStop = false;
            this.grpbxIron.Text = "Iron QC Check";
            // 
            // txtIronResult
            // 
            this.txtIronResult.Location = new System.Drawing.Point(19, 86);
            this.txtIronResult.Name = "txtIronResult";
            this.txtIronResult.Size = new System.Drawing.Size(119, 20);
            this.txtIronResult.TabIndex = 5;
            // 
            // lblIronResult
            // 
            this.lblIronResult.AutoSize = true;
            this.lblIronResult.Location = new System.Drawing.Point(11, 70);
            this.lblIronResult.Name = "lblIronResult";
            this.lblIronResult.Size = new System.Drawing.Size(78, 13);
            this.lblIronResult.TabIndex = 4;
            this.lblIronResult.Text = "Sample Result:";
            // 
            // atbIronQCDate
            // 
            this.atbIronQCDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbIronQCDate.Location = new System.Drawing.Point(19, 37);
            this.atbIronQCDate.Name = "atbIronQCDate";
            this.atbIronQCDate.Size = new System.Drawing.Size(119, 20);
            this.atbIronQCDate.TabIndex = 3;
            // 
            // lblIronQCDate
            // 
            this.lblIronQCDate.AutoSize = true;
            this.lblIronQCDate.Location = new System.Drawing.Point(11, 21);
            this.lblIronQCDate.Name = "lblIronQCDate";
            this.lblIronQCDate.Size = new System.Drawing.Size(71, 13);
            this.lblIronQCDate.TabIndex = 2;
            this.lblIronQCDate.Text = "Sample Date:";
            // 
            // grpbxManganese
            // 
            this.grpbxManganese.Controls.Add(this.txtManganeseResult);
            this.grpbxManganese.Controls.Add(this.lblManganeseResult);
            this.grpbxManganese.Controls.Add(this.atbManganeseQCDate);
            this.grpbxManganese.Controls.Add(this.lblManganeseQCDate);
            this.grpbxManganese.Location = new System.Drawing.Point(12, 183);
            this.grpbxManganese.Name = "grpbxManganese";
            this.grpbxManganese.Size = new System.Drawing.Size(150, 130);
            this.grpbxManganese.TabIndex = 2;
            this.grpbxManganese.TabStop = false;
            this.grpbxManganese.Text = "Manganese QC Check";
            // 
            // txtManganeseResult
            // 
            this.txtManganeseResult.Location = new System.Drawing.Point(19, 86);
            this.txtManganeseResult.Name = "txtManganeseResult";
            this.txtManganeseResult.Size = new System.Drawing.Size(119, 20);
            this.txtManganeseResult.TabIndex = 6;
            // 
            // lblManganeseResult
            // 
            this.lblManganeseResult.AutoSize = true;
            this.lblManganeseResult.Location = new System.Drawing.Point(11, 70);
            this.lblManganeseResult.Name = "lblManganeseResult";
            this.lblManganeseResult.Size = new System.Drawing.Size(78, 13);
            this.lblManganeseResult.TabIndex = 4;
            this.lblManganeseResult.Text = "Sample Result:";
            // 
            // atbManganeseQCDate
            // 
            this.atbManganeseQCDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbManganeseQCDate.Location = new System.Drawing.Point(19, 37);
            this.atbManganeseQCDate.Name = "atbManganeseQCDate";
            this.atbManganeseQCDate.Size = new System.Drawing.Size(119, 20);
            this.atbManganeseQCDate.TabIndex = 3;
            // 
            // lblManganeseQCDate
            // 
            this.lblManganeseQCDate.AutoSize = true;
            this.lblManganeseQCDate.Location = new System.Drawing.Point(11, 21);
            this.lblManganeseQCDate.Name = "lblManganeseQCDate";
            this.lblManganeseQCDate.Size = new System.Drawing.Size(71, 13);
            this.lblManganeseQCDate.TabIndex = 2;
            this.lblManganeseQCDate.Text = "Sample Date:";
            // 
            // grpbxChlorine
            // 
            this.grpbxChlorine.Controls.Add(this.txtDistChlorAvg);
            this.grpbxChlorine.Controls.Add(this.lblDistChlorAvg);
            this.grpbxChlorine.Controls.Add(this.txtDistChlorNum);
            this.grpbxChlorine.Controls.Add(this.lblDistChlorNum);
            this.grpbxChlorine.Location = new System.Drawing.Point(168, 183);
            this.grpbxChlorine.Name = "grpbxChlorine";
            this.grpbxChlorine.Size = new System.Drawing.Size(150, 130);
            this.grpbxChlorine.TabIndex = 3;
            this.grpbxChlorine.TabStop = false;
            this.grpbxChlorine.Text = "Chlorine Residual (Total)";
            // 
            // txtDistChlorAvg
            // 
            this.txtDistChlorAvg.Location = new System.Drawing.Point(19, 86);
            this.txtDistChlorAvg.Name = "txtDistChlorAvg";
            this.txtDistChlorAvg.Size = new System.Drawing.Size(119, 20);
            this.txtDistChlorAvg.TabIndex = 9;
            // 
            // lblDistChlorAvg
            // 
            this.lblDistChlorAvg.AutoSize = true;
            this.lblDistChlorAvg.Location = new System.Drawing.Point(11, 70);
            this.lblDistChlorAvg.Name = "lblDistChlorAvg";
            this.lblDistChlorAvg.Size = new System.Drawing.Size(96, 13);
            this.lblDistChlorAvg.TabIndex = 8;
            this.lblDistChlorAvg.Text = "Avg. Value (mg/L):";
            // 
            // txtDistChlorNum
            // 
            this.txtDistChlorNum.Location = new System.Drawing.Point(19, 37);
            this.txtDistChlorNum.Name = "txtDistChlorNum";
            this.txtDistChlorNum.Size = new System.Drawing.Size(119, 20);
            this.txtDistChlorNum.TabIndex = 7;
            // 
            // lblDistChlorNum
            // 
            this.lblDistChlorNum.AutoSize = true;
            this.lblDistChlorNum.Location = new System.Drawing.Point(11, 21);
            this.lblDistChlorNum.Name = "lblDistChlorNum";
            this.lblDistChlorNum.Size = new System.Drawing.Size(72, 13);
            this.lblDistChlorNum.TabIndex = 6;
            this.lblDistChlorNum.Text = "# of Samples:";
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify QC Data";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(336, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 5;
            // 
            // frmVerifyQCData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 327);
            this.Controls.Add(this.statusBar_Main);
            this.Controls.Add(this.grpbxChlorine);
            this.Controls.Add(this.grpbxManganese);
            this.Controls.Add(this.grpbxIron);
            this.Controls.Add(this.grpbxFluoride);
            this.KeyPreview = true;
            this.Name = "frmVerifyQCData";
            this.Text = "QC Data";
            this.Load += new System.EventHandler(this.frmVerifyQCData_Load);
            this.grpbxFluoride.ResumeLayout(false);
            this.grpbxFluoride.PerformLayout();
            this.grpbxIron.ResumeLayout(false);
            this.grpbxIron.PerformLayout();
            this.grpbxManganese.ResumeLayout(false);
            this.grpbxManganese.PerformLayout();
            this.grpbxChlorine.ResumeLayout(false);
            this.grpbxChlorine.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpbxFluoride;
        private System.Windows.Forms.RadioButton rbFluorideFail;
        private System.Windows.Forms.RadioButton rbFluoridePass;
        private System.Windows.Forms.Label lblFluorideResult;
        private ZendeLiaTextBox atbFluorideQCDate;
        private System.Windows.Forms.Label lblFluorideQCDate;
        private System.Windows.Forms.GroupBox grpbxIron;
        private ZendeLiaTextBox atbIronQCDate;
        private System.Windows.Forms.Label lblIronQCDate;
        private System.Windows.Forms.GroupBox grpbxManganese;
        private ZendeLiaTextBox atbManganeseQCDate;
        private System.Windows.Forms.Label lblManganeseQCDate;
        private System.Windows.Forms.GroupBox grpbxChlorine;
        private System.Windows.Forms.TextBox txtIronResult;
        private System.Windows.Forms.Label lblIronResult;
        private System.Windows.Forms.TextBox txtManganeseResult;
        private System.Windows.Forms.Label lblManganeseResult;
        private System.Windows.Forms.TextBox txtDistChlorAvg;
        private System.Windows.Forms.Label lblDistChlorAvg;
        private System.Windows.Forms.TextBox txtDistChlorNum;
        private System.Windows.Forms.Label lblDistChlorNum;
        private ZendeLiaToolStrip statusBar_Main;
    }
}
