namespace CyvaRix
{
    partial class frmVerifyChecks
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
            this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
            this.chkbxAttachment = new System.Windows.Forms.CheckBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Edit comments and press OK";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(296, 30);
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
            this.movablePanel1.Size = new System.Drawing.Size(296, 139);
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
            this.movableTableLayout1.Controls.Add(this.chkbxNoDischarge, 3, 1);
            this.movableTableLayout1.Controls.Add(this.chkbxAttachment, 3, 2);
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 5;
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(296, 139);
            this.movableTableLayout1.TabIndex = 0;
            // 
            // chkbxNoDischarge
            // 
            this.chkbxNoDischarge.AutoSize = true;
            this.chkbxNoDischarge.Location = new System.Drawing.Point(33, 13);
            this.chkbxNoDischarge.Name = "chkbxNoDischarge";
            this.chkbxNoDischarge.Size = new System.Drawing.Size(195, 17);
            this.chkbxNoDischarge.TabIndex = 0;
            this.chkbxNoDischarge.Text = "No Discharge this Monitoring Period";
            this.chkbxNoDischarge.UseVisualStyleBackColor = true;
            // 
            // chkbxAttachment
            // 
            this.chkbxAttachment.AutoSize = true;
            this.chkbxAttachment.Location = new System.Drawing.Point(33, 43);
            this.chkbxAttachment.Name = "chkbxAttachment";
            this.chkbxAttachment.Size = new System.Drawing.Size(208, 17);
            this.chkbxAttachment.TabIndex = 1;
            this.chkbxAttachment.Text = "Monitoring Report Comments Attached";
            this.chkbxAttachment.UseVisualStyleBackColor = true;
            // 
            // frmVerifyChecks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 169);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyChecks";
            this.Text = "Verify Comments";
            this.Load += new System.EventHandler(this.frmVerifyChecks_Load);
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.CheckBox chkbxNoDischarge;
        private System.Windows.Forms.CheckBox chkbxAttachment;
        #endregion
    }
}
