namespace ZendeLia {
    partial class frmRenameTab {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
            this.lblNewName = new System.Windows.Forms.Label();
            this.atbNewName = new ZendeLia.ZendeLiaTextBox();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Provide a new name for the tab";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point( 0, 0 );
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding( 7 );
            this.statusBar_Main.Size = new System.Drawing.Size( 295, 49 );
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.AutoSize = true;
            this.movablePanel1.Controls.Add( this.movableTableLayout1 );
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point( 0, 49 );
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size( 295, 27 );
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // movableTableLayout1
            // 
            this.movableTableLayout1.AutoSize = true;
            this.movableTableLayout1.ColumnCount = 5;
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.movableTableLayout1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            this.movableTableLayout1.Controls.Add( this.lblNewName, 1, 1 );
            this.movableTableLayout1.Controls.Add( this.atbNewName, 2, 1 );
            this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point( 0, 0 );
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 4;
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 10F ) );
            this.movableTableLayout1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.movableTableLayout1.Size = new System.Drawing.Size( 295, 27 );
            this.movableTableLayout1.TabIndex = 0;
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNewName.Location = new System.Drawing.Point( 13, 10 );
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Size = new System.Drawing.Size( 63, 26 );
            this.lblNewName.TabIndex = 0;
            this.lblNewName.Text = "New Name:";
            this.lblNewName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // atbNewName
            // 
            this.atbNewName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atbNewName.Location = new System.Drawing.Point( 82, 13 );
            this.atbNewName.Name = "atbNewName";
            this.atbNewName.Size = new System.Drawing.Size( 200, 20 );
            this.atbNewName.TabIndex = 1;
            // 
            // frmRenameTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size( 295, 76 );
            this.Controls.Add( this.movablePanel1 );
            this.Controls.Add( this.statusBar_Main );
            this.KeyPreview = true;
            this.Name = "frmRenameTab";
            this.Text = "Rename Tab";
            this.Load += new System.EventHandler( this.frmRenameTab_Load );
            this.movablePanel1.ResumeLayout( false );
            this.movablePanel1.PerformLayout();
            this.movableTableLayout1.ResumeLayout( false );
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private System.Windows.Forms.Label lblNewName;
        private ZendeLiaTextBox atbNewName;
    }
}
