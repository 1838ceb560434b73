namespace ZendeLia
{
    partial class frmCalcOrder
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
            this.toolStrip = new ZendeLiaToolStrip();
            this.zendeLiaReorderControl = new ZendeLiaReorderControl();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Set calculation order of formulas by clicking and dragging rows";
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(7);
            this.toolStrip.Size = new System.Drawing.Size(584, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "zendeLiaToolStrip1";
            // 
            // zendeLiaReorderControl
            // 
            this.zendeLiaReorderControl.AllowAllFacilities = false;
            this.zendeLiaReorderControl.AllowFacChange = true;
            this.zendeLiaReorderControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zendeLiaReorderControl.CellHeight = 40;
            this.zendeLiaReorderControl.CellSpacing = 10;
            this.zendeLiaReorderControl.CellWidth = 541;
            this.zendeLiaReorderControl.FacName = "";
            this.zendeLiaReorderControl.HotBackColor = System.Drawing.Color.Empty;
            this.zendeLiaReorderControl.HotBorderColor = System.Drawing.Color.Silver;
            this.zendeLiaReorderControl.HotForeColor = System.Drawing.Color.Empty;
            this.zendeLiaReorderControl.Location = new System.Drawing.Point(0, 31);
            this.zendeLiaReorderControl.MovingTileOpacity = 1D;
            this.zendeLiaReorderControl.Name = "zendeLiaReorderControl";
            this.zendeLiaReorderControl.ShowFacilityDropDown = true;
            this.zendeLiaReorderControl.ShowFind = true;
            this.zendeLiaReorderControl.ShowToolStrip = true;
            this.zendeLiaReorderControl.ShowUpDown = true;
            this.zendeLiaReorderControl.Size = new System.Drawing.Size(584, 318);
            this.zendeLiaReorderControl.TabIndex = 1;
            this.zendeLiaReorderControl.TileBackColor = System.Drawing.Color.White;
            this.zendeLiaReorderControl.TileBackColorAlt = System.Drawing.Color.FromArgb(198, 217, 243);
            this.zendeLiaReorderControl.TileBorderColor = System.Drawing.Color.DarkBlue;
            this.zendeLiaReorderControl.TileDisplayLines = 2;
            this.zendeLiaReorderControl.TileDynamicWidth = true;
            this.zendeLiaReorderControl.TileForeColor = System.Drawing.Color.Black;
            this.zendeLiaReorderControl.TileSelectedColor = System.Drawing.Color.FromArgb(92, 150, 231);
            this.zendeLiaReorderControl.TileStriping = true;
            this.zendeLiaReorderControl.ReloadTiles += new System.EventHandler(this.zendeLiaReorderControl_ReloadTiles);
            this.zendeLiaReorderControl.Save += new System.EventHandler<ZendeLiaReorderSaveEventArgs>(this.zendeLiaReorderControl_Save);
            this.zendeLiaReorderControl.TileDisplayDetailsClick += new System.EventHandler<ZendeLiaReorderEventArgs>(this.zendeLiaReorderControl_TileDisplayDetailsClick);
            this.zendeLiaReorderControl.TileDoubleClick += new System.EventHandler<ZendeLiaReorderEventArgs>(this.zendeLiaReorderControl_TileDoubleClick);
            this.zendeLiaReorderControl.TileEditClick += new System.EventHandler<ZendeLiaReorderEventArgs>(this.zendeLiaReorderControl_TileEditClick);
            // 
            // frmCalcOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.zendeLiaReorderControl);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmCalcOrder";
            this.Text = "Calculation Order";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCalcOrder_FormClosing);
            this.Load += new System.EventHandler(this.frmCalcOrder_Load);
            this.Shown += new System.EventHandler(this.frmCalcOrder_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZendeLiaToolStrip toolStrip;
        private ZendeLiaReorderControl zendeLiaReorderControl;
    }
}
