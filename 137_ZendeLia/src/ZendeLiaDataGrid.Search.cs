/*
 * Part of a grid control that searches cell values, resizes data columns, decides whether a cell
 * may be edited, and raises the change flag. FindValue walks the cells from the current selection
 * with wraparound and skips summary cells through IsSummaryCell. It then moves the selection to
 * the first match. AutoSizeColumns and SetDirty share the dirty flag: a resize that changes any
 * size calls SetDirty once. SetDirty then raises the property-change and status-strip events. In
 * Inverted orientation each data column is laid out as a grid row and per-time attributes sit on
 * grid columns, so each method swaps row and column roles in that case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1.Win.C1FlexGrid.C1FlexGrid, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The starting cell itself is never tested, so repeating the call with the same value
        /// steps on to the next match. Every match test skips summary cells and compares through
        /// TypedData's == operator.
        /// </summary>
        public void FindValue(string Value, bool SelectedColumn, bool Forward, bool CurrentPeriod)
        {
            int foundRow = -1;
            int foundCol = -1;

            TypedData findMe = new TypedData(Value);
            // An empty value returns before the last-search fields are stored, so the stored
            // settings always describe a real search.
            if (string.IsNullOrEmpty(Value)) return;
            // These fields keep the settings of the last non-empty search.
            _lastFindValue = Value;
            _lastFindForward = Forward;
            _lastFindColumn = SelectedColumn;
            _lastFindCurrent = CurrentPeriod;

            // When SelectedColumn is set, only column Selection.c1 is searched.
            if (SelectedColumn)
            {
                if (Forward)
                {
                    // Forward single-column search tests the rows below the selection first. For
                    // example, with Rows.Fixed 1, Rows.Count 10 and Selection.r1 4, it tests rows
                    // 5 to 9 here and then wraps to rows 1 to 3.
                    for (int new_row = Selection.r1 + 1; new_row < Rows.Count; new_row++)
                    {
                        if (!IsSummaryCell(new_row, Selection.c1) &&
                            new TypedData(this[new_row, Selection.c1]) == findMe)
                        {
                            foundRow = new_row;
                            foundCol = Selection.c1;
                            break;
                        }
                    }

                    // The wrap stops just above the starting row, so each data row except the
                    // start is tested once.
                    if (foundRow == -1)
                    {
                        for (int new_row = Rows.Fixed; new_row < Selection.r1; new_row++)
                        {
                            if (!IsSummaryCell(new_row, Selection.c1) &&
                                new TypedData(this[new_row, Selection.c1]) == findMe)
                            {
                                foundRow = new_row;
                                foundCol = Selection.c1;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Backward search mirrors the forward case. With the same numbers it tests
                    // rows 3 down to 1, then wraps to rows 9 down to 5.
                    for (int new_row = Selection.r1 - 1; new_row >= Rows.Fixed; new_row--)
                    {
                        if (!IsSummaryCell(new_row, Selection.c1) &&
                            new TypedData(this[new_row, Selection.c1]) == findMe)
                        {
                            foundRow = new_row;
                            foundCol = Selection.c1;
                            break;
                        }
                    }

                    // The wrap stops just below the starting row, so the start itself is never
                    // tested.
                    if (foundRow == -1)
                    {
                        for (int new_row = Rows.Count - 1; new_row > Selection.r1; new_row--)
                        {
                            if (!IsSummaryCell(new_row, Selection.c1) &&
                                new TypedData(this[new_row, Selection.c1]) == findMe)
                            {
                                foundRow = new_row;
                                foundCol = Selection.c1;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (Forward)
                {
                    // Whole-grid forward search goes column by column from the selected column to
                    // the last. In each column it tests the rows below Selection.r1 first and then
                    // the rows above. The inner break only leaves the row loop, so each loop is
                    // followed by a check that also leaves the column loop.
                    for (int new_col = Selection.c1; new_col < Cols.Count; new_col++)
                    {
                        for (int new_row = Selection.r1 + 1; new_row < Rows.Count; new_row++)
                        {
                            if (!IsSummaryCell(new_row, new_col) &&
                                new TypedData(this[new_row, new_col]) == findMe)
                            {
                                foundRow = new_row;
                                foundCol = new_col;
                                break;
                            }
                        }

                        if (foundRow > -1) break;

                        // Rows above the selection are scanned next; in later columns the
                        // selected row is included as well.
                        if (new_col >= Selection.c1)
                        {
                            for (int new_row = Rows.Fixed; new_row < (new_col > Selection.c1 ? Selection.r1 + 1 : Selection.r1); new_row++)
                            {
                                if (!IsSummaryCell(new_row, new_col) &&
                                    new TypedData(this[new_row, new_col]) == findMe)
                                {
                                    foundRow = new_row;
                                    foundCol = new_col;
                                    break;
                                }
                            }

                            if (foundRow > -1) break;
                        }
                    }

                    // If nothing matched from the selected column rightward, the columns left of
                    // it are scanned completely, top to bottom. This gives wraparound across the
                    // whole grid.
                    if (foundRow == -1)
                    {
                        for (int new_col = Cols.Fixed; new_col < Selection.c1; new_col++)
                        {
                            for (int new_row = Rows.Fixed; new_row < Rows.Count; new_row++)
                            {
                                if (!IsSummaryCell(new_row, new_col) &&
                                    new TypedData(this[new_row, new_col]) == findMe)
                                {
                                    foundRow = new_row;
                                    foundCol = new_col;
                                    break;
                                }
                            }

                            if (foundRow > -1) break;
                        }
                    }
                }
                else
                {
                    // Backward whole-grid search runs from the selected column leftward. In each
                    // column it tests the rows above Selection.r1, from the nearest upward, before
                    // the bottom-up pass described below.
                    for (int new_col = Selection.c1; new_col >= Cols.Fixed; new_col--)
                    {
                        for (int new_row = Selection.r1 - 1; new_row >= Rows.Fixed; new_row--)
                        {
                            if (!IsSummaryCell(new_row, new_col) &&
                                new TypedData(this[new_row, new_col]) == findMe)
                            {
                                foundRow = new_row;
                                foundCol = new_col;
                                break;
                            }
                        }

                        if (foundRow > -1) break;
                        // Mirrors the forward case. In columns left of the start the whole column
                        // is scanned bottom to top; in the starting column, the rows below the
                        // selection.
                        if (new_col <= Selection.c1)
                        {
                            for (int new_row = Rows.Count - 1; new_row >= (new_col < Selection.c1 ? Rows.Fixed : Selection.r1 + 1); new_row--)
                            {
                                if (!IsSummaryCell(new_row, new_col) &&
                                    new TypedData(this[new_row, new_col]) == findMe)
                                {
                                    foundRow = new_row;
                                    foundCol = new_col;
                                    break;
                                }
                            }

                            if (foundRow > -1) break;
                        }
                    }

                    if (foundRow == -1)
                    {
                        // Wraparound for backward search scans the columns right of the start,
                        // from the last one inward, each from bottom to top.
                        for (int new_col = Cols.Count - 1; new_col > Selection.c1; new_col--)
                        {
                            for (int new_row = Rows.Count - 1; new_row >= Rows.Fixed; new_row--)
                            {
                                if (!IsSummaryCell(new_row, new_col) &&
                                    new TypedData(this[new_row, new_col]) == findMe)
                                {
                                    foundRow = new_row;
                                    foundCol = new_col;
                                    break;
                                }
                            }

                            if (foundRow > -1) break;
                        }
                    }
                }
            }

            // A miss with CurrentPeriod false computes the end date of the neighbouring period for
            // the current view type. Forward gives nextEndDate and backward gives previousEndDate.
            // A view type without a case leaves DateTime.MaxValue or DateTime.MinValue.
            if (foundRow == -1 || foundCol == -1)
            {
                if (!CurrentPeriod)
                {
                    DateTime previousEndDate = DateTime.MinValue;
                    DateTime nextEndDate = DateTime.MaxValue;

                    if (Forward)
                    {
                        switch (_dvType)
                        {
                            case DataViewType.Hourly:
                                // The result is one period later. 1440 minutes a day divided by
                                // _periods uses integer division, so 24 periods give 60 minutes
                                // and 96 give 15. A _periods value of zero throws
                                // DivideByZeroException.
                                nextEndDate = StringEx.ToDateTime(_endDate).AddMinutes(1440 / _periods);
                                break;
                            case DataViewType.Daily:
                                // The start of the next calendar day: 00:00:00 after the end
                                // date's day.
                                nextEndDate = new DateTime(StringEx.ToDateTime(_endDate).AddDays(1).Year,
                                    StringEx.ToDateTime(_endDate).AddDays(1).Month,
                                    StringEx.ToDateTime(_endDate).AddDays(1).Day, 0, 0, 0);
                                break;
                            case DataViewType.Summary:
                                // One month ahead at midnight. AddMonths clamps the day to the
                                // target month's length, so January 31 becomes the last day of
                                // February.
                                nextEndDate = new DateTime(StringEx.ToDateTime(_endDate).AddMonths(1).Year,
                                    StringEx.ToDateTime(_endDate).AddMonths(1).Month,
                                    StringEx.ToDateTime(_endDate).AddMonths(1).Day, 0, 0, 0);
                                break;
                        }
                    }
                    else
                    {
                        switch (_dvType)
                        {
                            case DataViewType.Hourly:
                                // One period earlier, using the same integer division of 1440 by
                                // _periods as the forward case.
                                previousEndDate = StringEx.ToDateTime(_endDate).AddMinutes(-(1440 / _periods));
                                break;
                            case DataViewType.Daily:
                                // The last second, 23:59:59, of the day before the end date.
                                previousEndDate = new DateTime(StringEx.ToDateTime(_endDate).AddDays(-1).Year,
                                    StringEx.ToDateTime(_endDate).AddDays(-1).Month,
                                    StringEx.ToDateTime(_endDate).AddDays(-1).Day, 23, 59, 59);
                                break;
                            case DataViewType.Summary:
                                // The last second of the same day one month earlier, with the day
                                // clamped by AddMonths.
                                previousEndDate = new DateTime(StringEx.ToDateTime(_endDate).AddMonths(-1).Year,
                                    StringEx.ToDateTime(_endDate).AddMonths(-1).Month,
                                    StringEx.ToDateTime(_endDate).AddMonths(-1).Day, 23, 59, 59);
                                break;
                        }
                    }
                }
            }

            // Without a match the selection is left unchanged.
            if (foundRow >= 0 && foundCol >= 0)
            {
                Select(foundRow, foundCol, true);
            }
        }

        /// <summary>
        /// Returns true only when the cell's time slot is flagged as a summary. UserData that is
        /// null counts as not a summary. Any other type in UserData makes the cast throw.
        /// </summary>
        private bool IsSummaryCell(int row, int col)
        {
            // The attributes come from the column in Inverted orientation and from the row
            // otherwise, because that is where each time slot lives in that layout.
            RowAttributes attributes = _orientation == GridOrientation.Inverted ? (RowAttributes)Cols[col].UserData : (RowAttributes)Rows[row].UserData;
            return attributes != null && attributes.IsSummary;
        }

        /// <summary>
        /// SelectedOnly limits the work to the selection's inclusive range, otherwise every
        /// non-fixed line is sized. Each new size is copied into the matching _dvColumns entry, so
        /// that entry follows the grid.
        /// </summary>
        public void AutoSizeColumns(bool SelectedOnly)
        {
            bool dirtyFlag = false;

            // In Inverted orientation the data columns are grid rows, so the row height is set
            // from the caption's measured text height. Example: a text height of 15 with icons
            // shown and _colSizeExtra 4 gives 15 + 3 + 4 = 22.
            if (_orientation == GridOrientation.Inverted)
            {
                int start = SelectedOnly ? Selection.r1 : Rows.Fixed;
                int end = SelectedOnly ? Selection.r2 : Rows.Count - 1;

                for (int idx = start; idx <= end; idx++)
                {
                    int oldHeight = Rows[idx].HeightDisplay;

                    // _dvColumns is indexed by the grid row index directly here, so its entries
                    // line up with grid rows.
                    string text = _dvColumns[idx].Caption;
                    Graphics g = CreateGraphics();
                    Size textSize = TextRenderer.MeasureText(g, text, _captionFont, Size.Empty, TextFormatFlags.EndEllipsis);
                    int colWidth = textSize.Height;

                    // _dateColumnWidth records the bare text height for index 0, before the icon
                    // and extra space are added.
                    if (idx == 0) _dateColumnWidth = colWidth;

                    if (!_hideColumnIcons)
                    {
                        colWidth += 3;
                    }

                    colWidth += _colSizeExtra;

                    _dvColumns[idx].Width = colWidth;
                    Rows[idx].HeightDisplay = colWidth;

                    // The dirty flag is only set when a size actually changed, so a resize that
                    // changes nothing leaves the grid clean.
                    if (!dirtyFlag && !oldHeight.Equals(Rows[idx].HeightDisplay))
                    {
                        dirtyFlag = true;
                    }
                }
            }
            else
            {
                // In normal orientation each grid column is autosized with _colSizeExtra as extra
                // space. The displayed width is then stored back into the matching _dvColumns
                // entry.
                int start = SelectedOnly ? Selection.c1 : Cols.Fixed;
                int end = SelectedOnly ? Selection.c2 : Cols.Count - 1;

                for (int idx = start; idx <= end; idx++)
                {
                    int oldWidth = Cols[idx].WidthDisplay;
                    AutoSizeCol(idx, _colSizeExtra);
                    _dvColumns[idx].Width = Cols[idx].WidthDisplay;

                    if (!dirtyFlag && !oldWidth.Equals(Cols[idx].WidthDisplay))
                    {
                        dirtyFlag = true;
                    }
                }
            }

            // SetDirty runs once after the loop, not per line, so its events fire at most once per
            // call.
            if (dirtyFlag)
            {
                SetDirty(true);
            }
        }

        /// <summary>
        /// Nothing happens when no handler is attached. The indices are passed as boxed integers in
        /// an object array inside the event arguments, without any range check.
        /// </summary>
        public void ColumnProperties(int[] SelectedIndices)
        {
            if (grid_ShowProperties != null)
            {
                List<object> cols = new List<object>();
                foreach (int index in SelectedIndices)
                {
                    cols.Add(index);
                }

                grid_ShowProperties(this, new DataGridEventArgs(cols.ToArray()));
            }
        }

        /// <summary>
        /// This overload and the next default allowHourly and fromImport to false, so both apply
        /// the strictest rules.
        /// </summary>
        public bool CellEditAllowed(int editRow, int editColumn)
        {
            return CellEditAllowed(editRow, editColumn, false, false);
        }

        public bool CellEditAllowed(int editRow, int editColumn, bool allowHourly)
        {
            return CellEditAllowed(editRow, editColumn, allowHourly, false);
        }

        /// <summary>
        /// Every check below can only turn allowEdit off, so a cell is editable only when all of
        /// them pass. In Inverted orientation the data column is chosen by editRow, otherwise by
        /// editColumn.
        /// </summary>
        public bool CellEditAllowed(int editRow, int editColumn, bool allowHourly, bool fromImport)
        {
            bool allowEdit = true;

            // Summary views are never editable, and neither are fixed header rows or columns.
            if (_dvType == DataViewType.Summary) allowEdit = false;

            if (editRow < Rows.Fixed || editColumn < Cols.Fixed) allowEdit = false;

            if (allowEdit)
            {
                // The time-slot date comes from the column's attributes in Inverted orientation
                // and from the row's otherwise.
                TypedDate date = _orientation == GridOrientation.Inverted
                    ? new TypedDate(((RowAttributes)Cols[editColumn].UserData).RowDateTime)
                    : new TypedDate(((RowAttributes)Rows[editRow].UserData).RowDateTime);

                // Requires security of at least LPSecurityType.DataEntry, so any lower level refuses editing.
                allowEdit = allowEdit && _dvColumns[_orientation == GridOrientation.Inverted ? editRow : editColumn].LPSecType >= LPSecurityType.DataEntry;
                // The protected flag is ignored for imports, so an import may write where manual
                // editing is refused.
                if (!fromImport)
                {
                    allowEdit = allowEdit && !_dvColumns[_orientation == GridOrientation.Inverted ? editRow : editColumn].IsProtectedLP;
                }

                // A blank date passes. Otherwise the date must not be earlier than the column's
                // lock date, so a date equal to DataLockDate is still editable.
                allowEdit = allowEdit && (date.IsBlank() || !(date < _dvColumns[_orientation == GridOrientation.Inverted ? editRow : editColumn].DataLockDate));
                // An hourly column is editable only in an Hourly view, or when the caller passes
                // allowHourly.
                allowEdit = allowEdit && (allowHourly || !_dvColumns[_orientation == GridOrientation.Inverted ? editRow : editColumn].IsHourly || _dvType == DataViewType.Hourly);
                RowAttributes row = _orientation == GridOrientation.Inverted ? (RowAttributes)Cols[editColumn].UserData : (RowAttributes)Rows[editRow].UserData;
                // Summary rows are refused even when every other rule allows editing. Attributes
                // that are null do not block the edit.
                allowEdit = allowEdit && (row == null || !row.IsSummary);
            }
            else
            {
                allowEdit = false;
            }

            return allowEdit;
        }

        /// <summary>
        /// Both events are raised on every call, even when the flag keeps the same value.
        /// </summary>
        public void SetDirty(bool Dirty)
        {
            _isDirty = Dirty;

            // The "IsDirty" name lets anything bound through INotifyPropertyChanged refresh. The
            // null-conditional calls skip events that have no subscribers.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("IsDirty"));
            grid_UpdateStatusStripIndicators?.Invoke(this, new DataGridEventArgs());
        }
    }
}
