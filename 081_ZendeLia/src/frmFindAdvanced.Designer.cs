namespace ZendeLia
{
    partial class frmFindAdvanced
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
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblDataValue = new System.Windows.Forms.Label();
            this.txtDataValue = new System.Windows.Forms.TextBox();
            this.rbCurrentColumn = new System.Windows.Forms.RadioButton();
            this.rbEntireDV = new System.Windows.Forms.RadioButton();
            this.chkbxCurrentPeriodOnly = new System.Windows.Forms.CheckBox();
            this.rbPrevious = new System.Windows.Forms.RadioButton();
            this.rbNext = new System.Windows.Forms.RadioButton();
            this.grpbxScope = new System.Windows.Forms.GroupBox();
            this.grpbxDirection = new System.Windows.Forms.GroupBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.grpbxScope.SuspendLayout();
            this.grpbxDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Find data using the options below";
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
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(284, 257);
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
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Controls.Add(this.lblDataValue, 1, 1);
            this.movableTableLayout1.Controls.Add(this.txtDataValue, 4, 1);
            this.movableTableLayout1.Controls.Add(this.grpbxScope, 1, 3);
            this.movableTableLayout1.Controls.Add(this.grpbxDirection, 1, 8);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 13;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(284, 257);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblDataValue
            // 
            this.lblDataValue.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.lblDataValue, 3);
            this.lblDataValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataValue.Location = new System.Drawing.Point(13, 10);
            this.lblDataValue.Name = "lblDataValue";
            this.lblDataValue.Size = new System.Drawing.Size(74, 26);
            this.lblDataValue.TabIndex = 0;
            this.lblDataValue.Text = "Data Value:";
            this.lblDataValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDataValue
            // 
            this.txtDataValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDataValue.Location = new System.Drawing.Point(93, 13);
            this.txtDataValue.Name = "txtDataValue";
            this.txtDataValue.Size = new System.Drawing.Size(100, 20);
            this.txtDataValue.TabIndex = 1;
            // 
            // rbCurrentColumn
            // 
            this.rbCurrentColumn.AutoSize = true;
            this.rbCurrentColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCurrentColumn.Location = new System.Drawing.Point(20, 19);
            this.rbCurrentColumn.Name = "rbCurrentColumn";
            this.rbCurrentColumn.Size = new System.Drawing.Size(97, 17);
            this.rbCurrentColumn.TabIndex = 3;
            this.rbCurrentColumn.TabStop = true;
            this.rbCurrentColumn.Text = "Current Column";
            this.rbCurrentColumn.UseVisualStyleBackColor = true;
            // 
            // rbEntireDV
            // 
            this.rbEntireDV.AutoSize = true;
            this.rbEntireDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbEntireDV.Location = new System.Drawing.Point(20, 42);
            this.rbEntireDV.Name = "rbEntireDV";
            this.rbEntireDV.Size = new System.Drawing.Size(101, 17);
            this.rbEntireDV.TabIndex = 4;
            this.rbEntireDV.Text = "Entire DataView";
            this.rbEntireDV.UseVisualStyleBackColor = true;
            // 
            // chkbxCurrentPeriodOnly
            // 
            this.chkbxCurrentPeriodOnly.AutoSize = true;
            this.chkbxCurrentPeriodOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxCurrentPeriodOnly.Location = new System.Drawing.Point(20, 65);
            this.chkbxCurrentPeriodOnly.Name = "chkbxCurrentPeriodOnly";
            this.chkbxCurrentPeriodOnly.Size = new System.Drawing.Size(117, 17);
            this.chkbxCurrentPeriodOnly.TabIndex = 5;
            this.chkbxCurrentPeriodOnly.Text = "Current Period Only";
            this.chkbxCurrentPeriodOnly.UseVisualStyleBackColor = true;
            // 
            // rbPrevious
            // 
            this.rbPrevious.AutoSize = true;
            this.rbPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPrevious.Location = new System.Drawing.Point(20, 19);
            this.rbPrevious.Name = "rbPrevious";
            this.rbPrevious.Size = new System.Drawing.Size(66, 17);
            this.rbPrevious.TabIndex = 7;
            this.rbPrevious.TabStop = true;
            this.rbPrevious.Text = "Previous";
            this.rbPrevious.UseVisualStyleBackColor = true;
            // 
            // rbNext
            // 
            this.rbNext.AutoSize = true;
            this.rbNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNext.Location = new System.Drawing.Point(20, 42);
            this.rbNext.Name = "rbNext";
            this.rbNext.Size = new System.Drawing.Size(47, 17);
            this.rbNext.TabIndex = 8;
            this.rbNext.Text = "Next";
            this.rbNext.UseVisualStyleBackColor = true;
            // 
            // grpbxScope
            // 
            this.grpbxScope.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.grpbxScope, 4);
            this.grpbxScope.Controls.Add(this.rbCurrentColumn);
            this.grpbxScope.Controls.Add(this.chkbxCurrentPeriodOnly);
            this.grpbxScope.Controls.Add(this.rbEntireDV);
            this.grpbxScope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxScope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxScope.Location = new System.Drawing.Point(13, 49);
            this.grpbxScope.Name = "grpbxScope";
            this.grpbxScope.Size = new System.Drawing.Size(180, 101);
            this.grpbxScope.TabIndex = 9;
            this.grpbxScope.TabStop = false;
            this.grpbxScope.Text = "Scope";
            // 
            // grpbxDirection
            // 
            this.grpbxDirection.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.grpbxDirection, 4);
            this.grpbxDirection.Controls.Add(this.rbPrevious);
            this.grpbxDirection.Controls.Add(this.rbNext);
            this.grpbxDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbxDirection.Location = new System.Drawing.Point(13, 166);
            this.grpbxDirection.Name = "grpbxDirection";
            this.grpbxDirection.Size = new System.Drawing.Size(180, 78);
            this.grpbxDirection.TabIndex = 10;
            this.grpbxDirection.TabStop = false;
            this.grpbxDirection.Text = "Direction";
            // 
            // frmFindAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 287);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmFind";
            this.Text = "Find Data";
            this.Load += new System.EventHandler(this.frmFind_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.grpbxScope.ResumeLayout(false);
            this.grpbxScope.PerformLayout();
            this.grpbxDirection.ResumeLayout(false);
            this.grpbxDirection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblDataValue;
        private System.Windows.Forms.TextBox txtDataValue;
        private System.Windows.Forms.RadioButton rbCurrentColumn;
        private System.Windows.Forms.RadioButton rbEntireDV;
        private System.Windows.Forms.CheckBox chkbxCurrentPeriodOnly;
        private System.Windows.Forms.RadioButton rbPrevious;
        private System.Windows.Forms.RadioButton rbNext;
        private System.Windows.Forms.GroupBox grpbxScope;
        private System.Windows.Forms.GroupBox grpbxDirection;
    }
}
