namespace ZendeLia
{
	partial class frmDataView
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
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if (zendeLiaDataGrid != null)
				{
					zendeLiaDataGrid.Dispose();
				}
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
			ZendeLia.DataViewColumns dataViewColumns1 = new ZendeLia.DataViewColumns();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataView));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel_Count = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel_Sum = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel_Avg = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel_Max = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel_Min = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel_GMean = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel_StdDev = new System.Windows.Forms.ToolStripStatusLabel();
			this.zendeLiaDataGrid = new ZendeLia.ZendeLiaDataGrid();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zendeLiaDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel_Count,
            this.statusLabel_Sum,
            this.statusLabel_Avg,
            this.statusLabel_Max,
            this.statusLabel_Min,
            this.statusLabel_GMean,
            this.statusLabel_StdDev});
			this.statusStrip.Location = new System.Drawing.Point(0, 340);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(584, 22);
			this.statusStrip.TabIndex = 1;
			// 
			// statusLabel_Count
			// 
			this.statusLabel_Count.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_Count.Name = "statusLabel_Count";
			this.statusLabel_Count.Size = new System.Drawing.Size(43, 17);
			this.statusLabel_Count.Text = "Count:";
			this.statusLabel_Count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusLabel_Sum
			// 
			this.statusLabel_Sum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_Sum.Name = "statusLabel_Sum";
			this.statusLabel_Sum.Size = new System.Drawing.Size(34, 17);
			this.statusLabel_Sum.Text = "Sum:";
			this.statusLabel_Sum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusLabel_Avg
			// 
			this.statusLabel_Avg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_Avg.Name = "statusLabel_Avg";
			this.statusLabel_Avg.Size = new System.Drawing.Size(31, 17);
			this.statusLabel_Avg.Text = "Avg:";
			this.statusLabel_Avg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusLabel_Max
			// 
			this.statusLabel_Max.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_Max.Name = "statusLabel_Max";
			this.statusLabel_Max.Size = new System.Drawing.Size(32, 17);
			this.statusLabel_Max.Text = "Max:";
			this.statusLabel_Max.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusLabel_Min
			// 
			this.statusLabel_Min.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_Min.Name = "statusLabel_Min";
			this.statusLabel_Min.Size = new System.Drawing.Size(31, 17);
			this.statusLabel_Min.Text = "Min:";
			this.statusLabel_Min.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusLabel_GMean
			// 
			this.statusLabel_GMean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_GMean.Name = "statusLabel_GMean";
			this.statusLabel_GMean.Size = new System.Drawing.Size(48, 17);
			this.statusLabel_GMean.Text = "GMean:";
			this.statusLabel_GMean.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusLabel_StdDev
			// 
			this.statusLabel_StdDev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel_StdDev.Name = "statusLabel_StdDev";
			this.statusLabel_StdDev.Size = new System.Drawing.Size(47, 17);
			this.statusLabel_StdDev.Text = "StdDev:";
			this.statusLabel_StdDev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// zendeLiaDataGrid
			// 
			this.zendeLiaDataGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.zendeLiaDataGrid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
			this.zendeLiaDataGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			this.zendeLiaDataGrid.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			this.zendeLiaDataGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.zendeLiaDataGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.zendeLiaDataGrid.AutoGenerateColumns = false;
			this.zendeLiaDataGrid.CaptionForeColor = System.Drawing.Color.Black;
			this.zendeLiaDataGrid.CaptionHeight = 100;
			this.zendeLiaDataGrid.CellZoom = false;
			this.zendeLiaDataGrid.ChangingRangeType = false;
			this.zendeLiaDataGrid.ColumnInfo = "0,0,0,0,0,95,Columns:";
			this.zendeLiaDataGrid.DataForeColor = System.Drawing.Color.Black;
			this.zendeLiaDataGrid.DataList = null;
			this.zendeLiaDataGrid.DataViewID = -1;
			this.zendeLiaDataGrid.DataViewName = null;
			this.zendeLiaDataGrid.DateForeColor = System.Drawing.Color.Black;
			this.zendeLiaDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zendeLiaDataGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.zendeLiaDataGrid.DVColumns = dataViewColumns1;
			this.zendeLiaDataGrid.DVDisplayRangeIndex = 2;
			this.zendeLiaDataGrid.DVStartOffset = ZendeLia.DVStartupOffset.CurrentPeriod;
			this.zendeLiaDataGrid.FacDir = null;
			this.zendeLiaDataGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.zendeLiaDataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.zendeLiaDataGrid.GroupHeaderForeColor = System.Drawing.Color.Black;
			this.zendeLiaDataGrid.GroupHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("zendeLiaDataGrid.GroupHeaders")));
			this.zendeLiaDataGrid.HideLimitCellIcon = false;
			this.zendeLiaDataGrid.HideQuickNoteCellIcon = false;
			this.zendeLiaDataGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.zendeLiaDataGrid.InfoCellFontColor = System.Drawing.Color.Black;
			this.zendeLiaDataGrid.IsDirty = false;
			this.zendeLiaDataGrid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.zendeLiaDataGrid.Location = new System.Drawing.Point(0, 0);
			this.zendeLiaDataGrid.Name = "zendeLiaDataGrid";
			this.zendeLiaDataGrid.OverLimitForeColor = System.Drawing.Color.Red;
			this.zendeLiaDataGrid.QuickNoteForeColor = System.Drawing.Color.Red;
			this.zendeLiaDataGrid.Rows.Count = 0;
			this.zendeLiaDataGrid.Rows.DefaultSize = 19;
			this.zendeLiaDataGrid.Rows.Fixed = 0;
			this.zendeLiaDataGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(2));
			this.zendeLiaDataGrid.Size = new System.Drawing.Size(584, 340);
			this.zendeLiaDataGrid.StyleInfo = resources.GetString("zendeLiaDataGrid.StyleInfo");
			this.zendeLiaDataGrid.TabIndex = 0;
			this.zendeLiaDataGrid.VisualStyle = ((C1.Win.C1FlexGrid.VisualStyle)(2));
			// 
			// frmDataView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 362);
			this.Controls.Add(this.zendeLiaDataGrid);
			this.Controls.Add(this.statusStrip);
			this.DoubleBuffered = true;
			this.KeyPreview = true;
			this.Name = "frmDataView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "DataView";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataView_FormClosing);
			this.Load += new System.EventHandler(this.frmDataView_Load);
			this.Shown += new System.EventHandler(this.frmDataView_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zendeLiaDataGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public ZendeLiaDataGrid zendeLiaDataGrid;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_Count;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_Sum;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_Avg;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_Max;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_Min;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_GMean;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel_StdDev;
	}
}
