/*
 * A data-view grid built on C1FlexGrid that holds display settings, owned helper components and
 * the steps for starting a new view. The constructor first sets defaults that hold in every mode,
 * then creates and wires the editor, tooltip, print handlers, note manager and legend form only at
 * runtime and only when asked to. Nearly all properties read and write their backing fields
 * directly, with no checks and no change notification. StartNewDataView computes and stores the
 * date range, tells the host through grid_SetDates, and then builds an unbound grid. If building
 * fails it disposes the grid and raises grid_CloseWindow, and Dispose releases whichever owned
 * components were created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO.Compression;
using System.Speech.Synthesis;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1Input;
using Microsoft.Win32;
using ListLabel = combit.ListLabel20;

namespace ZendeLia
{
    public partial class ZendeLiaDataGrid : C1.Win.C1FlexGrid.C1FlexGrid, INotifyPropertyChanged, IDisposable
    {
        #region " CONSTRUCTORS "

        /// <summary>
        /// Passes true, so a grid created without arguments (including one placed by the forms
        /// designer) gets the full runtime setup.
        /// </summary>
        public ZendeLiaDataGrid() : this(true) { }

        /// <summary>
        /// Fields needed in every mode are set first, unconditionally. Runtime-only objects are
        /// created afterwards under the design-time guard, so at design time _printProperties,
        /// _numericEditor, _noteManager and _frmLegend stay null. Passing false skips the editor,
        /// tooltip, print and legend setup but still empties the grid at runtime.
        /// </summary>
        public ZendeLiaDataGrid(bool Initialize)
        {
            _twoLetterWords = new string[] {"in", "no", "on", "to", "up"};
            // Extra width, in pixels, that StartNewDataView passes to AutoSizeCol for column 0, so
            // the first column ends up 25 pixels wider than its measured content.
            _colSizeExtra = 25;
            _groupHeaders = new List<string>();
            _dvColumns = new DataViewColumns();
            _initialize = true;
            BusyProgressBar = new ProgressBar();
            _toolTip = new ToolTip();
            // Both indexes start at -1, a value outside any valid row or column index.
            _resizeIndex = -1;
            _dragIndex = -1;
            _dataLockDate = TypedDate.Blank;
            _undoRedo = new DVUndoRedo();
            _lastFindForward = true;
            _lastFindCurrent = true;
            _speechSynth = new SpeechSynthesizer();
            _legendRect = Rectangle.Empty;
            _dragStartPoint = Point.Empty;

            // Data view properties
            _readVoiceType = VoiceGender.Female;
            _readSpeed = PromptRate.Slow;
            _dvID = -1;
            _dvType = DataViewType.Daily;
            _dvDisplayRangeIndex = 2;
            _dvStartOffset = DVStartupOffset.CurrentPeriod;
            // Taken from the culture current when the control is constructed, so it is Sunday
            // under en-US and Monday under many European cultures; it does not follow later
            // culture changes.
            _firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            _rowStriping = true;
            _periods = 24;
            // The range starts empty; StartNewDataView fills both fields with strings produced by
            // DateTimeEx.ToYYYYMMDDHHMM.
            _startDate = "";
            _endDate = "";
            _showDVName = true;
            _showDVType = true;
            _showDateRange = true;
            _infoCellFontColor = Color.Black;
            _groupHeaderHeight = 20;
            _groupHeaderForeColor = Color.Black;
            _dateColumnWidth = 100;
            _captionHeight = 50;
            _captionForeColor = Color.Black;
            _dateFormat = "d";
            _dateForeColor = Color.Black;
            _rowHeight = -1;
            _dataForeColor = Color.Black;
            _overLimitForeColor = Color.Red;
            _quickNoteForeColor = Color.Red;
            _showSum = true;
            _showAvg = true;
            _showMax = true;
            _showMin = true;
            _showCount = true;
            _showGMean = true;
            _showStdDev = true;

            _initialize = Initialize;

            // The forms designer reports Designtime, and in that case nothing below runs, so the
            // designer never creates print, editor or legend objects or clears the grid's rows and
            // columns.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _printProperties = new DVPrintProperties();

                if (Initialize)
                {
                    // Double buffering draws into an off-screen buffer first, which avoids flicker
                    // while the grid repaints.
                    DoubleBuffer = true;

                    // With a range of 0 to 100 and a step of 1, each PerformStep call advances the
                    // bar by one percent.
                    BusyProgressBar.Value = 0;
                    BusyProgressBar.Maximum = 100;
                    BusyProgressBar.Step = 1;

                    // An InitialDelay of 0 shows a tip as soon as the pointer rests, ReshowDelay
                    // waits 200 ms between tips, and with ShowAlways false tips appear only while
                    // the owning form is active.
                    _toolTip.Active = true;
                    _toolTip.InitialDelay = 0;
                    _toolTip.IsBalloon = false;
                    _toolTip.ReshowDelay = 200;
                    _toolTip.ShowAlways = false;
                    _toolTip.UseAnimation = false;
                    _toolTip.UseFading = true;

                    // The numeric editor works with double values and shows no up-down or
                    // drop-down buttons. UseColumnStyles makes it use the column's formatting,
                    // AcceptsEscape lets it handle Escape, and with AcceptsTab false it does not
                    // consume Tab. Its drop-down and key-preview events are routed to handlers in
                    // this class.
                    _numericEditor = new C1NumericEdit();
                    _numericEditor.AcceptsEscape = true;
                    _numericEditor.AcceptsTab = false;
                    _numericEditor.DataType = typeof (double);
                    _numericEditor.FormatType = FormatTypeEnum.GeneralNumber;
                    _numericEditor.ShowUpDownButtons = false;
                    _numericEditor.UseColumnStyles = true;
                    _numericEditor.VisibleButtons = DropDownControlButtonFlags.None;
                    _numericEditor.VisualStyle = VisualStyle;
                    _numericEditor.BeforeDropDownOpen += _numericEditor_BeforeDropDownOpen;
                    _numericEditor.DropDownOpened += _numericEditor_DropDownOpened;
                    _numericEditor.DropDownClosed += _numericEditor_DropDownClosed;
                    _numericEditor.PreviewKeyDown += _numericEditor_PreviewKeyDown;

                    // The document name is what a print queue lists for the job. The three
                    // handlers are attached once here, so each Print call on this document runs
                    // BeginPrint, then PrintPage once per page, then EndPrint on this grid.
                    _printProperties.Document.DocumentName = "Operator10® DataView";
                    _printProperties.Document.BeginPrint += PrintDocument_BeginPrint;
                    _printProperties.Document.PrintPage += PrintDocument_PrintPage;
                    _printProperties.Document.EndPrint += PrintDocument_EndPrint;

                    // The note manager and the legend form are both given this grid; the legend
                    // form is later disposed by Dispose.
                    _noteManager = new ZendeLiaDataGridNoteManager(this);
                    _frmLegend = new frmLegend(this);
                }

                // Clearing both counts removes any default rows and columns the base grid starts
                // with, so the grid stays empty until ConstructGrid builds it. This also runs when
                // Initialize is false.
                Cols.Count = 0;
                Rows.Count = 0;
            }
        }

        /// <summary>
        /// Owned components are released only when disposing is true, meaning a Dispose call rather
        /// than finalization. Every release is null-checked because design-time mode or Initialize
        /// false can leave the print properties, numeric editor and legend form unset.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_speechSynth != null) _speechSynth.Dispose();
                if (_printProperties != null) _printProperties.Dispose();
                if (_numericEditor != null) _numericEditor.Dispose();
                if (BusyProgressBar != null) BusyProgressBar.Dispose();
                if (_toolTip != null) _toolTip.Dispose();
                if (_frmLegend != null) _frmLegend.Dispose();
            }

            // The base grid is disposed last, after the components this class created have been
            // released.
            base.Dispose(disposing);
        }

        #endregion

        #region " EVENTS "

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Events carry the grid_ prefix and are raised to the host form. StartNewDataView raises
        /// grid_SetDates with the new range and raises grid_CloseWindow when building the grid
        /// fails.
        /// </summary>
        public event EventHandler<RangeSelectionEventArgs> grid_SelectionChanged;
        public event EventHandler<RangeSelectionEventArgs> grid_MouseUp;
        public event EventHandler<DataGridEventArgs> grid_ShowProperties;
        /// <summary>
        /// Its DataGridEventArgs wraps an object array holding the start DateTime at index 0 and
        /// the end DateTime at index 1.
        /// </summary>
        public event EventHandler<DataGridEventArgs> grid_SetDates;
        public event EventHandler<DataGridEventArgs> grid_SetDisplayRange;
        public event EventHandler<DataGridEventArgs> grid_SetIntermittent;
        public event EventHandler<DataGridEventArgs> grid_RenameDV;
        public event EventHandler<DataGridEventArgs> grid_UpdateStatusStripIndicators;
        public event EventHandler<DataGridEventArgs> grid_UpdateUndoRedoButtons;
        public event EventHandler<DataGridEventArgs> grid_EditColumnHeader;
        public event EventHandler<DataGridEventArgs> grid_FindValue;
        public event EventHandler<DataGridEventArgs> grid_CloseWindow;

        #endregion

        #region " PROPERTIES "

        /// <summary>
        /// Read-only from outside; LastDataEntryCell reads it to decide whether data runs along
        /// rows or along columns.
        /// </summary>
        public GridOrientation Orientation
        {
            get { return _orientation; }
        }

        public string FacDir
        {
            get { return _facDir; }
            set { _facDir = value; }
        }

        public DVPrintProperties PrintProperties
        {
            get { return _printProperties; }
        }

        public List<string> GroupHeaders
        {
            get { return _groupHeaders; }
            set { _groupHeaders = value; }
        }

        public DataViewColumns DVColumns
        {
            get { return _dvColumns; }
            set { _dvColumns = value; }
        }

        public List<TypedDataArray> DataList
        {
            get { return _dataList; }
            set { _dataList = value; }
        }

        public bool ChangingRangeType
        {
            get { return _changingRangeType; }
            set { _changingRangeType = value; }
        }

        public bool CellZoom
        {
            get { return _cellZoom; }
            set { _cellZoom = value; }
        }

        /// <summary>
        /// In Normal orientation the row is CountDataRows() plus Rows.Fixed minus 1, and the column
        /// is the last one. For example, with 3 fixed rows and 24 data rows the result is row 26,
        /// the last of rows 3 to 26. Inverted swaps the axes: the row is the last row, and the
        /// column is CountDataRows() plus Cols.Fixed minus 1. With zero data rows the index falls
        /// on the last fixed row or column.
        /// </summary>
        public DataGridCell LastDataEntryCell
        {
            get
            {
                int row = _orientation == GridOrientation.Inverted ? Rows.Count - 1 : CountDataRows() + (Rows.Fixed - 1);
                int col = _orientation == GridOrientation.Inverted ? CountDataRows() + (Cols.Fixed - 1) : Cols.Count - 1;
                return new DataGridCell(row, col);
            }
        }

        /// <summary>
        /// CellRange.IsValid is false when the selection's indexes lie outside the grid, as on an
        /// empty grid, so this is false there.
        /// </summary>
        public bool HasSelection
        {
            get { return this.Selection.IsValid; }
        }

        /// <summary>
        /// A plain flag that nothing here checks; StartNewDataView marks a new view dirty through
        /// SetDirty(true).
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        #endregion

        #region " DATA VIEW PROPS "

        public int DataViewID
        {
            get { return _dvID; }
            set { _dvID = value; }
        }

        public string DataViewName
        {
            get { return _dvName; }
            set { _dvName = value; }
        }

        /// <summary>
        /// DefaultValue attributes only tell the designer which values to leave out of generated
        /// code and what Reset restores. The actual starting values come from the constructor, and
        /// they differ from the attribute on some properties, such as the display range index and
        /// the first day of the week.
        /// </summary>
        [DefaultValue(typeof(DataViewType), "Daily")]
        public DataViewType DataViewType
        {
            get { return _dvType; }
            set { _dvType = value; }
        }

        [DefaultValue(0)]
        public int DVDisplayRangeIndex
        {
            get { return _dvDisplayRangeIndex; }
            set { _dvDisplayRangeIndex = value; }
        }

        [DefaultValue(0)]
        public DVStartupOffset DVStartOffset
        {
            get { return _dvStartOffset; }
            set { _dvStartOffset = value; }
        }

        [DefaultValue(DayOfWeek.Sunday)]
        public DayOfWeek FirstDayOfWeek
        {
            get { return _firstDayOfWeek; }
            set { _firstDayOfWeek = value; }
        }

        [DefaultValue(false)]
        public bool Protected
        {
            get { return _protected; }
            set { _protected = value; }
        }

        [DefaultValue(false)]
        public bool Intermittent
        {
            get { return _intermittent; }
            set { _intermittent = value; }
        }

        [DefaultValue(false)]
        public bool Inverted
        {
            get { return _inverted; }
            set { _inverted = value; }
        }

        [DefaultValue(true)]
        public bool RowStriping
        {
            get { return _rowStriping; }
            set { _rowStriping = value; }
        }

        [DefaultValue(false)]
        public bool FullColorColor
        {
            get { return _fullColumnColor; }
            set { _fullColumnColor = value; }
        }

        [DefaultValue(24)]
        public int Periods
        {
            get { return _periods; }
            set { _periods = value; }
        }

        /// <summary>
        /// Hidden keeps the range out of designer-generated code; the value is set at runtime in
        /// the DateTimeEx.ToYYYYMMDDHHMM form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        #endregion

        #region " GRID CAPTION "

        [DefaultValue(true)]
        public bool ShowDVName
        {
            get { return _showDVName; }
            set { _showDVName = value; }
        }

        [DefaultValue(true)]
        public bool ShowDVType
        {
            get { return _showDVType; }
            set { _showDVType = value; }
        }

        [DefaultValue(true)]
        public bool ShowDateRange
        {
            get { return _showDateRange; }
            set { _showDateRange = value; }
        }

        [DefaultValue(false)]
        public bool ShowInfoCellLabel
        {
            get { return _showInfoCellLabel; }
            set { _showInfoCellLabel = value; }
        }

        [DefaultValue(null)]
        public string InfoCellLabel
        {
            get { return _infoCellLabel; }
            set { _infoCellLabel = value; }
        }

        [DefaultValue(null)]
        public Font InfoCellFont
        {
            get { return _infoCellFont; }
            set { _infoCellFont = value; }
        }

        public Color InfoCellFontColor
        {
            get { return _infoCellFontColor; }
            set { _infoCellFontColor = value; }
        }

        #endregion

        #region " GROUP HEADER PROPS "

        [DefaultValue(20)]
        public int GroupHeaderHeight
        {
            get { return _groupHeaderHeight; }
            set { _groupHeaderHeight = value; }
        }

        [DefaultValue(null)]
        public Font GroupHeaderFont
        {
            get { return _groupHeaderFont; }
            set { _groupHeaderFont = value; }
        }

        public Color GroupHeaderForeColor
        {
            get { return _groupHeaderForeColor; }
            set { _groupHeaderForeColor = value; }
        }

        #endregion

        #region " COLUMN HEADER PROPS "

        [DefaultValue(100)]
        public int DateColumnWidth
        {
            get { return _dateColumnWidth; }
            set { _dateColumnWidth = value; }
        }

        [DefaultValue(50)]
        public int CaptionHeight
        {
            get { return _captionHeight; }
            set { _captionHeight = value; }
        }

        [DefaultValue(null)]
        public Font CaptionFont
        {
            get { return _captionFont; }
            set { _captionFont = value; }
        }

        public Color CaptionForeColor
        {
            get { return _captionForeColor; }
            set { _captionForeColor = value; }
        }

        #endregion

        #region " DATA CELL PROPS "

        [DefaultValue("d")]
        public string DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }

        [DefaultValue(null)]
        public Font DateFont
        {
            get { return _dateFont; }
            set { _dateFont = value; }
        }

        public Color DateForeColor
        {
            get { return _dateForeColor; }
            set { _dateForeColor = value; }
        }

        [DefaultValue(-1)]
        public int RowHeight
        {
            get { return _rowHeight; }
            set { _rowHeight = value; }
        }

        [DefaultValue(false)]
        public bool HideColumnIcons
        {
            get { return _hideColumnIcons; }
            set { _hideColumnIcons = value; }
        }

        [DefaultValue(null)]
        public Font DataFont
        {
            get { return _dataFont; }
            set { _dataFont = value; }
        }

        public Color DataForeColor
        {
            get { return _dataForeColor; }
            set { _dataForeColor = value; }
        }

        public Color OverLimitForeColor
        {
            get { return _overLimitForeColor; }
            set { _overLimitForeColor = value; }
        }

        public bool HideLimitCellIcon
        {
            get { return _hideLimitCellIcon; }
            set { _hideLimitCellIcon = value; }
        }

        public Color QuickNoteForeColor
        {
            get { return _quickNoteForeColor; }
            set { _quickNoteForeColor = value; }
        }

        public bool HideQuickNoteCellIcon
        {
            get { return _hideDataNoteCellIcon; }
            set { _hideDataNoteCellIcon = value; }
        }

        [DefaultValue(true)]
        public bool ShowSum
        {
            get { return _showSum; }
            set { _showSum = value; }
        }

        [DefaultValue(true)]
        public bool ShowAvg
        {
            get { return _showAvg; }
            set { _showAvg = value; }
        }

        [DefaultValue(true)]
        public bool ShowMax
        {
            get { return _showMax; }
            set { _showMax = value; }
        }

        [DefaultValue(true)]
        public bool ShowMin
        {
            get { return _showMin; }
            set { _showMin = value; }
        }

        [DefaultValue(true)]
        public bool ShowCount
        {
            get { return _showCount; }
            set { _showCount = value; }
        }

        [DefaultValue(true)]
        public bool ShowGMean
        {
            get { return _showGMean; }
            set { _showGMean = value; }
        }

        [DefaultValue(true)]
        public bool ShowStdDev
        {
            get { return _showStdDev; }
            set { _showStdDev = value; }
        }

        #endregion

        #region " FIELDS "

        private GridOrientation _orientation;
        private readonly string[] _twoLetterWords;
        private readonly int _colSizeExtra;

        private string _facDir;
        private DVPrintProperties _printProperties;

        private List<string> _groupHeaders;
        private DataViewColumns _dvColumns;

        private List<TypedDataArray> _dataList;

        private bool _changingRangeType;
        private bool _cellZoom;

        private bool _initialize;
        private int BusyCount;
        private ProgressBar BusyProgressBar;
        private ToolTip _toolTip;

        private int _resizeIndex;
        private bool _resizingRow;

        private int _dragIndex;
        private bool _isDragging;
        private int _startPos;

        private bool _triggerEquals;
        private C1NumericEdit _numericEditor;

        private ZendeLiaDataGridNoteManager _noteManager;

        /// <summary>
        /// Stores the value of the cell being edited.
        /// </summary>
        private TypedData _currentEditValue;
        private bool _usingGroupHeader;
        private TypedDate _dataLockDate;

        private DVUndoRedo _undoRedo;
        private object _undoValue;

        private string _lastFindValue;
        private bool _lastFindForward;
        private bool _lastFindColumn;
        private bool _lastFindCurrent;

        private PrintDocumentGridRenderer _gridRenderer;
        private int _currentPage;

        private SpeechSynthesizer _speechSynth;

        private frmLegend _frmLegend;

        private Rectangle _legendRect;

        private bool _showLegend;
        private bool _showAllHourly;
        private Point _dragStartPoint;
        private bool _previewing;
        private bool _readColumnHeaders;
        private bool _readDates;
        private bool _readBlanks;
        private VoiceGender _readVoiceType;
        private PromptRate _readSpeed;

        #endregion

        private bool _isDirty;
        private int _dvID;
        private string _dvName;
        private DataViewType _dvType;
        private int _dvDisplayRangeIndex;
        private DVStartupOffset _dvStartOffset;
        private DayOfWeek _firstDayOfWeek;
        private bool _protected;
        private bool _intermittent;
        private bool _inverted;
        private bool _rowStriping;
        private bool _fullColumnColor;
        private int _periods;
        private string _startDate;
        private string _endDate;

        private bool _showDVName;
        private bool _showDVType;
        private bool _showDateRange;
        private bool _showInfoCellLabel;
        private string _infoCellLabel;
        private Font _infoCellFont;
        private Color _infoCellFontColor;

        private int _groupHeaderHeight;
        private Font _groupHeaderFont;
        private Color _groupHeaderForeColor;

        private int _dateColumnWidth;
        private int _captionHeight;
        private Font _captionFont;
        private Color _captionForeColor;

        private string _dateFormat;
        private Font _dateFont;
        private Color _dateForeColor;
        private int _rowHeight;
        private bool _hideColumnIcons;

        private Font _dataFont;
        private Color _dataForeColor;
        private Color _overLimitForeColor;
        private bool _hideLimitCellIcon;
        private Color _quickNoteForeColor;
        private bool _hideDataNoteCellIcon;

        private bool _showSum;
        private bool _showAvg;
        private bool _showMax;
        private bool _showMin;
        private bool _showCount;
        private bool _showGMean;
        private bool _showStdDev;

        /// <summary>
        /// The type is stored before any other step, so every later call in this method sees the
        /// new type through the field. It returns true once the grid is built. On false the grid
        /// has already been disposed and the host has been asked to close its window, so the caller
        /// must not keep using it.
        /// </summary>
        public bool StartNewDataView(DataViewType dvType)
        {
            _dvType = dvType;

            // Get the start and end date
            DateTime startDate, endDate;
            // Passing true asks GetDateRange for the range of a new view; it returns both ends
            // through out parameters.
            GetDateRange(true, out startDate, out endDate);
            // The range is kept as strings for the StartDate and EndDate properties, while the
            // event below passes the original DateTime values.
            _startDate = DateTimeEx.ToYYYYMMDDHHMM(startDate);
            _endDate = DateTimeEx.ToYYYYMMDDHHMM(endDate);
            grid_SetDates?.Invoke(this, new DataGridEventArgs(new object[] { startDate, endDate }));

            // The busy display is switched on before the grid is built and switched off only in
            // the success branch.
            ShowBusy(true);

            // Construct grid with no data source (not bound)
            if (this.ConstructGrid(true, null))
            {
                // The info-cell caption for column 0 is always built for Normal orientation here,
                // whatever the Inverted setting.
                AutoSizeCol(0, _colSizeExtra);
                _dvColumns[0].Caption = GetInfoCellText(GridOrientation.Normal);
                ShowBusy(false);
                // A newly started view counts as unsaved.
                SetDirty(true);
            }
            else
            {
                // Disposing releases the owned components and the base grid before the host hears
                // about the failure, so any handler of grid_CloseWindow receives a grid that is
                // already disposed.
                Dispose(true);
                grid_CloseWindow?.Invoke(this, new DataGridEventArgs());
                return false;
            }

            return true;
        }
    }
}
