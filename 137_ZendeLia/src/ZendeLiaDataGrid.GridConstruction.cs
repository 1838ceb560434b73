/*
 * Builds the grid's header rows, columns and time rows from `_dvColumns` and fills the cells for
 * one of three view types: Hourly, Daily or Summary. Hourly and Daily batch per-column SELECTs
 * into UNION queries and merge the results into two DataTables. They then split those rows back
 * out into each column's DataArray and NotesArray and write them into one row per minute or per
 * day. Summary computes one formula value per column per month instead. Each path runs inside a
 * `ZendeLiaProgress` dialog, and any break on `progress.Continue` sets `cancelledConstruction`,
 * which clears the grid and `_dvColumns` at the end. The small helpers route grid changes through
 * `InvokeEx`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using ZendeLia;

namespace ZendeLia
{
    /// <summary>
    /// A user interface class containing many custom tweaks and functions for use in working with specific DataGrid behavior required by DataViews.
    /// </summary>
    public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Primary method that bypasses any current values contained in the ZendeLiaDataGrid control to construct an entirely new DataGrid.
        /// </summary>
        private bool ConstructGrid(bool FetchData, Sql sql)
        {
            // A fresh list replaces the previous one on every build. In Hourly and Daily it gets
            // one array per column that matched data. In Summary it gets one array per
            // non-timestamp column, so index j - 1 there lines up with `_dvColumns[j]`.
            _dataList = new List<TypedDataArray>();
            bool cancelledConstruction = false;

            // A caller-supplied `Sql` is reused for every query below; otherwise a new instance is
            // created for this build only.
            Sql sqlLocal = sql == null ? new Sql() : sql;
            // With only the timestamp column present, nothing below runs. The grid is left as it
            // is, and the method returns true because `cancelledConstruction` is never set.
            if (_dvColumns.Count > 1) // 0 is a required Timestamp column, and a Summary DataView can be created w/o any Toolstrip columns being added
            {
                foreach (DVColumn c in _dvColumns)
                {
                    // Both collections are emptied before refilling. Notes are only added when
                    // their DateTime key is absent, so leftovers from an earlier build would
                    // otherwise hide new notes.
                    c.DataArray.Clear();
                    c.NotesArray.Clear();
                }

                // One non-empty `GroupHeader` on any column is enough to add the extra header row.
                // It also shifts the captions into fixed row 1 in the final caption loop.
                _usingGroupHeader = _dvColumns.Any(i => !String.IsNullOrEmpty(i.GroupHeader));
                for (int i = 0; i < _dvColumns.Count; i++)
                {
                    // Column 0 is the timestamp column. It cannot be dragged, edited or merged and
                    // gets no editor. Every other column gets `_numericEditor` and can be
                    // reordered.
                    Column gridColumn = Cols.Add();
                    gridColumn.AllowDragging        = i > 0;
                    // Editing depends on the column's `LPSecType` cast to int. Values of 1 or more
                    // unlock editing, so 0 or negative keeps the column read-only even though it
                    // still has the numeric editor.
                    gridColumn.AllowEditing         = i > 0 && (int)_dvColumns[i].LPSecType >= 1;
                    gridColumn.AllowFiltering       = C1.Win.C1FlexGrid.AllowFiltering.Custom;
                    gridColumn.AllowMerging         = i > 0;
                    gridColumn.Editor               = i > 0 ? _numericEditor : null;
                }

                // Add group header row as necessary
                if (_usingGroupHeader)
                {
                    // The group header row is the first fixed row when present. It is the only
                    // header row that allows merging, so equal group texts in neighbouring columns
                    // can be shown as one span.
                    Row groupHeader = AddSingleRowToGrid();
                    groupHeader.DataType            = typeof(string);
                    groupHeader.AllowDragging       = false;
                    groupHeader.AllowEditing        = false;
                    groupHeader.AllowMerging        = true;
                    groupHeader.AllowResizing       = true;
                    groupHeader.Height              = _groupHeaderHeight;
                    groupHeader.TextAlign           = TextAlignEnum.CenterTop;
                    groupHeader.TextAlignFixed      = TextAlignEnum.CenterTop;
                    groupHeader.UserData            = new RowAttributes();
                }

                // Add the caption row
                Row captionRow = AddSingleRowToGrid();
                // The caption row is added after the optional group header, so its index is 1 with
                // a group header and 0 without. `Rows.Fixed` is then set to the current row count,
                // making every header row frozen; data rows start at index `Rows.Fixed`.
                captionRow.DataType                 = typeof(string);
                captionRow.AllowDragging            = false;
                captionRow.AllowEditing             = false;
                captionRow.AllowMerging             = false;
                captionRow.Height                   = _captionHeight;
                captionRow.TextAlign                = TextAlignEnum.CenterTop;
                captionRow.TextAlignFixed           = TextAlignEnum.CenterTop;
                captionRow.UserData                 = new RowAttributes();

                // Set variable frozen rows
                Rows.Fixed = Rows.Count;

                // Hourly and Daily only build rows when `FetchData` is true. Summary always builds
                // its month rows and only skips the formula evaluation when `FetchData` is false.
                switch (_dvType)
                {
                    case DataViewType.Hourly:
                        if (FetchData)
                        {
                            // The delegate does the whole Hourly build inside the progress dialog.
                            // Every loop polls `progress.Continue` and stops with
                            // `cancelledConstruction` set, which makes the later stages skip and
                            // triggers the cleanup after the switch.
                            ZendeLiaProgress.ShowDialog(FindForm(), null, (ZendeLiaProgress progress) =>
                            {
                                progress.Style = ProgressBarStyle.Marquee;
                                progress.Status = "Constructing DataView...";

                                // The builders collect UNION queries across columns. The two
                                // tables start empty and receive their column layout from the
                                // first column that has FacDir, LocName and ParName set.
                                StringBuilder sbData = new StringBuilder();
                                StringBuilder sbNotes = new StringBuilder();
                                DataTable dtData = new DataTable("Data");
                                DataTable dtNotes = new DataTable("Note");
                                foreach (DVColumn dvc in _dvColumns)
                                {
                                    // Columns missing any of the three identifiers, such as the
                                    // timestamp column, add nothing to the queries or the tables.
                                    if (!String.IsNullOrEmpty(dvc.FacDir) && !String.IsNullOrEmpty(dvc.LocName) && !String.IsNullOrEmpty(dvc.ParName))
                                    {
                                        // `dtData` is replaced only while it has no columns, so
                                        // this read runs once, for the first qualifying column.
                                        // Its layout must match the later UNION results for
                                        // `CopyToDataTable` to append into it.
                                        if (dtData.Columns.Count == 0)
                                        {
                                            dtData      = sqlLocal.ReadDataTable(String.Format("SELECT '{0}' AS FacDir, DateTime, LocName, ParName, Value, Type FROM \"{0}_Data\"", dvc.FacDir.SqlSafe()), true);
                                        }
                                        if (dtNotes.Columns.Count == 0)
                                        {
                                            dtNotes     = sqlLocal.ReadDataTable("SELECT FacDir, LocName, ParName, DataDateTime, UserName, NoteText FROM DataNotes", true);
                                        }
                                        // " UNION " is placed only between SELECTs, never before
                                        // the first one in a batch. UNION also drops identical
                                        // rows, but only within one batch.
                                        if (!String.IsNullOrEmpty(sbData.ToString()))
                                        {
                                            sbData.Append(" UNION ");
                                        }
                                        // Hourly takes rows whose last four DateTime characters
                                        // compare above '0000' as text, from `_startDate` up to
                                        // but not including the day after `_endDate`. That upper
                                        // bound is rebuilt with `ToYYYYMMDDHHMM` so the whole end
                                        // day is included.
                                        sbData.Append(String.Format("SELECT '{0}' AS FacDir, DateTime, LocName, ParName, Value, Type FROM \"{0}_Data\" WHERE LocName = '{1}' AND ParName = '{2}' AND RIGHT(DateTime, 4) > '0000' AND DateTime >= '{3}' AND DateTime < '{4}'", dvc.FacDir.SqlSafe(), dvc.LocName.SqlSafe(), dvc.ParName.SqlSafe(), _startDate, StringEx.ToDateTime(_endDate).AddDays(1).ToYYYYMMDDHHMM()));
                                        if (!String.IsNullOrEmpty(sbNotes.ToString()))
                                        {
                                            sbNotes.Append(" UNION ");
                                        }
                                        // Notes use the same time window and text filter on
                                        // `DataDateTime` as the data query, narrowed to this
                                        // column's FacDir, LocName and ParName.
                                        sbNotes.Append(String.Format("SELECT FacDir, LocName, ParName, DataDateTime, UserName, NoteText FROM DataNotes WHERE RIGHT(DataDateTime,4) > '0000' AND DataDateTime >= '{0}' AND DataDateTime < '{1}' AND FacDir = '{2}' AND LocName = '{3}' AND ParName = '{4}'", _startDate, StringEx.ToDateTime(_endDate).AddDays(1).ToYYYYMMDDHHMM(), dvc.FacDir.SqlSafe(), dvc.LocName.SqlSafe(), dvc.ParName.SqlSafe()));
                                    }

                                    // Run the query once it grows too long
                                    if (sbData.ToString().Length > 10 * 1024)
                                    {
                                        // Once a batch passes 10 × 1024 = 10240 characters it is
                                        // run and its rows appended to `dtData`, and a new batch
                                        // starts. The check runs after every column, including
                                        // skipped ones.
                                        sqlLocal.ReadDataTable(sbData.ToString()).AsEnumerable().CopyToDataTable(dtData, LoadOption.PreserveChanges);
                                        sbData = new StringBuilder();
                                    }
                                    if (sbNotes.ToString().Length > 10 * 1024)
                                    {
                                        sqlLocal.ReadDataTable(sbNotes.ToString()).AsEnumerable().CopyToDataTable(dtNotes, LoadOption.PreserveChanges);
                                        sbNotes = new StringBuilder();
                                    }
                                    // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                    if (!progress.Continue)
                                    {
                                        cancelledConstruction = true;
                                        break;
                                    }
                                }
                                // Whatever is left in each builder after the loop is run once
                                // more. Rows are appended with `PreserveChanges`, the same load
                                // option as the earlier flushes.
                                if (!cancelledConstruction)
                                {
                                    if (sbData.Length > 0)
                                    {
                                        sqlLocal.ReadDataTable(sbData.ToString()).AsEnumerable().CopyToDataTable(dtData, LoadOption.PreserveChanges);
                                    }
                                    if (sbNotes.Length > 0)
                                    {
                                        sqlLocal.ReadDataTable(sbNotes.ToString()).AsEnumerable().CopyToDataTable(dtNotes, LoadOption.PreserveChanges);
                                    }

                                    // Add column data and notes to grid
                                    foreach (DVColumn dvc in _dvColumns)
                                    {
                                        if (!String.IsNullOrEmpty(dvc.FacDir) && !String.IsNullOrEmpty(dvc.LocName) && !String.IsNullOrEmpty(dvc.ParName))
                                        {
                                            // Add string representation for column data to grid
                                            if (dtData.Rows.Count > 0)
                                            {
                                                TypedDataArray arrayData = new TypedDataArray();
                                                // The DataTable filter doubles single quotes, as the
                                                // `DataTable.Select` expression syntax requires.
                                                // Results are sorted by DateTime, so each column's
                                                // array is filled in time order.
                                                foreach (DataRow r in dtData.Select(String.Format("FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", dvc.FacDir.Replace("'", "''"), dvc.LocName.Replace("'", "''"), dvc.ParName.Replace("'", "''")), "DateTime"))
                                                {
                                                    TypedData x = new TypedData((double)r["Value"], (TypedData.DataType)(short)r["Type"]);
                                                    x.Source.DateTime = StringEx.ToDateTime(r["DateTime"] as string, true);
                                                    x.Source.FacName = dvc.FacName;
                                                    x.Source.LocName = dvc.LocName;
                                                    x.Source.ParName = dvc.ParName;
                                                    // Identical items can still arrive from different
                                                    // UNION batches or repeated columns. `ItemExists`
                                                    // keeps only the first, so a second copy at the same
                                                    // time is dropped.
                                                    if (!arrayData.ItemExists(x))
                                                    {
                                                        arrayData.Add(x);
                                                    }
                                                }
                                                // The array is added only when dtData has rows.
                                                // The cells below read each column's own DataArray,
                                                // so a column without an entry here shifts nothing.
                                                _dataList.Add(arrayData);
                                                // The same array goes into `_dataList` for the
                                                // row-visibility check and, via `Clone`, into the
                                                // column's `DataArray`, which the cell fill reads.
                                                dvc.DataArray = arrayData.Clone();
                                            }
                                            // Add string representation for notes to grid
                                            if (dtNotes.Rows.Count > 0)
                                            {
                                                foreach (DataRow r in dtNotes.Select(String.Format("FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", dvc.FacDir.Replace("'", "''"), dvc.LocName.Replace("'", "''"), dvc.ParName.Replace("'", "''")), "DataDateTime"))
                                                {
                                                    DateTime x = StringEx.ToDateTime(r["DataDateTime"] as string, true);
                                                    // Notes are keyed by DateTime. When two notes share
                                                    // a timestamp, the first in `DataDateTime` order is
                                                    // kept and later ones are ignored.
                                                    if (!dvc.NotesArray.ContainsKey(x))
                                                    {
                                                        dvc.NotesArray.Add(x, r["NoteText"] as string);
                                                    }
                                                }
                                            }
                                        }
                                        // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                        if (!progress.Continue)
                                        {
                                            cancelledConstruction = true;
                                            break;
                                        }
                                    }
                                }
                                if (!cancelledConstruction)
                                {
                                    // Calculate the total days between the start and end dates
                                    int totalDays = (StringEx.ToDateTime(_endDate) - StringEx.ToDateTime(_startDate)).Days + 1;
                                    // Rows start 1 ms after `_startDate`, and each row adds one
                                    // minute, so every `RowDateTime` and every lookup keeps that 1
                                    // ms offset.
                                    DateTime middleOfRow = StringEx.ToDateTime(_startDate).AddMilliseconds(1);
                                    // One row per minute over whole days, with both ends counted.
                                    // For example, a start and end on the same day give totalDays
                                    // = 0 + 1 = 1 and 1440 rows; a three-day span gives 4320.
                                    AddRowsToGrid(1440 * totalDays);
                                    for (int i = 1; i <= 1440 * totalDays; i++)
                                    {
                                        // With i starting at 1, `i + Rows.Fixed - 1` lands on the
                                        // first row after the headers. This relies on the rows
                                        // just added being the only non-header rows.
                                        Row gridRow = Rows[i + Rows.Fixed - 1];
                                        gridRow.UserData = new RowAttributes();
                                        ((RowAttributes)gridRow.UserData).RowDateTime = middleOfRow;
                                        // "g" shows the short date plus time and "f" the long date
                                        // plus time. Any other value, including null or empty,
                                        // shows only the 24-hour time.
                                        switch (_dateFormat)
                                        {
                                            case "g":
                                                gridRow[0] = middleOfRow.ToString("d") + " " + middleOfRow.ToString("HH:mm");
                                                break;
                                            case "f":
                                                gridRow[0] = middleOfRow.ToLongDateString() + " " + middleOfRow.ToString("HH:mm");
                                                break;
                                            default: 
                                                gridRow[0] = middleOfRow.ToString("HH:mm");
                                                break;
                                        }
                                        // `FetchData` is always true inside this delegate. The
                                        // deciding test is whether any column produced data: when
                                        // none did, every cell stays empty and only the
                                        // non-intermittent period rule applies.
                                        if (FetchData && _dataList.Count > 0)
                                        {
                                            for (int j = 1; j < _dvColumns.Count; j++)
                                            {
                                                // A null lookup leaves the cell empty. A found value
                                                // is shown through `TypedData`'s `ToString`.
                                                TypedData valueTD = _dvColumns[j].DataArray.GetElementByDateTime(middleOfRow);
                                                if (valueTD == null)
                                                {
                                                    gridRow[j] = null;
                                                }
                                                else
                                                {
                                                    gridRow[j] = valueTD.ToString();
                                                }
                                            }
                                            bool rowHasValues = false;
                                            foreach (TypedDataArray tda in _dataList)
                                            {
                                                // A row counts as having values when any array in
                                                // `_dataList` yields a result for this minute,
                                                // converted to bool. The search stops at the first
                                                // hit.
                                                if ((bool)tda.GetElementByDateTime(middleOfRow))
                                                {
                                                    rowHasValues = true;
                                                    break;
                                                }
                                            }

                                            // In intermittent mode, rows with no data in any
                                            // column are hidden outright. Rows that have data
                                            // still fall under the period rule below.
                                            if (_intermittent && !rowHasValues)
                                            {
                                                SetRowVisibility(gridRow.Index, false);
                                            }
                                            else
                                            {
                                                // The divisor is 1440 / `_periods` in integer math,
                                                // compared with the minute within the hour. For
                                                // example, `_periods` = 24 gives 60, so only minute
                                                // 0 shows and one row per hour stays visible; 96
                                                // gives 15 and shows minutes 0, 15, 30 and 45.
                                                SetRowVisibility(gridRow.Index, middleOfRow.Minute % (1440 / _periods) == 0);
                                            }
                                        }
                                        else
                                        {
                                            SetRowVisibility(gridRow.Index, !_intermittent && middleOfRow.Minute % (1440 / _periods) == 0);
                                        }
                                        // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                        if (!progress.Continue)
                                        {
                                            cancelledConstruction = true;
                                            break;
                                        }
                                        // The next row's time is advanced only after the
                                        // cancellation check, so a break leaves `middleOfRow` at
                                        // the last processed row.
                                        middleOfRow = middleOfRow.AddMinutes(1);
                                    }
                                }
                                if (!cancelledConstruction)
                                {
                                    // Summary rows are added only after all regular rows are
                                    // built. The striping pass at the end assumes they follow the
                                    // regular rows.
                                    InsertSummaryRows(sqlLocal);
                                }
                            });
                        }
                        break;
                    case DataViewType.Daily:
                        if (FetchData)
                        {
                            ZendeLiaProgress.ShowDialog(FindForm(), null, (ZendeLiaProgress progress) =>
                            {
                                progress.Style = ProgressBarStyle.Marquee;
                                progress.Status = "Constructing DataView...";

                                StringBuilder sbData = new StringBuilder();
                                StringBuilder sbNotes = new StringBuilder();
                                DataTable dtData = new DataTable("Data");
                                DataTable dtNotes = new DataTable("Note");
                                foreach (DVColumn dvc in _dvColumns)
                                {
                                    if (!String.IsNullOrEmpty(dvc.FacDir) && !String.IsNullOrEmpty(dvc.LocName) && !String.IsNullOrEmpty(dvc.ParName))
                                    {
                                        if (dtData.Columns.Count == 0)
                                        {
                                            // Same one-time layout read as in the Hourly branch;
                                            // only the time filter in the batched queries differs.
                                            dtData      = sqlLocal.ReadDataTable(String.Format("SELECT '{0}' AS FacDir, DateTime, LocName, ParName, Value, Type FROM \"{0}_Data\"", dvc.FacDir.SqlSafe()), true);
                                        }
                                        if (dtNotes.Columns.Count == 0)
                                        {
                                            dtNotes     = sqlLocal.ReadDataTable("SELECT FacDir, LocName, ParName, DataDateTime, UserName, NoteText FROM DataNotes", true);
                                        }
                                        if (!String.IsNullOrEmpty(sbData.ToString()))
                                        {
                                            sbData.Append(" UNION ");
                                        }
                                        // Daily keeps only rows whose last four DateTime
                                        // characters equal '0000', the opposite of the Hourly
                                        // filter, over the same inclusive range of days.
                                        sbData.Append(String.Format("SELECT '{0}' AS FacDir, DateTime, LocName, ParName, Value, Type FROM \"{0}_Data\" WHERE LocName = '{1}' AND ParName = '{2}' AND RIGHT(DateTime,4) = '0000' AND DateTime >= '{3}' AND DateTime < '{4}'", dvc.FacDir.SqlSafe(), dvc.LocName.SqlSafe(), dvc.ParName.SqlSafe(), _startDate, StringEx.ToDateTime(_endDate).AddDays(1).ToYYYYMMDDHHMM()));
                                        if (!String.IsNullOrEmpty(sbNotes.ToString()))
                                        {
                                            sbNotes.Append(" UNION ");
                                        }
                                        sbNotes.Append(String.Format("SELECT FacDir, LocName, ParName, DataDateTime, UserName, NoteText FROM DataNotes WHERE RIGHT(DataDateTime,4) = '0000' AND DataDateTime >= '{0}' AND DataDateTime < '{1}' AND FacDir = '{2}' AND LocName = '{3}' AND ParName = '{4}'", _startDate, StringEx.ToDateTime(_endDate).AddDays(1).ToYYYYMMDDHHMM(), dvc.FacDir.SqlSafe(), dvc.LocName.SqlSafe(), dvc.ParName.SqlSafe()));
                                    }

                                    // Run the query once it grows too long
                                    if (sbData.ToString().Length > 10 * 1024)
                                    {
                                        sqlLocal.ReadDataTable(sbData.ToString()).AsEnumerable().CopyToDataTable(dtData, LoadOption.PreserveChanges);
                                        sbData = new StringBuilder();
                                    }
                                    if (sbNotes.ToString().Length > 10 * 1024)
                                    {
                                        sqlLocal.ReadDataTable(sbNotes.ToString()).AsEnumerable().CopyToDataTable(dtNotes, LoadOption.PreserveChanges);
                                        sbNotes = new StringBuilder();
                                    }

                                    // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                    if (!progress.Continue)
                                    {
                                        cancelledConstruction = true;
                                        break;
                                    }
                                }
                                if (!cancelledConstruction)
                                {
                                    if (sbData.Length > 0)
                                    {
                                        sqlLocal.ReadDataTable(sbData.ToString()).AsEnumerable().CopyToDataTable(dtData, LoadOption.PreserveChanges);
                                    }
                                    if (sbNotes.Length > 0)
                                    {
                                        sqlLocal.ReadDataTable(sbNotes.ToString()).AsEnumerable().CopyToDataTable(dtNotes, LoadOption.PreserveChanges);
                                    }

                                    // Add column data and notes to grid
                                    foreach (DVColumn dvc in _dvColumns)
                                    {
                                        if (!String.IsNullOrEmpty(dvc.FacDir) && !String.IsNullOrEmpty(dvc.LocName) && !String.IsNullOrEmpty(dvc.ParName))
                                        {
                                            // Add string representation for column data to grid
                                            if (dtData.Rows.Count > 0)
                                            {
                                                TypedDataArray arrayData = new TypedDataArray();
                                                foreach (DataRow r in dtData.Select(String.Format("FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", dvc.FacDir.Replace("'", "''"), dvc.LocName.Replace("'", "''"), dvc.ParName.Replace("'", "''")), "DateTime"))
                                                {
                                                    TypedData x = new TypedData((double)r["Value"], (TypedData.DataType)(short)r["Type"]);
                                                    x.Source.DateTime = StringEx.ToDateTime(r["DateTime"] as string);
                                                    x.Source.FacName = dvc.FacName;
                                                    x.Source.LocName = dvc.LocName;
                                                    x.Source.ParName = dvc.ParName;
                                                    if (!arrayData.ItemExists(x))
                                                    {
                                                        arrayData.Add(x);
                                                    }
                                                    // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                                    if (!progress.Continue)
                                                    {
                                                        // This break only leaves the loop over `dtData`
                                                        // rows. The check after the column body then sees
                                                        // `Continue` false again and stops the column loop.
                                                        cancelledConstruction = true;
                                                        break;
                                                    }
                                                }
                                                // The array is stored even if cancellation cut the
                                                // row loop short; the cancellation cleanup clears
                                                // `_dataList` afterwards.
                                                _dataList.Add(arrayData);
                                                dvc.DataArray = arrayData.Clone();
                                            }
                                            // Add string representation for notes to grid
                                            if (dtNotes.Rows.Count > 0)
                                            {
                                                foreach (DataRow r in dtNotes.Select(String.Format("FacDir = '{0}' AND LocName = '{1}' AND ParName = '{2}'", dvc.FacDir.Replace("'", "''"), dvc.LocName.Replace("'", "''"), dvc.ParName.Replace("'", "''")), "DataDateTime"))
                                                {
                                                    DateTime x = StringEx.ToDateTime(r["DataDateTime"] as string);
                                                    if (!dvc.NotesArray.ContainsKey(x))
                                                    {
                                                        dvc.NotesArray.Add(x, r["NoteText"] as string);
                                                    }
                                                }
                                            }
                                        }
                                        // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                        if (!progress.Continue)
                                        {
                                            cancelledConstruction = true;
                                            break;
                                        }
                                    }
                                }
                                if (!cancelledConstruction)
                                {
                                    DateTime date = StringEx.ToDateTime(_startDate);
                                    // One row per calendar day, both ends included. For example, a
                                    // start on the 1st and an end on the 3rd give 2 + 1 = 3 rows.
                                    int daysToCompare = (StringEx.ToDateTime(_endDate) - date).Days + 1;
                                    AddRowsToGrid(daysToCompare);
                                    // The row index runs in step with `date`, starting at the
                                    // first row below the headers.
                                    int i = Rows.Fixed;
                                    for (; date <= StringEx.ToDateTime(_endDate); date = date.AddDays(1))
                                    {
                                        Row gridRow = Rows[i];
                                        // An empty `_dateFormat` falls back to the short date
                                        // pattern "d"; otherwise the stored format string is
                                        // passed to `DateTime.ToString` as is.
                                        if (String.IsNullOrEmpty(_dateFormat))
                                        {
                                            gridRow[0] = date.ToString("d");
                                        }
                                        else
                                        {
                                            gridRow[0] = date.ToString(_dateFormat);
                                        }
                                        gridRow.UserData = new RowAttributes();
                                        ((RowAttributes)gridRow.UserData).RowDateTime = date;
                                        if (FetchData && _dataList.Count > 0)
                                        {
                                            for (int j = 1; j < _dvColumns.Count; j++)
                                            {
                                                TypedData valueTD = _dvColumns[j].DataArray.GetElementByDateTime(date);
                                                if (valueTD == null)
                                                {
                                                    gridRow[j] = null;
                                                }
                                                else
                                                {
                                                    gridRow[j] = valueTD.ToString();
                                                }
                                            }
                                            bool rowHasValues = false;
                                            foreach (TypedDataArray tda in _dataList)
                                            {
                                                if (tda.GetElementByDateTime(date) != null)
                                                {
                                                    rowHasValues = true;
                                                    break;
                                                }
                                            }

                                            // A day is visible unless intermittent mode is on and
                                            // no column has a value on that date. Unlike Hourly,
                                            // no period filter applies here.
                                            SetRowVisibility(gridRow.Index, !_intermittent || (_intermittent && rowHasValues));
                                        }
                                        else
                                        {
                                            // Reached only when no column produced data; every row
                                            // is then hidden in intermittent mode and shown
                                            // otherwise.
                                            SetRowVisibility(gridRow.Index, !_intermittent);
                                        }
                                        i++;

                                        // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                        if (!progress.Continue)
                                        {
                                            cancelledConstruction = true;
                                            break;
                                        }
                                    }
                                }
                                if (!cancelledConstruction)
                                {
                                    InsertSummaryRows(sqlLocal);
                                }
                            });
                        }
                        break;
                    case DataViewType.Summary:
                        ZendeLiaProgress.ShowDialog(FindForm(), null, (ZendeLiaProgress progress) =>
                        {
                            progress.Style = ProgressBarStyle.Marquee;
                            progress.Status = "Constructing DataView...";

                            // One empty array is added per non-timestamp column, so `_dataList[j -
                            // 1]` pairs with `_dvColumns[j]` when values are stored below.
                            for (int j = 1; j < _dvColumns.Count; j++)
                            {
                                _dataList.Add(new TypedDataArray());
                                _dvColumns[j].DataArray.Clear();
                            }
                            // Both ends are moved to the first of their month, and the loop counts
                            // months inclusively. For example, a start on the 15th of one month
                            // and an end early in the month two months later gives three months.
                            DateTime startDate = StringEx.ToDateTime(_startDate).FirstOfMonth();
                            DateTime endDate = StringEx.ToDateTime(_endDate).FirstOfMonth();
                            int monthsToCompare = 0;
                            {
                                DateTime monthDate = startDate;
                                while (monthDate <= endDate)
                                {
                                    monthsToCompare++;
                                    monthDate = monthDate.AddMonths(1);

                                    // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                    if (!progress.Continue)
                                    {
                                        cancelledConstruction = true;
                                        break;
                                    }
                                }
                            }
                            // When `monthsToCompare` is 0, which happens only if the start month
                            // lies after the end month, no rows are added; `InsertSummaryRows`
                            // still runs.
                            if (monthsToCompare > 0)
                            {
                                AddRowsToGrid(monthsToCompare);
                                for (int i = 0; i < monthsToCompare; i++)
                                {
                                    DateTime monthDate = startDate.AddMonths(i);
                                    // Month i goes to the i-th row under the headers. Without a
                                    // `_dateFormat`, the "Y" pattern shows month and year.
                                    Row gridRow = Rows[i + Rows.Fixed];
                                    if (String.IsNullOrEmpty(_dateFormat))
                                    {
                                        gridRow[0] = monthDate.ToString("Y");
                                    }
                                    else
                                    {
                                        gridRow[0] = monthDate.ToString(_dateFormat);
                                    }
                                    gridRow.UserData = new RowAttributes();
                                    ((RowAttributes)gridRow.UserData).RowDateTime = monthDate;
                                    if (FetchData)
                                    {
                                        for (int j = 1; j < _dvColumns.Count; j++)
                                        {
                                            // Each summary option maps to a fixed formula text,
                                            // and Formula uses the column's own `FormulaText`. An
                                            // option matched by no case leaves the text empty, so
                                            // that cell stays blank.
                                            string yearlyFormula = "";
                                            DVColumn dvc = _dvColumns[j];
                                            switch (dvc.YearlySumType)
                                            {
                                                case DVColumnSummaryOptions.Sum:
                                                    yearlyFormula = "M_SUM(LP(~,~),0)";
                                                    break;
                                                case DVColumnSummaryOptions.Avg:
                                                    yearlyFormula = "M_AVG(LP(~,~),0,0,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Max:
                                                    yearlyFormula = "M_MAX(LP(~,~),0,0,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Min:
                                                    yearlyFormula = "M_MIN(LP(~,~),0,0,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Count:
                                                    yearlyFormula = "IF(ISHR(LP(~,~)),M_COUNTH(LP(~,~),0),M_COUNT(LP(~,~),0))";
                                                    break;
                                                case DVColumnSummaryOptions.GMean:
                                                    yearlyFormula = "M_AVG(LP(~,~),0,0,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Max7DayCont:
                                                    yearlyFormula = "M_MAX(LP(~,~),0,1,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Max7Day1st:
                                                    yearlyFormula = "M_MAX(LP(~,~),0,3,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Min7DayCont:
                                                    yearlyFormula = "M_MIN(LP(~,~),0,1,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Min7Day1st:
                                                    yearlyFormula = "M_MIN(LP(~,~),0,3,0,ISFECAL(LP(~,~)))";
                                                    break;
                                                case DVColumnSummaryOptions.Formula:
                                                    yearlyFormula = dvc.FormulaText;
                                                    break;
                                            }
                                            if (!String.IsNullOrEmpty(yearlyFormula))
                                            {
                                                // The formula is evaluated with this column's
                                                // FacDir, LocName, ParName and the first day of the
                                                // month as context. The third argument is true only
                                                // for the Formula option.
                                                TypedData valueTD = dataFormula.GetValue(yearlyFormula, new dataFormula.Context(dvc.FacDir, dvc.LocName, dvc.ParName, monthDate, TypedData.GenericMethod.Default), dvc.YearlySumType == DVColumnSummaryOptions.Formula, false);
                                                // Null or blank results are not stored. The cell
                                                // stays empty, and that month is missing from both
                                                // the column array and `_dataList`.
                                                if (valueTD != null && !valueTD.IsBlank())
                                                {
                                                    // The value's source time is set to the month start,
                                                    // which is the date later lookups by `RowDateTime`
                                                    // use for this row.
                                                    valueTD.Source.DateTime = monthDate;
                                                    _dataList[j - 1].Add(valueTD);
                                                    dvc.DataArray.Add(valueTD);
                                                    gridRow[j] = valueTD.ToString();
                                                }
                                            }
                                            // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                            if (!progress.Continue)
                                            {
                                                cancelledConstruction = true;
                                                break;
                                            }
                                        }
                                        // Intermittent mode hides month rows that `IsEmpty`
                                        // reports as empty after the formulas run. Without
                                        // `FetchData`, no visibility is set here at all.
                                        SetRowVisibility(gridRow.Index, !_intermittent || (_intermittent && !gridRow.IsEmpty()));
                                    }
                                    // Check periodically and cancel if the user clicks Cancel on the progress dialog
                                    if (!progress.Continue)
                                    {
                                        cancelledConstruction = true;
                                        break;
                                    }
                                }
                            }
                            InsertSummaryRows(sqlLocal);
                        });
                        break;
                }

                if (!cancelledConstruction)
                {
                    // With a group header, rows 0 and 1 receive the group text and caption
                    // directly. Without one, the column `Caption` fills the single header row.
                    // Width and `DataType` come from the matching `DVColumn`, which assumes `Cols`
                    // and `_dvColumns` have the same count.
                    for (int i = 0; i < Cols.Count; i++)
                    {
                        if (_usingGroupHeader)
                        {
                            this[0, i] = _dvColumns[i].GroupHeader;
                            this[1, i] = _dvColumns[i].Caption;
                        }
                        else
                        {
                            this.Cols[i].Caption = _dvColumns[i].Caption;
                        }
                        this.Cols[i].Width = _dvColumns[i].Width;
                        this.Cols[i].DataType = _dvColumns[i].DataType;
                    }
                    // Freezing one column keeps the timestamp column in view during horizontal
                    // scrolling.
                    Cols.Fixed = 1;

                    // Regular rows are counted first, so striping covers only rows before the
                    // summary rows, which are expected to follow them.
                    bool isStriped = true;
                    int regularRows = 0;
                    for (int i = Rows.Fixed; i < Rows.Count; i++)
                    {
                        if (!((RowAttributes)Rows[i].UserData).IsSummary)
                        {
                            regularRows++;
                        }
                    }
                    // The flag flips only on visible rows, so a hidden row copies the stripe of
                    // the visible row before it. For example, visible, hidden, visible yields
                    // false, false, true, which keeps the visible rows alternating.
                    for (int i = Rows.Fixed; i < Rows.Fixed + regularRows; i++)
                    {
                        if (Rows[i].Visible)
                        {
                            isStriped = !isStriped;
                        }
                        ((RowAttributes)Rows[i].UserData).IsStriped = isStriped;
                        Rows[i].Height = _rowHeight;
                    }
                }
                else
                {
                    // On cancellation the grid, `_dataList` and `_dvColumns` are all emptied and
                    // the dirty flag is reset, so the view holds no half-built data and no
                    // columns.
                    Cols.Count = 0;
                    Rows.Count = 0;
                    _dataList.Clear();
                    _dvColumns.Clear();
                    _isDirty = false;
                }
            }
            // Only a locally created `Sql` has its reference cleared; a caller's instance is left
            // untouched.
            if (sql == null)
            {
                sqlLocal = null;
            }
            // True for a finished build, or when only the timestamp column existed; false after
            // the user cancelled.
            return !cancelledConstruction;
        }

        /// <summary>
        /// Adds the requested number of rows through `InvokeEx` on this control. The same pattern
        /// is used for every grid change in this file, including those made inside the
        /// progress-dialog delegates.
        /// </summary>
        private void AddRowsToGrid(int NumberOfRows)
        {
            this.InvokeEx(x => 
            {
                Rows.Add(NumberOfRows); 
            });
        }

        /// <summary>
        /// The captured r is read after `InvokeEx` returns, so the returned row depends on
        /// `InvokeEx` having run the delegate before it returns.
        /// </summary>
        private Row AddSingleRowToGrid()
        {
            Row r = null;
            this.InvokeEx(x =>
            {
                r = Rows.Add();
            });
            return r;
        }

        /// <summary>
        /// `rowID` is an absolute grid index, including the fixed rows, as passed from
        /// `gridRow.Index` by the builders above.
        /// </summary>
        private void SetRowVisibility(int rowID, bool setVisible)
        {
            this.InvokeEx(x =>
            {
                Rows[rowID].Visible = setVisible;
            });
        }

        /// <summary>
        /// Sets the C1FlexGrid `Redraw` flag through `InvokeEx`. While it is false the grid does
        /// not repaint, which lets many row changes be made before a single redraw.
        /// </summary>
        private void SetGridRedraw(bool redraw)
        {
            this.InvokeEx(x =>
            {
                Redraw = redraw;
            });
        }
    }
}
