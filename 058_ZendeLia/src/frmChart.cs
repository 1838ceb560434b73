/*
 * Hosts one ZendeLiaChart in a maximized MDI child and passes the main window's commands (refresh,
 * zoom reset, copy, print, properties, save) through to it, each guarded by a null check on the
 * chart. The chart is created in the constructor and its SaveChartRequested event is routed to
 * SaveChartAs. It is first refreshed once the form is shown. Save results and property edits feed
 * UpdateTitleBarText, which shows an asterisk while changes are unsaved.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using DevExpress.XtraCharts.Native;
using ZendeLia.Properties;
using ZendeLia;

namespace ZendeLia
{
	/// <summary>
	/// Child window holding one ZendeLiaChart. It asks before closing while the chart is Dirty.
	/// </summary>
	public class frmChart : ZendeLiaForm
	{
		private ZendeLiaChart _chart;

		private IContainer components;

		private Panel chartPanel;

		public ZendeLiaChart Chart => this._chart;

		public frmChart() : this(-1)
		{
		}

		public frmChart(int ChartID)
		{
			this.InitializeComponent();
			this.AllowEscape = false;
			base.WindowState = FormWindowState.Maximized;
			this._chart = new ZendeLiaChart(ChartID, null);
			this.chartPanel.Controls.Add(this._chart);
			// Lets the chart itself ask for a save-as, handled like the menu command so the
			// caption is updated as well.
			this._chart.SaveChartRequested += this.SaveChartAs;
		}

		private void frmChart_Load(object sender, EventArgs e)
		{
			base.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("chart"));
			this.help.SetHelpKeyword(this, "Chart2D.htm");
		}

		private void frmChart_Shown(object sender, EventArgs e)
		{
			if (this._chart != null)
			{
				this._chart.RefreshChart();
			}
		}

		/// <summary>
		/// Yes closes only when SaveChart reports success, so a failed or abandoned save keeps the
		/// window open; No falls through and closes without saving.
		/// </summary>
		private void frmChart_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._chart != null && this._chart.Dirty)
			{
				string text = "Changes to this chart have not been saved.\nDo you want to save them now?";
				switch (ZendeLiaMessageBox.Show(this, "Chart has unsaved changes.", text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
				{
				case DialogResult.Cancel:
					e.Cancel = true;
					break;
				case DialogResult.Yes:
					if (!this.SaveChart())
					{
						e.Cancel = true;
						break;
					}
					break;
				}
			}
		}

		private void frmChart_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The caption is the chart name, or "untitled" when the name is null or empty, plus "*"
		/// when IsDirty; a chart named Flow with unsaved edits shows "Flow*".
		/// </summary>
		private void UpdateTitleBarText(bool IsDirty)
		{
			if (this._chart != null)
			{
				base.Text = (string.IsNullOrEmpty(this._chart.ChartName) ? "untitled" : this._chart.ChartName);
				if (IsDirty)
				{
					this.Text += "*";
				}
			}
		}

		public void ShowProperties(bool Advanced)
		{
			// Only when the properties dialog returns true are the parent's dates and display
			// range menu rebuilt from the chart and the chart redrawn.
			if (this._chart != null && this._chart.ShowProperties(Advanced))
			{
				if (base.MdiParent != null)
				{
					((frmChartsMain)base.MdiParent).SetDates(this._chart.StartDate, this._chart.EndDate);
					((frmChartsMain)base.MdiParent).CreateDisplayRangeMenu(this._chart.ChartDataType);
				}
				this.UpdateTitleBarText(this._chart.Dirty);
				this.RefreshChart();
			}
		}

		public bool SaveChart()
		{
			if (this._chart != null)
			{
				bool result = this._chart.SaveChart();
				// The asterisk is shown when the save fails, since the changes are still unsaved.
				this.UpdateTitleBarText(!result);
				return result;
			}
			return false;
		}

		public void SaveChartAs()
		{
			if (this._chart != null)
			{
				this.UpdateTitleBarText(!this._chart.SaveChartAs());
			}
		}

		public void RefreshChart()
		{
			if (this._chart != null)
			{
				this._chart.RefreshChart();
			}
		}

		public void ResetZoom()
		{
			if (this._chart != null)
			{
				this._chart.ResetZoom();
			}
		}

		public void CopyAsImage()
		{
			if (this._chart != null)
			{
				this._chart.CopyAsImage();
			}
		}

		public void CopyAsData()
		{
			if (this._chart != null)
			{
				this._chart.CopyAsData();
			}
		}

		public void PrintChart(bool Preview)
		{
			if (this._chart != null)
			{
				this._chart.PrintChart(Preview);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.chartPanel = new Panel();
			base.SuspendLayout();
			// 
			// chartPanel
			// 
			this.chartPanel.Dock = DockStyle.Fill;
			this.chartPanel.Location = new Point(0, 0);
			this.chartPanel.Margin = new Padding(0);
			this.chartPanel.Name = "chartPanel";
			this.chartPanel.Size = new Size(484, 362);
			this.chartPanel.TabIndex = 0;
			// 
			// frmChart
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 362);
			this.Controls.Add(this.chartPanel);
			this.KeyPreview = true;
			this.Name = "frmChart";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "frmChart2D";
			this.FormClosing += new FormClosingEventHandler(this.frmChart_FormClosing);
			this.Load += new EventHandler(this.frmChart_Load);
			this.Shown += new EventHandler(this.frmChart_Shown);
			this.Resize += new EventHandler(this.frmChart_Resize);
			base.ResumeLayout(false);
		}
	}
}
