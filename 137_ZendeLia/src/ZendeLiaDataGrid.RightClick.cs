/*
 * Formats grid values for display and clipboard text, reacts to selection changes and row or
 * column resize drags, and carries out the right-click menu actions of the data grid. Resizing is
 * a two-step handshake: the Before handlers record the dragged index in _resizeIndex, and the
 * After handlers read the new size, store it in the shared layout fields or column definitions,
 * mark the grid dirty and reset _resizeIndex to -1. Copy turns visible selected cells into tab and
 * newline separated text through ApplyDisplayFormat. Paste and Delete collect old and new values,
 * push the old ones as one undo step, write the new ones through UpdateValues and then recalculate
 * summaries. Most cell-to-definition mappings test _orientation, because in the inverted layout
 * data columns become grid rows and dates run across the columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using C1.Win.C1FlexGrid;

namespace ZendeLia
{
    #region class ZendeLiaDataGrid

    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged
    {
        #region ApplyDisplayFormat  ****************************

        /// <summary>
        /// Builds the text shown for one value, and returns an empty string when Data is null.
        /// Numbers, other than those IsTNTC reports, are rounded to the column's decimal count, or
        /// to the value's own DecimalPlaces when no column is given, and formatted with the current
        /// culture. Dates and times use the user's formats, and anything else falls back to
        /// TypedData.ToString. Example: 1234.567 in a Currency column with Decimal 2 is rounded to
        /// 1234.57 and formatted with "c2".
        /// </summary>
        private string ApplyDisplayFormat(TypedData Data, DVColumn Column)
        {
            string str = "";
            if (Data != null)
            {
                TypedData td = new TypedData(Data);
                if (td.IsNumber() && !td.IsTNTC())
                {
                    // Math.Max keeps the precision at zero or more, so a Decimal of -1 yields
                    // format "n0" rather than "n-1".
                    int places = Math.Max((Column == null ? Data.DecimalPlaces : Column.Decimal), 0);
                    double value = DoubleEx.Rounded(td.Value, places);

                    if (Column == null)
                    {
                        str = value.ToString("n" + places.ToString(), CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        // DataDisplayFormat is compared with the enum's description text, so the
                        // column holds that description string rather than the enum value; an
                        // unmatched format falls through to the grouped "n" form.
                        if (Column.DataDisplayFormat == DVNumberFormat.Percent.GetDescription())
                        {
                            str = value.ToString("n" + places.ToString(), CultureInfo.CurrentCulture);
                            // The stored number is not multiplied by 100 as the "p" specifier
                            // would do; it is shown as is with the user's percent symbol appended,
                            // so 12.5 with one place becomes "12.5" followed by that symbol.
                            str += userVars.percentSymbol;
                        }
                        else if (Column.DataDisplayFormat == DVNumberFormat.Currency.GetDescription())
                        {
                            str = value.ToString("c" + places.ToString(), CultureInfo.CurrentCulture);
                        }
                        else if (Column.DataDisplayFormat == DVNumberFormat.NoGrouping.GetDescription())
                        {
                            // "f" drops group separators, so 1234.5 with one place gives "1234.5"
                            // where "n1" would give "1,234.5" in an English culture.
                            str = value.ToString("f" + places.ToString(), CultureInfo.CurrentCulture);
                        }
                        else
                        {
                            str = value.ToString("n" + places.ToString(), CultureInfo.CurrentCulture);
                        }
                    }

                    // Qualifier prefixes are added after formatting, so they sit in front of any
                    // currency symbol, giving for example "<$1.00".
                    if (td.Type == TypedData.DataType.LessThan)
                    {
                        str = "<" + str;
                    }
                    else if (td.Type == TypedData.DataType.GreaterThan)
                    {
                        str = ">" + str;
                    }
                    else if (td.Type == TypedData.DataType.NonDetect)
                    {
                        str = "~" + str;
                    }
                }
                else if (td.Type == TypedData.DataType.Date)
                {
                    str = td.ToString(userVars.dateFormat);
                }
                else if (td.Type == TypedData.DataType.Time)
                {
                    str = td.ToString(userVars.timeFormat);
                }
                else
                {
                    str = td.ToString();
                }
            }
            return str;
        }

        #endregion ApplyDisplayFormat

        #region On ...  ****************************************

        /// <summary>
        /// Raises grid_SelectionChanged with the current Selection first, then runs the base
        /// handling; both steps go through InvokeEx.
        /// </summary>
        protected override void OnSelChange(EventArgs e)
        {
            this.InvokeEx(x => grid_SelectionChanged?.Invoke(this, new RangeSelectionEventArgs(Selection)));

            DoOnSelChange(e);
        }
        /// <summary>
        /// Public entry that runs only the base selection-change handling, without raising
        /// grid_SelectionChanged again.
        /// </summary>
        public void DoOnSelChange(EventArgs e)
        {
            this.InvokeEx(x => base.OnSelChange(e));
        }
        /// <summary>
        /// Tracking starts only on a left-button drag: it records the row index and starting Y
        /// screen position that OnAfterResizeRow relies on, and shows the row's displayed height in
        /// a tooltip, clamped at zero.
        /// </summary>
        protected override void OnBeforeResizeRow(RowColEventArgs e)
        {
            base.OnBeforeResizeRow(e);
            if (Control.MouseButtons == MouseButtons.Left)
            {
                _resizingRow = true;
                _resizeIndex = e.Row;
                _startPos = Control.MousePosition.Y;
                
                string tooltip = null;
                int height = this.Rows[_resizeIndex].HeightDisplay;
                height += Control.MousePosition.Y - _startPos;
                if (height < 0)
                {
                    height = 0;
                }
                tooltip = string.Format("Height = {0}", height);
                // The tooltip is set only when its text differs from the one already shown.
                if (tooltip != _toolTip.GetToolTip(this))
                {
                    _toolTip.SetToolTip(this, tooltip);
                }
            }
        }
        /// <summary>
        /// Does nothing unless a left-button drag set _resizeIndex; resetting it to -1 at the end
        /// means a later resize without a tracked drag is ignored.
        /// </summary>
        protected override void OnAfterResizeRow(RowColEventArgs e)
        {
            base.OnAfterResizeRow(e);

            if (_resizeIndex > -1)
            {
                int height = this.Rows[_resizeIndex].Height;
                // In the inverted layout grid rows stand for data columns, so a row height is
                // saved as a width: row 0 holds the dates and sets _dateColumnWidth, while other
                // rows set the matching _dvColumns entry indexed by grid row.
                if (_orientation == GridOrientation.Inverted)
                {
                    if (_resizeIndex == 0)
                    {
                        _dateColumnWidth = height;
                    }
                    else
                    {
                        // When several rows are selected and the dragged row is among them, every
                        // selected row and its definition take the new size; dragging row 4 to 30
                        // with rows 3 to 5 selected sets all three to 30.
                        if (Selection.r1 != Selection.r2 && Selection.ContainsRow(_resizeIndex))
                        {
                            for (int i = Selection.r1; i <= Selection.r2; i++)
                            {
                                _dvColumns[i].Width = height;
                                Rows[i].Height = height;
                            }
                        }
                        else
                        {
                            _dvColumns[_resizeIndex].Width = height;
                        }
                    }
                    // Any inverted-layout row resize marks the grid dirty, whichever branch stored
                    // the size.
                    SetDirty(true);
                }
                else
                {
                    // In the normal layout row 0 is the group header when one is in use, data rows
                    // from Rows.Fixed on share one height, and the last fixed row is the caption
                    // row.
                    if (_usingGroupHeader && _resizeIndex == 0)
                    {
                        _groupHeaderHeight = height;
                        SetDirty(true);
                    }
                    else if (_resizeIndex >= this.Rows.Fixed)
                    {
                        // Hourly views wrap the loop over every row in a busy indicator.
                        if (_dvType == DataViewType.Hourly)
                        {
                            ShowBusy(true);
                        }
                        // Every data row gets the dragged height and the value is kept in
                        // _rowHeight, so all data rows stay one size.
                        foreach (Row row in Rows)
                        {
                            if (row.Index >= this.Rows.Fixed)
                            {
                                row.Height = height;
                            }
                        }
                        _rowHeight = height;
                        if (_dvType == DataViewType.Hourly)
                        {
                            ShowBusy(false);
                        }
                        SetDirty(true);
                    }
                    else if (_resizeIndex == this.Rows.Fixed - 1)
                    {
                        _captionHeight = height;
                        SetDirty(true);
                    }
                }
                _resizeIndex = -1;
                _toolTip.SetToolTip(this, null);
            }
        }
        /// <summary>
        /// Records the dragged column and starting X position; _resizingRow set to false marks the
        /// drag as a column drag, and no tooltip is shown.
        /// </summary>
        protected override void OnBeforeResizeColumn(RowColEventArgs e)
        {
            base.OnBeforeResizeColumn(e);
            if (Control.MouseButtons == MouseButtons.Left)
            {
                _resizingRow = false;
                _resizeIndex = e.Col;
                _startPos = Control.MousePosition.X;
            }
        }
        /// <summary>
        /// Mirrors OnAfterResizeRow with axes swapped: in the inverted layout fixed columns hold
        /// the group header and caption, whose widths are saved as heights, and data columns share
        /// one width saved in _rowHeight.
        /// </summary>
        protected override void OnAfterResizeColumn(RowColEventArgs e)
        {
            base.OnAfterResizeColumn(e);
            if (_resizeIndex > -1)
            {
                int width = this.Cols[_resizeIndex].Width;
                if (_orientation == GridOrientation.Inverted)
                {
                    if (_resizeIndex < this.Cols.Fixed)
                    {
                        // With a group header in use, column 0 is the header; any other fixed
                        // column is treated as the caption.
                        if (_usingGroupHeader && _resizeIndex == 0)
                        {
                            _groupHeaderHeight = width;
                        }
                        else
                        {
                            _captionHeight = width;
                        }
                        SetDirty(true);
                    }
                    else
                    {
                        if (_dvType == DataViewType.Hourly)
                        {
                            ShowBusy(true);
                        }
                        foreach (Column col in Cols)
                        {
                            if (col.Index >= Cols.Fixed)
                            {
                                col.Width = width;
                            }
                        }
                        _rowHeight = width;
                        SetDirty(true);
                        if (_dvType == DataViewType.Hourly)
                        {
                            ShowBusy(false);
                        }
                    }
                }
                else
                {
                    // In the normal layout column 0 is the date column.
                    if (_resizeIndex == 0)
                    {
                        _dateColumnWidth = width;
                        SetDirty(true);
                    }
                    else if (Selection.ContainsCol(_resizeIndex))
                    {
                        for (int i = Selection.c1; i <= Selection.c2; i++)
                        {
                            if (i != _resizeIndex)
                            {
                                Cols[i].Width = width;
                                _dvColumns[i].Width = width;
                            }
                        }
                    }
                    // This runs for column 0 as well, after the date branch has stored
                    // _dateColumnWidth.
                    _dvColumns[_resizeIndex].Width = width;
                    SetDirty(true);
                }
                _resizeIndex = -1;
                _toolTip.SetToolTip(this, null);
            }
        }

        #endregion On ...

        #region RightClick_ ...  *******************************

        /// <summary>
        /// Adds data only when CellEditAllowed accepts the current cell with its extra flag set.
        /// </summary>
        private void RightClick_AddData(object sender, EventArgs e)
        {
            if (CellEditAllowed(this.Row, this.Col, true))
            {
                CallAddData();
            }
        }

        private void RightClick_AlphaCode(object sender, EventArgs e)
        {
            if (CellEditAllowed(this.Row, this.Col))
            {
                SelectAlphaCode();
            }
        }

        /// <summary>
        /// Copy runs before Delete so the clipboard receives the values before they are cleared;
        /// each step shows its own progress dialog.
        /// </summary>
        private void RightClick_Cut(object sender, EventArgs e)
        {
            RightClick_Copy(this, e);
            RightClick_Delete(this, e);
        }

        /// <summary>
        /// Builds the clipboard text inside a marquee progress dialog. Visible selected rows are
        /// joined with Environment.NewLine and visible cells with tabs, and hidden rows and columns
        /// are skipped. Blank cells become a single space, so a 2x2 block with one empty cell still
        /// yields two cells per line.
        /// </summary>
        private void RightClick_Copy(object sender, EventArgs e)
        {
            ZendeLiaProgress.ShowDialog(this.FindForm(), null, (progress) =>
            {
                progress.Status = "Copying data...";
                progress.Style = ProgressBarStyle.Marquee;

                StringBuilder sb = new StringBuilder();
                for (int r = Selection.r1; r <= Selection.r2; r++)
                {
                    if (Rows[r].Visible)
                    {
                        // A line break goes before each row after the first, so the text has no
                        // trailing line break.
                        if (!string.IsNullOrEmpty(sb.ToString()))
                        {
                            sb.Append(Environment.NewLine);
                        }
                        for (int c = Selection.c1; c <= Selection.c2; c++)
                        {
                            if (Cols[c].Visible)
                            {
                                // A tab separates cells, but none is added at the very start of
                                // the text, after a line break, or after a tab already written.
                                if (!sb.ToString().EndsWith(Environment.NewLine) && !string.IsNullOrEmpty(sb.ToString()) && !sb.ToString().EndsWith("\t"))
                                {
                                    sb.Append("\t");
                                }
                                TypedData td = TypedData.Blank;
                                // The cell's date comes from the date axis, which is columns when
                                // inverted and rows otherwise. Summary rows or columns get
                                // default(DateTime), so their value is read from the cell text
                                // rather than from a data array.
                                DateTime dt = _orientation == GridOrientation.Inverted ? (Cols[c].UserData as RowAttributes).IsSummary ? default(DateTime) : (Cols[c].UserData as RowAttributes).RowDateTime : (Rows[r].UserData as RowAttributes).IsSummary ? default(DateTime) : (Rows[r].UserData as RowAttributes).RowDateTime;
                                if (this[r, c] != null)
                                {
                                    if (dt != default(DateTime))
                                    {
                                        // Dated cells are read from the column's data array, which
                                        // returns the typed value with its qualifier rather than
                                        // the text on screen.
                                        td = _dvColumns[_orientation == GridOrientation.Inverted ? r : c].DataArray.GetElementByDateTime(dt);
                                    }
                                    else
                                    {
                                        td = new TypedData(this[r, c] as string);
                                    }
                                }
                                if (td == null || td.IsBlank())
                                {
                                    sb.Append(" ");
                                }
                                else
                                {
                                    sb.Append(ApplyDisplayFormat(td, _dvColumns[_orientation == GridOrientation.Inverted ? r : c]));
                                }
                            }
                        }
                    }
                }
                // The clipboard is left untouched when nothing was written.
                if (sb.Length > 0)
                {
                    ClipboardEx.SetTextThreadSafe(sb.ToString());
                }

            });
        }

        /// <summary>
        /// Pastes clipboard text starting at the selection's top-left cell. A single-cell selection
        /// lets the block spread as far as the text reaches, while a larger selection clips it to
        /// its bounds. For each target cell that IsCellValid and CellEditAllowed accept, the old
        /// typed value is paired with the pasted text and also saved for undo.
        /// </summary>
        private void RightClick_Paste(object sender, EventArgs e)
        {
            if (ClipboardEx.ContainsTextThreadSafe())
            {
                List<KeyValuePair<TypedData, DVDataObject>> dataList = new List<KeyValuePair<TypedData, DVDataObject>>();
                string s = ClipboardEx.GetTextThreadSafe();
                // Trailing CR and LF characters are trimmed first, so a final line break does not
                // add an empty row; rows are then split on Environment.NewLine only.
                string[] rows = s.TrimEnd(new char[] { '\r', '\n' }).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                if (rows.Length > 0)
                {
                    // total counts every clipboard cell, including ones later skipped, and only
                    // feeds the "n of total" progress text.
                    int total = 0;
                    for (int r = 0; r < rows.Length; r++)
                    {
                        string[] cols = rows[r].Split(new char[] { '\t' });
                        total += cols.Length;
                    }

                    ZendeLiaProgress.ShowDialog(this.FindForm(), null, (progress) =>
                    {
                        // count advances once per clipboard cell whether or not it is pasted, so
                        // the status reaches total.
                        int count = 1;
                        progress.Style = ProgressBarStyle.Continuous;

                        List<DVDataObject> undoRedoList = new List<DVDataObject>();
                        List<int> updateRows = new List<int>();

                        if (_orientation == GridOrientation.Normal)
                        {
                            for (int r = 0; r < rows.Length; r++)
                            {
                                // Hourly views spread clipboard rows out by 1440 / _periods grid
                                // rows using integer division; with _periods of 24 the step is 60,
                                // so clipboard row 2 lands 120 rows below Selection.r1. The bound
                                // check below uses this scaled offset.
                                int row = _dvType == DataViewType.Hourly ? r * (1440 / _periods) : r;
                                // With a multi-cell selection, pasting stops at the first
                                // clipboard row that falls past r2; with rows 5 to 7 selected and
                                // no scaling, the fourth clipboard row would target row 8 and ends
                                // the loop.
                                if (!Selection.IsSingleCell && Selection.r1 + row > Selection.r2)
                                {
                                    break;
                                }
                                string[] cols = rows[r].Split(new char[] { '\t' });
                                for (int c = 0; c < cols.Length; c++)
                                {
                                    progress.Status = string.Format("Pasting data ({0} of {1})", count, total);
                                    // Cells beyond the selection's last column are skipped while
                                    // later rows still paste.
                                    if (Selection.IsSingleCell || Selection.c1 + c <= Selection.c2)
                                    {
                                        if (IsCellValid(Selection.r1 + row, Selection.c1 + c) && CellEditAllowed(Selection.r1 + row, Selection.c1 + c))
                                        {
                                            TypedData td = null;
                                            DateTime dt = _orientation == GridOrientation.Inverted ? (Cols[Selection.c1 + c].UserData as RowAttributes).RowDateTime : (Rows[Selection.r1 + row].UserData as RowAttributes).RowDateTime;
                                            // The old value is looked up only when the cell has
                                            // content; otherwise td stays null and a null old
                                            // value is stored for undo.
                                            if (this[Selection.r1 + row, Selection.c1 + c] != null)
                                            {
                                                td = _dvColumns[_orientation == GridOrientation.Inverted ? Selection.r1 + row : Selection.c1 + c].DataArray.GetElementByDateTime(dt);
                                            }
                                            // The new value is the raw clipboard text for that
                                            // cell.
                                            DVDataObject ddo = new DVDataObject(Selection.r1 + row, Selection.c1 + c, cols[c]);
                                            dataList.Add(new KeyValuePair<TypedData, DVDataObject>(td, ddo));
                                            undoRedoList.Add(new DVDataObject(Selection.r1 + row, Selection.c1 + c, td));
                                            // Collects each distinct data-column index that
                                            // received a value, so its summaries are recalculated
                                            // once after the paste.
                                            int index = _orientation == GridOrientation.Inverted ? Selection.r1 + row : Selection.c1 + c;
                                            if (!updateRows.Contains(index))
                                            {
                                                updateRows.Add(index);
                                            }
                                        }
                                    }
                                    count++;
                                }
                            }
                        }
                        else
                        {
                            // In the inverted layout clipboard rows map one to one onto grid rows,
                            // which are data columns, and the hourly scaling moves to the column
                            // offset, since dates run across the columns.
                            for (int r = 0; r < rows.Length; r++)
                            {
                                if (!Selection.IsSingleCell && Selection.r1 + r > Selection.r2)
                                {
                                    break;
                                }
                                string[] cols = rows[r].Split(new char[] { '\t' });
                                for (int c = 0; c < cols.Length; c++)
                                {
                                    int col = _dvType == DataViewType.Hourly ? c * (1440 / _periods) : c;
                                    progress.Status = string.Format("Pasting data ({0} of {1})", count, total);
                                    // This bound check uses the same scaled col as the target
                                    // column.
                                    if (Selection.IsSingleCell || Selection.c1 + col <= Selection.c2)
                                    {
                                        if (IsCellValid(Selection.r1 + r, Selection.c1 + col) && CellEditAllowed(Selection.r1 + r, Selection.c1 + col))
                                        {
                                            TypedData td = null;
                                            // The date comes from the target grid column, because
                                            // columns carry the dates in this layout.
                                            DateTime dt = (Cols[Selection.c1 + col].UserData as RowAttributes).RowDateTime;
                                            if (this[Selection.r1 + r, Selection.c1 + col] != null)
                                            {
                                                // Definitions are indexed by grid row here, matching
                                                // the inverted mapping.
                                                td = _dvColumns[Selection.r1 + r].DataArray.GetElementByDateTime(dt);
                                            }
                                            DVDataObject ddo = new DVDataObject(Selection.r1 + r, Selection.c1 + col, cols[c]);
                                            dataList.Add(new KeyValuePair<TypedData, DVDataObject>(td, ddo));
                                            undoRedoList.Add((new DVDataObject(Selection.r1 + r, Selection.c1 + col, td)));
                                            int row = Selection.r1 + r;
                                            if (!updateRows.Contains(row))
                                            {
                                                updateRows.Add(row);
                                            }
                                        }
                                    }
                                    count++;
                                }
                            }
                        }

                        // An undo step is pushed only when at least one cell was accepted;
                        // clearing RedoStack keeps a redo from reapplying states from before this
                        // paste.
                        if (undoRedoList.Count > 0)
                        {
                            _undoRedo.UndoStack.Push(undoRedoList);
                            _undoRedo.RedoStack.Clear();
                        }
                        // Values are written before the summaries are recalculated, so each
                        // affected data column's summaries see the pasted values.
                        UpdateValues(dataList);
                        foreach (int r in updateRows)
                        {
                            RecalculateAllSummaries(r);
                        }

                    });
                    // Runs after the dialog closes, so the undo and redo status reflects the push
                    // made inside it.
                    UpdateUndoRedoStatus();
                }
            }
        }

        /// <summary>
        /// Clears every editable cell with content in visible selected rows. A cell is cleared only
        /// when it has a non-default date and its data array returns an element for that date. Each
        /// cleared cell records its old value for one undo step, as Paste does.
        /// </summary>
        private void RightClick_Delete(object sender, EventArgs e)
        {
            ZendeLiaProgress.ShowDialog(this.FindForm(), null, (progress) =>
            {
                progress.Status = "Deleting data...";
                progress.Style = ProgressBarStyle.Marquee;

                List<KeyValuePair<TypedData, DVDataObject>> dataList = new List<KeyValuePair<TypedData, DVDataObject>>();
                List<DVDataObject> undoRedoList = new List<DVDataObject>();
                for (int r = Selection.r1; r <= Selection.r2; r++)
                {
                    if (Rows[r].Visible)
                    {
                        for (int c = Selection.c1; c <= Selection.c2; c++)
                        {
                            if (CellEditAllowed(r, c))
                            {
                                if (this[r, c] != null)
                                {
                                    DateTime dt = _orientation == GridOrientation.Inverted ? (Cols[c].UserData as RowAttributes).RowDateTime : (Rows[r].UserData as RowAttributes).RowDateTime;
                                    if (dt != default(DateTime))
                                    {
                                        TypedData td = _dvColumns[_orientation == GridOrientation.Inverted ? r : c].DataArray.GetElementByDateTime(dt);
                                        if (td != null)
                                        {
                                            // Columns of type bool are reset to false rather than
                                            // null.
                                            DVDataObject ddo = new DVDataObject(r, c, Cols[c].DataType == typeof(bool) ? (object)false : null);
                                            dataList.Add(new KeyValuePair<TypedData, DVDataObject>(td, ddo));
                                            undoRedoList.Add(new DVDataObject(r, c, td));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (undoRedoList.Count > 0)
                {
                    _undoRedo.UndoStack.Push(undoRedoList);
                    _undoRedo.RedoStack.Clear();
                }
                UpdateValues(dataList);
                // Summaries are recalculated for every data-column index in the selection, changed
                // or not; a normal-layout selection of columns 2 to 4 recalculates 2, 3 and 4.
                int i = _orientation == GridOrientation.Inverted ? Selection.r1 : Selection.c1;
                while (i <= (_orientation == GridOrientation.Inverted ? Selection.r2 : Selection.c2))
                {
                    RecalculateAllSummaries(i);
                    i++;
                }

            });
            UpdateUndoRedoStatus();
        }

        private void RightClick_ShowSummary(object sender, EventArgs e)
        {
            BlockSummary();
        }

        private void RightClick_ReadBlock(object sender, EventArgs e)
        {
            ReadBlock();
        }

        private void RightClick_PrintBlock(object sender, EventArgs e)
        {
            PrintBlock(false);
        }

        private void RightClick_EditQuickNote(object sender, EventArgs e)
        {
            if (CellEditAllowed(this.Row, this.Col))
            {
                EditQuickNote();
            }
        }
        
        private void RightClick_ReviewData(object sender, EventArgs e)
        {
            ReviewData();
        }

        /// <summary>
        /// The menu item's Tag carries either one column index or an array of them; a single int is
        /// wrapped in an array, and any other sender or Tag does nothing.
        /// </summary>
        private void RightClick_ColumnProperties(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                if ((sender as MenuItem).Tag is int)
                {
                    ColumnProperties(new int[] { (int)(sender as MenuItem).Tag });
                }
                else if ((sender as MenuItem).Tag is int[])
                {
                    ColumnProperties((int[])(sender as MenuItem).Tag);
                }
            }

        }

        private void RightClick_EditColumnHeader(object sender, EventArgs e)
        {
            // The event gets the data-column index for the current orientation, which is r1 when
            // inverted and c1 otherwise; the grid then repaints cell (Rows.Fixed, Selection.c1).
            grid_EditColumnHeader?.Invoke(this, new DataGridEventArgs(_orientation == GridOrientation.Inverted ? Selection.r1 : Selection.c1));

            this.Invalidate(Rows.Fixed, Selection.c1);

        }

        private void RightClick_FreezeColumn(object sender, EventArgs e)
        {
            // Uses the same orientation-based data-column index as the header edit.
            FreezeColumn(_orientation == GridOrientation.Inverted ? Selection.r1 : Selection.c1);
        }

        private void RightClick_UnFreezeColumn(object sender, EventArgs e)
        {
            UnFreezeColumn(_orientation == GridOrientation.Inverted ? Selection.r1 : Selection.c1);
        }

        private void RightClick_AutoSizeAllColumns(object sender, EventArgs e)
        {
            AutoSizeColumns(false);
        }

        private void RightClick_AutoSizeSelectedColumns(object sender, EventArgs e)
        {
            AutoSizeColumns(true);
        }

        private void RightClick_GoToLP(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                // The handler acts only when the Tag is a string array of exactly three entries,
                // which are passed in order to GetColumnFromFLP.
                if ((sender as MenuItem).Tag is string[] && ((string[])(sender as MenuItem).Tag).Length == 3)
                {
                    string[] sa = (string[])(sender as MenuItem).Tag;

                    // The found definition's Index is used as a grid row when inverted and as a
                    // grid column otherwise; that whole line of cells is then selected.
                    int col = _dvColumns.GetColumnFromFLP(sa[0], sa[1], sa[2]).Index;
                    if (_orientation == GridOrientation.Inverted)
                    {
                        Select(col, 0, col, Rows.Count - 1, false);
                    }
                    else
                    {
                        Select(0, col, Rows.Count - 1, col, false);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a Calendar dialog prefilled with the current cell's date and moves to the row or
        /// column carrying the chosen value. Hourly views pick a date and time and match
        /// RowDateTime exactly, while other views pick a date and match it against
        /// dlg.DateTime.DateHourly(). The search starts at index 1 and stops at the first match,
        /// which is made visible and selected; when nothing matches, a message box says the date is
        /// out of range.
        /// </summary>
        private void RightClick_RowGoTo(object sender, EventArgs e)
        {
            if (_dvType == DataViewType.Hourly)
            {
                using (Calendar dlg = new Calendar("Go To", "Select the date/time to go to", false))
                {
                    dlg.DateTime = _orientation == GridOrientation.Inverted ? (Cols[this.Col].UserData as RowAttributes).RowDateTime : (Rows[this.Row].UserData as RowAttributes).RowDateTime;
                    dlg.Type = Calendar.DateType.DateTime;
                    if (FormEx.ShowDialog(dlg, this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (_orientation == GridOrientation.Inverted)
                        {
                            // In the inverted layout dates run across the columns, so the columns
                            // are searched and the matching column is selected down all rows.
                            for (int c = 1; c < Cols.Count; c++)
                            {
                                if ((Cols[c].UserData as RowAttributes).RowDateTime == dlg.DateTime)
                                {
                                    Cols[c].Visible = true;
                                    Select(0, c, Rows.Count - 1, c, true);
                                    return;
                                }
                            }
                            ZendeLiaMessageBox.Show(this.FindForm(), "Unable to navigate to that date/time.  Perhaps it is outside of the displayed range of data?", "Cannot Navigate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // In the normal layout the rows are searched and the matching row is
                            // selected across all columns.
                            for (int r = 1; r < Rows.Count; r++)
                            {
                                if ((Rows[r].UserData as RowAttributes).RowDateTime == dlg.DateTime)
                                {
                                    Rows[r].Visible = true;
                                    Select(r, 0, r, Cols.Count - 1, true);
                                    return;
                                }
                            }
                            ZendeLiaMessageBox.Show(this.FindForm(), "Unable to navigate to that date/time.  Perhaps it is outside of the displayed range of data?", "Cannot Navigate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            else
            {
                using (Calendar dlg = new Calendar("Go To", "Select the date to go to", false))
                {
                    dlg.DateTime = _orientation == GridOrientation.Inverted ? (Cols[this.Col].UserData as RowAttributes).RowDateTime : (Rows[this.Row].UserData as RowAttributes).RowDateTime;
                    dlg.Type = Calendar.DateType.Date;
                    if (FormEx.ShowDialog(dlg, this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (_orientation == GridOrientation.Inverted)
                        {
                            // Same column search as the hourly branch, with the chosen value
                            // passed through DateHourly before it is compared.
                            for (int c = 1; c < Cols.Count; c++)
                            {
                                if ((Cols[c].UserData as RowAttributes).RowDateTime == dlg.DateTime.DateHourly())
                                {
                                    Cols[c].Visible = true;
                                    Select(0, c, Rows.Fixed, c, true);
                                    return;
                                }
                            }
                            ZendeLiaMessageBox.Show(this.FindForm(), "Unable to navigate to that date.  Perhaps it is outside of the displayed range of data?", "Cannot Navigate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Same row search as the hourly branch, with the chosen value passed
                            // through DateHourly before it is compared.
                            for (int r = 1; r < Rows.Count; r++)
                            {
                                if ((Rows[r].UserData as RowAttributes).RowDateTime == dlg.DateTime.DateHourly())
                                {
                                    Rows[r].Visible = true;
                                    Select(r, 0, r, Cols.Count - 1, true);
                                    return;
                                }
                            }
                            ZendeLiaMessageBox.Show(this.FindForm(), "Unable to navigate to that date.  Perhaps it is outside of the displayed range of data?", "Cannot Navigate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        #endregion RightClick_ ...

    }

    #endregion class ZendeLiaDataGrid
}
