/*
 * Transposes the grid between normal and inverted orientation, refreshes which time records are
 * shown and how they are striped, and applies undo, redo, fill and clipboard edits to cells.
 * Orientation decides which axis carries the RowAttributes time records and which carries the
 * data-view columns indexed into _dvColumns. In Normal, rows are time records and columns map to
 * _dvColumns; Inverted swaps them, so most methods branch on _orientation. Undo and redo share
 * _undoRedo: each stack entry is one batch of DVDataObject cell values, and applying a batch
 * pushes the values it replaced onto the opposite stack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ZendeLia;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged
    {
        #region Orientation

        #region Invert Grid 

        /// <summary>
        /// Transposes the grid in place through a temporary ZendeLiaDataGrid. Cells, fixed and
        /// frozen counts and row and column attributes are copied crosswise into it, this grid is
        /// emptied and resized to its shape, and everything is copied straight back. For example, 5
        /// rows (1 fixed) by 3 columns (1 fixed) becomes 3 rows (1 fixed) by 5 columns (1 fixed),
        /// and the cell at row 2, column 1 ends up at row 1, column 2. Sizes are then reset from
        /// the stored layout fields and _orientation toggles.
        /// </summary>
        public void DoInversion()
        {

            // Painting is suspended for the whole rebuild and resumed only at the end, so the
            // emptied and half-copied states are not drawn.
            this.InvokeEx(x => x.BeginUpdate());
            this.InvokeEx(x => x.Redraw = false);
            Stopwatch stopWatch = Stopwatch.StartNew();

            // The temporary grid holds the transposed copy while this grid is cleared; the using
            // block disposes it once its contents have been copied back.
            using (ZendeLiaDataGrid grid = new ZendeLiaDataGrid())
            {
                // Behaviour settings make the round trip through the temporary grid with the data
                // and are assigned back to this grid after the rebuild.
                grid.AllowAddNew = AllowAddNew;
                grid.AllowDelete = AllowDelete;
                grid.AllowEditing = AllowEditing;
                grid.AllowFiltering = AllowFiltering;
                grid.AllowFreezing = AllowFreezing;
                grid.AllowMerging = AllowMerging;
                grid.AllowMergingFixed = AllowMergingFixed;
                grid.AllowSorting = AllowSorting;
                grid.CaptionHeight = _captionHeight;
                grid.DrawMode = DrawMode;
                grid.SelectionMode = SelectionMode;
                grid.VisualStyle = VisualStyle;

                // Dimensions are swapped, including the fixed header and frozen counts, so header
                // rows become header columns and the reverse.
                grid.Cols.Count = Rows.Count;
                grid.Rows.Count = Cols.Count;
                grid.Cols.Fixed = Rows.Fixed;
                grid.Rows.Fixed = Cols.Fixed;
                grid.Cols.Frozen = Rows.Frozen;
                grid.Rows.Frozen = Cols.Frozen;

                grid.DVColumns = _dvColumns;
                // Each source row becomes the target column with the same index, carrying its
                // visibility, UserData tag and merge setting.
                for (int i = 0; i < Rows.Count; i++)
                {
                    grid.Cols[i].Visible = Rows[i].Visible;
                    grid.Cols[i].UserData = Rows[i].UserData;
                    grid.Cols[i].AllowMerging = Rows[i].AllowMerging;
                }

                for (int r = 0; r < Rows.Count; r++)
                {
                    for (int c = 0; c < Cols.Count; c++)
                    {
                        // The value at row r, column c lands at row c, column r of the temporary
                        // grid.
                        grid[c, r] = this[r, c];
                    }
                }

                for (int c = 0; c < Cols.Count; c++)
                {
                    grid.Rows[c].UserData = Cols[c].UserData;
                    grid.Rows[c].AllowMerging = Cols[c].AllowMerging;
                    // A column's displayed width becomes that row's height until the sizing loop
                    // further down resets it.
                    grid.Rows[c].Height = Cols[c].WidthDisplay;
                }

                // Counts go to zero before the new shape is set, so every row and column is
                // recreated for the new shape before attributes are copied onto it.
                Cols.Count = 0;
                Rows.Count = 0;

                Cols.Count = grid.Cols.Count;
                Rows.Count = grid.Rows.Count;

                // Row attributes come back unchanged, with no transposition, because the temporary
                // grid already has the target shape.
                for (int c = 0; c < grid.Rows.Count; c++)
                {
                    Rows[c].Caption = grid.Rows[c].Caption;
                    Rows[c].DataType = grid.Rows[c].DataType;
                    Rows[c].Visible = grid.Rows[c].Visible;
                    Rows[c].Height = grid.Rows[c].Height;
                    Rows[c].UserData = grid.Rows[c].UserData;
                    Rows[c].AllowMerging = grid.Rows[c].AllowMerging;
                }

                for (int r = 0; r < grid.Rows.Count; r++)
                {
                    for (int c = 0; c < grid.Cols.Count; c++)
                    {
                        this[r, c] = grid[r, c];
                    }
                }

                for (int c = 0; c < grid.Cols.Count; c++)
                {
                    Cols[c].UserData = grid.Cols[c].UserData;
                    Cols[c].AllowMerging = grid.Cols[c].AllowMerging;
                    // Every column, including the fixed ones, is given _numericEditor; the
                    // assignment is run through the editor's InvokeEx.
                    _numericEditor.InvokeEx(x => Cols[c].Editor = _numericEditor);
                    Cols[c].Visible = grid.Cols[c].Visible;
                }

                // Fixed and frozen counts are applied only after the cells and attributes are in
                // place.
                Cols.Fixed = grid.Cols.Fixed;
                Rows.Fixed = grid.Rows.Fixed;
                Cols.Frozen = grid.Cols.Frozen;
                Rows.Frozen = grid.Rows.Frozen;

                AllowAddNew = grid.AllowAddNew;
                AllowDelete = grid.AllowDelete;
                AllowEditing = grid.AllowEditing;
                AllowFiltering = grid.AllowFiltering;
                AllowFreezing = grid.AllowFreezing;
                AllowMerging = grid.AllowMerging;
                AllowMergingFixed = grid.AllowMergingFixed;
                AllowSorting = grid.AllowSorting;
                DrawMode = grid.DrawMode;
                SelectionMode = grid.SelectionMode;
                VisualStyle = grid.VisualStyle;

                // Row heights come from stored layout. Row 0 takes _dateColumnWidth, and each
                // later row i takes the width of _dvColumns[i]. Row index i must therefore line up
                // with entry i of _dvColumns, and _dvColumns needs at least as many entries as
                // there are rows.
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        Rows[i].Height = _dateColumnWidth;
                    }
                    else
                    {
                        Rows[i].Height = _dvColumns[i].Width;
                    }
                }

                // Fixed columns take the header size: _groupHeaderHeight for column 0 when
                // _usingGroupHeader is set, otherwise _captionHeight. Data columns take
                // _rowHeight.
                for (int i = 0; i < Cols.Count; i++)
                {
                    if (i < Cols.Fixed)
                    {
                        if (i == 0 && _usingGroupHeader)
                            Cols[i].Width = _groupHeaderHeight;
                        else
                            Cols[i].Width = _captionHeight;
                    }
                    else
                    {
                        Cols[i].Width = _rowHeight;
                    }
                }

                for (int i = 0; i < Cols.Count; i++)
                {
                    Cols[i].AllowDragging = false;
                }
            }
            // The orientation flag flips only after the rebuild completes. Any value other than
            // Normal goes back to Normal, and Normal becomes Inverted.
            _orientation = _orientation != GridOrientation.Normal ? GridOrientation.Normal : GridOrientation.Inverted;
            this.InvokeEx(x => x.Redraw = true);
            this.InvokeEx(x => x.EndUpdate());
        #endregion

        }

        #endregion









        #region Hourly Data Intervals/Ranges

        /// <summary>
        /// Shows or hides time records by the hourly interval, restripes them and recomputes
        /// summary cells, on whichever axis the orientation puts the time records. A record is on
        /// an interval boundary when its minute is a multiple of 1440 / _periods. With _periods =
        /// 96 that step is 15, so minutes 0, 15, 30 and 45 qualify. _periods must be nonzero. The
        /// selection and the frozen column count are saved first and restored at the end.
        /// </summary>
        public void RefreshHourlyDataRows(bool ShowAll)
        {
            CellRange Selection = this.Selection;

            int frozen = Cols.Frozen;
            // Holds the integer UserData tag of each record on the data-view axis, or -1 where
            // there is none, so the tags can be written back after the refresh. A non-null tag
            // that is not an int makes the unboxing cast throw.
            int[] userdata = new int[_orientation == GridOrientation.Inverted ? Rows.Count : Cols.Count];

            if (_orientation == GridOrientation.Inverted)
            {
                for (int i = 0; i < Rows.Count; i++)
                {
                    userdata[i] = Rows[i].UserData == null ? -1 : (int)Rows[i].UserData;
                }

                _showAllHourly = ShowAll;

                // The busy indicator is switched on only for a visible grid, but it is switched
                // off further down either way.
                if (Visible)
                {
                    ShowBusy(true);
                }

                // ShowAll with intermittent data shows only non-empty records. ShowAll with
                // regular data shows boundary records plus any non-empty ones. Without ShowAll,
                // intermittent data needs both a boundary and a value, and regular data shows
                // boundaries only.
                foreach (Column c in Cols)
                {
                    if (((RowCol)c).Index >= ((RowColCollection)Cols).Fixed)
                    {
                        // Only the minute of the record time is tested. For steps of 60 or more
                        // (for example 1440 / 24 = 60), only records at minute 0 pass the boundary
                        // check.
                        DateTime dt = ((RowAttributes)Cols[((RowCol)c).Index].UserData).RowDateTime;
                        if (ShowAll)
                        {
                            if (_intermittent)
                            {
                                ((RowCol)c).Visible = !FlexGridColumnEx.IsEmpty(c);
                            }
                            else
                            {
                                ((RowCol)c).Visible = dt.Minute % (1440 / _periods) == 0 || !FlexGridColumnEx.IsEmpty(c);
                            }
                        }
                        else
                        {
                            if (_intermittent)
                            {
                                ((RowCol)c).Visible = dt.Minute % (1440 / _periods) == 0 && !FlexGridColumnEx.IsEmpty(c);
                            }
                            else
                            {
                                ((RowCol)c).Visible = dt.Minute % (1440 / _periods) == 0;
                            }
                        }
                    }
                }

                // The stripe flag starts at true and flips on each visible record, so visible
                // records alternate false, true, false. A hidden record takes the value of the
                // nearest visible record before it, or true if none precedes it. Example: visible,
                // hidden, visible gives false, false, true.
                bool stripe = true;
                for (int r = ((RowColCollection)Cols).Fixed; r < Cols.Count; r++)
                {
                    if (((RowCol)Cols[r]).Visible)
                    {
                        stripe = !stripe; 
                    }
                        

                    ((RowAttributes)((RowCol)Cols[r]).UserData).IsStriped = stripe;
                }

                // For every data-view row, records from index CountDataRows() onward are checked.
                // Each one flagged IsSummary gets GetHourlySummary for that row and its
                // SummaryType, formatted with the row's decimal places from _dvColumns.
                for (int r = ((RowColCollection)Rows).Fixed; r < ((RowColCollection)Rows).Count; r++)
                {
                    for (int c = CountDataRows(); c < ((RowColCollection)Cols).Count; c++)
                    {
                        RowAttributes ra = (RowAttributes)((RowCol)Cols[c]).UserData;
                        if (ra.IsSummary )
                        {
                            TypedData value = GetHourlySummary(r, ra.SummaryType.Value);
                            value.DecimalPlaces = _dvColumns[r].Decimal;
                            this[r, c] = value.ToString();
                        }
                    }
                }

                ShowBusy(false);

                // Saved integer tags are written back; records saved as -1 keep whatever UserData
                // they have now.
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (userdata[i] != -1)
                    {
                        Rows[i].UserData = userdata[i];
                    }
                }
            }
            else
            {

                // This branch mirrors the inverted one with the axes swapped: time records are
                // rows, and data-view columns are grid columns indexed the same way into
                // _dvColumns.
                for (int i = 0; i < Cols.Count; i++)
                {
                    userdata[i] = Cols[i].UserData == null ? -1 : (int)Cols[i].UserData;
                }

                _showAllHourly = ShowAll;

                if (Visible)
                {
                    ShowBusy(true);
                }

                foreach (Row r in Rows)
                {
                    if (((RowCol)r).Index >= ((RowColCollection)Rows).Fixed)
                    {
                        DateTime dt = ((RowAttributes)Rows[((RowCol)r).Index].UserData).RowDateTime;
                        if (ShowAll)
                        {
                            if (_intermittent)
                            {
                                ((RowCol)r).Visible = !FlexGridRowEx.IsEmpty(r);
                            }
                            else
                            {
                                ((RowCol)r).Visible = dt.Minute % (1440 / _periods) == 0 || !FlexGridRowEx.IsEmpty(r);
                            }
                        }
                        else
                        {
                            if (_intermittent)
                            {
                                ((RowCol)r).Visible = dt.Minute % (1440 / _periods) == 0 && !FlexGridRowEx.IsEmpty(r);
                            }
                            else
                            {
                                ((RowCol)r).Visible = dt.Minute % (1440 / _periods) == 0;
                            }
                        }
                    }
                }

                {
                    bool stripe = true;
                    for (int r = ((RowColCollection)Rows).Fixed; r < ((RowColCollection)Rows).Count; r++)
                    {
                        if (((RowCol)Rows[r]).Visible)
                        {
                            stripe = !stripe;
                        }


                        ((RowAttributes)((RowCol)Rows[r]).UserData).IsStriped = stripe;
                    }


                    for (int c = ((RowColCollection)Cols).Fixed; c < ((RowColCollection)Cols).Count; c++)
                    {
                        for (int r = CountDataRows(); r < ((RowColCollection)Rows).Count; r++)
                        {
                            RowAttributes ra = (RowAttributes)((RowCol)Rows[r]).UserData;
                            if (ra.IsSummary)
                            {
                                TypedData value = GetHourlySummary(c, ra.SummaryType.Value);
                                value.DecimalPlaces = _dvColumns[c].Decimal;
                                this[r, c] = value.ToString();
                            }
                        }
                    }

                    ShowBusy(false);

                    for (int i = 0; i < Cols.Count; i++)
                    {
                        if (userdata[i] != -1)
                        {
                            Cols[i].UserData = userdata[i];
                        }
                    }
                }
            }
            // The frozen column count is restored to its value at entry, and the saved selection
            // is reselected.
            Cols.Frozen = frozen;

            Select(Selection);
        }

        /// <summary>
        /// Recomputes visibility and striping for all time records without interval filtering. With
        /// _intermittent set, non-summary records are shown only when they hold data, and every
        /// other record is shown. The selection, frozen columns and integer UserData tags are saved
        /// and restored around the pass.
        /// </summary>
        public void RefreshDataRows()
        {
            CellRange Selection = this.Selection;
            int frozen = Cols.Frozen;

            int[] userdata;

            // The axis for the integer tags is chosen from the data: if row 0 carries
            // RowAttributes, the time records are rows, so the tags sit on columns. The restore
            // step chooses its axis by _orientation instead, and its Length check bounds it when
            // the array was sized for the other axis.
            if(Rows[0].UserData is RowAttributes)
            {
                userdata = new int[Cols.Count];
                for (int i = 0; i < Cols.Count; i++)
                {
                    userdata[i] = Cols[i].UserData == null ? -1 : (int)Cols[i].UserData;
                }
            }
            else
            {
                userdata = new int[Rows.Count];
                for (int i = 0; i < Rows.Count; i++)
                {
                    userdata[i] = Rows[i].UserData == null ? -1 : (int)Rows[i].UserData;
                }
            }
            

            ShowBusy(true);

            bool stripe = true;

            if (_orientation == GridOrientation.Inverted)
            {
                foreach (Column c in Cols)
                {
                    // Because && short-circuits, the RowAttributes cast and the IsSummary test run
                    // only when _intermittent is true. Otherwise every column, including the fixed
                    // ones, becomes visible.
                    c.Visible = _intermittent && !((RowAttributes)c.UserData).IsSummary ? !FlexGridColumnEx.IsEmpty(c) : true;
                }

                // Restriping follows the same alternation as the hourly refresh: the flag flips on
                // each visible record, and hidden records copy the previous value.
                for (int r = Cols.Fixed; r < Cols.Count; r++)
                {
                    if (((RowCol)Cols[r]).Visible)
                    {
                        stripe = !stripe;
                    }

                    ((RowAttributes)((RowCol)Cols[r]).UserData).IsStriped = stripe;
                }
            }
            else
            {
                foreach (Row r in Rows)
                {
                    r.Visible = _intermittent && !((RowAttributes)r.UserData).IsSummary ? !FlexGridRowEx.IsEmpty(r) : true;
                }

                for (int r = Rows.Fixed; r < Rows.Count; r++)
                {
                    if (((RowCol)Rows[r]).Visible)
                    {
                        stripe = !stripe;
                    }

                    ((RowAttributes)((RowCol)Rows[r]).UserData).IsStriped = stripe;
                }
                
            }
            ShowBusy(false);



            if (_orientation == GridOrientation.Normal)
            {
                for (int i = 0; i < Cols.Count; i++)
                {
                    if (userdata.Length > i && userdata[i] != -1)
                    {
                        Cols[i].UserData = userdata[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (userdata.Length > i && userdata[i] != -1)
                    {
                        Rows[i].UserData = userdata[i];
                    }
                }
            }
            Cols.Frozen = frozen;

            Select(Selection);
        }

        /// <summary>
        /// Stores the intermittent flag and always raises grid_SetIntermittent, even when the value
        /// is unchanged. The grid is marked dirty only when the value actually changes.
        /// </summary>
        public void SetIntermittent(bool Intermittent)
        {
            bool DirtyStateChanged = !(_intermittent == Intermittent);

            _intermittent = Intermittent;

            grid_SetIntermittent?.Invoke(this, new DataGridEventArgs(Intermittent));

            if (DirtyStateChanged)
                SetDirty(true);
        }

        /// <summary>
        /// Maps the number of periods per day to an interval. For example, 1440 minutes / 48
        /// periods = 30 minutes gives ThirtyMinute; likewise 96, 144, 288 and 1440 give 15, 10, 5
        /// and 1 minute. Any other count, and any view that is not Hourly, yields Hourly.
        /// </summary>
        public DVHourlyInterval GetHourlyInterval()
        {
            if (DataViewType == DataViewType.Hourly)
            {
                switch(_periods)
                {
                    case 48:
                        return DVHourlyInterval.ThirtyMinute;
                    case 96:
                        return DVHourlyInterval.FifteenMinute;
                    case 144:
                        return DVHourlyInterval.TenMinute;
                    case 288:
                        return DVHourlyInterval.FiveMinute;

                    case 1440:
                        return DVHourlyInterval.OneMinute;

                    default:
                        return DVHourlyInterval.Hourly;
                }
            }
            return DVHourlyInterval.Hourly;
        }

        /// <summary>
        /// Reinterprets the stored range index as the range enum of the current view type and
        /// returns it boxed as Enum. The integer-to-enum cast does not check that the value is a
        /// defined member. Any other view type returns null, so callers must handle a null result.
        /// </summary>
        public Enum GetDisplayRange()
        {
            switch (_dvType)
            {
                case DataViewType.Hourly:
                    return (DVHourlyRange)_dvDisplayRangeIndex;

                case DataViewType.Daily:
                    return (DVDailyRange)_dvDisplayRangeIndex;

                case DataViewType.Summary:
                    return (DVSummaryRange)_dvDisplayRangeIndex;

                default:
                    return null;
            }
        }




        #endregion








        #region Undo/Redo

        /// <summary>
        /// Lets the user pick an alpha code for the selected cell and writes its AlphaName as one
        /// undoable edit. The data-view column is the selection's row when inverted and its column
        /// when normal. Only the cell at (r1, c1) changes. If the picker returns null, nothing is
        /// changed and the stacks are untouched.
        /// </summary>
        public void SelectAlphaCode()
        {

            DataRow alpharow = new dataAlphaCode(_dvColumns[_orientation == GridOrientation.Inverted ? this.Selection.r1 : this.Selection.c1].FacName).GetSelectedItem(this.FindForm(), null);

            if (alpharow != null)
            {
                TypedData CurrentTypedData = null;

                // The time of the target record is read from the RowAttributes on whichever axis
                // holds time records.
                DateTime dt = _orientation == GridOrientation.Inverted ? ((RowAttributes)Cols[this.Selection.c1].UserData).RowDateTime : ((RowAttributes)Rows[this.Selection.r1].UserData).RowDateTime;
                
                // The previous value is looked up by time in the column's DataArray only for a
                // non-null cell. An empty cell leaves it null, so undoing this edit writes null
                // back.
                if (this[this.Selection.r1, this.Selection.c1] != null)
                {
                    CurrentTypedData = _dvColumns[_orientation == GridOrientation.Inverted ? this.Selection.r1 : this.Selection.c1].DataArray.GetElementByDateTime(dt);
                }
                // _currentEditValue is set to the old value before UpdateValue runs, and the same
                // value goes into the undo entry.
                _currentEditValue = CurrentTypedData;

                UpdateValue(this.Selection.r1, this.Selection.c1, alpharow["AlphaName"] as string, true);

                List<DVDataObject> UndoList = new List<DVDataObject>
                {
                    new DVDataObject(
                        this.Selection.r1,
                        this.Selection.c1,
                        CurrentTypedData)
                };
                // A new edit is pushed onto the undo stack and the redo stack is cleared.
                _undoRedo.UndoStack.Push(UndoList);
                _undoRedo.RedoStack.Clear();
                UpdateUndoRedoStatus();
            }
        }

        /// <summary>
        /// Pops the latest batch, writes each stored value back and builds a redo batch from the
        /// values being replaced, so redoing restores them. Summaries are recalculated once per
        /// affected data-view column after the whole batch. For example, three cells undone in one
        /// column trigger a single RecalculateAllSummaries call. With an empty undo stack, only the
        /// button status is refreshed.
        /// </summary>
        public void Undo()
        {
            if (_undoRedo.UndoStack.Count > 0)
            {
                List<DVDataObject> RedoList = new List<DVDataObject>();
                List<int> slist = new List<int>();
                foreach (DVDataObject DataValue in _undoRedo.UndoStack.Pop())
                {
                    TypedData CurrentTypedData = null;

                    // The value currently in the cell is captured before it is overwritten; it
                    // becomes this cell's redo entry.
                    DateTime dt = _orientation == GridOrientation.Inverted ? ((RowAttributes)Cols[DataValue.Col].UserData).RowDateTime : ((RowAttributes)Rows[DataValue.Row].UserData).RowDateTime;

                    if (this[DataValue.Row, DataValue.Col] != null)
                    {
                        CurrentTypedData = _dvColumns[_orientation == GridOrientation.Inverted ? DataValue.Row : DataValue.Col].DataArray.GetElementByDateTime(dt);
                    }
                    _currentEditValue = CurrentTypedData;

                    UpdateValue(DataValue.Row, DataValue.Col, DataValue.Value, true);

                    RedoList.Add(new DVDataObject(DataValue.Row, DataValue.Col, CurrentTypedData));

                    // slist collects distinct data-view column indices: the row index when
                    // inverted, the column index when normal.
                    if (_orientation == GridOrientation.Inverted)
                    {
                        if (!slist.Contains(DataValue.Row))
                        {
                            slist.Add(DataValue.Row);
                        }
                    }
                    else
                    {
                        if (!slist.Contains(DataValue.Col))
                        {
                            slist.Add(DataValue.Col);
                        }
                    }
                }
                _undoRedo.RedoStack.Push(RedoList);
                foreach (int i in slist)
                {
                    RecalculateAllSummaries(i);
                }
            }
            UpdateUndoRedoStatus();
        }

        /// <summary>
        /// Works like Undo with the stacks swapped: it pops a redo batch, reapplies its values and
        /// pushes the replaced values as a new undo batch. The redo stack is not cleared here, so
        /// the remaining redo batches stay available.
        /// </summary>
        public void Redo()
        {
            if (_undoRedo.RedoStack.Count > 0)
            {
                List<DVDataObject> UndoList = new List<DVDataObject>();
                List<int> slist = new List<int>();
                foreach (DVDataObject DataValue in _undoRedo.RedoStack.Pop())
                {
                    TypedData CurrentTypedData = null;

                    DateTime dt = _orientation == GridOrientation.Inverted ? ((RowAttributes)Cols[DataValue.Col].UserData).RowDateTime : ((RowAttributes)Rows[DataValue.Row].UserData).RowDateTime;
                    if (this[DataValue.Row, DataValue.Col] != null)
                    {
                        CurrentTypedData = _dvColumns[_orientation == GridOrientation.Inverted ? DataValue.Row : DataValue.Col].DataArray.GetElementByDateTime(dt);
                    }
                    _currentEditValue = CurrentTypedData;

                    UpdateValue(DataValue.Row, DataValue.Col, DataValue.Value, true);

                    UndoList.Add(new DVDataObject(DataValue.Row, DataValue.Col, CurrentTypedData));

                    if (_orientation == GridOrientation.Inverted)
                    {
                        if (!slist.Contains(DataValue.Row))
                        {
                            slist.Add(DataValue.Row);
                        }
                    }
                    else
                    {
                        if (!slist.Contains(DataValue.Col))
                        {
                            slist.Add(DataValue.Col);
                        }
                    }

                }
                _undoRedo.UndoStack.Push(UndoList);
                foreach (int i in slist)
                {
                    RecalculateAllSummaries(i);
                }
            }
            UpdateUndoRedoStatus();
        }

        /// <summary>
        /// Raises grid_UpdateUndoRedoButtons with the current undo and redo stack sizes; with no
        /// subscriber, nothing happens. Each method here that changes a stack calls this afterward.
        /// </summary>
        public void UpdateUndoRedoStatus()
        {
            grid_UpdateUndoRedoButtons?.Invoke(this, new DataGridEventArgs(_undoRedo.UndoStack.Count, _undoRedo.RedoStack.Count));
        }

        public void CopyBlock()
        {
            // The block commands reuse the context-menu handlers, with this grid as the sender.
            RightClick_Copy(this, new EventArgs());
        }

        public void CutBlock()
        {
            // Cut is copy followed by delete; the order matters, because deleting first would
            // leave nothing to copy.
            RightClick_Copy(this, new EventArgs());
            RightClick_Delete(this, new EventArgs());
        }

        public void PasteBlock()
        {
            RightClick_Paste(this, new EventArgs());
        }

        public void DeleteBlock()
        {
            RightClick_Delete(this, new EventArgs());
        }

        /// <summary>
        /// Fills the selection from its leading edge. In normal orientation each column's top cell
        /// is copied down to the selected rows below it; in inverted orientation each row's
        /// leftmost cell is copied across. Example: with rows 3 to 6 selected and a value in row 3,
        /// rows 4, 5 and 6 are filled. Hidden records and cells that CellEditAllowed rejects are
        /// skipped and keep their values. A line whose first cell is empty or not a string is
        /// skipped entirely.
        /// </summary>
        public void FillBlock()
        {
            // RedoUndoList pairs each target cell's old value with the new value and is passed to
            // UpdateValues; UndoList holds just the old values as the undo batch.
            List<KeyValuePair<TypedData, DVDataObject>> RedoUndoList = new List<KeyValuePair<TypedData, DVDataObject>>();

            List<DVDataObject> UndoList = new List<DVDataObject>();
            if (_orientation == GridOrientation.Normal)
            {
                for (int col = Selection.c1; col <= Selection.c2; col++)
                {
                    if (!String.IsNullOrEmpty(this[Selection.r1, col] as string))
                    {
                        for (int row = Selection.r1 + 1; row <= Selection.r2; row++)
                        {
                            if (Rows[row].Visible && CellEditAllowed(row, col))
                            {
                                // The source value is taken from the DataArray at the first
                                // record's time rather than from the grid text, so the typed value
                                // is what gets copied.
                                DateTime dt = ((RowAttributes)Rows[Selection.r1].UserData).RowDateTime;

                                TypedData RedoData = _dvColumns[col].DataArray.GetElementByDateTime(dt);
                                TypedData UndoData = null;

                                DateTime dt2 = ((RowAttributes)Rows[row].UserData).RowDateTime;
                                // The old value is read only for a non-null cell; empty targets
                                // record null for undo.
                                if (this[row, col] != null)
                                {
                                    UndoData = _dvColumns[col].DataArray.GetElementByDateTime(dt2);
                                }

                                RedoUndoList.Add(new KeyValuePair<TypedData, DVDataObject>(UndoData, new DVDataObject(row, col, RedoData)));

                                UndoList.Add(new DVDataObject(row, col, UndoData));
                            }
                        }
                    }
                }
            }
            else
            {
                for (int row = Selection.r1; row <= Selection.r2; row++)
                {
                    if (!String.IsNullOrEmpty(this[row, Selection.c1] as string))
                    {
                        for (int col = Selection.c1 + 1; col <= Selection.c2; col++)
                        {
                            if (Cols[col].Visible && CellEditAllowed(row, col))
                            {
                                DateTime dt = ((RowAttributes)Cols[Selection.c1].UserData).RowDateTime;

                                TypedData RedoData = _dvColumns[row].DataArray.GetElementByDateTime(dt);
                                TypedData UndoData = null;

                                DateTime dt2 = ((RowAttributes)Cols[col].UserData).RowDateTime;
                                if (this[row, col] != null)
                                {
                                    UndoData = _dvColumns[row].DataArray.GetElementByDateTime(dt2);
                                }

                                RedoUndoList.Add(new KeyValuePair<TypedData, DVDataObject>(UndoData, new DVDataObject(row, col, RedoData)));

                                UndoList.Add(new DVDataObject(row, col, UndoData));
                            }
                        }
                    }
                }
            }

            // An undo batch is pushed, and the redo stack cleared, only when at least one cell
            // qualified. UpdateValues still runs with a possibly empty list.
            if(UndoList.Count > 0)
            {
                _undoRedo.UndoStack.Push(UndoList);
                _undoRedo.RedoStack.Clear();
            }

            UpdateValues(RedoUndoList, false);

            UpdateUndoRedoStatus();

            // Only the selected range is repainted after the fill.
            Invalidate(Selection);
        }
        #endregion
    }
}
