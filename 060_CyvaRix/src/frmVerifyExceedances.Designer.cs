namespace CyvaRix
{
    partial class frmVerifyExceedances
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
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
            this.grid = new ZendeLia.ReportFlexGrid();
            this.movablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Enter required information for each MRDL Exceedance.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(687, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Controls.Add(this.grid);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 49);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(687, 281);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(687, 281);
            this.grid.TabIndex = 0;
            this.grid.GridDataChanged += new System.EventHandler<ZendeLia.GridCellChangedEventArgs>(this.grid_GridDataChanged);
            // 
            // frmVerifyExceedances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 330);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyExceedances";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit MRDL Exceedances";
            this.Load += new System.EventHandler(this.frmVerifyExceedances_Load);
            this.Shown += new System.EventHandler(this.frmVerifyExceedances_Shown);
            this.movablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        private ZendeLia.MovablePanel movablePanel1;
        private ZendeLia.ReportFlexGrid grid;
    }
}
