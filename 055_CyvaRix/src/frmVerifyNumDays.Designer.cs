namespace CyvaRix
{
    partial class frmVerifyNumDays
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
            this.lblSamplesTaken = new System.Windows.Forms.Label();
            this.grid = new ZendeLia.ReportFlexGrid();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtNumDays = new System.Windows.Forms.TextBox();
            this.checkBoxSamplesTaken = new System.Windows.Forms.CheckBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit Water Purchases/Sales";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(535, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 49);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(535, 463);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.ColumnCount = 7;
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblSamplesTaken, 4, 1);
            this.movableTableLayout1.Controls.Add(this.grid, 1, 3);
            this.movableTableLayout1.Controls.Add(this.lblComments, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtNumDays, 2, 2);
            this.movableTableLayout1.Controls.Add(this.checkBoxSamplesTaken, 5, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 5;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(535, 463);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblSamplesTaken
            // 
            this.lblSamplesTaken.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblSamplesTaken, 2);
            this.lblSamplesTaken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSamplesTaken.Location = new System.Drawing.Point(182, 10);
            this.lblSamplesTaken.Name = "lblSamplesTaken";
            this.lblSamplesTaken.Size = new System.Drawing.Size(340, 13);
            this.lblSamplesTaken.TabIndex = 3;
            this.lblSamplesTaken.Text = "Were samples taken each day of operation?";
            this.lblSamplesTaken.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grid
            // 
            this.movableTableLayout1.SetColumnSpan(this.grid, 5);
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(13, 52);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(509, 398);
            this.grid.TabIndex = 2;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblComments, 2);
            this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComments.Location = new System.Drawing.Point(13, 10);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(143, 13);
            this.lblComments.TabIndex = 0;
            this.lblComments.Text = "Number of days of operation:";
            this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNumDays
            // 
            this.txtNumDays.AcceptsReturn = true;
            this.txtNumDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNumDays.Location = new System.Drawing.Point(33, 26);
            this.txtNumDays.Name = "txtNumDays";
            this.txtNumDays.Size = new System.Drawing.Size(123, 20);
            this.txtNumDays.TabIndex = 1;
            this.txtNumDays.TextChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // checkBoxSamplesTaken
            // 
            this.checkBoxSamplesTaken.AutoSize = true;
            this.checkBoxSamplesTaken.Location = new System.Drawing.Point(202, 26);
            this.checkBoxSamplesTaken.Name = "checkBoxSamplesTaken";
            this.checkBoxSamplesTaken.Size = new System.Drawing.Size(44, 17);
            this.checkBoxSamplesTaken.TabIndex = 4;
            this.checkBoxSamplesTaken.Text = "Yes";
            this.checkBoxSamplesTaken.UseVisualStyleBackColor = true;
            this.checkBoxSamplesTaken.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // frmVerifyNumDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 512);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyNumDays";
            this.Text = "Verify Number of Days";
            this.Load += new System.EventHandler(this.frmVerifyNumDays_Load);
            this.Shown += new System.EventHandler(this.frmVerifyNumDays_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtNumDays;
        private System.Windows.Forms.Label lblSamplesTaken;
        private ZendeLia.ReportFlexGrid grid;
        private System.Windows.Forms.CheckBox checkBoxSamplesTaken;
    }
}
