/*
 * Extends the grid's mouse and keyboard handling so that it works for both grid orientations.
 * OnBeforeDoubleClick reads the hit-test result and acts on its type: it toggles highlight flags
 * on headers, starts note editing on cells, or autosizes after a double-click on a resize border.
 * On a resize border it stores the new size in fields such as _rowHeight, _captionHeight,
 * _groupHeaderHeight or _dateColumnWidth and marks the view dirty with SetDirty. OnKeyDown wraps
 * the cursor from the bottom-right cell. When no editor is open, it maps keys and Ctrl shortcuts
 * to selection moves, clipboard handlers, find, save and undo/redo helpers. In Inverted
 * orientation the data columns lie along grid rows, so indexes into _dvColumns and RowAttributes
 * swap axes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Data;
using C1.Win.C1SuperTooltip;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1.Win.C1FlexGrid.C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// The base class scrolls first; the whole control is then repainted so that custom drawing
        /// matches the new scroll position.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.Invalidate();
        }
        /// <summary>
        /// Every branch except a plain cell or an unhandled hit type sets e.Cancel, so the default
        /// double-click behaviour of the grid runs only for those two cases.
        /// </summary>
        protected override void OnBeforeDoubleClick(BeforeMouseDownEventArgs e)
        {
            // HitTest is called once for each value, and each call reads the current mouse
            // position.
            int row = this.HitTest().Row;
            int col = this.HitTest().Column;
            HitTestTypeEnum hitType = this.HitTest().Type;
            //If header, select header
            if (hitType == HitTestTypeEnum.ColumnHeader)
            {
                // The corner cell is the last fixed row at column 0. Double-clicking it toggles
                // the highlight of every header on both axes.
                if (row == Rows.Fixed - 1 && col == 0)
                {
                    // In Inverted orientation the RowAttributes live in the columns' UserData and
                    // the _dvColumns entries map to grid rows. Normal orientation uses the reverse
                    // mapping.
                    if (_orientation == GridOrientation.Inverted)
                    {
                        // Each flag is flipped on its own rather than all set to one value. For
                        // example, if column 2 is highlighted and column 3 is not, both swap after
                        // the double-click. Column 0 is skipped.
                        for (int i = 1; i < Cols.Count; i++)
                        {
                            var rowAttributes = ((RowAttributes)Cols[i].UserData);
                            rowAttributes.IsHighlighted = !rowAttributes.IsHighlighted;
                        }
                        // Here _dvColumns is indexed by grid row, because inverted rows represent
                        // data columns.
                        for (int i = Rows.Fixed; i < Rows.Count; i++)
                        {
                            _dvColumns[i].IsHighlighted = !_dvColumns[i].IsHighlighted;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < Cols.Count; i++)
                        {
                            _dvColumns[i].IsHighlighted = !_dvColumns[i].IsHighlighted;
                        }
                        for (int i = Rows.Fixed; i < Rows.Count; i++)
                        {
                            var rowAttributes = ((RowAttributes)Rows[i].UserData);
                            rowAttributes.IsHighlighted = !rowAttributes.IsHighlighted;
                        }
                    }
                    // Both axes changed, so the whole grid is repainted.
                    this.Invalidate();
                }
                else if (row == Rows.Fixed - 1)
                {
                    // A single header cell in the last fixed row toggles the highlight of just
                    // that column.
                    if (_orientation == GridOrientation.Inverted)
                    {
                        var rowAttributes = ((RowAttributes)Cols[col].UserData);
                        rowAttributes.IsHighlighted = !rowAttributes.IsHighlighted;
                    }
                    else
                    {
                        _dvColumns[this.MouseCol].IsHighlighted = !_dvColumns[col].IsHighlighted;
                    }
                    // Only the clicked column is repainted, from row 0 to the last row.
                    this.Invalidate(0, col, Rows.Count - 1, col);
                }
                // The cancel applies to every column-header double-click, including those above
                // the last fixed row, which change nothing.
                e.Cancel = true;
            }
            else if (hitType == HitTestTypeEnum.RowHeader)
            {
                // Only the last fixed column acts as a row selector. Other fixed columns are
                // cancelled without a change.
                if (col == Cols.Fixed - 1)
                {
                    if (_orientation == GridOrientation.Inverted)
                    {
                        _dvColumns[row].IsHighlighted = !_dvColumns[row].IsHighlighted;
                    }
                    else
                    {
                        var rowAttributes = ((RowAttributes)Rows[row].UserData);
                        rowAttributes.IsHighlighted = !rowAttributes.IsHighlighted;
                    }

                    // Repaints the clicked row across all columns.
                    this.Invalidate(row, 0, row, Cols.Count - 1);
                }
                e.Cancel = true;
            }
            else if (hitType == HitTestTypeEnum.Cell)
            {
                // The note key is the RowDateTime of the cell's row in Normal orientation, or of
                // its column when Inverted. _dvColumns is then indexed by the other axis.
                var dateTime = _orientation == GridOrientation.Inverted ? ((RowAttributes)Cols[col].UserData).RowDateTime : ((RowAttributes)Rows[row].UserData).RowDateTime;
                //if has note, edit note
                if (_dvColumns[_orientation == GridOrientation.Inverted ? row : col].NotesArray.ContainsKey(dateTime))
                {
                    // The hover note is hidden before the in-place editor opens, so the two don't
                    // overlap.
                    _noteManager.HideNote();
                    Select(row, col);
                    StartEditing(row, col);
                    e.Cancel = true;
                }
                else if (_dvColumns[_orientation == GridOrientation.Inverted ? row : col].NotesArray.ContainsKey(dateTime.AddMilliseconds(-1)))
                {
                    //1 millisecond is subtracted to display the notes on the half hour or hour due to an issue with short date time values not containing milliseconds
                    _noteManager.HideNote();
                    Select(row, col);
                    StartEditing(row, col);
                    e.Cancel = true;
                }
                // The base handler runs even when a note edit has started; it receives e with
                // Cancel already set.
                base.OnBeforeDoubleClick(e);
            }
            //If someone double clicks on the middle of a cell border, then its probably by accident
            else if (hitType == HitTestTypeEnum.ColumnResize)
            {
                //if datagrid inverted
                if (_orientation == GridOrientation.Inverted)
                {
                    //if usinggroupheader and first row
                    if (_usingGroupHeader && col == 0)
                    {
                        // In Inverted orientation column 0 holds the group header. Its autosized
                        // width is stored as _groupHeaderHeight because the axes are swapped.
                        AutoSizeCol(col, _colSizeExtra);
                        _groupHeaderHeight = Cols[col].WidthDisplay;
                        SetDirty(true);
                    }
                    //elseif last fixed row
                    else if (col < Cols.Fixed)
                    {
                        // Any other fixed column is the caption area, so its width becomes
                        // _captionHeight.
                        AutoSizeCol(col, _colSizeExtra);
                        _captionHeight = Cols[col].WidthDisplay;
                        SetDirty(true);
                    }
                    else
                    {
                        // A data column border autosizes every data column. All of them are then
                        // given the widest resulting width.
                        AutoSizeCols(0, Cols.Fixed, Rows.Count - 1, (Cols.Count - 1), _colSizeExtra, AutoSizeFlags.IgnoreMerged);

                        // Reaching this branch means col is at or above Cols.Fixed, so at least
                        // one data column exists and Max has input. Hidden columns also count
                        // toward the maximum. For example, widths 40, 55 and 48 make every visible
                        // data column 55 wide.
                        int setWidth = Cols.OfType<Column>().Where(x => x.Index >= Cols.Fixed).Max(x => x.WidthDisplay);

                        // The busy indicator is shown only for Hourly views, where the loop covers
                        // many columns.
                        if (_dvType == DataViewType.Hourly) ShowBusy();
                        for (int h = Cols.Fixed; h < Cols.Count; h++)
                        {
                            if (Cols[h].Visible)
                            {
                                Cols[h].WidthDisplay = setWidth;
                            }
                        }
                        if (_dvType == DataViewType.Hourly) ShowBusy(false);

                        // Inverted columns are the data rows, so the shared width is kept as
                        // _rowHeight.
                        _rowHeight = setWidth;
                        SetDirty(true);
                    }
                }
                //if regular datagrid
                else
                {
                    // In Normal orientation only the double-clicked column is autosized, and its
                    // width is written to its _dvColumns entry.
                    AutoSizeCol(col, _colSizeExtra);
                    int setWidth = Cols[col].WidthDisplay;
                    //if first data row
                    if (col == 0)
                    {
                        // Column 0 is the date column, so its width is also kept in
                        // _dateColumnWidth.
                        _dateColumnWidth = setWidth;
                        _dvColumns[col].Width = setWidth;
                        SetDirty(true);
                    }
                    else
                    {
                        _dvColumns[col].Width = setWidth;
                        SetDirty(true);
                    }
                }
                e.Cancel = true;
            }
            else if (hitType == HitTestTypeEnum.RowResize)
            {
                //if datagrid inverted
                if (_orientation == GridOrientation.Inverted)
                {
                    // Inverted rows represent data columns, so the row height comes from measuring
                    // the caption text with the caption font.
                    string text = _dvColumns[row].Caption;
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis;
                    Size rowSize = TextRenderer.MeasureText(this.CreateGraphics(), text, _captionFont, Size.Empty, flags);
                    this.Rows[row].HeightDisplay = rowSize.Height;

                    //if first data row
                    if (row == 0)
                    {
                        // _dateColumnWidth takes the bare text height, before the icon and extra
                        // space are added. For example, a measured 15 with icons shown and
                        // _colSizeExtra of 4 gives 15 here but 22 for the row and for
                        // _dvColumns[0].Width.
                        _dateColumnWidth = Rows[row].HeightDisplay;
                    }

                    if (!_hideColumnIcons)
                    {
                        // Extra space is added only when column icons are shown.
                        Rows[row].HeightDisplay += 3;
                    }
                    Rows[row].HeightDisplay += _colSizeExtra;
                    // The final row height is written back as the data column's width, so it
                    // persists as a column setting.
                    _dvColumns[row].Width = Rows[row].HeightDisplay;

                    SetDirty(true);
                }
                //elseif usinggroupheader and first row
                else if (_usingGroupHeader && row == 0)
                {
                    // In Normal orientation fixed row 0 is the group header when one is in use,
                    // and its autosized height is stored.
                    AutoSizeRow(row);
                    _groupHeaderHeight = Rows[row].HeightDisplay;
                    SetDirty(true);
                }
                //elseif first fixed row
                else if (row < Rows.Fixed)
                {
                    // The caption row height is the tallest caption measured over all grid
                    // columns, so _dvColumns needs an entry for every grid column index.
                    int captionHeight = 0;
                    var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak;
                    for (int j = 0; j < Cols.Count; j++)
                    {
                        string text = _dvColumns[j].Caption;
                        Size colSize = TextRenderer.MeasureText(text, _captionFont, Size.Empty, flags);
                        captionHeight = Math.Max(captionHeight, colSize.Height);
                    }
                    //add column icons + extra
                    captionHeight += 16;

                    // The value goes both to the field and directly to the clicked row.
                    _captionHeight = captionHeight;
                    Rows[row].HeightDisplay = captionHeight;
                    SetDirty(true);
                }
                else
                {
                    // Autosizes every data row across all columns, ignoring merged cells.
                    AutoSizeRows(Rows.Fixed, 0, Rows.Count - 1, Cols.Count - 1, 0, AutoSizeFlags.IgnoreMerged);

                    // Every data row below the fixed rows takes part in the maximum.
                    int setHeight = Rows.OfType<Row>().Where(x => x.Index >= Rows.Fixed).Max(x => x.HeightDisplay);
                    // The stored height has a floor of 19: a maximum of 15 becomes 19, while 24
                    // stays 24. The rows themselves keep their individual autosized heights.
                    _rowHeight = setHeight < 19 ? 19 : setHeight;
                    SetDirty(true);
                }
                // Cancels the default handling for every row-resize double-click.
                e.Cancel = true;
            }
            else
            {
                // Any other hit type goes to the default double-click handling.
                base.OnBeforeDoubleClick(e);
            }
        }

        /// <summary>
        /// Shortcuts act only while no cell editor is open, so keys typed during editing reach the
        /// editor. Apart from the wrap case, the base handler always runs afterwards, with Handled
        /// set for consumed keys.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return or Tab on the bottom-right cell wraps to the first data cell. This path
            // returns before base.OnKeyDown is called.
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) && Col == Cols.Count - 1 && Row == Rows.Count - 1)
            {
                Select(Rows.Fixed, Cols.Fixed, true);
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            //make sure cell is not being edited
            else if (Editor == null)
            {
                // Editor is null only when no in-place edit is active.
                switch (e.KeyCode)
                {
                    //Selects All Data but not fixed rows or columns
                    case Keys.A:
                        if (e.Control)
                        {
                            // Select-all needs at least one data row and one data column. It spans
                            // from the first data row and column 1 to LastDataEntryCell.
                            if (Rows.Count > Rows.Fixed & Cols.Count > Cols.Fixed)
                            {
                                Select(Rows.Fixed, 1, LastDataEntryCell.RowNumber, LastDataEntryCell.ColumnNumber,
                                    false);
                                // Moves the cursor to the first data cell after the range is
                                // selected.
                                Row = Rows.Fixed;
                                Col = Cols.Fixed;
                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                        }
                        break;
                    //Fills cells with value of first cell in selecttion
                    case Keys.B:
                        if (e.Control)
                        {
                            // Ctrl+B delegates to FillBlock.
                            FillBlock();
                        }
                        break;
                    //Copies selection to clipboard
                    case Keys.C:
                        if (e.Control)
                        {
                            // Reuses the context-menu copy handler with this grid as sender.
                            RightClick_Copy(this, new EventArgs());
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    case Keys.Delete:
                        // Delete needs no modifier and always runs the context-menu delete
                        // handler.
                        RightClick_Delete(this, new EventArgs());
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;
                    //Selects last data row of column
                    case Keys.Down:
                        if (e.Control && Rows.Count > Rows.Fixed && Cols.Count > Cols.Fixed)
                        {
                            // Ctrl+Down jumps to the last data-entry row while keeping the current
                            // column.
                            Select(LastDataEntryCell.RowNumber, Selection.c1, true);
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    //Gets notes from database
                    case Keys.E:
                        if (e.Control)
                        {
                            // Ctrl+E delegates to ReadBlock.
                            ReadBlock();
                        }
                        break;
                    case Keys.End:
                        // Home and End act only when data rows and data columns exist. Their row
                        // end is the last column in Normal orientation and LastDataEntryCell's
                        // column when Inverted.
                        if (Rows.Count > Rows.Fixed && Cols.Count > Cols.Fixed)
                        {
                            if (e.Control && e.Shift)
                            {
                                // Ctrl+Shift+End extends from the selection anchor to the last
                                // data-entry cell.
                                Select(Selection.r1, Selection.c1, LastDataEntryCell.RowNumber, LastDataEntryCell.ColumnNumber, true);
                            }
                            else if (e.Control)
                            {
                                // Ctrl+End moves to the last data-entry row.
                                Select(LastDataEntryCell.RowNumber, _orientation == GridOrientation.Inverted ? LastDataEntryCell.ColumnNumber : Cols.Count - 1, true);
                            }
                            else if (e.Shift)
                            {
                                // Shift+End extends along the current row only.
                                Select(Selection.r1, Selection.c1, Selection.r1, _orientation == GridOrientation.Inverted ? LastDataEntryCell.ColumnNumber : Cols.Count - 1, true);
                            }
                            else
                            {
                                Select(Selection.r1, _orientation == GridOrientation.Inverted ? LastDataEntryCell.ColumnNumber : Cols.Count - 1, true);
                            }
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    //Moves down a row and right a column if enter or tab is pressed 
                    case Keys.Return:
                        // Shift+Return moves up. From the first data row it wraps to the bottom of
                        // the previous column, and from the first data column it wraps to the last
                        // data-entry cell.
                        if (e.Shift)
                        {
                            int rowUp = Selection.r1 - 1;
                            if (rowUp >= Rows.Fixed)
                            {
                                Select(rowUp, Selection.c1, true);
                            }
                            else
                            {
                                int colLeft = Selection.c1 - 1;
                                if (colLeft >= Cols.Fixed)
                                {
                                    // The wrap target row is the last grid row when Inverted and
                                    // the last data-entry row in Normal orientation.
                                    Select(_orientation == GridOrientation.Inverted ? Rows.Count - 1 : LastDataEntryCell.RowNumber, colLeft, true);
                                }
                                else
                                {
                                    Select(LastDataEntryCell.RowNumber, LastDataEntryCell.ColumnNumber, true);
                                }
                            }
                        }
                        else
                        {
                            // Return moves down. In Normal orientation a summary row counts as the
                            // end of the column, so with a summary at row 6 and the cursor at row
                            // 5, the cursor goes to the top of the next column.
                            int rowDown = Selection.r1 + 1;
                            // && binds tighter than ||, so the summary check runs only in Normal
                            // orientation and only when rowDown is inside the grid.
                            if (rowDown < Rows.Count && (_orientation == GridOrientation.Inverted || _orientation == GridOrientation.Normal && !((RowAttributes)Rows[rowDown].UserData).IsSummary))
                            {
                                Select(rowDown, Selection.c1, true);
                            }
                            else
                            {
                                int colRight = Selection.c1 + 1;
                                // Past LastDataEntryCell's column, the cursor wraps back to the
                                // first data cell.
                                if (colRight <= LastDataEntryCell.ColumnNumber)
                                {
                                    Select(Rows.Fixed, colRight, true);
                                }
                                else
                                {
                                    Select(Rows.Fixed, Cols.Fixed, true);
                                }
                            }
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    //Finds value in selected cell
                    case Keys.F:
                        if (e.Control)
                        {
                            // A null cell becomes an empty string before the find request is
                            // raised.
                            var value = this[Selection.r1, Selection.c1];
                            var stringValue = value == null ? "" : value.ToString();

                            grid_FindValue?.Invoke(this, new DataGridEventArgs(stringValue));
                        }
                        break;
                    //Repeat find value
                    case Keys.F3:
                        // F3 repeats a search over the current column set with these flags.
                        // Ctrl+F3 first takes the selected cell's text as the search value, and a
                        // null cell keeps the previous value. Shift reverses the direction.
                        _lastFindCurrent = true;
                        _lastFindColumn = false;
                        if (e.Control)
                        {
                            object value = this[Selection.r1, Selection.c1];
                            if (value != null)
                            {
                                _lastFindValue = value.ToString();
                            }
                        }
                        _lastFindForward = !e.Shift;
                        FindValue();
                        break;
                    //Refreshes DataView
                    case Keys.F5:
                        // F5 reloads the data view and consumes the key.
                        RefreshDataView();
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;
                    //Rename DataView
                    case Keys.F12:
                        {
                            // F12 raises the rename event and then saves. Frozen columns are
                            // unfrozen around SaveDataView and refrozen afterwards.
                            grid_RenameDV?.Invoke(this, new DataGridEventArgs());
                            var frozenColumns = new List<int>();
                            var frozenColumnsCount = Cols.Frozen;
                            if (frozenColumnsCount > 0)
                            {
                                //if grid frozen, unfreeze first
                                ShowBusy();
                                //unfreezing column 3, column 2, column 1
                                for (int col = Cols.Fixed + frozenColumnsCount - 1; col >= Cols.Fixed; col--)
                                {
                                    // Unfreezing runs from the highest frozen index down,
                                    // recording each column's UserData. With Cols.Fixed 1 and 3
                                    // frozen, columns 3, 2 and 1 are unfrozen in that order.
                                    frozenColumns.Add((int)Cols[col].UserData);
                                    UnFreezeColumn(col);
                                }
                            }
                            SaveDataView();

                            if (frozenColumnsCount > 0)
                            {
                                // The list is reversed, so FreezeColumn receives the recorded
                                // values starting with the leftmost column's. It receives those
                                // UserData values, not grid indexes.
                                foreach (var col in frozenColumns.Reverse<int>())
                                {
                                    FreezeColumn(col);
                                }
                                ShowBusy(false);
                            }
                        }
                        break;
                    //Changes background color of full column instead of one single cell
                    case Keys.G:
                        if (e.Control)
                        {
                            // Ctrl+G toggles the full-column colouring flag and redraws.
                            _fullColumnColor = !_fullColumnColor;
                            SetGridRedraw(true);
                        }
                        break;
                    //Adds data for each hour from the beginning and end of selected dates
                    case Keys.H:
                        if (e.Control)
                        {
                            // Ctrl+H runs the context-menu add-data handler.
                            RightClick_AddData(this, new EventArgs());

                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    case Keys.Home:
                        if (Rows.Count > Rows.Fixed && Cols.Count > Cols.Fixed)
                        {
                            if (e.Control && e.Shift)
                            {
                                // Ctrl+Shift+Home selects from the first data cell to the current
                                // anchor.
                                Select(Rows.Fixed, Cols.Fixed, Selection.r1, Selection.c1, true);
                            }
                            else if (e.Control)
                            {
                                Select(Rows.Fixed, Cols.Fixed, true);
                            }
                            else if (e.Shift)
                            {
                                // Shift+Home extends back to the first data column in the current
                                // row.
                                Select(Selection.r1, Selection.c1, Selection.r1, Cols.Fixed, true);
                            }
                            else
                            {
                                Select(Selection.r1, Cols.Fixed, true);
                            }
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    //Show selected column's properties
                    case Keys.J:
                        // Ctrl+J opens properties only when the cursor is in a data column. A
                        // range passes each column from c1 to c2, so c1=3 and c2=5 gives 3, 4 and
                        // 5.
                        if (e.Control && Col >= Cols.Fixed)
                        {
                            var selection = Selection;
                            if (selection.IsSingleCell)
                            {
                                ColumnProperties(new[] { Col });
                            }
                            else
                            {
                                var columns = new List<int>();
                                for (int col = Selection.c1; col <= Selection.c2; col++)
                                {
                                    columns.Add(col);
                                }
                                ColumnProperties(columns.ToArray());
                            }
                        }
                        break;
                    //Edit Column Header Type Name
                    case Keys.K:
                        if (e.Control)
                        {
                            // The index sent is the selected row when Inverted and the selected
                            // column in Normal orientation, matching where data columns lie.
                            grid_EditColumnHeader?.Invoke(this, new DataGridEventArgs(_orientation == GridOrientation.Inverted ? Selection.r1 : Selection.c1));
                        }
                        break;
                    //Read free format message
                    case Keys.L:
                        if (e.Control)
                        {
                            // This handler is called with a null sender, unlike the copy and paste
                            // handlers.
                            RightClick_AlphaCode(null, new EventArgs());
                        }
                        break;
                    case Keys.M:
                        if (e.Control)
                        {
                            // Ctrl+M delegates to BlockSummary.
                            BlockSummary();
                        }
                        break;
                    case Keys.N:
                        if (e.Control)
                        {
                            // Ctrl+N opens the quick-note editor through its context-menu handler.
                            RightClick_EditQuickNote(null, new EventArgs());
                        }
                        break;
                    //Prints grid
                    case Keys.P:
                        if (e.Control)
                        {
                            // Ctrl+P delegates to PrintGrid.
                            PrintGrid();
                        }
                        break;
                    //Strips data rows
                    case Keys.R:
                        if (e.Control)
                        {
                            // Ctrl+R toggles row striping and redraws.
                            _rowStriping = !_rowStriping;
                            SetGridRedraw(true);
                        }
                        break;
                    //Saves data
                    case Keys.S:
                        if (e.Control)
                        {
                            // Ctrl+S raises the rename event first when the view has no name or
                            // still has the default "New DataView" name. It then follows the same
                            // unfreeze, save and refreeze order as F12.
                            if (string.IsNullOrEmpty(_dvName) || _dvName == "New DataView")
                            {
                                grid_RenameDV?.Invoke(this, new DataGridEventArgs());
                            }
                            var frozenColumns = new List<int>();
                            var frozenColumnsCount = Cols.Frozen;
                            if (frozenColumnsCount > 0)
                            {
                                //if grid frozen, unfreeze first
                                ShowBusy();
                                //unfreezing column 3, column 2, column 1
                                for (int col = Cols.Fixed + frozenColumnsCount - 1; col >= Cols.Fixed; col--)
                                {
                                    frozenColumns.Add((int)Cols[col].UserData);
                                    UnFreezeColumn(col);
                                }
                            }
                            SaveDataView();

                            if (frozenColumnsCount > 0)
                            {
                                foreach (var col in frozenColumns.Reverse<int>())
                                {
                                    FreezeColumn(col);
                                }
                                ShowBusy(false);
                            }
                        }
                        break;
                    //Shows cell information
                    case Keys.Space:
                        if (e.Control)
                        {
                            var selection = Selection;
                            // The calculator opens only for a single selected data cell, not for
                            // fixed cells or ranges.
                            if (selection.IsSingleCell && Row >= Rows.Fixed && Col >= Cols.Fixed)
                            {
                                RightClick_Calculator(null, new EventArgs());
                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                        }
                        break;
                    //Moves Left 1 column or right if tab
                    case Keys.Tab:
                        // Shift+Tab moves left. From the first data column it goes to the end of
                        // the previous row, and from the first data row it wraps to the bottom.
                        if (e.Shift)
                        {
                            int colLeft = Selection.c1 - 1;
                            if (colLeft >= Cols.Fixed)
                            {
                                Select(Selection.r1, colLeft, true);
                            }
                            else
                            {
                                int rowUp = Selection.r1 - 1;
                                if (rowUp >= Rows.Fixed)
                                {
                                    // The row end is LastDataEntryCell's column when Inverted and
                                    // the last grid column in Normal orientation.
                                    if (_orientation == GridOrientation.Inverted)
                                    {
                                        Select(rowUp, LastDataEntryCell.ColumnNumber, true);
                                    }
                                    else
                                    {
                                        Select(rowUp, Cols.Count - 1, true);
                                    }
                                }
                                else
                                {
                                    if (_orientation == GridOrientation.Inverted)
                                    {
                                        Select(Rows.Count - 1, LastDataEntryCell.ColumnNumber, true);
                                    }
                                    else
                                    {
                                        Select(LastDataEntryCell.RowNumber, Cols.Count - 1, true);
                                    }
                                }
                            }
                        }
                        else
                        {
                            int colRight = Selection.c1 + 1;
                            // Tab moves right. When Inverted, a summary column counts as the end
                            // of the row; the UserData cast runs only after the bounds check
                            // passes.
                            if (colRight < Cols.Count && (_orientation == GridOrientation.Normal || (_orientation == GridOrientation.Inverted && !((RowAttributes)Cols[colRight].UserData).IsSummary)))
                            {
                                Select(Selection.r1, colRight, true);
                            }
                            else
                            {
                                int rowDown = Selection.r1 + 1;
                                // Past the last data-entry row, the cursor wraps to the first data
                                // cell.
                                if (rowDown <= LastDataEntryCell.RowNumber)
                                {
                                    Select(rowDown, Cols.Fixed, true);
                                }
                                else
                                {
                                    Select(Rows.Fixed, Cols.Fixed, true);
                                }
                            }
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    //Paste clipboard at given cell
                    case Keys.V:
                        if (e.Control)
                        {
                            // Ctrl+V pastes at the selection through the context-menu handler.
                            RightClick_Paste(this, new EventArgs());
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    //Review/Handle Data for selected range
                    case Keys.W:
                        if (e.Control)
                        {
                            // Ctrl+W delegates to ReviewData.
                            ReviewData();
                        }
                        break;
                    case Keys.X:
                        if (e.Control)
                        {
                            // Ctrl+X runs the context-menu cut handler and consumes the key.
                            RightClick_Cut(this, new EventArgs());
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                        }
                        break;
                    //Redo
                    case Keys.Y:
                        if (e.Control)
                        {
                            // Ctrl+Y delegates to Redo.
                            Redo();
                        }
                        break;
                    //Undo
                    case Keys.Z:
                        if (e.Control)
                        {
                            // Ctrl+Z delegates to Undo.
                            Undo();
                        }
                        break;
                    default:
                        break;
                }
            }

            // Runs for every key that did not trigger the wrap case, including keys already
            // handled above.
            base.OnKeyDown(e);
        }
    }
}
