/*
 * Works out the date span a data grid covers, builds the caption that shows it, and rebuilds the
 * grid from it. GetDateRange picks the start and end dates from the view type, the chosen display
 * range and the startup offset, and calls PromptForDates to show a calendar dialog when the user
 * is to choose. IsCustomRange tells callers whether the current range is the custom kind.
 * GetInfoCellText builds the info cell caption from the stored start and end dates.
 * RefreshDataView clears and rebuilds the grid, puts that caption in column 0, raises the
 * set-dates event and restores the frozen columns and the selection. FetchReadDataSettings loads
 * the read-aloud options from the stored system settings and applies the voice choice to the
 * speech synthesizer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Speech.Synthesis;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;


namespace ZendeLia
{

    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        #region Methods
        /// <summary>
        /// Fills dtStart and dtEnd from the view type (_dvType) and the display range
        /// (_dvDisplayRangeIndex, cast to that type's enum). With UseOffset true, _dvStartOffset
        /// places the span relative to today: the current period, the one before it, or a date
        /// picked in a calendar dialog. With UseOffset false the span is built from the stored
        /// _startDate. Custom ranges prompt whatever UseOffset is. For ranges longer than one day
        /// the end is worked out from the start, so an end date picked in the dialog is replaced.
        /// </summary>
        public void GetDateRange(bool UseOffset, out DateTime dtStart, out DateTime dtEnd)
        {
            // Both outs start as the default DateTime (DateTime.MinValue) so every path assigns
            // them; if _dvType or the range index matches no case below, the caller gets that
            // value for both dates.
            dtStart = new DateTime();
            dtEnd = new DateTime();

            switch (_dvType)
            {
                case DataViewType.Hourly:
                    // The same int field _dvDisplayRangeIndex is read through a different enum for
                    // each view type, so what a given number means depends on _dvType.
                    switch ((DVHourlyRange)_dvDisplayRangeIndex)
                    {
                        case DVHourlyRange.OneDay:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        // A one-day span has equal start and end, both today at
                                        // midnight, since DateTime.Today carries no time of day.
                                        dtStart = DateTime.Today;
                                        dtEnd = dtStart;
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        dtStart = DateTime.Today.AddDays(-1);
                                        dtEnd = dtStart;
                                        break;
                                    case DVStartupOffset.Prompt:
                                        // PromptForDates is called with PromptForRange false. If
                                        // the dialog is cancelled, the goto case runs the
                                        // CurrentPeriod branch, which overwrites the dialog's
                                        // default dates with today.
                                        if (!PromptForDates(false, out dtStart, out dtEnd))
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                // Without the offset, the span comes from the stored _startDate,
                                // converted by its ToDateTime method and used as it is.
                                dtStart = _startDate.ToDateTime();
                                dtEnd = dtStart;
                            }
                            break;
                        case DVHourlyRange.OneWeek:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        // FirstOfWeek is given _firstDayOfWeek, so the span starts
                                        // on the configured first day, and AddDays(6) makes it
                                        // seven days inclusive: a start on day 1 ends on day 7.
                                        dtStart = DateTime.Today.FirstOfWeek(_firstDayOfWeek);
                                        dtEnd = dtStart.AddDays(6);
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        // Going back 7 days from this week's start gives the start
                                        // of the previous week; the end again follows with
                                        // AddDays(6).
                                        dtStart = DateTime.Today.FirstOfWeek(_firstDayOfWeek).AddDays(-7);
                                        dtEnd = dtStart.AddDays(6);
                                        break;
                                    case DVStartupOffset.Prompt:
                                        // Here the picked date itself starts the seven-day span;
                                        // it is not passed through FirstOfWeek as in the Daily
                                        // week range below.
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                            dtEnd = dtStart.AddDays(6);
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime();
                                dtEnd = dtStart.AddDays(6);
                            }
                            break;
                        case DVHourlyRange.Custom:
                            // The return value is not checked, so when the dialog is cancelled
                            // both dates keep the defaults that PromptForDates assigns for the
                            // current DataViewType before it shows the dialog.
                            PromptForDates(true, out dtStart, out dtEnd);
                            break;
                    }
                    break;

                case DataViewType.Daily:
                    switch ((DVDailyRange)_dvDisplayRangeIndex)
                    {
                        case DVDailyRange.OneDay:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today;
                                        dtEnd = dtStart;
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        dtStart = DateTime.Today.AddDays(-1);
                                        dtEnd = dtStart;
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (!PromptForDates(false, out dtStart, out dtEnd))
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime();
                                dtEnd = dtStart;
                            }
                            break;
                        case DVDailyRange.OneWeek:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today.FirstOfWeek(_firstDayOfWeek);
                                        dtEnd = dtStart.AddDays(6);
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        dtStart = DateTime.Today.FirstOfWeek(_firstDayOfWeek).AddDays(-7);
                                        dtEnd = dtStart.AddDays(6);
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            // The picked date is moved back with FirstOfWeek and
                                            // the end set six days later, so any end chosen in the
                                            // dialog is replaced.
                                            dtStart = dtStart.FirstOfWeek(_firstDayOfWeek);
                                            dtEnd = dtStart.AddDays(6);
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                // The stored start is used without FirstOfWeek here, so the seven
                                // days begin on whatever day _startDate holds.
                                dtStart = _startDate.ToDateTime();
                                dtEnd = dtStart.AddDays(6);
                            }
                            break;
                        case DVDailyRange.OneMonth:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        // The month span runs from FirstOfMonth to LastOfMonth of
                                        // the same month, so its length follows the month.
                                        dtStart = DateTime.Today.FirstOfMonth();
                                        dtEnd = dtStart.LastOfMonth();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        // AddMonths(-1) runs before FirstOfMonth to step into last
                                        // month. AddMonths clamps the day to the target month's
                                        // length, so day 31 still lands in a shorter previous
                                        // month rather than skipping it.
                                        dtStart = DateTime.Today.AddMonths(-1).FirstOfMonth();
                                        dtEnd = dtStart.LastOfMonth();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfMonth();
                                            dtEnd = dtStart.LastOfMonth();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime().FirstOfMonth();
                                dtEnd = dtStart.LastOfMonth();
                            }
                            break;
                        case DVDailyRange.TwelveMonth:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today.FirstOfMonth();
                                        // AddMonths(11) from the first of month 1 lands in month
                                        // 12, and LastOfMonth takes that month's final day, so the
                                        // span covers twelve whole months inclusive.
                                        dtEnd = dtStart.AddMonths(11).LastOfMonth();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        // One year back from today, moved to its month start,
                                        // gives the start of the twelve-month span just before the
                                        // current one.
                                        dtStart = DateTime.Today.AddYears(-1).FirstOfMonth();
                                        dtEnd = dtStart.AddMonths(11).LastOfMonth();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfMonth();
                                            dtEnd = dtStart.AddMonths(11).LastOfMonth();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                // The stored start is moved to its month start, and the end
                                // follows the same twelve-month rule.
                                dtStart = _startDate.ToDateTime().FirstOfMonth();
                                dtEnd = dtStart.AddMonths(11).LastOfMonth();
                            }
                            break;
                        case DVDailyRange.CalendarYear:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        // FirstOfYear and LastOfYear make this a calendar year,
                                        // not twelve months counted from the current month.
                                        dtStart = DateTime.Today.FirstOfYear();
                                        dtEnd = dtStart.LastOfYear();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        dtStart = DateTime.Today.AddYears(-1).FirstOfYear();
                                        dtEnd = dtStart.LastOfYear();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfYear();
                                            dtEnd = dtStart.LastOfYear();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime().FirstOfYear();
                                dtEnd = dtStart.LastOfYear();
                            }
                            break;
                        case DVDailyRange.Custom:
                            // If the custom dialog is cancelled, the span becomes the current
                            // month, from FirstOfMonth to LastOfMonth.
                            if (!PromptForDates(true, out dtStart, out dtEnd))
                            {
                                dtStart = DateTime.Today.FirstOfMonth();
                                dtEnd = dtStart.LastOfMonth();
                            }
                            break;
                    }
                    break;

                // In every Summary range other than Custom, the span starts at a FirstOfMonth or
                // FirstOfYear and ends at the LastOfMonth or LastOfYear of its final month, so it
                // always covers whole months.
                case DataViewType.Summary:
                    switch ((DVSummaryRange)_dvDisplayRangeIndex)
                    {
                        case DVSummaryRange.ThreeMonth:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today.FirstOfMonth();
                                        // AddMonths(2) from month 1 reaches month 3, so with
                                        // LastOfMonth the span is three whole months: the current
                                        // one and the next two.
                                        dtEnd = dtStart.AddMonths(2).LastOfMonth();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        // The previous period steps back by the length of the
                                        // range, three months, so it ends in the month just before
                                        // the current span starts.
                                        dtStart = DateTime.Today.AddMonths(-3).FirstOfMonth();
                                        dtEnd = dtStart.AddMonths(2).LastOfMonth();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfMonth();
                                            dtEnd = dtStart.AddMonths(2).LastOfMonth();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime().FirstOfMonth();
                                dtEnd = dtStart.AddMonths(2).LastOfMonth();
                            }
                            break;
                        case DVSummaryRange.SixMonth:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today.FirstOfMonth();
                                        dtEnd = dtStart.AddMonths(5).LastOfMonth();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        // Stepping back six months gives the six-month span that
                                        // ends just before the current one.
                                        dtStart = DateTime.Today.AddMonths(-6).FirstOfMonth();
                                        dtEnd = dtStart.AddMonths(5).LastOfMonth();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfMonth();
                                            dtEnd = dtStart.AddMonths(5).LastOfMonth();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime().FirstOfMonth();
                                dtEnd = dtStart.AddMonths(5).LastOfMonth();
                            }
                            break;
                        case DVSummaryRange.TwelveMonth:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today.FirstOfMonth();
                                        dtEnd = dtStart.AddMonths(11).LastOfMonth();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        // This range steps back with AddMonths(-12) and the Daily
                                        // twelve-month range with AddYears(-1); after FirstOfMonth
                                        // both reach the same month start.
                                        dtStart = DateTime.Today.AddMonths(-12).FirstOfMonth();
                                        dtEnd = dtStart.AddMonths(11).LastOfMonth();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfMonth();
                                            dtEnd = dtStart.AddMonths(11).LastOfMonth();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime().FirstOfMonth();
                                dtEnd = dtStart.AddMonths(11).LastOfMonth();
                            }
                            break;
                        case DVSummaryRange.CalendarYear:
                            if (UseOffset)
                            {
                                switch (_dvStartOffset)
                                {
                                    case DVStartupOffset.CurrentPeriod:
                                        dtStart = DateTime.Today.FirstOfYear();
                                        dtEnd = dtStart.LastOfYear();
                                        break;
                                    case DVStartupOffset.PreviousPeriod:
                                        dtStart = DateTime.Today.AddYears(-1).FirstOfYear();
                                        dtEnd = dtStart.LastOfYear();
                                        break;
                                    case DVStartupOffset.Prompt:
                                        if (PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = dtStart.FirstOfYear();
                                            dtEnd = dtStart.LastOfYear();
                                        }
                                        else
                                            goto case DVStartupOffset.CurrentPeriod;
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = _startDate.ToDateTime().FirstOfYear();
                                dtEnd = dtStart.LastOfYear();
                            }
                            break;
                        case DVSummaryRange.Custom:
                            // On cancel the custom Summary range becomes the current month, not
                            // the calendar-year default that PromptForDates assigns when
                            // DataViewType is Summary.
                            if (!PromptForDates(true, out dtStart, out dtEnd))
                            {
                                dtStart = DateTime.Today.FirstOfMonth();
                                dtEnd = dtStart.LastOfMonth();
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each view type has its own range enum, so the stored index is compared only with the
        /// Custom value of the enum for the current _dvType.
        /// </summary>
        public bool IsCustomRange()
        {
            if ((_dvType == DataViewType.Daily && _dvDisplayRangeIndex.Equals((int)DVDailyRange.Custom)) ||
                (_dvType == DataViewType.Hourly && _dvDisplayRangeIndex.Equals((int)DVHourlyRange.Custom)) ||
                (_dvType == DataViewType.Summary && _dvDisplayRangeIndex.Equals((int)DVSummaryRange.Custom)))
                return true;

            return false;
        }

        /// <summary>
        /// Returns true only when the calendar dialog closes with OK; the outs then hold its
        /// StartDate and EndDate. On any other result the outs keep the defaults assigned below,
        /// which are also passed to the dialog as its starting dates. Callers that ignore the
        /// return value therefore still get those defaults. PromptForRange is passed straight to
        /// the frmCalendar constructor.
        /// </summary>
        private bool PromptForDates(bool PromptForRange, out DateTime dtStart, out DateTime dtEnd)
        {
            // assign default dates to pass - i.e. Hourly = single day, Daily = month, Summary = year
            // if the dataview doesn't support a range (i.e. Hourly), use the start date as the range start/end dates
            switch (this.DataViewType)
            {
                case DataViewType.Summary:
                    dtStart = DateTime.Today.FirstOfYear();
                    dtEnd = DateTime.Today.LastOfYear();
                    break;
                case DataViewType.Hourly:
                    dtStart = DateTime.Today;
                    dtEnd = DateTime.Today;
                    break;
                default:
                    dtStart = DateTime.Today.FirstOfMonth();
                    dtEnd = DateTime.Today.LastOfMonth();
                    break;
            }

            bool DatesOk = false;

            // The dialog is shown modally, owned by the grid's containing form, and the using
            // block disposes it once the dates have been read back.
            using (frmCalendar FormCal = new frmCalendar(PromptForRange, dtStart, dtEnd, Point.Empty, true))
            {
                if (FormCal.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    dtStart = FormCal.StartDate;
                    dtEnd = FormCal.EndDate;

                    DatesOk = true;
                }
            }
            return DatesOk;
        }

        /// <summary>
        /// Builds the info cell caption. Each enabled part is followed by the separator, so when
        /// the date range is hidden the text ends with a separator. The dates come from the stored
        /// _startDate and _endDate, not from GetDateRange.
        /// </summary>
        public string GetInfoCellText(GridOrientation Orientation)
        {
            // Inverted grids get a single space between parts and other grids a line break. For
            // example, a normal grid with label, name and type shown puts those three lines before
            // the date line.
            string crlf = Orientation == GridOrientation.Inverted ? ' '.ToString() : Environment.NewLine;
            StringBuilder sb = new StringBuilder();

            if (_showInfoCellLabel && !string.IsNullOrEmpty(_infoCellLabel))
                sb.Append(_infoCellLabel + crlf);

            if (_showDVName)
                sb.Append(_dvName + crlf);

            if (_showDVType)
                sb.Append(_dvType.ToString() + crlf);

            if (_showDateRange)
            {
                switch (_dvType)
                {
                    case DataViewType.Hourly:
                        DateTime dt1 = _startDate.ToDateTime();
                        DateTime dt2 = _endDate.ToDateTime();

                        // Hourly views show one date when start and end fall on the same day and a
                        // "start - end" pair otherwise; comparing .Date ignores any time of day.
                        if (dt1.Date.Equals(dt2.Date))
                            sb.Append(dt1.ToShortDateString());
                        else
                            sb.Append(dt1.ToShortDateString() + " - " + dt2.ToShortDateString());
                        break;
                    case DataViewType.Daily:
                        sb.Append(_startDate.ToDateTime().ToShortDateString() + " - " + _endDate.ToDateTime().ToShortDateString());
                        break;
                    case DataViewType.Summary:
                        // Summary views show only month and year. The "MMMM, yyyy" format gives
                        // the full month name, a comma and a four-digit year in the current
                        // culture.
                        sb.Append(_startDate.ToDateTime().ToString("MMMM, yyyy") + " - " + _endDate.ToDateTime().ToString("MMMM, yyyy"));
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the read-aloud settings from the System category of dataUserInfo. A value is
        /// applied only when the stored object has the expected type, so a missing or mistyped
        /// entry leaves the field's current value in place.
        /// </summary>
        public void FetchReadDataSettings()
        {
            object o = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReadColumnHeaders");
            if (o is bool)
                _readColumnHeaders = (bool)o;

            o = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReadDates");
            if (o is bool)
                _readDates = (bool)o;

            o = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReadBlanks");
            if (o is bool)
                _readBlanks = (bool)o;

            o = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReadVoiceType");
            if (o is int)
            {
                // A stored 0 chooses a male voice and any other integer a female one. The hint is
                // applied to _speechSynth at once, while the other settings are only stored in
                // fields here.
                _readVoiceType = (int)o == 0 ? VoiceGender.Male : VoiceGender.Female;
                _speechSynth.SelectVoiceByHints(_readVoiceType);
            }
            o = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReadSpeed");
            if (o is int)
            {
                int val = (int)o;
                // Only integers that name a PromptRate member are accepted, so an out-of-range
                // stored speed is ignored rather than cast to an undefined enum value.
                if (Enum.IsDefined(typeof(PromptRate), val))
                    _readSpeed = (PromptRate)((int)o);
            }
        }

        /// <summary>
        /// Clears the grid and rebuilds it from the current columns and dates. The order matters:
        /// the selection and the frozen data point indexes are read before the grid is cleared, the
        /// grid is rebuilt in normal orientation and only then inverted when _inverted is set, and
        /// the saved state goes back after the rebuild. If ConstructGrid returns false, the grid
        /// disposes itself and raises the close-window event instead.
        /// </summary>
        public void RefreshDataView()
        {
            // bail out because our columns and/or grid data have been modified
            if(_dvColumns.Count == 0)
                return;

            // The selection is kept now because the rows and columns are cleared below; it is
            // applied again at the end.
            CellRange cr = this.Selection;

            // save the 'frozen' column(s) / data point array indexes before we clear the grid
            int FrozenCount = Cols.Frozen;

            List<int> FrozenIndexes = new List<int>();

            if (FrozenCount > 0)
            {
                if (_orientation == GridOrientation.Normal)
                {
                    // In a normal grid the frozen items are the columns right after the fixed
                    // ones, and any int in their UserData is saved; in an inverted grid the same
                    // values are read from the rows.
                    for (int i = Cols.Fixed; i < Cols.Fixed + FrozenCount; i++)
                    {
                        if (Cols[i].UserData != null)
                            FrozenIndexes.Add((int)Cols[i].UserData);
                    }
                }
                else
                {
                    for (int i = Rows.Fixed; i < Rows.Fixed + FrozenCount; i++)
                    {
                        if (Rows[i].UserData != null)
                            FrozenIndexes.Add((int)Rows[i].UserData);
                    }
                }
            }

            // The rebuild always starts in normal orientation, which is why the caption below is
            // built with line breaks; DoInversion runs afterwards when _inverted is set.
            _orientation = GridOrientation.Normal;

            // Setting both counts to zero empties the grid before ConstructGrid adds columns and
            // rows again.
            Cols.Count = 0;
            Rows.Count = 0;

            // The data list and every column's notes are cleared so nothing from the previous
            // build is kept.
            _dataList.Clear();

            // clear any attached notes
            foreach (DVColumn dvc in _dvColumns)
                dvc.NotesArray.Clear();

            // The grid stays hidden during the rebuild and is shown again only when ConstructGrid
            // succeeds.
            this.Visible = false;

            _dvColumns[0].Caption = GetInfoCellText(_orientation);

            // Listeners receive the stored start and end dates as a two-element object array,
            // start first.
            grid_SetDates?.Invoke(this, new DataGridEventArgs(new object[] { _startDate.ToDateTime(), _endDate.ToDateTime() }));

            // A false result from ConstructGrid leads to the cancelled path in the else branch
            // below. The inversion, the row refresh and the frozen restore are passed as a
            // callback to ZendeLiaProgress.ShowDialog.
            if (ConstructGrid(true, null))
            {
                ZendeLiaProgress.ShowDialog(this.FindForm(), null, (progress) =>
                {
                    progress.Style = ProgressBarStyle.Marquee;
                    progress.Status = "Inverting view...";

                    if (_inverted) DoInversion();

                    // Hourly views with _showAllHourly set go through RefreshHourlyDataRows.
                    // Otherwise RefreshDataRows runs only when _intermittent is set, and neither
                    // runs when both flags are off.
                    if (_dvType == DataViewType.Hourly && _showAllHourly)
                        RefreshHourlyDataRows(_showAllHourly);
                    else if (_intermittent)
                        RefreshDataRows();

                    // restore frozen columns (if any)
                    if (FrozenCount > 0)
                    {
                        // Restores the frozen count taken before the rebuild and writes the saved
                        // data point indexes back onto the first frozen columns, or rows if the
                        // view is inverted after DoInversion. FrozenIndexes holds only entries
                        // whose UserData was non-null, so it can be shorter than FrozenCount and
                        // then only the saved entries are written back.
                        int i, fidx = 0;
                        // The branch reads _orientation as it stands after the rebuild, not the
                        // orientation the indexes were saved from, so indexes taken from columns
                        // go onto rows when that field says Inverted.
                        if (_orientation == GridOrientation.Normal)
                        {
                            for (i = Cols.Fixed; i < Cols.Fixed + FrozenCount && fidx < FrozenIndexes.Count; i++)
                            {
                                Cols[i].UserData = FrozenIndexes[fidx++];
                            }
                            this.Cols.Frozen = FrozenCount;
                        }
                        else
                        {
                            for (i = Rows.Fixed; i < Rows.Fixed + FrozenCount && fidx < FrozenIndexes.Count; i++)
                            {
                                Rows[i].UserData = FrozenIndexes[fidx++];
                            }
                            this.Rows.Frozen = FrozenCount;
                        }
                    }
                });
                this.Visible = true;
            }
            else
            {
                // user cancelled creating data grid either at the calendar or read data form
                this.Dispose();
                // After disposing itself the grid raises grid_CloseWindow with empty event args
                // and returns, so the selection restore below is skipped.
                grid_CloseWindow?.Invoke(this, new DataGridEventArgs());
                return;
            }

            // If the saved selection's top-left cell is the info cell, the view is scrolled back
            // to the origin instead of selecting it; any other valid saved selection is applied
            // again.
            if (cr.IsValid)
            {
                // is this cell the info cell?
                if (cr.r1 == Rows.Fixed && cr.c1 == Cols.Fixed)
                    this.ScrollPosition = new Point(0, 0);
                else
                    Select(cr);
            }
        }
        #endregion
    }
}
