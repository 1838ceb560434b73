/*
 * Implements a dashboard container form that shows a single gauge for the facility, location and
 * parameter chosen in the base container. The gauge summarises that parameter over a chosen date
 * range. Three drop-downs in the control bar pick the gauge style, the data type (hourly or daily)
 * and a date range. The data type decides which range names are listed, and the range turns into
 * start and end date strings. DrawGauge reads the data for those dates and looks up the decimal
 * places in the LP table. It then rebuilds the gauge from scratch with scale, marks, labels and
 * min/avg/max markers scaled to the data. The save handler writes the selections back to the
 * Containers row, adding the dates only when a custom range is selected.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Gauge;

namespace ZendeLia
{
    /// <summary>
    /// Container used for containing/display gauges.
    /// </summary>
    public class frmGaugeContainer : frmBaseContainer
    {
        /// <summary>
        /// Index into the gauge-type names; -1 means none chosen. DrawGauge does nothing while this
        /// is negative, and save writes 0 in its place.
        /// </summary>
        private int _gaugeType = -1;
        /// <summary>
        /// Chooses which range list fills the range combo, how date ranges are computed and whether
        /// the gauge data is read as hourly or monthly.
        /// </summary>
        private GaugeContainerDataType _dataType = GaugeContainerDataType.Daily;
        /// <summary>
        /// Index into the range list for the current data type. -1 means no range is selected,
        /// which is the state FillDateRangeCombo leaves behind.
        /// </summary>
        private int _dateRange = -1;

        /// <summary>
        /// Property for accessing/setting the type of gauge on display.
        /// </summary>
        public int GaugeType
        {
            get { return _gaugeType; }
            set
            {
                // Values outside 0 to (number of gauge-type names - 1) are ignored without error.
                // Setting this does not redraw the gauge.
                if ((value >= 0) && (value < Enum.GetNames(typeof(GaugeContainerGaugeType)).Length))
                {
                    _gaugeType = value;
                    // Keeps the combo in step with the field, because DrawGauge switches on the
                    // combo's SelectedIndex rather than on _gaugeType.
                    _cmbGaugeType.SelectedIndex = _gaugeType;
                }
            }
        }

        /// <summary>
        /// Property for accessing/setting the type of data to be viewed via the gauge.
        /// </summary>
        public GaugeContainerDataType DataType
        {
            get { return _dataType; }
            set
            {
                _dataType = value;
                // The enum value is used directly as the combo index, so GaugeContainerDataType
                // values must run 0, 1, 2… in the same order as their names.
                _cmbDataType.SelectedIndex = (int)value;
                // Refilling the range list resets DateRange to -1. Callers must therefore set
                // DataType before DateRange, or the range they set is lost.
                FillDateRangeCombo();
            }
        }

        /// <summary>
        /// Property for accessing/setting the date range for which data are to be queried.
        /// </summary>
        public int DateRange
        {
            get { return _dateRange; }
            set
            {
                int MaxIndex = 0;

                // The valid range count depends on the current data type. For any data type not
                // listed here MaxIndex stays 0, so every value is rejected.
                switch (_dataType)
                {
                    case GaugeContainerDataType.Hourly:
                        MaxIndex = Enum.GetNames(typeof(GaugeContainerHourlyRange)).Length;
                        break;

                    case GaugeContainerDataType.Daily:
                        MaxIndex = Enum.GetNames(typeof(GaugeContainerDailyRange)).Length;
                        break;
                }

                // For example, with 3 range names only 0, 1 and 2 are stored; 3 or -1 leave the
                // previous range in place.
                if ((value >= 0) && (value < MaxIndex))
                {
                    _dateRange = value;
                    _cmbRange.SelectedIndex = _dateRange;
                }

                // Runs even when the value was rejected, recomputing the dates for whatever range
                // is current. A Custom range prompts here only if a date string is empty, because
                // forcePrompt is false.
                GetDateRange(false);
            }
        }

        /// <summary>
        /// Start of the queried period as text: either a date string from DateTimeEx.ToYYYYMMDDHHMM
        /// or a relative value beginning with "+" or "-" taken from the calendar dialog.
        /// </summary>
        private string _startDate;

        /// <summary>
        /// Property for accessing/setting the start date.
        /// </summary>
        public string StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// End of the queried period, in the same two forms as _startDate.
        /// </summary>
        private string _endDate;

        /// <summary>
        /// Property for accessing/setting the end date.
        /// </summary>
        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="WindowSize">
        /// Size of the container.
        /// </param>
        /// <param name="contType">
        /// Container type handled by this form.
        /// </param>
        public frmGaugeContainer(Size WindowSize, ContainerType contType) : base(WindowSize)
        {
            InitializeComponent();

            Size = WindowSize;

            // Flags read by the base container, presumably to show the info bar, control bar and
            // gauge header that this form fills in.
            HasInfoBar = true;
            DisplayLPInInfoBar = true;
            HasControlBar = true;
            AllowDataSelect = true;
            HasGaugeHeader = true;

            this.ContainerType = contType;

            // setup the gauge type combo
            _cmbGaugeType = new ComboBox();
            _cmbGaugeType.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (string gaugeType in Enum.GetNames(typeof(GaugeContainerGaugeType))) _cmbGaugeType.Items.Add(gaugeType);
            // Starts on the Linear gauge and sets both the field and the combo in one statement so
            // they match.
            _cmbGaugeType.SelectedIndex = _gaugeType = (int)GaugeContainerGaugeType.Linear;
            // SelectionChangeCommitted fires only for user choices, not for the code-driven
            // SelectedIndex changes in the setters, so setting properties never triggers these
            // handlers.
            _cmbGaugeType.SelectionChangeCommitted += new EventHandler(_cmbGaugeType_SelectionChangeCommitted);
            _cmbGaugeType.SelectionChangeCommitted += RefocusMainPanel;
            panelControlBar.Controls.Add(_cmbGaugeType);

            // setup the data type combo
            _cmbDataType = new ComboBox();
            _cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Names come from Enum.GetNames, so the list order is the enum's value order. The
            // index-to-enum casts elsewhere depend on this.
            _cmbDataType.Items.AddRange(Enum.GetNames(typeof(GaugeContainerDataType)));
            _cmbDataType.SelectedIndex = (int)_dataType;
            _cmbDataType.SelectionChangeCommitted += new EventHandler(_cmbDataType_SelectionChangeCommitted);
            _cmbDataType.SelectionChangeCommitted += RefocusMainPanel;
            panelControlBar.Controls.Add(_cmbDataType);

            // setup the date range combo
            _cmbRange = new ComboBox();
            _cmbRange.DropDownStyle = ComboBoxStyle.DropDownList;
            // Fills the list for the default Daily type. It also sets _dateRange to -1, which is
            // why index 0 is selected on the next line.
            FillDateRangeCombo();
            _cmbRange.SelectedIndex = _dateRange = 0;
            _cmbRange.SelectionChangeCommitted += new EventHandler(_cmbRange_SelectionChangeCommitted);
            _cmbRange.SelectionChangeCommitted += RefocusMainPanel;
            panelControlBar.Controls.Add(_cmbRange);

            // The gauge control fills panelClient and starts with no gauges; DrawGauge adds one
            // each time it runs.
            _c1Gauge = new C1Gauge();
            _c1Gauge.MouseDown += _c1Gauge_MouseDown;
            panelClient.Controls.Add(_c1Gauge);

            // Drawing is deferred to Shown and the redraw event, so nothing is drawn until the
            // form is shown and the base raises its events.
            Shown += new EventHandler(frmGaugeContainer_Shown);
            OnRedrawContent += new EventHandler(frmGaugeContainer_OnRedrawContent);
            OnCalculateSizes += new EventHandler(frmGaugeContainer_OnCalculateSizes);
            OnSave += new EventHandler(frmGaugeContainer_OnSave);

            // Default period is the current month. For a day in March this gives the first of
            // March at midnight to the last day of March at 23:59:59, both formatted by
            // DateTimeEx.ToYYYYMMDDHHMM.
            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today));
            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTimeEx.LastOfMonth(DateTime.Today), 23, 59, 59));
        }

        /// <summary>
        /// Lays out the controls once the form is visible. It draws only when the owning tab page
        /// is visible; otherwise drawing waits for the redraw event.
        /// </summary>
        private void frmGaugeContainer_Shown(object sender, EventArgs e)
        {
            PositionControls();

            if (OwnerTab.PageIsVisible)
                DrawGauge();
        }

        /// <summary>
        /// Redraws in response to the base container's redraw request.
        /// </summary>
        private void frmGaugeContainer_OnRedrawContent(object sender, EventArgs e)
        {
            DrawGauge();
        }

        /// <summary>
        /// Re-lays out the combos and gauge whenever the base container recalculates sizes.
        /// </summary>
        private void frmGaugeContainer_OnCalculateSizes(object sender, EventArgs e)
        {
            PositionControls();
        }

        /// <summary>
        /// Saves the current selections into this container's row of the Containers table. It does
        /// nothing if no open connection is available, and a failed update is only traced when
        /// debug output is on.
        /// </summary>
        private void frmGaugeContainer_OnSave(object sender, EventArgs e)
        {
            if (userVars.SendDebugOutput) Trace.WriteLine("Gauge Container|Saving container data");

            using (Sql asql = new Sql())
            {
                if ((asql != null) && (asql.ConnectionOpen))
                {
                    // The facility directory is looked up through the same connection. A gauge
                    // type of -1 is stored as 0, so a reload shows the first gauge type.
                    SqlParams asqlp = new SqlParams(
                        new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(SelectedLPFacility, asql), SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@lpLoc", SelectedLPLocation, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@lpPar", SelectedLPParameter, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@dateRange", _dateRange, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dataType", (int)_dataType, SqlDbType.Int),
                        new ZendeLiaSqlParam("@gaugeType", _gaugeType == -1 ? 0 : _gaugeType, SqlDbType.Int));

                    string asqlq = "UPDATE Containers SET FacDir = @facDir, LocName = @lpLoc, ParName = @lpPar, DateRange = @dateRange, DataType = @dataType, GaugeType = @gaugeType";

                    // Start and end dates are written only for a Custom range. Fixed ranges are
                    // recomputed from today's date, so stored dates would be stale.
                    if (IsCustomRangeSelected())
                    {
                        asqlp.Add("@startDate", _startDate, SqlDbType.VarChar);
                        asqlp.Add("@endDate", _endDate, SqlDbType.VarChar);
                        asqlq += ", StartDate = @startDate, EndDate = @endDate";
                    }

                    // The container id is added last because the WHERE clause is appended after
                    // any optional SET columns.
                    asqlp.Add("@contID", ContainerID, SqlDbType.Int);
                    asqlq += " WHERE ContID = @contID";

                    if (!asql.Execute(asqlq, asqlp))
                    {
                        if (userVars.SendDebugOutput)
                            Trace.WriteLine("Gauge Container|Failed to update container data for ID #" + ContainerID.ToString(), "Warning");
                    }
                }
            }
        }

        #region Controls
        private ComboBox _cmbGaugeType;
        private ComboBox _cmbRange;
        private ComboBox _cmbDataType;
        private C1Gauge _c1Gauge;
        System.ComponentModel.IContainer components;
        #endregion

        #region Dispose
        /// <summary>
        /// Deal with all disposable objects.
        /// </summary>
        /// <param name="disposing">
        /// True if called by user code, false if called by the object finalizer.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearAndDisposeGauges();

                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes all borders, colormaps, decorators, fonts, filling, face shapes, and more pointers from 
        /// existing C1RadialGauge - prevents memory leak.
        /// </summary>
        private void ClearAndDisposeGauges()
        {
            // Uses the index form because the list is only cleared after the loop, so it is not
            // changed while being walked.
            for (int i = 0; i < _c1Gauge.Gauges.Count; i++)
            {
                C1GaugeBase gauge = _c1Gauge.Gauges[i];
                // The two gauge classes expose the same collections without a shared type used
                // here, so each needs its own branch. Any other gauge kind is only removed by the
                // Clear below, not disposed.
                if (gauge is C1RadialGauge)
                {
                    ((C1RadialGauge)gauge).ColorMaps.ClearAndDispose();
                    ((C1RadialGauge)gauge).CommonBorders.ClearAndDispose();
                    ((C1RadialGauge)gauge).CommonFillings.ClearAndDispose();
                    ((C1RadialGauge)gauge).CommonFonts.ClearAndDispose();
                    ((C1RadialGauge)gauge).Decorators.ClearAndDispose();
                    ((C1RadialGauge)gauge).FaceShapes.ClearAndDispose();
                    ((C1RadialGauge)gauge).MorePointers.ClearAndDispose();
                    ((C1RadialGauge)gauge).Dispose();
                }
                else if (gauge is C1LinearGauge)
                {
                    ((C1LinearGauge)gauge).ColorMaps.ClearAndDispose();
                    ((C1LinearGauge)gauge).CommonBorders.ClearAndDispose();
                    ((C1LinearGauge)gauge).CommonFillings.ClearAndDispose();
                    ((C1LinearGauge)gauge).CommonFonts.ClearAndDispose();
                    ((C1LinearGauge)gauge).Decorators.ClearAndDispose();
                    ((C1LinearGauge)gauge).FaceShapes.ClearAndDispose();
                    ((C1LinearGauge)gauge).MorePointers.ClearAndDispose();
                    ((C1LinearGauge)gauge).Dispose();
                }
            }
            // Emptied after every gauge is disposed, leaving the control with no gauges until
            // DrawGauge adds a new one.
            _c1Gauge.Gauges.Clear();
        }
        #endregion

        /// <summary>
        /// Splits the control bar width evenly among all its controls and stretches the gauge over
        /// the whole client panel. Null checks cover calls made before the constructor has created
        /// the controls.
        /// </summary>
        private void PositionControls()
        {
            if ((_cmbGaugeType != null) && (_cmbDataType != null) && (_cmbRange != null))
            {
                _cmbGaugeType.Location = new Point(0, 0);
                // Each slot is bar width divided by the control count. For example, width 300 with
                // 3 controls gives 100 pixels per combo.
                _cmbGaugeType.Size = new Size(panelControlBar.Width / panelControlBar.Controls.Count, _cmbGaugeType.Height);

                // The x position comes from the combo's index in the bar. With width 300, 3
                // controls and index 1, the data-type combo starts at x = 100. The gauge-type
                // combo is always placed at x = 0 regardless of its index.
                _cmbDataType.Location = new Point(panelControlBar.Width / panelControlBar.Controls.Count * panelControlBar.Controls.IndexOf(_cmbDataType), 0);
                _cmbDataType.Size = new Size(panelControlBar.Width / panelControlBar.Controls.Count, _cmbDataType.Height);

                _cmbRange.Location = new Point(panelControlBar.Width / panelControlBar.Controls.Count * panelControlBar.Controls.IndexOf(_cmbRange), 0);
                _cmbRange.Size = new Size(panelControlBar.Width / panelControlBar.Controls.Count, _cmbRange.Height);
            }

            if (_c1Gauge != null)
            {
                _c1Gauge.Location = new Point(0, 0);
                _c1Gauge.Size = new Size(panelClient.Width, panelClient.Height);
            }
        }

        /// <summary>
        /// Replaces the range names with the list for the current data type and clears the
        /// selection. Any other data type leaves the list empty.
        /// </summary>
        private void FillDateRangeCombo()
        {
            _cmbRange.Items.Clear();

            switch (_dataType)
            {
                case GaugeContainerDataType.Hourly:
                    _cmbRange.Items.AddRange(Enum.GetNames(typeof(GaugeContainerHourlyRange)));
                    break;

                case GaugeContainerDataType.Daily:
                    _cmbRange.Items.AddRange(Enum.GetNames(typeof(GaugeContainerDailyRange)));
                    break;
            }

            // Both the combo and the field end at -1, so after a data-type change no range is
            // selected until the user or the DateRange setter picks one. The start and end dates
            // are left as they were.
            _cmbRange.SelectedIndex = _dateRange = -1;
        }

        /// <summary>
        /// Acts only when the user picks a different gauge style. It redraws with the new style and
        /// marks the owning tab as changed so it gets saved.
        /// </summary>
        private void _cmbGaugeType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Re-selecting the current style is a no-op and does not mark the tab dirty.
            if (_gaugeType != _cmbGaugeType.SelectedIndex)
            {
                _gaugeType = _cmbGaugeType.SelectedIndex;
                if (userVars.SendDebugOutput) Trace.WriteLine("Gauge Container|Gauge type drop-down closed, selected index = " + _gaugeType.ToString());

                if (_gaugeType >= 0)
                    DrawGauge();

                OwnerTab.SetDirty(true);
            }
        }

        /// <summary>
        /// Switches between hourly and daily data. The range list is rebuilt, which drops the range
        /// selection to -1, and the gauge is redrawn with the existing start and end dates.
        /// </summary>
        private void _cmbDataType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((int)_dataType != _cmbDataType.SelectedIndex)
            {
                // Casts the combo index back to the enum, which relies on the enum values matching
                // the name order loaded in the constructor.
                _dataType = (GaugeContainerDataType)_cmbDataType.SelectedIndex;
                if (userVars.SendDebugOutput) Trace.WriteLine("Gauge Container|Data type drop-down closed, selected index = " + ((int)_dataType).ToString());

                if ((int)_dataType >= 0)
                {
                    FillDateRangeCombo();
                    DrawGauge();
                }

                OwnerTab.SetDirty(true);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one runs even when the same entry is picked again.
        /// Re-choosing Custom therefore reopens the date dialog.
        /// </summary>
        private void _cmbRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _dateRange = _cmbRange.SelectedIndex;
            if (userVars.SendDebugOutput) Trace.WriteLine("Gauge Container|Date range drop-down closed, selected index = " + _dateRange.ToString());

            // forcePrompt true makes a Custom choice always show the calendar dialog, even when
            // dates are already stored.
            GetDateRange(true);
            DrawGauge();
            // Refresh repaints the whole form so the header text set in DrawGauge shows at once.
            Refresh();

            OwnerTab.SetDirty(true);
        }

        /// <summary>
        /// Passes mouse presses on the gauge to the form's own OnMouseDown so clicks on the gauge
        /// reach the same handling as clicks on the form.
        /// </summary>
        private void _c1Gauge_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        /// <summary>
        /// Turns the selected range index into _startDate and _endDate strings for the current data
        /// type. Fixed ranges are computed from today's date. Custom opens a calendar dialog when
        /// forcePrompt is set or either date is empty; cancelling the dialog leaves both dates
        /// unchanged. An index of -1 matches no case and leaves the dates untouched.
        /// </summary>
        private void GetDateRange(bool forcePrompt)
        {
            switch (_dataType)
            {
                case GaugeContainerDataType.Hourly:
                    // Hourly ranges span whole days. For example, Yesterday on a 10th runs from
                    // the 9th at 00:00 to the 9th at 23:59:59.
                    switch ((GaugeContainerHourlyRange)_dateRange)
                    {
                        case GaugeContainerHourlyRange.Today:
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
                            break;

                        case GaugeContainerHourlyRange.Yesterday:
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(DateTime.Today.AddDays(-1).Year, DateTime.Today.AddDays(-1).Month, DateTime.Today.AddDays(-1).Day, 0, 0, 0));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today.AddDays(-1), 23, 59, 59));
                            break;

                        case GaugeContainerHourlyRange.Previous7Days:
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(DateTime.Today.AddDays(-7).Year, DateTime.Today.AddDays(-7).Month, DateTime.Today.AddDays(-7).Day, 0, 0, 0));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
                            break;

                        case GaugeContainerHourlyRange.Custom:
                            // Without forcePrompt, a Custom range keeps stored dates, such as
                            // those loaded for a saved container, and prompts only when one is
                            // missing.
                            if ((forcePrompt == true) || ((string.IsNullOrEmpty(_startDate)) || (string.IsNullOrEmpty(_endDate))))
                            {
                                using (Calendar dlg = new Calendar("Date Range", "date range", true))
                                {
                                    // Relative values, those starting with "+" or "-", are passed
                                    // to the dialog as they are. The absolute date is still set
                                    // from ToDateTime, presumably so the dialog has a value to
                                    // show either way.
                                    if ((_startDate.StartsWith("+")) || (_startDate.StartsWith("-"))) dlg.Date1Relative = _startDate;
                                    dlg.DateTime = _startDate.ToDateTime();

                                    if ((_endDate.StartsWith("+")) || (_endDate.StartsWith("-"))) dlg.Date2Relative = _endDate;
                                    dlg.DateTimeThrough = _endDate.ToDateTime();

                                    // Only an OK result changes the dates. Any other result keeps
                                    // the previous range.
                                    if (dlg.ShowDialog(this, null) == DialogResult.OK)
                                    {
                                        // A relative choice from the dialog is stored as its text.
                                        // An absolute start is truncated to midnight of the chosen
                                        // day.
                                        if (!string.IsNullOrEmpty(dlg.Date1Relative)) _startDate = dlg.Date1Relative;
                                        else _startDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(dlg.DateTime.Year, dlg.DateTime.Month, dlg.DateTime.Day, 0, 0, 0));

                                        // An absolute end is pushed to 23:59:59 of the chosen day,
                                        // so the range covers the whole last day.
                                        if (!string.IsNullOrEmpty(dlg.Date2Relative)) _endDate = dlg.Date2Relative;
                                        else _endDate = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(dlg.DateTimeThrough.Year, dlg.DateTimeThrough.Month, dlg.DateTimeThrough.Day, 23, 59, 59));
                                    }
                                }
                            }
                            break;
                    }
                    break;

                case GaugeContainerDataType.Daily:
                    // Daily ranges work in whole months or day counts back from today.
                    switch ((GaugeContainerDailyRange)_dateRange)
                    {
                        case GaugeContainerDailyRange.CurrentMonth:
                            // CurrentMonth runs from the first of this month to its last day at
                            // 23:59:59, matching the defaults set in the constructor.
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTimeEx.LastOfMonth(DateTime.Today), 23, 59, 59));
                            break;

                        case GaugeContainerDailyRange.PreviousMonth:
                            // AddMonths(-1) handles the year boundary, so in January this is all
                            // of the previous December.
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1)));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTimeEx.LastOfMonth(DateTime.Today.AddMonths(-1)), 23, 59, 59));
                            break;

                        case GaugeContainerDailyRange.Previous7Days:
                            // Starts at midnight seven days before today and ends tonight at
                            // 23:59:59, so the range covers eight calendar days including today.
                            // The 30, 60 and 90 day cases below follow the same pattern.
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-7));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
                            break;

                        case GaugeContainerDailyRange.Previous30Days:
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-30));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
                            break;

                        case GaugeContainerDailyRange.Previous60Days:
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-60));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
                            break;

                        case GaugeContainerDailyRange.Previous90Days:
                            _startDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today.AddDays(-90));
                            _endDate = DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FromDateTime(DateTime.Today, 23, 59, 59));
                            break;

                        case GaugeContainerDailyRange.Custom:
                            // Same rule as the hourly Custom case: prompt only when forced or when
                            // a date is missing.
                            if ((forcePrompt == true) || ((string.IsNullOrEmpty(_startDate)) || (string.IsNullOrEmpty(_endDate))))
                            {
                                using (Calendar dlg = new Calendar("Date Range", "date range", true))
                                {
                                    if ((_startDate.StartsWith("+")) || (_startDate.StartsWith("-"))) dlg.Date1Relative = _startDate;
                                    dlg.DateTime = _startDate.ToDateTime();

                                    if ((_endDate.StartsWith("+")) || (_endDate.StartsWith("-"))) dlg.Date2Relative = _endDate;
                                    dlg.DateTimeThrough = _endDate.ToDateTime();

                                    if (dlg.ShowDialog(this, null) == DialogResult.OK)
                                    {
                                        // Unlike the hourly case, the dialog's absolute dates are
                                        // stored as returned, without forcing 00:00 or 23:59:59.
                                        if (!string.IsNullOrEmpty(dlg.Date1Relative)) _startDate = dlg.Date1Relative;
                                        else _startDate = DateTimeEx.ToYYYYMMDDHHMM(dlg.DateTime);

                                        if (!string.IsNullOrEmpty(dlg.Date2Relative)) _endDate = dlg.Date2Relative;
                                        else _endDate = DateTimeEx.ToYYYYMMDDHHMM(dlg.DateTimeThrough);
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the gauge from the current selections. It reads the data for _startDate to
        /// _endDate and gets the decimal places from the LP table. It works out min, average, max
        /// and latest value, sets the header texts, then disposes the old gauge and builds the
        /// chosen style. With no facility, location or parameter selected, the gauge is drawn empty
        /// with a 0 to 0 scale and the header shows "n/a".
        /// </summary>
        private void DrawGauge()
        {
            if (userVars.SendDebugOutput) Trace.WriteLine("Gauge Container|Drawing gauge");

            // Nothing is drawn, and the old gauge is left in place, while no gauge type is chosen.
            if (_gaugeType >= 0)
            {
                int numDecimals = 0;
                string gaugeLabelFormat = "0.";
                TypedDataArray dataArray = new TypedDataArray();

                // Data is read only when all three selections are present; otherwise dataArray
                // stays empty and the empty-data branches below apply.
                if ((!string.IsNullOrEmpty(SelectedLPFacility)) && (!string.IsNullOrEmpty(SelectedLPLocation)) && (!string.IsNullOrEmpty(SelectedLPParameter)))
                {
                    var gaugeDataContext = new dataFormula.Context(SelectedLPFacility, SelectedLPLocation, SelectedLPParameter, _startDate.ToDateTime(), TypedData.GenericMethod.Default);

                    // For hourly data the cut-off is midnight after the end date's day. For
                    // example, an end of the 9th at 23:59:59 gives a cut-off of the 10th at 00:00.
                    if (_dataType == GaugeContainerDataType.Hourly)
                        gaugeDataContext.PriorTo = new DateTime(_endDate.ToDateTime().AddDays(1).Year, _endDate.ToDateTime().AddDays(1).Month, _endDate.ToDateTime().AddDays(1).Day, 0, 0, 0);
                    else
                        gaugeDataContext.PriorTo = _endDate.ToDateTime(false).AddDays(1);

                    // Hourly data is read with the hourly range type; everything else uses the
                    // monthly range type.
                    gaugeDataContext.DataRangeType = _dataType == GaugeContainerDataType.Hourly ? dataFormula.Context.RangeType.Hourly : dataFormula.Context.RangeType.Monthly;
                    dataArray.AddRange(dataData.Range.Unknown, gaugeDataContext);
                }

                // determine number of decimal places with LP's parameter file
                using (Sql asql = new Sql())
                {
                    if ((asql != null) && (asql.ConnectionOpen))
                    {
                        // Asks for the parameter's decimal places. This query runs even when the
                        // selections are empty, in which case no row is expected and numDecimals
                        // stays 0.
                        string asqlq = "SELECT ParDecimal FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";

                        SqlParams asqlp = new SqlParams(
                           new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(SelectedLPFacility, asql), SqlDbType.VarChar),
                           new ZendeLiaSqlParam("@locName", SelectedLPLocation, SqlDbType.VarChar),
                           new ZendeLiaSqlParam("@parName", SelectedLPParameter, SqlDbType.VarChar));

                        var resultDecimal = asql.ReadObject(asqlq, asqlp);
                        // Only an int result is used. A null or non-int value keeps 0 decimals.
                        if ((resultDecimal != null) && (resultDecimal is int))
                            numDecimals = (int)resultDecimal;
                    }
                }

                // Builds the label format, e.g. "0." for 0 decimals and "0.00" for 2 decimals.
                for (int i = 0; i < numDecimals; i++) gaugeLabelFormat += "0";

                // The header shows the timestamps of the first and last data points, so the array
                // is taken to be in time order.
                GaugeHeader1 = dataArray.Count == 0 ? "n/a" : $"Data Range: {dataArray[0].Source.DateTime.ToString(userVars.dateFormat)} - {dataArray[dataArray.Count - 1].Source.DateTime.ToString(userVars.dateFormat)}";
                // Invalidates only the header area so the new text is painted.
                Invalidate(GaugeHeaderRect);

                // Rounds to the LP decimal count, rounding halves away from zero. With 1 decimal,
                // 12.35 becomes 12.4.
                double gaugeMin = dataArray.Count == 0 ? 0 : Math.Round(dataArray.Min().Value, numDecimals, MidpointRounding.AwayFromZero);
                double gaugeAvg = dataArray.Count == 0 ? 0 : Math.Round(dataArray.Avg().Value, numDecimals, MidpointRounding.AwayFromZero);
                double gaugeMax = dataArray.Count == 0 ? 0 : Math.Round(dataArray.Max().Value, numDecimals, MidpointRounding.AwayFromZero);

                // Pads the scale by 15% of each end's size and rounds outward. Min 10 and max 50
                // give floor(10 - 1.5) = 8 and ceil(50 + 7.5) = 58. Min -20 gives floor(-20 - 3) =
                // -23. With no data both ends are 0.
                double minGaugeValue = Math.Floor(gaugeMin - Math.Abs(gaugeMin) * 0.15);
                double maxGaugeValue = Math.Ceiling(gaugeMax + Math.Abs(gaugeMax) * 0.15);
                // The newest point, the last in the array, drives the pointer and its timestamp
                // label.
                double latestValue = dataArray.Count == 0 ? 0 : Math.Round(dataArray[dataArray.Count - 1].Value, numDecimals, MidpointRounding.AwayFromZero);
                string latestValueTimestamp = dataArray.Count == 0 ? "" : $"{dataArray[dataArray.Count - 1].Source.DateTime.ToString(userVars.dateFormat)}";

                // The header texts use the data's own ToString with "F" and the decimal count,
                // e.g. "F2". They are empty when there is no data.
                GaugeHeaderMin = dataArray.Count == 0 ? "" : dataArray.Min().ToString("F" + numDecimals.ToString());
                GaugeHeaderAvg = dataArray.Count == 0 ? "" : dataArray.Avg().ToString("F" + numDecimals.ToString());
                GaugeHeaderMax = dataArray.Count == 0 ? "" : dataArray.Max().ToString("F" + numDecimals.ToString());

                // Splits the scale into 4, 8 and 16 steps. For 8 to 58 the steps are 12.5, 6.25
                // and 3.125. Primary and secondary labels use the first two steps.
                double primaryMarksInterval = (maxGaugeValue - minGaugeValue) / 4;
                double secondaryMarksInterval = (maxGaugeValue - minGaugeValue) / 8;
                double fieldMarksInterval = (maxGaugeValue - minGaugeValue) / 16;

                // The previous gauge is disposed before the new one is built, so only one gauge is
                // ever in the control.
                ClearAndDisposeGauges();

                // Switches on the combo rather than _gaugeType; the setter and handlers keep the
                // two equal. Each case returns once its gauge is built.
                switch ((GaugeContainerGaugeType)_cmbGaugeType.SelectedIndex)
                {
                    case GaugeContainerGaugeType.Speedometer:
                        #region Chinook Gauge

                        // Speedometer style is a shallow arc from -15 to +15 degrees with a large
                        // radius, so the scale reads almost like a strip across the top of the
                        // view.
                        var c1RadialGauge1 = new C1RadialGauge();
                        c1RadialGauge1.Cap.Visible = true;
                        c1RadialGauge1.Maximum = maxGaugeValue;
                        c1RadialGauge1.Minimum = minGaugeValue;
                        c1RadialGauge1.Pointer.Border.LineStyle = C1GaugeBorderStyle.Solid;
                        c1RadialGauge1.Pointer.Clippings.AddRange(new C1.Win.C1Gauge.C1GaugeClipping[] {
            new C1GaugeClipping("sc", C1GaugeClipOperation.Union, 1.01)});
                        c1RadialGauge1.Pointer.CustomShape.EndAngle = 75D;
                        c1RadialGauge1.Pointer.CustomShape.EndRadius = 0D;
                        c1RadialGauge1.Pointer.CustomShape.EndSwellAngle = 45D;
                        c1RadialGauge1.Pointer.CustomShape.EndSwellWidth = 0.7D;
                        c1RadialGauge1.Pointer.CustomShape.EndWidth = 0.6D;
                        c1RadialGauge1.Pointer.CustomShape.StartWidth = 0.6D;
                        c1RadialGauge1.Pointer.Filling.Color = System.Drawing.Color.Red;
                        c1RadialGauge1.Pointer.Length = 15D;
                        c1RadialGauge1.Pointer.Offset = 67D;
                        c1RadialGauge1.Pointer.Shape = C1GaugePointerShape.CustomShape;
                        c1RadialGauge1.Pointer.SweepTime = 5D;
                        c1RadialGauge1.Pointer.Value = latestValue;
                        c1RadialGauge1.PointerOriginY = 3.5D;
                        c1RadialGauge1.Radius = 3.7D;
                        c1RadialGauge1.StartAngle = -15D;
                        c1RadialGauge1.SweepAngle = 30D;
                        c1RadialGauge1.Viewport.AspectPinY = 0.3D;
                        c1RadialGauge1.Viewport.AspectRatio = 2.1D;
                        // The gauge is added to the control before its decorators and face shapes
                        // are filled in.
                        _c1Gauge.Gauges.Add(c1RadialGauge1);
                        var Marks1 = new C1GaugeMarks();
                        Marks1.Alignment = C1GaugeAlignment.Out;
                        Marks1.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks1.Filling.Color = System.Drawing.Color.Black;
                        Marks1.Interval = primaryMarksInterval;
                        Marks1.Length = 4D;
                        Marks1.Location = 83D;
                        Marks1.Width = 0.3D;
                        var Marks2 = new C1GaugeMarks();
                        Marks2.Alignment = C1GaugeAlignment.Out;
                        Marks2.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks2.Filling.Color = System.Drawing.Color.Black;
                        Marks2.Interval = secondaryMarksInterval;
                        Marks2.Length = 3D;
                        Marks2.Location = 83D;
                        Marks2.Width = 0.3D;
                        var Marks3 = new C1GaugeMarks();
                        Marks3.Alignment = C1GaugeAlignment.Out;
                        Marks3.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks3.Filling.Color = System.Drawing.Color.Black;
                        Marks3.Interval = fieldMarksInterval;
                        Marks3.Length = 2D;
                        Marks3.Location = 83D;
                        Marks3.Width = 0.3D;
                        var Labels1 = new C1GaugeLabels();
                        Labels1.Color = System.Drawing.Color.Black;
                        Labels1.Font = new System.Drawing.Font("Tahoma", 12F);
                        Labels1.FontSize = 1.3D;
                        Labels1.Format = gaugeLabelFormat;
                        Labels1.Interval = primaryMarksInterval;
                        Labels1.IsRotated = true;
                        Labels1.Location = 89D;
                        // The primary labels are hidden, so only the secondary-interval labels
                        // show numbers on this style.
                        Labels1.Visible = false;
                        Labels1.SequenceNo = 0;
                        var Labels2 = new C1GaugeLabels();
                        Labels2.Color = System.Drawing.Color.Black;
                        Labels2.Font = new System.Drawing.Font("Tahoma", 9F);
                        Labels2.FontSize = 1.1D;
                        Labels2.Format = gaugeLabelFormat;
                        Labels2.Interval = secondaryMarksInterval;
                        Labels2.IsRotated = true;
                        Labels2.Location = 89D;
                        Labels2.SequenceNo = 0;
                        // The three single marks place coloured ticks at the rounded min, average
                        // and max, using the colour properties GaugeMinColor, GaugeAvgColor and
                        // GaugeMaxColor.
                        var SingleMark1 = new C1GaugeSingleMark();
                        SingleMark1.Alignment = C1GaugeAlignment.Out;
                        SingleMark1.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark1.Filling.Color = GaugeMinColor;
                        SingleMark1.Length = 4D;
                        SingleMark1.Location = 81D;
                        SingleMark1.Width = 0.3D;
                        SingleMark1.Value = gaugeMin;
                        var SingleMark2 = new C1GaugeSingleMark();
                        SingleMark2.Alignment = C1GaugeAlignment.Out;
                        SingleMark2.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark2.Filling.Color = GaugeAvgColor;
                        SingleMark2.Length = 4D;
                        SingleMark2.Location = 81D;
                        SingleMark2.Width = 0.3D;
                        SingleMark2.Value = gaugeAvg;
                        var SingleMark3 = new C1GaugeSingleMark();
                        SingleMark3.Alignment = C1GaugeAlignment.Out;
                        SingleMark3.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark3.Filling.Color = GaugeMaxColor;
                        SingleMark3.Length = 4D;
                        SingleMark3.Location = 81D;
                        SingleMark3.Width = 0.3D;
                        SingleMark3.Value = gaugeMax;
                        // Prints the latest value in large text below the arc, next to its
                        // timestamp label.
                        var SingleLabelValue = new C1GaugeSingleLabel();
                        SingleLabelValue.Angle = 180D;
                        SingleLabelValue.Color = System.Drawing.Color.Black;
                        SingleLabelValue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                        SingleLabelValue.FontSize = 3D;
                        SingleLabelValue.Format = gaugeLabelFormat;
                        SingleLabelValue.HitTestable = false;
                        SingleLabelValue.Location = -65D;
                        SingleLabelValue.Value = latestValue;
                        var SingleLabelTimestamp = new C1GaugeSingleLabel();
                        SingleLabelTimestamp.Angle = 180D;
                        SingleLabelTimestamp.Color = System.Drawing.Color.Black;
                        SingleLabelTimestamp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                        SingleLabelTimestamp.FontSize = 2D;
                        SingleLabelTimestamp.HitTestable = false;
                        SingleLabelTimestamp.Location = -62.5D;
                        SingleLabelTimestamp.Text = latestValueTimestamp;
                        // Decorators are added in this order, so the marks come before the labels
                        // and the single markers.
                        c1RadialGauge1.Decorators.AddRange(new C1.Win.C1Gauge.C1GaugeDecorator[] {
            Marks1,
            Marks2,
            Marks3,
            Labels1,
            Labels2,
            SingleMark1,
            SingleMark2,
            SingleMark3,
            SingleLabelValue,
            SingleLabelTimestamp});
                        // Face shape: a turquoise gradient sector that matches the arc's -15 to
                        // +15 degree sweep.
                        var C1GaugeSector1 = new C1GaugeSector();
                        C1GaugeSector1.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
                        C1GaugeSector1.Border.Thickness = 0.5D;
                        C1GaugeSector1.CenterRadius = 3D;
                        C1GaugeSector1.CornerRadius = 2D;
                        C1GaugeSector1.Filling.BrushType = C1GaugeBrushType.Linear;
                        C1GaugeSector1.Filling.Color = System.Drawing.Color.Turquoise;
                        C1GaugeSector1.Filling.Color2 = System.Drawing.Color.PaleTurquoise;
                        C1GaugeSector1.Filling.SwapColors = true;
                        C1GaugeSector1.Gradient.Direction = C1GaugeGradientDirection.DownRight;
                        C1GaugeSector1.Gradient.Falloff = C1GaugeGradientFalloff.Asymptotic;
                        C1GaugeSector1.Gradient.ScaleY = 0.5D;
                        C1GaugeSector1.InnerOffset = -150D;
                        C1GaugeSector1.InnerRadius = 220D;
                        C1GaugeSector1.OuterRadius = 93D;
                        C1GaugeSector1.StartAngle = -15D;
                        C1GaugeSector1.SweepAngle = 30D;
                        c1RadialGauge1.FaceShapes.AddRange(new C1.Win.C1Gauge.C1GaugeBaseShape[] {
            C1GaugeSector1});
                        return;

                    #endregion

                    case GaugeContainerGaugeType.Dial:
                        #region CP1Gauge

                        // Dial style is a round gauge sweeping 300 degrees from -150, with a
                        // capped pointer at the centre.
                        var c1RadialGauge2 = new C1RadialGauge();
                        c1RadialGauge2.PointerOriginX = 0.5D;
                        c1RadialGauge2.PointerOriginY = 0.45D;
                        c1RadialGauge2.Cap.Border.LineStyle = C1GaugeBorderStyle.None;
                        c1RadialGauge2.Cap.Filling.BrushType = C1GaugeBrushType.Linear;
                        c1RadialGauge2.Cap.Filling.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
                        c1RadialGauge2.Cap.Filling.Color2 = System.Drawing.Color.Black;
                        c1RadialGauge2.Cap.HitTestable = false;
                        c1RadialGauge2.Cap.Radius = 20D;
                        c1RadialGauge2.Cap.Shadow.Visible = true;
                        c1RadialGauge2.OffAngle = -180D;
                        c1RadialGauge2.Minimum = minGaugeValue;
                        c1RadialGauge2.Maximum = maxGaugeValue;
                        c1RadialGauge2.Pointer.Border.LineStyle = C1GaugeBorderStyle.None;
                        c1RadialGauge2.Pointer.Filling.BrushType = C1GaugeBrushType.Linear;
                        c1RadialGauge2.Pointer.Filling.Color = System.Drawing.Color.Black;
                        c1RadialGauge2.Pointer.Filling.Color2 = System.Drawing.Color.Gray;
                        c1RadialGauge2.Pointer.Gradient.Direction = C1GaugeGradientDirection.Down;
                        c1RadialGauge2.Pointer.HitTestable = false;
                        c1RadialGauge2.Pointer.Length = 42D;
                        c1RadialGauge2.Pointer.Offset = 17D;
                        c1RadialGauge2.Pointer.Shadow.Visible = true;
                        c1RadialGauge2.Pointer.Width = 10D;
                        c1RadialGauge2.Pointer.Value = latestValue;
                        c1RadialGauge2.Radius = 0.35D;
                        c1RadialGauge2.StartAngle = -150D;
                        c1RadialGauge2.SweepAngle = 300D;
                        _c1Gauge.Gauges.Add(c1RadialGauge2);
                        // Colour stops at 0, 30, 60 and 100 for a colour map; the range and single
                        // mark below refer to a map called "rangeColors".
                        var CommonColorMap1 = new C1.Win.C1Gauge.CommonColorMap();
                        CommonColorMap1.ValueColors.AddRange(new C1.Win.C1Gauge.C1GaugeValueColor[] {
            new C1GaugeValueColor(0D, -1, System.Drawing.Color.LightSkyBlue, 1D),
            new C1GaugeValueColor(30D, -1, System.Drawing.Color.LimeGreen, 1D),
            new C1GaugeValueColor(60D, -1, System.Drawing.Color.Yellow, 1D),
            new C1GaugeValueColor(100D, -1, System.Drawing.Color.OrangeRed, 1D)});
                        c1RadialGauge2.ColorMaps.Add(CommonColorMap1);
                        var C1GaugeRange1 = new C1GaugeRange();
                        C1GaugeRange1.Alignment = C1GaugeAlignment.Out;
                        C1GaugeRange1.AntiAliasing = C1GaugeRangeAntiAliasing.LowQuality;
                        C1GaugeRange1.Border.LineStyle = C1GaugeBorderStyle.None;
                        C1GaugeRange1.ColorMapName = "rangeColors";
                        C1GaugeRange1.HitTestable = false;
                        C1GaugeRange1.Location = 61D;
                        var Marks4 = new C1GaugeMarks();
                        Marks4.Alignment = C1GaugeAlignment.Out;
                        Marks4.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks4.Filling.Color = System.Drawing.Color.Black;
                        Marks4.HitTestable = false;
                        Marks4.Interval = primaryMarksInterval;
                        Marks4.Length = 20D;
                        Marks4.Location = 60D;
                        Marks4.Shape = C1GaugeMarkShape.Wedge;
                        Marks4.Width = 3D;
                        Marks4.SequenceNo = 0;
                        var Marks5 = new C1GaugeMarks();
                        Marks5.Alignment = C1GaugeAlignment.Out;
                        Marks5.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks5.Filling.Color = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
                        Marks5.HitTestable = false;
                        Marks5.Interval = secondaryMarksInterval;
                        Marks5.Length = 15D;
                        Marks5.Location = 60D;
                        Marks5.Shape = C1GaugeMarkShape.Wedge;
                        Marks5.Width = 3D;
                        Marks5.SequenceNo = 0;
                        var Marks6 = new C1GaugeMarks();
                        Marks6.Alignment = C1GaugeAlignment.Out;
                        Marks6.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks6.Filling.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                        Marks6.HitTestable = false;
                        Marks6.Interval = fieldMarksInterval;
                        Marks6.Length = 10D;
                        Marks6.Location = 60D;
                        Marks6.Shape = C1GaugeMarkShape.Wedge;
                        Marks6.Width = 3D;
                        Marks4.SequenceNo = 0;
                        var Labels3 = new C1GaugeLabels();
                        Labels3.Color = System.Drawing.Color.Black;
                        Labels3.Font = new System.Drawing.Font("Tahoma", 12F);
                        Labels3.FontSize = 9D;
                        Labels3.Format = gaugeLabelFormat;
                        Labels3.HitTestable = false;
                        Labels3.Interval = primaryMarksInterval;
                        Labels3.IsRotated = true;
                        Labels3.Location = 87D;
                        Labels3.SequenceNo = 0;
                        var Labels4 = new C1GaugeLabels();
                        Labels4.Color = System.Drawing.Color.Black;
                        Labels4.Font = new System.Drawing.Font("Tahoma", 9F);
                        Labels4.FontSize = 7D;
                        Labels4.Format = gaugeLabelFormat;
                        Labels4.HitTestable = false;
                        Labels4.Interval = secondaryMarksInterval;
                        Labels4.IsRotated = true;
                        Labels4.Location = 79D;
                        Labels4.SequenceNo = 0;
                        var SingleMark4 = new C1GaugeSingleMark();
                        SingleMark4.Angle = 0D;
                        SingleMark4.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark4.Clippings.AddRange(new C1.Win.C1Gauge.C1GaugeClipping[] {
            new C1GaugeClipping("face", C1GaugeClipOperation.Complement, 1D)});
                        SingleMark4.ColorMapName = "rangeColors";
                        SingleMark4.Filling.Color = System.Drawing.Color.DarkGray;
                        SingleMark4.HitTestable = false;
                        // A very large wedge clipped to the complement of the shape named "face",
                        // drawn in dark grey.
                        SingleMark4.Length = 212D;
                        SingleMark4.Location = 0D;
                        SingleMark4.PointerIndex = 100;
                        SingleMark4.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark4.Width = 212D;
                        var SingleMark5 = new C1GaugeSingleMark();
                        SingleMark5.Alignment = C1GaugeAlignment.Out;
                        SingleMark5.Border.LineStyle = C1GaugeBorderStyle.None;
                        // Min, average and max wedges, in the same colours as the speedometer's
                        // markers.
                        SingleMark5.Filling.Color = GaugeMinColor;
                        SingleMark5.Length = 18D;
                        SingleMark5.Location = 52D;
                        SingleMark5.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark5.Width = 2.5D;
                        SingleMark5.Value = gaugeMin;
                        var SingleMark6 = new C1GaugeSingleMark();
                        SingleMark6.Alignment = C1GaugeAlignment.Out;
                        SingleMark6.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark6.Filling.Color = GaugeAvgColor;
                        SingleMark6.Length = 18D;
                        SingleMark6.Location = 52D;
                        SingleMark6.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark6.Width = 2.5D;
                        SingleMark6.Value = gaugeAvg;
                        var SingleMark7 = new C1GaugeSingleMark();
                        SingleMark7.Alignment = C1GaugeAlignment.Out;
                        SingleMark7.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark7.Filling.Color = GaugeMaxColor;
                        SingleMark7.Length = 18D;
                        SingleMark7.Location = 52D;
                        SingleMark7.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark7.Width = 2.5D;
                        SingleMark7.Value = gaugeMax;
                        var SingleLabel1 = new C1GaugeSingleLabel();
                        SingleLabel1.Angle = 180D;
                        SingleLabel1.Color = System.Drawing.Color.Black;
                        SingleLabel1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                        SingleLabel1.FontSize = 8.5D;
                        SingleLabel1.Format = gaugeLabelFormat;
                        SingleLabel1.HitTestable = false;
                        SingleLabel1.Location = 76D;
                        SingleLabel1.Value = latestValue;
                        var SingleLabel2 = new C1GaugeSingleLabel();
                        SingleLabel2.Angle = 180D;
                        SingleLabel2.Color = System.Drawing.Color.Black;
                        SingleLabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                        SingleLabel2.FontSize = 6.5D;
                        // This label's Format is set to the date format while its Text holds the
                        // timestamp already formatted with that same format.
                        SingleLabel2.Format = userVars.dateFormat;
                        SingleLabel2.HitTestable = false;
                        SingleLabel2.Location = 84.5D;
                        SingleLabel2.Text = latestValueTimestamp;
                        // Decorators for the dial, in the order they are listed.
                        c1RadialGauge2.Decorators.AddRange(new C1.Win.C1Gauge.C1GaugeDecorator[] {
            C1GaugeRange1,
            Marks4,
            Marks5,
            Marks6,
            Labels3,
            Labels4,
            SingleMark4,
            SingleMark5,
            SingleMark6,
            SingleMark7,
            SingleLabel1,
            SingleLabel2});
                        // Face shapes layered back to front: the 224-unit "back" ellipse, the
                        // "face" ellipse used by the clipping above, and a 100-unit inner ellipse.
                        var C1GaugeEllipse1 = new C1GaugeEllipse();
                        C1GaugeEllipse1.Border.LineStyle = C1GaugeBorderStyle.None;
                        C1GaugeEllipse1.Filling.BrushType = C1GaugeBrushType.Linear;
                        C1GaugeEllipse1.Filling.Color = System.Drawing.Color.White;
                        C1GaugeEllipse1.Filling.Color2 = System.Drawing.Color.DarkSlateBlue;
                        C1GaugeEllipse1.Gradient.Direction = C1GaugeGradientDirection.Up;
                        C1GaugeEllipse1.Gradient.Falloff = C1GaugeGradientFalloff.Asymptotic;
                        C1GaugeEllipse1.Height = 224D;
                        C1GaugeEllipse1.Name = "back";
                        C1GaugeEllipse1.Width = 224D;
                        var C1GaugeEllipse2 = new C1GaugeEllipse();
                        C1GaugeEllipse2.Border.LineStyle = C1GaugeBorderStyle.None;
                        C1GaugeEllipse2.Filling.BrushType = C1GaugeBrushType.Linear;
                        C1GaugeEllipse2.Filling.Color = System.Drawing.Color.RoyalBlue;
                        C1GaugeEllipse2.Filling.Color2 = System.Drawing.Color.White;
                        C1GaugeEllipse2.HitTestable = false;
                        C1GaugeEllipse2.Name = "face";
                        var C1GaugeEllipse3 = new C1GaugeEllipse();
                        C1GaugeEllipse3.Border.LineStyle = C1GaugeBorderStyle.None;
                        C1GaugeEllipse3.Filling.BrushType = C1GaugeBrushType.Linear;
                        C1GaugeEllipse3.Filling.Color = System.Drawing.Color.DarkSlateBlue;
                        C1GaugeEllipse3.Filling.Color2 = System.Drawing.Color.WhiteSmoke;
                        C1GaugeEllipse3.Filling.SwapColors = true;
                        C1GaugeEllipse3.Height = 100D;
                        C1GaugeEllipse3.HitTestable = false;
                        C1GaugeEllipse3.Width = 100D;
                        c1RadialGauge2.FaceShapes.AddRange(new C1.Win.C1Gauge.C1GaugeBaseShape[] {
            C1GaugeEllipse1,
            C1GaugeEllipse2,
            C1GaugeEllipse3});
                        return;

                    #endregion

                    case GaugeContainerGaugeType.Linear:
                        #region Linear Gauge

                        // Linear style: a horizontal scale with a red custom pointer set to the
                        // latest value.
                        var c1LinearGauge1 = new C1.Win.C1Gauge.C1LinearGauge();
                        c1LinearGauge1.Minimum = minGaugeValue;
                        c1LinearGauge1.Maximum = maxGaugeValue;
                        c1LinearGauge1.Pointer.Alignment = C1GaugeAlignment.In;
                        c1LinearGauge1.Pointer.CustomShape.EndAngle = 65D;
                        c1LinearGauge1.Pointer.CustomShape.EndRadius = 0D;
                        c1LinearGauge1.Pointer.CustomShape.EndSwellAngle = 0D;
                        c1LinearGauge1.Pointer.CustomShape.EndSwellWidth = 1.5D;
                        c1LinearGauge1.Pointer.CustomShape.EndWidth = 0.5D;
                        c1LinearGauge1.Pointer.CustomShape.StartWidth = 0.5D;
                        c1LinearGauge1.Pointer.Filling.BrushType = C1GaugeBrushType.Solid;
                        c1LinearGauge1.Pointer.Filling.Color = System.Drawing.Color.Red;
                        c1LinearGauge1.Pointer.Length = 25D;
                        c1LinearGauge1.Pointer.Offset = 47D;
                        c1LinearGauge1.Pointer.Shape = C1GaugePointerShape.CustomShape;
                        c1LinearGauge1.Pointer.SweepTime = 6D;
                        c1LinearGauge1.Pointer.Value = latestValue;
                        c1LinearGauge1.Pointer.Width = 1D;
                        // Aspect ratio 1.6 keeps the linear gauge wider than it is tall.
                        c1LinearGauge1.Viewport.AspectRatio = 1.6D;
                        _c1Gauge.Gauges.Add(c1LinearGauge1);
                        var Marks7 = new C1GaugeMarks();
                        Marks7.Alignment = C1GaugeAlignment.Out;
                        Marks7.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks7.Filling.Color = System.Drawing.Color.Black;
                        Marks7.Interval = primaryMarksInterval;
                        Marks7.Length = 15D;
                        Marks7.Location = 50D;
                        Marks7.Width = 1D;
                        Marks7.SequenceNo = 0;
                        var Marks8 = new C1GaugeMarks();
                        Marks8.Alignment = C1GaugeAlignment.Out;
                        Marks8.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks8.Filling.Color = System.Drawing.Color.Black;
                        Marks8.Interval = secondaryMarksInterval;
                        Marks8.Length = 10D;
                        Marks8.Location = 50D;
                        Marks8.Width = 1D;
                        Marks8.SequenceNo = 0;
                        var Marks9 = new C1GaugeMarks();
                        Marks9.Alignment = C1GaugeAlignment.Out;
                        Marks9.Border.LineStyle = C1GaugeBorderStyle.None;
                        Marks9.Filling.Color = System.Drawing.Color.Black;
                        Marks9.Interval = fieldMarksInterval;
                        Marks9.Length = 5D;
                        Marks9.Location = 50D;
                        Marks9.Width = 1D;
                        Marks9.SequenceNo = 0;
                        var Labels5 = new C1GaugeLabels();
                        Labels5.Font = new System.Drawing.Font("Tahoma", 12F);
                        Labels5.FontSize = 4.5D;
                        Labels5.Format = gaugeLabelFormat;
                        Labels5.Interval = primaryMarksInterval;
                        Labels5.Location = 71D;
                        Labels5.SequenceNo = 0;
                        var Labels6 = new C1GaugeLabels();
                        Labels6.Font = new System.Drawing.Font("Tahoma", 10F);
                        Labels6.FontSize = 4D;
                        Labels6.Format = gaugeLabelFormat;
                        Labels6.Interval = secondaryMarksInterval;
                        Labels6.Location = 65D;
                        Labels6.SequenceNo = 0;
                        var SingleLabel3 = new C1GaugeSingleLabel();
                        SingleLabel3.Color = System.Drawing.Color.White;
                        SingleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
                        SingleLabel3.FontSize = 8D;
                        // The timestamp is put inside quotes in the number format, so the label
                        // reads as the literal timestamp followed by " - " and the value in
                        // gaugeLabelFormat.
                        SingleLabel3.Format = $"\"{latestValueTimestamp} - \"{gaugeLabelFormat}";
                        SingleLabel3.ImmediateUpdate = true;
                        SingleLabel3.Location = 7D;
                        SingleLabel3.PointerIndex = 100;
                        SingleLabel3.Position = 0.5D;
                        // Min, average and max wedges along the linear scale.
                        var SingleMark8 = new C1GaugeSingleMark();
                        SingleMark8.Alignment = C1GaugeAlignment.Out;
                        SingleMark8.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark8.Filling.Color = GaugeMinColor;
                        SingleMark8.Length = 18D;
                        SingleMark8.Location = 47D;
                        SingleMark8.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark8.Width = 1.2D;
                        SingleMark8.Value = gaugeMin;
                        var SingleMark9 = new C1GaugeSingleMark();
                        SingleMark9.Alignment = C1GaugeAlignment.Out;
                        SingleMark9.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark9.Filling.Color = GaugeAvgColor;
                        SingleMark9.Length = 18D;
                        SingleMark9.Location = 47D;
                        SingleMark9.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark9.Width = 1.2D;
                        SingleMark9.Value = gaugeAvg;
                        var SingleMark10 = new C1GaugeSingleMark();
                        SingleMark10.Alignment = C1GaugeAlignment.Out;
                        SingleMark10.Border.LineStyle = C1GaugeBorderStyle.None;
                        SingleMark10.Filling.Color = GaugeMaxColor;
                        SingleMark10.Length = 18D;
                        SingleMark10.Location = 47D;
                        SingleMark10.Shape = C1GaugeMarkShape.Wedge;
                        SingleMark10.Width = 1.2D;
                        SingleMark10.Value = gaugeMax;
                        c1LinearGauge1.Decorators.AddRange(new C1.Win.C1Gauge.C1GaugeDecorator[] {
            Marks7,
            Marks8,
            Marks9,
            Labels5,
            Labels6,
            SingleLabel3,
            SingleMark8,
            SingleMark9,
            SingleMark10});
                        // Rounded rectangle background with a symmetric dark-to-white vertical
                        // gradient; the -1.1 height and width are given to C1GaugeRectangle as
                        // they stand.
                        var C1GaugeRectangle1 = new C1GaugeRectangle();
                        C1GaugeRectangle1.Border.LineStyle = C1GaugeBorderStyle.None;
                        C1GaugeRectangle1.CornerRadius = 10D;
                        C1GaugeRectangle1.Filling.BrushType = C1GaugeBrushType.Linear;
                        C1GaugeRectangle1.Filling.Color = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
                        C1GaugeRectangle1.Filling.Color2 = System.Drawing.Color.White;
                        C1GaugeRectangle1.Gradient.Direction = C1GaugeGradientDirection.Down;
                        C1GaugeRectangle1.Gradient.Falloff = C1GaugeGradientFalloff.Symmetric;
                        C1GaugeRectangle1.Height = -1.1D;
                        C1GaugeRectangle1.Width = -1.1D;
                        c1LinearGauge1.FaceShapes.AddRange(new C1.Win.C1Gauge.C1GaugeBaseShape[] {
            C1GaugeRectangle1});
                        return;

                        #endregion
                }
            }
        }

        /// <summary>
        /// True only when the current range index is the Custom entry for the current data type. It
        /// is false for -1 or any other data type. The save handler uses it to decide whether to
        /// store dates.
        /// </summary>
        private bool IsCustomRangeSelected()
        {
            var isCustom = false;

            switch (_dataType)
            {
                case GaugeContainerDataType.Hourly:
                    isCustom = _dateRange == (int)GaugeContainerHourlyRange.Custom;
                    break;

                case GaugeContainerDataType.Daily:
                    isCustom = _dateRange == (int)GaugeContainerDailyRange.Custom;
                    break;
            }

            return isCustom;
        }

        /// <summary>
        /// Creates the components container that Dispose releases; every control on this form is
        /// built in code by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
