/*
 * Edits the series of a chart. A grid lists one row per series, and its hidden Index column
 * mirrors each series' position in chart.Series. The properties panel edits whichever series is
 * focused. Load fills the view-type and formula lists and builds the grid's table. Focusing a row,
 * from the grid or by clicking the chart, copies that series into the editors; the editor handlers
 * then write changes back to _currentSeries. Add, duplicate, remove and move keep the Index values
 * and the chart's series order in step, and a removal also renumbers the axis constant lines and
 * strips.
 */
using DevExpress.Data;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZendeLia
{
	public class SeriesWizardPage : DevExpress.XtraCharts.Wizard.WizardControlBase
	{
		/// <summary>
		/// Share of the page width, from 0 to 100, given to the chart panel. Load applies it and
		/// splitContainer_SplitterMoved updates it.
		/// </summary>
		public double SplitterPercentage
		{
			get { return _splitterPercentage; }
			set { _splitterPercentage = value; }
		}
		/// <summary>
		/// With the designer width of 725 pixels, the default of 43 places the splitter at 311
		/// pixels.
		/// </summary>
		private double _splitterPercentage = 43d;
		/// <summary>
		/// Holds one small icon per listed view type; each cmbViewType item refers to its icon by
		/// index in this collection.
		/// </summary>
		private DevExpress.Utils.ImageCollection _smallImages = new DevExpress.Utils.ImageCollection();
		/// <summary>
		/// Series being edited. It is set each time a focused row loads with an open Sql
		/// connection, and the editor handlers that check it do nothing while it is null.
		/// </summary>
		private ZendeLiaSeries _currentSeries = null;
		/// <summary>
		/// True while gridView_FocusedRowChanged copies series values into the editors, so that
		/// txtSeriesName_TextChanged does not write those values straight back.
		/// </summary>
		private bool _isSelecting = false;

		public SeriesWizardPage()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		private void SeriesWizardPage_Load(object sender, EventArgs e)
		{
			//	Load the view types
		    cmbViewType.Properties.Items.Clear();
			// Every ViewType is listed except the fixed set skipped below. Each kept type gets a
			// temporary Series only so its view's small icon can be fetched.
			foreach (ViewType viewType in Enum.GetValues(typeof(ViewType)))
				switch (viewType)
				{
					case ViewType.ScatterLine:
					case ViewType.Stock:
					case ViewType.CandleStick:
					case ViewType.RadarRangeArea:
						continue;
					default:
						if (viewType == ViewType.ScatterRadarLine || viewType == ViewType.PolarPoint ||
                            viewType == ViewType.PolarLine || viewType == ViewType.PolarArea ||
                            viewType == ViewType.PolarRangeArea || viewType == ViewType.ScatterPolarLine ||
                            viewType == ViewType.RangeBar || viewType == ViewType.SideBySideRangeBar ||
                            viewType == ViewType.RangeArea || viewType == ViewType.RangeArea3D ||
                            viewType == ViewType.Gantt || viewType == ViewType.SideBySideGantt)
							continue;

						// The temporary series is disposed once its icon has been taken; only its
						// View is used.
						using (Series series = new Series(viewType.ToString(), viewType))
						{
							Image image = DevExpress.XtraCharts.Native.ImageResourcesUtils.GetImageFromResources(series.View, DevExpress.XtraCharts.Native.SeriesViewImageType.Small);
							_smallImages.AddImage(image);
							// The item's value is the ViewType itself, which
							// gridView_FocusedRowChanged and cmbViewType_SelectedIndexChanged rely
							// on for lookup and casting.
							cmbViewType.Properties.Items.Add(DevExpress.XtraCharts.Native.SeriesViewFactory.GetStringID(viewType), viewType, _smallImages.Images.IndexOf(image));
						}
						break;
				}
			cmbViewType.Properties.SmallImages = _smallImages;
			cmbViewType.Properties.Sorted = true;

			//	Populate the stock formula combo box
			cmbFormula.Properties.Items.Clear();
			foreach (string formula in GlobalVars.ChartStockFormulaNames)
				cmbFormula.Properties.Items.Add(formula);
			// The handler cancels every MRU addition, so typed formulas never join the list of
			// stock formula names.
			cmbFormula.AddingMRUItem += cmbFormula_AddingMRUItem;

			//	Set up the summary table
			DataTable dt = new DataTable();
			// Index holds the series' position in chart.Series. It is hidden and used as the sort
			// key, so grid row order follows chart order after the move buttons swap values.
			dt.Columns.Add(new DataColumn("Index", typeof(int)));
			// A MaxLength of -1 leaves the series name unlimited.
			dt.Columns.Add(new DataColumn("SeriesName", typeof(string)) { MaxLength = -1 });
			dt.Columns.Add(new DataColumn("LocName", typeof(string)) { MaxLength = 16 });
			dt.Columns.Add(new DataColumn("ParName", typeof(string)) { MaxLength = 16 });
			dt.Columns.Add(new DataColumn("FacName", typeof(string)) { MaxLength = 30 });
			for (int c = 0; c < chart.Series.Count; c++)
			{
				// The cast expects every chart series to be a ZendeLiaSeries; any other type gives
				// null here and the next property read throws.
				ZendeLiaSeries series = chart.Series[c] as ZendeLiaSeries;
				DataRow dr = dt.NewRow();
				dr["Index"] = c;
				dr["SeriesName"] = series.Name;
				dr["LocName"] = series.LocName;
				dr["ParName"] = series.ParName;
				dr["FacName"] = series.FacName;
				dt.Rows.Add(dr);
			}
			grid.DataSource = dt;
			// Forces the grid to create its columns now, because the lines below look them up by
			// name.
			grid.ForceInitialize();

			gridView.Columns["Index"].Visible = false;
			gridView.Columns["SeriesName"].BestFit();
			gridView.Columns["LocName"].BestFit();
			gridView.Columns["ParName"].BestFit();
			// FacName is only ever widened to its best width, never narrowed.
			int maxWidth = gridView.Columns["FacName"].GetBestWidth();
			if (gridView.Columns["FacName"].Width < maxWidth)
				gridView.Columns["FacName"].BestFit();
			gridView.SortInfo.Add(gridView.Columns["Index"], ColumnSortOrder.Ascending);

			//	Set the splitter
			splitContainer.SplitterPosition = (int)((double)Width * (_splitterPercentage / 100d));

			SetGridButtonsEnable();
		}

		/// <summary>
		/// Loads the focused series into every editor. When no row is focused, it clears and
		/// disables them instead.
		/// </summary>
		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			//	Suppress the change handlers while the controls are loaded from the series
			_isSelecting = true;

			DataRow dr = gridView.GetFocusedDataRow();
			if (dr != null)
			{
				SetGridButtonsEnable();

				// All loading depends on the connection opening. If it does not open, the editors
				// keep their previous values and _currentSeries is left unchanged.
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						//	Get the reference to the series
						int index = (int)dr["Index"];
						// The Index cell, not the row handle, maps the row to its series.
						_currentSeries = chart.Series[index] as ZendeLiaSeries;
						chart.SetObjectSelection(_currentSeries);

						//	Facility name
						lblFacName.Text = _currentSeries.FacName;

						//	Location, parameter, and descriptions
						lblLocName.Text = _currentSeries.LocName;
						lblParName.Text = _currentSeries.ParName;
						// FacDir is placed into the table name through String.Format, so it must
						// consist only of letters, digits or underscores; for example, FacDir
						// "North1" queries North1_Location. The other three values are passed as
						// parameters. If any check fails, the labels show the bare names.
						if (!String.IsNullOrWhiteSpace(_currentSeries.FacDir) && !String.IsNullOrWhiteSpace(_currentSeries.LocName) && !String.IsNullOrWhiteSpace(_currentSeries.ParName)
							&& Regex.IsMatch(_currentSeries.FacDir, @"^\w+$"))
						{
							string statement = String.Format("SELECT t1.Description AS LocDesc, t2.Description AS ParDesc " +
								"FROM LP AS t2 INNER JOIN {0}_Location AS t1 ON t1.LocName = t2.LocName " +
								"WHERE t2.FacDir = @facDir AND t2.LocName = @locName AND t2.ParName = @parName", _currentSeries.FacDir);
							SqlParams p = new SqlParams(new ZendeLiaSqlParam("@facDir", _currentSeries.FacDir, SqlDbType.VarChar, false),
								new ZendeLiaSqlParam("@locName", _currentSeries.LocName, SqlDbType.VarChar, false),
								new ZendeLiaSqlParam("@parName", _currentSeries.ParName, SqlDbType.VarChar, false));
							DataTable queryTable = sql.ReadDataTable(statement, p);
							// Row 0 is only read when the LP join returns a row for the series'
							// facility, location and parameter.
							if (queryTable.Rows.Count > 0 && !(queryTable.Rows[0]["LocDesc"] is System.DBNull))
								lblLocName.Text += " - " + (queryTable.Rows[0]["LocDesc"] as string);
							if (queryTable.Rows.Count > 0 && !(queryTable.Rows[0]["ParDesc"] is System.DBNull))
								lblParName.Text += " - " + (queryTable.Rows[0]["ParDesc"] as string);
						}

						//	Visibility
						chkVisible.Checked = _currentSeries.Visible;

						//	Series name
						txtSeriesName.Text = _currentSeries.Name;

						//	View type
						ViewType viewType = DevExpress.XtraCharts.Native.SeriesViewFactory.GetViewType(_currentSeries.View);
						cmbViewType.SelectedItem = cmbViewType.Properties.Items.GetItem(viewType);

						//	Use formula
						chkUseFormula.Checked = _currentSeries.UseFormula;
						cmbFormula.Text = _currentSeries.FormulaNameOrText;
						cmbFormula.Enabled = chkUseFormula.Checked;

						//	Show in legend
						chkShowInLegend.Checked = _currentSeries.ShowInLegend;
						chkCheckable.Checked = _currentSeries.CheckableInLegend;
						chkChecked.Checked = _currentSeries.CheckedInLegend;
						// The checkable and checked boxes can only be edited when the chart legend
						// uses check boxes.
						chkCheckable.Enabled = chart.Legend.UseCheckBoxes;
						chkChecked.Enabled = chart.Legend.UseCheckBoxes;

						//	Move up move down buttons
						btnMoveUp.Enabled = index > 0;
						btnMoveDown.Enabled = index < gridView.DataRowCount - 1;
					}
				}
			}
			else
			{
				// No row is focused, for example when the table is empty, so every editor is
				// blanked and disabled.
				btnDuplicate.Enabled = false;
				btnRemove.Enabled = false;

				//	Facility name
				lblFacName.Text = "";

				//	Location name
				lblLocName.Text = "";
				lblParName.Text = "";

				//	Visibility
				chkVisible.Checked = false;

				//	Series name
				txtSeriesName.Text = "";

				//	View type
				cmbViewType.SelectedIndex = -1;

				//	Use formula
				chkUseFormula.Checked = false;
				cmbFormula.Text = "";
				cmbFormula.Enabled = false;

				//	Show in legend
				chkShowInLegend.Checked = false;
				chkCheckable.Checked = false;
				chkChecked.Checked = false;
				chkCheckable.Enabled = false;
				chkChecked.Enabled = false;

				//	Move up move down buttons
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;

			}
			_isSelecting = false;
		}

		private void chart_ObjectHotTracked(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
		{
			// Cancels hot tracking for anything that is not a series or a legend item.
			e.Cancel = !e.HitInfo.InSeries && !e.HitInfo.InLegend;
		}

		/// <summary>
		/// Clicking a series in the chart focuses its grid row, which in turn loads it through
		/// gridView_FocusedRowChanged.
		/// </summary>
		private void chart_ObjectSelected(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
		{
			e.Cancel = !e.HitInfo.InSeries && !e.HitInfo.InLegend;
			if (!e.Cancel && e.HitInfo.Series is ZendeLiaSeries)
			{
				int index = chart.Series.IndexOf(e.HitInfo.Series as ZendeLiaSeries);
				// The grid is sorted by Index, so row handle n is the row whose Index is n.
				if (index >= 0)
					gridView.FocusedRowHandle = index;
			}
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			// DevExpress uses int.MinValue as the invalid row handle, so this checks that a row is
			// focused.
			if (gridView.FocusedRowHandle > int.MinValue)
			{
				DataRow dr = gridView.GetFocusedDataRow();
				int loadOrder = (int)dr["Index"];
				if (loadOrder > 0)
				{
					// Batches the two Index edits so the view re-sorts once, at EndDataUpdate.
					gridView.BeginDataUpdate();

					// In the Index-sorted view, the previous row holds series loadOrder - 1, and
					// the two rows swap Index values. Example: moving index 2 up gives the
					// neighbour 2 and the focused row 1, and the series at 1 is reinserted at 2.
					int outerIndex = gridView.ViewRowHandleToDataSourceIndex(gridView.GetPrevVisibleRow(gridView.FocusedRowHandle));
					(grid.DataSource as DataTable).Rows[outerIndex]["Index"] = loadOrder;
					dr["Index"] = loadOrder - 1;

					// The neighbouring series is moved down by inserting a clone of it after the
					// focused one.
					ZendeLiaSeries series = (chart.Series[loadOrder - 1] as ZendeLiaSeries).Clone();
					chart.Series.RemoveAt(loadOrder - 1);
					chart.Series.Insert(loadOrder, series);

					gridView.EndDataUpdate();
				}
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			if (gridView.FocusedRowHandle > int.MinValue)
			{
				DataRow dr = gridView.GetFocusedDataRow();
				int loadOrder = (int)dr["Index"];
				// The last series, at DataRowCount - 1, cannot move down.
				if (loadOrder < (gridView.DataRowCount - 1))
				{
					gridView.BeginDataUpdate();

					// The mirror of btnMoveUp_Click. Example: moving index 1 down gives the next
					// row 1 and the focused row 2; the series at 1 is cloned, removed and
					// reinserted at 2.
					int outerIndex = gridView.ViewRowHandleToDataSourceIndex(gridView.GetNextVisibleRow(gridView.FocusedRowHandle));
					(grid.DataSource as DataTable).Rows[outerIndex]["Index"] = loadOrder;
					dr["Index"] = loadOrder + 1;

					ZendeLiaSeries series = (chart.Series[loadOrder] as ZendeLiaSeries).Clone();
					chart.Series.RemoveAt(loadOrder);
					chart.Series.Insert(loadOrder + 1, series);

					gridView.EndDataUpdate();
				}
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Opens the location/parameter picker, seeded with the facility of the focused series
			// when the chart has any series, and returns the chosen rows.
			DataRow[] newSeriesArray = new dataLP((chart.Series.Count > 0) ? (chart.Series[gridView.GetFocusedDataSourceRowIndex()] as ZendeLiaSeries).FacName : null, dataLocation.LocType.All).GetSelectedItems(this.ParentForm, null);

			if (newSeriesArray.Length > 0)
			{
				foreach (DataRow info in newSeriesArray)
				{
					// XYScatter charts hold at most two series, so further selections are ignored.
					if (chart.ChartDataType != ChartDataType.XYScatter || chart.Series.Count < 2)
					{
						string newSeriesName = chart.Series.GenerateName();
						DataRow dr = (grid.DataSource as DataTable).NewRow();
						// The current count is the position the series will take once
						// chart.Series.Add runs below.
						dr["Index"] = chart.Series.Count;
						dr["SeriesName"] = newSeriesName;
						dr["LocName"] = info["LocName"] as string;
						dr["ParName"] = info["ParName"] as string;
						dr["FacName"] = info["FacName"] as string;
						(grid.DataSource as DataTable).Rows.Add(dr);

						// The new series takes the view type of the first visible series, or Line
						// when none is visible.
						ViewType viewToClone = ViewType.Line;
						foreach (ZendeLiaSeries series1 in chart.Series)
						{
							if (series1.Visible)
							{
								viewToClone = DevExpress.XtraCharts.Native.SeriesViewFactory.GetViewType(series1.View);
								break;
							}
						}

						ZendeLiaSeries series = new ZendeLiaSeries(newSeriesName, viewToClone);
						series.FacDir = (info["FacDir"] as string);
						series.FacName = (info["FacName"] as string);
						series.LocName = (info["LocName"] as string);
						series.ParName = (info["ParName"] as string);
						series.IsHourly = (bool)info["Hourly"];
						series.ParDecimal = (int)info["ParDecimal"];
						series.Units = (info["Units"] as string);
						series.UseFormula = false;
						series.FormulaNameOrText = "";
						// A DBNull limit becomes double.MaxValue or double.MinValue, which leaves
						// that side unbounded.
						series.UpperLimit = (info["UpperLimit"] is System.DBNull) ? double.MaxValue : (double)info["UpperLimit"];
						series.LowerLimit = (info["LowerLimit"] is System.DBNull) ? double.MinValue : (double)info["LowerLimit"];
						series.IsProtectedFLP = (bool)info["Protected"];
						series.LPSecurityType = (LPSecurityType)((int)info["Security"]);
						series.DataArray = new TypedDataArray();
						series.NotesDict = new Dictionary<DateTime, string>();
						chart.Series.Add(series);

						chart.RefreshChart();
					}
				}

				// Focusing the last row loads the most recently added series into the editors.
				gridView.MoveLast();
				SetGridButtonsEnable();
			}
		}

		private void btnDuplicate_Click(object sender, EventArgs e)
		{
			// dsIndex is a DataTable row index, which differs from the Index column after moves or
			// removals, so the series is found through the row's Index value.
			int dsIndex = gridView.GetFocusedDataSourceRowIndex();
			if (dsIndex >= 0)
			{
				//the clone operation copies existing ZendeLia series properties.
				ZendeLiaSeries newseries = (chart.Series[(int)(grid.DataSource as DataTable).Rows[dsIndex]["Index"]] as ZendeLiaSeries).Clone();
				newseries.Name = chart.Series.GenerateName();
				DataRow dr = (grid.DataSource as DataTable).NewRow();
				// The duplicate is appended after every existing series.
				dr["Index"] = chart.Series.Count;
				dr["SeriesName"] = newseries.Name;
				dr["LocName"] = newseries.LocName;
				dr["ParName"] = newseries.ParName;
				dr["FacName"] = newseries.FacName;
				(grid.DataSource as DataTable).Rows.Add(dr);
				chart.Series.Add(newseries);
				SetGridButtonsEnable();
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			int dsIndex = gridView.GetFocusedDataSourceRowIndex();
			if (dsIndex >= 0)
			{
				int removedSeriesOrder = (int)(grid.DataSource as DataTable).Rows[dsIndex]["Index"];
				(grid.DataSource as DataTable).Rows.RemoveAt(dsIndex);
				// Later series shift down one place. Example: removing 1 from 0,1,2,3 leaves rows
				// with Index 2 and 3, which the loop below renumbers to 1 and 2.
				chart.Series.RemoveAt(removedSeriesOrder);

				foreach (DataRow dr in (grid.DataSource as DataTable).Rows)
				{
					int index = (int)dr["Index"];
					if (index >= removedSeriesOrder)
					{
						dr["Index"] = (index - 1);
					}
				}

				// Only an XYDiagram has the AxisY constant lines and strips renumbered here.
				if (chart.Diagram is DevExpress.XtraCharts.XYDiagram)
				{
					//remove any lines that belong to that series.
					for (int i = 0; i < ((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.ConstantLines.Count; i++)
					{
						ZendeLiaConstantLine aLine = ((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.ConstantLines[i] as ZendeLiaConstantLine;
						if (aLine != null)
						{
							// Constant lines and strips refer to series by position, so lines for
							// the removed series are dropped and later ones are renumbered to
							// follow the shift. After a removal, i steps back so the item that
							// moves into slot i is still visited.
							if (aLine.SeriesIndex == removedSeriesOrder)
							{
								((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.ConstantLines.Remove(aLine);
								i--;
							}
							else if (aLine.SeriesIndex > removedSeriesOrder)
							{
								aLine.SeriesIndex--;
							}
						}
					}

					//remove any strips that belong to that series.
					for (int i = 0; i < ((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.Strips.Count; i++)
					{
						ZendeLiaStrip aStrip = ((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.Strips[i] as ZendeLiaStrip;
						if (aStrip != null)
						{
							if (aStrip.SeriesIndex == removedSeriesOrder)
							{
								((DevExpress.XtraCharts.XYDiagram)chart.Diagram).AxisY.Strips.Remove(aStrip);
								i--;
							}
							else if (aStrip.SeriesIndex > removedSeriesOrder)
							{
								aStrip.SeriesIndex--;
							}
						}
					}
				}

				// Buttons are refreshed because the row count changed; Add may become available
				// again for XYScatter charts.
				SetGridButtonsEnable();
			}
		}

		/// <summary>
		/// Handled on Click, which fires for user clicks; setting Checked in
		/// gridView_FocusedRowChanged raises no Click, so no value is written back.
		/// </summary>
		private void chkVisible_Click(object sender, EventArgs e)
		{
			if (_currentSeries != null)
			{
				_currentSeries.Visible = chkVisible.Checked;
			}
		}

		/// <summary>
		/// Renames both the series and its grid cell while the user types. The check skips this
		/// while gridView_FocusedRowChanged fills the box.
		/// </summary>
		private void txtSeriesName_TextChanged(object sender, EventArgs e)
		{
			if (!_isSelecting)
			{
				if (_currentSeries != null)
				{
					_currentSeries.Name = txtSeriesName.Text;
				}
				int dsIndex = gridView.GetFocusedDataSourceRowIndex();
				if (dsIndex >= 0)
					(grid.DataSource as DataTable).Rows[dsIndex]["SeriesName"] = txtSeriesName.Text;
			}
		}

		/// <summary>
		/// A type whose diagram differs from the chart's current diagram is rejected. The error
		/// icon appears and the series keeps its view, though the combo still shows the rejected
		/// choice.
		/// </summary>
		private void cmbViewType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSeries != null && cmbViewType.SelectedItem != null)
			{
				errorProvider.SetError(cmbViewType, null);

				ViewType viewType = (ViewType)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbViewType.SelectedItem).Value;
				if (IsCompatible(viewType))
					_currentSeries.ChangeView(viewType);
				else
					errorProvider.SetError(cmbViewType, "Incompatible type");
			}
		}

		private void chkUseFormula_Click(object sender, EventArgs e)
		{
			if (_currentSeries != null)
			{
				_currentSeries.UseFormula = chkUseFormula.Checked;
				cmbFormula.Enabled = chkUseFormula.Checked;
			}
		}

		/// <summary>
		/// Every MRU addition is cancelled; see Load.
		/// </summary>
		private void cmbFormula_AddingMRUItem(object sender, AddingMRUItemEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// The ellipsis button opens the formula picker for the series' facility. A choice replaces
		/// the combo text and the series formula, then redraws the chart.
		/// </summary>
		private void cmbFormula_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Ellipsis && _currentSeries != null)
			{
				DataRow dr = new dataFormula(_currentSeries.FacName).GetSelectedItem(this, cmbFormula.Text);
				if (dr != null)
				{
					cmbFormula.Text = dr["FormulaName"] as string;
					_currentSeries.FormulaNameOrText = cmbFormula.Text;
					chart.RefreshChart();
				}
			}
		}

		private void cmbFormula_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSeries != null)
			{
				_currentSeries.FormulaNameOrText = cmbFormula.Text;
			}
		}

		/// <summary>
		/// Clearing the text clears the series formula. Otherwise the series is updated only when
		/// dataFormula.TryParse accepts the text; if it does not, the series keeps its previous
		/// formula and an error icon is shown.
		/// </summary>
		private void cmbFormula_Validated(object sender, EventArgs e)
		{
			errorProvider.SetError(cmbFormula, null);
			if (String.IsNullOrWhiteSpace(cmbFormula.Text))
			{
				_currentSeries.FormulaNameOrText = "";
				chart.RefreshChart();
				return;
			}

			if (dataFormula.TryParse(cmbFormula.Text, false, -1, out string errMsg))
			{
				_currentSeries.FormulaNameOrText = cmbFormula.Text;
				chart.RefreshChart();
			}
			else
				errorProvider.SetError(cmbFormula, "Formula is invalid");
		}

		private void chkShowInLegend_Click(object sender, EventArgs e)
		{
			if (_currentSeries != null)
			{
				_currentSeries.ShowInLegend = chkShowInLegend.Checked;
			}
		}

		private void chkCheckable_Click(object sender, EventArgs e)
		{
			if (_currentSeries != null)
			{
				_currentSeries.CheckableInLegend = chkCheckable.Checked;
			}
		}

		private void chkChecked_Click(object sender, EventArgs e)
		{
			if (_currentSeries != null)
			{
				_currentSeries.CheckedInLegend = chkChecked.Checked;
			}
		}

		/// <summary>
		/// Builds a throwaway ChartControl holding one series of the given type, which makes that
		/// control create the diagram this view needs, and compares its diagram type with this
		/// chart's. For example, a Pie view yields a SimpleDiagram, which does not match an
		/// XYDiagram.
		/// </summary>
		private bool IsCompatible(ViewType viewType)
		{
			ChartControl chart = new ChartControl();
			Series series = new Series("test", viewType);
			chart.Series.Add(series);
			return chart.Diagram.GetType().Equals(this.chart.Diagram.GetType());
		}

		/// <summary>
		/// Add is allowed unless an XYScatter chart already has two rows. Remove needs any row.
		/// Duplicate needs a focused row and, for XYScatter, exactly one row, so the result stays
		/// within two.
		/// </summary>
		private void SetGridButtonsEnable()
		{
			btnAdd.Enabled = chart.ChartDataType != ChartDataType.XYScatter || gridView.DataRowCount < 2;
			btnRemove.Enabled = gridView.DataRowCount > 0;
			btnDuplicate.Enabled = gridView.FocusedRowHandle >= 0 && (chart.ChartDataType != ChartDataType.XYScatter || gridView.DataRowCount == 1);
		}

		private void splitContainer_SplitterMoved(object sender, EventArgs e)
		{
			// Example: a splitter at 300 in a 725-pixel container stores about 41.4.
			_splitterPercentage = (double)splitContainer.SplitterPosition / (double)splitContainer.Width * 100d;
		}

		/// <summary>
		/// Disposes the designer components container, which holds errorProvider, then the base
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the chart fills the left split panel and a Series tab on the right
		/// holds the grid, the row buttons and the properties group. Every event handler above is
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesWizardPage));
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.grid = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnDuplicate = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
			this.groupSeriesProperties = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.chkVisible = new System.Windows.Forms.CheckBox();
			this.lblSeriesName = new DevExpress.XtraEditors.LabelControl();
			this.lblViewType = new DevExpress.XtraEditors.LabelControl();
			this.txtSeriesName = new System.Windows.Forms.TextBox();
			this.chkUseFormula = new System.Windows.Forms.CheckBox();
			this.chkShowInLegend = new System.Windows.Forms.CheckBox();
			this.chkCheckable = new System.Windows.Forms.CheckBox();
			this.chkChecked = new System.Windows.Forms.CheckBox();
			this.cmbViewType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.cmbFormula = new DevExpress.XtraEditors.MRUEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblFacility = new DevExpress.XtraEditors.LabelControl();
			this.lblLP = new DevExpress.XtraEditors.LabelControl();
			this.lblFacName = new DevExpress.XtraEditors.LabelControl();
			this.lblLocName = new DevExpress.XtraEditors.LabelControl();
			this.lblParName = new DevExpress.XtraEditors.LabelControl();
			this.separator = new DevExpress.XtraEditors.SeparatorControl();
			this.chart = new ZendeLiaChart();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabPageSeries = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupSeriesProperties)).BeginInit();
			this.groupSeriesProperties.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbViewType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormula.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.separator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPageSeries.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 5;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.grid, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.btnMoveUp, 4, 1);
			this.tableLayoutPanel.Controls.Add(this.btnMoveDown, 4, 2);
			this.tableLayoutPanel.Controls.Add(this.btnAdd, 0, 4);
			this.tableLayoutPanel.Controls.Add(this.btnDuplicate, 1, 4);
			this.tableLayoutPanel.Controls.Add(this.btnRemove, 2, 4);
			this.tableLayoutPanel.Controls.Add(this.groupSeriesProperties, 0, 6);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 7;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(318, 694);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// grid
			// 
			this.tableLayoutPanel.SetColumnSpan(this.grid, 4);
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.MainView = this.gridView;
			this.grid.Margin = new System.Windows.Forms.Padding(0);
			this.grid.Name = "grid";
			this.tableLayoutPanel.SetRowSpan(this.grid, 4);
			this.grid.Size = new System.Drawing.Size(297, 174);
			this.grid.TabIndex = 0;
			this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.GridControl = this.grid;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView.OptionsCustomization.AllowSort = false;
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.RowAutoHeight = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnMoveUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
			this.btnMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnMoveUp.Location = new System.Drawing.Point(297, 23);
			this.btnMoveUp.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(20, 18);
			this.btnMoveUp.TabIndex = 1;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btnMoveDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
			this.btnMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnMoveDown.Location = new System.Drawing.Point(297, 41);
			this.btnMoveDown.Margin = new System.Windows.Forms.Padding(0);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(21, 18);
			this.btnMoveDown.TabIndex = 2;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAdd.Location = new System.Drawing.Point(3, 177);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(70, 20);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDuplicate
			// 
			this.btnDuplicate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDuplicate.Location = new System.Drawing.Point(83, 177);
			this.btnDuplicate.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.btnDuplicate.Name = "btnDuplicate";
			this.btnDuplicate.Size = new System.Drawing.Size(70, 20);
			this.btnDuplicate.TabIndex = 4;
			this.btnDuplicate.Text = "Duplicate";
			this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRemove.Location = new System.Drawing.Point(163, 177);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(70, 20);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// groupSeriesProperties
			// 
			this.groupSeriesProperties.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupSeriesProperties.AppearanceCaption.Options.UseFont = true;
			this.tableLayoutPanel.SetColumnSpan(this.groupSeriesProperties, 5);
			this.groupSeriesProperties.Controls.Add(this.tableLayoutPanel2);
			this.groupSeriesProperties.Controls.Add(this.tableLayoutPanel1);
			this.groupSeriesProperties.Controls.Add(this.separator);
			this.groupSeriesProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupSeriesProperties.Location = new System.Drawing.Point(0, 205);
			this.groupSeriesProperties.Margin = new System.Windows.Forms.Padding(0);
			this.groupSeriesProperties.Name = "groupSeriesProperties";
			this.groupSeriesProperties.Size = new System.Drawing.Size(318, 489);
			this.groupSeriesProperties.TabIndex = 6;
			this.groupSeriesProperties.Text = "Series Properties";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 5;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.chkVisible, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblSeriesName, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblViewType, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.txtSeriesName, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.chkUseFormula, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.chkShowInLegend, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.chkCheckable, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.chkChecked, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.cmbViewType, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.cmbFormula, 1, 4);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 114);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 9;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(308, 370);
			this.tableLayoutPanel2.TabIndex = 2;
			// 
			// chkVisible
			// 
			this.chkVisible.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.chkVisible, 2);
			this.chkVisible.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkVisible.Location = new System.Drawing.Point(3, 3);
			this.chkVisible.Name = "chkVisible";
			this.chkVisible.Size = new System.Drawing.Size(55, 17);
			this.chkVisible.TabIndex = 0;
			this.chkVisible.Text = "Visible";
			this.chkVisible.UseVisualStyleBackColor = true;
			this.chkVisible.Click += new System.EventHandler(this.chkVisible_Click);
			// 
			// lblSeriesName
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.lblSeriesName, 2);
			this.lblSeriesName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSeriesName.Location = new System.Drawing.Point(3, 26);
			this.lblSeriesName.Name = "lblSeriesName";
			this.lblSeriesName.Size = new System.Drawing.Size(63, 21);
			this.lblSeriesName.TabIndex = 1;
			this.lblSeriesName.Text = "Series Name:";
			// 
			// lblViewType
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.lblViewType, 2);
			this.lblViewType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblViewType.Location = new System.Drawing.Point(3, 53);
			this.lblViewType.Name = "lblViewType";
			this.lblViewType.Size = new System.Drawing.Size(63, 20);
			this.lblViewType.TabIndex = 2;
			this.lblViewType.Text = "View Type:";
			// 
			// txtSeriesName
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.txtSeriesName, 2);
			this.txtSeriesName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSeriesName.Location = new System.Drawing.Point(72, 26);
			this.txtSeriesName.Name = "txtSeriesName";
			this.txtSeriesName.Size = new System.Drawing.Size(213, 21);
			this.txtSeriesName.TabIndex = 4;
			this.txtSeriesName.TextChanged += new System.EventHandler(this.txtSeriesName_TextChanged);
			// 
			// chkUseFormula
			// 
			this.chkUseFormula.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.chkUseFormula, 4);
			this.chkUseFormula.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkUseFormula.Location = new System.Drawing.Point(3, 79);
			this.chkUseFormula.Name = "chkUseFormula";
			this.chkUseFormula.Size = new System.Drawing.Size(85, 17);
			this.chkUseFormula.TabIndex = 6;
			this.chkUseFormula.Text = "Use Formula";
			this.chkUseFormula.UseVisualStyleBackColor = true;
			this.chkUseFormula.Click += new System.EventHandler(this.chkUseFormula_Click);
			// 
			// chkShowInLegend
			// 
			this.chkShowInLegend.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.chkShowInLegend, 4);
			this.chkShowInLegend.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkShowInLegend.Location = new System.Drawing.Point(3, 128);
			this.chkShowInLegend.Name = "chkShowInLegend";
			this.chkShowInLegend.Size = new System.Drawing.Size(103, 17);
			this.chkShowInLegend.TabIndex = 8;
			this.chkShowInLegend.Text = "Show In Legend";
			this.chkShowInLegend.UseVisualStyleBackColor = true;
			this.chkShowInLegend.Click += new System.EventHandler(this.chkShowInLegend_Click);
			// 
			// chkCheckable
			// 
			this.chkCheckable.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.chkCheckable, 4);
			this.chkCheckable.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkCheckable.Location = new System.Drawing.Point(3, 151);
			this.chkCheckable.Name = "chkCheckable";
			this.chkCheckable.Size = new System.Drawing.Size(121, 17);
			this.chkCheckable.TabIndex = 9;
			this.chkCheckable.Text = "Checkable in legend";
			this.chkCheckable.UseVisualStyleBackColor = true;
			this.chkCheckable.Click += new System.EventHandler(this.chkCheckable_Click);
			// 
			// chkChecked
			// 
			this.chkChecked.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.chkChecked, 4);
			this.chkChecked.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkChecked.Location = new System.Drawing.Point(3, 174);
			this.chkChecked.Name = "chkChecked";
			this.chkChecked.Size = new System.Drawing.Size(113, 17);
			this.chkChecked.TabIndex = 10;
			this.chkChecked.Text = "Checked in legend";
			this.chkChecked.UseVisualStyleBackColor = true;
			this.chkChecked.Click += new System.EventHandler(this.chkChecked_Click);
			// 
			// cmbViewType
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.cmbViewType, 2);
			this.cmbViewType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbViewType.Location = new System.Drawing.Point(72, 53);
			this.cmbViewType.Name = "cmbViewType";
			this.cmbViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbViewType.Size = new System.Drawing.Size(213, 20);
			this.cmbViewType.TabIndex = 11;
			this.cmbViewType.SelectedIndexChanged += new System.EventHandler(this.cmbViewType_SelectedIndexChanged);
			// 
			// cmbFormula
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.cmbFormula, 3);
			this.cmbFormula.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbFormula.Location = new System.Drawing.Point(18, 102);
			this.cmbFormula.Name = "cmbFormula";
			this.cmbFormula.Properties.AllowRemoveMRUItems = false;
			this.cmbFormula.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.cmbFormula.Properties.Sorted = true;
			this.cmbFormula.Size = new System.Drawing.Size(267, 20);
			this.cmbFormula.TabIndex = 14;
			this.cmbFormula.SelectedIndexChanged += new System.EventHandler(this.cmbFormula_SelectedIndexChanged);
			this.cmbFormula.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbFormula_ButtonClick);
			this.cmbFormula.Validated += new System.EventHandler(this.cmbFormula_Validated);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.lblFacility, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblLP, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblFacName, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblLocName, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblParName, 0, 5);
			this.tableLayoutPanel1.Enabled = false;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 23);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(308, 75);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblFacility
			// 
			this.lblFacility.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblFacility.Appearance.Options.UseFont = true;
			this.lblFacility.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFacility.Location = new System.Drawing.Point(0, 0);
			this.lblFacility.Margin = new System.Windows.Forms.Padding(0);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size(308, 13);
			this.lblFacility.TabIndex = 0;
			this.lblFacility.Text = "Facility:";
			// 
			// lblLP
			// 
			this.lblLP.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblLP.Appearance.Options.UseFont = true;
			this.lblLP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLP.Location = new System.Drawing.Point(0, 35);
			this.lblLP.Margin = new System.Windows.Forms.Padding(0);
			this.lblLP.Name = "lblLP";
			this.lblLP.Size = new System.Drawing.Size(308, 13);
			this.lblLP.TabIndex = 1;
			this.lblLP.Text = "Location:Parameter:";
			// 
			// lblFacName
			// 
			this.lblFacName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFacName.Location = new System.Drawing.Point(7, 16);
			this.lblFacName.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
			this.lblFacName.Name = "lblFacName";
			this.lblFacName.Size = new System.Drawing.Size(44, 13);
			this.lblFacName.TabIndex = 2;
			this.lblFacName.Text = "FacName";
			// 
			// lblLocName
			// 
			this.lblLocName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLocName.Location = new System.Drawing.Point(7, 48);
			this.lblLocName.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.lblLocName.Name = "lblLocName";
			this.lblLocName.Size = new System.Drawing.Size(301, 13);
			this.lblLocName.TabIndex = 3;
			this.lblLocName.Text = "LocName";
			// 
			// lblParName
			// 
			this.lblParName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblParName.Location = new System.Drawing.Point(7, 61);
			this.lblParName.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.lblParName.Name = "lblParName";
			this.lblParName.Size = new System.Drawing.Size(301, 13);
			this.lblParName.TabIndex = 4;
			this.lblParName.Text = "ParName";
			// 
			// separator
			// 
			this.separator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.separator.Location = new System.Drawing.Point(1, 100);
			this.separator.Margin = new System.Windows.Forms.Padding(0);
			this.separator.Name = "separator";
			this.separator.Padding = new System.Windows.Forms.Padding(0);
			this.separator.Size = new System.Drawing.Size(316, 12);
			this.separator.TabIndex = 0;
			// 
			// chart
			// 
			this.chart.ChartDataType = ChartDataType.Daily;
			this.chart.ChartName = "";
			this.chart.DataBindings = null;
			this.chart.Decimals = 0;
			this.chart.Dirty = false;
			this.chart.DisplayRangeIndex = 2;
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart.EmptyChartText.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
			this.chart.EmptyChartText.Font = new System.Drawing.Font("Segoe UI", 16F);
			this.chart.EmptyChartText.Text = "NO DATA";
			this.chart.EndDate = new System.DateTime(((long)(0)));
			this.chart.ExcludeDataHoles = false;
			this.chart.FacDir = null;
			this.chart.FirstDayOfWeek = System.DayOfWeek.Sunday;
			this.chart.HourlyInterval = ChartHourlyInterval.Hourly;
			this.chart.Legend.Name = "Default Legend";
			this.chart.Location = new System.Drawing.Point(0, 0);
			this.chart.Name = "chart";
			this.chart.NoUI = false;
			this.chart.NumUndatedValues = 0;
			this.chart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
			this.chart.RuntimeHitTesting = true;
			this.chart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
			this.chart.Size = new System.Drawing.Size(369, 700);
			this.chart.StartDate = new System.DateTime(((long)(0)));
			this.chart.StartupOffset = ChartStartupOffset.CurrentPeriod;
			this.chart.TabIndex = 0;
			this.chart.UseUndatedValues = false;
			this.chart.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.chart_ObjectSelected);
			this.chart.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.chart_ObjectHotTracked);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// splitContainer
			// 
			this.splitContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer.Appearance.Options.UseBackColor = true;
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.chart);
			this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.splitContainer.Panel1.Text = "Panel1";
			this.splitContainer.Panel2.Controls.Add(this.tabControl);
			this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.splitContainer.Panel2.Text = "Panel2";
			this.splitContainer.Size = new System.Drawing.Size(725, 700);
			this.splitContainer.SplitterPosition = 371;
			this.splitContainer.TabIndex = 2;
			this.splitContainer.Text = "splitContainerControl1";
			this.splitContainer.SplitterMoved += new System.EventHandler(this.splitContainer_SplitterMoved);
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
			this.tabControl.Location = new System.Drawing.Point(2, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabPageSeries;
			this.tabControl.Size = new System.Drawing.Size(347, 700);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tabPageSeries});
			// 
			// tabPageSeries
			// 
			this.tabPageSeries.Controls.Add(this.tableLayoutPanel);
			this.tabPageSeries.Name = "tabPageSeries";
			this.tabPageSeries.Size = new System.Drawing.Size(318, 694);
			this.tabPageSeries.Text = "Series";
			// 
			// SeriesWizardPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "SeriesWizardPage";
			this.Size = new System.Drawing.Size(725, 700);
			this.Load += new System.EventHandler(this.SeriesWizardPage_Load);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupSeriesProperties)).EndInit();
			this.groupSeriesProperties.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbViewType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormula.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.separator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPageSeries.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		/// <summary>
		/// Its DataSource is the DataTable built in Load; the handlers reach it by casting
		/// DataSource back to DataTable.
		/// </summary>
		private DevExpress.XtraGrid.GridControl grid;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraEditors.SimpleButton btnMoveUp;
		private DevExpress.XtraEditors.SimpleButton btnMoveDown;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnDuplicate;
		private DevExpress.XtraEditors.SimpleButton btnRemove;
		private DevExpress.XtraEditors.GroupControl groupSeriesProperties;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.CheckBox chkVisible;
		private DevExpress.XtraEditors.LabelControl lblSeriesName;
		private DevExpress.XtraEditors.LabelControl lblViewType;
		private System.Windows.Forms.TextBox txtSeriesName;
		private System.Windows.Forms.CheckBox chkUseFormula;
		private System.Windows.Forms.CheckBox chkShowInLegend;
		private System.Windows.Forms.CheckBox chkCheckable;
		private System.Windows.Forms.CheckBox chkChecked;
		private DevExpress.XtraEditors.ImageComboBoxEdit cmbViewType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl lblFacility;
		private DevExpress.XtraEditors.LabelControl lblLP;
		private DevExpress.XtraEditors.LabelControl lblFacName;
		private DevExpress.XtraEditors.LabelControl lblLocName;
		private DevExpress.XtraEditors.LabelControl lblParName;
		private DevExpress.XtraEditors.SeparatorControl separator;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private DevExpress.XtraEditors.MRUEdit cmbFormula;
		/// <summary>
		/// The series listed and edited on this page are read from and written to this chart.
		/// </summary>
		private ZendeLiaChart chart;
		private DevExpress.XtraEditors.SplitContainerControl splitContainer;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabPageSeries;
	}
}
