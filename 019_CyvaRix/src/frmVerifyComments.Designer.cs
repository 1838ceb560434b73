namespace CyvaRix
{
    partial class frmVerifyComments
    {
        #region Private Members
        private System.ComponentModel.IContainer components = null;
        private ZendeLia.ZendeLiaToolStrip statusBar_Main;
        public ZendeLia.ReportFlexGrid grid;        
        #endregion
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
            this.grid = new ZendeLia.ReportFlexGrid();
            this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 49);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(374, 587);
            this.grid.TabIndex = 3;
            // 
            // statusBar_Main
            // 
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Verify Comments - WV MOR 2";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(374, 49);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 2;
            // 
            // frmVerifyComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 636);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.Name = "frmVerifyComments";
            this.Text = "Verify Comments";
            this.Load += new System.EventHandler(this.frmVerifyComments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
