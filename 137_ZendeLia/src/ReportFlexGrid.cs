/*
 * Hosts a C1FlexGrid as an editable report table whose layout and contents are staged in lists and
 * then built by Init. Callers add GridColumn definitions, optional group header rows and raw data
 * rows, then call Init, which rebuilds the grid's columns, fixed header rows and typed cells from
 * those lists. While the user edits, the CellChanged and GridChanged handlers normalize date, time
 * and typed values, set the change flag and raise GridDataChanged. SaveGridData copies the edited
 * cells back into the data list by the same column mapping Init used, so column i of the grid
 * always corresponds to index i-1 of a data row.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class ReportFlexGrid : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {

        /// <summary>
        /// When true, Init turns every staged header row into a fixed, mergeable grid row; when
        /// false a single fixed row holds the column headers.
        /// </summary>
        [DefaultValue(false)]
        public bool HasGroupHeaders;
        /// <summary>
        /// Copied to both Grid.AllowAddNew and Grid.AllowDelete at the end of Init, so it has no
        /// effect until Init runs.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowNewRows = true;
        /// <summary>
        /// Set by the change handlers and never cleared in this class.
        /// </summary>
        public bool HasChanges { get { return _hasChanges; } }

        private C1.Win.C1FlexGrid.CellStyle _styleDisabled;
        private bool _hasChanges = false;
        /// <summary>
        /// Index 0 is always the row-header column added by the constructor, so caller columns
        /// start at index 1 and match data index column - 1.
        /// </summary>
        private List<GridColumn> _Columns = new List<GridColumn>();
        /// <summary>
        /// Each array is indexed by data column, so it needs at least one entry per caller column,
        /// i.e. _Columns.Count - 1.
        /// </summary>
        private List<string[]> _HeaderRows = new List<string[]>();
        /// <summary>
        /// Each row array holds values for columns 1..n at indices 0..n-1.
        /// </summary>
        private List<object[]> _GridData = new List<object[]>();

        /// <summary>
        /// Returns the live list; SaveGridData swaps in a new list, so a reference taken before
        /// saving will not see the saved values.
        /// </summary>
        public List<object[]> GridData { get { return _GridData; } }

        public ReportFlexGrid()
        {
            InitializeComponent();

            // Fixed, read-only, 20-pixel column that occupies grid column 0 and carries no data.
            var rowHeader = new GridColumn() { ColumnID = 0, DataType = ColumnType.String, Header = " ", Readonly = true, List = null, Width = 20 };
            _Columns.Add(rowHeader);
            // Grid style applied to data rows while the control is disabled; see
            // ReportFlexGrid_EnabledChanged.
            _styleDisabled = this.Grid.Styles.Add("Disabled");
            _styleDisabled.BackColor = System.Drawing.SystemColors.ControlLight;
            _styleDisabled.ForeColor = System.Drawing.Color.DimGray;

        }

        /// <summary>
        /// Forwards batch initialization of this control to the hosted grid.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            Grid.BeginInit();
        }
        void ISupportInitialize.EndInit()
        {
            Grid.EndInit();
        }

        /// <summary>
        /// Rebuilds the whole grid from _Columns, _HeaderRows and _GridData, so it must run after
        /// the Add methods and can be run again to rebuild. Change handlers are detached first so
        /// the rebuild itself does not set HasChanges or raise GridDataChanged, and they are
        /// attached again at the end.
        /// </summary>
        public void Init()
        {
            Grid.CellChanged -= Grid_CellChanged;
            Grid.GridChanged -= Grid_GridChanged;

            Grid.AllowAddNew = false;
            // Setting both counts to zero discards any previous layout and cell values before
            // rebuilding.
            Grid.Cols.Count = 0;
            Grid.Rows.Count = 0;

            Grid.Cols.Add(_Columns.Count);
            Grid.Rows.Add(HasGroupHeaders ? _HeaderRows.Count : 1);

            Grid.Cols.Fixed = 1;
            // Example: with HasGroupHeaders and two header rows, rows 0 and 1 become fixed and
            // data starts at row 2.
            Grid.Rows.Fixed = HasGroupHeaders ? _HeaderRows.Count : 1;
            for (int n = 0; n < _Columns.Count; n++)
            {
                
                string header = _Columns[n].Header;
                Grid.Cols[n].Caption = header;
                Grid.Cols[n].AllowMerging = HasGroupHeaders;
                Grid.Cols[n].AllowEditing = !_Columns[n].Readonly;
                Grid.Cols[n].Width = _Columns[n].Width;
            }


            // Header text goes into column i+1 because column 0 is the row-header column, which
            // gets a blank cell in every header row.
            if (HasGroupHeaders)
            {
                for (int n = 0; n < _HeaderRows.Count; n++)
                {
                    Grid.Rows[n].AllowMerging = true;
                    Grid[n, 0] = " ";
                    for (int i = 0; i < Grid.Cols.Count - 1; i++)
                    {
                        string header = _HeaderRows[n][i];
                        Grid[n, i + 1] = header;
                        try
                        {
                            header = Grid.Cols[i + 1].Caption;
                            var x = Grid[n, i + 1];
                            if (Grid[n, i + 1] != null)
                                header = Grid[n, i + 1].ToString();
                        }
                        catch (Exception ex) { }
                    }
                }
            }
            else
            {
                // Without group headers, row 0 shows each column's Header, including the blank one
                // for column 0.
                Grid.Rows[0].AllowMerging = false;
                for (int n = 0; n < Grid.Cols.Count; n++)
                {
                    Grid[0, n] = _Columns[n].Header;
                }
            }

            // Maps each ColumnType to a grid data type, display format and ComboList; types not
            // listed fall through to the string case.
            for (int colIndex = 0; colIndex < _Columns.Count; colIndex++)
            {
                switch (_Columns[colIndex].DataType)
                {
                    case ColumnType.String:
                    default:
                        Grid.Cols[colIndex].DataType = typeof(string);
                        if (!string.IsNullOrEmpty(_Columns[colIndex].List) && _Columns[colIndex].List.Length > 0)
                        {
                            // A non-empty List becomes the column's drop-down choices.
                            Grid.Cols[colIndex].ComboList = _Columns[colIndex].List;
                        }
                        break;
                    case ColumnType.Boolean:
                        Grid.Cols[colIndex].DataType = typeof(bool);
                        break;
                    case ColumnType.TypedData:
                        Grid.Cols[colIndex].DataType = typeof(string);
                        if (!string.IsNullOrEmpty(_Columns[colIndex].List) && _Columns[colIndex].List.Length > 0)
                        {
                            Grid.Cols[colIndex].ComboList = _Columns[colIndex].List;
                        }
                        break;
                    case ColumnType.Date:
                        Grid.Cols[colIndex].DataType = typeof(DateTime);
                        Grid.Cols[colIndex].Format = "d";
                        // The ellipsis ComboList gives these cells a button, and
                        // Grid_CellButtonClick opens the matching picker for Date, DateTime and
                        // Time columns.
                        Grid.Cols[colIndex].ComboList = "|...";
                        break;
                    case ColumnType.DateTime:
                        Grid.Cols[colIndex].DataType = typeof(DateTime);
                        Grid.Cols[colIndex].Format = "g";
                        Grid.Cols[colIndex].ComboList = "...";
                        break;
                    case ColumnType.Time:
                        Grid.Cols[colIndex].DataType = typeof(string);
                        Grid.Cols[colIndex].ComboList = "|...";
                        break;
                }
                if (_Columns[colIndex].Readonly)
                {
                    // Column 0 is skipped so the row-header column keeps its fixed style.
                    if (colIndex > 0)
                        Grid.Cols[colIndex].Style = Grid.Styles["Subtotal5"];
                }
            }

            Grid.Cols.Fixed = 1;
            for (int rowIndex = 0; rowIndex < _GridData.Count; rowIndex++)
            {
                Grid.Rows.Add();
                // Data starts below the header rows; with no staged header rows it starts at row
                // 1, just under the single caption row.
                int gridRowIndex = rowIndex + (_HeaderRows.Count == 0 ? 1 : _HeaderRows.Count);
                // Column 0 is not filled from the data row, which is why values are read from
                // index colIndex - 1.
                for (int colIndex = 1; colIndex < Grid.Cols.Count; colIndex++)
                {
                    switch (_Columns[colIndex].DataType)
                    {
                        case ColumnType.String:
                            Grid[gridRowIndex, colIndex] = _GridData[rowIndex][colIndex - 1];
                            break;
                        case ColumnType.Boolean:
                            // A null value leaves the cell empty rather than false.
                            object value = (_GridData[rowIndex][colIndex - 1]);

                            if (value != null)
                            {
                                Boolean ret = false;
                                if (value is string)
                                {
                                    string srt = (string)value;
                                    // Strings first go through bool.TryParse; if that fails, "1",
                                    // "Y", "T", "Yes" and "Positive" in any case mean true and any
                                    // other text gives false.
                                    if (!Boolean.TryParse(srt, out ret))
                                    {
                                        if (string.Equals(srt, "1", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(srt, "Y", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(srt, "T", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(srt, "Yes", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(srt, "Positive", StringComparison.OrdinalIgnoreCase))
                                            ret = true;
                                    }
                                }
                                else
                                    Boolean.TryParse(value.ToString(), out ret);
                                Grid[gridRowIndex, colIndex] = ret;
                            }
                            break;
                        case ColumnType.TypedData:
                            object typedData = _GridData[rowIndex][colIndex - 1];

                            // A null value is written as an empty string rather than left null.
                            string tdString = "";
                            if (typedData != null)
                            {
                                if (typedData is string)
                                {
                                    tdString = typedData as string;
                                }
                                else
                                {
                                    tdString = typedData.ToString();
                                }
                            }
                            Grid[gridRowIndex, colIndex] = tdString;                            
                            break;
                        case ColumnType.Date:
                        case ColumnType.DateTime:
                            object value2 = _GridData[rowIndex][colIndex - 1];
                            // The default DateTime acts as a "no value" marker: if nothing parses,
                            // dt stays default and the cell is left empty.
                            DateTime dt = new DateTime();
                            if (value2 != null)
                            {
                                if (value2 is DateTime)
                                {
                                    dt = (DateTime)value2;
                                }
                                else if (value2 is string)
                                {
                                    DateTime.TryParse((string)value2, out dt);
                                }
                                else
                                {
                                    string srt = value2.ToString();
                                    if (!string.IsNullOrEmpty(srt))
                                        dt = Convert.ToDateTime(srt);
                                }
                            }
                            if (dt != new DateTime())
                            {
                                Grid[gridRowIndex, colIndex] = dt;
                            }
                            break;
                        case ColumnType.Time:                                                        
                                // Non-string values become null through the as cast, so the cell
                                // stays empty.
                                Grid[gridRowIndex, colIndex] = (_GridData[rowIndex][colIndex - 1] as string);
                            break;
                    }
                }
            }
            // New rows and deletions are enabled only after the data is loaded, so the new-row
            // placeholder appears below the loaded rows.
            Grid.AllowAddNew = AllowNewRows;
            Grid.AllowDelete = AllowNewRows;
            Grid.GridChanged += Grid_GridChanged;
            Grid.CellChanged += Grid_CellChanged;
            // Applies the Enabled or Disabled style to the rows just created.
            ReportFlexGrid_EnabledChanged(null, new EventArgs());
        }

        public enum ColumnType { String, Boolean, Date, DateTime, Time, TypedData };
        /// <summary>
        /// The column's position in this list determines its grid column, so columns must be added
        /// in display order.
        /// </summary>
        public void AddColumn(GridColumn col) { _Columns.Add(col); }
        public void AddHeaderRow(string[] headerRow) { _HeaderRows.Add(headerRow); }
        public void AddDataRow(object[] rowData) { _GridData.Add(rowData); }

        /// <summary>
        /// Reads every data row back out of the grid into a new list that replaces GridData.
        /// Example: HasGroupHeaders false, Rows.Count 6 and AllowAddNew true give start 1 and
        /// numRows 6 - 1 - 1 = 4, because the last row is the empty new-row placeholder.
        /// </summary>
        public void SaveGridData()
        {
            Grid.Focus();
            int start = HasGroupHeaders ? _HeaderRows.Count : 1;
            List<object[]> ret = new List<object[]>();
            int numRows = Grid.Rows.Count - start;
            if (Grid.AllowAddNew)
                numRows--;
            try
            {
                for (int n = 0; n < numRows; n++)
                {
                    int row = n + start;
                    // Each saved row has one slot per caller column, grid column i going to index
                    // i - 1, the same layout AddDataRow uses.
                    object[] data = new object[Grid.Cols.Count - 1];
                    for (int i = 1; i < Grid.Cols.Count; i++)
                        data[i - 1] = Grid[row, i];
                    ret.Add(data);
                }
                // GridData is replaced only when every row was read; if an exception occurs, the
                // earlier list stays in place.
                _GridData = ret;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Raised after user edits; the args carry the change flag and what kind of grid change
        /// occurred.
        /// </summary>
        public event EventHandler<GridCellChangedEventArgs> GridDataChanged;
        void Grid_CellChanged(object sender, RowColEventArgs e)
        {
            //If the cell is a header cell, do not change the hasChanges flag, the headers are only settable at form load for actual changes, rather than created by it
            if (e.Row == 0 || (HasGroupHeaders && e.Row < _HeaderRows.Count))
                return;
     
            // Normalizes the edited value by column type before flagging the change.
            ColumnType ct = _Columns[e.Col].DataType;
            switch (ct)
            {
                case ColumnType.Date:
                case ColumnType.DateTime:
                    // A cleared date that comes back as DateTime.MinValue is stored as null so it
                    // displays empty.
                    if ((DateTime?)Grid[e.Row, e.Col] == DateTime.MinValue)
                        Grid[e.Row, e.Col] = null;
                    break;
                case ColumnType.Time:
                    string time = Grid[e.Row, e.Col] as string;
                    if (time != null)
                    {
                        // Rewrites the entry in short time format, or to an empty string if it
                        // cannot be read as a time.
                        ValidateTime(ref time);
                        Grid[e.Row, e.Col] = time;
                    }
                    break;
                case ColumnType.TypedData:
                    try
                    {
                        // The cell keeps TypedData's string form; if TypedData cannot be built
                        // from the value, the cell is emptied.
                        TypedData td = new TypedData(Grid[e.Row, e.Col]);
                        Grid[e.Row, e.Col] = td.ToString();
                    }
                    catch (Exception ex)
                    {
                        Grid[e.Row, e.Col] = "";
                    }
                    break;
                default:
                    break;
            }

            // Every non-header edit marks the grid as changed and notifies listeners with
            // RepaintCell.
            if (!_hasChanges)
                _hasChanges = true;

            if (_hasChanges)
                OnGridDataChanged(_hasChanges, GridChangedTypeEnum.RepaintCell);
        }

        /// <summary>
        /// Handles grid-level changes; only cell changes and added rows count as edits, so other
        /// change types, such as layout changes, do not set HasChanges.
        /// </summary>
        void Grid_GridChanged(object sender, GridChangedEventArgs e)
        {
            // If the event described one of the following, the value has changed, and if it hasn't yet been indicated as such, it is now of interest to listeners of the grid.
            if (e.GridChangedType == GridChangedTypeEnum.CellChanged || e.GridChangedType == GridChangedTypeEnum.RowAdded)
            {
                if (!_hasChanges)
                    _hasChanges = true;

                if (_hasChanges)
                    OnGridDataChanged(_hasChanges, e.GridChangedType);
            }
        }

        /// <summary>
        /// Raises GridDataChanged only when someone has subscribed; callers outside this class can
        /// also use it to raise the event.
        /// </summary>
        public void OnGridDataChanged(bool hasChanges, GridChangedTypeEnum gridChangeType)
        {
            if (GridDataChanged != null)
            {
                GridDataChanged(this, new GridCellChangedEventArgs(hasChanges, gridChangeType));
            }
        }

        /// <summary>
        /// Opens the picker that matches the column's type when the cell's ellipsis button is
        /// clicked; the three checks are exclusive because a column has one type.
        /// </summary>
        void Grid_CellButtonClick(object sender, RowColEventArgs e)
        {
            if (_Columns[e.Col].DataType == ColumnType.Date)
            {
                using (Calendar calDialog = new Calendar())
                {
                    calDialog.Type = Calendar.DateType.Date;
                    // The dialog starts at the current time unless the cell already holds a
                    // DateTime.
                    calDialog.DateTime = DateTime.Now;
                    var x = Grid[e.Row, e.Col];
                    if (x != null)
                    {
                        if (x is DateTime)
                        {
                            calDialog.DateTime = (DateTime)x;
                        }
                    }
                    if (calDialog.ShowDialog() == DialogResult.OK)
                    {
                        DateTime dt = calDialog.DateTime;
                        // The picked date is written back as short-date text.
                        Grid[e.Row, e.Col] = dt.ToShortDateString();
                    }
                }
            }
            if (_Columns[e.Col].DataType == ColumnType.DateTime)
            {
                using (Calendar calDialog = new Calendar())
                {
                    calDialog.Type = Calendar.DateType.DateTime;
                    calDialog.DateTime = DateTime.Now;
                    var x = Grid[e.Row, e.Col];
                    if (x != null)
                    {
                        if (x is DateTime)
                        {
                            calDialog.DateTime = (DateTime)x;
                        }
                    }
                    if (calDialog.ShowDialog() == DialogResult.OK)
                    {
                        DateTime dt = calDialog.DateTime;
                        // The DateTime column gets its text from DateTimeEx.ToStringForceHourly.
                        Grid[e.Row, e.Col] = DateTimeEx.ToStringForceHourly(dt);
                    }
                }
            }
            if (_Columns[e.Col].DataType == ColumnType.Time)
            {
                // Existing text is normalized first so the picker receives either a short time
                // string, an empty string, or null when the cell holds no string.
                string timeString = Grid[e.Row, e.Col] as string;
                if (timeString != null)
                    ValidateTime(ref timeString);
                var timePicker = new TimePicker(this.Grid, e.Row, e.Col, timeString);
                if (timePicker.ShowDialog() == DialogResult.OK)
                {
                    Grid[e.Row, e.Col] = timePicker.ToString();
                }                
            }
        }

        /// <summary>
        /// Normalizes a time entry in place to short time format and returns whether a time was
        /// recognized; Time must not be null. A one- or two-digit number such as "9" is passed to
        /// DateTimeEx.FromDateTime together with the current date and three zeros; any other text
        /// must parse as a DateTime. Text that parses to the default DateTime, and text that parses
        /// neither way, becomes an empty string.
        /// </summary>
        private bool ValidateTime(ref string Time)
        {
            string retTime = "";
            int TimeInt;
            DateTime dtTime;
            if (Time.Length < 3 && Int32.TryParse(Time, out TimeInt))
            {
                dtTime = DateTimeEx.FromDateTime(DateTime.Now, TimeInt, 0, 0, 0);
                retTime = dtTime.ToShortTimeString();
            }
            else if (DateTime.TryParse(Time, out dtTime))
            {
                if (dtTime != new DateTime())
                    retTime = dtTime.ToShortTimeString();
            }
            Time = retTime;
            return !string.IsNullOrEmpty(Time);
        }

        /// <summary>
        /// Recolors every row below the header rows, including the new-row placeholder, with the
        /// normal style when enabled or the Disabled style when not.
        /// </summary>
        private void ReportFlexGrid_EnabledChanged(object sender, EventArgs e)
        {
            CellStyle style = this.Enabled ? Grid.Styles["Normal"] : _styleDisabled;
            int startRow = _HeaderRows.Count == 0 ? 1 : _HeaderRows.Count;
            for (int i = startRow; i < Grid.Rows.Count; i++)
                Grid.Rows[i].Style = style;
        }

        /// <summary>
        /// Sets every selected cell to null except those in the header rows or the row-header
        /// column.
        /// </summary>
        private void clearCellContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int row = Grid.Selection.TopRow; row <= Grid.Selection.BottomRow; row++)
            {
                for (int col = Grid.Selection.LeftCol; col <= Grid.Selection.RightCol; col++)
                {
                    if(row >= _HeaderRows.Count && col > 0)
                        Grid[row, col] = null;
                }
            }
        }

        /// <summary>
        /// A right-click on a data cell selects that single cell, so the Clear Cell Contents menu
        /// acts on it, and then opens the menu at the cursor; errors from the hit test are ignored.
        /// </summary>
        private void Grid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    HitTestInfo hti = this.Grid.HitTest(e.Location);
                    if(hti.Row >= _HeaderRows.Count && hti.Column > 0)
                    {
                        this.Grid.Select(hti.Row, hti.Column);
                        contextMenuStrip1.Show(this.Grid.PointToScreen(e.Location));
                    }
                }
                catch
                {

                }
            }
        }
    }

    /// <summary>
    /// Describes one grid column: its data type, header caption, read-only flag, optional drop-down
    /// list and width. Defaults are ColumnID -1, empty Header and List, width 50, not read-only and
    /// the String type.
    /// </summary>
    public class GridColumn
    {

        private ReportFlexGrid.ColumnType _DataType;
        private bool _Readonly;

        public int ColumnID { get { return _ColumnID; } set { _ColumnID = value; } }
        public ReportFlexGrid.ColumnType DataType { get { return _DataType; } set { _DataType = value; } }
        public bool Readonly { get { return _Readonly; } set { _Readonly = value; } }
        public string Header { get { return _Header; } set { _Header = value; } }
        /// <summary>
        /// The grid's ComboList text, used only by String and TypedData columns.
        /// </summary>
        public string List { get { return _List; } set { _List = value; } }
        public int Width { get { return _Width; } set { _Width = value; } }

        int _ColumnID = -1;
        string _Header = "";
        string _List = "";
        private int _Width = 50;

        public GridColumn() { }
        /// <summary>
        /// Leaves Width at its default of 50.
        /// </summary>
        public GridColumn(int columnID, bool readOnly, string header, ReportFlexGrid.ColumnType dataType, string list)
        {
            _ColumnID = columnID;
            this.Readonly = readOnly;
            this.Header = header;
            this.DataType = dataType;
            _List = list;
        }
        public GridColumn(int columnID, bool readOnly, string header, ReportFlexGrid.ColumnType dataType, string list, int width)
        {
            _ColumnID = columnID;
            this.Readonly = readOnly;
            this.Header = header;
            this.DataType = dataType;
            _List = list;
            _Width = width;
        }
    }

    /// <summary>
    /// Carries the change flag and grid change type sent with GridDataChanged; both values are
    /// fixed when it is constructed.
    /// </summary>
    public class GridCellChangedEventArgs : EventArgs
    {
        private bool _hasChanges;
        private GridChangedTypeEnum _gridChangedEventType;

        public bool HasChanges { get { return _hasChanges; } }
        public GridChangedTypeEnum GridChangedEventType { get { return _gridChangedEventType; } }

        public GridCellChangedEventArgs(bool hasChanges, GridChangedTypeEnum gridChangeType)
        {
            _hasChanges = hasChanges;
            _gridChangedEventType = gridChangeType;
        }
    }
}
