/*
 * Extends the C1 TrueDBGrid with a selection model, filter-bar filtering, multi-field sorting,
 * grouping, saved layouts and filters, context menus, owner-drawn cell buttons, background
 * refresh, CSV export and paged printing, all over a BindingSource. Code that may change the
 * selection only sets suggestSelectionChanged. DoSelectionChanged later rebuilds prevSelectedRows
 * and prevSelectedRowIDs from SelectedRows and raises SelectionChanged, and painting, property
 * getters and commands call it first. OnFilter turns every column's FilterText into one
 * BindingSource.Filter, and ApplySort builds BindingSource.Sort; each then restores a selection.
 * RefreshBegin runs RefreshFetchData on a worker guarded by a static semaphore while ShowBusy
 * hides the grid.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using C1.Win.C1TrueDBGrid;
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms.VisualStyles;
using combit.ListLabel20;
using System.Drawing.Drawing2D;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Part of the state lives in fields of this class: flags, the cached selection and menus.
    /// Button types live in the bound DataTable's column ExtendedProperties, so the instance
    /// helpers for button types need a BindingSource over a DataTable.
    /// </summary>
    public class ZendeLiaGrid : C1.Win.C1TrueDBGrid.C1TrueDBGrid
    {
        #region Variables

        //Context menus
        ContextMenuStrip ColumnMenu = new ContextMenuStrip();
        /// <summary>
        /// Shared by every right-click context. OnMouseDown clears and refills its items before
        /// each show, and for header clicks its Tag carries the display column index that the
        /// freeze and hide handlers read.
        /// </summary>
        ContextMenuStrip RightClickMenu = new ContextMenuStrip();
        /// <summary>
        /// Menu items are created once in the constructor and keyed by name, so the same objects
        /// are reused in every right-click menu. Their Text and Enabled state are adjusted just
        /// before each show.
        /// </summary>
        Dictionary<string, ToolStripMenuItem> MenuItems = new Dictionary<string, ToolStripMenuItem>();

        /// <summary>
        /// When false, OnKeyDown swallows every key outside cell editing instead of running
        /// shortcuts. The Enter/Tab wrap in the last cell is checked before this flag and still
        /// applies.
        /// </summary>
        public bool ProcessKeyboardOptions { get; set; } = true;

        //Recent Filters
        Dictionary<string, List<string>> RecentFilters = new Dictionary<string, List<string>>();

        //Row selections and image variables
        int recentGridSelection = -1; //set to -1 to refresh selection
        /// <summary>
        /// Cached selection as DataRowViews, paired index for index with prevSelectedRowIDs, which
        /// holds the matching grid row numbers. DoSelectionChanged replaces both lists with new
        /// ones only when the set of selected items differs.
        /// </summary>
        ArrayList prevSelectedRows = new ArrayList();
        ArrayList prevSelectedRowIDs = new ArrayList();
        /// <summary>
        /// When non-negative, OnRowColChange moves Row back to this value once and then resets it
        /// to -1.
        /// </summary>
        int RowAfterColUpdate = -1;
        /// <summary>
        /// Dirty flag of the lazy selection model. It is set wherever the selection may have
        /// changed and cleared by DoSelectionChanged before it recomputes. ZendeLia_Dirty exposes
        /// it.
        /// </summary>
        bool suggestSelectionChanged = true;

        /// <summary>
        /// Enables Ctrl toggling, Shift ranges and drag-through selection. It also chooses between
        /// the multi and single forms of the count text.
        /// </summary>
        bool _multiSelect = true;

        /// <summary>
        /// Set while filter texts are changed in bulk, so that OnFilter returns at once. After
        /// clearing it, the callers reassign one column's FilterText to itself to trigger a single
        /// rebuild.
        /// </summary>
        bool blockFilter = false;
        /// <summary>
        /// Guards OnAfterColEdit so that UpdateData is not entered again while it is already
        /// running.
        /// </summary>
        bool blockUpdateData = false;
        /// <summary>
        /// True while ZendeLia_OnButtonClick handlers run from OnButtonClick, so that a mouse-down
        /// raised meanwhile does not arm drag-through.
        /// </summary>
        bool blockDuringButtonClick = false;
        /// <summary>
        /// Set by OnMouseDown when the press lands on the current cell of an owner-drawn column.
        /// OnButtonClick then accepts a right-docked button click on an unlocked cell outside the
        /// filter bar, even without IncludeButton or ButtonAlways.
        /// </summary>
        public bool AllowButtonClick = false;

        /// <summary>
        /// Heading arrows drawn in the constructor. ApplySort puts one of them on the first sorted
        /// column that is not grouped, and GetPreferredColumnWidth reserves room for it.
        /// </summary>
        Bitmap imageAscending;
        Bitmap imageDescending;

        //Mouse tracking variables
        int DragThroughRow = -1;
        /// <summary>
        /// Row under the cursor, recorded at the end of OnMouseDown. OnMouseUp compares it with
        /// DragThroughRow to correct for rows that scrolled while the button was down.
        /// </summary>
        int mouseDownFinalRow = -1;
        /// <summary>
        /// Cell whose button was last drawn in the hot state. OnMouseMove invalidates that cell and
        /// resets both fields to -1, so the button repaints normally once the mouse has left it.
        /// </summary>
        int HotCol = -1;
        int HotRow = -1;
        /// <summary>
        /// Scrolls the grid while a drag-through selection is held above or below the data area.
        /// Its Tag carries the signed number of rows to scroll per tick.
        /// </summary>
        System.Windows.Forms.Timer ScrollTimer = new System.Windows.Forms.Timer();

        //Sorting, filtering & data refresh variables
        static Semaphore _semaphore = new Semaphore(1, 1);
        /// <summary>
        /// Nesting count for ShowBusy. The progress bar appears when the count goes from 0 to 1 and
        /// is removed when it returns to 0.
        /// </summary>
        int busyCount = 0;
        ProgressBar busyProgressBar = new ProgressBar();
        /// <summary>
        /// Runs RefreshWork_DoWork. The static _semaphore, shared by every grid instance,
        /// serialises access to refreshAbort, _RefreshUseResult and refreshArgument between the
        /// calling thread and this worker.
        /// </summary>
        BackgroundWorker refreshWork = new BackgroundWorker();
        /// <summary>
        /// When true, RefreshBegin starts no worker, the fetch loop stops at its next test, and the
        /// completed handler does not restart it.
        /// </summary>
        bool refreshAbort = false;
        /// <summary>
        /// Latest argument given to RefreshBegin. Each pass of the fetch loop reads it, so a newer
        /// call replaces it for the next pass.
        /// </summary>
        object refreshArgument = null;
        /// <summary>
        /// Created in On_Init with zero delays. OnMouseHover sets its text for truncated or rounded
        /// cells, and OnMouseDown removes it.
        /// </summary>
        ToolTip tt = null;
        /// <summary>
        /// Cell that the tooltip refers to, updated by OnMouseMove. A value of -1 outside the data
        /// area stops OnMouseHover from showing anything.
        /// </summary>
        int ttRow = -1;
        int ttCol = -1;
        /// <summary>
        /// Row IDs saved by RefreshBegin and added back to SelectedRows after the refresh's busy
        /// period ends.
        /// </summary>
        ArrayList _selectedRows = null;
        /// <summary>
        /// Pending DataView change requested by the LayoutParameters setter. OnPaint applies it
        /// once and then resets it to DoNotSet.
        /// </summary>
        selDataViewEnum selDataview = selDataViewEnum.DoNotSet;
        enum selDataViewEnum { DoNotSet, setToGroupBy, setToNormal }

        //Grid variables
        string _ID = null;
        /// <summary>
        /// Column definition lines, replaced by SetColumnProperties and by the layout editor in
        /// ResetGridLayout, and exposed through ZendeLia_Columns.
        /// </summary>
        private List<string> _Columns = new List<string>();
        /// <summary>
        /// Optional. It supplies the print subtitle and the text and FacName of the export audit
        /// entry, and each use checks it for null.
        /// </summary>
        public dataBaseClass DataClass = null;
        /// <summary>
        /// Optional navigator. OnPaint and the LayoutParameters path keep its Grouping button's
        /// Checked state in step with the DataView, and Grouping_Click reads its Items.
        /// </summary>
        public ZendeLiaBindingNavigator AttachedNavigator = null;
        /// <summary>
        /// Second grid printed under each row. It adds detail page layouts to a print job, and font
        /// fitting for it uses half an inch less width.
        /// </summary>
        public ZendeLiaGrid PrintDetail = null;
        DataSet _printDataSet = null;
        /// <summary>
        /// When true and the BindingSource has no sort, OnDataSourceChanged applies the default
        /// sort.
        /// </summary>
        bool _InitialSort = true;
        bool _shadeUneditableCol = true;
        bool _singleSelect = false;
        /// <summary>
        /// Set true when a fetch pass starts with the current argument, and cleared by RefreshBegin
        /// to ask for another pass.
        /// </summary>
        bool _RefreshUseResult = false;
        /// <summary>
        /// Permission flags. Grid_SelectionEdit checks _AddRows and _EditRows before opening the
        /// editor, and Delete_Click checks _removeRows.
        /// </summary>
        bool _AddRows = true;
        bool _removeRows = true;
        bool _EditRows = true;
        /// <summary>
        /// Master switch for the selection model. When false, DoSelectionChanged, Select and the
        /// mouse handlers leave SelectedRows alone, and the dirty flag is kept clear.
        /// </summary>
        bool _allowSelection = true;
        /// <summary>
        /// When false, Delete_Click goes on to the remove prompt even when nothing is selected.
        /// </summary>
        bool _allowDisableDeleteButton = true;
        bool _allowDisableEditButton = true;
        /// <summary>
        /// When false, ApplySort changes nothing and only reassigns the current Sort to itself.
        /// </summary>
        bool _allowsort = true;
        /// <summary>
        /// Maximum number of fields in a sort built by ApplySort or by the default-sort fallback.
        /// For example, with 3 and a previous sort of A,B,C, clicking D gives D,A,B.
        /// </summary>
        int _sortDepth = 3;
        /// <summary>
        /// Navigator count text, rebuilt by DoSelectionChanged from the resource format strings.
        /// </summary>
        string _CountItem = String.Empty;
        /// <summary>
        /// Second BindingSource over the same data and member as the grid's. DoSelectionChanged
        /// positions it on the current row for a single selection and suspends its binding for
        /// several, so controls bound to it follow one record only.
        /// </summary>
        BindingSource _SelectedBindingSource = new BindingSource();
        C1DisplayColumn _customSortCol = null;

        /// <summary>
        /// Gates the column-header right-click menu in OnMouseDown.
        /// </summary>
        bool _allowColumnRightClickMenu = true;

        #region ContextMenu Parameters / Variables
        /// <summary>
        /// Option to use column header right click to show context menu
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool AllowColumnRightClickMenu
        {
            get
            {
                return _allowColumnRightClickMenu;
            }
            set
            {
                _allowColumnRightClickMenu = value;
            }
        }
        #endregion

        #region Grid Parameters

        /// <summary>
        /// Grid identifier used for resources and user settings
        /// </summary>
        public string ZendeLia_ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Data set used for printing
        /// </summary>
        public DataSet PrintDataSet
        {
            get { return _printDataSet; }
            set { _printDataSet = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<string> ZendeLia_Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_InitialSort
        {
            get { return _InitialSort; }
            set { _InitialSort = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_ShadeUneditableCol
        {
            get { return _shadeUneditableCol; }
            set { _shadeUneditableCol = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowMultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ZendeLia_SingleSelectWithinMulti
        {
            get { return _singleSelect; }
            set { _singleSelect = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowAddRows
        {
            get { return _AddRows; }
            set { _AddRows = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowRemoveRows
        {
            get { return _removeRows; }
            set { _removeRows = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowEditRows
        {
            get { return _EditRows; }
            set { _EditRows = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowSelection
        {
            get { return _allowSelection; }
            set { _allowSelection = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowDisableDeleteButton
        {
            get { return _allowDisableDeleteButton; }
            set { _allowDisableDeleteButton = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowDisableEditButton
        {
            get { return _allowDisableEditButton; }
            set { _allowDisableEditButton = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ZendeLia_AllowSort
        {
            get { return _allowsort; }
            set { _allowsort = value; }
        }

        [System.ComponentModel.DefaultValue(3)]
        public int ZendeLia_SortDepth
        {
            get { return _sortDepth; }
            set { _sortDepth = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string ZendeLia_CountItem
        {
            get { return _CountItem; }
            set { _CountItem = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ZendeLia_RefreshUseResult
        {
            get { return _RefreshUseResult; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ZendeLia_Dirty
        {
            // Reads and writes the dirty flag. Setting it to true makes the next selection read
            // recompute from SelectedRows.
            get { return suggestSelectionChanged; }
            set { suggestSelectionChanged = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ArrayList ZendeLia_SelectedRows
        {
            get
            {
                // Pending changes are resolved first. The list returned is the cache object
                // itself, which DoSelectionChanged replaces with a new list when the selection
                // changes.
                DoSelectionChanged();
                return prevSelectedRows;
            }
            set
            {
                prevSelectedRows = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DataRowView ZendeLia_SingleCurrentSelectedRow
        {
            get
            {
                DoSelectionChanged();
                // Null unless exactly one row is selected and it is the BindingSource's current
                // item. When Position is negative the conditional yields false without touching
                // Current.
                if (prevSelectedRows.Count != 1 || !(ZendeLia_BindingSource.Position >= 0 ? prevSelectedRows[0].Equals(ZendeLia_BindingSource.Current) : false))
                {
                    return null;
                }
                return (DataRowView)prevSelectedRows[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ZendeLia_SingleCurrentSelectedRowID
        {
            get
            {
                DoSelectionChanged();
                // Returns -1 under the same rule as ZendeLia_SingleCurrentSelectedRow.
                if (prevSelectedRows.Count != 1 || !(ZendeLia_BindingSource.Position >= 0 ? prevSelectedRows[0].Equals(ZendeLia_BindingSource.Current) : false))
                {
                    return -1;
                }
                // The ID is the grid row number stored next to the DataRowView when the cache was
                // built.
                return (int)prevSelectedRowIDs[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ArrayList ZendeLia_SelectedRowIDs
        {
            get
            {
                DoSelectionChanged();
                return prevSelectedRowIDs;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public BindingSource ZendeLia_BindingSource
        {
            get
            {
                // Null whenever DataSource is anything other than a BindingSource, so callers that
                // dereference it depend on the constructor's default BindingSource having been
                // kept.
                if (!(DataSource is BindingSource)) return null;
                return (BindingSource)DataSource;
            }
            set
            {
                DataSource = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BindingSource ZendeLia_SelectedBindingSource
        {
            get { return _SelectedBindingSource; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ZendeLia_AllowRefreshContent
        {
            // True only when a handler is attached. F5 and RefreshContent do nothing without one.
            get { return OnRefreshContent != null; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public C1DisplayColumn ZendeLia_CustomSortColumn
        {
            get { return _customSortCol; }
            set { _customSortCol = value; }
        }

        #endregion

        #region Layout Parameters / Variables

        /// <summary>
        /// Export/restore layout parameters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object LayoutParameters
        {
            get
            {
                // Captures split 0's column order, visibility, width and frozen state, each
                // column's position in GroupedColumns, the BindingSource sort and whether the
                // GroupBy view is on.
                LayoutLorbelioGrid lpg = new LayoutLorbelioGrid();
                lpg.Grouped = DataView == DataViewEnum.GroupBy;
                lpg.Sort = (DataSource is BindingSource ? ((BindingSource)DataSource).Sort : null);
                lpg.Cols = new LayoutLorbelioCol[Splits[0].DisplayColumns.Count];
                for (int i = 0; i < Splits[0].DisplayColumns.Count; i++)
                {
                    lpg.Cols[i] = new LayoutLorbelioCol();
                    lpg.Cols[i].Name = Splits[0].DisplayColumns[i].DataColumn.DataField;
                    lpg.Cols[i].Visible = Splits[0].DisplayColumns[i].Visible;
                    lpg.Cols[i].Width = Splits[0].DisplayColumns[i].Width;
                    // Gives -1 for columns that are not grouped, which the setter reads as "not
                    // grouped".
                    lpg.Cols[i].GroupIndex = GroupedColumns.IndexOf(Splits[0].DisplayColumns[i].DataColumn);
                    lpg.Cols[i].Frozen = Splits[0].DisplayColumns[i].Frozen;
                }
                return lpg;
            }
            set
            {
                // Anything other than a LayoutLorbelioGrid, including null, is ignored.
                if (value is LayoutLorbelioGrid)
                {
                    LayoutLorbelioGrid lpg = (LayoutLorbelioGrid)value;
                    // pos is the target index for the next saved column. Columns are moved one at
                    // a time so that the display order follows the saved order, and a saved name
                    // missing from the grid still advances pos.
                    int pos = 0;
                    List<string> groupCols = new List<string>();
                    for (int i = 0; i < lpg.Cols.Count(); i++)
                    {
                        try
                        {
                            C1DisplayColumn dc = Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(lpg.Cols[i].Name);
                            if (dc != null && Splits[0].DisplayColumns.IndexOf(dc) != pos)
                            {
                                // The same display column, looked up through its data column, is
                                // removed and inserted again at pos, clamped to the collection's
                                // count.
                                C1DisplayColumn block = Splits[0].DisplayColumns[dc.DataColumn];
                                Splits[0].DisplayColumns.RemoveAt(Splits[0].DisplayColumns.IndexOf(dc));
                                Splits[0].DisplayColumns.Insert((pos <= Splits[0].DisplayColumns.Count ? pos : Splits[0].DisplayColumns.Count), block);
                            }
                            pos++;
                            if (lpg.Cols[i].GroupIndex >= 0)
                            {
                                // groupCols is padded with nulls up to the saved GroupIndex so
                                // that entries can be placed out of order. For example, index 1
                                // for X and then index 0 for Y gives [null, X] and then [Y, X].
                                for (int j = groupCols.Count; j <= lpg.Cols[i].GroupIndex; j++)
                                {
                                    groupCols.Add(null);
                                }
                                groupCols[lpg.Cols[i].GroupIndex] = lpg.Cols[i].Name;
                            }
                            if (dc != null)
                            {
                                dc.Visible = lpg.Cols[i].Visible;
                                dc.Width = lpg.Cols[i].Width;
                                dc.Frozen = lpg.Cols[i].Frozen;
                            }
                        }
                        catch
                        {
                            //Ignore errors
                        }
                    }
                    // The GroupBy or Normal view is not switched here but deferred to OnPaint
                    // through selDataview. Grouped columns are made visible and added in their
                    // saved order, and entries that throw are skipped.
                    if (lpg.Grouped)
                    {
                        selDataview = selDataViewEnum.setToGroupBy;
                        for (int i = 0; i < groupCols.Count; i++)
                        {
                            try
                            {
                                C1DataColumn dc = Columns.DataColumnFromDataField(groupCols[i]);
                                Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(groupCols[i]).Visible = true;
                                GroupedColumns.Add(dc);
                            }
                            catch
                            {
                                //Ignore errors
                            }
                        }
                    }
                    else
                    {
                        selDataview = selDataViewEnum.setToNormal;
                    }
                    // The saved sort string is applied last through ApplySort, which also sets the
                    // heading arrow and restores the selection.
                    ApplySort(lpg.Sort, false);
                }
            }
        }
        /// <summary>
        /// Container to save layout parameters
        /// </summary>
        [Serializable]
        public class LayoutLorbelioGrid
        {
            public bool Grouped;
            public string Sort;
            public LayoutLorbelioCol[] Cols;
            public LayoutLorbelioGrid()
            {
            }
        }
        [Serializable]
        public class LayoutLorbelioCol
        {
            public string Name;
            public bool Visible;
            public int Width;
            /// <summary>
            /// Position of the column in GroupedColumns when the layout was saved, or -1 when it
            /// was not grouped.
            /// </summary>
            public int GroupIndex;
            public bool Frozen;
            public LayoutLorbelioCol()
            {
            }
        }

        #endregion

        #region Filter Parameters

        /// <summary>
        /// Export/restore filter parameters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object FilterParameters
        {
            get
            {
                // Holds DataField mapped to FilterText, only for visible, ungrouped columns with a
                // non-empty filter. Filters on hidden or grouped columns are therefore not saved.
                Hashtable ht = new Hashtable();
                foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
                {
                    if ((dc.Visible) && GroupedColumns.IndexOf(dc.DataColumn) == -1 && !string.IsNullOrEmpty(dc.DataColumn.FilterText))
                    {
                        ht.Add(dc.DataColumn.DataField, dc.DataColumn.FilterText);
                    }
                }
                return ht;
            }
            set
            {
                // All filters are cleared first, then the saved texts are assigned while OnFilter
                // is blocked. Keys naming unknown, hidden or grouped columns are skipped. A null
                // or non-Hashtable value still reaches the self-assignment below.
                if (value is Hashtable)
                {
                    ClearFilters();
                    blockFilter = true;
                    foreach (DictionaryEntry kvp in (Hashtable)value)
                    {
                        try
                        {
                            C1DataColumn dc = Columns[kvp.Key.ToString()];
                            if (Splits[0].DisplayColumns[dc].Visible && GroupedColumns.IndexOf(dc) == -1)
                            {
                                dc.FilterText = kvp.Value.ToString();
                            }
                        }
                        catch
                        {
                        }
                    }
                    blockFilter = false;
                }
                if (Splits[0].DisplayColumns.Count > 0)
                {
                    // Reassigning the first column's FilterText to itself is used to launch one
                    // OnFilter pass, now unblocked, so a single expression is built from all the
                    // columns.
                    Splits[0].DisplayColumns[0].DataColumn.FilterText = Splits[0].DisplayColumns[0].DataColumn.FilterText;
                }
            }
        }

        #endregion

        #region Print Parameters

        /// <summary>
        /// Mutable state shared by Print_Click and the report callbacks. LL_DefineFields moves
        /// PageLayoutNum and RowNum as a cursor, making one pass over the rows for each page
        /// layout.
        /// </summary>
        public class GridPrintJob
        {
            public int PageLayoutNum = 0;
            public int RowNum = 0;

            /// <summary>
            /// Column count per page layout. A new layout starts when this count is reached or when
            /// the next column would pass PrintWidth.
            /// </summary>
            public int MaxCols = 20;
            public double PrintWidth = 8.0;
            public double FontSize = 10.0;
            /// <summary>
            /// Set in Print_Click. Multiplying a column's width in screen pixels by it gives the
            /// printed width in inches.
            /// </summary>
            public double TargetInchesPerScreenPixel = 0.0;
            public bool GridLines = false;

            /// <summary>
            /// Null prints every row. Otherwise only rows whose index is in this list are emitted.
            /// </summary>
            public List<int> SelectedRowIDs;
            public List<GridPrintPageLayout> PageLayouts = new List<GridPrintPageLayout>();
            /// <summary>
            /// Detail grid layouts. It stays null without PrintDetail; otherwise it is padded to
            /// the same count as PageLayouts.
            /// </summary>
            public List<GridPrintPageLayout> PageLayouts2;
            public BindingSource DataSource = null;

            public string PaperSizeName = null;

            /// <summary>
            /// True only while LL_DefineFields calls LL_DefineVariables at a layout change, so that
            /// the variables describe the current PageLayoutNum instead of layout 0.
            /// </summary>
            public bool IsDefineVariablesCalledByFields = false;

            public object Tag = null;
        }

        public class GridPrintPageLayout
        {
            public List<C1DisplayColumn> Columns = new List<C1DisplayColumn>();
        }

        /// <summary>
        /// Sample text measured in both the screen font and the print font. The ratio of the two
        /// widths scales column widths for printing.
        /// </summary>
        private const string AllCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        #endregion

        #region Other Event Parameters / Variables

        /// <summary>
        /// Event Handler for Selection Management
        /// </summary>
        public event EventHandler<SelectionEventArgs> SelectionChanged;

        /// <summary>
        /// Event Handler for Selection Editing
        /// </summary>
        public event EventHandler<SelectionEditEventArgs> SelectionEdit;
        /// <summary>
        /// Event Handler for After Selection Edit
        /// </summary>
        public event EventHandler<SelectionEditEventArgs> AfterSelectionEdit;

        /// <summary>
        /// Event Handler for Refresh
        /// </summary>
        public event EventHandler<RefreshEventArgs> RefreshFetchData;

        /// <summary>
        /// Event Handler for Cell Properties
        /// </summary>
        public event EventHandler<FetchCellPropertiesEventArgs> FetchCellProperties;

        /// <summary>
        /// Event Handler for removing selected rows
        /// </summary>
        public event EventHandler<System.Windows.Forms.QuestionEventArgs> OnRemoveSelectedRows;

        /// <summary>
        /// Event Handler for refreshing content
        /// </summary>
        public event EventHandler OnRefreshContent;

        /// <summary>
        /// Event Handler for button click
        /// </summary>
        public event EventHandler<ZendeLia_ColEventArgs> ZendeLia_OnButtonClick;

        /// <summary>
        /// Event Handler for verifying data row data
        /// </summary>
        public event EventHandler<RowEventArgs> ZendeLia_VerifyDataRow;

        public event DragEventHandler ZendeLia_DragEnter;
        public event DragEventHandler ZendeLia_DragDrop;
        public event MouseEventHandler ZendeLia_MouseDoubleClick;

        /// <summary>
        /// Raised after the base OnBeforeColUpdate. For translated columns, OldValue has already
        /// been mapped back to the stored value.
        /// </summary>
        public event EventHandler<BeforeColUpdateEventArgs> ZendeLia_BeforeColUpdate;
        /// <summary>
        /// Raised when a refresh's busy period ends, after the saved selection has been restored.
        /// </summary>
        public event EventHandler ZendeLia_AfterBusy;
        /// <summary>
        /// Raised by Delete_Click after the removal, with the rows that were selected before it.
        /// </summary>
        public event EventHandler<BeforeReselectEventArgs> ZendeLia_BeforeReselect;

        /// <summary>
        /// Raised in Print_Click with the GridPrintJob as its argument, after the page layouts are
        /// built and before the report runs, so handlers can change the job or its DataSource.
        /// </summary>
        public event EventHandler<RefreshEventArgs> ZendeLia_PrePrint;
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ZendeLiaGrid class.
        /// </summary>
        public ZendeLiaGrid()
        {
            // Every grid starts with a BindingSource. Selection, sort, filter and the
            // ZendeLia_BindingSource accessor all depend on that type.
            if (!(DataSource is BindingSource)) DataSource = new BindingSource();
            // The worker's handlers are attached once here. RefreshBegin and the completed handler
            // only start it.
            refreshWork.DoWork += new DoWorkEventHandler(RefreshWork_DoWork);
            refreshWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RefreshWork_RunWorkerCompleted);

            #region Create cell images for sorting
            // Both arrows start from the same menu arrow glyph, sized to the menu check mark, and
            // are rotated a quarter turn in opposite directions.
            Bitmap imageAscendingIn = new Bitmap(SystemInformation.MenuCheckSize.Width, SystemInformation.MenuCheckSize.Height);
            Graphics g1In = Graphics.FromImage(imageAscendingIn);
            Brush transparentBrushIn = new SolidBrush(Color.Transparent);
            g1In.FillRectangle(transparentBrushIn, g1In.ClipBounds);
            ControlPaint.DrawMenuGlyph(g1In, 2, 0, imageAscendingIn.Width, imageAscendingIn.Height, MenuGlyph.Arrow, this.HeadingStyle.ForeColor, Color.Transparent);
            imageAscendingIn.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
            imageAscending = imageAscendingIn;

            Bitmap imageDescendingIn = new Bitmap(SystemInformation.MenuCheckSize.Width, SystemInformation.MenuCheckSize.Height);
            Graphics g2In = Graphics.FromImage(imageDescendingIn);
            Brush transparentBrush = new SolidBrush(Color.Transparent);
            g2In.FillRectangle(transparentBrush, g2In.ClipBounds);
            ControlPaint.DrawMenuGlyph(g2In, 2, 0, imageDescendingIn.Width, imageDescendingIn.Height, MenuGlyph.Arrow, this.HeadingStyle.ForeColor, Color.Transparent);
            imageDescendingIn.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
            imageDescending = imageDescendingIn;
            #endregion

            #region Contextmenu events
            // ItemClicked toggles a column's visibility. Closing keeps the menu open after an item
            // click, so several columns can be toggled in one visit.
            ColumnMenu.ItemClicked += new ToolStripItemClickedEventHandler(ColumnMenu_ItemClicked);
            ColumnMenu.Closing += new ToolStripDropDownClosingEventHandler(ColumnMenu_Closing);

            // Replaces the instance created by the field initializer.
            RightClickMenu = new ContextMenuStrip();

            // Each item is created once with its handler, and OnMouseDown decides which of them
            // appear in a given menu.
            MenuItems.Add("ClearFilters", new ToolStripMenuItem(Resources.mnu_ClearFilters, null, new System.EventHandler(RightClick_ClearFilters)));
            MenuItems.Add("Cut", new ToolStripMenuItem(Resources.mnu_Cut, null, new System.EventHandler(RightClick_Cut)));
            MenuItems.Add("Copy", new ToolStripMenuItem(Resources.mnu_Copy, null, new System.EventHandler(RightClick_Copy)));
            MenuItems.Add("Paste", new ToolStripMenuItem(Resources.mnu_Paste, null, new System.EventHandler(RightClick_Paste)));
            MenuItems.Add("Delete", new ToolStripMenuItem(Resources.mnu_Delete, null, new System.EventHandler(RightClick_Delete)));
            MenuItems.Add("FreezeColumn", new ToolStripMenuItem(Resources.mnu_FreezeColumn, null, new System.EventHandler(RightClick_Freeze)));
            MenuItems.Add("UnfreezeAll", new ToolStripMenuItem(Resources.mnu_UnfreezeAll, null, new System.EventHandler(RightClick_UnfreezeAll)));
            MenuItems.Add("HideColumn", new ToolStripMenuItem(Resources.mnu_HideColumn, null, new System.EventHandler(RightClick_Hide)));
            #endregion

            // Each tick scrolls by the row step stored in ScrollTimer.Tag while the left button
            // stays down.
            ScrollTimer.Tick += new EventHandler(ScrollTimer_Tick);
            ScrollTimer.Interval = 100;
        }
        private void ColumnMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Only closes caused by clicking an item are cancelled. Clicking elsewhere or pressing
            // Escape still closes the menu.
            e.Cancel = (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked);
        }
        #endregion

        protected override void On_Init(EventArgs e)
        {
            base.On_Init(e);

            // The base grid's own filtering, selection and sorting are turned off, so filters are
            // built by OnFilter, selection is kept by Select and DoSelectionChanged, and sorting
            // is done by ApplySort through the BindingSource.
            AllowFilter = false;
            AllowRowSelect = false;
            AllowColSelect = false;
            AllowSort = false;
            MultiSelect = MultiSelectEnum.None;
            RecordSelectors = false;
            AllowRowSizing = RowSizingEnum.None;
            AlternatingRows = false;
            CellTips = CellTipEnum.NoCellTips;
            FilterBar = true;
            MaintainRowCurrency = true;
            MarqueeStyle = MarqueeEnum.DottedCellBorder;
            TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
            VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
            VScrollBar.Style = ScrollBarStyleEnum.Always;
            VScrollBar.Visible = true;
            WrapCellPointer = true;

            // Zero delays and the largest AutoPopDelay make the tooltip appear at once on hover
            // and stay until it is removed.
            tt = new ToolTip(new System.ComponentModel.Container());
            tt.AutomaticDelay = 0;
            tt.AutoPopDelay = int.MaxValue;
            tt.InitialDelay = 0;
            tt.ReshowDelay = 0;
            // These heading colour values are the same ones OnMouseMove restores when header
            // hot-tracking ends.
            this.Styles["Heading"].BackColor = Color.FromArgb(255, 249, 217, 159);
            this.Styles["Heading"].BackColor2 = Color.FromArgb(255, 242, 196, 102);
            this.Styles["Heading"].GradientMode = C1.Win.C1TrueDBGrid.GradientModeEnum.BackwardDiagonal;
            this.Styles["Group"].BackColor = Color.FromArgb(255, 190, 190, 190);
            this.Styles["Group"].BackColor2 = Color.FromArgb(255, 190, 190, 190);
            this.Styles["Group"].GradientMode = C1.Win.C1TrueDBGrid.GradientModeEnum.BackwardDiagonal;
            this.Styles["FilterBar"].BackColor = Color.FromArgb(255, 245, 230, 210);
        }

        #region C1TrueDBGrid overrides

        #region OnDataSourceChanged
        /// <summary>
        /// Method - Data source has changed
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // All setup is skipped in design mode and when the data source is cleared; the base
            // handler still runs in both cases.
            if (!DesignMode && DataSource != null)
            {
                //Remap operational data source
                if (_SelectedBindingSource != null)
                {
                    if (DataSource is BindingSource)
                    {
                        // The selection BindingSource mirrors the grid's underlying source and
                        // member, so both present the same rows.
                        _SelectedBindingSource.DataSource = ((BindingSource)DataSource).DataSource;
                        _SelectedBindingSource.DataMember = ((BindingSource)DataSource).DataMember;
                        // For DataTable sources, ColumnChanging is hooked so that proposed values
                        // are wrapped in the column's typed class before they are stored.
                        if (((BindingSource)DataSource).DataSource is DataTable)
                        {
                            ((DataTable)((BindingSource)DataSource).DataSource).ColumnChanging += new DataColumnChangeEventHandler(ZendeLiaGrid_ColumnChanging);
                        }
                    }
                    else
                    {
                        _SelectedBindingSource.DataSource = null;
                        _SelectedBindingSource.DataMember = null;
                    }
                }

                //Initial selection before anything else
                if (_allowSelection)
                {
                    // SelectedRows is seeded with the current row, so a selection exists before
                    // anything else reads it.
                    SelectedRows.Clear();
                    SelectedRows.Add(Row);
                }

                //Configure display columns
                foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
                {
                    // FetchStyle makes OnFetchCellStyle run for every cell. Text is trimmed with
                    // an ellipsis at word boundaries, and every column except bool columns gets a
                    // filter button.
                    dc.FetchStyle = true;
                    dc.Style.Trimming = StringTrimming.EllipsisWord;
                    dc.EditorStyle.BackColor = SystemColors.Window;
                    dc.EditorStyle.ForeColor = SystemColors.WindowText;

                    if (dc.DataColumn.DataType != typeof(bool))
                    {
                        dc.FilterButton = true;
                    }

                    dc.HeadingStyle.WrapText = false;

                    // Image columns get a fixed width of 32 pixels and set the grid's row height
                    // to 32.
                    if (dc.DataColumn.DataType == typeof(Image))
                    {
                        dc.FetchStyle = true;
                        dc.AllowSizing = false;
                        dc.Width = 32;
                        RowHeight = 32;
                    }

                    // One recent-filter list per data field, kept across later data source
                    // changes.
                    if (!RecentFilters.ContainsKey(dc.DataColumn.DataField.ToString()))
                    {
                        RecentFilters.Add(dc.DataColumn.DataField.ToString(), new List<string>());
                    }

                }

                // dt is set only for DataTable sources. String columns then take the table
                // column's MaxLength as DataWidth, which RightClick_Paste uses to cut pasted text.
                DataTable dt = null;
                if (DataSource is BindingSource && ((BindingSource)DataSource).DataSource is DataTable) dt = (DataTable)((BindingSource)DataSource).DataSource;
                foreach (C1DataColumn dc in Columns)
                {
                    //Remove substitution dc and pre-set filter
                    if (dc.DataField.Length > 1 && dc.DataField[0] == '~')
                    {
                        // A column whose DataField starts with '~' holds display text for the
                        // column named without the tilde. That base column is given NumberFormat
                        // "FormatText Event" so OnFormatText shows the substitute, and the '~'
                        // column is removed from the display.
                        C1DataColumn old = Columns.DataColumnFromDataField(dc.DataField.Substring(1));
                        if (old != null) old.NumberFormat = "FormatText Event";
                        try { Splits[0].DisplayColumns.Remove(Splits[0].DisplayColumns[dc]); }
                        catch { }
                    }
                    //Set filter max length
                    if (dt != null && dc.DataType.UnderlyingSystemType == typeof(string))
                        dc.DataWidth = dt.Columns[dc.DataField].MaxLength;
                }

                //Configure sort order
                if (_InitialSort && DataSource is BindingSource && string.IsNullOrEmpty(((BindingSource)DataSource).Sort))
                {
                    // The default sort uses fields with a nonzero SortOrder in the default column
                    // properties, ordered by absolute value, with negative values sorting
                    // descending; the first field with a duplicate order wins. For example, A=2
                    // and B=-1 give "B DESC,A". Without any, the first _sortDepth display columns
                    // are used.
                    Dictionary<int, string> sortDict = new Dictionary<int, string>();
                    foreach (ColumnProperties cp in new ColumnPropertiesList(this, ColumnPropertiesListType.Default))
                    {
                        if (cp.SortOrder != 0 && !sortDict.ContainsKey(Math.Abs(cp.SortOrder)))
                        {
                            sortDict.Add(Math.Abs(cp.SortOrder), cp.SortOrder > 0 ? cp.DataField : cp.DataField + " DESC");
                        }
                    }

                    string sort = null;
                    if (sortDict.Count > 0)
                    {
                        foreach (KeyValuePair<int, string> kvp in sortDict.OrderBy(item => item.Key))
                        {
                            if (sort != null) sort += ",";
                            sort += kvp.Value;
                        }
                    }
                    else if (_InitialSort)
                    {
                        for (int i = 0; i < Math.Min(Splits[0].DisplayColumns.Count, _sortDepth); i++)
                        {
                            if (sort != null) sort += ",";
                            sort += Splits[0].DisplayColumns[i].DataColumn.DataField;
                        }
                    }
                    if (!string.IsNullOrEmpty(sort)) ApplySort(sort, false);
                }

                //Show filter bar
                if (FilterBar) FilterActive = true;

                // The count text starts at zero, and DoSelectionChanged fills in the real numbers
                // on its next pass.
                _CountItem = _multiSelect ? string.Format(Resources.nav_Count_Multi, "0", "0") : string.Format(Resources.nav_Count_Single, "0");
                if (_allowSelection)
                {
                    // Listeners are told the selection is empty, and the dirty flag makes the next
                    // paint or read compute the real one.
                    if (SelectionChanged != null) SelectionChanged(this, new SelectionEventArgs(new ArrayList(), false));
                    suggestSelectionChanged = true;
                }
                else
                {
                    suggestSelectionChanged = false;
                }
            }
            base.OnDataSourceChanged(e);
        }
        #endregion
        #region OnBeforeColUpdate  ZendeLia
        /// <summary>
        /// Method - Before Col Update
        /// </summary>
        protected override void OnBeforeColUpdate(BeforeColUpdateEventArgs e)
        {
            // For translated columns the edited text is a display value. OldValue is replaced by
            // the stored value of the first value item whose display text matches
            // case-insensitively; with no match OldValue stays unchanged.
            if (e.Column.DataColumn.ValueItems.Translate)
            {
                string text = e.Column.DataColumn.Text;
                foreach (ValueItem vi in e.Column.DataColumn.ValueItems.Values)
                {
                    if (String.Equals(vi.DisplayValue as string, text, StringComparison.OrdinalIgnoreCase))
                    {
                        e.OldValue = vi.Value; // save the actual value not the mapped display value for the column
                        break;
                    }
                }
            }

            base.OnBeforeColUpdate(e);

            if (ZendeLia_BeforeColUpdate != null) ZendeLia_BeforeColUpdate(this, e);
        }

        #endregion
        #region ZendeLia_ColumnChanging
        private void ZendeLiaGrid_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            //Wrap proposed values of attached rows into the column's typed class
            if (e.Row.RowState != DataRowState.Detached)
            {
                // For TypedData and TypedDouble the new wrapper takes over the DecimalPlaces of
                // the value it replaces, so an edit does not change the precision. The other typed
                // classes are wrapped without any carry-over.
                if (e.Column.DataType.Equals(typeof(TypedData)))
                {
                    e.ProposedValue = new TypedData(e.ProposedValue);
                    if (e.Row[e.Column] is TypedData)
                    {
                        ((TypedData)e.ProposedValue).DecimalPlaces = ((TypedData)e.Row[e.Column]).DecimalPlaces;
                    }
                }
                else if (e.Column.DataType.Equals(typeof(TypedDouble)))
                {
                    e.ProposedValue = new TypedDouble(e.ProposedValue);
                    if (e.Row[e.Column] is TypedDouble)
                    {
                        ((TypedDouble)e.ProposedValue).DecimalPlaces = ((TypedDouble)e.Row[e.Column]).DecimalPlaces;
                    }
                }
                else if (e.Column.DataType.Equals(typeof(TypedDate)))
                {
                    e.ProposedValue = new TypedDate(e.ProposedValue);
                }
                else if (e.Column.DataType.Equals(typeof(TypedTimeOfDay)))
                {
                    e.ProposedValue = new TypedTimeOfDay(e.ProposedValue);
                }
                else if (e.Column.DataType.Equals(typeof(TypedDuration)))
                {
                    e.ProposedValue = new TypedDuration(e.ProposedValue);
                }
                else if (e.Column.DataType.Equals(typeof(TypedDateTime)))
                {
                    e.ProposedValue = new TypedDateTime(e.ProposedValue);
                }
                else if (e.Column.DataType.Equals(typeof(TypedTag)))
                {
                    e.ProposedValue = new TypedTag(e.ProposedValue);
                }
            }
        }
        #endregion

        #region OnColEdit/OnAfterColEdit
        /// <summary>
        /// Method - Column has entered edit mode
        /// </summary>
        protected override void OnColEdit(ColEventArgs e)
        {
            // When editing of a TypedData or TypedDouble cell starts outside the filter bar,
            // ShowDecimalPlaces is turned off on the stored value, and OnAfterColEdit turns it
            // back on. DBNull cells are left alone.
            if (!FilterActive && (e.Column.DataColumn.DataType.Equals(typeof(TypedData))) && !(this[this.DSRow(), this.DSCol()] is DBNull))
            {
                ((TypedData)this[this.DSRow(), this.DSCol()]).ShowDecimalPlaces = false;
            }
            else if (!FilterActive && (e.Column.DataColumn.DataType.Equals(typeof(TypedDouble))) && !(this[this.DSRow(), this.DSCol()] is DBNull))
            {
                ((TypedDouble)this[this.DSRow(), this.DSCol()]).ShowDecimalPlaces = false;
            }
            base.OnColEdit(e);
        }
        /// <summary>
        /// Method - Column has left edit mode
        /// </summary>
        protected override void OnAfterColEdit(ColEventArgs e)
        {
            //Keep datasource synchronized on databound grid when editable
            if (!FilterActive && (AddNewMode == AddNewModeEnum.AddNewPending) && !blockUpdateData)
            {
                // UpdateData can raise edit events again, and the flag keeps this branch from
                // running a second time inside it.
                blockUpdateData = true;
                UpdateData();
                blockUpdateData = false;
            }

            // The check uses the value's runtime type rather than a DBNull test, so only values
            // that really hold the typed class are switched back.
            if (!FilterActive && (e.Column.DataColumn.DataType.Equals(typeof(TypedData))) && this[this.DSRow(), this.DSCol()].GetType().Equals(typeof(TypedData)))
            {
                ((TypedData)this[this.DSRow(), this.DSCol()]).ShowDecimalPlaces = true;
            }
            else if (!FilterActive && (e.Column.DataColumn.DataType.Equals(typeof(TypedDouble))) && this[this.DSRow(), this.DSCol()].GetType().Equals(typeof(TypedDouble)))
            {
                ((TypedDouble)this[this.DSRow(), this.DSCol()]).ShowDecimalPlaces = true;
            }
            base.OnAfterColEdit(e);
        }
        #endregion
        #endregion

        #region Method overrides

        #region AliasColumnHeaders

        /// <summary>
        /// Method - Alias the column headers based on resource entries
        /// </summary>
        public void AliasColumnHeaders()
        {
            // Requires ZendeLia_ID. Captions are looked up as grd_<ID>_<field>, then, for IDs
            // starting with "Pkl", without that prefix, then as grd_Default_<field>; with none
            // found, the field name in brackets is used. For example, ID "PklItems" and field Qty
            // try grd_PklItems_Qty, grd_Items_Qty and grd_Default_Qty.
            if (string.IsNullOrEmpty(_ID)) throw new NullReferenceException("Grid ID not set");
            foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
            {
                if (!string.IsNullOrEmpty(dc.DataColumn.DataField))
                {
                    try
                    {
                        // An exception during lookup leaves that column's caption unchanged.
                        string alias = PrivateResources.GetString("grd_" + _ID + "_" + dc.DataColumn.DataField);
                        if (string.IsNullOrEmpty(alias) && _ID.StartsWith("Pkl")) alias = PrivateResources.GetString("grd_" + _ID.Substring(3) + "_" + dc.DataColumn.DataField);
                        if (string.IsNullOrEmpty(alias)) alias = PrivateResources.GetString("grd_Default_" + dc.DataColumn.DataField);
                        if (!string.IsNullOrEmpty(alias))
                            dc.DataColumn.Caption = alias;
                        else
                            dc.DataColumn.Caption = "[" + dc.DataColumn.DataField + "]";
                    }
                    catch
                    {
                    }
                }
            }
        }

        #endregion
        #region SetColumnProperties

        /// <summary>
        /// Method - Set Column Properties based on reslx entry
        /// </summary>
        public void SetColumnProperties()
        {
            // Loads the resource grd_<ID>, or the same ID without a "Pkl" prefix, and splits it
            // into non-empty lines for _Columns, accepting any line-ending style. A missing or
            // empty resource leaves _Columns unchanged.
            if (string.IsNullOrEmpty(_ID)) throw new NullReferenceException("Grid ID not set");
            string columns = PrivateResources.GetString("grd_" + _ID);
            if (string.IsNullOrEmpty(columns) && _ID.StartsWith("Pkl")) columns = PrivateResources.GetString("grd_" + _ID.Substring(3));
            if (!string.IsNullOrEmpty(columns))
            {
                _Columns = new List<string>(columns.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        #endregion

        #region ShowBusy
        /// <summary>
        /// Method - Show busy control
        /// </summary>
        /// <param name="Busy"></param>
        public void ShowBusy(bool Busy)
        {
            // Calls nest. Only the first Busy=true shows the bar, and only the matching last
            // Busy=false removes it; for example, true, true, false still shows the bar until one
            // more false.
            if (Busy)
            {
                Interlocked.Increment(ref busyCount);
                if (busyCount == 1)
                {
                    Control c;
                    // UI changes go through InvokeEx on the form, or on the grid itself when it is
                    // not on a form. ShowBusy is reached from worker threads through
                    // RefreshShowBusy_DoWork.
                    if (FindForm() != null) { c = FindForm(); } else { c = this; }
                    c.InvokeEx(x =>
                    {
                        busyProgressBar.Style = ProgressBarStyle.Marquee;
                        // The bar is placed in the grid's parent, half as wide as the grid, with
                        // its left edge a quarter of the grid's width in and its top centred on
                        // the grid's height. For example, a 400×300 grid gives left 100 and width
                        // 200.
                        busyProgressBar.Parent = Parent;
                        // always center progress bar
                        busyProgressBar.Left = (Width * 25 / 100);
                        busyProgressBar.Top = (Height - busyProgressBar.Height) / 2;
                        busyProgressBar.Width = (Width * 50 / 100);
                        busyProgressBar.BringToFront();
                        // hide grid for performance if visible as we're changing contents and reset it when done
                        if (Created && Visible) Visible = false;
                        // show
                        busyProgressBar.Show();
                        busyProgressBar.Refresh();
                    });
                }
            }
            else
            {
                Interlocked.Decrement(ref busyCount);
                if (busyCount == 0)
                {
                    Control c;
                    if (FindForm() != null) { c = FindForm(); } else { c = this; }
                    c.InvokeEx(x =>
                    {
                        busyProgressBar.Hide();
                        // After showing the grid again, ResetGrid repaints it, rebinds when called
                        // from another thread, reselects row 0 and remaps the selection source.
                        if (Created) Visible = true;
                        ResetGrid();
                        busyProgressBar.Refresh();
                    });
                }
            }
        }
        #endregion
        #region RefreshBegin
        /// <summary>
        /// Method - Refresh
        /// </summary>
        public void RefreshBegin(object Argument = null, bool Abort = false)
        {
            // A RefreshFetchData handler is required; without one, the exception is thrown before
            // any state changes.
            if (RefreshFetchData == null)
            {
                throw new NotImplementedException("Unhandled RefreshData event");
            }

            // Save the selection
            _selectedRows = prevSelectedRowIDs;

            // The semaphore makes storing these fields atomic with respect to the worker's loop
            // test, so the worker sees either the old or the new argument together with its flag.
            _semaphore.WaitOne();
            refreshAbort = Abort;
            _RefreshUseResult = false;
            refreshArgument = Argument;
            // If the worker is already running, it is not restarted. Clearing _RefreshUseResult
            // above is enough: the running loop fetches once more with the new argument, or, once
            // the loop has ended, the worker's end begins the refresh again.
            if (!Abort && !refreshWork.IsBusy)
            {
                refreshWork.RunWorkerAsync();
            }
            _semaphore.Release();
        }
        private void RefreshWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The semaphore is held except while RefreshFetchData runs,
            // so RefreshBegin can change the argument and flag during a fetch.
            _semaphore.WaitOne();

            // Thread to control the busy form
            BackgroundWorker showBusy = new BackgroundWorker();
            showBusy.DoWork += new DoWorkEventHandler(RefreshShowBusy_DoWork);
            // ShowBusy(true) is started on a separate BackgroundWorker rather than called from
            // this worker directly.
            showBusy.RunWorkerAsync(true);
            // Keep refreshing until refresh result is used 
            while (!refreshAbort && !_RefreshUseResult)
            {
                // The result is marked as used before fetching, so a RefreshBegin made during the
                // fetch, which clears the mark, causes one more pass with the latest argument. For
                // example, Begin(A) and then Begin(B) during A's fetch: A is fetched, then B, then
                // the loop ends.
                _RefreshUseResult = true;
                _semaphore.Release();
                RefreshFetchData(this, new RefreshEventArgs(refreshArgument));
                _semaphore.WaitOne();
            }

            // Thread to end the busy form
            BackgroundWorker showBusyStop = new BackgroundWorker();
            showBusyStop.DoWork += new DoWorkEventHandler(RefreshShowBusy_DoWork);
            showBusyStop.RunWorkerAsync(false);
            // The completed handler of this second worker restores the saved selection and raises
            // ZendeLia_AfterBusy.
            showBusyStop.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RefreshShowBusy_RunWorkerCompleted);

            _semaphore.Release();
        }
        private void RefreshWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker stays busy until its end reaches the thread that began it, after its loop
            // has ended: a RefreshBegin made meanwhile cleared _RefreshUseResult and started
            // nothing, so the refresh it asked for is begun now instead of being lost.
            _semaphore.WaitOne();
            bool again = !refreshAbort && !_RefreshUseResult;
            // The flag is cleared in either case, so ZendeLia_RefreshUseResult reads false between
            // refreshes.
            _RefreshUseResult = false;
            if (again) refreshWork.RunWorkerAsync();
            _semaphore.Release();
        }
        private void RefreshShowBusy_DoWork(object sender, DoWorkEventArgs e)
        {
            // An argument of true shows the busy bar and false hides it.
            ShowBusy((bool)e.Argument);
        }
        private void RefreshShowBusy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Retain original selections
            try
            {
                // The saved row IDs are passed through DSRow and added back; IDs that throw
                // InvalidOperationException are skipped.
                Control c;
                if (FindForm() != null) { c = FindForm(); } else { c = this; }
                c.InvokeEx(x =>
                {
                    SelectedRows.Clear();
                    foreach (int rowID in _selectedRows)
                    {
                        try
                        {
                            SelectedRows.Add(this.DSRow(rowID));
                        }
                        catch (InvalidOperationException) { }
                    }
                });
            }
            catch (InvalidOperationException) { }

            if (ZendeLia_AfterBusy != null) ZendeLia_AfterBusy(this, new EventArgs());
            // Makes the next read recompute the cache from the restored rows.
            suggestSelectionChanged = true;
        }
        #endregion 

        /// <summary>
        /// Method - reset grid
        /// </summary>
        private void ResetGrid()
        {
            /* This fixes the drawing issue where the grid doesn't draw correctly (so the grid lines aren't the right color) */
            Splits[0].VerticalOffset = 1;
            Splits[0].VerticalOffset = 0;

            try
            {
                //Rebind on the owning thread when called from a worker thread
                if (InvokeRequired)
                {
                    // Rebind runs only when this is called from a thread other than the grid's,
                    // through InvokeEx, and its exceptions are ignored.
                    this.InvokeEx(x =>
                    {
                        Rebind(true);
                    });
                }
            }
            catch { }
            if (_allowSelection)
            {
                // After a busy period the selection goes back to row 0.
                Select(0);
                suggestSelectionChanged = true;
            }

            // Remap selected data
            _SelectedBindingSource.SuspendBinding();
            _SelectedBindingSource.ResumeBinding();
        }

        #region RefreshContent
        /// <summary>
        /// Method - Refresh
        /// </summary>
        public void RefreshContent(object sender, EventArgs e)
        {
            if (OnRefreshContent != null) OnRefreshContent(this, e);
        }
        #endregion


        #region SelectionEdit Functionality
        /// <summary>
        /// Edit, Add, or Add Similar Selected Data
        /// </summary>
        public void Grid_SelectionEdit(object sender, EventArgs e)
        {
            // Determine mode of operations
            MultiEdit.Mode mode = MultiEdit.Mode.editMode;
            // The mode comes from the Name of the ToolStripItem that raised the call. Other
            // senders and unknown names keep edit mode.
            if(sender is ToolStripItem)
            {
                switch (((ToolStripItem)sender).Name)
                {
                    case "zendeLiaBindingEditItem":
                        // Open in properties mode when all columns are read only
                        mode = MultiEdit.Mode.propertiesMode;
                        // The edit button opens in properties mode only when every display column
                        // is locked.
                        foreach (C1DisplayColumn dc in this.Splits[0].DisplayColumns)
                        {
                            if (!dc.Locked)
                            {
                                mode = MultiEdit.Mode.editMode;
                                break;
                            }
                        }
                        break;
                    case "zendeLiaBindingNewItem":
                    case "zendeLiaBindingAssocItem":
                    case "AddNew":
                        mode = MultiEdit.Mode.addMode;
                        break;
                    case "AddSimilar":
                        mode = MultiEdit.Mode.addSimilarMode;
                        break;
                }
            }

            // Process selection edit event
            SelectionEditEventArgs res = new SelectionEditEventArgs(mode, true);
            // SelectionEdit handlers can set Response to false to veto the editor; the mode is
            // passed so they know which operation is asked for.
            if (SelectionEdit != null)
            {
                SelectionEdit(this, res);
            }

            // Make sure event was processed and they selected an OK response
            if ((mode == MultiEdit.Mode.editMode && _EditRows) || ((mode == MultiEdit.Mode.addMode) && _AddRows) || ((mode == MultiEdit.Mode.addSimilarMode) && _AddRows))
            {
                // Properties mode, and any mode whose permission flag is off, skip the editor but
                // still raise AfterSelectionEdit with the handler's response.
                if (res.Response)
                {
                    // Response is reset so that AfterSelectionEdit reports true only when the
                    // editor closes with OK.
                    res.Response = false;

                    // Call special editor
                    using (MultiEdit med = new MultiEdit(prevSelectedRows, mode, this))
                    {
                        // MultiEdit receives prevSelectedRows as cached at this moment, along with
                        // the mode and this grid.
                        if (med.ShowDialog(FindForm(), null) == DialogResult.OK)
                        {
                            res.Response = true;

                            // After edit, reformat selection in grid
                            // Add the rows to a temporary list, clear SelectedRows, and then add them back in
                            ArrayList prev = new ArrayList(prevSelectedRows);
                            // Each edited DataRowView is located again with IndexOf and added by
                            // its current index, and the first one becomes the cursor row.
                            SelectedRows.Clear();
                            foreach (DataRowView row in prev)
                            {
                                SelectedRows.Add(this.IndexOf(row));
                                // Set row to first row to avoid E_FAILs
                                if (SelectedRows.Count == 1) Row = SelectedRows[0];
                            }

                            // To remove extra padding count
                            if (SelectedRows.Count == 0)
                            {
                                Row = 0;
                                Select(Row);
                            }
                            DoSelectionChanged();
                            Refresh();
                        }
                    }
                }
            }

            // Process after selection edit events
            if (AfterSelectionEdit != null)
            {
                AfterSelectionEdit(this, res);
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds the cached selection from SelectedRows. Each selected grid row is mapped
        /// through DSRow to a BindingSource item; duplicates and rows out of range are dropped, and
        /// the current Row is used when nothing remains. Only if the resulting set differs from
        /// prevSelectedRows are the caches replaced, the selection source positioned, the count
        /// text rebuilt and SelectionChanged raised.
        /// </summary>
        private void DoSelectionChanged()
        {
            // Only process when settings allow for selection and the suggestSelectionChanged flag is set (conservatively set for each event that changes the selection)
            if (_allowSelection && suggestSelectionChanged)
            {
                // The flag is cleared before the work, so a nested call made during it returns at
                // once unless something has set the flag again.
                suggestSelectionChanged = false;

                // Selection only available when the data source is a bindingsource
                if (DataSource is BindingSource)
                {
                    // Verify data source selection
                    try
                    {
                        // A list with rows but no current position is moved to position 0, inside
                        // a Suspend/ResumeBinding pair.
                        if (((BindingSource)DataSource).Count > 0 && ((BindingSource)DataSource).Position < 0)
                        {
                            ((BindingSource)DataSource).SuspendBinding();
                            ((BindingSource)DataSource).Position = 0;
                            ((BindingSource)DataSource).ResumeBinding();
                        }
                    }
                    catch(InvalidOperationException) { }

                    // Create list of currently selected rows
                    ArrayList selectedRowsIn = new ArrayList();
                    ArrayList selectedRowIDsIn = new ArrayList();
                    try
                    {
                        // Grid rows that resolve to the same item count once. If two rows map to
                        // item 7, item 7 is added with the first row's ID only.
                        foreach (int row in SelectedRows)
                        {
                            int dsRow = this.DSRow(row);
                            if (dsRow >= 0 && dsRow < ((BindingSource)DataSource).Count && !selectedRowsIn.Contains(((BindingSource)DataSource)[dsRow]))
                            {
                                selectedRowsIn.Add(((BindingSource)DataSource)[dsRow]);
                                selectedRowIDsIn.Add(row);
                            }
                        }
                    }
                    catch(InvalidOperationException) { }
                    try
                    {
                        // When no selected row maps to an item, the current Row is used and is
                        // also added to SelectedRows, so the selection is not left empty while
                        // that row maps to an item.
                        if (selectedRowsIn.Count == 0)
                        {
                            int dsRow = this.DSRow(Row);
                            if (dsRow >= 0 && dsRow < ((BindingSource)DataSource).Count)
                            {
                                SelectedRows.Add(Row);
                                selectedRowsIn.Add(((BindingSource)DataSource)[dsRow]);
                                selectedRowIDsIn.Add(Row);
                            }
                        }
                    }
                    catch(InvalidOperationException) { }

                    // Compare selection with previous selection
                    bool changed = (selectedRowsIn.Count != prevSelectedRows.Count || Splits[0].Rows.Count == 0);
                    // Equal counts with every new item already in the previous cache means no
                    // change; order is ignored, so {A,B} followed by {B,A} raises nothing. When
                    // split 0 has no rows, a change is reported on every pass.
                    if (!changed)
                    {
                        foreach (DataRowView drv in selectedRowsIn)
                        {
                            if (!prevSelectedRows.Contains(drv))
                            {
                                changed = true;
                                break;
                            }
                        }
                    }

                    // Set selected rows
                    if (changed)
                    {
                        prevSelectedRows = selectedRowsIn;
                        prevSelectedRowIDs = selectedRowIDsIn;

                        // Set grid cursor to alignment of row in selected row id
                        if (selectedRowsIn.Count == 1)
                        {
                            // For a single selection the grid cursor follows it; failures to set
                            // Row are ignored.
                            try
                            { Row = (int)selectedRowIDsIn[0]; }
                            catch (InvalidOperationException) { }
                        }

                        // Align associated grid client row controller
                        if (selectedRowsIn.Count == 1)
                        {
                            // With one selected row, the selection source is resumed and moved to
                            // the BindingSource's current item, or to 0 when there is no position.
                            // With several rows it stays suspended.
                            if (_SelectedBindingSource.IsBindingSuspended) _SelectedBindingSource.ResumeBinding();
                            try
                            {
                                if (((BindingSource)DataSource).Position < 0)
                                {
                                    _SelectedBindingSource.Position = 0;
                                }
                                else
                                {
                                    _SelectedBindingSource.Position = _SelectedBindingSource.IndexOf(((BindingSource)DataSource).Current);
                                }
                            }
                            catch (InvalidOperationException) { }
                        }
                        else
                        {
                            if (!_SelectedBindingSource.IsBindingSuspended) _SelectedBindingSource.SuspendBinding();
                        }

                        // Set count item
                        try
                        {
                            // Multi mode formats the total and the selected count, single mode the
                            // total only, and the "1" variants are used when the total is exactly
                            // 1. For example, 5 rows with 2 selected use nav_Count_Multi with "5"
                            // and "2".
                            _CountItem = _multiSelect ? string.Format(((BindingSource)DataSource).Count != 1 ? Resources.nav_Count_Multi : Resources.nav_Count_Multi1, ((BindingSource)DataSource).Count.ToString(), selectedRowsIn.Count.ToString()) : string.Format(((BindingSource)DataSource).Count != 1 ? Resources.nav_Count_Single : Resources.nav_Count_Single1, ((BindingSource)DataSource).Count.ToString());
                        }
                        catch (InvalidOperationException) { }

                        // Generate SelectionChanged event
                        if (SelectionChanged != null)
                        {
                            try
                            {
                                // sameSel is true when the single selected item is also the
                                // BindingSource's current item.
                                bool sameSel = ((prevSelectedRows.Count == 1 && ((BindingSource)DataSource).Position >= 0) ? prevSelectedRows[0].Equals(((BindingSource)DataSource).Current) : false);
                                SelectionChanged(this, new SelectionEventArgs(selectedRowsIn, sameSel));
                            }
                            catch (InvalidOperationException) { }
                        }
                    }
                }
            }
        }
        #region OnPaint
        /// <summary>
        /// Method - Paint
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_allowSelection)
            {
                // Painting resolves pending selection changes when nothing else has read them yet.
                DoSelectionChanged();
            }

            // A GroupBy or Normal switch requested by LayoutParameters is applied here once and
            // mirrored onto the navigator's Grouping button.
            if (selDataview != selDataViewEnum.DoNotSet)
            {
                if (selDataview == selDataViewEnum.setToGroupBy)
                {
                    DataView = DataViewEnum.GroupBy;
                    if (AttachedNavigator != null && AttachedNavigator.Grouping != null) AttachedNavigator.Grouping.Checked = true;
                }
                else
                {
                    DataView = DataViewEnum.Normal;
                    if (AttachedNavigator != null && AttachedNavigator.Grouping != null) AttachedNavigator.Grouping.Checked = false;
                }
                selDataview = selDataViewEnum.DoNotSet;
                Update();
            }

            try
            {
                // InvalidOperationException from the base paint is swallowed.
                base.OnPaint(e);
            }
            catch (InvalidOperationException) { }
        }
        #endregion

        #region ZendeLia_OnOwnerDrawCell
        /// <summary>
        /// Method - Custom paint cell
        /// </summary>
        protected override void OnOwnerDrawCell(OwnerDrawCellEventArgs e)
        {
            // Translated columns store a value but show its display text. The raw text is compared
            // case-insensitively with each value item, and the first match's display text is drawn
            // instead.
            string text = e.Text;
            //Set to correct text when translated
            if (e.Column.DataColumn.ValueItems.Translate)
            {
                foreach (ValueItem vi in e.Column.DataColumn.ValueItems.Values)
                {
                    if (vi.Value.Equals(text, StringComparison.OrdinalIgnoreCase))
                    {
                        text = vi.DisplayValue as string;
                        break;
                    }
                }
            }

            // The button type comes from the DataTable column's ExtendedProperties, set through
            // SetButtonType. A button is shown when the column has one and the cell properties ask
            // for it, the column shows it always, or this is the current, unlocked cell outside
            // the filter bar.
            ButtonType selButtonType = GetButtonType(e.Column.DataColumn.DataField);

            // Get cell presentation
            FetchCellPropertiesEventArgs fcp = CellProperties(e.Col, e.Row);

            // Determine when to display button - grid based
            bool showButton = e.Column.Button && (fcp.IncludeButton || e.Column.ButtonAlways || (e.Col == Col && e.Row == Row && !FilterActive && !fcp.Locked));

            // Small offset
            System.Drawing.Rectangle newBounds = new System.Drawing.Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - 2, e.CellRect.Height - 2);

            // Draw the cell (first clear the background)
            e.DrawCellFlags = C1.Win.C1TrueDBGrid.Styles.DrawCellFlags.All;
            // Drawing covers the cell less 2 pixels in width and height, so the right and bottom
            // edges are left untouched.
            e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), newBounds);
            // The current cell gets a dotted border in the text colour; other cells get a border
            // in the background colour only.
            if (e.Col == Col && e.Row == Row)
            {
                // Special case - current cell
                Pen selPen = new Pen(e.Style.ForeColor, 1);
                selPen.DashStyle = DashStyle.Dot;
                e.Graphics.DrawRectangle(new Pen(e.Style.BackColor), newBounds);
                e.Graphics.DrawRectangle(selPen, newBounds);
            }
            else
            {
                e.Graphics.DrawRectangle(new Pen(e.Style.BackColor), newBounds);
            }

            // Clear alignment if set - to be drawn separately
            StringFormat sf = new StringFormat();
            // Only the horizontal alignment is carried into the StringFormat, and General
            // alignment falls through to Near.
            if (e.Style.HorizontalAlignment == C1.Win.C1TrueDBGrid.AlignHorzEnum.Far)
            {
                sf.Alignment = StringAlignment.Far;
            }
            else if (e.Style.HorizontalAlignment == C1.Win.C1TrueDBGrid.AlignHorzEnum.Center)
            {
                sf.Alignment = StringAlignment.Center;
            }
            else
            {
                sf.Alignment = StringAlignment.Near;
            }

            // Draw button if appropriate
            if (showButton && e.Column.Style.HorizontalAlignment == AlignHorzEnum.Center)
            {
                // Special case - display cell button centered
                int buttonWidth = SystemInformation.VerticalScrollBarWidth - 1;
                // Centred columns show the button alone, centred, with no text. buttonWidth is the
                // scrollbar width less one, and the button adds 3 to it. For example, 17-pixel
                // scrollbars and a 60-pixel cell give a 19-pixel button starting 20 pixels in.
                System.Drawing.Rectangle noBounds = new System.Drawing.Rectangle(e.CellRect.Left + (e.CellRect.Width - buttonWidth - 2) / 2, e.CellRect.Y, buttonWidth + 1, e.CellRect.Height + 1);
                System.Drawing.Rectangle button = new System.Drawing.Rectangle(e.CellRect.Left + (e.CellRect.Width - buttonWidth - 3) / 2, e.CellRect.Y - 1, buttonWidth + 3, Math.Min(SystemInformation.HorizontalScrollBarHeight + 2, e.CellRect.Height + 1));
                System.Drawing.Point iconPoint = new System.Drawing.Point(button.X + button.Width / 2 - Resources.dotdotdot.Width / 2, button.Y + button.Height / 2 - Resources.dotdotdot.Height / 2);

                e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), noBounds);
                // Draw button
                if (button.Contains(PointToClient(Cursor.Position)))
                {
                    // The hot state is drawn while the cursor is over the button, and the cell is
                    // remembered in HotCol and HotRow so OnMouseMove can repaint it later.
                    ButtonRenderer.DrawButton(e.Graphics, button, PushButtonState.Hot);
                    HotCol = e.Col;
                    HotRow = e.Row;
                }
                else
                {
                    ButtonRenderer.DrawButton(e.Graphics, button, PushButtonState.Normal);
                }
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                e.Graphics.DrawImageUnscaled(Resources.dotdotdot, iconPoint);

                e.Handled = true;
            }
            // Special case - display cell button docked right
            else if (showButton)
            {
                // Right-docked button: the text is drawn in the remaining width and one font
                // height, then the button area is cleared and the button drawn at the right edge.
                int buttonWidth = SystemInformation.VerticalScrollBarWidth - 1;
                System.Drawing.Rectangle textBounds = new System.Drawing.Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - buttonWidth - 1, e.Style.Font.Height);
                System.Drawing.Rectangle noBounds = new System.Drawing.Rectangle(e.CellRect.Right - buttonWidth - 2, e.CellRect.Y, buttonWidth + 1, e.CellRect.Height + 1);
                System.Drawing.Rectangle button = new System.Drawing.Rectangle(e.CellRect.Right - buttonWidth - 3, e.CellRect.Y - 1, buttonWidth + 3, Math.Min(SystemInformation.HorizontalScrollBarHeight + 2, e.CellRect.Height + 1));
                System.Drawing.Point iconPoint = new System.Drawing.Point(button.X + button.Width / 2 - Resources.dotdotdot.Width / 2, button.Y + button.Height / 2 - Resources.dotdotdot.Height / 2);

                // Italic cells use GrayText unless they are locked, in which case the style colour
                // is kept; ReplacementLabel, when set, is drawn instead of the value.
                if (fcp.Italicized)
                {
                    e.Graphics.DrawString(fcp.ReplacementLabel != null ? fcp.ReplacementLabel : text, new System.Drawing.Font(e.Style.Font, System.Drawing.FontStyle.Italic), new SolidBrush(fcp.Locked ? e.Style.ForeColor : System.Drawing.SystemColors.GrayText), textBounds, sf);
                }
                else
                {
                    e.Graphics.DrawString(fcp.ReplacementLabel != null ? fcp.ReplacementLabel : text, e.Style.Font, new SolidBrush(e.Style.ForeColor), textBounds, sf);
                }
                e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), noBounds);
                // Draw dropdown button
                if (selButtonType == ButtonType.DropDown || selButtonType == ButtonType.ButtonClickDropDown)
                {
                    // Drop-down types use the toolbar split-button drop-down element when the
                    // visual style defines it, otherwise the combo box drop-down button, and
                    // without visual styles a plain button with the ellipsis image.
                    if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement.ToolBar.SplitButtonDropDown.Normal))
                    {
                        if (button.Contains(PointToClient(Cursor.Position)))
                        {
                            ComboBoxRenderer.DrawDropDownButton(e.Graphics, button, ComboBoxState.Hot);
                            HotCol = e.Col;
                            HotRow = e.Row;
                        }
                        else
                        {
                            // The normal split-button glyph is drawn one pixel lower than the
                            // button rectangle.
                            button.Offset(0, 1);
                            new VisualStyleRenderer(VisualStyleElement.ToolBar.SplitButtonDropDown.Normal).DrawBackground(e.Graphics, button);
                        }
                    }
                    else
                    {
                        if (VisualStyleRenderer.IsSupported)
                        {
                            // Draw dropdown button
                            if (button.Contains(PointToClient(Cursor.Position)))
                            {
                                ComboBoxRenderer.DrawDropDownButton(e.Graphics, button, ComboBoxState.Hot);
                                HotCol = e.Col;
                                HotRow = e.Row;
                            }
                            else
                            {
                                ComboBoxRenderer.DrawDropDownButton(e.Graphics, button, ComboBoxState.Normal);
                            }
                        }
                        else
                        {
                            // Draw dropdown button
                            if (button.Contains(PointToClient(Cursor.Position)))
                            {
                                ButtonRenderer.DrawButton(e.Graphics, button, PushButtonState.Hot);
                            }
                            else
                            {
                                ButtonRenderer.DrawButton(e.Graphics, button, PushButtonState.Normal);
                            }
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                            e.Graphics.DrawImageUnscaled(Resources.dotdotdot, iconPoint);
                        }
                    }
                }
                else
                {	// Draw button
                    if (button.Contains(PointToClient(Cursor.Position)))
                    {
                        ButtonRenderer.DrawButton(e.Graphics, button, PushButtonState.Hot);
                    }
                    else
                    {
                        ButtonRenderer.DrawButton(e.Graphics, button, PushButtonState.Normal);
                    }
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    e.Graphics.DrawImageUnscaled(Resources.dotdotdot, iconPoint);
                }
                e.Handled = true;
            }
            // Special case - display cell image
            else if (e.Column.DataColumn.DataType == typeof(Image) && e.Style.ForegroundImage != null)
            {
                // The image set by OnFetchCellStyle is copied, its black pixels made transparent,
                // and it is centred in the cell; an image larger than the cell is drawn from the
                // cell's top-left corner.
                Bitmap img = new Bitmap(e.Style.ForegroundImage);
                img.MakeTransparent(System.Drawing.Color.Black);
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                int picWidth = e.CellRect.Width - img.Width > 0 ? (e.CellRect.Width - img.Width) / 2 : 0;
                int picHeight = e.CellRect.Height - img.Height > 0 ? (e.CellRect.Height - img.Height) / 2 : 0;
                e.Graphics.DrawImage(img, e.CellRect.X + picWidth, e.CellRect.Y + picHeight, img.Width, img.Height);
                e.Handled = true;
            }
            // Default cell class handling
            else
            {
                // The ordinary text branch follows the same italic and ReplacementLabel rules as
                // the right-docked branch, using the whole inner rectangle.
                if (fcp.Italicized)
                {
                    e.Graphics.DrawString(fcp.ReplacementLabel != null ? fcp.ReplacementLabel : text, new System.Drawing.Font(e.Style.Font, System.Drawing.FontStyle.Italic), new SolidBrush(fcp.Locked ? e.Style.ForeColor : System.Drawing.SystemColors.GrayText), newBounds, sf);
                }
                // Draw as usual cell content
                else
                {
                    e.Graphics.DrawString(fcp.ReplacementLabel != null ? fcp.ReplacementLabel : text, e.Style.Font, new SolidBrush(e.Style.ForeColor), newBounds, sf);
                }
                e.Handled = true;
            }

            base.OnOwnerDrawCell(e);
        }
        #endregion
        #region ZendeLia_OnFetchCellStyle
        /// <summary>
        /// Method - Defines the style for each cell
        /// </summary>
        protected override void OnFetchCellStyle(FetchCellStyleEventArgs e)
        {
            // Persist cell properties
            FetchCellPropertiesEventArgs fcp = CellProperties(e.Col, e.Row);
            // When split 0 itself is locked, the cell style is not marked locked, so the shading
            // of uneditable cells below does not apply.
            e.CellStyle.Locked = fcp.Locked && !Splits[0].Locked;

            // Reset formatting of the current cell
            if ((e.Condition & CellStyleFlag.CurrentCell) == CellStyleFlag.CurrentCell)
            {
                // The current cell loses any highlight colours: with shading on, locked cells get
                // ButtonFace and others the Normal style's colours.
                if (_shadeUneditableCol && e.CellStyle.Locked)
                {
                    e.CellStyle.ForeColor = SystemColors.WindowText;
                    e.CellStyle.BackColor = SystemColors.ButtonFace;
                }
                else
                {
                    e.CellStyle.ForeColor = Styles["Normal"].ForeColor;
                    e.CellStyle.BackColor = Styles["Normal"].BackColor;
                }
            }

            // Format used to shade columns uneditable
            if (_shadeUneditableCol && e.CellStyle.Locked)
            {
                // Locked cells are shaded unless their row is selected; in the inverted view they
                // are shaded even when selected.
                if ((e.Condition & CellStyleFlag.SelectedRow) != CellStyleFlag.SelectedRow | (DataView == DataViewEnum.Inverted))
                {
                    e.CellStyle.ForeColor = SystemColors.WindowText;
                    e.CellStyle.BackColor = SystemColors.ButtonFace;
                }
            }
            #region Image column
            // Special formatting for image columns
            if (e.Column.DataColumn.DataType == typeof(Image))
            {
                // Image columns show only the picture, and the row height follows the height of
                // the last image fetched.
                e.CellStyle.ForeGroundPicturePosition = ForeGroundPicturePositionEnum.PictureOnly;
                object o = this[e.Row, e.Column.Name];
                if (o != null && !(o is DBNull))
                {
                    e.CellStyle.ForegroundImage = (Image)o;
                    RowHeight = e.CellStyle.ForegroundImage.Height;
                }
                e.CellStyle.WrapText = false;
            }
            #endregion

            #region Last paint event - override some things
            // The error colour is applied after the other colour rules, so it overrides them.
            if (fcp.Errored)
            {
                e.CellStyle.ForeColor = System.Drawing.Color.DarkRed;
            }
            #endregion

            // Continuing handling
            base.OnFetchCellStyle(e);
        }

        #endregion
        #region CellProperties
        /// <summary>
        /// Method - Retrieve presentation properties of a cell
        /// </summary>
        public FetchCellPropertiesEventArgs CellProperties(int Col, int Row)
        {
            // Defaults: locked when the display column is missing, the row is negative or the
            // column is locked, with TextLocked equal to Locked. FetchCellProperties handlers may
            // then change them. Drawing, styling, cut, paste, delete and button clicks all read
            // cells through this method.
            FetchCellPropertiesEventArgs fcp = new FetchCellPropertiesEventArgs(Col, Row);
            C1DisplayColumn dc = Splits[0].DisplayColumns[Col];
            fcp.Locked = dc == null || Row < 0 || dc.Locked;
            fcp.TextLocked = fcp.Locked;
            if (dc != null && FetchCellProperties != null)
            {
                FetchCellProperties(this, fcp);
            }
            return fcp;
        }
        #endregion
        #region ZendeLia_OnMouseClick
        /// <summary>
        /// Method - Handling mouse click for modified column buttons
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Check if a modal edit mode first
            // We still need to check when mouse events occur are correct
            if (EditActive || FilterActive)
            {
                // While a cell or the filter bar is being edited, the base handler gets the click
                // unchanged.
                base.OnMouseClick(e);
                return;
            }

            try
            {
                // Check for button click
                int Row;
                int Col;
                // The locals Row and Col hide the grid's Row and Col properties for the rest of
                // this try block.
                CellContaining(e.X, e.Y, out Row, out Col);

                if (ZendeLia_OnButtonClick != null)
                {
                    C1DisplayColumn dc = Splits[0].DisplayColumns[Col];
                    FetchCellPropertiesEventArgs fcp = CellProperties(Col, Row);
                    // Only centred owner-drawn buttons are hit-tested here; right-docked buttons
                    // reach ZendeLia_OnButtonClick through OnButtonClick.
                    if (dc != null && dc.OwnerDraw && dc.Style.HorizontalAlignment == C1.Win.C1TrueDBGrid.AlignHorzEnum.Center && (fcp.IncludeButton || dc.ButtonAlways))
                    {
                        // Get the cell bounds (remove frozen to get the bounds)
                        var frozen = Splits[0].DisplayColumns[Col].Frozen;
                        // Frozen is switched off only for the bounds lookup and restored right
                        // after it.
                        if (frozen) Splits[0].DisplayColumns[Col].Frozen = false;
                        System.Drawing.Rectangle cellBounds = Splits[0].GetCellBounds(Row, Col);
                        if (frozen) Splits[0].DisplayColumns[Col].Frozen = true;

                        int buttonWidth = SystemInformation.VerticalScrollBarWidth - 1;
                        // The same rectangle as the one drawn in OnOwnerDrawCell's centred branch,
                        // so a hit matches what is shown.
                        System.Drawing.Rectangle button = new System.Drawing.Rectangle(cellBounds.Left + (cellBounds.Width - buttonWidth - 3) / 2, cellBounds.Y - 1, buttonWidth + 3, Math.Min(SystemInformation.HorizontalScrollBarHeight + 2, cellBounds.Height + 1));

                        if (button.Contains(e.X, e.Y))
                        {
                            if (EditActive)
                            {
                                EditActive = false;
                            }

                            // A hit ends editing, raises the event and returns before base
                            // handling, so the click does not also select or edit the cell.
                            ZendeLia_OnButtonClick(this, new ZendeLia_ColEventArgs(Col, Splits[0].DisplayColumns[Col]));
                            return;
                        }
                    }
                }

                // Left clicks on a data cell go through Select, which applies the Ctrl and Shift
                // rules.
                if (e.Button == MouseButtons.Left && _allowSelection && Row >= 0 && Col >= 0)
                {
                    this.Select(Row);
                }

            }
            catch (InvalidOperationException) { }

            base.OnMouseClick(e);
            // Any handled click marks the selection as dirty.
            if (_allowSelection)
            {
                suggestSelectionChanged = true;
            }
        }

        #endregion
        #region ZendeLia_OnRowColChange
        /// <summary>
        /// Method - flagging change in row or column prompts an update of the selection
        /// </summary>
        protected override void OnRowColChange(RowColChangeEventArgs e)
        {
            // AllowSelection will determine if the grid is set to update the Selected collection
            if (_allowSelection)
            {
                // FilterActive indicates whether the grid is changed directly verus filtering indirectly through the filter bar
                if (!FilterActive)
                {
                    // RowAfterColUpdate is set to pin the new SelectionChanged event until the AfterColUpdate event occurs preventing multiple selects being processed for single edit mode changes to a cell
                    if (RowAfterColUpdate >= 0)
                    {
                        // Row is moved back to the pinned row, and the pin is then released.
                        Row = RowAfterColUpdate;
                        RowAfterColUpdate = -1;
                    }

                    // Update Selected when clicking on a row
                    try
                    {
                        // With Ctrl held, nothing is selected here, which leaves Ctrl-click
                        // toggling to OnMouseClick.
                        if (ModifierKeys == Keys.Shift) Select(Row);
                        if (ModifierKeys != Keys.Control) Select(Row);
                    }
                    catch { }
                }
                else
                {
                    // Inside the filter bar, leaving a column records its filter text in that
                    // column's recent list.
                    if (e.LastCol != -1 && Splits[0].DisplayColumns.Count > 0)
                    {
                        try
                        {
                            UpdateRecentFilters(Splits[0].DisplayColumns[e.LastCol].DataColumn);
                        }
                        catch { }
                    }
                }
            }
            base.OnRowColChange(e);
        }

        #endregion
        #region OnLostFocus

        protected override void OnLostFocus(EventArgs e)
        {
            // Records the current column's filter text when focus leaves; UpdateRecentFilters
            // ignores it unless the filter bar is active.
            C1DisplayColumn dc = Splits[0].DisplayColumns[Col];
            if (dc != null)
                UpdateRecentFilters(dc.DataColumn);

            base.OnLostFocus(e);
        }
        #endregion
        #region ZendeLia_OnKeyDown
        /// <summary>
        /// Method - Manages keyboard functionality
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter or Tab in the last column of the last row wraps to the first cell and consumes
            // the key.
            if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab))
            {
                if ((Col == Splits[0].DisplayColumns.Count - 1) && (Row == Splits[0].Rows.Count - 1))
                {
                    SetActiveCell(0, 0);

                    e.SuppressKeyPress = true;
                    e.Handled = true;

                    return;
                }
            }

            // Shortcuts apply only outside cell editing; with ProcessKeyboardOptions off, every
            // such key is consumed.
            if (!EditActive)
            {
                if (ProcessKeyboardOptions)
                {
                    switch (e.KeyCode)
                    {
                        #region Reset Layout
                        // Ctrl with the numeric keypad * resets the layout.
                        case Keys.Multiply:
                            if (e.Control == true)
                            {
                                ResetGridLayout(this, new EventArgs());

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }

                            break;
                        #endregion
                        #region Clipboard Features
                        // The clipboard keys call the same handlers as the context menu; cut and
                        // paste check the cell locks themselves.
                        case Keys.X:
                            if (e.Control)
                            {
                                RightClick_Cut(this, new EventArgs());

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                            break;
                        case Keys.C:
                            if (e.Control)
                            {
                                RightClick_Copy(this, new EventArgs());

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                            break;
                        case Keys.V:
                            if (e.Control)
                            {
                                RightClick_Paste(this, new EventArgs());

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                            break;
                        #endregion
                        #region Delete cell content or filter
                        case Keys.Delete:
                            // In the filter bar, Delete clears that column's filter; in the data
                            // area it clears the cell through RightClick_Delete.
                            if (!EditActive && FilterActive)
                            {
                                if (!string.IsNullOrEmpty(Splits[0].DisplayColumns[Col].DataColumn.FilterText)) Splits[0].DisplayColumns[Col].DataColumn.FilterText = string.Empty;
                            }
                            else
                            {
                                RightClick_Delete(this, new EventArgs());
                            }
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;
                        #endregion
                        #region Select Row
                        case Keys.Space:
                            // Ctrl+Space runs Select on the current row with Ctrl held, so the
                            // row's membership in the selection is toggled.
                            if (e.Control && Row >= 0)
                            {
                                Select(Row);

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                            break;
                        #endregion
                        #region Send Cursor to Home Location
                        case Keys.Home:
                            // Ctrl+Home and Ctrl+End clear SelectedRows, move to the first or last
                            // row and select it through Select; End also moves to the last visible
                            // column.
                            if (e.Control && Splits[0].Rows.Count > 0 && Splits[0].DisplayColumns.Count > 0)
                            {
                                SelectedRows.Clear();
                                Row = 0;
                                Select(Row);
                                Col = 0;

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                            break;
                        #endregion
                        #region Send Cursor to End Location
                        case Keys.End:
                            if (e.Control && Splits[0].Rows.Count > 0 && Splits[0].DisplayColumns.Count > 0)
                            {
                                SelectedRows.Clear();
                                Row = Splits[0].Rows.Count - 1;
                                Select(Row);
                                for (int i = (Splits[0].DisplayColumns.Count - 1); i >= 0; i--)
                                {
                                    if (Splits[0].DisplayColumns[i].Visible)
                                    {
                                        Col = i;
                                        break;
                                    }
                                }

                                e.SuppressKeyPress = true;
                                e.Handled = true;
                            }
                            break;
                        #endregion
                        #region Select All
                        // Ctrl+A selects every row through SelectAllRows.
                        case Keys.A:
                            if (e.Control == true)
                            {
                                e.SuppressKeyPress = true;
                                e.Handled = true;

                                SelectAllRows();
                            }

                            break;
                        #endregion
                        #region Refresh Content
                        // F5 raises OnRefreshContent when a handler exists.
                        case Keys.F5:
                            RefreshContent(this, new EventArgs());

                            e.SuppressKeyPress = true;
                            e.Handled = true;

                            break;
                        #endregion
                        default:
                            break;
                    }
                }
                else
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }

            // The base handler runs last, with Handled already set for the keys consumed above.
            base.OnKeyDown(e);
        }

        #endregion


        #region Select with key
        // Called for any row change
        // Normal behavior is to clear and add match and switch multiselect mode if CTL key is pressed

        public void Select(int row)
        {
            // The work runs inside ISynchronizeInvokeEx.InvokeEx. Ctrl toggles one row, Shift with
            // focus selects the range from recentGridSelection to the row, and anything else
            // selects the row alone.
            ISynchronizeInvokeEx.InvokeEx(this,rownew =>
            {
                try
                {
                    if (_allowSelection)
                    {
                        // Multiselect behavior
                        if (_multiSelect && System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                        {
                            // Restore the previous selection when it is out of sync
                            if (SelectedRows.Count != prevSelectedRowIDs.Count)
                            {
                                foreach (int r in prevSelectedRowIDs) SelectedRows.Add(r);
                            }
                            // A selected row is removed only if another stays selected, so
                            // Ctrl-click cannot empty the selection; an unselected row is added.
                            // The row becomes the anchor for Shift ranges.
                            if (SelectedRows.IndexOf(row) >= 0)
                            {
                                if (SelectedRows.Count > 1) SelectedRows.RemoveAt(SelectedRows.IndexOf(row));
                            }
                            else
                            {
                                SelectedRows.Add(row);
                            }
                            recentGridSelection = row;
                        }
                        //Select a range of rows
                        else if (Focused == true && _multiSelect && ModifierKeys == Keys.Shift && recentGridSelection >= 0)
                        {
                            try
                            {
                                SelectedRows.Clear();
                            }
                            catch { }
                            // A Shift range needs focus and an anchor, and the anchor is kept, so
                            // repeated Shift clicks extend from the same row. For example, anchor
                            // 4 and row 2 select 2, 3 and 4.
                            if (row > recentGridSelection)
                            {
                                for (int i = recentGridSelection; i <= row; i++)
                                {
                                    SelectedRows.Add(i);
                                }
                            }
                            else
                            {
                                for (int i = row; i <= recentGridSelection; i++)
                                {
                                    SelectedRows.Add(i);
                                }
                            }
                        }

                        // Single selection behavior (default)
                        else
                        {
                            // By default only the given row is selected, and it becomes the new
                            // anchor.
                            try
                            {
                                SelectedRows.Clear();
                            }
                            catch (InvalidOperationException) { }
                            SelectedRows.Add(row);
                            recentGridSelection = row;
                        }
                        // Every mode marks the selection dirty; with selection disabled the flag
                        // is cleared instead.
                        suggestSelectionChanged = true;
                    }
                    else
                    {
                        suggestSelectionChanged = false;
                    }
                }
                catch (InvalidOperationException) { }
            });
        }
        #endregion

        #region If AllowMultiSelect, select all rows.
        // Done by selecting only the first row and scrolling to the end then selecting all rows
        public void SelectAllRows()
        {
            // Selects every row of split 0 by index and moves the cursor to the first cell. The
            // anchor becomes the first previously selected row ID, if any.
            ISynchronizeInvokeEx.InvokeEx(this,grd =>
            {
                try
                {
                    SelectedRows.Clear();
                }
                catch (InvalidOperationException) { }

                if (prevSelectedRowIDs.Count > 0) recentGridSelection = (int)prevSelectedRowIDs[0];

                Row = 0;
                Col = 0;
                for (int i = 0; i < Splits[0].Rows.Count; i++)
                {
                    try
                    {
                        SelectedRows.Add(i);
                    }
                    catch (InvalidOperationException) { }
                }
                suggestSelectionChanged = true;
            }); 
        }
        #endregion

        #region SelectInitialRow
        // Just what it says
        public void SelectInitialRow()
        {
            if (_allowSelection)
            {
                prevSelectedRows.Clear(); // (row must always be the last one selected for proper selection handling)
                this.Row = 0;
                this.Select(Row);
                // prevSelectedRows was emptied above, so the new single row counts as a change and
                // SelectionChanged is raised even if row 0 was already selected.
                DoSelectionChanged();
            }
        }

        // Just what it says
        public void SelectSingleRow(int RowToSelect)
        {
            // Works like SelectInitialRow for any row, but runs inside InvokeEx and ignores every
            // exception. SelectedRows is cleared before the row is selected.
            ISynchronizeInvokeEx.InvokeEx(this,grd =>
            {
                try
                {
                    if (_allowSelection)
                    {
                        SelectedRows.Clear();
                        prevSelectedRows.Clear();
                        this.Row = RowToSelect;
                        this.Select(Row);
                        DoSelectionChanged();
                    }
                }
                catch { }
            }); 
        }

        // A selection by information
        public virtual void SelectMultiple(System.Data.DataTable Selection)
        {
            // Selects each grid row whose cell text equals a selection row's value in every column
            // of the table, compared as strings ignoring case. Grid columns are found by the
            // table's column names, and each grid row is added at most once.
            if (_allowSelection)
            {
                SelectedRows.Clear();
                recentGridSelection = -1;

                // Format selection table values into a known array (column, row)
                string[,] data = new string[Selection.Columns.Count, Selection.Rows.Count];
                for (int col = 0; col < Selection.Columns.Count; col++)
                {
                    for (int row = 0; row < Selection.Rows.Count; row++)
                    {
                        data[col, row] = Selection.Rows[row][col].ToString();
                    }
                }
                // Format table values into a known array
                if (Columns.Count > 0)
                {
                    // Search grid rows for those matching the selection array
                    for (int row = 0; row < Splits[0].Rows.Count; row++)
                    {
                        foreach (DataRow dr in Selection.Rows)
                        {
                            bool found = true;
                            foreach (DataColumn dc in Selection.Columns)
                            {
                                string tempRow = "";
                                string tempCol = "";
                                // Does this selection column match this grid column?
                                try { tempRow = dr[dc].ToString(); }
                                catch (InvalidOperationException) { }
                                // Does this grid row match the selection array columns?
                                try { tempCol = this.Columns[dc.ColumnName].CellText(row); }
                                catch (InvalidOperationException) { }
                                // A lookup that throws InvalidOperationException leaves "" in the
                                // comparison. For example, a selection value "ab" matches a grid
                                // cell showing "AB".
                                if (!tempRow.Equals(tempCol, StringComparison.OrdinalIgnoreCase))
                                {
                                    found = false;
                                    break;
                                }
                            }
                            // Select first grid row match against the selection array
                            if (found)
                            {
                                try
                                {
                                    SelectedRows.Add(row);
                                    break;
                                }
                                catch { break; }
                            }
                        }
                    }
                }
                suggestSelectionChanged = true;
            }
        }

        // This function allows the Library client to select data rows that are new
        public virtual void SelectMultiple(int[] RowIDs)
        {
            // Only for clients that have multi-select
            if (_allowSelection)
            {
                // Each ID is passed through DSRow before being added. The anchor is reset, so a
                // following Shift click has no range start.
                SelectedRows.Clear();
                recentGridSelection = -1;

                foreach (int i in RowIDs)
                    SelectedRows.Add(this.DSRow(i));

                suggestSelectionChanged = true;
            }
        }

        #endregion

        #region OnSelChange
        protected override void OnSelChange(C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            base.OnSelChange(e);
        }
        #endregion

        #region ZendeLia_OnButtonClick
        /// <summary>
        /// Method - Cell button click shows the value list or raises the button click event
        /// </summary>
        protected override void OnButtonClick(ColEventArgs e)
        {
            // Locks are taken for the current Row, since the event carries only the column.
            FetchCellPropertiesEventArgs fcp = CellProperties(e.ColIndex, Row);
            // Unlocked drop-down columns show their value items as a menu under the cell. The
            // ColEventArgs travels in the menu's Tag, and cms_ItemClicked2 writes back the chosen
            // value.
            if (GetButtonType(e.Column.DataColumn.DataField) == ButtonType.DropDown && !fcp.Locked)
            {
                Rectangle cellRect = this.CellRect(Row, e.ColIndex, true);
                ContextMenuStrip cms = new ZendeLiaContextMenuStrip(this.Font, cellRect.Width, cellRect.Height);

                foreach (C1.Win.C1TrueDBGrid.ValueItem vi in e.Column.DataColumn.ValueItems.Values)
                {
                    cms.Items.Add(vi.DisplayValue.ToString());
                }

                cms.Tag = e;
                cms.ItemClicked += new ToolStripItemClickedEventHandler(cms_ItemClicked2);
                cms.Show(cellRect.BottomLeft());
                return;
            }

            // Right-docked buttons raise ZendeLia_OnButtonClick when the cell asks for a button,
            // the column always shows one, or AllowButtonClick was set on mouse-down and the cell
            // is unlocked outside the filter bar. Editing ends first.
            if (e.Column.Button && e.Column.Style.HorizontalAlignment != AlignHorzEnum.Center && (fcp.IncludeButton || e.Column.ButtonAlways || (AllowButtonClick && !FilterActive && !fcp.Locked)))
            {
                if (EditActive)
                {
                    EditActive = false;
                }
                if (ZendeLia_OnButtonClick != null)
                {
                    // blockDuringButtonClick keeps OnMouseDown from arming drag-through while the
                    // handlers run.
                    blockDuringButtonClick = true;
                    ZendeLia_OnButtonClick(this, new ZendeLia_ColEventArgs(e));
                    blockDuringButtonClick = false;
                }
            }
        }
        #endregion

        #region ColumnMenu_ItemClicked
        /// <summary>
        /// Menu Event - Toggle column visibility
        /// </summary>
        private void ColumnMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only items tagged with a display column act. Showing a hidden column unfreezes it
            // first.
            if (e.ClickedItem.Tag is C1DisplayColumn)
            {
                C1DisplayColumn dc = (C1DisplayColumn)e.ClickedItem.Tag;
                if (!dc.Visible) dc.Frozen = false;
                dc.Visible = !dc.Visible;
            }
        }
        #endregion

        #region RightClick_ClearFilters
        /// <summary>
        /// Menu Event - Clear Filters
        /// </summary>
        public void RightClick_ClearFilters(object sender, EventArgs e)
        {
            ClearFilters();
        }
        #endregion

        #region RightClick_Cut
        /// <summary>
        /// Menu Event - Cut a cell contents to clipboard
        /// </summary>
        private void RightClick_Cut(object sender, EventArgs e)
        {
            // Cut is Copy followed by Delete, done only when the split and the cell text are
            // editable.
            if (!Splits[0].Locked && !CellProperties(Col, Row).TextLocked)
            {
                RightClick_Copy(this, e);
                RightClick_Delete(this, e);
            }
        }
        #endregion
        #region RightClick_Copy
        /// <summary>
        /// Menu Event - Copy a cell content to clipboard
        /// </summary>
        private void RightClick_Copy(object sender, EventArgs e)
        {
            // Copies the current cell's text as shown by CellText.
            ClipboardEx.SetTextThreadSafe(Columns[this.DSCol()].CellText(this.DSRow(Row)));
        }
        #endregion
        #region RightClick_Paste
        /// <summary>
        /// Menu Event - Paste in a cell and autotrim to column size if clipboard has more data than column allows
        /// </summary>
        private void RightClick_Paste(object sender, EventArgs e)
        {
            // Pasted text longer than the column's DataWidth is cut to it; for example, a
            // DataWidth of 10 keeps the first 10 characters. A clipboard without text writes an
            // empty string.
            if (!Splits[0].Locked && !CellProperties(Col, Row).TextLocked)
            {
                if (ClipboardEx.ContainsTextThreadSafe())
                {
                    if (ClipboardEx.GetTextThreadSafe().Length > Columns[this.DSCol()].DataWidth)
                    {
                        this[this.DSRow(), this.DSCol()] = ClipboardEx.GetTextThreadSafe().Substring(0, Columns[this.DSCol()].DataWidth);
                    }
                    else
                    {
                        this[this.DSRow(), this.DSCol()] = ClipboardEx.GetTextThreadSafe();
                    }
                }
                else
                {
                    this[this.DSRow(), this.DSCol()] = String.Empty;
                }
            }
        }
        #endregion
        #region RightClick_Delete
        /// <summary>
        /// Menu Event - delete a cell content
        /// </summary>
        private void RightClick_Delete(object sender, EventArgs e)
        {
            // Clears by type: false for bool, an empty string for string, and null for anything
            // else.
            if (!Splits[0].Locked && !CellProperties(Col, Row).TextLocked)
            {
                System.Type type = Splits[0].DisplayColumns[Col].DataColumn.DataType.UnderlyingSystemType;
                if (type.Equals(typeof(bool)))
                {
                    this[this.DSRow(), this.DSCol()] = false;
                }
                else if (type.Equals(typeof(String)))
                {
                    this[this.DSRow(), this.DSCol()] = String.Empty;
                }
                else
                {
                    this[this.DSRow(), this.DSCol()] = null;
                }
            }
        }
        #endregion
        #region RightClick_Freeze
        /// <summary>
        /// Menu Event - Freeze column(s) up to the column right-clicked
        /// </summary>
        private void RightClick_Freeze(object sender, EventArgs e)
        {
            //Was the selected column unfrozen before this?
            C1DisplayColumn selectedColumn = (RightClickMenu.Tag == null ? null : Splits[0].DisplayColumns[(int)RightClickMenu.Tag]);
            // wasUnfrozen tells freezing the right-clicked column apart from unfreezing it.
            bool wasUnfrozen = (selectedColumn != null && !selectedColumn.Frozen);

            //Remove Frozen columns from current order
            List<C1DisplayColumn> leftCols = new List<C1DisplayColumn>();
            List<C1DisplayColumn> remainingCols = new List<C1DisplayColumn>();
            // Rebuilds the order from the default column properties. With no right-clicked column,
            // every column is unfrozen in default order. Otherwise the already frozen columns stay
            // in front, the clicked column follows them if it is being frozen, then the rest; a
            // column being unfrozen goes back to its default index.
            foreach (ColumnProperties cp in new ColumnPropertiesList(this, ColumnPropertiesListType.Default))
            {
                C1DisplayColumn dcP = Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(cp.DataField);
                if (dcP != null)
                {
                    if (selectedColumn == null)
                    {
                        dcP.Frozen = false;
                        leftCols.Add(dcP);
                    }
                    else
                    {
                        if (dcP != selectedColumn)
                        {
                            if (dcP.Frozen)
                            {
                                remainingCols.Add(dcP);

                            }
                            else
                            {
                                leftCols.Add(dcP);
                            }
                        }
                    }
                }
            }

            // DisplayColumns is cleared and refilled in the computed order.
            Splits[0].DisplayColumns.Clear();

            //Insert in left side columns that get processed before other columns
            foreach (C1DisplayColumn dc in remainingCols)
            {
                Splits[0].DisplayColumns.Insert(Splits[0].DisplayColumns.Count, dc);
            }

            //If there was a toggled column, and the toggled column is freezing stuff... we need to handle this first
            if (wasUnfrozen)
            {
                // The newly frozen column goes after the existing frozen ones and is marked
                // Frozen.
                int pos = Splits[0].DisplayColumns.Count;
                Splits[0].DisplayColumns.Insert(pos, selectedColumn);
                Splits[0].DisplayColumns[pos].Frozen = true;
            }

            //Insert in right side columns that don't need as much special handling as frozen&toggled columns
            foreach (C1DisplayColumn dc in leftCols)
            {
                Splits[0].DisplayColumns.Insert(Splits[0].DisplayColumns.Count, dc);
            }

            //Handle the toggled column here
            if (selectedColumn != null && !wasUnfrozen)
            {
                // The column's index in the default order is its insert position, or 0 when it is
                // not found.
                ColumnPropertiesList cplD = new ColumnPropertiesList(this, ColumnPropertiesListType.Default);
                int pos = cplD.FindIndex(item => item.DataField == selectedColumn.DataColumn.DataField);
                if (pos == -1) pos = 0;

                Splits[0].DisplayColumns.Insert(pos, selectedColumn);
                Splits[0].DisplayColumns[pos].Frozen = false;
            }
        }
        #endregion
        #region RightClick_UnfreezeAll
        /// <summary>
        /// Menu Event - Unfreeze all columns
        /// </summary>
        private void RightClick_UnfreezeAll(object sender, EventArgs e)
        {
            // A null Tag makes RightClick_Freeze unfreeze every column and restore the default
            // order.
            RightClickMenu.Tag = null;
            RightClick_Freeze(sender, e);
        }
        #endregion
        #region RightClick_Hide
        /// <summary>
        /// Menu Event - Hide the column right-clicked
        /// </summary>
        private void RightClick_Hide(object sender, EventArgs e)
        {
            if (RightClickMenu.Tag != null)
            {
                // A hidden column is unfrozen as well.
                Splits[0].DisplayColumns[(int)RightClickMenu.Tag].Frozen = false;
                Splits[0].DisplayColumns[(int)RightClickMenu.Tag].Visible = false;
            }
        }

        #endregion
        #endregion



        #region C1TrueDBGrid Events

        #region ZendeLia_OnMouseDown
        /// <summary>
        /// Method - Detects when right click occurs so it may present the correct context menu or mouse only down
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Get mouse down row and col
            int downRow = RowContaining(e.Y);
            // OwnerDraw on the pressed column, with the press on the current cell, arms
            // AllowButtonClick for OnButtonClick.
            int downCol = ColContaining(e.X);

            // Determine if the click is on a button for this cell
            this.AllowButtonClick = ((downRow == Row) && (downCol == Col) && (Splits[0].DisplayColumns[downCol].OwnerDraw));

            // While filter text is being edited, pressing another column ends the edit, so the
            // press applies to the new column.
            if (EditActive && FilterActive && downCol != Col)
            {
                EditActive = false;
            }

            // During cell editing, drag-through is cancelled and the press goes to the base grid
            // only.
            if (EditActive)
            {
                DragThroughRow = -1;
                base.OnMouseDown(e);
                return;
            }

            // Check for right-click mouse event
            if (e.Button == MouseButtons.Right)
            {
                // A right-click puts the grid into filter-bar mode or takes it out, depending on
                // whether it landed on the filter bar.
                FilterActive = (PointAt(e.X, e.Y).Equals(C1.Win.C1TrueDBGrid.PointAtEnum.AtFilterBar)) ? true : false;

                // Processing for when the user right-clicks the column heading
                if (PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnHeader)
                {
                    // The header menu shows freeze or unfreeze according to the column's state,
                    // adds Unfreeze all only if some column is frozen, and stores the column index
                    // in the menu's Tag for the handlers.
                    if (_allowColumnRightClickMenu)
                    {
                        RightClickMenu.Items.Clear();

                        RightClickMenu.Items.Add(MenuItems["FreezeColumn"]);
                        if (Splits[0].DisplayColumns[downCol].Frozen)
                        {
                            MenuItems["FreezeColumn"].Text = Resources.mnu_UnfreezeColumn;
                        }
                        else
                        {
                            MenuItems["FreezeColumn"].Text = Resources.mnu_FreezeColumn;
                        }

                        foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
                        {
                            if (dc.Frozen)
                            {
                                RightClickMenu.Items.Add(MenuItems["UnfreezeAll"]);
                                break;
                            }
                        }
                        RightClickMenu.Items.Add(MenuItems["HideColumn"]);

                        RightClickMenu.Tag = downCol;
                        RightClickMenu.Show(this, new System.Drawing.Point(e.X, e.Y));
                    }
                }
                // Processing for when the user right-clicks on filter row without being in a filter
                else if (!EditActive && FilterActive)
                {
                    // The filter-bar menu holds Clear filters, enabled only when some column has
                    // filter text.
                    RightClickMenu.Items.Clear();
                    RightClickMenu.Items.Add(MenuItems["ClearFilters"]);

                    bool filtersApplied = false;
                    foreach (C1DataColumn dc in Columns)
                        if (!string.IsNullOrEmpty(dc.FilterText))
                        {
                            filtersApplied = true;
                            break;
                        }
                    MenuItems["ClearFilters"].Enabled = filtersApplied;

                    RightClickMenu.Show(this, new System.Drawing.Point(e.X, e.Y));
                }

                // Processing for when the user right-clicks on grid data
                #region Format Data Options
                else if (!EditActive && !FilterActive)
                {
                    // The data menu shows Clear filters when any filter exists; for a single
                    // selected row it adds the cell's own menu items, a separator and cut, copy,
                    // paste and delete, enabled by lock state, cell text and clipboard content.
                    // Several selected rows get no edit items.
                    RightClickMenu.Items.Clear();

                    // Process Clear Filters
                    foreach (C1DataColumn dc in Columns)
                    {
                        if (dc.FilterText != String.Empty)
                        {
                            RightClickMenu.Items.Add(MenuItems["ClearFilters"]);
                            break;
                        }
                    }

                    // Must be on a valid row and column to process the right click context menu option
                    if (downCol >= 0 && downCol < Splits[0].DisplayColumns.Count)
                    {
                        // If a row is right-clicked but aren't currently selected, apply new selection
                        DoSelectionChanged();
                        // Right-clicking a row outside the selection moves the cursor there and
                        // refreshes the cache again; right-clicking inside keeps a multi-row
                        // selection.
                        if (!prevSelectedRows.Contains(this.DataRowView(downRow)) && downRow != this.Row)
                        {
                            if (downCol != Col) Col = downCol;
                            if (downRow != Row) Row = downRow;
                            DoSelectionChanged();
                        }

                        // single select menu items
                        if (prevSelectedRows.Count == 1)
                        {
                            // Override parent behavior and use full-column selection instead of the default behavior of stepping the cell
                            if (downCol != Col) Col = downCol;

                            // Special classification will display it's own menu items before the editor menu items
                            FetchCellPropertiesEventArgs fcp = CellProperties(Col, Row);
                            // Menu items supplied by FetchCellProperties handlers come first.
                            if (fcp.CellMenu != null)
                            {
                                foreach (ToolStripMenuItem mi in fcp.CellMenu)
                                {
                                    RightClickMenu.Items.Add(mi);
                                }
                            }

                            // Add separator if items were added before the editor items
                            if (RightClickMenu.Items.Count > 0) RightClickMenu.Items.Add(new ToolStripSeparator());

                            // Cut, copy, paste, delete menu items
                            bool cellHasData = !string.IsNullOrEmpty(Columns[this.DSCol()].CellText(this.DSRow()));
                            // Cut
                            MenuItems["Cut"].Enabled = (!fcp.TextLocked && !Splits[0].Locked && cellHasData) ? true : false;
                            RightClickMenu.Items.Add(MenuItems["Cut"]);
                            // Copy
                            MenuItems["Copy"].Enabled = (cellHasData) ? true : false;
                            RightClickMenu.Items.Add(MenuItems["Copy"]);
                            // Paste
                            MenuItems["Paste"].Enabled = (!fcp.TextLocked && !Splits[0].Locked && ClipboardEx.ContainsTextThreadSafe()) ? true : false;
                            RightClickMenu.Items.Add(MenuItems["Paste"]);
                            // Delete
                            MenuItems["Delete"].Enabled = (!fcp.TextLocked && !Splits[0].Locked && cellHasData) ? true : false;
                            RightClickMenu.Items.Add(MenuItems["Delete"]);
                        }
                    }

                    // The menu is shown only when at least one item was added.
                    if (RightClickMenu.Items.Count > 0) RightClickMenu.Show(this, new System.Drawing.Point(e.X, e.Y));
                }
                #endregion
            }
            else
            {
                // What happens if not in edit mode, a left-button mouse-down event occurrs in a selectable mode
                if (e.Button == MouseButtons.Left && _allowSelection && _multiSelect)
                {
                    // Start a drag-through anywhere in the data area
                    if (!blockDuringButtonClick && downCol >= 0 && PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea)
                    {
                        // Arm the select-through as long as column isn't a sort column
                        if (Splits[0].DisplayColumns[downCol].DataColumn.DataType != typeof(TypedSort))
                        {
                            // Drag-through starts from this row; columns of type TypedSort do not
                            // arm it.
                            DragThroughRow = downRow;
                        }
                        else
                        {
                            DragThroughRow = -1;
                        }
                    }
                    else
                    {
                        DragThroughRow = -1;
                    }
                }
            }

            // Always Mouse Down
            // Grouped column special handling for select-down
            ArrayList prevRowIDs = null;
            RowTypeEnum rowType = RowTypeEnum.DataRow;
            // For a left press on a group row, the row IDs are cached before the base handler,
            // which may expand or collapse the group.
            int rowMoved = (e.Button == MouseButtons.Left) ? downRow : -1;
            if (rowMoved >= 0)
            {
                rowType = Splits[0].Rows[rowMoved].RowType;
                if (rowType == C1.Win.C1TrueDBGrid.RowTypeEnum.CollapsedGroupRow || rowType == C1.Win.C1TrueDBGrid.RowTypeEnum.ExpandedGroupRow)
                {
                    DoSelectionChanged();
                    prevRowIDs = new ArrayList(prevSelectedRowIDs);
                }
            }

            base.OnMouseDown(e);
            // After the base handler, a pressed collapsed group row is scrolled to the top.
            if (rowType == RowTypeEnum.CollapsedGroupRow)
            {
                Splits[0].FirstRow = rowMoved;
            }
            // If the pressed row changed type because its group expanded or collapsed, the cached
            // row IDs are put back into SelectedRows and the cursor goes to the first of them.
            if (rowMoved >= 0 && rowMoved < Splits[0].Rows.Count && Splits[0].Rows[rowMoved].RowType != rowType)
            {
                SelectedRows.Clear();
                foreach (int row in prevRowIDs)
                {
                    SelectedRows.Add(row);
                    if (SelectedRows.Count == 1) Row = SelectedRows[0];
                }
            }

            // Any tooltip is removed on a press.
            tt.RemoveAll();

            // Recorded after base handling, for OnMouseUp's scroll correction.
            mouseDownFinalRow = RowContaining(e.Y);
        }
        #endregion
        #region ZendeLia_OnMouseUp
        /// <summary>
        /// Method - Detects MouseUp
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            // During editing, or with selection disabled, only base handling runs.
            if (EditActive || !_allowSelection)
            {
                base.OnMouseUp(e);
                return;
            }

            int row = this.RowContaining(e.Y);

            // Adjust for rows scrolled since the mouse went down
            if (DragThroughRow >= 0 && mouseDownFinalRow != DragThroughRow)
            {
                // If the press row scrolled before the end of OnMouseDown, the release row is
                // shifted by the same amount. For example, pressed at 5, recorded as 3 and
                // released at 7 gives row 9.
                Row = DragThroughRow;
                row = DragThroughRow + (row - mouseDownFinalRow);
            }
            // Complete the drag-through selection
            if (e.Button == System.Windows.Forms.MouseButtons.Left && DragThroughRow >= 0)
            {
                // Releasing on a different data row selects the whole range between press and
                // release, added to the existing selection when Ctrl is held.
                if (PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea && row >= 0 && row != DragThroughRow)
                {
                    Row = row;
                    Col = ColContaining(e.X);
                    if (ModifierKeys != Keys.Control) SelectedRows.Clear();
                    for (int r = Math.Min(row, DragThroughRow); r <= Math.Max(row, DragThroughRow); r++)
                    {
                        if (SelectedRows.IndexOf(r) < 0) SelectedRows.Add(r);
                    }
                }
                // Drag-through ends here and the selection is recomputed at once.
                DragThroughRow = -1;
                suggestSelectionChanged = true;
                DoSelectionChanged();
            }

            // Standard MouseUp behavior
            try
            {
                // Exceptions from the base handler are swallowed.
                base.OnMouseUp(e);
            }
            catch { }
            mouseDownFinalRow = -1;
        }
        #endregion
        #region ZendeLia_OnMouseWheel
        /// <summary>
        /// Method - Detects mouse wheel scroll event
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // ArgumentOutOfRangeException from the base wheel handling is ignored.
                base.OnMouseWheel(e);
            }
            catch (ArgumentOutOfRangeException) { }
        }

        #endregion
        #region ZendeLia_OnMouseMove
        /// <summary>
        /// Method - Manages MouseOver event, sets focus on region on crossover
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // If hotpoint is cached on the last cell drawn with the hotspot button, then refresh it to initialize
            if (HotCol != -1 || HotRow != -1)
            {
                // Exceptions from the bounds lookup are ignored, and the hot cell is forgotten in
                // any case.
                try
                {
                    Invalidate(Splits[0].GetCellBounds(HotRow, HotCol));
                }
                catch { }
                HotCol = -1;
                HotRow = -1;
            }

            try    // Just in case
            {
                // Track mouse from tile to tile and determine if a button needs drawing
                Control c;
                if (FindForm() != null) { c = FindForm(); } else { c = this; }
                c.InvokeEx(x =>
                {
                    // In the data area the hovered cell, if not frozen, is repainted so
                    // OnOwnerDrawCell draws its button hot or normal.
                    if (PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea)
                    {
                        int mtRow;
                        int mtCol;
                        if (CellContaining(e.X, e.Y, out mtRow, out mtCol) && !Splits[0].DisplayColumns[mtCol].Frozen)
                        {
                            Invalidate(Splits[0].GetCellBounds(mtRow, mtCol));
                        }

                        // Tooltip requires this to update
                        if (mtRow != ttRow || mtCol != ttCol)
                        {
                            ttRow = mtRow;
                            ttCol = mtCol;
                            // ResetMouseEventArgs re-arms the hover event, so OnMouseHover fires
                            // again for the new cell.
                            ResetMouseEventArgs();
                        }
                    }
                    else if (PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnHeader)
                    {
                        // Get rid of tooltip when not hovering in column area
                        ttRow = -1;
                        ttCol = -1;

                        // Hot-track for column header
                        int col = ColContaining(e.X);
                        // The hovered header column gets the hot-track heading colours.
                        if (col >= 0)
                        {
                            Splits[0].DisplayColumns[col].HeadingStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 213, 141);
                            Splits[0].DisplayColumns[col].HeadingStyle.BackColor2 = System.Drawing.Color.FromArgb(255, 244, 153, 67);
                        }
                        else
                        {
                            Splits[0].DisplayColumns[col].HeadingStyle.BackColor = System.Drawing.Color.FromArgb(255, 249, 217, 159);
                            Splits[0].DisplayColumns[col].HeadingStyle.BackColor2 = System.Drawing.Color.FromArgb(255, 242, 196, 102);
                        }
                    }
                    else
                    {
                        // Get rid of tooltip when not hovering in column area
                        ttRow = -1;
                        ttCol = -1;

                        // Remove hot-track for column header
                        foreach (C1DisplayColumn dcNext in Splits[0].DisplayColumns)
                        {
                            dcNext.HeadingStyle.BackColor = System.Drawing.Color.FromArgb(255, 249, 217, 159);
                            dcNext.HeadingStyle.BackColor2 = System.Drawing.Color.FromArgb(255, 242, 196, 102);
                        }
                    }
                });

                // Drag-through multi-select & reset current cell border of the grid
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    int row = RowContaining(e.Y);

                    // Drag-through select
                    if (DragThroughRow >= 0 && PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea && row >= 0)
                    {
                        // Stop scrolling timer
                        ScrollTimer.Stop();

                        // Select all the rows between the downclicked row and the current row
                        if (ModifierKeys != Keys.Control)
                        {
                            // Ctrl-drag leaves the selection as it is during the move; OnMouseUp
                            // adds the range on release.
                            SelectedRows.Clear();
                            for (int r = Math.Min(row, DragThroughRow); r <= Math.Max(row, DragThroughRow); r++)
                            {
                                if (SelectedRows.IndexOf(r) < 0) SelectedRows.Add(r);
                            }
                        }
                    }
                    else if (DragThroughRow >= 0 && PointAt(e.X, e.Y) != C1.Win.C1TrueDBGrid.PointAtEnum.AtDataArea && e.X > 0 && e.X < ((Splits[0].VScrollBar.Visible) ? ClientRectangle.Width - SystemInformation.HorizontalScrollBarHeight : ClientRectangle.Width))
                    {
                        // Scrolling timer
                        int top = GroupByRectangle.Height + CaptionHeight + SystemInformation.HorizontalScrollBarHeight;
                        // Auto-scroll starts when dragging above top or below bottom within the
                        // grid's width. top adds the group area, caption and one scrollbar height;
                        // bottom excludes a visible horizontal scrollbar.
                        int bottom = (Splits[0].HScrollBar.Visible) ? ClientRectangle.Height - SystemInformation.HorizontalScrollBarHeight : ClientRectangle.Height;
                        // The step is the distance past the edge plus 100, divided by 100 with
                        // truncation toward zero. For example, 30 px below gives 1 row per tick,
                        // 150 px below gives 2, and 30 px above gives -1.
                        if (e.Y < top)
                        {
                            ScrollTimer.Tag = (-100 + e.Y - top) / 100;
                            ScrollTimer.Start();
                        }
                        else if (e.Y > bottom)
                        {
                            ScrollTimer.Tag = (100 + e.Y - bottom) / 100;
                            ScrollTimer.Start();
                        }
                    }
                    else
                    {
                        // Drag selected rows out of the grid
                        if (PointAt(e.X, e.Y) == C1.Win.C1TrueDBGrid.PointAtEnum.NotInGrid)
                        {
                            // Leaving the grid with the left button down starts a Link drag of the
                            // selected DataRowViews.
                            base.DoDragDrop(ZendeLia_SelectedRows, DragDropEffects.Link);
                        }

                        // Stop scrolling timer
                        ScrollTimer.Stop();
                    }
                }
            }
            catch (InvalidOperationException) { }
            catch (ArgumentOutOfRangeException) { }

            // Always to other handlers
            try
            {
                // Base handling runs in every case, and its exceptions are ignored.
                base.OnMouseMove(e);
            }
            catch { }
        }

        #endregion
        #region ScrollTimer_Tick
        /// <summary>
        /// Method - Scroll grid using timer
        /// </summary>
        private void ScrollTimer_Tick(object sender, EventArgs e)
        {
            // Scrolling continues only while the left button is still down, checked on each tick,
            // so releasing anywhere stops it.
            if (MouseButtons == System.Windows.Forms.MouseButtons.Left)
            {
                if (ScrollTimer.Tag is int) base.ScrollGrid(0, (int)ScrollTimer.Tag);
                Refresh();
            }
            else
            {
                ScrollTimer.Stop();
            }
        }
        #endregion

        #region ZendeLia_OnMouseHover
        /// <summary>
        /// Method - On mouse over event to display tooltip
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            // Hover tooltips need a cell recorded by OnMouseMove and no active editing.
            if (!EditActive && ttCol >= 0 && ttRow >= 0)
            {
                // We need to work with the text in its unformatted state for all calcs
                if (Columns[this.DSCol(ttCol)].DataType.Equals(typeof(TypedData)) && !(this[this.DSRow(ttRow), this.DSCol(ttCol)] is DBNull) && ((TypedData)this[this.DSRow(ttRow), this.DSCol(ttCol)]).IsNumeric() && ((TypedData)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ShowDecimalPlaces && ((TypedData)this[this.DSRow(ttRow), this.DSCol(ttCol)]).DecimalPlaces != int.MaxValue && ((TypedData)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ToString(null).Length > (((TypedData)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ToString()).Length)
                {
                    // A numeric TypedData showing limited decimals gets a tooltip with
                    // ToString(null) when that text is longer than the displayed one; TypedDouble
                    // is handled the same way below.
                    tt.SetToolTip(this, ((TypedData)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ToString(null));
                    base.OnMouseHover(e);
                    return;
                }
                else if (Columns[this.DSCol(ttCol)].DataType.Equals(typeof(TypedDouble)) && !(this[this.DSRow(ttRow), this.DSCol(ttCol)] is DBNull) && ((TypedDouble)this[this.DSRow(ttRow), this.DSCol(ttCol)]).IsNumeric() && ((TypedDouble)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ShowDecimalPlaces && ((TypedDouble)this[this.DSRow(ttRow), this.DSCol(ttCol)]).DecimalPlaces != int.MaxValue && ((TypedDouble)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ToString(null).Length > (((TypedDouble)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ToString()).Length)
                {
                    tt.SetToolTip(this, ((TypedDouble)this[this.DSRow(ttRow), this.DSCol(ttCol)]).ToString(null));
                    base.OnMouseHover(e);
                    return;
                }

                // Displayed tooltip to avoid having to assert formatting for this check
                String cellText = null;
                try { cellText = Columns[this.DSCol(ttCol)].CellText(this.DSRow(ttRow)); }
                catch { }
                // Text wider than the column once a 7% margin is added gets a tooltip. For
                // example, text measuring 95 px in a 100 px column gives 101 and shows one.
                if ((int)(TextRenderer.MeasureText(cellText, this.Font).Width * 1.07) > Splits[0].DisplayColumns[ttCol].Width)
                {
                    tt.SetToolTip(this, cellText);
                }
                else
                {
                    tt.RemoveAll();
                }
            }
            base.OnMouseHover(e);
        }

        #endregion


        #region ZendeLia_OnDragEnter
        /// <summary>
        /// Method - Drag enter event
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // The base drag handling is replaced, so only ZendeLia_DragEnter handlers see the
            // event.
            if (ZendeLia_DragEnter != null) ZendeLia_DragEnter(this, e);
        }
        #endregion
        #region ZendeLia_OnDragDrop
        /// <summary>
        /// Method - Drag drop event
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // The base drop handling is likewise replaced by the ZendeLia_DragDrop handlers.
            if (ZendeLia_DragDrop != null) ZendeLia_DragDrop(this, e);
        }
        #endregion

        #region ZendeLia_OnDoubleClick
        /// <summary>
        /// Method - Double click event handler
        /// </summary>
        protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
        {
            // A double-click on a column divider auto-sizes the column to its left; if the found
            // column starts right of the pointer, the previous one is used. Other double-clicks go
            // to ZendeLia_MouseDoubleClick.
            if (PointAt(e.Location) == C1.Win.C1TrueDBGrid.PointAtEnum.AtColumnSize)
            {
                int joinBarCol = ColContaining(e.X);
                if (this.CellRect(-1, joinBarCol, true).X > e.X) joinBarCol--;

                // Auto-size column
                AutoSizeColumn(joinBarCol);
            }
            else if (ZendeLia_MouseDoubleClick != null)
            {
                ZendeLia_MouseDoubleClick(this, e);
            }

            base.OnMouseDoubleClick(e);
        }
        #endregion

        #endregion

        #region Filter Management

        /// <summary>
        /// Method - Save filters for this grid
        /// </summary>
        public void SaveFilters()
        {
            // Stored per grid ID in the GridFilters category.
            dataUserInfo.SetItemData(dataUserInfo.Category.GridFilters, _ID, FilterParameters);
        }

        /// <summary>
        /// Method - Load filters for this grid
        /// </summary>
        public void LoadFilters()
        {
            object tmp = null;
            // Whatever is stored, even null, goes through the FilterParameters setter, which
            // ignores non-Hashtable values but still reapplies the current filters.
            tmp = dataUserInfo.GetItemData(dataUserInfo.Category.GridFilters, _ID);
            FilterParameters = tmp;
        }

        /// <summary>
        /// Method - Clear Filters
        /// </summary>
        public void ClearFilters()
        {
            // Leaves filter-bar mode and blanks every column's filter while OnFilter is blocked;
            // exceptions during the loop are ignored.
            FilterActive = false;
            blockFilter = true;
            try
            {
                foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
                {
                    if (!string.IsNullOrEmpty(dc.DataColumn.FilterText))
                    {
                        dc.DataColumn.FilterText = string.Empty;
                    }
                }
            }
            catch
            {
            }
            blockFilter = false;
            //Launch filter since a column may already have a filter applied
            if (Splits[0].DisplayColumns.Count > 0)
            {
                Splits[0].DisplayColumns[0].DataColumn.FilterText = Splits[0].DisplayColumns[0].DataColumn.FilterText;
            }
        }
        #endregion
        #region Filter Event
        /// <summary>
        /// Method - Filter Event
        /// </summary>
        protected override void OnFilter(FilterEventArgs e)
        {
            // Suppressed during bulk changes; the callers trigger one final pass themselves.
            if (blockFilter) return;
            // Build filter string
            StringBuilder filter = new StringBuilder();
            // The whole filter is rebuilt from every column's FilterText on each change and joined
            // with AND. For example, Name "ab" and an int Qty "3" give "[Name] LIKE '%ab%' AND
            // [Qty] = 3", after FilterSafe.
            foreach (C1DataColumn dc in Columns)
            {
                // A column with a '~' substitute is filtered on the substitute column, which holds
                // the text shown.
                bool translate = (dc.NumberFormat.Equals("FormatText Event") && Columns.DataColumnFromDataField("~" + dc.DataField) != null);
                string dataField = (translate ? "[~" : "[") + dc.DataField + "]";

                // Enumerated strings - includes some TypedData translation tables
                if (dc.ValueItems.Translate && dc.DataType != typeof(string))
                {
                    // Translated non-string columns match the filter as a case-insensitive
                    // substring of the display values and filter on the matches' stored values.
                    // For example, items Open=1, Closed=2 and Reopened=3 with "open" give ([F] = 1
                    // OR [F] = 3).
                    if (!string.IsNullOrEmpty(dc.FilterText))
                    {
                        ArrayList matches = new ArrayList();
                        for (int i = 0; i < dc.ValueItems.Values.Count; i++)
                        {
                            if (dc.ValueItems.Values[i].DisplayValue.ToString().ToLower().Contains(dc.FilterText.ToLower()))
                            {
                                matches.Add(i);
                            }
                        }

                        if (filter.Length > 0) filter.Append(" AND ");
                        // The txt_Blank resource text selects empty cells instead of matching
                        // text, here and in the other branches.
                        if (dc.FilterText != Resources.txt_Blank)
                        {
                            if (matches.Count > 0)
                            {
                                for (int i = 0; i < matches.Count; i++)
                                {
                                    if (i == 0)
                                    {
                                        filter.Append("(");
                                    }
                                    else
                                    {
                                        filter.Append(" OR ");
                                    }
                                    if (dc.DataType == typeof(string))
                                    {
                                        filter.Append(dataField + " = '" + dc.ValueItems.Values[(int)matches[i]].DisplayValue.ToString() + "'");
                                    }
                                    else
                                    {
                                        filter.Append(dataField + " = " + dc.ValueItems.Values[(int)matches[i]].Value.ToString());
                                    }
                                    if (i == matches.Count - 1) filter.Append(")");
                                }
                            }
                            // No match found - show nothing
                            else
                            {
                                // With no matching display value the expression is always false,
                                // so no rows show.
                                filter.Append("1=0");
                            }
                        }
                        else
                        {
                            filter.Append("(" + dataField + " IS NULL)");
                        }
                    }
                }
                // Basic string types
                else if (dc.DataType == typeof(string))
                {
                    // Strings use a contains match; blank means null or empty.
                    if (dc.FilterText.Length > 0)
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        if (dc.FilterText != Resources.txt_Blank)
                        {
                            filter.Append(dataField + " LIKE '%" + dc.FilterText.FilterSafe() + "%'");
                        }
                        else
                        {
                            filter.Append("(" + dataField + " IS NULL OR " + dataField + " = '')");
                        }
                    }
                }
                else if (dc.DataType == typeof(bool))
                {
                    if (dc.FilterText.Length > 0)
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        // Bool and integer columns with a substitute column match the substitute's
                        // text; without one they need an exact value.
                        if (translate)
                        {
                            if (dc.FilterText != Resources.txt_Blank)
                            {
                                filter.Append(dataField + " LIKE '%" + dc.FilterText.FilterSafe() + "%'");
                            }
                            else
                            {
                                filter.Append(dataField + " = ''");
                            }
                        }
                        else
                        {
                            if (dc.FilterText != Resources.txt_Blank)
                            {
                                filter.Append(dataField + " = " + dc.FilterText.FilterSafe());
                            }
                            else
                            {
                                filter.Append("(" + dataField + " IS NULL)");
                            }
                        }
                    }
                }
                else if (dc.DataType == typeof(long) || dc.DataType == typeof(int) || dc.DataType == typeof(short) || dc.DataType == typeof(double))
                {
                    if (dc.FilterText.Length > 0)
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        if (translate)
                        {
                            if (dc.FilterText != Resources.txt_Blank)
                            {
                                // CONVERT to System.String lets LIKE work on numbers; for example,
                                // "12" matches 112 and 1203.
                                filter.Append("CONVERT(" + dataField + ", 'System.String') LIKE '%" + dc.FilterText.FilterSafe() + "%'");
                            }
                            else
                            {
                                filter.Append("CONVERT(" + dataField + ", 'System.String') = ''");
                            }
                        }
                        else
                        {
                            if (dc.FilterText != Resources.txt_Blank)
                            {
                                filter.Append(dataField + " = " + dc.FilterText.FilterSafe());
                            }
                            else
                            {
                                filter.Append("(" + dataField + " IS NULL)");
                            }
                        }
                    }
                }
                else if (dc.DataType == typeof(float) && dc.NumberFormat == "c")
                {
                    // Floats with the "c" number format match as text, with any dollar signs
                    // removed from the filter.
                    if (dc.FilterText.Length > 0)
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        if (dc.FilterText != Resources.txt_Blank)
                        {
                            filter.Append("CONVERT(" + dataField + ", 'System.String') LIKE '%" + dc.FilterText.Replace("$", "").FilterSafe() + "%'");
                        }
                        else
                        {
                            filter.Append("CONVERT(" + dataField + ", 'System.String') = ''");
                        }
                    }
                }
                // Date range filters
                else if ((dc.DataType == typeof(TypedDate) || dc.DataType == typeof(TypedDateTime)) && dc.FilterText.Contains(" - "))
                {
                    // A date range "from - through" may leave either end blank for an open range.
                    // Rows need a non-empty value, and the upper bound is exclusive at through's
                    // Value plus one. Dates are written as #...# literals in the invariant
                    // culture.
                    int filterDash = dc.FilterText.IndexOf(" - ");
                    TypedDate filterFr = new TypedDate(dc.FilterText.Substring(0, filterDash));
                    TypedDate filterTh = new TypedDate(dc.FilterText.Substring(filterDash + " - ".Length));
                    // View all when both ends of the range are blank
                    if (!(filterFr.IsBlank() && filterTh.IsBlank()))
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        filter.Append("CONVERT(" + dataField + ", 'System.String') <> ''");
                        if (!filterFr.IsBlank()) filter.Append(" AND CONVERT(" + dataField + ", 'System.String') >= " + String.Format(CultureInfo.InvariantCulture.DateTimeFormat, "#{0}#", filterFr.Value.ToDateTime()));
                        if (!filterTh.IsBlank()) filter.Append(" AND CONVERT(" + dataField + ", 'System.String') < " + String.Format(CultureInfo.InvariantCulture.DateTimeFormat, "#{0}#", new TypedDate(filterTh.Value + 1).Value.ToDateTime()));
                    }
                }
                // Standard filters
                else if (dc.DataType == typeof(TypedData) || dc.DataType == typeof(TypedDate) || dc.DataType == typeof(TypedTimeOfDay) || dc.DataType == typeof(TypedDuration) || dc.DataType == typeof(TypedDateTime) || dc.DataType == typeof(TypedSort))
                {
                    // The remaining typed columns match text contained in their string form;
                    // TypedSort needs an exact text match.
                    if (dc.FilterText.Length > 0)
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        if (dc.FilterText != Resources.txt_Blank)
                        {
                            if (dc.DataType == typeof(TypedSort))
                            {
                                filter.Append("CONVERT(" + dataField + ", 'System.String') = '" + dc.FilterText.FilterSafe() + "'");
                            }
                            else
                            {
                                filter.Append("CONVERT(" + dataField + ", 'System.String') LIKE '%" + dc.FilterText.FilterSafe() + "%'");
                            }
                        }
                        else
                        {
                            filter.Append("CONVERT(" + dataField + ", 'System.String') = ''");
                        }
                    }
                }
                else if (dc.DataType == typeof(TypedTag))
                {
                    // Tags in the filter are ORed, and each must match a whole item of a
                    // comma-separated value. The value is wrapped as ", value,"; for example, "a,
                    // bc" becomes ", a, bc,", which "bc" matches and "b" does not.
                    if (dc.FilterText.Length > 0)
                    {
                        if (filter.Length > 0) filter.Append(" AND ");
                        if (dc.FilterText != Resources.txt_Blank)
                        {
                            TypedTag tag = new TypedTag(dc.FilterText);
                            filter.Append("(");
                            bool needsOr = false;
                            foreach (string t in tag)
                            {
                                if (needsOr)
                                {
                                    filter.Append(" OR ");
                                }
                                else
                                {
                                    needsOr = true;
                                }
                                filter.Append("', '+CONVERT(" + dataField + ", 'System.String')+',' LIKE '%, " + t.FilterSafe() + ",%'");
                            }
                            filter.Append(")");
                        }
                        else
                        {
                            filter.Append("', '+CONVERT(" + dataField + ", 'System.String')+',' LIKE '%, ,%'");
                        }
                    }
                }
            }
            if (DataSource is BindingSource)
            {
                // An expression the BindingSource rejects is replaced by "False", which hides
                // every row instead of throwing.
                try
                {
                    ((BindingSource)DataSource).Filter = filter.ToString();
                }
                catch
                {
                    ((BindingSource)DataSource).Filter = "False";
                }
            }

            base.OnFilter(e);

            //Refresh the editing box contents when value changes
            if (FilterActive && !EditActive)
            {
                // blockFilter stops the edit mode entered here from starting another pass. Bool
                // columns are not put into edit mode.
                blockFilter = true;
                if (Splits[0].DisplayColumns[Col].DataColumn.DataType != typeof(bool)) EditActive = true;
                SelectionStart = SelectionLength;
                SelectionLength = 0;
                blockFilter = false;
            }

            // Every filter change moves to the first row and selects it.
            Row = 0;
            Select(Row);
        }
        #endregion

        #region OnFilterButtonClick
        private void UpdateRecentFilters(C1DataColumn dc)
        {
            // Keeps up to four texts per field, newest first, and only in filter-bar mode. A known
            // text moves to the front; a new non-empty one is inserted and the fifth dropped. For
            // example, [c,b,a] plus "b" gives [b,c,a], and [d,c,b,a] plus "e" gives [e,d,c,b].
            if (FilterActive && RecentFilters.ContainsKey(dc.DataField.ToString()))
            {
                //Update recent filters
                if (RecentFilters[dc.DataField.ToString()].Contains(dc.FilterText))
                {
                    if (RecentFilters[dc.DataField.ToString()].IndexOf(dc.FilterText) != 0)
                    {
                        RecentFilters[dc.DataField.ToString()].RemoveAt(RecentFilters[dc.DataField.ToString()].IndexOf(dc.FilterText));
                        RecentFilters[dc.DataField.ToString()].Insert(0, dc.FilterText);
                    }
                }
                else if (!string.IsNullOrEmpty(dc.FilterText))
                {
                    RecentFilters[dc.DataField.ToString()].Insert(0, dc.FilterText);
                    if (RecentFilters[dc.DataField.ToString()].Count > 4) RecentFilters[dc.DataField.ToString()].RemoveAt(4);
                }
            }
        }

        protected override void OnFilterButtonClick(ColEventArgs e)
        {
            base.OnFilterButtonClick(e);

            // Exit edit mode
            EditActive = false;

            // Tag columns use their own filter context menu
            if (e.Column.DataColumn.DataType == typeof(TypedTag))
            {
                TypedTag.ShowGridFilter(this, e.Column.DataColumn.DataField);
                return;
            }

            // Builds the filter drop-down: the column's dropdown text (which clears the filter), a
            // separator, recent filters, Blank if any cell is empty, then the distinct values,
            // sorted. Date columns get no values but a Range button instead.
            Cursor.Current = Cursors.WaitCursor;
            // The local Col hides the grid's Col property for the rest of this method, and Columns
            // is indexed with it.
            int Col = this.DSCol();
            List<string> items = new List<string>();
            List<object> values = new List<object>();
            bool blankFound = false;

            if (Columns[Col].DataType != typeof(TypedDate) && Columns[Col].DataType != typeof(TypedDateTime))
            {
                // Values come from the rows visible through the BindingSource, so other active
                // filters narrow the list.
                foreach (DataRowView drv in ZendeLia_BindingSource)
                {
                    // Only show grid columns from the datasource
                    object tmp = drv[Col];
                    if (Columns[Col].NumberFormat == "FormatText Event" && Columns[Col].DataType == typeof(TypedDateTime) && (!(drv[Col] is DBNull)))
                    {
                        tmp = ((TypedDateTime)drv[Col]).ToString(userVars.dateFormat);
                    }

                    string str = tmp.ToString();

                    // Translated columns list their display text instead of the stored value.
                    if (e.Column.DataColumn.ValueItems.Translate)
                    {
                        foreach (C1.Win.C1TrueDBGrid.ValueItem vi in e.Column.DataColumn.ValueItems.Values)
                        {
                            if (vi.Value.Equals(str, StringComparison.OrdinalIgnoreCase))
                            {
                                str = vi.DisplayValue as string;
                                tmp = str;
                                break;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        blankFound = true;
                    }
                    else
                    {
                        if (!values.Contains(tmp)) values.Add(tmp.ToString());
                    }
                }
            }

            // The list holds strings, so it sorts as text; for example, "10" comes before "9".
            values.Sort();

            foreach (object obj in values)
            {
                string tmp = obj.ToString();
                // Change cr/lf chars to spaces
                if (tmp.Contains("\r\n"))
                {
                    // CR and LF characters are removed, not replaced, so each value fits on one
                    // menu line; duplicates that result are dropped.
                    StringBuilder temp = new StringBuilder();
                    foreach (char c2 in tmp)
                    {
                        if (c2 != '\r' && c2 != '\n') temp.Append(c2);
                    }
                    tmp = temp.ToString();
                }
                if (!items.Contains(tmp)) items.Add(tmp);
            }

            // Retrieve cell rectangle to see how the menu opens
            Rectangle cellRect = this.CellRect(0, this.Col, true);
            // The menu is sized from the cell rectangle of row 0 in the current column and opens
            // at its top-left corner.
            ContextMenuStrip cms = new ZendeLiaContextMenuStrip(this.Font, cellRect.Width, cellRect.Height);


            cms.Items.Add(Columns[Col].FilterDropdownText);
            cms.Items.Insert(1, new ToolStripSeparator());
            #region Show Recent Items
            // The recent list is added last to first, so the newest entry ends just above the
            // separator.
            if (RecentFilters[Columns[Col].DataField.ToString()].Count > 0)
            {
                for (int i = RecentFilters[Columns[Col].DataField.ToString()].Count - 1; i >= 0; i--)
                {
                    cms.Items.Add(RecentFilters[Columns[Col].DataField.ToString()][i]);
                }
                cms.Items.Add(new ToolStripSeparator());
            }
            if (blankFound) cms.Items.Add(Resources.txt_Blank);
            ToolStripMenuItem[] itm = new ToolStripMenuItem[items.Count];
            foreach (string str in items)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    itm[i] = new ToolStripMenuItem(items.ElementAt(i));
                }
            }
            cms.Items.AddRange(itm);
            #endregion

            // Show date range option
            if (Columns[Col].DataType == typeof(TypedDate) || Columns[Col].DataType == typeof(TypedDateTime))
            {
                // The Range button goes in at index 2, right after the first separator.
                cms.Items.Insert(2, new ToolStripButton("Range", Resources.calendar, Range_Click, "btnRange"));
            }

            // Text items set the filter through cms_ItemClicked, while the Range button opens the
            // calendar through Range_Click.
            cms.ItemClicked += new ToolStripItemClickedEventHandler(cms_ItemClicked);
            cms.Show(cellRect.TopLeft());
        }

        private void Range_Click(object sender, EventArgs e)
        {
            using (Calendar calendar = new Calendar(Resources.calendar_Title, "Range ...", true))
            {
                // Use filter text to set open parameters
                string filterTextDate = Splits[0].DisplayColumns[Col].DataColumn.FilterText;
                // An existing "from - through" filter opens the calendar on that range; any other
                // text is parsed as one date for both ends.
                int filterTextDateDash = (string.IsNullOrEmpty(filterTextDate) ? -1 : filterTextDate.IndexOf(" - "));
                if (filterTextDateDash >= 0)
                {
                    calendar.DateTime = (filterTextDate.Substring(0, filterTextDateDash)).ToDateTime(false);
                    calendar.DateTimeThrough = (filterTextDate.Substring(filterTextDateDash + " - ".Length)).ToDateTime(false);
                }
                else
                {
                    calendar.DateTime = filterTextDate.ToDateTime(false);
                    calendar.DateTimeThrough = calendar.DateTime;
                }


                if (calendar.ShowDialog(this.FindForm(), this.FindForm().Icon) == DialogResult.OK)
                {
                    // The chosen range is written as "from - through", the form OnFilter treats as
                    // a date range.
                    Splits[0].DisplayColumns[Col].DataColumn.FilterText = calendar.DateTime.ToStringHourly() + " - " + calendar.DateTimeThrough.ToStringHourly();
                }
            }
            EditActive = false;
        }


        private void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Buttons such as Range are handled by their own click handler.
            if (e.ClickedItem is ToolStripButton) return;
            // Choosing the dropdown text item clears the filter; any other item becomes the filter
            // text as it is and is then recorded as recent.
            if (e.ClickedItem.Text.Equals(Splits[0].DisplayColumns[Col].DataColumn.FilterDropdownText))
            {
                Splits[0].DisplayColumns[Col].DataColumn.FilterText = string.Empty;
            }
            else
            {
                Splits[0].DisplayColumns[Col].DataColumn.FilterText = e.ClickedItem.Text;
            }
            EditActive = false;
            UpdateRecentFilters(Splits[0].DisplayColumns[Col].DataColumn);
        }
        #endregion

        #region  OnScroll
        protected override void On_Scroll(C1.Win.C1TrueDBGrid.CancelEventArgs e)
        {
            // Scrolling ends cell editing first.
            if (EditActive) { EditActive = false; }
            base.On_Scroll(e);
        }
        #endregion

        #region Grouping and Sorting
        /// <summary>
        /// Method - Manage grouped columns dragged to or from the group area
        /// </summary>
        protected override void OnGroupColMove(GroupColMoveEventArgs e)
        {
            base.OnGroupColMove(e);
            DoSelectionChanged();
            // GroupedColumns is edited directly. A negative Position removes the column from
            // grouping, a new column is inserted at Position with its filter cleared, and an
            // already grouped one is moved.
            if (e.Position < 0)
            {
                GroupedColumns.RemoveAt(GroupedColumns.IndexOf(e.DataColumn));
            }
            else if (GroupedColumns.IndexOf(e.DataColumn) < 0)
            {
                GroupedColumns.Insert(e.Position, e.DataColumn);
                e.DataColumn.FilterText = string.Empty;
            }
            else
            {
                GroupedColumns.RemoveAt(GroupedColumns.IndexOf(e.DataColumn));
                GroupedColumns.Insert(e.Position, e.DataColumn);
            }
            // The base move is cancelled because GroupedColumns was already changed above.
            e.Cancel = true;
            SelectedRows.Clear();
            CollapseGroupRow(-1);
            Row = 0;
            Select(Row);
            // Re-sorting puts the grouped fields first in BindingSource.Sort, with groups
            // collapsed and row 0 selected around it.
            ApplySort(e.Column, true);
            Row = 0;
            Select(Row);
        }

        /// <summary>
        /// Method - Sort by the clicked column heading
        /// </summary>
        protected override void OnHeadClick(ColEventArgs e)
        {
            // A header click sorts by that column, toggling its direction if it is already in the
            // sort.
            ApplySort(e.Column, false);
            base.OnHeadClick(e);
            Invalidate();
        }

        /// <summary>
        /// Method - Apply a sort from a display column, data column or sort string
        /// </summary>
        public void ApplySort(object o, bool preventDirectionChange = false)
        {
            // Accepts a display column, a data column or a sort string. A column becomes the
            // primary sort, toggling direction unless preventDirectionChange, with earlier fields
            // kept behind it up to _sortDepth and grouped fields first. A string replaces the
            // sort. In every case arrows are reset, expanded groups re-expanded and the previous
            // selection restored.
            if (_allowsort)
            {
                if (DataSource is BindingSource && ((BindingSource)DataSource).DataSource != null)
                {
                    BindingSource bs = (BindingSource)DataSource;
                    DoSelectionChanged();
                    // The selection is captured as DataRowViews, so it can be found again after
                    // the rows reorder.
                    ArrayList selectedBefore = new ArrayList(prevSelectedRows);

                    // Remember expanded groups
                    ArrayList expandedGroups = new ArrayList();
                    if (GroupedColumns.Count > 0)
                    {
                        foreach (C1.Win.C1TrueDBGrid.BaseGrid.ViewRow viewRow in Splits[0].Rows)
                        {
                            if (viewRow is GroupRow && viewRow.RowType == RowTypeEnum.ExpandedGroupRow)
                            {
                                expandedGroups.Add(viewRow);
                            }
                        }
                    }

                    bool ascending = true;
                    if (o != null && o is C1DataColumn)
                    {
                        // A data column is converted to its display column so both inputs follow
                        // the same path.
                        o = Splits[0].DisplayColumns.DisplayColumnFromDataColumn((C1DataColumn)o);
                    }
                    if (o != null && o is C1DisplayColumn)
                    {
                        DataRowView current = null;
                        try
                        {
                            current = (DataRowView)bs.Current;
                        }
                        catch { }
                        C1DisplayColumn sortCol = (C1DisplayColumn)o;
                        // A grouped column cannot be the primary sort; with sortCol null the
                        // previous fields are only re-ordered behind the grouped ones.
                        if (GroupedColumns.IndexOf(sortCol.DataColumn) >= 0) sortCol = null;

                        // Keep the previous sort fields as secondary sorts
                        string sort = string.Empty;
                        string[] sortParts = string.IsNullOrEmpty(bs.Sort) ? new string[0] : bs.Sort.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        // depth counts the clicked column, so at most _sortDepth minus one
                        // previous fields are kept.
                        int depth = sortCol != null ? 1 : 0;
                        for (int i = 0; i < sortParts.Length; i++)
                        {
                            string field = sortParts[i].Trim();
                            bool fieldAscending = !field.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase);
                            if (!fieldAscending) field = field.Remove(field.Length - " DESC".Length).Trim();
                            try
                            {
                                // For example, with sort "A,B DESC", clicking B: B was descending
                                // so it becomes ascending, and the result is "B,A".
                                if (!preventDirectionChange && sortCol != null && field.Equals(sortCol.DataColumn.DataField, StringComparison.OrdinalIgnoreCase))
                                {
                                    // Toggle the direction of the clicked column
                                    ascending = !fieldAscending;
                                }
                                else if (Columns[field] != null && GroupedColumns.IndexOf(Columns[field]) < 0)
                                {
                                    // Fields that are grouped, or whose lookup throws, are dropped
                                    // from the secondary sorts.
                                    sort = sort + "," + sortParts[i];
                                    depth++;
                                    if (depth == _sortDepth) break;
                                }
                            }
                            catch { }
                        }
                        if (sortCol != null)
                        {
                            sort = sortCol.DataColumn.DataField + (ascending ? string.Empty : " DESC") + sort;
                        }
                        else
                        {
                            sort = sort.TrimStart(',');
                        }

                        // Grouped columns always sort first
                        if (GroupedColumns.Count > 0)
                        {
                            // For example, grouping by G with sort "B,A" gives "G,B,A"; with no
                            // other sort, "G," is trimmed to "G" below.
                            string groupSort = null;
                            foreach (C1DataColumn dc in GroupedColumns)
                            {
                                groupSort = groupSort + dc.DataField + ",";
                            }
                            sort = groupSort + sort;
                        }
                        sort = sort.TrimEnd(',');
                        bs.Sort = sort;
                        try
                        {
                            // The previously current row is found again, and -1 from IndexOf
                            // becomes row 0.
                            Row = Math.Max(this.IndexOf(current), 0);
                        }
                        catch { }
                        Select(Row);
                    }
                    else if (o != null && o is string)
                    {
                        DataRowView current = null;
                        if (bs.Position >= 0)
                        {
                            try
                            {
                                current = (DataRowView)bs.Current;
                            }
                            catch { }
                        }
                        try
                        {
                            // A string sort is applied only to a DataTable with columns; otherwise
                            // Sort is cleared. Exceptions, including a source that is not a
                            // DataTable, leave the sort as it was.
                            if (((DataTable)bs.DataSource).Columns.Count > 0)
                            {
                                bs.Sort = (string)o;
                            }
                            else
                            {
                                bs.Sort = null;
                            }
                        }
                        catch { }
                        try
                        {
                            Row = Math.Max(this.IndexOf(current), 0);
                        }
                        catch { }
                        Select(Row);
                    }

                    // Show the sort direction on the first sorted column heading
                    foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
                    {
                        // Arrows are cleared from every heading before the new one is set.
                        dc.HeadingStyle.ForegroundImage = null;
                    }
                    // Only the first sorted field that is a display column and not grouped gets
                    // the arrow.
                    if (!string.IsNullOrEmpty(bs.Sort))
                    {
                        foreach (string part in bs.Sort.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string field = part.Trim();
                            ascending = !field.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase);
                            if (!ascending) field = field.Remove(field.Length - " DESC".Length).Trim();
                            C1DisplayColumn dc = Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(field);
                            if (dc != null && GroupedColumns.IndexOf(dc.DataColumn) < 0)
                            {
                                dc.HeadingStyle.ForegroundImage = ascending ? imageAscending : imageDescending;
                                dc.HeadingStyle.ForeGroundPicturePosition = ForeGroundPicturePositionEnum.RightOfText;
                                break;
                            }
                        }
                    }

                    // Re-expand the groups that were expanded
                    foreach (GroupRow expanded in expandedGroups)
                    {
                        // Groups are matched by text and row range, so a group whose rows changed
                        // is not re-expanded.
                        for (int i = 0; i < Splits[0].Rows.Count; i++)
                        {
                            GroupRow groupRow = Splits[0].Rows[i] as GroupRow;
                            if (groupRow != null && groupRow.GroupedText.Equals(expanded.GroupedText) && groupRow.StartIndex == expanded.StartIndex && groupRow.EndIndex == expanded.EndIndex)
                            {
                                ExpandGroupRow(i);
                                break;
                            }
                        }
                    }

                    // Restore the selection
                    SelectedRows.Clear();
                    // Each saved row is found again by IndexOf, and the first becomes current and
                    // also positions the selection source.
                    foreach (DataRowView drv in selectedBefore)
                    {
                        SelectedRows.Add(this.IndexOf(drv));
                        if (SelectedRows.Count == 1)
                        {
                            try
                            {
                                Row = SelectedRows[0];
                                Select(Row);
                                _SelectedBindingSource.Position = Row;
                            }
                            catch { }
                        }
                    }
                    // When nothing was restored, row 0 is selected.
                    if (SelectedRows.Count == 0)
                    {
                        try
                        {
                            Row = 0;
                            Select(Row);
                            _SelectedBindingSource.Position = 0;
                        }
                        catch { }
                    }
                }
            }
            else
            {
                ((BindingSource)DataSource).Sort = ((BindingSource)DataSource).Sort;
            }
        }
        #endregion

        #region Printing
        /// <summary>
        /// Method - Print the grid content
        /// </summary>
        public void Print_Click(object sender, EventArgs e)
        {
            // Shift in debug mode opens the report designer instead of printing.
            bool design = userVars.ModeDebug && ModifierKeys == Keys.Shift;
            // Default project file in the temp folder; finally deletes it if it was used.
            string projectFile = Path.GetTempPath() + "grid.lst";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The form is disabled while printing, and finally re-enables, raises and focuses
                // it, also after a cancel.
                FindForm().Enabled = false;
                if (DataSource is BindingSource)
                {
                    using (ZendeLiaListLabel ll = new ZendeLiaListLabel())
                    {
                        ll.DefineFields += new DefineFieldsHandler(LL_DefineFields);
                        ll.DefineVariables += new DefineVariablesHandler(LL_DefineVariables);

                        GridPrintJob job = new GridPrintJob();
                        job.DataSource = (BindingSource)DataSource;
                        job.PaperSizeName = "8x11";
                        job.PrintWidth = 8.0;
                        job.FontSize = 10.0;
                        job.GridLines = false;
                        job.SelectedRowIDs = null;

                        // Ask for print options
                        using (ZendeLiaGridPrint printOptions = new ZendeLiaGridPrint(_ID, this))
                        {
                            // Cancelling the options dialog returns before anything is printed;
                            // finally still restores the form.
                            printOptions.ShowDialog(this, null);
                            if (printOptions.DialogResult == DialogResult.OK)
                            {
                                job.PaperSizeName = printOptions.Parameters.PaperSizeName;
                                job.PrintWidth = printOptions.Parameters.PrintWidth;
                                job.FontSize = printOptions.Parameters.FontSize;
                                job.GridLines = printOptions.Parameters.GridLines;
                                // With Selected, only the currently selected row IDs are printed.
                                job.SelectedRowIDs = printOptions.Parameters.Selected ? ZendeLia_SelectedRowIDs.Cast<int>().ToList() : null;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Scale screen widths to print widths
                        using (Graphics g = CreateGraphics())
                        {
                            // The sample's width in Arial at the print size, divided by its width
                            // in the grid font and by DpiX, gives inches per screen pixel. For
                            // example, 400 against 500 at 96 DPI gives about 0.0083, so a
                            // 120-pixel column prints 1 inch wide.
                            double screenWidth = g.MeasureString(AllCharacters, Font).Width;
                            using (Font printFont = new Font("Arial", (float)job.FontSize))
                            {
                                job.TargetInchesPerScreenPixel = g.MeasureString(AllCharacters, printFont).Width / screenWidth / g.DpiX;
                            }
                        }

                        // Split the columns into page layouts
                        double lineWidth = 0.0;
                        // Visible columns are packed left to right into page layouts, starting a
                        // new one at MaxCols or when the next width would pass PrintWidth; wider
                        // columns are capped to it. For example, 3, 4 and 2 inches on 8 inches
                        // give [3,4] and [2].
                        int layout = 0;
                        job.PageLayoutNum = 0;
                        job.RowNum = 0;
                        job.PageLayouts.Add(new GridPrintPageLayout());
                        for (int i = 0; i < Splits[0].DisplayColumns.Count; i++)
                        {
                            if (Splits[0].DisplayColumns[i].Visible)
                            {
                                double colWidth = Splits[0].DisplayColumns[i].Width * job.TargetInchesPerScreenPixel;
                                if (colWidth > job.PrintWidth) colWidth = job.PrintWidth;
                                if (job.PageLayouts[layout].Columns.Count >= job.MaxCols || lineWidth + colWidth > job.PrintWidth)
                                {
                                    layout++;
                                    job.PageLayouts.Add(new GridPrintPageLayout());
                                    lineWidth = colWidth;
                                }
                                else
                                {
                                    lineWidth += colWidth;
                                }
                                job.PageLayouts[layout].Columns.Add(Splits[0].DisplayColumns[i]);
                            }
                        }

                        // Detail grid page layouts
                        if (PrintDetail != null)
                        {
                            // Detail columns get half an inch less width, and the paper name takes
                            // an _Dtl suffix to pick the detail project.
                            job.PaperSizeName += "_Dtl";
                            lineWidth = 0.0;
                            layout = 0;
                            job.PageLayouts2 = new List<GridPrintPageLayout>();
                            job.PageLayouts2.Add(new GridPrintPageLayout());
                            for (int i = 0; i < PrintDetail.Splits[0].DisplayColumns.Count; i++)
                            {
                                if (PrintDetail.Splits[0].DisplayColumns[i].Visible)
                                {
                                    double colWidth = PrintDetail.Splits[0].DisplayColumns[i].Width * job.TargetInchesPerScreenPixel;
                                    if (colWidth > job.PrintWidth - 0.5) colWidth = job.PrintWidth - 0.5;
                                    if (job.PageLayouts2[layout].Columns.Count >= job.MaxCols || lineWidth + colWidth > job.PrintWidth - 0.5)
                                    {
                                        layout++;
                                        job.PageLayouts2.Add(new GridPrintPageLayout());
                                        lineWidth = colWidth;
                                    }
                                    else
                                    {
                                        lineWidth += colWidth;
                                    }
                                    job.PageLayouts2[layout].Columns.Add(PrintDetail.Splits[0].DisplayColumns[i]);
                                }
                            }
                            // Both lists are padded with empty layouts to equal length, so each
                            // page layout has a main part and a detail part.
                            for (int i = job.PageLayouts.Count; i < job.PageLayouts2.Count; i++)
                            {
                                job.PageLayouts.Add(new GridPrintPageLayout());
                            }
                            for (int i = job.PageLayouts2.Count; i < job.PageLayouts.Count; i++)
                            {
                                job.PageLayouts2.Add(new GridPrintPageLayout());
                            }
                        }

                        // Handlers may change the job or its DataSource here; LL_DefineFields
                        // reads raw rows when the source is no longer the grid's.
                        if (ZendeLia_PrePrint != null) ZendeLia_PrePrint(this, new RefreshEventArgs(job));

                        // Use an installed project file or write the built-in one
                        string layoutFile = Application.StartupPath + "\\lst\\ZendeLiaGrid_" + job.PaperSizeName + ".lst";
                        // An installed file in the lst folder under the startup path is preferred;
                        // otherwise the built-in project text from resources is written to the
                        // temp file.
                        if (File.Exists(layoutFile))
                        {
                            projectFile = layoutFile;
                        }
                        else
                        {
                            using (StreamWriter writer = new StreamWriter(projectFile))
                            {
                                writer.Write(PrivateResources.GetString("ZendeLiaGrid_" + job.PaperSizeName));
                            }
                        }

                        if (design)
                        {
                            // Design opens the designer on the project file; Print runs a preview
                            // with export allowed.
                            ll.Design(job, FindForm().Handle, Path.GetFileNameWithoutExtension(projectFile), LlProject.List, projectFile, false);
                        }
                        else
                        {
                            ll.Print(job, LlProject.List, projectFile, false, LlPrintMode.Export | LlPrintMode.Preview, LlBoxType.StandardAbort, FindForm().Handle, Text, true, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // User cancellation and license exceptions are silent; other errors show the
                // project path with forward slashes.
                if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception))
                {
                    ErrorHandler.Show(string.Format(Resources.err_Print, projectFile.Replace('\\', '/')), ex);
                }
            }
            finally
            {
                // Only the temp project is deleted, never an installed one.
                if (projectFile.EndsWith("grid.lst")) File.Delete(projectFile);
                FindForm().Enabled = true;
                FindForm().BringToFront();
                FindForm().Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        private void LL_DefineVariables(object sender, DefineElementsEventArgs e)
        {
            // Called by the report engine, and by LL_DefineFields when a new page layout starts.
            ZendeLiaListLabel ll = (ZendeLiaListLabel)sender;
            GridPrintJob job = (GridPrintJob)e.UserData;
            ll.Variables.Add("Title", Text);
            ll.Variables.Add("Subtitle", DataClass != null ? DataClass.AdditionalText + (string.IsNullOrEmpty(DataClass.FacName) ? null : (!string.IsNullOrEmpty(DataClass.AdditionalText) ? "; " : null) + Resources.grd_Default_FacName + ": " + DataClass.FacName) : null);
            ll.Variables.Add("DateTime", DateTime.Now.ToStringForceHourly());
            ll.Variables.Add("PageNum", Resources.rpt_PageNumber);
            ll.Variables.Add("FontSize", job.FontSize);
            ll.Variables.Add("GridLines", job.GridLines);
            // In design mode, placeholder widths and captions are defined for slots Col01 up to
            // one past MaxCols, that is Col21 with MaxCols 20.
            if (e.IsDesignMode)
            {
                for (int i = 0; i <= job.MaxCols; i++)
                {
                    string colNum = (i + 1).ToString("D2");
                    ll.Variables.Add(string.Format("Col{0}.Width", colNum), 0.25);
                    ll.Variables.Add(string.Format("Col{0}.Caption", colNum), string.Format("Col{0}.Caption", colNum));
                }
                if (job.PageLayouts2 != null)
                {
                    for (int i = 0; i <= job.MaxCols; i++)
                    {
                        string colNum = (i + 1).ToString("D2");
                        ll.Variables.Add(string.Format("Dtl.Col{0}.Width", colNum), 0.25);
                        ll.Variables.Add(string.Format("Dtl.Col{0}.Caption", colNum), string.Format("Dtl.Col{0}.Caption", colNum));
                    }
                }
            }
            else
            {
                // Outside design mode, layout 0 is used unless the call comes from LL_DefineFields
                // at a layout change. Slots past the layout's columns get width 0 and a
                // placeholder caption.
                int layout = job.PageLayoutNum;
                if (!job.IsDefineVariablesCalledByFields) layout = 0;
                for (int i = 0; i <= job.MaxCols; i++)
                {
                    string colNum = (i + 1).ToString("D2");
                    if (i < job.PageLayouts[layout].Columns.Count)
                    {
                        // Width in inches from the screen width, capped to PrintWidth; for the
                        // detail grid, to PrintWidth minus half an inch.
                        double width = job.PageLayouts[layout].Columns[i].Width * job.TargetInchesPerScreenPixel;
                        if (width > job.PrintWidth) width = job.PrintWidth;
                        ll.Variables.Add(string.Format("Col{0}.Width", colNum), width);
                        ll.Variables.Add(string.Format("Col{0}.Caption", colNum), job.PageLayouts[layout].Columns[i].Name);
                    }
                    else
                    {
                        ll.Variables.Add(string.Format("Col{0}.Width", colNum), 0.0);
                        ll.Variables.Add(string.Format("Col{0}.Caption", colNum), string.Format("Col{0}.Caption", colNum));
                    }
                }
                if (job.PageLayouts2 != null)
                {
                    for (int i = 0; i <= job.MaxCols; i++)
                    {
                        string colNum = (i + 1).ToString("D2");
                        if (i < job.PageLayouts2[layout].Columns.Count)
                        {
                            double width = job.PageLayouts2[layout].Columns[i].Width * job.TargetInchesPerScreenPixel;
                            if (width > job.PrintWidth - 0.5) width = job.PrintWidth - 0.5;
                            ll.Variables.Add(string.Format("Dtl.Col{0}.Width", colNum), width);
                            ll.Variables.Add(string.Format("Dtl.Col{0}.Caption", colNum), job.PageLayouts2[layout].Columns[i].Name);
                        }
                        else
                        {
                            ll.Variables.Add(string.Format("Dtl.Col{0}.Width", colNum), 0.0);
                            ll.Variables.Add(string.Format("Dtl.Col{0}.Caption", colNum), string.Format("Dtl.Col{0}.Caption", colNum));
                        }
                    }
                }
            }
        }

        private void LL_DefineFields(object sender, DefineElementsEventArgs e)
        {
            // Called once per record. job.RowNum and job.PageLayoutNum act as a cursor, so the
            // data is walked once per page layout, printing that layout's columns on each pass.
            ZendeLiaListLabel ll = (ZendeLiaListLabel)sender;
            GridPrintJob job = (GridPrintJob)e.UserData;
            if (e.IsDesignMode)
            {
                ll.Fields.Add("__ID", "0");
                for (int i = 0; i < job.MaxCols; i++)
                {
                    string colNum = (i + 1).ToString("D2");
                    ll.Fields.Add(string.Format("Col{0}.Value", colNum), string.Format("Col{0}.Value", colNum));
                }
                if (job.PageLayouts2 != null)
                {
                    ll.Fields.Add("Dtl.__Visible", true);
                    for (int i = 0; i < job.MaxCols; i++)
                    {
                        string colNum = (i + 1).ToString("D2");
                        ll.Fields.Add(string.Format("Dtl.Col{0}.Value", colNum), string.Format("Dtl.Col{0}.Value", colNum));
                    }
                }
            }
            else
            {
                // New page layout starts - redefine the column variables
                if (job.PageLayoutNum > 0 && job.RowNum == 0)
                {
                    // Object states are reset and the column variables redefined for the new
                    // layout.
                    ll.Core.LlPrintResetObjectStates();
                    job.IsDefineVariablesCalledByFields = true;
                    LL_DefineVariables(sender, e);
                    job.IsDefineVariablesCalledByFields = false;
                }

                // Skip to the first selected row
                if (job.SelectedRowIDs != null && job.RowNum == 0)
                {
                    // With a selection, each pass first skips to the first selected row.
                    while (job.RowNum < job.DataSource.Count)
                    {
                        if (job.SelectedRowIDs.Contains(job.RowNum)) break;
                        job.RowNum++;
                    }
                }

                // Find the next row to print
                int nextRow = job.RowNum + 1;
                // nextRow becomes the next selected row, or Count when none is left.
                if (job.SelectedRowIDs != null)
                {
                    for (; nextRow < job.DataSource.Count; nextRow++)
                    {
                        if (job.SelectedRowIDs.Contains(nextRow)) break;
                    }
                }
                // The record is the last one only when the rows run out on the final page layout.
                // For example, 2 layouts and 3 rows give 6 records: rows 0 to 2 with layout 0,
                // then rows 0 to 2 with layout 1.
                if (nextRow >= job.DataSource.Count && job.PageLayoutNum + 1 >= job.PageLayouts.Count)
                {
                    e.IsLastRecord = true;
                }

                DataTable table = (DataTable)job.DataSource.DataSource;
                // __ID comes from a column of that name when present, else from the row index. A
                // Dtl.__Visible column, when present, hides the detail for the value "0".
                if (job.RowNum < job.DataSource.Count)
                {
                    DataRow dataRow = ((DataRowView)job.DataSource[job.RowNum]).Row;
                    if (table.Columns.Contains("__ID"))
                    {
                        ll.Fields.Add("__ID", dataRow["__ID"].ToString());
                    }
                    else
                    {
                        ll.Fields.Add("__ID", job.RowNum.ToString());
                    }
                    if (table.Columns.Contains("Dtl.__Visible"))
                    {
                        ll.Fields.Add("Dtl.__Visible", !dataRow["Dtl.__Visible"].ToString().Equals("0"));
                    }
                    else
                    {
                        ll.Fields.Add("Dtl.__Visible", false);
                    }
                    for (int i = 0; i < job.MaxCols; i++)
                    {
                        string colNum = (i + 1).ToString("D2");
                        if (i < job.PageLayouts[job.PageLayoutNum].Columns.Count)
                        {
                            string dataField = job.PageLayouts[job.PageLayoutNum].Columns[i].DataColumn.DataField;
                            // When the job's source is not the grid's own, values come from the
                            // raw DataRow by field name; otherwise from the grid's cell text.
                            if (job.DataSource != DataSource)
                            {
                                if (table.Columns.Contains(dataField))
                                {
                                    ll.Fields.Add(string.Format("Col{0}.Value", colNum), dataRow[dataField].ToString());
                                }
                                else
                                {
                                    ll.Fields.Add(string.Format("Col{0}.Value", colNum), "");
                                }
                            }
                            else
                            {
                                ll.Fields.Add(string.Format("Col{0}.Value", colNum), job.PageLayouts[job.PageLayoutNum].Columns[i].DataColumn.CellText(this.DSRow(job.RowNum)));
                            }
                        }
                        else
                        {
                            ll.Fields.Add(string.Format("Col{0}.Value", colNum), "");
                        }
                    }
                    if (job.PageLayouts2 != null)
                    {
                        for (int i = 0; i < job.MaxCols; i++)
                        {
                            string colNum = (i + 1).ToString("D2");
                            if (i < job.PageLayouts2[job.PageLayoutNum].Columns.Count)
                            {
                                // Detail values come from fields prefixed "Dtl." in an outside
                                // source, or from PrintDetail's cell text for the same row index.
                                string dataField = "Dtl." + job.PageLayouts2[job.PageLayoutNum].Columns[i].DataColumn.DataField;
                                if (job.DataSource != DataSource)
                                {
                                    if (table.Columns.Contains(dataField))
                                    {
                                        ll.Fields.Add(string.Format("Dtl.Col{0}.Value", colNum), dataRow[dataField].ToString());
                                    }
                                    else
                                    {
                                        ll.Fields.Add(string.Format("Dtl.Col{0}.Value", colNum), "");
                                    }
                                }
                                else
                                {
                                    ll.Fields.Add(string.Format("Dtl.Col{0}.Value", colNum), job.PageLayouts2[job.PageLayoutNum].Columns[i].DataColumn.CellText(PrintDetail.DSRow(job.RowNum)));
                                }
                            }
                            else
                            {
                                ll.Fields.Add(string.Format("Dtl.Col{0}.Value", colNum), "");
                            }
                        }
                    }
                }

                // Advance to the next row or page layout
                job.RowNum = nextRow;
                // At the end of the rows the cursor wraps to row 0 and moves to the next layout,
                // staying on the last one.
                if (job.RowNum >= job.DataSource.Count)
                {
                    job.RowNum = 0;
                    if (job.PageLayoutNum < job.PageLayouts.Count - 1) job.PageLayoutNum++;
                }
            }
        }

        /// <summary>
        /// Method - Largest font size that fits all visible columns on the print width
        /// </summary>
        public double GetFontSize_PrintFitToPage(double PrintWidth, double FontSize_Max)
        {
            // Starts at FontSize_Max, which is returned when the visible columns already fit.
            double fontSize = FontSize_Max;
            int totalPixels = 0;
            foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
            {
                if (dc.Visible) totalPixels += dc.Width;
            }
            double totalWidth = totalPixels;
            using (Graphics g = CreateGraphics())
            {
                double screenWidth = g.MeasureString(AllCharacters, Font).Width;
                double inchesPerPixel = 0.0;
                using (Font printFont = new Font("Arial", (float)fontSize))
                {
                    inchesPerPixel = g.MeasureString(AllCharacters, printFont).Width / screenWidth / g.DpiX;
                }
                if (totalWidth * inchesPerPixel > PrintWidth)
                {
                    // A proportional estimate, rounded down to 0.1 point. For example, 10 pt with
                    // columns 10 inches wide on an 8-inch width gives floor(10×10×0.8)/10 = 8.0.
                    fontSize = Math.Floor(fontSize * 10.0 * (PrintWidth / (totalWidth * inchesPerPixel))) / 10.0;
                }
                // Then it steps down by 0.1 point, measuring again each time, until the width
                // fits; reaching 0 returns 0.
                while (totalWidth * inchesPerPixel > PrintWidth)
                {
                    fontSize -= 0.1;
                    if (fontSize <= 0.0) return 0.0;
                    using (Font printFont = new Font("Arial", (float)fontSize))
                    {
                        inchesPerPixel = g.MeasureString(AllCharacters, printFont).Width / screenWidth / g.DpiX;
                    }
                }
            }
            if (PrintDetail != null)
            {
                // With a detail grid, the smaller of the two fits is returned, the detail fitted
                // to half an inch less.
                fontSize = Math.Min(fontSize, PrintDetail.GetFontSize_PrintFitToPage(PrintWidth - 0.5, FontSize_Max));
            }
            return fontSize;
        }
        #endregion

        #region Export
        /// <summary>
        /// Method - Export the grid content to a CSV file
        /// </summary>
        public void Export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = Resources.fileDialog_Filter_CSV;
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog.DefaultExt = "csv";
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // An existing file is deleted first. Only the selected rows are written,
                    // comma-separated and quoted with double quotes, and the export is audited
                    // with the file name.
                    File.Delete(dialog.FileName);
                    ExportToDelimitedFile(dialog.FileName, RowSelectorEnum.SelectedRows, ",", "\"", "\"", true);
                    dataAudit.WriteAudit("Export " + DataClass?.Text, dialog.FileName, null, DataClass?.FacName, null);
                }
            }
        }
        #endregion

        #region Layout Management
        private void ResetGridLayoutEditor(object sender, EventArgs e)
        {
            // Closes the layout editor with OK from its toolbar button.
            Form editor = ((ToolStripButton)sender).GetCurrentParent().Parent.FindForm();
            editor.DialogResult = DialogResult.OK;
            editor.Close();
        }

        /// <summary>
        /// Method - Save layout for this grid
        /// </summary>
        public void SaveLayout()
        {
            // Stored per grid ID in the GridLayout category.
            dataUserInfo.SetItemData(dataUserInfo.Category.GridLayout, _ID, LayoutParameters);
        }

        /// <summary>
        /// Method - Load layout for this grid
        /// </summary>
        public void LoadLayout()
        {
            object tmp = null;
            tmp = dataUserInfo.GetItemData(dataUserInfo.Category.GridLayout, _ID);
            // Only a stored LayoutLorbelioGrid is applied. Anything else resets to the default layout.
            if (tmp is LayoutLorbelioGrid)
            {
                LayoutParameters = tmp;
                return;
            }
            ResetGridLayout(this, new EventArgs());
        }

        /// <summary>
        /// Method - Reset the grid to its default layout
        /// </summary>
        public void ResetGridLayout(object sender, EventArgs e)
        {
            // Layout editor for debugging
            if (userVars.ModeDebug && ModifierKeys == Keys.Shift)
            {
                // In debug mode with Shift, the editable column properties are shown as text
                // first. OK replaces _Columns with the non-empty lines before the reset, and
                // closing otherwise skips the reset.
                bool accepted = false;
                ColumnPropertiesList cplE = new ColumnPropertiesList(this, ColumnPropertiesListType.Editable);
                using (Form editor = new Form())
                {
                    ToolStrip toolStrip = new ToolStrip();
                    toolStrip.Stretch = true;
                    toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                    ToolStripButton btnOk = new ToolStripButton();
                    btnOk.Name = "btnOk";
                    btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
                    btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btnOk.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    btnOk.Padding = new Padding(20, 0, 0, 0);
                    btnOk.Click += new EventHandler(ResetGridLayoutEditor);
                    toolStrip.Items.Add(btnOk);
                    toolStrip.Items[0].Alignment = ToolStripItemAlignment.Right;
                    toolStrip.Items[0].Overflow = ToolStripItemOverflow.Never;
                    toolStrip.Items.Insert(0, new ToolStripLabel(cplE.Description));
                    TextBox textBox = new TextBox();
                    textBox.Multiline = true;
                    textBox.Dock = DockStyle.Fill;
                    textBox.Text = cplE.ToString();
                    textBox.ScrollBars = ScrollBars.Vertical;
                    ToolStripContainer container = new ToolStripContainer();
                    container.TopToolStripPanel.Controls.Add(toolStrip);
                    container.ContentPanel.Controls.Add(textBox);
                    container.Dock = DockStyle.Fill;
                    editor.Text = "Grid Layout Editor (" + _ID + ")";
                    editor.StartPosition = editor.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                    editor.Size = new Size(450, 450);
                    editor.Controls.Add(container);
                    if (editor.ShowDialog(FindForm(), null) == DialogResult.OK)
                    {
                        _Columns.Clear();
                        foreach (string line in textBox.Text.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            _Columns.Add(line);
                        }
                        accepted = true;
                    }
                }
                if (!accepted) return;
            }

            // Grouping and filters are removed, then order, widths and visibility are rebuilt from
            // the default column properties.
            GroupedColumns.Clear();
            ClearFilters();

            // Restore default column order, width and visibility
            List<C1DisplayColumn> cols = new List<C1DisplayColumn>();
            Dictionary<int, string> sortDict = new Dictionary<int, string>();
            foreach (ColumnProperties cp in new ColumnPropertiesList(this, ColumnPropertiesListType.Default))
            {
                C1DisplayColumn dc = Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(cp.DataField);
                if (dc != null)
                {
                    dc.Width = cp.DisplayWidth;
                    dc.Visible = !cp.Hidden;
                    cols.Add(dc);
                    if (cp.SortOrder != 0 && !sortDict.ContainsKey(Math.Abs(cp.SortOrder)))
                    {
                        sortDict.Add(Math.Abs(cp.SortOrder), cp.SortOrder > 0 ? cp.DataField : cp.DataField + " DESC");
                    }
                }
            }
            // Only columns named in the default properties are inserted again, in their listed
            // order.
            Splits[0].DisplayColumns.Clear();
            foreach (C1DisplayColumn dc in cols)
            {
                Splits[0].DisplayColumns.Insert(Splits[0].DisplayColumns.Count, dc);
            }

            // Restore default sort order
            string sort = null;
            // The same default sort rule as in OnDataSourceChanged, applied here even when a sort
            // already exists.
            if (sortDict.Count > 0)
            {
                foreach (KeyValuePair<int, string> kvp in sortDict.OrderBy(item => item.Key))
                {
                    if (sort != null) sort += ",";
                    sort += kvp.Value;
                }
            }
            else
            {
                for (int i = 0; i < Math.Min(Splits[0].DisplayColumns.Count, _sortDepth); i++)
                {
                    if (sort != null) sort += ",";
                    sort += Splits[0].DisplayColumns[i].DataColumn.DataField;
                }
            }
            ApplySort(sort, false);
            Row = 0;
            Select(Row);
        }

        /// <summary>
        /// Method - Auto-size all visible columns
        /// </summary>
        public void AutoSizeColumns(object sender, EventArgs e)
        {
            for (int i = 0; i < Splits[0].DisplayColumns.Count; i++)
            {
                if (Splits[0].DisplayColumns[i].Visible) AutoSizeColumn(i);
            }
        }

        /// <summary>
        /// Method - Auto-size a column to its content
        /// </summary>
        public void AutoSizeColumn(int Col)
        {
            // A width of 0, returned for a column index out of range, leaves the column unchanged.
            int width = GetPreferredColumnWidth(Col);
            if (width > 0) Splits[0].DisplayColumns[Col].Width = width;
        }

        /// <summary>
        /// Method - Width needed to show the content and heading of a column
        /// </summary>
        public int GetPreferredColumnWidth(int Col)
        {
            // The width of the widest cell text over all rows, at least the heading plus room for
            // a sort arrow (10 px without one), plus the button width when there is a button, then
            // 7% more. For example, widest text 80 against heading 78 gives 80×1.07 = 85.
            if (Col >= 0 && Col < Splits[0].DisplayColumns.Count)
            {
                int width = -1;
                for (int i = 0; i < RowCount; i++)
                {
                    Size size = TextRenderer.MeasureText(Columns[this.DSCol(Col)].CellText(this.DSRow(i)), Font);
                    if (width < size.Width) width = size.Width;
                }
                int imageWidth = imageAscending != null ? imageAscending.Width + 2 : 10;
                int headingWidth = TextRenderer.MeasureText(Splits[0].DisplayColumns[Col].Name, Font).Width + imageWidth;
                if (width < headingWidth) width = headingWidth;
                if (Splits[0].DisplayColumns[Col].Button) width += SystemInformation.VerticalScrollBarWidth - 1;
                return (int)(width * 1.07);
            }
            return 0;
        }

        /// <summary>
        /// Method - Keep resized columns visible with a minimum width
        /// </summary>
        protected override void OnColResize(ColResizeEventArgs e)
        {
            // Resizing cannot hide a column: it is made visible and at least 20 pixels wide.
            if (!e.Column.Visible) e.Column.Visible = true;
            if (e.Column.Width < 20) e.Column.Width = 20;
            base.OnColResize(e);
        }

        /// <summary>
        /// Method - Show the column visibility menu
        /// </summary>
        public void ShowHideColumns(Point position)
        {
            // The menu lists visible columns in display order, then hidden ones sorted through
            // ArrayListEx.Sort. Hidden columns narrower than 20 pixels are widened to 20.
            ArrayList hidden = new ArrayList();
            ColumnMenu.Items.Clear();
            foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = dc.Name;
                item.Tag = dc;
                item.CheckOnClick = true;
                item.Checked = dc.Visible;
                if (dc.Visible)
                {
                    ColumnMenu.Items.Add(item);
                }
                else
                {
                    if (dc.Width < 20) dc.Width = 20;
                    hidden.Add(item);
                }
            }
            // Tag holds the number of columns that were visible when the menu opened.
            ColumnMenu.Tag = ColumnMenu.Items.Count;
            ArrayListEx.Sort(hidden, typeof(ToolStripMenuItem));
            foreach (ToolStripMenuItem item in hidden)
            {
                ColumnMenu.Items.Add(item);
            }

            // Order the display columns like the menu
            foreach (ToolStripMenuItem item in ColumnMenu.Items)
            {
                // Display columns are moved to their menu index, which places hidden columns at
                // the end.
                if (Splits[0].DisplayColumns.IndexOf((C1DisplayColumn)item.Tag) != ColumnMenu.Items.IndexOf(item))
                {
                    Splits[0].DisplayColumns.Remove((C1DisplayColumn)item.Tag);
                    Splits[0].DisplayColumns.Insert(ColumnMenu.Items.IndexOf(item), (C1DisplayColumn)item.Tag);
                }
            }
            ColumnMenu.Show(this, position);
        }
        #endregion

        #region OnFormatText
        /// <summary>
        /// Method - Show substitution column text and formatted dates
        /// </summary>
        protected override void OnFormatText(FormatTextEventArgs e)
        {
            // A '~' substitute column supplies the shown text, and null becomes an empty string.
            if (Columns.DataColumnFromDataField("~" + e.Column.DataField) != null)
            {
                e.Value = string.Empty + this[e.Row, "~" + e.Column.DataField]?.ToString();
            }
            // TypedDateTime values are shown in userVars.dateFormat.
            if (e.Column.DataType == typeof(TypedDateTime))
            {
                e.Value = ((TypedDateTime)e.Value).ToString(userVars.dateFormat);
            }
            base.OnFormatText(e);
        }
        #endregion

        /// <summary>
        /// Method - Remove the selected rows
        /// </summary>
        public void RemoveSelectedRows()
        {
            // Goes through Delete_Click, including its confirmation event and permission checks.
            Delete_Click(this, new EventArgs());
        }

        #region ZendeLia_OnComboSelect

        protected override void OnComboSelect(ColEventArgs e)
        {
            // Picking from a combo cancels any drag-through and ends editing.
            DragThroughRow = -1;
            EditActive = false;
            base.OnComboSelect(e);
        }

        #endregion



        #region Miscellaneous Public Methods
        #region SetValues
        /// <summary>
        /// Method - Set values for column
        /// </summary>
        public void SetValues(string ColumnName, Type EnumType)
        {
            // Builds a value list from an enum. Each stored value is the member's integer as text,
            // shown as resource enm_<Enum>_<Member>, else its description, else the member name in
            // brackets. Translation is turned on, unlocked display columns become drop-down lists,
            // and any exception is ignored.
            if (Columns.DataColumnFromCaption(ColumnName) != null)
            {
                try
                {
                    // Setup valuelist
                    C1.Win.C1TrueDBGrid.ValueItems vi = Columns[ColumnName].ValueItems;
                    if (EnumType != null)
                    {
                        foreach (var pair in Enum.GetValues(EnumType))
                        {
                            string value = PrivateResources.GetString("enm_" + EnumType.Name + "_" + pair.ToString());
                            if (string.IsNullOrEmpty(value)) value = EnumEx.GetDescription((System.Enum)pair);

                            if (string.IsNullOrEmpty(value)) value = "[" + pair.ToString() + "]";
                            vi.Values.Add(new C1.Win.C1TrueDBGrid.ValueItem(((int)pair).ToString(), value));
                        }
                    }
                    vi.Translate = true;

                    //Set as dropdown list
                    if (Splits[0].DisplayColumns.DisplayColumnFromName(ColumnName) != null)
                    {
                        if (!Splits[0].DisplayColumns[ColumnName].Locked)
                        {
                            SetButtonType(ColumnName, ButtonType.DropDown);
                            vi.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.Normal;
                            if (!Splits[0].DisplayColumns[ColumnName].Locked) Splits[0].DisplayColumns[ColumnName].Button = true;
                            Splits[0].DisplayColumns[ColumnName].DropDownList = true;
                        }
                        // General alignment keeps the button docked right in OnOwnerDrawCell,
                        // which centres it only for Center.
                        Splits[0].DisplayColumns[ColumnName].Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.General;
                    }
                }
                catch
                {
                    //Column most likely contains incompatible types ignore
                }
            }


        }
        #endregion
        #region SetCurrent
        /// <summary>
        /// Method - Set current record for datasource
        /// </summary>
        public void SetCurrent(string ColumnName, Object Value)
        {
            if (DataSource is BindingSource)
            {
                // If the value is not found, filters are cleared and the search is repeated; the
                // result of the second search is assigned to Position as it is.
                int pos = ((BindingSource)DataSource).Find(ColumnName, Value);
                if (pos < 0)
                {
                    ClearFilters();
                    pos = ((BindingSource)DataSource).Find(ColumnName, Value);
                }
                ((BindingSource)DataSource).Position = pos;
            }
        }
        #endregion
        #endregion

        public void Delete_Click(object sender, System.EventArgs e)
        {
            // Once confirmed through OnRemoveSelectedRows (Response defaults to true), removes
            // each selected row that is not RowLocked, accepting changes at once, then selects a
            // nearby row.
            if (_removeRows && DataSource is BindingSource)
            {
                // Find the first selected row and select it after the delete operation
                int row = Row;
                DoSelectionChanged();

                // With nothing selected it goes on only when _allowDisableDeleteButton is false.
                if (prevSelectedRows.Count > 0 || !_allowDisableDeleteButton)
                {
                    QuestionEventArgs res = new QuestionEventArgs(true);
                    if (OnRemoveSelectedRows != null)
                    {
                        OnRemoveSelectedRows(this, res);
                    }
                    if (res.Response)
                    {
                        ShowBusy(true);

                        // Remove each selected row from the table
                        // do not change SelectedRows until after operation is complete
                        ArrayList prevSelectedRowsB4Refetch = new ArrayList(prevSelectedRows);

                        foreach (DataRowView drv in prevSelectedRowsB4Refetch)
                        {
                            // Rows no longer in the view, where IndexOf is below 0, are skipped.
                            // DoEvents lets the UI process messages between removals.
                            int tmpDSrow = this.IndexOf(drv);

                            if (tmpDSrow >= 0)
                            {
                                // RowLocked is checked with the current Col and the row's index.
                                // AcceptChanges makes each removal final in the DataTable at once.
                                if (!CellProperties(Col, tmpDSrow).RowLocked)
                                {
                                    ((BindingSource)DataSource).Remove(drv);
                                    ((DataTable)((BindingSource)DataSource).DataSource).AcceptChanges();
                                }
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }

                        // Alert listeners
                        BeforeReselect(this, new BeforeReselectEventArgs(prevSelectedRowsB4Refetch, true));

                        // Clear selection
                        SelectedRows.Clear();

                        // Select next row in sequence after this one
                        ShowBusy(false);

                        // If deleted the last row, select the previous row
                        if (row - 1 > Splits[0].Rows.Count - 1)
                        {
                            // For example, with 10 rows and the cursor at 6 before the delete, row
                            // 5 is selected afterwards.
                            SelectSingleRow(Splits[0].Rows.Count - 1);
                        }
                        else
                        {
                            //make sure selected row is less than the total grid count
                            SelectSingleRow(row - 1);
                        }

                        // The selection moved to another row
                        suggestSelectionChanged = true;
                    }
                }
            }
        }

        #region Grouping_Click
        public void Grouping_Click(object sender, EventArgs e)
        {
            // require from clickable object
            if (sender is ToolStripButton)
            {
                // Find is only available when grouping is off
                ToolStripItemCollection items = AttachedNavigator.Items;

                if (items.ContainsKey("find_group"))
                {
                    items["find_group"].Enabled = !((ToolStripButton)sender).Checked;
                }

                // clearSorts is set when grouping is switched off while columns are grouped.
                // ApplySort(null) then leaves Sort as it is but refreshes the arrow and restores
                // the selection.
                bool clearSorts = (!((ToolStripButton)sender).Checked && GroupedColumns.Count > 0);
                DataViewEnum view = ((ToolStripButton)sender).Checked ? DataViewEnum.GroupBy : DataViewEnum.Normal;
                if (view != DataView)
                {
                    DataView = view;
                    Update();

                    // Set selected row back to current selection
                    ArrayList sel = new ArrayList();
                    foreach (int row in SelectedRows)
                        sel.Add(row);
                    Rebind(true);
                    SelectedRows.Clear();
                    foreach (object row in sel)
                        SelectedRows.Add((int)row);
                }
                if (clearSorts)
                {
                    // The selection by row index is kept across the Rebind above, and is then
                    // moved to row 0 here.
                    ApplySort(null, false);
                    try
                    {
                        Row = 0;
                    }
                    catch { }
                    Select(Row);
                }
            }
        }
        #endregion

        #region OnErrorHandling
        /// <summary>
        /// Method - Custom error handling method
        /// </summary>
        protected override void OnError(C1.Win.C1TrueDBGrid.ErrorEventArgs e)
        {
            // Invalid entry in a dropdown column shows the value list
            if (e.Exception is FormatException && EditActive && GetButtonType(Splits[0].DisplayColumns[Col].DataColumn.DataField) == ButtonType.DropDown)
            {
                // Invalid text typed into a drop-down cell opens the value list instead of an
                // error message; cms_ItemClicked2 then replaces the edit text with the chosen
                // display value.
                Rectangle cellRect = this.CellRect(Row, Col, true);
                ContextMenuStrip cms = new ZendeLiaContextMenuStrip(this.Font, cellRect.Width, cellRect.Height);

                foreach (C1.Win.C1TrueDBGrid.ValueItem vi in Splits[0].DisplayColumns[Col].DataColumn.ValueItems.Values)
                {
                    cms.Items.Add(vi.DisplayValue.ToString());
                }

                cms.Tag = e;
                cms.ItemClicked += new ToolStripItemClickedEventHandler(cms_ItemClicked2);
                cms.Show(cellRect.BottomLeft());
                return;
            }
            else if (e.Exception is FormatException)
            {
                // Other format errors show a message, and any other exception goes to
                // ErrorHandler.
                ZendeLiaMessageBox.Show(Resources.err_GridFormat, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ErrorHandler.Show(Resources.err_GridUnknown, e.Exception);
            }

            // Every error that reaches here is marked handled, so the base grid raises nothing
            // further.
            e.Handled = true;
        }

        void cms_ItemClicked2(object sender, ToolStripItemClickedEventArgs e)
        {
            // While editing, the whole edit text is replaced with the chosen display text and
            // editing ends. Otherwise the matching item's stored value is written to the column
            // directly.
            if (EditActive)
            {
                SelectionStart = 0;
                SelectionLength = Int32.MaxValue;
                SelectedText = e.ClickedItem.Text;
                EditActive = false;
            }
            else
            {
                // Now let's search the values
                foreach (C1.Win.C1TrueDBGrid.ValueItem vi in ((C1.Win.C1TrueDBGrid.ColEventArgs)(((ContextMenuStrip)sender).Tag)).Column.DataColumn.ValueItems.Values)
                {
                    if (vi.DisplayValue.Equals(e.ClickedItem.Text))
                    {
                        ((C1.Win.C1TrueDBGrid.ColEventArgs)(((ContextMenuStrip)sender).Tag)).Column.DataColumn.Value = vi.Value;
                        suggestSelectionChanged = true;
                        break;
                    }
                }
            }
        }
        #endregion
        #region OnBeforeColEdit
        /// <summary>
        /// Method - Do stuff before entering edit mode
        /// </summary>
        protected override void OnBeforeColEdit(BeforeColEditEventArgs e)
        {
            // Disable changing form key press and not a filter
            if (e.KeyChar != 0 && !FilterActive && !string.IsNullOrEmpty(e.Column.DataColumn.CellText(this.DSRow(Row))))
                e.Cancel = true;
            // Typing a character into a data cell that already holds text was refused above; empty
            // cells and the filter bar accept typed entry.
            base.OnBeforeColEdit(e);
        }
        #endregion

        //Check whether an row is valid
        #region ZendeLia_VerifyDataRow
        /// <summary>
        /// Method - Verify whether data row is valid
        /// </summary>
        public bool VerifyDataRow(DataRow Row, bool Save, bool MakeEmpty, bool ShowError = true, bool IsAddSimilar = false)
        {
            // MakeEmpty resets the row before the check; without a handler the row is accepted.
            if (MakeEmpty) DataTableEx.MakeEmpty(Row);
            RowEventArgs res = new RowEventArgs(Row, Save, MakeEmpty, ShowError, IsAddSimilar);
            if (ZendeLia_VerifyDataRow != null)
            {
                ZendeLia_VerifyDataRow(this, res);
            }
            else
            {
                res.Success = true;
            }
            return res.Success;
        }
        #endregion

        public bool isMultiSelected()
        {
            // Reading ZendeLia_SelectedRows inside InvokeEx resolves pending changes first; more
            // than one row returns true.
            int count = 0;
            // Invoke on form
            this.InvokeEx(x =>
            {
                count = ZendeLia_SelectedRows.Count;
            });

            return count > 1;
        }


        public void BeforeReselect(object sender, BeforeReselectEventArgs e)
        {
            if (ZendeLia_BeforeReselect != null) ZendeLia_BeforeReselect(sender, e);
        }







        #region Button Type Helper Functions

        /// <summary>
        /// Stored in a DataColumn's ExtendedProperties under "ButtonType"; a column without it
        /// counts as Normal.
        /// </summary>
        public enum ButtonType { Normal = 1, DropDown, ButtonClickDropDown }

        public ButtonType GetButtonType(string columnName)
        {
            // The instance overloads need ZendeLia_BindingSource to wrap a DataTable.
            return (GetButtonType(((DataTable)ZendeLia_BindingSource.DataSource).Columns[columnName]));
        }

        public static ButtonType GetButtonType(DataTable dt, string columnName)
        {
            return GetButtonType(dt.Columns[columnName]);
        }

        public static ButtonType GetButtonType(DataColumn column)
        {
            try
            {
                // Any exception, including one from a missing column, yields Normal.
                return (column.ExtendedProperties.ContainsKey("ButtonType") ?
                    (ButtonType)column.ExtendedProperties["ButtonType"] : ButtonType.Normal);
            }
            catch
            {
                return ButtonType.Normal;
            }
        }

        public void SetButtonType(string columnName, ButtonType type)
        {
            SetButtonType(((DataTable)ZendeLia_BindingSource.DataSource).Columns[columnName], type);
        }

        public static void SetButtonType(DataTable dt, string columnName, ButtonType type)
        {
            SetButtonType(dt.Columns[columnName], type);
        }

        public static void SetButtonType(DataColumn column, ButtonType type)
        {
            try
            {
                // Overwrites or adds the property; exceptions such as those from a missing column
                // are ignored.
                if (column.ExtendedProperties.ContainsKey("ButtonType"))
                {
                    column.ExtendedProperties["ButtonType"] = type;
                }
                else
                {
                    column.ExtendedProperties.Add("ButtonType", type);
                }
            }
            catch { }
        }

        #endregion
    }
}
