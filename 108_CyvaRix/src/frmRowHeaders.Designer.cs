namespace CyvaRix
{
    partial class frmRowHeaders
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
            this.lblRow1 = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtR1Header = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtR1Limit = new System.Windows.Forms.TextBox();
            this.lblLimit = new System.Windows.Forms.Label();
            this.lblRow1Desc = new System.Windows.Forms.Label();
            this.lblRow2Desc = new System.Windows.Forms.Label();
            this.txtR2Limit = new System.Windows.Forms.TextBox();
            this.txtR2Header = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRow2 = new System.Windows.Forms.Label();
            this.lblRow6Desc = new System.Windows.Forms.Label();
            this.txtR6Limit = new System.Windows.Forms.TextBox();
            this.txtR6Header = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRow6 = new System.Windows.Forms.Label();
            this.lblRow5Desc = new System.Windows.Forms.Label();
            this.txtR5Limit = new System.Windows.Forms.TextBox();
            this.txtR5Header = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRow5 = new System.Windows.Forms.Label();
            this.lblRow3Desc = new System.Windows.Forms.Label();
            this.txtR3Limit = new System.Windows.Forms.TextBox();
            this.txtR3Header = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRow3 = new System.Windows.Forms.Label();
            this.lblRow4Desc = new System.Windows.Forms.Label();
            this.txtR4Limit = new System.Windows.Forms.TextBox();
            this.txtR4Header = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblRow4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRow1
            // 
            this.lblRow1.AutoSize = true;
            this.lblRow1.Location = new System.Drawing.Point(12, 37);
            this.lblRow1.Name = "lblRow1";
            this.lblRow1.Size = new System.Drawing.Size(38, 13);
            this.lblRow1.TabIndex = 0;
            this.lblRow1.Text = "Row 1";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(69, 18);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(66, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Header Text";
            // 
            // txtR1Header
            // 
            this.txtR1Header.AcceptsReturn = true;
            this.txtR1Header.Location = new System.Drawing.Point(72, 34);
            this.txtR1Header.MaxLines = 4;
            this.txtR1Header.Multiline = true;
            this.txtR1Header.Name = "txtR1Header";
            this.txtR1Header.Size = new System.Drawing.Size(200, 60);
            this.txtR1Header.TabIndex = 0;
            // 
            // txtR1Limit
            // 
            this.txtR1Limit.Location = new System.Drawing.Point(283, 34);
            this.txtR1Limit.Name = "txtR1Limit";
            this.txtR1Limit.Size = new System.Drawing.Size(50, 20);
            this.txtR1Limit.TabIndex = 1;
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = true;
            this.lblLimit.Location = new System.Drawing.Point(280, 18);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(28, 13);
            this.lblLimit.TabIndex = 1;
            this.lblLimit.Text = "Limit";
            // 
            // lblRow1Desc
            // 
            this.lblRow1Desc.AutoSize = true;
            this.lblRow1Desc.Location = new System.Drawing.Point(12, 50);
            this.lblRow1Desc.Name = "lblRow1Desc";
            this.lblRow1Desc.Size = new System.Drawing.Size(54, 13);
            this.lblRow1Desc.TabIndex = 0;
            this.lblRow1Desc.Text = "(Month N)";
            // 
            // lblRow2Desc
            // 
            this.lblRow2Desc.AutoSize = true;
            this.lblRow2Desc.Location = new System.Drawing.Point(12, 129);
            this.lblRow2Desc.Name = "lblRow2Desc";
            this.lblRow2Desc.Size = new System.Drawing.Size(46, 13);
            this.lblRow2Desc.TabIndex = 2;
            this.lblRow2Desc.Text = "(YTD N)";
            // 
            // txtR2Limit
            // 
            this.txtR2Limit.Location = new System.Drawing.Point(283, 113);
            this.txtR2Limit.Name = "txtR2Limit";
            this.txtR2Limit.Size = new System.Drawing.Size(50, 20);
            this.txtR2Limit.TabIndex = 3;
            // 
            // txtR2Header
            // 
            this.txtR2Header.AcceptsReturn = true;
            this.txtR2Header.Location = new System.Drawing.Point(72, 113);
            this.txtR2Header.MaxLines = 4;
            this.txtR2Header.Multiline = true;
            this.txtR2Header.Name = "txtR2Header";
            this.txtR2Header.Size = new System.Drawing.Size(200, 60);
            this.txtR2Header.TabIndex = 2;
            // 
            // lblRow2
            // 
            this.lblRow2.AutoSize = true;
            this.lblRow2.Location = new System.Drawing.Point(12, 116);
            this.lblRow2.Name = "lblRow2";
            this.lblRow2.Size = new System.Drawing.Size(38, 13);
            this.lblRow2.TabIndex = 2;
            this.lblRow2.Text = "Row 2";
            // 
            // lblRow6Desc
            // 
            this.lblRow6Desc.AutoSize = true;
            this.lblRow6Desc.Location = new System.Drawing.Point(12, 445);
            this.lblRow6Desc.Name = "lblRow6Desc";
            this.lblRow6Desc.Size = new System.Drawing.Size(56, 13);
            this.lblRow6Desc.TabIndex = 10;
            this.lblRow6Desc.Text = "(Annual P)";
            // 
            // txtR6Limit
            // 
            this.txtR6Limit.Location = new System.Drawing.Point(283, 429);
            this.txtR6Limit.Name = "txtR6Limit";
            this.txtR6Limit.Size = new System.Drawing.Size(50, 20);
            this.txtR6Limit.TabIndex = 11;
            // 
            // txtR6Header
            // 
            this.txtR6Header.AcceptsReturn = true;
            this.txtR6Header.Location = new System.Drawing.Point(72, 429);
            this.txtR6Header.MaxLines = 4;
            this.txtR6Header.Multiline = true;
            this.txtR6Header.Name = "txtR6Header";
            this.txtR6Header.Size = new System.Drawing.Size(200, 60);
            this.txtR6Header.TabIndex = 10;
            // 
            // lblRow6
            // 
            this.lblRow6.AutoSize = true;
            this.lblRow6.Location = new System.Drawing.Point(12, 432);
            this.lblRow6.Name = "lblRow6";
            this.lblRow6.Size = new System.Drawing.Size(38, 13);
            this.lblRow6.TabIndex = 10;
            this.lblRow6.Text = "Row 6";
            // 
            // lblRow5Desc
            // 
            this.lblRow5Desc.AutoSize = true;
            this.lblRow5Desc.Location = new System.Drawing.Point(12, 366);
            this.lblRow5Desc.Name = "lblRow5Desc";
            this.lblRow5Desc.Size = new System.Drawing.Size(45, 13);
            this.lblRow5Desc.TabIndex = 8;
            this.lblRow5Desc.Text = "(YTD P)";
            // 
            // txtR5Limit
            // 
            this.txtR5Limit.Location = new System.Drawing.Point(283, 350);
            this.txtR5Limit.Name = "txtR5Limit";
            this.txtR5Limit.Size = new System.Drawing.Size(50, 20);
            this.txtR5Limit.TabIndex = 9;
            // 
            // txtR5Header
            // 
            this.txtR5Header.AcceptsReturn = true;
            this.txtR5Header.Location = new System.Drawing.Point(72, 350);
            this.txtR5Header.MaxLines = 4;
            this.txtR5Header.Multiline = true;
            this.txtR5Header.Name = "txtR5Header";
            this.txtR5Header.Size = new System.Drawing.Size(200, 60);
            this.txtR5Header.TabIndex = 8;
            // 
            // lblRow5
            // 
            this.lblRow5.AutoSize = true;
            this.lblRow5.Location = new System.Drawing.Point(12, 353);
            this.lblRow5.Name = "lblRow5";
            this.lblRow5.Size = new System.Drawing.Size(38, 13);
            this.lblRow5.TabIndex = 8;
            this.lblRow5.Text = "Row 5";
            // 
            // lblRow3Desc
            // 
            this.lblRow3Desc.AutoSize = true;
            this.lblRow3Desc.Location = new System.Drawing.Point(12, 208);
            this.lblRow3Desc.Name = "lblRow3Desc";
            this.lblRow3Desc.Size = new System.Drawing.Size(57, 13);
            this.lblRow3Desc.TabIndex = 4;
            this.lblRow3Desc.Text = "(Annual N)";
            // 
            // txtR3Limit
            // 
            this.txtR3Limit.Location = new System.Drawing.Point(283, 192);
            this.txtR3Limit.Name = "txtR3Limit";
            this.txtR3Limit.Size = new System.Drawing.Size(50, 20);
            this.txtR3Limit.TabIndex = 5;
            // 
            // txtR3Header
            // 
            this.txtR3Header.AcceptsReturn = true;
            this.txtR3Header.Location = new System.Drawing.Point(72, 192);
            this.txtR3Header.MaxLines = 4;
            this.txtR3Header.Multiline = true;
            this.txtR3Header.Name = "txtR3Header";
            this.txtR3Header.Size = new System.Drawing.Size(200, 60);
            this.txtR3Header.TabIndex = 4;
            // 
            // lblRow3
            // 
            this.lblRow3.AutoSize = true;
            this.lblRow3.Location = new System.Drawing.Point(12, 195);
            this.lblRow3.Name = "lblRow3";
            this.lblRow3.Size = new System.Drawing.Size(38, 13);
            this.lblRow3.TabIndex = 4;
            this.lblRow3.Text = "Row 3";
            // 
            // lblRow4Desc
            // 
            this.lblRow4Desc.AutoSize = true;
            this.lblRow4Desc.Location = new System.Drawing.Point(12, 287);
            this.lblRow4Desc.Name = "lblRow4Desc";
            this.lblRow4Desc.Size = new System.Drawing.Size(53, 13);
            this.lblRow4Desc.TabIndex = 6;
            this.lblRow4Desc.Text = "(Month P)";
            // 
            // txtR4Limit
            // 
            this.txtR4Limit.Location = new System.Drawing.Point(283, 271);
            this.txtR4Limit.Name = "txtR4Limit";
            this.txtR4Limit.Size = new System.Drawing.Size(50, 20);
            this.txtR4Limit.TabIndex = 7;
            // 
            // txtR4Header
            // 
            this.txtR4Header.AcceptsReturn = true;
            this.txtR4Header.Location = new System.Drawing.Point(72, 271);
            this.txtR4Header.MaxLines = 4;
            this.txtR4Header.Multiline = true;
            this.txtR4Header.Name = "txtR4Header";
            this.txtR4Header.Size = new System.Drawing.Size(200, 60);
            this.txtR4Header.TabIndex = 6;
            // 
            // lblRow4
            // 
            this.lblRow4.AutoSize = true;
            this.lblRow4.Location = new System.Drawing.Point(12, 274);
            this.lblRow4.Name = "lblRow4";
            this.lblRow4.Size = new System.Drawing.Size(38, 13);
            this.lblRow4.TabIndex = 6;
            this.lblRow4.Text = "Row 4";
            // 
            // frmRowHeaders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblRow4Desc);
            this.Controls.Add(this.txtR4Limit);
            this.Controls.Add(this.txtR4Header);
            this.Controls.Add(this.lblRow4);
            this.Controls.Add(this.lblRow3Desc);
            this.Controls.Add(this.txtR3Limit);
            this.Controls.Add(this.txtR3Header);
            this.Controls.Add(this.lblRow3);
            this.Controls.Add(this.lblRow5Desc);
            this.Controls.Add(this.txtR5Limit);
            this.Controls.Add(this.txtR5Header);
            this.Controls.Add(this.lblRow5);
            this.Controls.Add(this.lblRow6Desc);
            this.Controls.Add(this.txtR6Limit);
            this.Controls.Add(this.txtR6Header);
            this.Controls.Add(this.lblRow6);
            this.Controls.Add(this.lblRow2Desc);
            this.Controls.Add(this.txtR2Limit);
            this.Controls.Add(this.txtR2Header);
            this.Controls.Add(this.lblRow2);
            this.Controls.Add(this.lblRow1Desc);
            this.Controls.Add(this.txtR1Limit);
            this.Controls.Add(this.lblLimit);
            this.Controls.Add(this.txtR1Header);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblRow1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowHeaders";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRow1;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtR1Header;
        private System.Windows.Forms.TextBox txtR1Limit;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.Label lblRow1Desc;
        private System.Windows.Forms.Label lblRow2Desc;
        private System.Windows.Forms.TextBox txtR2Limit;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtR2Header;
        private System.Windows.Forms.Label lblRow2;
        private System.Windows.Forms.Label lblRow6Desc;
        private System.Windows.Forms.TextBox txtR6Limit;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtR6Header;
        private System.Windows.Forms.Label lblRow6;
        private System.Windows.Forms.Label lblRow5Desc;
        private System.Windows.Forms.TextBox txtR5Limit;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtR5Header;
        private System.Windows.Forms.Label lblRow5;
        private System.Windows.Forms.Label lblRow3Desc;
        private System.Windows.Forms.TextBox txtR3Limit;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtR3Header;
        private System.Windows.Forms.Label lblRow3;
        private System.Windows.Forms.Label lblRow4Desc;
        private System.Windows.Forms.TextBox txtR4Limit;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtR4Header;
        private System.Windows.Forms.Label lblRow4;
    }
}
