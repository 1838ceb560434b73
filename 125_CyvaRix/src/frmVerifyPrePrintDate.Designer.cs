namespace CyvaRix
{
    partial class frmVerifyPrePrintDate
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
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.atbPrePrintDate = new ZendeLia.ZendeLiaTextBox();
            this.lblPrePrintDate = new System.Windows.Forms.Label();
            this.lblSampleDate = new System.Windows.Forms.Label();
            this.atbSampleDate = new ZendeLia.ZendeLiaTextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit Pre-Print Date and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(264, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(264, 187);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.atbPrePrintDate, 2, 5);
            this.movableTableLayout1.Controls.Add(this.lblPrePrintDate, 1, 4);
            this.movableTableLayout1.Controls.Add(this.lblSampleDate, 1, 1);
            this.movableTableLayout1.Controls.Add(this.atbSampleDate, 2, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 8;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.Size = new System.Drawing.Size(264, 187);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // atbPrePrintDate
            // 
            this.atbPrePrintDate.AcceptsReturn = true;
            this.atbPrePrintDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbPrePrintDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbPrePrintDate.Location = new System.Drawing.Point(33, 92);
            this.atbPrePrintDate.Multiline = true;
            this.atbPrePrintDate.Name = "atbPrePrintDate";
            this.atbPrePrintDate.Size = new System.Drawing.Size(200, 22);
            this.atbPrePrintDate.TabIndex = 3;
            // 
            // lblPrePrintDate
            // 
            this.lblPrePrintDate.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblPrePrintDate, 2);
            this.lblPrePrintDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrePrintDate.Location = new System.Drawing.Point(13, 76);
            this.lblPrePrintDate.Name = "lblPrePrintDate";
            this.lblPrePrintDate.Size = new System.Drawing.Size(220, 13);
            this.lblPrePrintDate.TabIndex = 2;
            this.lblPrePrintDate.Text = "Pre-Print Date:";
            this.lblPrePrintDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSampleDate
            // 
            this.lblSampleDate.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblSampleDate, 2);
            this.lblSampleDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSampleDate.Location = new System.Drawing.Point(13, 25);
            this.lblSampleDate.Name = "lblSampleDate";
            this.lblSampleDate.Size = new System.Drawing.Size(220, 13);
            this.lblSampleDate.TabIndex = 0;
            this.lblSampleDate.Text = "Sample Date:";
            this.lblSampleDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // atbSampleDate
            // 
            this.atbSampleDate.AcceptsReturn = true;
            this.atbSampleDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbSampleDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbSampleDate.Location = new System.Drawing.Point(33, 41);
            this.atbSampleDate.Multiline = true;
            this.atbSampleDate.Name = "atbSampleDate";
            this.atbSampleDate.Size = new System.Drawing.Size(200, 22);
            this.atbSampleDate.TabIndex = 1;
            // 
            // frmVerifyPrePrintDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 217);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyPrePrintDate";
            this.Text = "Verify Pre-Print Date";
            this.Load += new System.EventHandler(this.frmVerifyPrePrintDate_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblSampleDate;
        private ZendeLia.ZendeLiaTextBox atbSampleDate;
        private ZendeLia.ZendeLiaTextBox atbPrePrintDate;
        private System.Windows.Forms.Label lblPrePrintDate;
    }
}
