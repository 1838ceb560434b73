namespace ZendeLia
{
    partial class ReportFlexGrid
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFlexGrid));
            this.Grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearCellContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.Grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this.Grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.Grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Both;
            this.Grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.Grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.Rows.DefaultSize = 19;
            this.Grid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.Grid.ShowCursor = true;
            this.Grid.Size = new System.Drawing.Size(354, 419);
            this.Grid.StyleInfo = resources.GetString("Grid.StyleInfo");
            this.Grid.TabIndex = 0;
            this.Grid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.Grid_CellButtonClick);
            this.Grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Grid_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearCellContentsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 26);
            // 
            // clearCellContentsToolStripMenuItem
            // 
            this.clearCellContentsToolStripMenuItem.Name = "clearCellContentsToolStripMenuItem";
            this.clearCellContentsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearCellContentsToolStripMenuItem.Text = "Clear Cell Contents";
            this.clearCellContentsToolStripMenuItem.Click += new System.EventHandler(this.clearCellContentsToolStripMenuItem_Click);
            // 
            // ReportFlexGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Name = "ReportFlexGrid";
            this.Size = new System.Drawing.Size(354, 419);
            this.EnabledChanged += new System.EventHandler(this.ReportFlexGrid_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public C1.Win.C1FlexGrid.C1FlexGrid Grid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearCellContentsToolStripMenuItem;
    }
}
