/*
 * Hosts one C1Chart that plots a single facility, location and parameter series over a chosen date
 * range, or, for containers that are not Data containers, holds an empty chart and a range list
 * with only "Custom". The constructor builds three drop-down lists in the control bar for chart
 * type, data type and date range, and wires the form's Shown, redraw, resize, print and save
 * events. The data type decides which range enum fills the range list. The range index and data
 * type together decide in GetDateRange how _startDate and _endDate are set. DrawChart reads those
 * strings, loads the readings, fills the gauge header with min, max and average, and plots one
 * point per hour, day, month or year. OnSave writes the current selections back to the Containers
 * row for ContainerID.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1Chart;

#endregion

namespace ZendeLia
{
	public class frmChartContainer : frmBaseContainer
	{
		#region Component Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region Instance variables

		/// <summary>
		/// Data type list. It is filled from Enum.GetNames, and its SelectedIndex is cast straight
		/// to ChartContainerDataType, so item positions are treated as enum values.
		/// </summary>
		private ComboBox _cmbDataType;
		/// <summary>
		/// Chart type list. Its index, 0 to 3, picks the plot style and the series colour in
		/// DrawChart.
		/// </summary>
		private ComboBox _cmbChartType;
		/// <summary>
		/// Date range list. Its items depend on ContainerType and _dataType and are rebuilt by
		/// FillDateRangeCombo, so its index only has meaning against the range enum of the current
		/// data type.
		/// </summary>
		private ComboBox _cmbRange;
		/// <summary>
		/// Current data type, read by FillDateRangeCombo, GetDateRange, IsCustomRangeSelected and
		/// DrawChart. Only the DataType setter and closing the data type list change it.
		/// </summary>
		private ChartContainerDataType _dataType = ChartContainerDataType.Daily;
		/// <summary>
		/// Range bounds held as strings. Each is either an absolute value made by
		/// DateTimeEx.ToYYYYMMDDHHMM or a relative expression starting with "+" or "-" returned by
		/// the calendar dialog, and is parsed back with ToDateTime wherever a date is needed.
		/// </summary>
		private string _startDate;
		private string _endDate;
		/// <summary>
		/// Created for every container type, but only Data containers get the default styling, the
		/// XY chart groups and the mouse handler.
		/// </summary>
		private C1Chart _c1Chart;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Properties

		/// <summary>
		/// The setter stores the value, selects the matching data type entry and then rebuilds the
		/// range list. The rebuild leaves no range selected, so DateRange has to be assigned after
		/// DataType, not before.
		/// </summary>
		public ChartContainerDataType DataType
		{
			get { return (_dataType); }
			set
			{
				_dataType = value;

				// Guards against assigning an index to an empty list or a negative enum value.
				if (_cmbDataType.Items.Count > 0 && value >= 0)
					_cmbDataType.SelectedIndex = (int)value;

				FillDateRangeCombo();
			}
		}

		/// <summary>
		/// The setter ignores values outside 0 to one less than the number of
		/// ChartContainerChartType names, such as -1 or the name count itself, and keeps the
		/// current selection in that case.
		/// </summary>
		public int ChartType
		{
			get { return (_cmbChartType.SelectedIndex); }
			set
			{
				if (value >= 0 && value < Enum.GetNames(typeof(ChartContainerChartType)).Length)
					_cmbChartType.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Passed straight to ComboBox.SelectedIndex with no range check, so a value outside -1 to
		/// Count-1 makes the ComboBox throw ArgumentOutOfRangeException.
		/// </summary>
		public int DateRange
		{
			get { return (_cmbRange.SelectedIndex); }
			set { _cmbRange.SelectedIndex = value; }
		}

		/// <summary>
		/// Stored without validation; GetDateRange and DrawChart parse it later.
		/// </summary>
		public string StartDate
		{
			get { return (_startDate); }
			set { _startDate = value; }
		}

		public string EndDate
		{
			get { return (_endDate); }
			set { _endDate = value; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Sets the base container flags from contType: Data containers allow data selection, and
		/// Chart containers allow chart selection. The three lists are added to panelControlBar in
		/// the order chart type, data type, range. PositionControls places each list by its index
		/// in that collection, so this order sets their left-to-right layout.
		/// </summary>
		public frmChartContainer(System.Drawing.Size WindowSize, ContainerType contType)
			: base(WindowSize)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Size = WindowSize;
			HasInfoBar = true;
			DisplayLPInInfoBar = true;
			HasControlBar = true;
			AllowDataSelect = contType == ContainerType.Data;
			HasChartSelect = contType == ContainerType.Chart;
			HasGaugeHeader = true;
			ContainerType = contType;

			#region Chart type combo

			_cmbChartType = new ComboBox();
			_cmbChartType.DropDownStyle = ComboBoxStyle.DropDownList;
			_cmbChartType.Items.AddRange(Enum.GetNames(typeof(ChartContainerChartType)));
			_cmbChartType.SelectedIndex = 0;
			// Both the chart type and data type lists are shown only for Data containers; other
			// containers show just the range list.
			_cmbChartType.Visible = contType == ContainerType.Data;

			// Only Data containers redraw when the chart type changes.
			if (AllowDataSelect)
				_cmbChartType.DropDownClosed += _cmbChartType_DropDownClosed;

			// Attached after the type-specific handler, so on each list it runs second, once the
			// selection has been handled.
			_cmbChartType.DropDownClosed += RefocusMainPanel;
			panelControlBar.Controls.Add(_cmbChartType);

			#endregion

			#region Data type combo

			_cmbDataType = new ComboBox();
			_cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			_cmbDataType.Items.AddRange(Enum.GetNames(typeof(ChartContainerDataType)));
			// Selects the second data type entry without changing _dataType, so the list and the
			// field can disagree until DataType is set or the list is closed.
			_cmbDataType.SelectedIndex = 1;
			_cmbDataType.Visible = contType == ContainerType.Data;

			if (contType == ContainerType.Data)
				_cmbDataType.DropDownClosed += _cmbDataType_DropDownClosed;

			_cmbDataType.DropDownClosed += RefocusMainPanel;
			panelControlBar.Controls.Add(_cmbDataType);

			#endregion

			#region Date range combo

			_cmbRange = new ComboBox();
			_cmbRange.DropDownStyle = ComboBoxStyle.DropDownList;
			// FillDateRangeCombo resets the selection to -1, so the default range index has to be
			// set after it. ContainerType is already assigned above, which decides which list is
			// filled: Chart and InternalChart containers get only "Custom", at index 0.
			FillDateRangeCombo();
			_cmbRange.SelectedIndex = 0;
			// Attached for every container type. For non-Data containers it is the only way to
			// prompt for the custom dates.
			_cmbRange.DropDownClosed += _cmbRange_DropDownClosed;

			_cmbRange.DropDownClosed += RefocusMainPanel;
			panelControlBar.Controls.Add(_cmbRange);

			#endregion

			#region Draw new chart

			if (contType == ContainerType.Data)
			{
				_c1Chart = new C1Chart();
				SetDefaultChartProperties();

				// Both groups use TypedData.Blank.Value as the hole value. DrawChart adds that
				// value for missing readings, and the chart leaves those points as gaps instead of
				// plotting them.
				_c1Chart.ChartGroups.Group0.ChartData.Hole = TypedData.Blank.Value;
				_c1Chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
				_c1Chart.ChartGroups.Group1.ChartData.Hole = TypedData.Blank.Value;
				_c1Chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;

				_c1Chart.MouseDown += _c1Chart_MouseDown;
			}
			else
			{
				_c1Chart = new C1Chart();
			}

			panelClient.Controls.Add(_c1Chart);

			#endregion

			// The default range is the current month, first to last day. It holds until a range is
			// chosen or StartDate and EndDate are set.
			_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today));
			_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfMonth(DateTime.Today));

			Shown += frmChartContainer_Shown;
			OnRedrawContent += frmChartContainer_OnRedrawContent;
			OnCalculateSizes += frmChartContainer_OnCalculateSizes;
			Print += frmChartContainer_Print;
			OnSave += frmChartContainer_OnSave;
		}

		/// <summary>
		/// Lays out the controls first so the chart has its final size. It then draws only for a
		/// Data container whose owning tab page is visible; hidden pages are drawn later through
		/// OnRedrawContent.
		/// </summary>
		private void frmChartContainer_Shown(object sender, EventArgs e)
		{
			PositionControls();

			if (ContainerType == ContainerType.Data && OwnerTab.PageIsVisible)
				DrawChart();
		}

		/// <summary>
		/// Redraws only Data containers. DrawChart recomputes the dates, so predefined ranges
		/// follow the current day on every redraw.
		/// </summary>
		private void frmChartContainer_OnRedrawContent(object sender, EventArgs e)
		{
			if (ContainerType == ContainerType.Data)
				DrawChart();
		}

		private void frmChartContainer_OnCalculateSizes(object sender, EventArgs e)
		{
			PositionControls();
		}

		/// <summary>
		/// Printing here only writes a trace line.
		/// </summary>
		private void frmChartContainer_Print(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Printing chart container");
		}

		/// <summary>
		/// Builds one UPDATE for this container's row. Data containers save the facility directory,
		/// location, parameter, range index, data type and chart type. Other containers save the
		/// range index and SelectedChartID. Start and end strings are stored only for a custom
		/// range, because predefined ranges are recomputed from today by GetDateRange.
		/// </summary>
		private void frmChartContainer_OnSave(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Saving chart container data");

			using (Sql sql = new Sql())
			{
				// When the connection is not open, nothing is written and no error is raised.
				if (sql != null && sql.ConnectionOpen)
				{
					string cmd = "";
					SqlParams sqlParams = new SqlParams();

					if (ContainerType == ContainerType.Data)
					{
						cmd = "UPDATE Containers SET FacDir = @facDir, LocName = @lpLoc, ParName = @lpPar, " +
								"DateRange = @dateRange, DataType = @dataType, ChartType = @chartType";

						sqlParams.Add("@facDir", dataFacility.FacilityDir(SelectedLPFacility, sql), System.Data.SqlDbType.VarChar);
						sqlParams.Add("@lpLoc", SelectedLPLocation, System.Data.SqlDbType.VarChar);
						sqlParams.Add("@lpPar", SelectedLPParameter, System.Data.SqlDbType.VarChar);
						// This can be -1 when the data type was changed and no range was picked
						// afterwards.
						sqlParams.Add("@dateRange", _cmbRange.SelectedIndex, System.Data.SqlDbType.Int);
						sqlParams.Add("@dataType", (int)_dataType, System.Data.SqlDbType.Int);
						// An unselected chart type is stored as 0, so it reloads as the first
						// chart type.
						sqlParams.Add("@chartType", _cmbChartType.SelectedIndex == -1 ? 0 : _cmbChartType.SelectedIndex, System.Data.SqlDbType.Int);
					}
					else
					{
						cmd = "UPDATE Containers SET DateRange = @dateRange, ChartID = @chartID";
						sqlParams.Add("@dateRange", _cmbRange.SelectedIndex, System.Data.SqlDbType.Int);
						sqlParams.Add("@chartID", SelectedChartID, System.Data.SqlDbType.Int);
					}

					// For non-Data containers this is true whenever any range is selected, so
					// their dates are saved in that case.
					if (IsCustomRangeSelected())
					{
						cmd += ", StartDate = @startDate, EndDate = @endDate";
						sqlParams.Add("@startDate", _startDate, System.Data.SqlDbType.VarChar);
						sqlParams.Add("@endDate", _endDate, System.Data.SqlDbType.VarChar);
					}

					// The WHERE clause is appended last so the optional date columns stay inside
					// the SET list.
					cmd += " WHERE ContID = @contID";

					sqlParams.Add("@contID", ContainerID, System.Data.SqlDbType.Int);

					sql.Execute(cmd, sqlParams);
				}
			}
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Splits the control bar width evenly by the number of controls in panelControlBar, which
		/// counts every control there and not only the three lists. Each list is placed at its
		/// collection index times that width. For example, with a width of 600 and three controls,
		/// each list is 200 wide, the data type list at index 1 starts at x = 200 and the range
		/// list at index 2 at x = 400. The chart type list is always pinned at x = 0. The chart
		/// fills panelClient.
		/// </summary>
		private void PositionControls()
		{
			if (_cmbDataType != null && _cmbChartType != null && _cmbRange != null)
			{
				_cmbChartType.Location = new System.Drawing.Point(0, 0);
				_cmbChartType.Size = new System.Drawing.Size(panelControlBar.Width / panelControlBar.Controls.Count, _cmbChartType.Height);

				_cmbDataType.Location = new System.Drawing.Point(panelControlBar.Width / panelControlBar.Controls.Count * panelControlBar.Controls.IndexOf(_cmbDataType), 0);
				_cmbDataType.Size = new System.Drawing.Size(panelControlBar.Width / panelControlBar.Controls.Count, _cmbDataType.Height);

				_cmbRange.Location = new System.Drawing.Point(panelControlBar.Width / panelControlBar.Controls.Count * panelControlBar.Controls.IndexOf(_cmbRange), 0);
				_cmbRange.Size = new System.Drawing.Size(panelControlBar.Width / panelControlBar.Controls.Count, _cmbRange.Height);
			}

			if (_c1Chart != null)
			{
				_c1Chart.Location = new System.Drawing.Point(0, 0);
				_c1Chart.Size = new System.Drawing.Size(panelClient.Width, panelClient.Height);
			}
		}

		/// <summary>
		/// Chooses the range enum from _dataType: Hourly, Daily, the five monthly aggregates or the
		/// five yearly aggregates. A data type that matches none of these leaves the list empty.
		/// Non-Data containers always get the single "Custom" item.
		/// </summary>
		private void FillDateRangeCombo()
		{
			_cmbRange.Items.Clear();

			if (ContainerType == ContainerType.Data)
			{
				switch (_dataType)
				{
					case ChartContainerDataType.Hourly:
						_cmbRange.Items.AddRange(Enum.GetNames(typeof(ChartContainerHourlyRange)));
						break;
					case ChartContainerDataType.Daily:
						_cmbRange.Items.AddRange(Enum.GetNames(typeof(ChartContainerDailyRange)));
						break;
					case ChartContainerDataType.MonthSum:
					case ChartContainerDataType.MonthAvg:
					case ChartContainerDataType.MonthMin:
					case ChartContainerDataType.MonthMax:
					case ChartContainerDataType.MonthCount:
						_cmbRange.Items.AddRange(Enum.GetNames(typeof(ChartContainerMonthlyRange)));
						break;
					case ChartContainerDataType.YearSum:
					case ChartContainerDataType.YearAvg:
					case ChartContainerDataType.YearMin:
					case ChartContainerDataType.YearMax:
					case ChartContainerDataType.YearCount:
						_cmbRange.Items.AddRange(Enum.GetNames(typeof(ChartContainerYearlyRange)));
						break;
				}
			}
			else
				_cmbRange.Items.AddRange(new string[] { "Custom" });

			// Clears the selection so an old index is never read against the newly loaded enum.
			_cmbRange.SelectedIndex = -1;
		}

		/// <summary>
		/// Fixed styling for Data charts only. Interaction is turned off so mouse actions on the
		/// chart are not taken by the chart itself. Axis annotation rotation and vertical text set
		/// here are overwritten by DrawChart for each chart type.
		/// </summary>
		private void SetDefaultChartProperties()
		{
			_c1Chart.BackColor = Color.DarkGray;
			_c1Chart.BorderStyle = BorderStyle.None;

			_c1Chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
			_c1Chart.ChartArea.AxisX.NoAnnoOverlap = true;
			_c1Chart.ChartArea.AxisX.AnnotationRotation = 0;
			_c1Chart.ChartArea.AxisX.AnnoVerticalText = true;
			_c1Chart.ChartArea.AxisX.AutoMax = true;
			_c1Chart.ChartArea.AxisX.AutoMin = true;
			_c1Chart.ChartArea.AxisY.AutoMax = true;
			_c1Chart.ChartArea.AxisY.AutoMin = true;
			_c1Chart.ChartArea.AxisX.Font = new Font("Arial", 9f, FontStyle.Regular);
			_c1Chart.ChartArea.AxisX.GridMajor.Color = Color.Black;
			_c1Chart.ChartArea.AxisX.GridMinor.Color = Color.Black;
			_c1Chart.ChartArea.AxisY.GridMajor.Color = Color.DimGray;
			_c1Chart.ChartArea.AxisY.GridMinor.Color = Color.Black;
			_c1Chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Solid;
			_c1Chart.ChartArea.AxisY.GridMajor.Thickness = 1;
			_c1Chart.ChartArea.AxisY.GridMajor.Visible = true;
			_c1Chart.ChartArea.Style.BackColor = Color.White;
			_c1Chart.ChartArea.Style.Border.BorderStyle = BorderStyleEnum.Solid;
			_c1Chart.ChartArea.Style.Border.Color = Color.Black;
			_c1Chart.ChartArea.Style.ForeColor = Color.Black;
			_c1Chart.ChartArea.PlotArea.Boxed = true;
			_c1Chart.ChartArea.PlotArea.BackColor = Color.WhiteSmoke;
			_c1Chart.ChartArea.PlotArea.UseAntiAlias = true;
			_c1Chart.ForeColor = Color.Black;
			_c1Chart.Header.Visible = false;
			_c1Chart.Header.Compass = CompassEnum.North;
			_c1Chart.Header.Style.Font = new Font("Arial", 9f, FontStyle.Regular);
			_c1Chart.Interaction.Enabled = false;
			_c1Chart.Legend.Visible = false;
			_c1Chart.Margin = new Padding(0);
			_c1Chart.Padding = new Padding(2);
			_c1Chart.PrintDialogUsage = true;
		}

		/// <summary>
		/// Clears the chart's ContextMenu and then passes the event to the form's OnMouseDown, so
		/// the container's own MouseDown handling also sees clicks made on the chart.
		/// </summary>
		private void _c1Chart_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				_c1Chart.ContextMenu = null;
			else
				_c1Chart.ContextMenu = null;

			OnMouseDown(e);
		}

		/// <summary>
		/// Casts the new index to the data type and rebuilds the range list, which leaves no range
		/// selected. No redraw happens here; the chart is drawn once a range is picked. The tab is
		/// marked dirty even when the selection did not change.
		/// </summary>
		private void _cmbDataType_DropDownClosed(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Data type drop-down closed, selected index = " + _cmbDataType.SelectedIndex.ToString());

			if (_cmbDataType.SelectedIndex >= 0)
			{
				_dataType = (ChartContainerDataType)_cmbDataType.SelectedIndex;
				FillDateRangeCombo();
			}

			OwnerTab.SetDirty(true);
		}

		/// <summary>
		/// Redraws only when a chart type, a data type (or an empty data type list) and a range are
		/// all selected. Right after a data type change the range is -1, so nothing is drawn until
		/// a range is chosen.
		/// </summary>
		private void _cmbChartType_DropDownClosed(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Chart type drop-down closed, selected index = " + _cmbChartType.SelectedIndex.ToString());

			if (_cmbChartType.SelectedIndex >= 0)
			{
				if (_cmbDataType.Items.Count == 0 || _cmbDataType.SelectedIndex >= 0)
				{
					if (_cmbRange.SelectedIndex >= 0)
						DrawChart();
				}
			}

			OwnerTab.SetDirty(true);
		}

		/// <summary>
		/// Calls GetDateRange(true), so choosing a custom range always opens the calendar, even
		/// when custom was already selected. A Chart container always reaches DrawChart, which for
		/// that type only writes a trace line.
		/// </summary>
		private void _cmbRange_DropDownClosed(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Date range drop-down closed, selected index = " + _cmbRange.SelectedIndex.ToString());

			GetDateRange(true);

			if (ContainerType == ContainerType.Chart || ((_cmbDataType.Items.Count == 0 || _cmbDataType.SelectedIndex >= 0) && _cmbChartType.SelectedIndex >= 0))
			{
				if (_cmbRange.SelectedIndex >= 0)
					DrawChart();
			}

			OwnerTab.SetDirty(true);
		}

		/// <summary>
		/// Opens the C1Chart property dialog and marks the tab dirty only when the user confirms
		/// with OK.
		/// </summary>
		private void mnu_ChartProperties(object sender, EventArgs e)
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Chart properties menu option clicked");

			if (_c1Chart.ShowProperties() == DialogResult.OK)
				OwnerTab.SetDirty(true);
		}

		/// <summary>
		/// Predefined ranges are recomputed from DateTime.Today on each call, so a saved relative
		/// choice moves with the calendar. The custom range prompts when forcePrompt is set or
		/// either string is empty. The dialog is seeded from the current strings, keeps relative
		/// "+" or "-" strings as they are, and snaps absolute picks to the granularity: whole days
		/// for Hourly, the picked dates for Daily, whole months for monthly and whole years for
		/// yearly. A cancelled dialog or an unmatched index such as -1 leaves both strings
		/// unchanged.
		/// </summary>
		private void GetDateRange(bool forcePrompt)
		{
			if (ContainerType == ContainerType.Data)
			{
				switch (_dataType)
				{
					case ChartContainerDataType.Hourly:
						switch ((ChartContainerHourlyRange)_cmbRange.SelectedIndex)
						{
							case ChartContainerHourlyRange.CurrentDay:
								// Covers the whole day, from 00:00:00 to 23:59:59.
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 0, 0, 0));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
								break;
							case ChartContainerHourlyRange.PreviousDay:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today.AddDays(-1), 0, 0, 0));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today.AddDays(-1), 23, 59, 59));
								break;
							case ChartContainerHourlyRange.PreviousWeek:
								// Runs from seven days back through the end of today, so it spans
								// eight calendar days.
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today.AddDays(-7), 0, 0, 0));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
								break;
							case ChartContainerHourlyRange.PreviousMonth:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1)), 0, 0, 0));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTimeEx.LastOfMonth(DateTime.Today.AddMonths(-1)), 23, 59, 59));
								break;
							case ChartContainerHourlyRange.Custom:
								if (forcePrompt || String.IsNullOrEmpty(_startDate) || String.IsNullOrEmpty(_endDate))
								{
									// A relative string goes into Date1Relative or Date2Relative
									// only when it starts with "+" or "-". The date pickers are
									// always given the parsed value as well.
									using (Calendar dlg = new Calendar("Date Range", "date range to chart", true))
									{
										if (_startDate.StartsWith("+") || _startDate.StartsWith("-"))
											dlg.Date1Relative = _startDate;

										dlg.DateTime = _startDate.ToDateTime(true);

										if (_endDate.StartsWith("+") || _endDate.StartsWith("-"))
											dlg.Date2Relative = _endDate;

										dlg.DateTimeThrough = _endDate.ToDateTime(true);

										if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
										{
											if (!String.IsNullOrEmpty(dlg.Date1Relative))
												_startDate = dlg.Date1Relative;
											else
												_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(dlg.DateTime, 0, 0, 0));

											if (!String.IsNullOrEmpty(dlg.Date2Relative))
												_endDate = dlg.Date2Relative;
											else
												_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(dlg.DateTimeThrough, 23, 59, 59));
										}
									}
								}

								break;
						}

						break;
					case ChartContainerDataType.Daily:
						switch ((ChartContainerDailyRange)_cmbRange.SelectedIndex)
						{
							case ChartContainerDailyRange.Previous7Days:
								// Daily ranges end at today with a time of midnight. The daily
								// loop in DrawChart includes both ends, so Previous7Days yields 8
								// points and Previous30Days yields 31.
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-7));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today);
								break;
							case ChartContainerDailyRange.Previous30Days:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-30));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today);
								break;
							case ChartContainerDailyRange.Previous60Days:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-60));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today);
								break;
							case ChartContainerDailyRange.Previous90Days:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-90));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today);
								break;
							case ChartContainerDailyRange.CurrentMonth:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfMonth(DateTime.Today));
								break;
							case ChartContainerDailyRange.PreviousMonth:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1)));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfMonth(DateTime.Today.AddMonths(-1)));
								break;
							case ChartContainerDailyRange.Custom:
								if (forcePrompt || String.IsNullOrEmpty(_startDate) || String.IsNullOrEmpty(_endDate))
								{
									using (Calendar dlg = new Calendar("Date Range", "date range to chart", true))
									{
										if (_startDate.StartsWith("+") || _startDate.StartsWith("-"))
											dlg.Date1Relative = _startDate;

										dlg.DateTime = _startDate.ToDateTime(true);

										if (_endDate.StartsWith("+") || _endDate.StartsWith("-"))
											dlg.Date2Relative = _endDate;

										dlg.DateTimeThrough = _endDate.ToDateTime(true);

										if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
										{
											if (!String.IsNullOrEmpty(dlg.Date1Relative))
												_startDate = dlg.Date1Relative;
											else
												_startDate = DateTimeEx.ToYYYYMMDDHHMM(dlg.DateTime);

											if (!String.IsNullOrEmpty(dlg.Date2Relative))
												_endDate = dlg.Date2Relative;
											else
												_endDate = DateTimeEx.ToYYYYMMDDHHMM(dlg.DateTimeThrough);
										}
									}
								}

								break;
						}

						break;
					case ChartContainerDataType.MonthSum:
					case ChartContainerDataType.MonthAvg:
					case ChartContainerDataType.MonthMin:
					case ChartContainerDataType.MonthMax:
					case ChartContainerDataType.MonthCount:
						switch ((ChartContainerMonthlyRange)_cmbRange.SelectedIndex)
						{
							case ChartContainerMonthlyRange.CurrentYear:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfYear(DateTime.Today));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfYear(DateTime.Today));
								break;
							case ChartContainerMonthlyRange.Previous12Months:
								// Runs from the first of the month twelve months back to the last
								// day of the current month, so the monthly loop in DrawChart
								// yields 13 months.
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-12)));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfMonth(DateTime.Today));
								break;
							case ChartContainerMonthlyRange.PreviousYear:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-1)));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfYear(DateTime.Today.AddYears(-1)));
								break;
							case ChartContainerMonthlyRange.Previous2Years:
								// Runs from January 1 two years back, but ends at the last day of
								// the current month, not at the end of the year.
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-2)));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfMonth(DateTime.Today));
								break;
							case ChartContainerMonthlyRange.Custom:
								if (forcePrompt || String.IsNullOrEmpty(_startDate) || String.IsNullOrEmpty(_endDate))
								{
									using (Calendar dlg = new Calendar("Date Range", "date range to chart", true))
									{
										if (_startDate.StartsWith("+") || _startDate.StartsWith("-"))
											dlg.Date1Relative = _startDate;

										dlg.DateTime = _startDate.ToDateTime(true);

										if (_endDate.StartsWith("+") || _endDate.StartsWith("-"))
											dlg.Date2Relative = _endDate;

										dlg.DateTimeThrough = _endDate.ToDateTime(true);

										if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
										{
											if (!String.IsNullOrEmpty(dlg.Date1Relative))
												_startDate = dlg.Date1Relative;
											else
												_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(dlg.DateTime));

											if (!String.IsNullOrEmpty(dlg.Date2Relative))
												_endDate = dlg.Date2Relative;
											else
												_endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.LastOfMonth(dlg.DateTimeThrough));
										}
									}
								}

								break;
						}

						break;
					case ChartContainerDataType.YearSum:
					case ChartContainerDataType.YearAvg:
					case ChartContainerDataType.YearMin:
					case ChartContainerDataType.YearMax:
					case ChartContainerDataType.YearCount:
						switch ((ChartContainerYearlyRange)_cmbRange.SelectedIndex)
						{
							case ChartContainerYearlyRange.Previous3Years:
								// Runs from January 1 three years back through December 31 of this
								// year, so the yearly loop yields four points; Previous5Years
								// yields six.
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-3)));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(DateTime.Today.Year, 12, 31));
								break;
							case ChartContainerYearlyRange.Previous5Years:
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-5)));
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(DateTime.Today.Year, 12, 31));
								break;
							case ChartContainerYearlyRange.Custom:
								if (forcePrompt || String.IsNullOrEmpty(_startDate) || String.IsNullOrEmpty(_endDate))
								{
									using (Calendar dlg = new Calendar("Date Range", "date range to chart", true))
									{
										if (_startDate.StartsWith("+") || _startDate.StartsWith("-"))
											dlg.Date1Relative = _startDate;

										dlg.DateTime = _startDate.ToDateTime(true);

										if (_endDate.StartsWith("+") || _endDate.StartsWith("-"))
											dlg.Date2Relative = _endDate;

										dlg.DateTimeThrough = _endDate.ToDateTime(true);

										if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
										{
											if (!String.IsNullOrEmpty(dlg.Date1Relative))
												_startDate = dlg.Date1Relative;
											else
												_startDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(dlg.DateTime.Year, 1, 1));

											if (!String.IsNullOrEmpty(dlg.Date2Relative))
												_endDate = dlg.Date2Relative;
											else
												_endDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(dlg.DateTimeThrough.Year, 12, 31));
										}
									}
								}

								break;
						}

						break;
				}
			}
			else if (IsCustomRangeSelected())
			{
				// For non-Data containers the only list item is Custom, so any selection leads to
				// the same prompt rules used for the Data ranges.
				if (forcePrompt || String.IsNullOrEmpty(_startDate) || String.IsNullOrEmpty(_endDate))
				{
					using (Calendar dlg = new Calendar("Date Range", "date range to chart", true))
					{
						if (_startDate.StartsWith("+") || _startDate.StartsWith("-"))
							dlg.Date1Relative = _startDate;

						dlg.DateTime = _startDate.ToDateTime(true);

						if (_endDate.StartsWith("+") || _endDate.StartsWith("-"))
							dlg.Date2Relative = _endDate;

						dlg.DateTimeThrough = _endDate.ToDateTime(true);

						if (FormEx.ShowDialog(dlg, this, null) == DialogResult.OK)
						{
							if (!String.IsNullOrEmpty(dlg.Date1Relative))
								_startDate = dlg.Date1Relative;
							else
								_startDate = DateTimeEx.ToYYYYMMDDHHMM(dlg.DateTime);

							if (!String.IsNullOrEmpty(dlg.Date2Relative))
								_endDate = dlg.Date2Relative;
							else
								_endDate = DateTimeEx.ToYYYYMMDDHHMM(dlg.DateTimeThrough);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs only for a Data container with both a location and a parameter selected. It clears
		/// every series, alarm zone and label, adds one new series, styles it from the chart type
		/// index, and resolves the dates with GetDateRange(false), which prompts only when a date
		/// string is empty. It then reads the parameter's decimal places, loads the readings from
		/// the start up to the day after the end, fills the gauge header, and adds the points for
		/// the current data type.
		/// </summary>
		private void DrawChart()
		{
			if (userVars.SendDebugOutput)
				System.Diagnostics.Trace.WriteLine("Chart Container|" + "Drawing chart");

			if (ContainerType == ContainerType.Data)
			{
				if (!String.IsNullOrEmpty(SelectedLPLocation) && !String.IsNullOrEmpty(SelectedLPParameter))
				{
					_c1Chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
					_c1Chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
					_c1Chart.ChartArea.PlotArea.AlarmZones.Clear();
					_c1Chart.ChartLabels.LabelsCollection.Clear();

					using (Sql sql = new Sql())
					{
						if (sql != null && sql.ConnectionOpen)
						{
							ChartDataSeries series = _c1Chart.ChartGroups.Group0.ChartData.SeriesList.AddNewSeries();
							series.SymbolStyle.Size = 2;
							series.FitType = FitTypeEnum.Line;
							series.LineStyle.Thickness = 2;

							// Index 0 draws a solid XY line and index 3 a long-dash XY line. Index
							// 1 draws bars with the chart area inverted so the axes swap, and
							// index 2 draws upright bars. Any other index keeps the previous chart
							// group settings.
							switch (_cmbChartType.SelectedIndex)
							{
								case 0:
									_c1Chart.ChartArea.AxisX.AnnotationRotation = -60;
									_c1Chart.ChartArea.AxisX.AnnoVerticalText = true;
									_c1Chart.ChartArea.Inverted = false;
									series.LineStyle.Pattern = LinePatternEnum.Solid;
									series.SymbolStyle.Shape = SymbolShapeEnum.Box;
									_c1Chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
									break;
								case 3:
									_c1Chart.ChartArea.AxisX.AnnotationRotation = -60;
									_c1Chart.ChartArea.AxisX.AnnoVerticalText = true;
									_c1Chart.ChartArea.Inverted = false;
									series.LineStyle.Pattern = LinePatternEnum.LongDash;
									series.SymbolStyle.Shape = SymbolShapeEnum.Box;
									_c1Chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
									break;
								case 1:
									_c1Chart.ChartArea.AxisX.AnnoVerticalText = false;
									_c1Chart.ChartArea.AxisX.AnnotationRotation = 0;
									_c1Chart.ChartArea.Inverted = true;
									series.LineStyle.Pattern = LinePatternEnum.Solid;
									series.SymbolStyle.Shape = SymbolShapeEnum.Box;
									_c1Chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
									break;
								case 2:
									_c1Chart.ChartArea.AxisX.AnnotationRotation = -60;
									_c1Chart.ChartArea.AxisX.AnnoVerticalText = true;
									_c1Chart.ChartArea.Inverted = false;
									series.LineStyle.Pattern = LinePatternEnum.Solid;
									series.SymbolStyle.Shape = SymbolShapeEnum.Box;
									_c1Chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
									break;
							}

							// Reads the same chart type index through the ChartType property, this
							// time to pick one colour for both the line and the symbols.
							switch (ChartType)
							{
								case 0:
									series.SymbolStyle.Color = series.LineStyle.Color = Color.Blue;
									break;
								case 1:
									series.SymbolStyle.Color = series.LineStyle.Color = Color.Green;
									break;
								case 2:
									series.SymbolStyle.Color = series.LineStyle.Color = Color.DarkRed;
									break;
								case 3:
									series.SymbolStyle.Color = series.LineStyle.Color = Color.OrangeRed;
									break;
							}

							GetDateRange(false);

							// -----------------------------------
							// Create the display format for the header
							// -----------------------------------

							int decimalPlaces = 0;
							string cmd = "SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
							SqlParams sqlParams = new SqlParams(new[] { new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(SelectedLPFacility, sql), System.Data.SqlDbType.VarChar), new ZendeLiaSqlParam("@locName", SelectedLPLocation, System.Data.SqlDbType.VarChar), new ZendeLiaSqlParam("@parName", SelectedLPParameter, System.Data.SqlDbType.VarChar) });
							object decResult = sql.ReadObject(cmd, sqlParams);
							// Only an int from 0 to 16 is accepted; a null, a non-int or a value
							// such as 20 leaves the header values at 0 decimal places.
							if (decResult != null && decResult is int && (int)decResult >= 0 && (int)decResult < 17)
								decimalPlaces = (int)decResult;

							switch (_dataType)
							{
								case ChartContainerDataType.Hourly:
									// Fall through
								case ChartContainerDataType.Daily:
									// This case serves both Hourly and Daily, so the axis format
									// is chosen here: long time for Hourly and a short date for
									// Daily.
									_c1Chart.ChartArea.AxisX.AnnoFormat = (DataType == ChartContainerDataType.Hourly) ? FormatEnum.DateGeneralLongTime : FormatEnum.DateShort;

									dataFormula.Context cptDataContext = new dataFormula.Context(SelectedLPFacility, SelectedLPLocation, SelectedLPParameter, _startDate.ToDateTime(true), TypedData.GenericMethod.Default);
									// PriorTo is set to one day after the end, so readings taken
									// during the end day are still loaded.
									cptDataContext.PriorTo = _endDate.ToDateTime(true).AddDays(1);
									var dataSet = new TypedDataArray(dataData.Range.Unknown, cptDataContext, true, true);

									if (dataSet.Count > 0)
									{
										// The header range uses the dates of the first and last
										// loaded elements, not the requested bounds.
										GaugeHeader1 = String.Format("Data Range: {0} - {1}", dataSet[0].Source.DateTime.ToString(userVars.dateFormat), dataSet[dataSet.Count - 1].Source.DateTime.ToString(userVars.dateFormat));

										TypedData calc = dataSet.Min();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderMin = calc.ToString();

										calc = dataSet.Max();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderMax = calc.ToString();

										calc = dataSet.Avg();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderAvg = calc.ToString();

										// -----------------------------------
										// Loop through chart ranges, getting data
										// -----------------------------------

										for (DateTime date = _startDate.ToDateTime(false); date <= _endDate.ToDateTime(false); date = (DataType == ChartContainerDataType.Daily) ? date.AddDays(1) : date.AddHours(1))
										{
											// The loop steps one day for Daily and one hour for
											// Hourly and includes both bounds. Each step adds an X
											// value, and the Y value is either the reading at
											// exactly that time or the blank hole value. In this
											// case the points are added only when some data was
											// loaded.
											series.X.Add(date);

											TypedData value = dataSet.GetElementByDateTime(date);

											if (value != null)
												series.Y.Add(value.Value);
											else
												series.Y.Add(TypedData.Blank.Value);
										}
									}
									else
									{
										GaugeHeaderMin = "";
										GaugeHeaderMax = "";
										GaugeHeaderAvg = "";
										// With no data, the statistics are blanked and the range
										// reads "n/a"; unlike the monthly and yearly cases, no
										// points are added.
										GaugeHeader1 = "n/a";
									}

									Invalidate(GaugeHeaderRect);

									break;
								case ChartContainerDataType.MonthSum:
								case ChartContainerDataType.MonthAvg:
								case ChartContainerDataType.MonthMin:
								case ChartContainerDataType.MonthMax:
								case ChartContainerDataType.MonthCount:
									_c1Chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
									_c1Chart.ChartArea.AxisX.AnnoFormatString = "MMMM yyyy";

									dataFormula.Context mnthlyDataContext = new dataFormula.Context(SelectedLPFacility, SelectedLPLocation, SelectedLPParameter, _startDate.ToDateTime(true), TypedData.GenericMethod.Default);
									mnthlyDataContext.PriorTo = _endDate.ToDateTime(true).AddDays(1);
									var mnthlyDataSet = new TypedDataArray(dataData.Range.Unknown, mnthlyDataContext, true, true);

									if (mnthlyDataSet.Count > 0)
									{
										GaugeHeader1 = String.Format("Data Range: {0} - {1}", mnthlyDataSet[0].Source.DateTime.ToString(userVars.dateFormat), mnthlyDataSet[mnthlyDataSet.Count - 1].Source.DateTime.ToString(userVars.dateFormat));

										TypedData calc = mnthlyDataSet.Min();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderMin = calc.ToString();

										calc = mnthlyDataSet.Max();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderMax = calc.ToString();

										calc = mnthlyDataSet.Avg();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderAvg = calc.ToString();
									}
									else
									{
										GaugeHeaderMin = "";
										GaugeHeaderMax = "";
										GaugeHeaderAvg = "";
										GaugeHeader1 = "n/a";
									}

									Invalidate(GaugeHeaderRect);

									// -----------------------------------
									// Loop through chart ranges, getting data
									// -----------------------------------

									for (DateTime date = _startDate.ToDateTime(false); date <= _endDate.ToDateTime(false); date = date.AddMonths(1))
									{
										// One point per month from the start date, stepping one
										// month at a time. Each point aggregates the loaded
										// readings that fall between the first and last day of
										// that month, using the data type's sum, average, minimum,
										// maximum or count. This loop runs even when nothing was
										// loaded.
										TypedDataArray monthDataSet = new TypedDataArray();

										foreach (var item in mnthlyDataSet.Where(i => i.Source.DateTime >= DateTimeEx.FirstOfMonth(date) && i.Source.DateTime <= DateTimeEx.LastOfMonth(date)))
											monthDataSet.Add(item);

										series.X.Add(date);

										switch (DataType)
										{
											case ChartContainerDataType.MonthSum:
												series.Y.Add(monthDataSet.Sum().Value);
												break;
											case ChartContainerDataType.MonthAvg:
												series.Y.Add(monthDataSet.Avg().Value);
												break;
											case ChartContainerDataType.MonthMin:
												series.Y.Add(monthDataSet.Min().Value);
												break;
											case ChartContainerDataType.MonthMax:
												series.Y.Add(monthDataSet.Max().Value);
												break;
											case ChartContainerDataType.MonthCount:
												series.Y.Add(monthDataSet.Count);
												break;
										}
									}

									break;
								case ChartContainerDataType.YearSum:
								case ChartContainerDataType.YearAvg:
								case ChartContainerDataType.YearMin:
								case ChartContainerDataType.YearMax:
								case ChartContainerDataType.YearCount:
									_c1Chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
									_c1Chart.ChartArea.AxisX.AnnoFormatString = "yyyy";

									dataFormula.Context yrlyDataContext = new dataFormula.Context(SelectedLPFacility, SelectedLPLocation, SelectedLPParameter, _startDate.ToDateTime(true), TypedData.GenericMethod.Default);
									yrlyDataContext.PriorTo = _endDate.ToDateTime(true).AddDays(1);
									var yrlyDataSet = new TypedDataArray(dataData.Range.Unknown, yrlyDataContext, true, true);

									if (yrlyDataSet.Count > 0)
									{
										GaugeHeader1 = String.Format("Data Range: {0} - {1}", yrlyDataSet[0].Source.DateTime.ToString(userVars.dateFormat), yrlyDataSet[yrlyDataSet.Count - 1].Source.DateTime.ToString(userVars.dateFormat));

										TypedData calc = yrlyDataSet.Min();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderMin = calc.ToString();

										calc = yrlyDataSet.Max();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderMax = calc.ToString();

										calc = yrlyDataSet.Avg();
										calc.DecimalPlaces = decimalPlaces;
										GaugeHeaderAvg = calc.ToString();
									}
									else
									{
										GaugeHeaderMin = "";
										GaugeHeaderMax = "";
										GaugeHeaderAvg = "";
										GaugeHeader1 = "n/a";
									}

									Invalidate(GaugeHeaderRect);

									// -----------------------------------
									// Loop through chart ranges, getting data
									// -----------------------------------
									for (DateTime date = _startDate.ToDateTime(false); date <= _endDate.ToDateTime(false); date = date.AddYears(1))
									{
										// Same as the monthly loop but per calendar year, with
										// each point aggregating the readings from January 1 to
										// December 31 of that year.
										TypedDataArray monthDataSet = new TypedDataArray();

										foreach (var item in yrlyDataSet.Where(i => i.Source.DateTime >= DateTimeEx.FirstOfYear(date) && i.Source.DateTime <= DateTimeEx.LastOfYear(date)))
											monthDataSet.Add(item);

										series.X.Add(date);

										switch (DataType)
										{
											case ChartContainerDataType.YearSum:
												series.Y.Add(monthDataSet.Sum().Value);
												break;
											case ChartContainerDataType.YearAvg:
												series.Y.Add(monthDataSet.Avg().Value);
												break;
											case ChartContainerDataType.YearMin:
												series.Y.Add(monthDataSet.Min().Value);
												break;
											case ChartContainerDataType.YearMax:
												series.Y.Add(monthDataSet.Max().Value);
												break;
											case ChartContainerDataType.YearCount:
												series.Y.Add(monthDataSet.Count);
												break;
										}
									}

									break;
							}

							// Remove any empty series
							for (int index = 0; index < _c1Chart.ChartGroups.Group0.ChartData.SeriesList.Count; index++)
								if (_c1Chart.ChartGroups.Group0.ChartData.SeriesList[index].Y.Length == 0)
									_c1Chart.ChartGroups.Group0.ChartData.SeriesList.RemoveAt(index);
						}
					}
				}
			}
			else
			{
				// Non-Data containers draw nothing here and only write a trace line.
				if (userVars.SendDebugOutput)
					System.Diagnostics.Trace.WriteLine("ATTEMPT TO ACCESS LINKED CHART");
			}
		}


		/// <summary>
		/// For Data containers, compares the range index with the Custom value of the range enum
		/// for the current data type; a data type that matches no group gives false. For other
		/// containers, any selected range counts as custom, since Custom is their only item. OnSave
		/// uses this to decide whether to store the dates, and GetDateRange uses it for non-Data
		/// containers.
		/// </summary>
		private bool IsCustomRangeSelected()
		{
			bool bResult = false;

			if (ContainerType == ContainerType.Data)
			{
				switch (_dataType)
				{
					case ChartContainerDataType.Hourly:
						bResult = _cmbRange.SelectedIndex == (int)ChartContainerHourlyRange.Custom;
						break;
					case ChartContainerDataType.Daily:
						bResult = _cmbRange.SelectedIndex == (int)ChartContainerDailyRange.Custom;
						break;
					case ChartContainerDataType.MonthSum:
					case ChartContainerDataType.MonthAvg:
					case ChartContainerDataType.MonthMin:
					case ChartContainerDataType.MonthMax:
					case ChartContainerDataType.MonthCount:
						bResult = _cmbRange.SelectedIndex == (int)ChartContainerMonthlyRange.Custom;
						break;
					case ChartContainerDataType.YearSum:
					case ChartContainerDataType.YearAvg:
					case ChartContainerDataType.YearMin:
					case ChartContainerDataType.YearMax:
					case ChartContainerDataType.YearCount:
						bResult = _cmbRange.SelectedIndex == (int)ChartContainerYearlyRange.Custom;
						break;
				}
			}
			else
				bResult = _cmbRange.SelectedIndex >= 0;

			return (bResult);
		}

		/// <summary>
		/// Overrides the base handler with an empty body, so choosing a chart from the menu has no
		/// effect on this container.
		/// </summary>
		public override void mnu_SelectChart(object sender, EventArgs e) { }

		/// <summary>
		/// Disposes the designer components container and then hands off to the base form's
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
