namespace ZendeLia
{
    partial class frmBlockSummary
    {
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.Label lblSumVal;
        private System.Windows.Forms.Label lblAvg;
        private System.Windows.Forms.Label lblAvgVal;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblMaxVal;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMinVal;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblCountVal;
        private System.Windows.Forms.Label lblGMean;
        private System.Windows.Forms.Label lblGMeanVal;
        private System.Windows.Forms.Label lblStdDev;
        private System.Windows.Forms.Label lblStdDevVal;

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
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            this.lblSum = new System.Windows.Forms.Label();
            this.lblSumVal = new System.Windows.Forms.Label();
            this.lblAvg = new System.Windows.Forms.Label();
            this.lblAvgVal = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMaxVal = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMinVal = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountVal = new System.Windows.Forms.Label();
            this.lblGMean = new System.Windows.Forms.Label();
            this.lblGMeanVal = new System.Windows.Forms.Label();
            this.lblStdDev = new System.Windows.Forms.Label();
            this.lblStdDevVal = new System.Windows.Forms.Label();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(284, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.AutoSize = true;
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(284, 160);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.AutoSize = true;
            this.movableTableLayout1.ColumnCount = 4;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblSum, 1, 1);
            this.movableTableLayout1.Controls.Add(this.lblSumVal, 2, 1);
            this.movableTableLayout1.Controls.Add(this.lblAvg, 1, 2);
            this.movableTableLayout1.Controls.Add(this.lblAvgVal, 2, 2);
            this.movableTableLayout1.Controls.Add(this.lblMax, 1, 3);
            this.movableTableLayout1.Controls.Add(this.lblMaxVal, 2, 3);
            this.movableTableLayout1.Controls.Add(this.lblMin, 1, 4);
            this.movableTableLayout1.Controls.Add(this.lblMinVal, 2, 4);
            this.movableTableLayout1.Controls.Add(this.lblCount, 1, 5);
            this.movableTableLayout1.Controls.Add(this.lblCountVal, 2, 5);
            this.movableTableLayout1.Controls.Add(this.lblGMean, 1, 6);
            this.movableTableLayout1.Controls.Add(this.lblGMeanVal, 2, 6);
            this.movableTableLayout1.Controls.Add(this.lblStdDev, 1, 7);
            this.movableTableLayout1.Controls.Add(this.lblStdDevVal, 2, 7);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 10;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(284, 160);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSum.Location = new System.Drawing.Point(13, 10);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(49, 20);
            this.lblSum.TabIndex = 0;
            this.lblSum.Text = "Sum:";
            // 
            // lblSumVal
            // 
            this.lblSumVal.AutoSize = true;
            this.lblSumVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumVal.Location = new System.Drawing.Point(68, 10);
            this.lblSumVal.Name = "lblSumVal";
            this.lblSumVal.Size = new System.Drawing.Size(51, 20);
            this.lblSumVal.TabIndex = 1;
            this.lblSumVal.Text = "<sum>";
            // 
            // lblAvg
            // 
            this.lblAvg.AutoSize = true;
            this.lblAvg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAvg.Location = new System.Drawing.Point(13, 30);
            this.lblAvg.Name = "lblAvg";
            this.lblAvg.Size = new System.Drawing.Size(49, 20);
            this.lblAvg.TabIndex = 2;
            this.lblAvg.Text = "Avg:";
            // 
            // lblAvgVal
            // 
            this.lblAvgVal.AutoSize = true;
            this.lblAvgVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAvgVal.Location = new System.Drawing.Point(68, 30);
            this.lblAvgVal.Name = "lblAvgVal";
            this.lblAvgVal.Size = new System.Drawing.Size(51, 20);
            this.lblAvgVal.TabIndex = 3;
            this.lblAvgVal.Text = "<avg>";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMax.Location = new System.Drawing.Point(13, 50);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(49, 20);
            this.lblMax.TabIndex = 4;
            this.lblMax.Text = "Max:";
            // 
            // lblMaxVal
            // 
            this.lblMaxVal.AutoSize = true;
            this.lblMaxVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxVal.Location = new System.Drawing.Point(68, 50);
            this.lblMaxVal.Name = "lblMaxVal";
            this.lblMaxVal.Size = new System.Drawing.Size(51, 20);
            this.lblMaxVal.TabIndex = 5;
            this.lblMaxVal.Text = "<max>";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMin.Location = new System.Drawing.Point(13, 70);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(49, 20);
            this.lblMin.TabIndex = 6;
            this.lblMin.Text = "Min:";
            // 
            // lblMinVal
            // 
            this.lblMinVal.AutoSize = true;
            this.lblMinVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinVal.Location = new System.Drawing.Point(68, 70);
            this.lblMinVal.Name = "lblMinVal";
            this.lblMinVal.Size = new System.Drawing.Size(51, 20);
            this.lblMinVal.TabIndex = 7;
            this.lblMinVal.Text = "<min>";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCount.Location = new System.Drawing.Point(13, 90);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(49, 20);
            this.lblCount.TabIndex = 8;
            this.lblCount.Text = "Count:";
            // 
            // lblCountVal
            // 
            this.lblCountVal.AutoSize = true;
            this.lblCountVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCountVal.Location = new System.Drawing.Point(68, 90);
            this.lblCountVal.Name = "lblCountVal";
            this.lblCountVal.Size = new System.Drawing.Size(51, 20);
            this.lblCountVal.TabIndex = 9;
            this.lblCountVal.Text = "<count>";
            // 
            // lblGMean
            // 
            this.lblGMean.AutoSize = true;
            this.lblGMean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGMean.Location = new System.Drawing.Point(13, 110);
            this.lblGMean.Name = "lblGMean";
            this.lblGMean.Size = new System.Drawing.Size(49, 20);
            this.lblGMean.TabIndex = 10;
            this.lblGMean.Text = "GMean:";
            // 
            // lblGMeanVal
            // 
            this.lblGMeanVal.AutoSize = true;
            this.lblGMeanVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGMeanVal.Location = new System.Drawing.Point(68, 110);
            this.lblGMeanVal.Name = "lblGMeanVal";
            this.lblGMeanVal.Size = new System.Drawing.Size(51, 20);
            this.lblGMeanVal.TabIndex = 11;
            this.lblGMeanVal.Text = "<gmean>";
            // 
            // lblStdDev
            // 
            this.lblStdDev.AutoSize = true;
            this.lblStdDev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStdDev.Location = new System.Drawing.Point(13, 130);
            this.lblStdDev.Name = "lblStdDev";
            this.lblStdDev.Size = new System.Drawing.Size(49, 20);
            this.lblStdDev.TabIndex = 12;
            this.lblStdDev.Text = "Std Dev:";
            // 
            // lblStdDevVal
            // 
            this.lblStdDevVal.AutoSize = true;
            this.lblStdDevVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStdDevVal.Location = new System.Drawing.Point(68, 130);
            this.lblStdDevVal.Name = "lblStdDevVal";
            this.lblStdDevVal.Size = new System.Drawing.Size(51, 20);
            this.lblStdDevVal.TabIndex = 13;
            this.lblStdDevVal.Text = "<stddev>";
            // 
            // frmBlockSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(284, 190);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.Name = "frmBlockSummary";
            this.Text = "Block Summary";
            this.Load += new System.EventHandler(this.frmBlockSummary_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movablePanel1.PerformLayout();
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
