/*
 * Opens an eDV XML file, shows its series of dated values in a C1 FlexGrid, and lets the user
 * edit, annotate, copy, paste, save, print and send the values to a database. Loading runs in a
 * fixed order: GetDatesFromXML reads the date range, PromptForDates may replace it for .edvt
 * files, then RefreshView clears all state and calls ParseXML, which fills _rowDates and
 * _columnFLPs, and ConstructGrid, which lays them out and calls CalculateSummaries. Every grid
 * cell maps back to its data through those two dictionaries, both keyed from 1, and _inverted
 * decides whether a series sits on a grid row or a grid column. Edits change both the cell text
 * and the series' DataArray and set _isDirty, which FormClosing, SaveEDV and TransferToDatabase
 * consult. SaveEDV writes the same XML layout that ParseXML reads, while TransferToDatabase sends
 * the grid's cell text rather than the stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ZendeLia
{
    /// <summary>
    /// The grid is created in code, not in InitializeComponent. The last five rows, or the last
    /// five columns when inverted, always hold the labels from _summaryLabels (Sum, Avg, Max, Min,
    /// Count), and their order must match the switch cases in CalculateSummaries.
    /// </summary>
    public class frmEDVDoc : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Built and configured in the constructor; every handler reads and writes cells through
        /// it, with row 0 and column 0 as fixed headers once ConstructGrid sets Rows.Fixed and
        /// Cols.Fixed to 1.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
        /// <summary>
        /// Read from the Properties node by ParseXML and written back unchanged by SaveEDV.
        /// _serverName and _dbName must both be non-empty for TransferToDatabase to send anything,
        /// and _facName becomes the centred print header.
        /// </summary>
        private string _dvName, _facName, _facDir, _serverName, _dbName;
        /// <summary>
        /// Inclusive date range. ParseXML adds one _rowDates entry per day from _startDate through
        /// _endDate, so the range also sets the number of date rows, or date columns when inverted.
        /// </summary>
        private DateTime _startDate, _endDate;
        /// <summary>
        /// When true, each series occupies a grid row and each date a grid column. Every lookup
        /// below swaps its index with the pattern "_inverted ? row : col" for the series and the
        /// opposite for the date.
        /// </summary>
        private bool _inverted;
        /// <summary>
        /// Created in the constructor outside the designer; frmEDVDoc_Load registers this form's
        /// help page through it.
        /// </summary>
        private ZendeLiaHelp _help;
        /// <summary>
        /// Set by any edit, cut, delete or paste, and set again by a save that fails or is
        /// cancelled. It is cleared by a successful SaveEDV or when the form closes itself on a
        /// file it cannot show, and is read by FormClosing and TransferToDatabase to offer a save.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Path of the open document. SaveEDV and SaveEDVAs replace it with the chosen file name,
        /// so later saves, the title and the print footer follow the new file.
        /// </summary>
        private string _edvFileName;
        /// <summary>
        /// Designer container. Nothing is added to it in this form, and Dispose releases it only
        /// when it is present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //----- used during grid editing -----
        private DBProviderType _providerType = DBProviderType.SqlServer;
        /// <summary>
        /// Cell that the Edit Note command targets, set by a right-click or by Ctrl+N.
        /// Context_EditNote resets it to -1 after each run so a stale cell is never reused; -1
        /// fails IsCellValid.
        /// </summary>
        private int _cursorCol = -1, _cursorRow = -1;

        //----- these need to be outside of grid range---
        private static string[] _summaryLabels = new string[] { "Sum", "Avg", "Max", "Min", "Count" };

        //----- class for storing data and related database info -----
        private class FLP
        {
            /// <summary>
            /// One series: its identifying names, display settings, values and notes, read from one
            /// Column element and written back to one Column element by SaveEDV.
            /// </summary>
            public string Facility, Location, Parameter;
            public dataLocation.LocType LocationType;
            /// <summary>
            /// Number of decimals shown. The grid format becomes "n" plus this value, so 2 gives
            /// "n2".
            /// </summary>
            public int Decimals;
            /// <summary>
            /// Each flag is read as the exact text "1" from the file. IsFecal switches the Avg
            /// summary to GMean, and IsFormula is only carried through to the saved file here.
            /// </summary>
            public bool IsHourly, IsFormula, IsProtected, IsFecal;
            public string ColumnHeader;
            /// <summary>
            /// Holds the series' TypedData values by date. Grid edits, cuts, deletes and pastes
            /// change it alongside the cell text, and SaveEDV writes it out.
            /// </summary>
            public TypedDataArray DataArray;
            /// <summary>
            /// Notes keyed by the exact DateTime of a row. After a note is cleared in the editor, a
            /// key may hold an empty string; SaveEDV writes that as an empty Note attribute or
            /// skips it.
            /// </summary>
            public Dictionary<DateTime, string> NotesArray;

            /// <summary>
            /// Hourly or protected series are read-only: ConstructGrid turns off AllowEditing for
            /// them, and cut, delete and paste skip their cells.
            /// </summary>
            public bool IsEditable 
            {
                get { return !IsHourly && !IsProtected; }
            }

            /// <summary>
            /// Only the names are set here. ParseXML fills the rest, while TransferToDatabase
            /// builds an FLP with the names alone.
            /// </summary>
            public FLP(string FacName, string LocName, string ParName)
            {
                Facility = FacName;
                Location = LocName;
                Parameter = ParName;
            }
        }

        //----- these contain the actual data -----
        private Dictionary<int, FLP> _columnFLPs = new Dictionary<int, FLP>();
        /// <summary>
        /// Both dictionaries use keys 1..N that match grid indices, since grid row and column 0 are
        /// headers. _columnFLPs follows the Column order in the file, and _rowDates holds one date
        /// per day. For a three-day range _rowDates has keys 1, 2 and 3, so any higher index on the
        /// date axis is a summary, and the selection code clamps to the largest key to stay out of
        /// that area.
        /// </summary>
        private Dictionary<int, DateTime> _rowDates = new Dictionary<int, DateTime>();

        /// <summary>
        /// Taken from the Email property, exposed through EmailAddress and written back on save.
        /// </summary>
        private string _emailAddress = "";

        /// <summary>
        /// Lets the owner read or clear the unsaved-changes flag that FormClosing checks.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        public string EDVFileName
        {
            get { return _edvFileName; }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
        }

        /// <summary>
        /// Only stores the file name and builds the grid. Nothing is read from disk until the Load
        /// event, so the document fields stay unset until then.
        /// </summary>
        public frmEDVDoc(string FileName)
        {
            InitializeComponent();

            //----- if we start without a ParentForm object, assume we are starting as a standalone MDI -----
            StartPosition = ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            //new strings and object Ids 
            _edvFileName = FileName;

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                //----- creates a new helpfile object -----
                _help = new ZendeLiaHelp();
            }

            //----- since colm viewer takes no colm name as an initial parameter, need to format flex here -----
            flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            // Both counts start at zero; ConstructGrid sets the real sizes once the file has been
            // parsed.
            flexGrid.Rows.Count = 0;
            flexGrid.Cols.Count = 0;
            flexGrid.AllowAddNew = false;
            flexGrid.AllowDelete = false;
            flexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            // Editing is allowed across the whole grid here. ConstructGrid then narrows it per row
            // or column by FLP.IsEditable, and CalculateSummaries locks the summary area.
            flexGrid.AllowEditing = true;
            flexGrid.AllowFiltering = false;
            flexGrid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            flexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            flexGrid.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            flexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            flexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            flexGrid.Dock = DockStyle.Fill;
            flexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.Normal;
            flexGrid.ExtendLastCol = false;
            flexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
            flexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            // Tab would move across by default, but _flexGrid_KeyDown consumes Tab and applies its
            // own wrapping instead.
            flexGrid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            flexGrid.ScrollBars = ScrollBars.Both;
            flexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            flexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;
            flexGrid.Visible = true;
            flexGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;

            // Cells whose date has a note get this pale yellow style by name. ConstructGrid
            // applies it, and Context_EditNote switches a cell between it and Normal.
            C1.Win.C1FlexGrid.CellStyle noteStyle = flexGrid.Styles.Add("Note", flexGrid.Styles.Normal);
            noteStyle.BackColor = Color.FromArgb(255, 255, 255, 204);

            //wire up the grid's events
            flexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(_flexGrid_AfterEdit);
            // AfterEdit copies typed values into the data, MouseUp opens the note menu, and
            // KeyDown supplies the keyboard commands.
            flexGrid.MouseUp += new MouseEventHandler(_flexGrid_MouseUp);
            flexGrid.KeyDown += new KeyEventHandler(_flexGrid_KeyDown);

            // The grid is docked to fill the form, so resizing the form resizes the grid.
            Controls.Add(flexGrid);
        }

        /// <summary>
        /// Runs the whole load sequence. The date range is read from the file first because
        /// ParseXML builds _rowDates from it.
        /// </summary>
        private void frmEDVDoc_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("cards"));

            //Update the title
            Text = Path.GetFileName(_edvFileName);

            //set help file info manually
            _help.SetHelpKeyword(this, "EDV_Viewer.htm");

            //Do the load or close the window
            if (!string.IsNullOrEmpty(_edvFileName))
            {
                // The lower-cased extension picks the path. Both .edv and .edvt start with ".edv",
                // and only .edvt, a template, asks for new dates before the view is shown. When
                // the date dialog is accepted, PromptForDates rebuilds the view itself and
                // RefreshView runs once more after it.
                string ext = Path.GetExtension(_edvFileName).ToLower();
                if (ext.StartsWith(".edv"))
                {
                    // Reads only StartDate and EndDate. It must run before RefreshView, which uses
                    // them to build the date rows.
                    GetDatesFromXML();

                    //Ask for new dates 
                    if (ext.Equals(".edvt"))
                        PromptForDates();

                    //Display eDV
                    RefreshView();
                }
                else
                {
                    // Cleared first so that Close does not raise the unsaved-changes prompt in
                    // FormClosing for a file that was never loaded.
                    _isDirty = false;
                    Close();
                }
            }
        }

        /// <summary>
        /// Offers to save when there are unsaved changes. Yes saves with the template check, and a
        /// failed or cancelled save keeps the form open; No closes and drops the changes; Cancel
        /// keeps the form open.
        /// </summary>
        private void frmEDVDoc_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isDirty)
            {
                DialogResult res = ZendeLiaMessageBox.Show(this,
                    "eDV document has unsaved changes.  Would you like to save it before closing?",
                    "Save '" + Path.GetFileNameWithoutExtension(_edvFileName) + "'?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                {
                    // SaveEDV(true) may open a Save As dialog for a template; declining that
                    // dialog returns false, and the close is cancelled.
                    if (!SaveEDV(true))
                        e.Cancel = true;
                }
                else if (res == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void frmEDVDoc_Resize(object sender, EventArgs e)
        {
            // Repaints the whole form after a size change.
            Refresh();
        }

        /// <summary>
        /// Copies the edited cell back into the data. The series and the date come from the cell's
        /// position, swapped when inverted; for example, non-inverted cell (2, 3) maps to
        /// _columnFLPs[3] on _rowDates[2]. An existing value for that date is replaced in place and
        /// keeps its source names and timestamp; otherwise a new value takes the series' names and
        /// the row date.
        /// </summary>
        private void _flexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            _isDirty = true;

            FLP flp = _columnFLPs[_inverted ? e.Row : e.Col];
            DateTime rowDate = _rowDates[_inverted ? e.Col : e.Row];
            // GetElementByDateTime returns null when the series has no value on that date, which
            // selects the add branch below.
            TypedData tdOriginal = flp.DataArray.GetElementByDateTime(rowDate);

            TypedData tdNew = TypedData.Blank;
            if (tdOriginal != null)
            {
                tdNew = new TypedData(flexGrid[e.Row, e.Col]);
                // The original's source fields are copied so the replacement keeps the same date
                // and names when it is saved.
                tdNew.Source.DateTime = tdOriginal.Source.DateTime;
                tdNew.Source.FacName = tdOriginal.Source.FacName;
                tdNew.Source.LocName = tdOriginal.Source.LocName;
                tdNew.Source.ParName = tdOriginal.Source.ParName;

                // Replacing at the original index keeps the array's order. Calced is set false
                // only on this path.
                flp.DataArray[flp.DataArray.IndexOf(tdOriginal)] = tdNew;
                flp.DataArray.Calced = false;
            }
            else
            {
                tdNew = new TypedData(flexGrid[e.Row, e.Col]);
                tdNew.Source.DateTime = rowDate;
                tdNew.Source.FacName = flp.Facility;
                tdNew.Source.LocName = flp.Location;
                tdNew.Source.ParName = flp.Parameter;

                // A date that had no value gets a new element added to DataArray.
                flp.DataArray.Add(tdNew);
            }

            // Non-blank entries are rewritten with the series' "n" format so the cell matches
            // loaded values; for example, Decimals 2 gives "n2". Blank entries keep whatever text
            // the editor left.
            if (!tdNew.IsBlank())
            {
                flexGrid[e.Row, e.Col] = tdNew.ToString("n" + flp.Decimals);
            }
        }

        /// <summary>
        /// Shows the note menu only for a right-click on a cell outside row 0 and column 0, and
        /// only when that cell's date already has a note.
        /// </summary>
        private void _flexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int row = flexGrid.MouseRow;
                int col = flexGrid.MouseCol;

                if (row > 0 && col > 0)
                {
                    // The date key is rebuilt by parsing the header cell's text through
                    // TypedDateTime. The menu appears only if that DateTime is already a key in
                    // the series' notes.
                    if (_columnFLPs[_inverted ? row : col].NotesArray.ContainsKey(new DateTime(new TypedDateTime(_inverted ? flexGrid[0, col] : flexGrid[row, 0]).Value)))
                    {
                        // The clicked cell is remembered because the menu handler receives no cell
                        // coordinates.
                        _cursorRow = row;
                        _cursorCol = col;

                        // A fresh menu is built on every qualifying right-click, and
                        // ContextMenu_Collapse removes it again once it closes.
                        flexGrid.ContextMenu = new ContextMenu();
                        flexGrid.ContextMenu.Collapse += new EventHandler(ContextMenu_Collapse);
                        MenuItem menu = new MenuItem("Edit Note", new EventHandler(Context_EditNote), Shortcut.CtrlN);
                        flexGrid.ContextMenu.MenuItems.Add(menu);

                        flexGrid.ContextMenu.Show(this, new Point(e.X, e.Y));
                    }
                }
            }
        }

        /// <summary>
        /// Gives the grid spreadsheet-style keys. A command sets Handled and SuppressKeyPress so
        /// the grid does not also act on the key. Delete, End, Enter, F2, F5, F12, Home, Space and
        /// Tab are always consumed, while the letter keys are consumed only together with Ctrl.
        /// </summary>
        private void _flexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case (Keys.A):
                    // Ctrl+A selects from the first data cell to the last data cell. It leaves out
                    // the five summary rows, or the five summary columns when inverted.
                    if (e.Control)
                    {
                        //----- string label rows are not selectable -----
                        flexGrid.Select(1, 1, _inverted ? flexGrid.Rows.Count - 1 : flexGrid.Rows.Count - _summaryLabels.Length - 1, _inverted ? flexGrid.Cols.Count - _summaryLabels.Length - 1 : flexGrid.Cols.Count - 1);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case (Keys.C):
                    if (e.Control)
                    {
                        // Ctrl+C puts the selection on the clipboard as tab-separated text.
                        CopyData();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case (Keys.Delete):
                    // Delete clears the selected data cells of editable series. A selection
                    // touching row or column 0 starts at 1 instead, and the date-axis end is
                    // clamped to the last _rowDates key; for example, with three dates a selection
                    // that reaches summary index 5 stops at 3. The series-axis end is not clamped
                    // because that axis has no summaries.
                    if (flexGrid.Selection.IsValid)
                    {
                        int row1 = flexGrid.Selection.r1 == 0 ? 1 : flexGrid.Selection.r1;
                        int row2 = _inverted ? flexGrid.Selection.r2 : ((flexGrid.Selection.r2 > _rowDates.Max(i => i.Key)) ? _rowDates.Max(i => i.Key) : flexGrid.Selection.r2);
                        int col1 = flexGrid.Selection.c1 == 0 ? 1 : flexGrid.Selection.c1;
                        int col2 = _inverted ? ((flexGrid.Selection.c2 > _rowDates.Max(i => i.Key)) ? _rowDates.Max(i => i.Key) : flexGrid.Selection.c2) : flexGrid.Selection.c2;

                        for (int r = row1; r <= row2; r++)
                        {
                            for (int c = col1; c <= col2; c++)
                            {
                                FLP flp = _columnFLPs[_inverted ? r : c];
                                DateTime rowDate = _rowDates[_inverted ? c : r];

                                // Read-only series are left untouched, so a mixed selection is
                                // cleared only where it is editable.
                                if (flp.IsEditable)
                                {
                                    TypedData tdOriginal = flp.DataArray.GetElementByDateTime(rowDate);
                                    // The value is removed from DataArray, not blanked, so SaveEDV
                                    // writes no value for that date.
                                    flp.DataArray.Remove(tdOriginal);
                                    flexGrid[r, c] = null;
                                    _isDirty = true;
                                }
                            }
                        }
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case (Keys.End):
                    // The End keys move or extend only as far as the last data cell, never into
                    // the summaries. Ctrl+End jumps to the last data row and column,
                    // Ctrl+Shift+End extends the selection there, Shift+End extends along the
                    // current row, and End alone jumps to the row's last data column.
                    if (e.Control)
                    {
                        if (e.Shift)
                        {
                            if (_inverted)
                            {
                                flexGrid.Select(flexGrid.Selection.r1, flexGrid.Selection.c1, flexGrid.Rows.Count - 1, flexGrid.Cols.Count - _summaryLabels.Length - 1, true);
                            }
                            else
                            {
                                flexGrid.Select(flexGrid.Selection.r1, flexGrid.Selection.c1, flexGrid.Rows.Count - _summaryLabels.Length - 1, flexGrid.Cols.Count - 1, true);
                            }
                        }
                        else
                        {
                            if (_inverted)
                            {
                                flexGrid.Select(flexGrid.Rows.Count - 1, flexGrid.Cols.Count - _summaryLabels.Length - 1, true);
                            }
                            else
                            {
                                flexGrid.Select(flexGrid.Rows.Count - _summaryLabels.Length - 1, flexGrid.Cols.Count - 1, true);
                            }
                        }
                    }
                    else if (e.Shift)
                    {
                        if (_inverted)
                        {
                            flexGrid.Select(flexGrid.Selection.r1, flexGrid.Selection.c1, flexGrid.Selection.r1, flexGrid.Cols.Count - _summaryLabels.Length - 1, true);
                        }
                        else
                        {
                            flexGrid.Select(flexGrid.Selection.r1, flexGrid.Selection.c1, flexGrid.Selection.r1, flexGrid.Cols.Count - 1, true);
                        }
                    }
                    else
                    {
                        if (_inverted)
                        {
                            flexGrid.Select(flexGrid.Selection.r1, flexGrid.Cols.Count - _summaryLabels.Length - 1, true);
                        }
                        else
                        {
                            flexGrid.Select(flexGrid.Selection.r1, flexGrid.Cols.Count - 1, true);
                        }
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case (Keys.Enter):
                    // Enter walks down the current column and wraps: past the last data row it
                    // moves to the top of the next column, and past the last data column back to
                    // the first data cell. Shift+Enter walks the same path upward.
                    if (e.Shift)
                    {
                        int row = flexGrid.Selection.r1 - 1;
                        if (row >= flexGrid.Rows.Fixed)
                        {
                            flexGrid.Select(row, flexGrid.Selection.c1, true);
                        }
                        else
                        {
                            int col = flexGrid.Selection.c1 - 1;
                            if (col >= flexGrid.Cols.Fixed)
                            {
                                // Moving up off the top lands on the last data row of the previous
                                // column, which in the inverted layout is the grid's last row.
                                row = _inverted ? flexGrid.Rows.Count - 1 : flexGrid.Rows.Count - _summaryLabels.Length - 1;
                                flexGrid.Select(row, col, true);
                            }
                            else
                            {
                                if (_inverted)
                                {
                                    flexGrid.Select(flexGrid.Rows.Count - 1, flexGrid.Cols.Count - _summaryLabels.Length - 1, true);
                                }
                                else
                                {
                                    flexGrid.Select(flexGrid.Rows.Count - _summaryLabels.Length - 1, flexGrid.Cols.Count - 1, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For example, in the normal layout with three dates, Rows.Count is 9 and
                        // rows 1–3 hold data. Enter on row 3 gives row 4, the test 4 < 9 - 5
                        // fails, and the selection moves to row 1 of the next column.
                        int row = flexGrid.Selection.r1 + 1;
                        if ((_inverted && row < flexGrid.Rows.Count) || (!_inverted && row < flexGrid.Rows.Count - _summaryLabels.Length))
                        {
                            flexGrid.Select(row, flexGrid.Selection.c1, true);
                        }
                        else
                        {
                            int col = flexGrid.Selection.c1 + 1;
                            if ((_inverted && col < flexGrid.Cols.Count - _summaryLabels.Length) || (!_inverted && col < flexGrid.Cols.Count))
                            {
                                row = flexGrid.Rows.Fixed;
                                flexGrid.Select(row, col, true);
                            }
                            else
                            {
                                flexGrid.Select(flexGrid.Rows.Fixed, flexGrid.Cols.Fixed, true);
                            }
                        }
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                // F2 opens the editor on the current cell, as Ctrl+Space does below.
                case (Keys.F2):
                    flexGrid.StartEditing();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                // F5 is the only way to refresh the Sum, Avg, Max, Min and Count cells after
                // edits, pastes or deletes, because those handlers do not recalculate them.
                case (Keys.F5):
                    //Calculate summaries (Sum, Avg, Max, Min, Count) for all the columns
                    CalculateSummaries();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                // F12 always opens Save As, even for a plain .edv file.
                case (Keys.F12):
                    SaveEDVAs();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                // The Home keys target the first data cell or column. Ctrl+Home jumps to the first
                // data cell and Ctrl+Shift+Home selects back to it, while Home and Shift+Home work
                // on the first data column of the current row.
                case (Keys.Home):
                    if (e.Control)
                    {
                        if (e.Shift)
                        {
                            flexGrid.Select(flexGrid.Rows.Fixed, flexGrid.Cols.Fixed, flexGrid.Selection.r1, flexGrid.Selection.c1, true);
                        }
                        else
                        {
                            flexGrid.Select(flexGrid.Rows.Fixed, flexGrid.Cols.Fixed, true);
                        }
                    }
                    else if (e.Shift)
                    {
                        flexGrid.Select(flexGrid.Selection.r1, flexGrid.Cols.Fixed, flexGrid.Selection.r1, flexGrid.Selection.c1, true);
                    }
                    else
                    {
                        flexGrid.Select(flexGrid.Selection.r1, flexGrid.Cols.Fixed, true);
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                // Ctrl+N edits the note of the current cell even when it has none yet; the
                // right-click menu appears only for existing notes.
                case (Keys.N):
                    if (e.Control)
                    {
                        _cursorRow = flexGrid.Selection.r1;
                        _cursorCol = flexGrid.Selection.c1;
                        Context_EditNote(flexGrid, new EventArgs());
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                // Ctrl+S saves with the template check, so a .edvt still asks for a new file name.
                // The result of the save is not used here.
                case (Keys.S):
                    if (e.Control)
                    {
                        SaveEDV(true);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                // A plain Space is consumed without any effect; only Ctrl+Space starts editing.
                case (Keys.Space):
                    if (e.Control)
                    {
                        flexGrid.StartEditing();
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                // Tab moves right and wraps to column 1 of the next row, and after the last data
                // row it returns to the first data cell. Shift+Tab moves left and wraps to the
                // previous row's last column.
                case (Keys.Tab):
                    if (e.Shift)
                    {
                        int col = flexGrid.Selection.c1 - 1;
                        if (col >= flexGrid.Cols.Fixed)
                        {
                            flexGrid.Select(flexGrid.Selection.r1, col, true);
                        }
                        else
                        {
                            int row = flexGrid.Selection.r1 - 1;
                            if (row >= flexGrid.Rows.Fixed)
                            {
                                flexGrid.Select(row, flexGrid.Cols.Count - 1, true);
                            }
                            else
                            {
                                if (_inverted)
                                {
                                    flexGrid.Select(flexGrid.Rows.Count - 1, flexGrid.Cols.Count - _summaryLabels.Length - 1, true);
                                }
                                else
                                {
                                    flexGrid.Select(flexGrid.Rows.Count - _summaryLabels.Length - 1, flexGrid.Cols.Count - 1, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        int col = flexGrid.Selection.c1 + 1;
                        if ((_inverted && col < flexGrid.Cols.Count - _summaryLabels.Length) || (!_inverted && col < flexGrid.Cols.Count))
                        {
                            flexGrid.Select(flexGrid.Selection.r1, col, true);
                        }
                        else
                        {
                            int row = flexGrid.Selection.r1 + 1;
                            if ((_inverted && row < flexGrid.Rows.Count) || (!_inverted && row < flexGrid.Rows.Count - _summaryLabels.Length))
                            {
                                flexGrid.Select(row, 1, true);
                            }
                            else
                            {
                                flexGrid.Select(flexGrid.Rows.Fixed, flexGrid.Cols.Fixed, true);
                            }
                        }
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case (Keys.V):
                    if (e.Control)
                    {
                        PasteData();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case (Keys.X):
                    if (e.Control)
                    {
                        CutData();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                // Page keys and any key not listed fall through unhandled, so the grid's own
                // handling stays in place.
                case (Keys.PageUp):
                case (Keys.PageDown):
                default:
                    break;
            }
        }

        private void ContextMenu_Collapse(object sender, EventArgs e)
        {
            //Remove the context menu so it doesn't block the copy/paste shortcut
            flexGrid.ContextMenu = null;
        }

        /// <summary>
        /// Opens the note editor for the remembered cell and stores the result. As in
        /// _flexGrid_MouseUp, the date comes from the header text and the series from the inverted
        /// swap. On OK the text is stored even when empty, and the cell style follows it: empty
        /// text restores Normal, any other text applies Note. Cancelling leaves the notes
        /// untouched.
        /// </summary>
        private void Context_EditNote(object sender, EventArgs e)
        {
            if (flexGrid.IsCellValid(_cursorRow, _cursorCol))
            {
                DateTime date = new DateTime(new TypedDateTime(_inverted ? flexGrid[0, _cursorCol] : flexGrid[_cursorRow, 0]).Value);
                FLP flp = _columnFLPs[_inverted ? _cursorRow : _cursorCol];

                string note = flp.NotesArray.ContainsKey(date) ? flp.NotesArray[date] : string.Empty;

                using (frmQuickNoteEditor editor = new frmQuickNoteEditor(flp.Facility, flp.Location,
                    flp.Parameter, date.ToString(), new TypedData(flexGrid[_cursorRow, _cursorCol]).ToString(), note))
                {
                    if (FormEx.ShowDialog(editor, this, null) == DialogResult.OK)
                    {
                        flp.NotesArray[date] = editor.NoteText;
                        flexGrid.SetCellStyle(_cursorRow, _cursorCol, string.IsNullOrEmpty(editor.NoteText) ? "Normal" : "Note");
                    }
                }
            }

            // Reset on every path, including an invalid cell or a cancelled dialog.
            _cursorCol = -1;
            _cursorRow = -1;
        }

        /// <summary>
        /// Cut is a copy followed by the same clearing loop as the Delete key, with the same
        /// clamping of header and summary indices and the same skip of read-only series. Read-only
        /// cells are copied but stay in place.
        /// </summary>
        private void CutData()
        {
            if (flexGrid.Selection.IsValid)
            {
                //----- do copy, then clear -----
                CopyData();

                int row1 = flexGrid.Selection.r1 == 0 ? 1 : flexGrid.Selection.r1;
                int row2 = _inverted ? flexGrid.Selection.r2 : ((flexGrid.Selection.r2 > _rowDates.Max(i => i.Key)) ? _rowDates.Max(i => i.Key) : flexGrid.Selection.r2);
                int col1 = flexGrid.Selection.c1 == 0 ? 1 : flexGrid.Selection.c1;
                int col2 = _inverted ? ((flexGrid.Selection.c2 > _rowDates.Max(i => i.Key)) ? _rowDates.Max(i => i.Key) : flexGrid.Selection.c2) : flexGrid.Selection.c2;

                for (int r = row1; r <= row2; r++)
                {
                    for (int c = col1; c <= col2; c++)
                    {
                        FLP flp = _columnFLPs[_inverted ? r : c];
                        DateTime rowDate = _rowDates[_inverted ? c : r];

                        if (flp.IsEditable)
                        {
                            TypedData tdOriginal = flp.DataArray.GetElementByDateTime(rowDate);
                            flp.DataArray.Remove(tdOriginal);
                            flexGrid[r, c] = null;
                            _isDirty = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds tab-separated text for the selection and puts it on the clipboard inside the
        /// progress dialog. Lines follow grid rows and fields follow grid columns in either layout,
        /// so an inverted copy has one line per series.
        /// </summary>
        private void CopyData()
        {
            if (flexGrid.Selection.IsValid)
            {
                ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
                {
                    progress.Status = "Copying data...";
                    progress.Style = ProgressBarStyle.Marquee;

                    StringBuilder sb = new StringBuilder();

                    // Same clamping as Delete: header index 0 becomes 1, and the date-axis end
                    // stops at the last _rowDates key, so labels and summaries are left out.
                    int row1 = flexGrid.Selection.r1 == 0 ? 1 : flexGrid.Selection.r1;
                    int row2 = _inverted ? flexGrid.Selection.r2 : ((flexGrid.Selection.r2 > _rowDates.Max(i => i.Key)) ? _rowDates.Max(i => i.Key) : flexGrid.Selection.r2);
                    int col1 = flexGrid.Selection.c1 == 0 ? 1 : flexGrid.Selection.c1;
                    int col2 = _inverted ? ((flexGrid.Selection.c2 > _rowDates.Max(i => i.Key)) ? _rowDates.Max(i => i.Key) : flexGrid.Selection.c2) : flexGrid.Selection.c2;

                    for (int r = row1; r <= row2; r++)
                    {
                        //Append a line feed before a new line
                        if (!string.IsNullOrEmpty(sb.ToString()))
                            sb.Append(Environment.NewLine);

                        // Every field after the first on a line is preceded by a tab. For example,
                        // a selection two rows high and three columns wide yields two lines, each
                        // with three fields and two tabs.
                        for (int c = col1; c <= col2; c++)
                        {
                            FLP flp = _columnFLPs[_inverted ? r : c];
                            DateTime rowDate = _rowDates[_inverted ? c : r];

                            //Append a tab space, but not on a new line or if we can't contain a tab
                            if (!sb.ToString().EndsWith(Environment.NewLine) && !string.IsNullOrEmpty(sb.ToString()) && !sb.ToString().EndsWith("\t"))
                                sb.Append("\t");

                            // Values come from DataArray rather than the cell text, so the copy
                            // carries TypedData.ToString() instead of the grid's "n" display
                            // format. A cell reading TNTC in any letter case becomes
                            // TypedData.TNTC, and an empty cell stays blank.
                            TypedData td = TypedData.Blank;
                            //TNTC handling
                            if (string.Equals(flexGrid[r, c] as string, "TNTC", StringComparison.OrdinalIgnoreCase))
                                td = TypedData.TNTC;
                            else
                            {
                                if (flexGrid[r, c] != null)
                                {
                                    if (rowDate != DateTime.MinValue)
                                        td = flp.DataArray.GetElementByDateTime(rowDate);
                                    else
                                        td = new TypedData(flexGrid[r, c] as string); //Summary numbers
                                }
                            }

                            // Blank or missing values are written as a single space, so every line
                            // keeps one field per cell and a later paste lines up column for
                            // column.
                            if (td == null || td.IsBlank())
                                sb.Append(" ");
                            else
                                sb.Append(td.ToString());
                        }
                    }

                    // The clipboard is left alone when no cell was visited, for example when the
                    // selection lies wholly in the summary area.
                    if (sb.Length > 0)
                        ClipboardEx.SetTextThreadSafe(sb.ToString());
                });
            }
        }

        /// <summary>
        /// Writes clipboard text into the grid, starting at the selection's top-left cell. Lines
        /// map to grid rows and tab-separated fields to grid columns in both layouts. With a single
        /// selected cell the paste runs as far as the text reaches; a larger selection stops after
        /// its last row but not after its last column.
        /// </summary>
        private void PasteData()
        {
            if (flexGrid.Selection.IsValid && ClipboardEx.ContainsTextThreadSafe())
            {
                //----- parse clipboard data -----
                string clip = ClipboardEx.GetTextThreadSafe();
                // Trailing line breaks are dropped first so that text ending in a newline does not
                // produce an empty extra row. Lines are then split on Environment.NewLine.
                string[] lines = clip.TrimEnd(new char[] { '\r', '\n' }).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                if (lines.Length > 0)
                {
                    // Counts every field up front for the progress text; for example, two lines of
                    // three fields give a total of 6.
                    int total = 0;
                    for (int row = 0; row < lines.Length; row++)
                    {
                        String[] values = lines[row].Split('\t');
                        total += values.Length;
                    }

                    // The paste runs inside the progress dialog with a continuous bar and a status
                    // line for each field.
                    ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
                    {
                        int count = 1;
                        progress.Style = ProgressBarStyle.Continuous;

                        if (_inverted)
                        {
                            for (int row = 0; row < lines.Length; row++)
                            {
                                if (!flexGrid.Selection.IsSingleCell)
                                {
                                    if (flexGrid.Selection.r1 + row > flexGrid.Selection.r2)
                                        break;
                                }

                                String[] values = lines[row].Split('\t');
                                for (int col = 0; col < values.Length; col++)
                                {
                                    //Progress to next value
                                    progress.Status = "Pasting data (" + count + " of " + total + ")";

                                    // A field is applied only when its target cell exists, its
                                    // series is editable and its date-axis index is a _rowDates
                                    // key. This keeps summaries and read-only series unchanged,
                                    // and skipped fields still advance the progress count.
                                    if (flexGrid.IsCellValid(flexGrid.Selection.r1 + row, flexGrid.Selection.c1 + col) &&
                                        _columnFLPs[flexGrid.Selection.r1 + row].IsEditable && _rowDates.ContainsKey(flexGrid.Selection.c1 + col))
                                    {
                                        FLP flp = _columnFLPs[flexGrid.Selection.r1 + row];
                                        DateTime rowDate = _rowDates[flexGrid.Selection.c1 + col];
                                        // The pasted text is parsed as it stands, and only the row
                                        // date and the series' decimal places are set on the new
                                        // value here.
                                        TypedData tdNew = new TypedData(values[col]);
                                        tdNew.Source.DateTime = rowDate;
                                        tdNew.DecimalPlaces = flp.Decimals;

                                        TypedData tdOriginal = flp.DataArray.GetElementByDateTime(rowDate);
                                        // A date with no value gets a new element. Otherwise the
                                        // old element is replaced at its index and Calced is set
                                        // false, as in _flexGrid_AfterEdit.
                                        if (tdOriginal == null)
                                        {
                                            flp.DataArray.Add(tdNew);
                                        }
                                        else
                                        {
                                            flp.DataArray[flp.DataArray.IndexOf(tdOriginal)] = tdNew;
                                            flp.DataArray.Calced = false;
                                        }

                                        // The cell shows the value's own ToString(), not the
                                        // format string used at load.
                                        flexGrid[flexGrid.Selection.r1 + row, flexGrid.Selection.c1 + col] = tdNew.ToString();

                                        _isDirty = true;
                                    }

                                    count++;
                                }
                            }
                        }
                        else
                        {
                            // Same logic as the inverted branch with the axes swapped: the series
                            // comes from the column index and the date from the row index.
                            for (int row = 0; row < lines.Length; row++)
                            {
                                if (!flexGrid.Selection.IsSingleCell)
                                {
                                    if (flexGrid.Selection.r1 + row > flexGrid.Selection.r2)
                                        break;
                                }

                                String[] values = lines[row].Split('\t');
                                for (int col = 0; col < values.Length; col++)
                                {
                                    //Progress to next value
                                    progress.Status = "Pasting data (" + count + " of " + total + ")";

                                    if (flexGrid.IsCellValid(flexGrid.Selection.r1 + row, flexGrid.Selection.c1 + col) &&
                                        _columnFLPs[flexGrid.Selection.c1 + col].IsEditable && _rowDates.ContainsKey(flexGrid.Selection.r1 + row))
                                    {
                                        FLP flp = _columnFLPs[flexGrid.Selection.c1 + col];
                                        DateTime rowDate = _rowDates[flexGrid.Selection.r1 + row];
                                        TypedData tdNew = new TypedData(values[col]);
                                        tdNew.Source.DateTime = rowDate;
                                        tdNew.DecimalPlaces = flp.Decimals;

                                        TypedData tdOriginal = flp.DataArray.GetElementByDateTime(rowDate);
                                        if (tdOriginal == null)
                                        {
                                            flp.DataArray.Add(tdNew);
                                        }
                                        else
                                        {
                                            flp.DataArray[flp.DataArray.IndexOf(tdOriginal)] = tdNew;
                                            flp.DataArray.Calced = false;
                                        }

                                        flexGrid[flexGrid.Selection.r1 + row, flexGrid.Selection.c1 + col] = tdNew.ToString();

                                        _isDirty = true;
                                    }

                                    count++;
                                }
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Loads the whole file only to read the StartDate and EndDate texts through the ToDateTime
        /// extension. Nothing in this method catches exceptions, so a missing node throws out of
        /// it.
        /// </summary>
        private void GetDatesFromXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            using (StreamReader sr = new StreamReader(_edvFileName))
            {
                xmlDoc.LoadXml(sr.ReadToEnd());
            }

            if (xmlDoc.HasChildNodes)
            {
                //----- Read Prop values -----
                _startDate = xmlDoc.SelectSingleNode("EDVDocument/Properties/StartDate").InnerText.ToDateTime();
                _endDate = xmlDoc.SelectSingleNode("EDVDocument/Properties/EndDate").InnerText.ToDateTime();
            }
        }

        /// <summary>
        /// Shows a date-range dialog preset to the current range. On OK it stores the new range and
        /// rebuilds the view from the file; on cancel the range and grid stay as they were. Because
        /// the file is read again, unsaved grid edits are replaced by the file's values.
        /// </summary>
        public void PromptForDates()
        {
            // Appends " (template)" to the prompt text only for .edvt files, compared without
            // regard to case.
            string templateText = (Path.GetExtension(_edvFileName).Equals(".edvt", StringComparison.OrdinalIgnoreCase) ? " (template)" : "");

            using (Calendar calendar = new Calendar("Select Date Range", "Select a date range for '" + Path.GetFileNameWithoutExtension(_edvFileName) + "'" + templateText + ".", true))
            {
                calendar.DateTime = _startDate;
                calendar.DateTimeThrough = _endDate;
                if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
                {
                    _startDate = calendar.DateTime;
                    _endDate = calendar.DateTimeThrough;
                    RefreshView();
                }
            }
        }

        /// <summary>
        /// Rebuilds everything from disk: both dictionaries and the grid are emptied, then ParseXML
        /// refills the dictionaries and ConstructGrid lays them out. ConstructGrid runs even after
        /// a parse error, using whatever series were added before it; with none, it reports that
        /// there is no column data and closes the form.
        /// </summary>
        public void RefreshView()
        {
            _columnFLPs.Clear();
            _rowDates.Clear();

            //----- need to reset the flexGrid -----
            flexGrid.Rows.Count = 0;
            flexGrid.Cols.Count = 0;

            ParseXML();
            ConstructGrid();
        }

        /// <summary>
        /// Reads the properties and columns into fields and dictionaries. If anything throws, such
        /// as a required element being absent, it shows an error and returns false. Only values
        /// whose DateTime attribute matches a date in the range are loaded, so values outside the
        /// range are not held, and a later save does not write them.
        /// </summary>
        private bool ParseXML()
        {
            try
            {
                if (flexGrid != null && !string.IsNullOrEmpty(_edvFileName))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    using (StreamReader sr = new StreamReader(_edvFileName))
                    {
                        xmlDoc.LoadXml(sr.ReadToEnd());
                    }

                    if (xmlDoc.HasChildNodes)
                    {
                        //----- Read Prop values -----
                        XmlNode xmlProps = xmlDoc.SelectSingleNode("EDVDocument/Properties");
                        if (xmlProps != null)
                        {
                            _dvName = xmlProps.SelectSingleNode("DataViewName").InnerText;

                            DBProviderType type;
                            XmlNode provider = xmlProps.SelectSingleNode("ProviderType");
                            // ProviderType is optional and may be either a name or the number
                            // SaveEDV writes, since Enum.TryParse reads both. The value is also
                            // stored in the shared userVars.providerType, so it reaches code
                            // outside this form.
                            if (provider != null && Enum.TryParse(provider.InnerText, out type))
                            {
                                _providerType = type;
                                userVars.providerType = type;
                            }

                            _serverName = xmlProps.SelectSingleNode("Server").InnerText;
                            _dbName = xmlProps.SelectSingleNode("DbName").InnerText;
                            _facDir = xmlProps.SelectSingleNode("FacDir").InnerText;
                            _facName = xmlProps.SelectSingleNode("FacName").InnerText;
                            _emailAddress = xmlProps.SelectSingleNode("Email").InnerText;
                            // Only the exact text "1" turns inversion on; any other text, such as
                            // "true", leaves the normal layout.
                            _inverted = xmlProps.SelectSingleNode("Inverted").InnerText.Equals("1");

                            int index = 1;
                            // Adds one entry per day, including both ends; for example, a
                            // three-day range gives keys 1, 2 and 3. Any time of day on _startDate
                            // is carried into every entry because AddDays keeps it.
                            for (DateTime date = _startDate; date <= _endDate; date = date.AddDays(1))
                            {
                                _rowDates.Add(index, date);
                                index++;
                            }

                            // Columns are numbered from 1 in document order, which is also their
                            // grid index.
                            index = 1;
                            foreach (XmlNode xmlCol in xmlDoc.SelectNodes("EDVDocument/Columns/Column"))
                            {
                                string facName = xmlCol.SelectSingleNode("Facility").InnerText;
                                string locName = xmlCol.SelectSingleNode("Location").InnerText;
                                string parName = xmlCol.SelectSingleNode("Parameter").InnerText;

                                FLP flp = new FLP(facName, locName, parName);
                                // An unknown LocationType name falls back to LocType.Location
                                // instead of throwing. Enum.IsDefined matches names
                                // case-sensitively.
                                flp.LocationType = Enum.IsDefined(typeof(dataLocation.LocType), xmlCol.SelectSingleNode("LocationType").InnerText) ? (dataLocation.LocType)Enum.Parse(typeof(dataLocation.LocType), xmlCol.SelectSingleNode("LocationType").InnerText) : dataLocation.LocType.Location;
                                flp.IsHourly = xmlCol.SelectSingleNode("Hourly").InnerText == "1";
                                flp.IsProtected = xmlCol.SelectSingleNode("Protected").InnerText == "1";
                                flp.IsFormula = xmlCol.SelectSingleNode("Formula").InnerText == "1";
                                int temp = 0;
                                // A Decimal text that does not parse leaves 0 decimals.
                                Int32.TryParse(xmlCol.SelectSingleNode("Decimal").InnerText, out temp);
                                flp.Decimals = temp;
                                flp.ColumnHeader = xmlCol.SelectSingleNode("Caption").InnerText;
                                flp.DataArray = new TypedDataArray();
                                flp.IsFecal = xmlCol.SelectSingleNode("Fecal").InnerText == "1";
                                flp.NotesArray = new Dictionary<DateTime, string>();

                                //Rattling through each date prevents the selection of outlying dates for export but contributes to negative performance impact
                                if (xmlCol.SelectNodes("Data/Value").Count > 0)
                                {
                                    // Runs one XPath lookup per date in the range, matching the
                                    // DateTime attribute in the same ToYYYYMMDDHHMM form that
                                    // SaveEDV writes.
                                    for (int i = 1; i <= _rowDates.Count; i++)
                                    {
                                        XmlNode xmlVal = xmlCol.SelectSingleNode("Data/Value[@DateTime = '" + _rowDates[i].ToYYYYMMDDHHMM() + "']");
                                        if (xmlVal != null)
                                        {
                                            TypedData td = new TypedData(xmlVal.InnerText);
                                            td.Source.DateTime = _rowDates[i];
                                            td.Source.FacName = facName;
                                            td.Source.LocName = locName;
                                            td.Source.ParName = parName;
                                            // Each loaded value carries its date, the series'
                                            // names and the series' decimal places.
                                            td.DecimalPlaces = flp.Decimals;

                                            flp.DataArray.Add(td);

                                            // Every loaded value element needs a Note attribute,
                                            // empty or not; a missing one throws and ends in the
                                            // parse error. Only non-empty notes are kept.
                                            if (!string.IsNullOrEmpty(xmlVal.Attributes["Note"].InnerText))
                                            {
                                                flp.NotesArray.Add(_rowDates[i], xmlVal.Attributes["Note"].InnerText);
                                            }
                                        }
                                    }
                                }

                                _columnFLPs.Add(index, flp);
                                index++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown here and false is returned, and RefreshView still goes on to
                // ConstructGrid.
                ErrorHandler.Show(String.Format("An error was encountered while parsing the eDV file '{0}'.  Processing cannot continue.", _edvFileName), "Error Parsing File", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sizes and fills the grid from the dictionaries, then adds the summaries and headers. The
        /// date axis has Days + 7 entries: one header, Days + 1 dates and five summaries. For
        /// example, a three-day range has Days 2 and so 9 entries: header 0, dates 1–3 and
        /// summaries 4–8. The +7 assumes _summaryLabels keeps five entries, and with no series the
        /// form reports this and closes.
        /// </summary>
        private void ConstructGrid()
        {
            if (_columnFLPs.Count > 0)
            {
                if (_inverted)
                {
                    // Inverted: one row per series plus the header row, with the dates running
                    // across the columns.
                    flexGrid.Rows.Count = _columnFLPs.Count + 1;
                    flexGrid.Cols.Count = (_endDate - _startDate).Days + 7;

                    flexGrid.Rows[0].Height = 25;

                    flexGrid.Cols[0].AllowEditing = false;
                    flexGrid.Cols[0].Name = "headerColumn";
                    flexGrid.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    flexGrid.Cols[0].Visible = true;

                    for (int i = 1; i <= _columnFLPs.Count; i++)
                    {
                        // Editing and format are set per row because each row is one series. For
                        // example, Decimals 2 gives "n2", the standard .NET number format with two
                        // decimals and group separators.
                        flexGrid.Rows[i].AllowEditing = _columnFLPs[i].IsEditable;
                        flexGrid.Rows[i].Format = "n" + _columnFLPs[i].Decimals;
                        flexGrid.Rows[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        flexGrid.Rows[i].Visible = true;
                        flexGrid.Rows[i].Height = 20;
                    }

                    // Stops before the five summary columns, so only date columns 1 through Days +
                    // 1 are visited.
                    for (int i = 1; i < flexGrid.Cols.Count - _summaryLabels.Length; i++)
                    {
                        //----- set row headers -----
                        DateTime rowDate = _rowDates[i];
                        // A date whose Millisecond is 1 is shown with its hour and minute; any
                        // other date is shown as a date only.
                        flexGrid[0, i] = rowDate.Millisecond == 1 ? rowDate.ToString("MM/dd/yyyy hh:mm") : rowDate.ToString("MM/dd/yyyy");

                        //----- set data in flex -----
                        for (int j = 1; j < flexGrid.Rows.Count; j++)
                        {
                            // A missing value leaves the cell empty; a present one is formatted
                            // with the row's format string.
                            TypedData td = _columnFLPs[j].DataArray.GetElementByDateTime(rowDate);
                            if (td != null)
                            {
                                flexGrid[j, i] = td.ToString(flexGrid.Rows[j].Format);
                            }

                            // Cells whose date is a key in the series' notes get the yellow Note
                            // style.
                            if (_columnFLPs[j].NotesArray.ContainsKey(rowDate))
                            {
                                flexGrid.SetCellStyle(j, i, flexGrid.Styles["Note"]);
                            }
                        }
                    }

                    // go through each row - label the colm header colm & add calced values
                    CalculateSummaries();

                    // The fixed counts are set after filling, so row 0 and column 0 become headers
                    // that stay in place while scrolling.
                    flexGrid.Rows.Fixed = 1;
                    flexGrid.Cols.Fixed = 1;

                    //Fixed header row at the top
                    flexGrid.Cols[0].Caption = _dvName + ", Daily, " + _startDate.ToShortDateString() + " - " + _endDate.ToShortDateString();
                    // Column 0 of each series row shows the Caption read from the file.
                    for (int i = 1; i <= _columnFLPs.Count; i++)
                    {
                        flexGrid[i, 0] = _columnFLPs[i].ColumnHeader;
                    }
                }
                else
                {
                    // Normal layout: one row per date plus the header and summaries, and one
                    // column per series plus the date column.
                    flexGrid.Rows.Count = (_endDate - _startDate).Days + 7;
                    flexGrid.Cols.Count = _columnFLPs.Count + 1;

                    // The header row is taller here to fit the three-line caption of column 0.
                    flexGrid.Rows[0].Height = 50;

                    foreach (C1.Win.C1FlexGrid.Row flexRow in flexGrid.Rows)
                    {
                        flexRow.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                        flexRow.TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                    }

                    flexGrid.Cols[0].AllowEditing = false;
                    flexGrid.Cols[0].Name = "dateColumn";
                    flexGrid.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                    flexGrid.Cols[0].Visible = true;
                    flexGrid.Cols[0].Width = 100;

                    for (int i = 1; i <= _columnFLPs.Count; i++)
                    {
                        flexGrid.Cols[i].AllowEditing = _columnFLPs[i].IsEditable;
                        flexGrid.Cols[i].Format = "n" + _columnFLPs[i].Decimals;
                        flexGrid.Cols[i].Name = "column" + i;
                        flexGrid.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        flexGrid.Cols[i].Visible = true;
                        flexGrid.Cols[i].Width = 100;
                    }

                    for (int i = 1; i < flexGrid.Rows.Count - _summaryLabels.Length; i++)
                    {
                        //----- set row headers -----
                        flexGrid[i, 0] = _rowDates[i].Millisecond == 1 ? _rowDates[i].ToString("MM/dd/yyyy hh:mm") : _rowDates[i].ToString("MM/dd/yyyy");

                        //----- set data in flex -----
                        foreach (KeyValuePair<int, FLP> pair in _columnFLPs)
                        {
                            TypedData td = _columnFLPs[pair.Key].DataArray.GetElementByDateTime(_rowDates[i]);
                            if (td != null)
                            {
                                flexGrid[i, pair.Key] = td.ToString(flexGrid.Cols[pair.Key].Format);
                            }

                            if (_columnFLPs[pair.Key].NotesArray.ContainsKey(_rowDates[i]))
                            {
                                flexGrid.SetCellStyle(i, pair.Key, flexGrid.Styles["Note"]);
                            }
                        }
                    }

                    //----- go through each row - label the colm header colm & add calced values -----
                    CalculateSummaries();

                    flexGrid.Rows.Fixed = 1;
                    flexGrid.Cols.Fixed = 1;

                    //----- colm header row at top -----
                    StringBuilder sb = new StringBuilder();
                    // The three lines joined with "\n" form the caption of the date column; the
                    // inverted layout puts the same text on a single line, separated by commas.
                    sb.Append(_dvName + "\n");    //----- line 1
                    sb.Append("Daily" + "\n");  //----- line 2
                    sb.Append(_startDate.ToShortDateString() + " - " + _endDate.ToShortDateString() + "\n");   //----- line 3
                    flexGrid.Cols[0].Caption = sb.ToString();

                    for (int i = 1; i <= _columnFLPs.Count; i++)
                    {
                        flexGrid.Cols[i].Caption = _columnFLPs[i].ColumnHeader;
                    }
                }

                // Widths are auto-sized last, once all text including the summaries is in place,
                // replacing the width of 100 set above.
                flexGrid.AutoSizeCols();
            }
            else
            {
                // Cleared so Close does not prompt to save an empty document.
                _isDirty = false;

                ZendeLiaMessageBox.Show(this, String.Format("The eDV file '{0}' has no column data.", Path.GetFileName(_edvFileName)), 
                    "Nothing to Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Close();
            }
        }

        /// <summary>
        /// Writes the five summary cells for every series and locks them against editing. The loop
        /// index counts down so its distance from the end maps to a label: in the normal layout i =
        /// 5 gives row Rows.Count - 5 and label index 0 (Sum), and i = 1 gives the last row and
        /// Count. The switch cases 0–4 follow the same label order, so the labels and the cases
        /// must stay aligned.
        /// </summary>
        public void CalculateSummaries()
        {
            if (_inverted)
            {
                // Inverted: for every row, the last five columns get labels on header row 0 and
                // summaries on the series rows.
                for (int i = 0; i < flexGrid.Rows.Count; i++)
                {
                    for (int j = _summaryLabels.Length; j > 0; j--)
                    {
                        flexGrid.Cols[flexGrid.Cols.Count - j].AllowEditing = false;

                        if (i == 0)
                        {
                            // Header row 0 gets the label text, from Sum in the fifth-last column
                            // to Count in the last.
                            flexGrid[i, flexGrid.Cols.Count - j] = _summaryLabels[_summaryLabels.Length - j];
                        }
                        else
                        {
                            switch (_summaryLabels.Length - j)
                            {
                                case 0:
                                    flexGrid[i, flexGrid.Cols.Count - j] = _columnFLPs[i].DataArray.Sum().ToString(flexGrid.Rows[i].Format);
                                    break;
                                case 1:
                                    // Avg switches to GMean for series flagged IsFecal.
                                    flexGrid[i, flexGrid.Cols.Count - j] = (_columnFLPs[i].IsFecal ? _columnFLPs[i].DataArray.GMean().ToString(flexGrid.Rows[i].Format) : _columnFLPs[i].DataArray.Avg().ToString(flexGrid.Rows[i].Format));
                                    break;
                                case 2:
                                    flexGrid[i, flexGrid.Cols.Count - j] = _columnFLPs[i].DataArray.Max().ToString(flexGrid.Rows[i].Format);
                                    break;
                                case 3:
                                    flexGrid[i, flexGrid.Cols.Count - j] = _columnFLPs[i].DataArray.Min().ToString(flexGrid.Rows[i].Format);
                                    break;
                                case 4:
                                    // Count uses CountNumeric, shown with the series' format, and
                                    // stays empty when the series has no values at all.
                                    flexGrid[i, flexGrid.Cols.Count - j] = _columnFLPs[i].DataArray.Count > 0 ? _columnFLPs[i].DataArray.CountNumeric().ToString(flexGrid.Rows[i].Format) : string.Empty;
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Normal layout: the last five rows, with one label per row in column 0 and one
                // summary per series column.
                for (int i = _summaryLabels.Length; i > 0; i--)
                {
                    flexGrid.Rows[flexGrid.Rows.Count - i].AllowEditing = false;

                    for (int j = 0; j < flexGrid.Cols.Count; j++)
                    {
                        if (j == 0)
                        {
                            // Column 0 gets the label, from Sum on the fifth-last row to Count on
                            // the last.
                            flexGrid[flexGrid.Rows.Count - i, j] = _summaryLabels[_summaryLabels.Length - i];
                        }
                        else
                        {
                            // Each series column gets the summary chosen by the row's label index,
                            // formatted with that column's format string.
                            switch (_summaryLabels.Length - i)
                            {
                                case 0:
                                    flexGrid[flexGrid.Rows.Count - i, j] = _columnFLPs[j].DataArray.Sum().ToString(flexGrid.Cols[j].Format);
                                    break;
                                case 1:
                                    flexGrid[flexGrid.Rows.Count - i, j] = (_columnFLPs[j].IsFecal ? _columnFLPs[j].DataArray.GMean().ToString(flexGrid.Cols[j].Format) : _columnFLPs[j].DataArray.Avg().ToString(flexGrid.Cols[j].Format));
                                    break;
                                case 2:
                                    flexGrid[flexGrid.Rows.Count - i, j] = _columnFLPs[j].DataArray.Max().ToString(flexGrid.Cols[j].Format);
                                    break;
                                case 3:
                                    flexGrid[flexGrid.Rows.Count - i, j] = _columnFLPs[j].DataArray.Min().ToString(flexGrid.Cols[j].Format);
                                    break;
                                case 4:
                                    flexGrid[flexGrid.Rows.Count - i, j] = _columnFLPs[j].DataArray.Count > 0 ? _columnFLPs[j].DataArray.CountNumeric().ToString(flexGrid.Cols[j].Format) : string.Empty;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the form's state to _edvFileName as XML. With DoFileCheck set and a .edvt file, a
        /// Save As dialog runs first so the template is not overwritten, and a cancelled dialog
        /// skips the write. The XML is built and saved inside a progress dialog that can be
        /// cancelled. The return value and _isDirty follow the outcome: success clears the flag,
        /// and any failure or cancellation sets it.
        /// </summary>
        public bool SaveEDV(bool DoFileCheck)
        {
            bool success = true;

            //If this is a template start, bring up a save as dialog
            if (DoFileCheck && Path.GetExtension(_edvFileName).Equals(".edvt", StringComparison.OrdinalIgnoreCase))
            {
                string newFileName;
                // Success needs both an OK from the dialog and a non-empty name.
                success = GetNewFileName(_edvFileName, out newFileName) && !string.IsNullOrEmpty(newFileName);
                if (success)
                {
                    // The new name is kept even if the write below fails, so the title and later
                    // saves use it.
                    _edvFileName = newFileName;
                    Text = Path.GetFileName(newFileName);
                }
            }

            //Save the EDV file to disk
            if (success)
            {
                ZendeLiaProgress.ShowDialog(FindForm(), null, delegate(ZendeLiaProgress progress)
                {
                    progress.Status = "Exporting data to eDV document...";
                    // The progress bar advances once per series.
                    progress.MaxBarSize = _columnFLPs.Count;

                    XmlDocument xmlDoc = new XmlDocument();
                    XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                    xmlDoc.AppendChild(xmldecl);

                    //Main nodes
                    XmlElement xmlRoot = xmlDoc.CreateElement("EDVDocument");
                    // Root attributes record the export time, user and workstation; ParseXML does
                    // not read them.
                    xmlRoot.SetAttribute("ExportDate", DateTime.Now.ToString());
                    xmlRoot.SetAttribute("ExportedBy", ZendeLiaLicense.UserName);
                    xmlRoot.SetAttribute("Workstation", ZendeLiaLicense.MachineName);

                    //Properties node with child values
                    XmlElement xmlProps = xmlDoc.CreateElement("Properties");

                    XmlElement xmlVal = xmlDoc.CreateElement("DataViewName");
                    xmlVal.InnerText = _dvName;
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("ProviderType");
                    // The provider type is written as its integer value, which ParseXML's
                    // Enum.TryParse accepts.
                    xmlVal.InnerText = ((int)_providerType).ToString();
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("Server");
                    xmlVal.InnerText = _serverName;
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("DbName");
                    xmlVal.InnerText = _dbName;
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("FacDir");
                    xmlVal.InnerText = _facDir;
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("FacName");
                    xmlVal.InnerText = _facName;
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("Email");
                    xmlVal.InnerText = _emailAddress;
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("StartDate");
                    // Dates are written with ToYYYYMMDDHHMM here and read back with ToDateTime.
                    xmlVal.InnerText = _startDate.ToYYYYMMDDHHMM();
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("EndDate");
                    xmlVal.InnerText = _endDate.ToYYYYMMDDHHMM();
                    xmlProps.AppendChild(xmlVal);

                    xmlVal = xmlDoc.CreateElement("Inverted");
                    xmlVal.InnerText = _inverted ? "1" : "0";
                    xmlProps.AppendChild(xmlVal);

                    xmlRoot.AppendChild(xmlProps);

                    //Columns node with child values
                    XmlElement xmlCols = xmlDoc.CreateElement("Columns");

                    // Series are written in key order 1..N, so reopening the file gives the same
                    // grid order.
                    for (int i = 1; i <= _columnFLPs.Count; i++)
                    {
                        //Stop if we want to cancel
                        if (!progress.Continue)
                            break;

                        XmlElement xmlCol = xmlDoc.CreateElement("Column");

                        xmlVal = xmlDoc.CreateElement("Facility");
                        xmlVal.InnerText = _columnFLPs[i].Facility;
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Location");
                        xmlVal.InnerText = _columnFLPs[i].Location;
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Parameter");
                        xmlVal.InnerText = _columnFLPs[i].Parameter;
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Caption");
                        xmlVal.InnerText = _columnFLPs[i].ColumnHeader;
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Decimal");
                        xmlVal.InnerText = _columnFLPs[i].Decimals.ToString();
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Hourly");
                        xmlVal.InnerText = _columnFLPs[i].IsHourly ? "1" : "0";
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Protected");
                        xmlVal.InnerText = _columnFLPs[i].IsProtected ? "1" : "0";
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Formula");
                        xmlVal.InnerText = _columnFLPs[i].IsFormula ? "1" : "0";
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("Fecal");
                        xmlVal.InnerText = _columnFLPs[i].IsFecal ? "1" : "0";
                        xmlCol.AppendChild(xmlVal);

                        xmlVal = xmlDoc.CreateElement("LocationType");
                        xmlVal.InnerText = _columnFLPs[i].LocationType.ToString();
                        xmlCol.AppendChild(xmlVal);

                        XmlElement xmlData = xmlDoc.CreateElement("Data");
                        // Every stored value is written with its date and a Note attribute. The
                        // attribute is empty when the date has no note or only whitespace, so
                        // ParseXML always finds it.
                        foreach (TypedData td in _columnFLPs[i].DataArray)
                        {
                            //Stop if we want to cancel
                            if (!progress.Continue)
                                break;

                            xmlVal = xmlDoc.CreateElement("Value");
                            xmlVal.SetAttribute("DateTime", DateTimeEx.ToYYYYMMDDHHMM(td.Source.DateTime));
                            string value = "";
                            if (_columnFLPs[i].NotesArray.ContainsKey(td.Source.DateTime))
                            {
                                value = _columnFLPs[i].NotesArray[td.Source.DateTime];
                            }
                            xmlVal.SetAttribute("Note", string.IsNullOrWhiteSpace(value) ? "" : value);
                            xmlVal.InnerText = td.ToString();
                            xmlData.AppendChild(xmlVal);
                        }

                        // Notes on dates without a value are written as value elements with a note
                        // and no text, so the notes are not lost. Whitespace-only notes and dates
                        // already written above are skipped.
                        foreach (KeyValuePair<DateTime, string> notePair in _columnFLPs[i].NotesArray)
                        {
                            if (string.IsNullOrWhiteSpace(notePair.Value) || _columnFLPs[i].DataArray.GetElementByDateTime(notePair.Key) != null)
                                continue;

                            xmlVal = xmlDoc.CreateElement("Value");
                            xmlVal.SetAttribute("DateTime", DateTimeEx.ToYYYYMMDDHHMM(notePair.Key));
                            xmlVal.SetAttribute("Note", notePair.Value);
                            xmlData.AppendChild(xmlVal);
                        }

                        xmlCol.AppendChild(xmlData);

                        xmlCols.AppendChild(xmlCol);

                        //Update progress
                        BeginInvoke((MethodInvoker)delegate()
                        {
                            // The progress increment is posted through BeginInvoke so that it runs
                            // on the form's UI thread.
                            progress.Increment();
                        });
                    }

                    xmlRoot.AppendChild(xmlCols);

                    xmlDoc.AppendChild(xmlRoot);

                    // Nothing is written when the user cancelled, and that counts as a failed
                    // save.
                    if (progress.Continue)
                    {
                        //Save document
                        try { xmlDoc.Save(_edvFileName); }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError("Failed to save eDV XML document: " + ex.Message);
                            ErrorHandler.Show("Failed to save eDV XML document.", "Save Failed", ex);
                            success = false;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                });
            }

            // A save that did nothing, such as a cancelled Save As, also leaves the form marked
            // dirty.
            _isDirty = !success;
            return success;
        }

        /// <summary>
        /// Asks for a new name and saves under it without the template check, since a name has
        /// already been chosen. A cancelled dialog returns true without saving.
        /// </summary>
        public bool SaveEDVAs()
        {
            string newFileName;
            if (GetNewFileName(_edvFileName, out newFileName))
            {
                if (!string.IsNullOrEmpty(newFileName))
                {
                    _edvFileName = newFileName;
                    Text = Path.GetFileName(newFileName);

                    return SaveEDV(false);
                }
            }

            return true;
        }

        /// <summary>
        /// Shows a Save As dialog in the desktop folder with the old file's name, swapping .edvt
        /// for .edv so a template is saved as a document. On OK it returns true with the chosen
        /// path. On cancel, or on an exception (which is shown and logged), it returns false with
        /// NewFileName null.
        /// </summary>
        public bool GetNewFileName(string OldFileName, out string NewFileName)
        {
            NewFileName = null;

            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.AddExtension = true;
                    dialog.CheckPathExists = true;
                    dialog.DefaultExt = "edv";
                    // For example, a template named Report.edvt is offered as Report.edv, and the
                    // folder part of the old path is dropped.
                    dialog.FileName = ((Path.GetExtension(OldFileName).ToLower().Equals(".edvt")) ? Path.ChangeExtension(Path.GetFileName(OldFileName), ".edv") : Path.GetFileName(OldFileName));
                    dialog.Filter = "eDV Document (*.edv)|*.edv|All Files (*.*)|*.*";
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    dialog.OverwritePrompt = true;
                    dialog.ShowHelp = false;
                    dialog.SupportMultiDottedExtensions = false;
                    dialog.Title = "Save eDV to file";
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        NewFileName = dialog.FileName;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.Show("An error occurred while requesting a new file name", "Save As Error", ex);
                ErrorHandler.WriteError(String.Format("An error occurred while requesting a new file name in frmEDVDoc::GetNewFileName() - {0}", ex.Message));
            }

            return false;
        }

        /// <summary>
        /// Sends every data cell of the grid to the database named in the file. It first offers to
        /// save unsaved changes and asks whether blanks should overwrite existing data. Values are
        /// taken from the cell text, not from DataArray, and a series is sent only when
        /// GetSecurityType returns at least 1 for it. Each value is written with UpdateItem;
        /// failures are logged and combined into one success flag that decides the final message.
        /// </summary>
        public void TransferToDatabase()
        {
            // Any open cell editor is closed first, before _isDirty is read.
            EndEdit();

            if (_isDirty)
            {
                DialogResult res = ZendeLiaMessageBox.Show(this, "This eDV has unsaved changes.  Do you wish to save the data before transferring?", "Save Data First?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // When the save fails the user may still go on, and then the grid is sent as
                    // it is shown.
                    if (!SaveEDV(true))
                    {
                        if (ZendeLiaMessageBox.Show(this,
                            "Save failed...do you wish to continue with the transfer to database?", "Continue With Transfer?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    return;
                }
            }

            try
            {
                // Both connection names must be present; otherwise only a message is shown.
                if (!string.IsNullOrEmpty(_serverName) && !string.IsNullOrEmpty(_dbName))
                {
                    if (ZendeLiaMessageBox.Show(this, "Transferring data will overwrite any existing data in the Operator10® database.",
                        "Continue With Transfer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DialogResult res = ZendeLiaMessageBox.Show(this, "Should empty cells overwrite existing Operator10® data with blanks?", "Overwrite With Blanks?",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (res == DialogResult.Cancel)
                            return;

                        bool success = true;

                        // Yes sends empty cells as blanks, No skips them, and Cancel ends the
                        // transfer before anything is sent.
                        bool writeBlanks = (res == DialogResult.Yes);

                        ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
                        {
                            // The connection is opened for the whole transfer and disposed at the
                            // end.
                            using (Sql sqlHandle = new Sql(_providerType, _serverName, _dbName, true))
                            {
                                if (sqlHandle != null && sqlHandle.ConnectionOpen)
                                {
                                    int count = 1;
                                    int totalCount;
                                    if (_inverted) 
                                    {
                                        // Counts only data cells. For example, a normal layout
                                        // with 9 rows (1 fixed, 5 summaries) and 4 columns (1
                                        // fixed) gives (9 - 1 - 5) × (4 - 1) = 9.
                                        totalCount = ((flexGrid.Cols.Count - flexGrid.Cols.Fixed - _summaryLabels.Length) * (flexGrid.Rows.Count - flexGrid.Rows.Fixed));
                                    }
                                    else
                                    {
                                        totalCount = ((flexGrid.Rows.Count - flexGrid.Rows.Fixed - _summaryLabels.Length) * (flexGrid.Cols.Count - flexGrid.Cols.Fixed));
                                    }
                                    string statusBase = "Transferring data...\n{0} of {1}";

                                    progress.MaxBarSize = totalCount;
                                    try
                                    {
                                        if (_inverted)
                                        {
                                            // Inverted: dates run across the columns and series
                                            // down the rows, so the outer loop walks dates and the
                                            // inner loop walks series, stopping before the summary
                                            // columns.
                                            for (int col = flexGrid.Cols.Fixed; col < flexGrid.Cols.Count - _summaryLabels.Length; col++)
                                            {
                                                for (int row = flexGrid.Rows.Fixed; row < flexGrid.Rows.Count; row++)
                                                {
                                                    progress.Status = String.Format(statusBase, count, totalCount);

                                                    // Only the names are needed, so a bare FLP is built
                                                    // for the security check and the update.
                                                    FLP flp = new FLP(_columnFLPs[row].Facility, _columnFLPs[row].Location, _columnFLPs[row].Parameter);

                                                    //----- user must have at least read access to write-on ws colm -----
                                                    if ((int)dataLPUser.GetSecurityType(flp.Facility, flp.Location, flp.Parameter, sqlHandle) >= 1)
                                                    {
                                                        TypedData dataVal = new TypedData(flexGrid[row, col]);
                                                        // Non-blank cells are always sent; blank cells are
                                                        // sent only when the user chose to overwrite with
                                                        // blanks.
                                                        if (!dataVal.IsBlank() || (dataVal.IsBlank() && writeBlanks))
                                                        {
                                                            // In this layout the date comes from _rowDates by
                                                            // the column index.
                                                            bool transfer = dataData.UpdateItem(flp.Facility, flp.Location, flp.Parameter, _rowDates[col], dataVal, sqlHandle, true);
                                                            if (!transfer)
                                                            {
                                                                ErrorHandler.WriteError(String.Format("Failed to write value during eDV transfer - F:L:P = {0}:{1}:{2}, Date = {3}, Value = {4}",
                                                                    flp.Facility, flp.Location, flp.Parameter, dataVal.Source.DateTime.ToString(dataVal.Source.DateTime.Millisecond == 1 ? userVars.dateTimeFormat : userVars.dateFormat), dataVal.Value));
                                                            }
                                                            // One failed write makes the whole transfer report
                                                            // failure, but later writes still run.
                                                            success &= transfer;
                                                        }
                                                    }

                                                    count++;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The normal layout mirrors the inverted loop, with
                                            // rows as dates and columns as series, stopping before
                                            // the summary rows.
                                            for (int row = flexGrid.Rows.Fixed; row < flexGrid.Rows.Count - _summaryLabels.Length; row++)
                                            {
                                                for (int col = flexGrid.Cols.Fixed; col < flexGrid.Cols.Count; col++)
                                                {
                                                    progress.Status = String.Format(statusBase, count, totalCount);

                                                    FLP flp = new FLP(_columnFLPs[col].Facility, _columnFLPs[col].Location, _columnFLPs[col].Parameter);

                                                    //----- user must have at least read access to write-on ws colm -----
                                                    if ((int)dataLPUser.GetSecurityType(flp.Facility, flp.Location, flp.Parameter, sqlHandle) >= 1)
                                                    {
                                                        TypedData dataVal = new TypedData(flexGrid[row, col]);
                                                        if (!dataVal.IsBlank() || (dataVal.IsBlank() && writeBlanks))
                                                        {
                                                            bool transfer = dataData.UpdateItem(flp.Facility, flp.Location, flp.Parameter, _rowDates[row], dataVal, sqlHandle, true);
                                                            if (!transfer)
                                                            {
                                                                ErrorHandler.WriteError(String.Format("Failed to write value during eDV transfer - F:L:P = {0}:{1}:{2}, Date = {3}, Value = {4}",
                                                                    flp.Facility, flp.Location, flp.Parameter, dataVal.Source.DateTime.ToString(dataVal.Source.DateTime.Millisecond == 1 ? userVars.dateTimeFormat : userVars.dateFormat), dataVal.Value));
                                                            }
                                                            success &= transfer;
                                                        }
                                                    }

                                                    count++;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception stops the loops at that cell, is logged and
                                        // shown, and marks the transfer as failed.
                                        ErrorHandler.WriteError(String.Format("Error during eDV transfer to database - {0}", ex.Message));
                                        ErrorHandler.Show("An error occurred while transferring data to database.", "Error During Transfer", ex);
                                        success = false;
                                    }
                                }
                                else
                                {
                                    // A connection that did not open is logged and reported
                                    // through the final failure message.
                                    ErrorHandler.WriteError("Could not open database connection during eDV transfer.");
                                    success = false;
                                }
                            }
                        });
                        
                        if (success)
                        {
                            ZendeLiaMessageBox.Show(this, "Transfer to database was successful.", 
                                "Transfer Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this, "No errors occurred, but not all values were successfully written to the database.  Please check the log file for details.", 
                                "Errors During Transfer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    ZendeLiaMessageBox.Show(this, "Cannot transfer data to database because the eDV document did not provide a server and/or database name.", 
                        "Cannot Transfer Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Errors raised outside the inner handler, such as in the prompts or the progress
                // dialog, end up here.
                ErrorHandler.WriteError(String.Format("Edv data transfer failed - {0}", ex.Message));
                ErrorHandler.Show("Transfer of data from eDV to database failed.", "Transfer Error", ex);
            }
        }

        /// <summary>
        /// Sets the grid's print flags for a preview or for direct printing, names the document
        /// after the file, and sets the header and footer. Tabs in the header and footer text
        /// position their parts, and {0} and {1} are filled with the page number and page count.
        /// The print document is then shown in a preview dialog with the preview icon.
        /// </summary>
        public void Print(bool AsPreview)
        {
            C1.Win.C1FlexGrid.PrintGridFlags pgFlags = flexGrid.PrintParameters.PrintGridFlags;
            if (AsPreview)
            {
                pgFlags |= C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog;
                pgFlags &= ~C1.Win.C1FlexGrid.PrintGridFlags.ShowPrintDialog;
            }
            else
            {
                pgFlags &= ~C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog;
                pgFlags |= C1.Win.C1FlexGrid.PrintGridFlags.ShowPrintDialog;
            }

            flexGrid.PrintParameters.PrintDocument.DocumentName = Path.GetFileNameWithoutExtension(_edvFileName);   // Since we now include .edv in the title, drop the extension
            flexGrid.PrintParameters.Header = "\t" + _facName;  //Center - facility name
            flexGrid.PrintParameters.Footer = _edvFileName + "\t\tPage {0} of {1}  ";  //Left - File path, Right-side - Page #
            flexGrid.PrintParameters.PrintGridFlags = pgFlags;

            Icon printIcon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("preview"));
            using (PrintPreviewDialog printPreview = new PrintPreviewDialog())
            {
                printPreview.Document = flexGrid.PrintParameters.PrintDocument;
                FormEx.ShowDialog(printPreview, this, printIcon);
            }
        }

        /// <summary>
        /// Checks that a file is XML with an EDVDocument root, a Properties node with non-empty
        /// Server, DbName, StartDate and EndDate, and a Columns node with at least one Column. Any
        /// exception while reading or parsing returns false. Only those nodes are checked; ParseXML
        /// reads further elements and shows its own error if they are missing.
        /// </summary>
        public static bool ValidateEdvDocument(string FileName)
        {
            try
            {
                //----- read in XML -----
                XmlDocument xmlDoc = new XmlDocument();
                using (StreamReader sr = new StreamReader(FileName))
                {
                    xmlDoc.LoadXml(sr.ReadToEnd());
                    if (!xmlDoc.HasChildNodes)
                        return false;

                    XmlNode xmlRoot = xmlDoc.SelectSingleNode("EDVDocument");
                    if (xmlRoot == null || !xmlRoot.HasChildNodes)
                        return false;

                    //----- check props node and data -----
                    XmlNode xmlNode = xmlRoot.SelectSingleNode("Properties");
                    if (xmlNode == null || !xmlNode.HasChildNodes)
                        return false;

                    XmlNode xmlProps = xmlNode.SelectSingleNode("Server");
                    if (xmlProps == null || string.IsNullOrEmpty(xmlProps.InnerText))
                        return false;

                    xmlProps = xmlNode.SelectSingleNode("DbName");
                    if (xmlProps == null || string.IsNullOrEmpty(xmlProps.InnerText))
                        return false;

                    xmlProps = xmlNode.SelectSingleNode("StartDate");
                    if (xmlProps == null || string.IsNullOrEmpty(xmlProps.InnerText))
                        return false;

                    xmlProps = xmlNode.SelectSingleNode("EndDate");
                    if (xmlProps == null || string.IsNullOrEmpty(xmlProps.InnerText))
                        return false;

                    //----- check columns node and data -----
                    xmlNode = xmlRoot.SelectSingleNode("Columns");
                    if (xmlNode == null || !xmlNode.HasChildNodes)
                        return false;

                    if (xmlNode.SelectNodes("Column").Count == 0)
                        return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        //----- called upon desired ending of editing -----
        public void EndEdit()
        {
            //----- cancel editing on save if still in grid - otherwise, edit will save to grid and won't be counted here -----
            if (flexGrid.Editor != null)
                flexGrid.FinishEditing(false);
        }

        /// <summary>
        /// Disposes the designer container if there is one; the grid is among the form's Controls,
        /// so the base Dispose releases it.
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
        /// Sets the size and scaling and wires Load, FormClosing and Resize; KeyPreview lets the
        /// form see key events before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEDVDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.KeyPreview = true;
            this.Name = "frmEDVDoc";
            this.Text = "frmEDVDoc";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEDVDoc_FormClosing);
            this.Load += new System.EventHandler(this.frmEDVDoc_Load);
            this.Resize += new System.EventHandler(this.frmEDVDoc_Resize);
            this.ResumeLayout(false);

        }
    }
}
