namespace CyvaRix
{
    partial class frmVerifyData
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelDistribution = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxTOCCompliance = new System.Windows.Forms.GroupBox();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoCodeE = new System.Windows.Forms.RadioButton();
            this.rdoCodeD = new System.Windows.Forms.RadioButton();
            this.rdoCodeC = new System.Windows.Forms.RadioButton();
            this.rdoCodeB = new System.Windows.Forms.RadioButton();
            this.rdoCodeA = new System.Windows.Forms.RadioButton();
            this.groupBoxDistribution = new System.Windows.Forms.GroupBox();
            this.txtPreviousMonth = new System.Windows.Forms.TextBox();
            this.txtNumberBelowRequired = new System.Windows.Forms.TextBox();
            this.txtNumberSamples = new System.Windows.Forms.TextBox();
            this.lblPreviousMonth = new System.Windows.Forms.Label();
            this.lblNumberBelowRequired = new System.Windows.Forms.Label();
            this.lblNumberSamples = new System.Windows.Forms.Label();
            this.groupBoxExceeding = new System.Windows.Forms.GroupBox();
            this.gridExceeding = new ZendeLia.ReportFlexGrid();
            this.groupBoxComments = new System.Windows.Forms.GroupBox();
            this.gridComments = new ZendeLia.ReportFlexGrid();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelDistribution.SuspendLayout();
            this.groupBoxTOCCompliance.SuspendLayout();
            this.groupBoxDistribution.SuspendLayout();
            this.groupBoxExceeding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExceeding)).BeginInit();
            this.groupBoxComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComments)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelDistribution);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxExceeding);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxComments);
            this.splitContainer1.Size = new System.Drawing.Size(619, 530);
            this.splitContainer1.SplitterDistance = 170;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanelDistribution
            // 
            this.tableLayoutPanelDistribution.ColumnCount = 2;
            this.tableLayoutPanelDistribution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDistribution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDistribution.Controls.Add(this.groupBoxTOCCompliance, 1, 0);
            this.tableLayoutPanelDistribution.Controls.Add(this.groupBoxDistribution, 0, 0);
            this.tableLayoutPanelDistribution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDistribution.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDistribution.Name = "tableLayoutPanelDistribution";
            this.tableLayoutPanelDistribution.RowCount = 1;
            this.tableLayoutPanelDistribution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDistribution.Size = new System.Drawing.Size(619, 170);
            this.tableLayoutPanelDistribution.TabIndex = 4;
            // 
            // groupBoxTOCCompliance
            // 
            this.groupBoxTOCCompliance.Controls.Add(this.rdoNone);
            this.groupBoxTOCCompliance.Controls.Add(this.rdoCodeE);
            this.groupBoxTOCCompliance.Controls.Add(this.rdoCodeD);
            this.groupBoxTOCCompliance.Controls.Add(this.rdoCodeC);
            this.groupBoxTOCCompliance.Controls.Add(this.rdoCodeB);
            this.groupBoxTOCCompliance.Controls.Add(this.rdoCodeA);
            this.groupBoxTOCCompliance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTOCCompliance.Location = new System.Drawing.Point(312, 3);
            this.groupBoxTOCCompliance.Name = "groupBoxTOCCompliance";
            this.groupBoxTOCCompliance.Size = new System.Drawing.Size(304, 164);
            this.groupBoxTOCCompliance.TabIndex = 3;
            this.groupBoxTOCCompliance.TabStop = false;
            this.groupBoxTOCCompliance.Text = "Alternative TOC Compliance Criteria (ATC)";
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Location = new System.Drawing.Point(19, 134);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(51, 17);
            this.rdoNone.TabIndex = 5;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "None";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rdoCodeE
            // 
            this.rdoCodeE.AutoSize = true;
            this.rdoCodeE.Location = new System.Drawing.Point(19, 111);
            this.rdoCodeE.Name = "rdoCodeE";
            this.rdoCodeE.Size = new System.Drawing.Size(65, 17);
            this.rdoCodeE.TabIndex = 4;
            this.rdoCodeE.TabStop = true;
            this.rdoCodeE.Text = "CODE E";
            this.rdoCodeE.UseVisualStyleBackColor = true;
            this.rdoCodeE.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rdoCodeD
            // 
            this.rdoCodeD.AutoSize = true;
            this.rdoCodeD.Location = new System.Drawing.Point(19, 88);
            this.rdoCodeD.Name = "rdoCodeD";
            this.rdoCodeD.Size = new System.Drawing.Size(66, 17);
            this.rdoCodeD.TabIndex = 3;
            this.rdoCodeD.TabStop = true;
            this.rdoCodeD.Text = "CODE D";
            this.rdoCodeD.UseVisualStyleBackColor = true;
            this.rdoCodeD.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rdoCodeC
            // 
            this.rdoCodeC.AutoSize = true;
            this.rdoCodeC.Location = new System.Drawing.Point(19, 65);
            this.rdoCodeC.Name = "rdoCodeC";
            this.rdoCodeC.Size = new System.Drawing.Size(65, 17);
            this.rdoCodeC.TabIndex = 2;
            this.rdoCodeC.TabStop = true;
            this.rdoCodeC.Text = "CODE C";
            this.rdoCodeC.UseVisualStyleBackColor = true;
            this.rdoCodeC.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rdoCodeB
            // 
            this.rdoCodeB.AutoSize = true;
            this.rdoCodeB.Location = new System.Drawing.Point(19, 42);
            this.rdoCodeB.Name = "rdoCodeB";
            this.rdoCodeB.Size = new System.Drawing.Size(65, 17);
            this.rdoCodeB.TabIndex = 1;
            this.rdoCodeB.TabStop = true;
            this.rdoCodeB.Text = "CODE B";
            this.rdoCodeB.UseVisualStyleBackColor = true;
            this.rdoCodeB.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // rdoCodeA
            // 
            this.rdoCodeA.AutoSize = true;
            this.rdoCodeA.Location = new System.Drawing.Point(19, 19);
            this.rdoCodeA.Name = "rdoCodeA";
            this.rdoCodeA.Size = new System.Drawing.Size(65, 17);
            this.rdoCodeA.TabIndex = 0;
            this.rdoCodeA.TabStop = true;
            this.rdoCodeA.Text = "CODE A";
            this.rdoCodeA.UseVisualStyleBackColor = true;
            this.rdoCodeA.CheckedChanged += new System.EventHandler(this.rbEvents_CheckChanged);
            // 
            // groupBoxDistribution
            // 
            this.groupBoxDistribution.Controls.Add(this.txtPreviousMonth);
            this.groupBoxDistribution.Controls.Add(this.txtNumberBelowRequired);
            this.groupBoxDistribution.Controls.Add(this.txtNumberSamples);
            this.groupBoxDistribution.Controls.Add(this.lblPreviousMonth);
            this.groupBoxDistribution.Controls.Add(this.lblNumberBelowRequired);
            this.groupBoxDistribution.Controls.Add(this.lblNumberSamples);
            this.groupBoxDistribution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDistribution.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDistribution.Name = "groupBoxDistribution";
            this.groupBoxDistribution.Size = new System.Drawing.Size(303, 164);
            this.groupBoxDistribution.TabIndex = 2;
            this.groupBoxDistribution.TabStop = false;
            this.groupBoxDistribution.Text = "Distribution Sampliong Data";
            // 
            // txtPreviousMonth
            // 
            this.txtPreviousMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousMonth.Location = new System.Drawing.Point(222, 92);
            this.txtPreviousMonth.Name = "txtPreviousMonth";
            this.txtPreviousMonth.Size = new System.Drawing.Size(75, 20);
            this.txtPreviousMonth.TabIndex = 5;
            this.txtPreviousMonth.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtNumberBelowRequired
            // 
            this.txtNumberBelowRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumberBelowRequired.Location = new System.Drawing.Point(222, 61);
            this.txtNumberBelowRequired.Name = "txtNumberBelowRequired";
            this.txtNumberBelowRequired.Size = new System.Drawing.Size(75, 20);
            this.txtNumberBelowRequired.TabIndex = 4;
            this.txtNumberBelowRequired.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // txtNumberSamples
            // 
            this.txtNumberSamples.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumberSamples.Location = new System.Drawing.Point(222, 29);
            this.txtNumberSamples.Name = "txtNumberSamples";
            this.txtNumberSamples.Size = new System.Drawing.Size(75, 20);
            this.txtNumberSamples.TabIndex = 3;
            this.txtNumberSamples.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblPreviousMonth
            // 
            this.lblPreviousMonth.AutoSize = true;
            this.lblPreviousMonth.Location = new System.Drawing.Point(16, 95);
            this.lblPreviousMonth.Name = "lblPreviousMonth";
            this.lblPreviousMonth.Size = new System.Drawing.Size(142, 13);
            this.lblPreviousMonth.TabIndex = 2;
            this.lblPreviousMonth.Text = "Previous Month Percentage:";
            // 
            // lblNumberBelowRequired
            // 
            this.lblNumberBelowRequired.AutoSize = true;
            this.lblNumberBelowRequired.Location = new System.Drawing.Point(16, 64);
            this.lblNumberBelowRequired.Name = "lblNumberBelowRequired";
            this.lblNumberBelowRequired.Size = new System.Drawing.Size(169, 13);
            this.lblNumberBelowRequired.TabIndex = 1;
            this.lblNumberBelowRequired.Text = "Number Below Required Residual:";
            // 
            // lblNumberSamples
            // 
            this.lblNumberSamples.AutoSize = true;
            this.lblNumberSamples.Location = new System.Drawing.Point(16, 32);
            this.lblNumberSamples.Name = "lblNumberSamples";
            this.lblNumberSamples.Size = new System.Drawing.Size(148, 13);
            this.lblNumberSamples.TabIndex = 0;
            this.lblNumberSamples.Text = "Number of Samples Analyzed:";
            // 
            // groupBoxExceeding
            // 
            this.groupBoxExceeding.Controls.Add(this.gridExceeding);
            this.groupBoxExceeding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExceeding.Location = new System.Drawing.Point(232, 0);
            this.groupBoxExceeding.Name = "groupBoxExceeding";
            this.groupBoxExceeding.Size = new System.Drawing.Size(387, 356);
            this.groupBoxExceeding.TabIndex = 3;
            this.groupBoxExceeding.TabStop = false;
            this.groupBoxExceeding.Text = "Turbidity - Results Exceeding Standard";
            // 
            // gridExceeding
            // 
            this.gridExceeding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExceeding.Location = new System.Drawing.Point(3, 16);
            this.gridExceeding.Name = "gridExceeding";
            this.gridExceeding.Size = new System.Drawing.Size(381, 337);
            this.gridExceeding.TabIndex = 1;
            this.gridExceeding.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
            // 
            // groupBoxComments
            // 
            this.groupBoxComments.Controls.Add(this.gridComments);
            this.groupBoxComments.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxComments.Location = new System.Drawing.Point(0, 0);
            this.groupBoxComments.Name = "groupBoxComments";
            this.groupBoxComments.Size = new System.Drawing.Size(232, 356);
            this.groupBoxComments.TabIndex = 2;
            this.groupBoxComments.TabStop = false;
            this.groupBoxComments.Text = "Distribution - Comments";
            // 
            // gridComments
            // 
            this.gridComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridComments.Location = new System.Drawing.Point(3, 16);
            this.gridComments.Name = "gridComments";
            this.gridComments.Size = new System.Drawing.Size(226, 337);
            this.gridComments.TabIndex = 1;
            this.gridComments.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify Report Data - Ixletec SW MOR";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(619, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 1;
            // 
            // frmVerifyData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 560);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmVerifyData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Verify Report Data - Ixletec SW MOR";
            this.Load += new System.EventHandler(this.frmVerifyData_Load);
            this.Shown += new System.EventHandler(this.frmVerifyData_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelDistribution.ResumeLayout(false);
            this.groupBoxTOCCompliance.ResumeLayout(false);
            this.groupBoxTOCCompliance.PerformLayout();
            this.groupBoxDistribution.ResumeLayout(false);
            this.groupBoxDistribution.PerformLayout();
            this.groupBoxExceeding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExceeding)).EndInit();
            this.groupBoxComments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        public ZendeLia.ReportFlexGrid gridComments;
        private System.Windows.Forms.GroupBox groupBoxTOCCompliance;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoCodeE;
        private System.Windows.Forms.RadioButton rdoCodeD;
        private System.Windows.Forms.RadioButton rdoCodeC;
        private System.Windows.Forms.RadioButton rdoCodeB;
        private System.Windows.Forms.RadioButton rdoCodeA;
        private System.Windows.Forms.GroupBox groupBoxDistribution;
        private System.Windows.Forms.TextBox txtPreviousMonth;
        private System.Windows.Forms.TextBox txtNumberBelowRequired;
        private System.Windows.Forms.TextBox txtNumberSamples;
        private System.Windows.Forms.Label lblPreviousMonth;
        private System.Windows.Forms.Label lblNumberBelowRequired;
        private System.Windows.Forms.Label lblNumberSamples;
        private System.Windows.Forms.GroupBox groupBoxComments;
        private System.Windows.Forms.GroupBox groupBoxExceeding;
        public ZendeLia.ReportFlexGrid gridExceeding;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDistribution;
    }
}
