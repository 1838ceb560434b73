/*
 * Shows one remark per day in an editable grid and clears all remarks on confirmation. With a
 * ReportMap, it loads each field row's "C30.Remark" value as a numbered day row, and
 * SaveToReportMap writes column 1 of each grid row back to the field with the same index. Without
 * a map, it adds a save button that calls grid.SaveGridData and closes the dialog with OK. Columns
 * and rows must be added before grid.Init runs at the end of the Load handler.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZendeLia;
using combit.ListLabel20;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix {
	public partial class frmVerifyComments : Form, IReportVerifyDialog {
		private ReportMap _map;

		private bool _hasChanges = false;

		/// <summary>
		/// Gets or sets whether the report has changes
		/// </summary>
		public bool HasChanges {
			get => _hasChanges;
			set => _hasChanges = value;
		}

		/// <summary>
		/// Creates a new instance of the frmVerifyComments class.
		/// </summary>
		public frmVerifyComments() : this(null) { }

		public string reportName = "Verify Comments - Bellanex SWTR Monthly";
		
		public frmVerifyComments(ReportMap Map) {
			InitializeComponent();
			// Stays None unless btnOK_Click sets OK, so closing any other way does not report OK.
			this.DialogResult = DialogResult.None;
			_map = Map;
		}

		private void frmVerifyComments_Load(object sender, EventArgs e) {
			ToolStripButton btnClearComments = new ToolStripButton();
			btnClearComments.Name = "btnClearComments";
			btnClearComments.Image = Resources.ClearPage_16x;
			btnClearComments.ImageAlign = ContentAlignment.MiddleCenter;
			btnClearComments.Alignment = ToolStripItemAlignment.Right;
			btnClearComments.Text = "Clear Comments";
			btnClearComments.ToolTipText = "Reset all comments to blank";
			btnClearComments.Click += new EventHandler(btnClearComments_Click);
			statusBar_Main.Items.Add(btnClearComments);
			// A null map selects standalone mode: it gets a save button, and no rows are loaded
			// from a map.
			if (_map == null) {
				ToolStripButton btnOK = new ToolStripButton();
				btnOK.Name = "btnOK";
				btnOK.Image = Resources.Save_16x;
				btnOK.ImageAlign = ContentAlignment.MiddleCenter;
				btnOK.Alignment = ToolStripItemAlignment.Right;
				btnOK.ToolTipText = "Save Comments";
				btnOK.Click += new EventHandler(btnOK_Click);
				statusBar_Main.Items.Add(btnOK);
				statusBar_Main.ZendeLia_StatusText = "Verify Comments - " + reportName;
			} else {
				statusBar_Main.ZendeLia_StatusText = reportName;
				LoadFromReportMap();
			}
			statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			grid.Init();
		}

		private void btnOK_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.OK;
			grid.SaveGridData();
			this.Close();
		}

		/// <summary>
		/// Fills the table content of this dialog with the contents of a <see cref="ReportMap"/>.
		/// </summary>
		public void LoadFromReportMap() {
			if (_map != null) {
				// New rows are turned off, so the grid keeps one row per field and row i matches
				// field i when saving.
				grid.AllowNewRows = false;
				grid.HasGroupHeaders = false;
				grid.AddColumn(new GridColumn(0, true, "Day", ReportFlexGrid.ColumnType.String, null, 30));
				// The remarks column fills the remaining width. For example, a width of 609 with a
				// 17-pixel scroll bar gives 609 - 63 - 17 = 529.
				var remarksColumnWidth = grid.ClientSize.Width - 63 - SystemInformation.VerticalScrollBarWidth;
				grid.AddColumn(new GridColumn(1, false, "Remarks", ReportFlexGrid.ColumnType.String, null, remarksColumnWidth));
				for (var i = 0; i < _map.GetFieldCount(); i++) {
					var fieldRow = _map.GetFieldRow(i);
					// Days are numbered from 1, so field index 0 shows as day "1".
					grid.AddDataRow(new object[] {(i + 1).ToString(), fieldRow.GetItemByName("C30.Remark").Value});
				}
			}
		}

		/// <summary>
		/// Saves the content of this dialog to the <see cref="ReportMap"/>.
		/// </summary>
		public void SaveToReportMap() {
			if (_map != null) {
				grid.SaveGridData();
				for (var i = 0; i < grid.GridData.Count; i++) {
					try {
						// A row whose value cannot be set is skipped without stopping the loop, so
						// later rows are still written.
						_map.SetFieldValue(i, "C30.Remark", grid.GridData[i][1] as string);
					} catch {}
				}
			}
		}

		private void btnClearComments_Click(object sender, EventArgs e) {
			if (ZendeLiaMessageBox.Show(
					"Are you sure you want to clear all comments?",
					"Confirm Clear Comments",
					MessageBoxButtons.YesNo
				) == DialogResult.Yes) {
				for (var i = 0; i < grid.GridData.Count; i++) {
					// Only the Remarks column is blanked; the Day numbers stay.
					grid.GridData[i][1] = "";
				}
				grid.Init();
			}
		}

	}
}
