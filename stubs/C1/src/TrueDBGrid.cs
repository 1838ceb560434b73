// Stand-in for ComponentOne C1TrueDBGrid (C1.Win.C1TrueDBGrid.C1TrueDBGrid and its base BaseGrid.Frame): a small
// working replacement on a WinForms Control. It binds to a list (BindingSource, DataTable, DataView), builds a
// column per field, draws headings, filter bar, group rows and cells (the inverted view: a row per field), edits
// cells in a TextBox (GridEditor) and raises the events and virtuals the project's ZendeLiaGrid uses. Only the
// members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>Holds the grid's base class and view-row types (the project names them BaseGrid.Frame, BaseGrid.ViewRow).</summary>
    public static partial class BaseGrid
    {
        /// <summary>What the grid is as a bound frame: the project casts a grid to it to read the data source.</summary>
        public interface Frame
        {
            object DataSource { get; set; }
        }
    }
}

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>The in-cell editor. The project recognises it by its type name "C1.Win.C1TrueDBGrid.GridEditor".</summary>
    internal class GridEditor : TextBox
    {
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Tab: case Keys.Enter: case Keys.Escape: case Keys.Up: case Keys.Down: return true;
            }
            return base.IsInputKey(keyData);
        }
    }

    public class C1TrueDBGrid : Control, BaseGrid.Frame, ISupportInitialize
    {
        object dataSource;
        IList list;
        PropertyDescriptorCollection props;
        readonly Split split;
        readonly BaseGrid.ViewRowCollection viewRows = new BaseGrid.ViewRowCollection();
        bool rowsDirty = true;
        readonly HashSet<string> expandedGroups = new HashSet<string>();
        readonly System.Windows.Forms.VScrollBar vBar = new System.Windows.Forms.VScrollBar();
        readonly System.Windows.Forms.HScrollBar hBar = new System.Windows.Forms.HScrollBar();
        readonly GridEditor editor = new GridEditor { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
        readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        C1DisplayColumn editCol;       // column being edited, null when no editor is open
        bool editFilter;               // the editor sits in the filter bar
        C1DataColumn updating;         // column whose BeforeColUpdate runs: its Value is the value to be written, which the handler may change
        internal object UpdateValue;
        string editStart;
        int row, col, firstRow, hOffset, rowHeight;
        int resizeCol = -1, resizeStartX, resizeStartW, downCol = -1;
        System.Windows.Forms.BorderStyle borderStyle;
        DataViewEnum dataView;

        public C1TrueDBGrid()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Styles = new GridStyleCollection();
            split = new Split(this);
            Splits = new SplitCollection(split);
            GroupedColumns = new GroupedColumnCollection(this);
            SelectedRows = new SelectedRowCollection(this);
            VScrollBar = new BaseGrid.GridScrollBar(vBar);
            HScrollBar = new BaseGrid.GridScrollBar(hBar);
            vBar.Dock = DockStyle.Right; hBar.Dock = DockStyle.Bottom;
            vBar.Scroll += (s, e) => ScrollTo(e.NewValue, hOffset);
            hBar.Scroll += (s, e) => ScrollTo(firstRow, e.NewValue);
            editor.KeyDown += (s, e) => EditorKey(e);
            editor.TextChanged += (s, e) => { if (editFilter && editCol != null) { editCol.DataColumn.FilterText = editor.Text; RaiseFilter(); } };
            combo.SelectionChangeCommitted += (s, e) => { if (editCol != null) OnComboSelect(new ColEventArgs(split.DisplayColumns.IndexOf(editCol), editCol)); };
            combo.KeyDown += (s, e) => EditorKey(e);
            Controls.AddRange(new Control[] { vBar, hBar, editor, combo });
            On_Init(EventArgs.Empty);
        }

        #region settings
        public bool AllowAddNew { get; set; }
        public bool AllowColMove { get; set; }
        public bool AllowColSelect { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowRowSelect { get; set; }
        public RowSizingEnum AllowRowSizing { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowVerticalSplit { get; set; }
        public bool AlternatingRows { get; set; }
        public CellTipEnum CellTips { get; set; }
        public int CaptionHeight { get; set; }
        public DirectionAfterEnterEnum DirectionAfterEnter { get; set; }
        public ExposeCellModeEnum ExposeCellMode { get; set; }
        public bool ExtendRightColumn { get; set; }
        public bool FilterBar { get; set; }
        public string GroupByCaption { get; set; } = "";
        public List<Image> Images { get; } = new List<Image>();
        public int LinesPerRow { get; set; } = 1;
        public bool MaintainRowCurrency { get; set; }
        public MarqueeEnum MarqueeStyle { get; set; }
        public MultiSelectEnum MultiSelect { get; set; }
        public PreviewInfo PreviewInfo { get; } = new PreviewInfo();
        public PrintInfo PrintInfo { get; } = new PrintInfo();
        public string PropBag { get; set; }
        public bool RecordSelectors { get; set; } = true;
        public bool ScrollTrack { get; set; }
        public bool SpringMode { get; set; }
        public TabActionEnum TabAction { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public int ViewCaptionWidth { get; set; }
        public int ViewColumnWidth { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool WrapCellPointer { get; set; }
        public System.Windows.Forms.BorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
        public DataViewEnum DataView { get => dataView; set { dataView = value; rowsDirty = true; Invalidate(); } }
        public int RowHeight { get => rowHeight > 0 ? rowHeight : Font.Height + 4; set { rowHeight = value; LayoutBars(); Invalidate(); } }

        public GridStyleCollection Styles { get; }
        public Style HeadingStyle => Styles["Heading"];
        public SplitCollection Splits { get; }
        public C1DataColumnCollection Columns { get; } = new C1DataColumnCollection();
        public GroupedColumnCollection GroupedColumns { get; }
        public SelectedRowCollection SelectedRows { get; }
        public BaseGrid.GridScrollBar VScrollBar { get; }
        public BaseGrid.GridScrollBar HScrollBar { get; }
        public AddNewModeEnum AddNewMode { get; private set; }
        public bool FilterActive
        {
            get => editFilter && editCol != null;
            set { if (value) StartEdit('\0', true); else if (editFilter) CloseEditor(true); }
        }
        #endregion

        #region events and virtuals
        public event ColEventHandler AfterColEdit, AfterColUpdate, ButtonClick, ComboSelect, HeadClick;
        public event BeforeColEditEventHandler BeforeColEdit;
        public event BeforeColUpdateEventHandler BeforeColUpdate;
        public event ErrorEventHandler Error;
        public event FormatTextEventHandler FormatText;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event RowColChangeEventHandler RowColChange;
        public event FetchCellStyleEventHandler FetchCellStyle;
        public event EventHandler DataSourceChanged;

        protected virtual void On_Init(EventArgs e) { }
        protected virtual void On_Scroll(CancelEventArgs e) { }
        protected virtual void OnAfterColEdit(ColEventArgs e) => AfterColEdit?.Invoke(this, e);
        protected virtual void OnAfterColUpdate(ColEventArgs e) => AfterColUpdate?.Invoke(this, e);
        protected virtual void OnBeforeColEdit(BeforeColEditEventArgs e) => BeforeColEdit?.Invoke(this, e);
        protected virtual void OnBeforeColUpdate(BeforeColUpdateEventArgs e) => BeforeColUpdate?.Invoke(this, e);
        protected virtual void OnButtonClick(ColEventArgs e) => ButtonClick?.Invoke(this, e);
        protected virtual void OnColEdit(ColEventArgs e) { }
        protected virtual void OnColResize(ColResizeEventArgs e) { }
        protected virtual void OnComboSelect(ColEventArgs e) => ComboSelect?.Invoke(this, e);
        protected virtual void OnDataSourceChanged(EventArgs e) => DataSourceChanged?.Invoke(this, e);
        protected virtual void OnError(ErrorEventArgs e) { Error?.Invoke(this, e); if (!e.Handled) MessageBox.Show(this, e.Exception.Message, Text); }
        protected virtual void OnFetchCellStyle(FetchCellStyleEventArgs e) => FetchCellStyle?.Invoke(this, e);
        protected virtual void OnFilter(FilterEventArgs e) { }
        protected virtual void OnFilterButtonClick(ColEventArgs e) { }
        protected virtual void OnFormatText(FormatTextEventArgs e) => FormatText?.Invoke(this, e);
        protected virtual void OnGroupColMove(GroupColMoveEventArgs e) { }
        protected virtual void OnHeadClick(ColEventArgs e) => HeadClick?.Invoke(this, e);
        protected virtual void OnOwnerDrawCell(OwnerDrawCellEventArgs e) => OwnerDrawCell?.Invoke(this, e);
        protected virtual void OnRowColChange(RowColChangeEventArgs e) => RowColChange?.Invoke(this, e);
        protected virtual void OnSelChange(CancelEventArgs e) { }
        #endregion

        #region data binding
        public object DataSource
        {
            get => dataSource;
            set { if (dataSource == value) return; dataSource = value; DataSourceSet(false); }
        }
        public void BeginInit() { }
        public void EndInit() { }

        public void SetDataBinding(object dataSource, string dataMember) => SetDataBinding(dataSource, dataMember, false);
        public void SetDataBinding(object dataSource, string dataMember, bool holdFields)
        {
            if (DataSource == dataSource) DataSourceSet(holdFields); else { DataSource = dataSource; if (holdFields) Rebind(true); }
        }
        public void Rebind(bool holdFields) => DataSourceSet(holdFields);

        void DataSourceSet(bool holdFields)
        {
            if (list is IBindingList old) old.ListChanged -= ListChanged;
            if (list is BindingSource oldBs) oldBs.PositionChanged -= PositionChanged;
            list = DataSource == null ? null : ListBindingHelper.GetList(DataSource) as IList;
            props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list is IBindingList bl) bl.ListChanged += ListChanged;
            if (list is BindingSource bs) bs.PositionChanged += PositionChanged;
            if (holdFields)
                foreach (C1DataColumn dc in Columns) dc.Property = props?.Find(dc.DataField, true);
            else
            {
                Columns.List.Clear(); split.DisplayColumns.Clear();
                if (props != null)
                    foreach (PropertyDescriptor pd in props)
                    {
                        var dc = new C1DataColumn(this, pd);
                        Columns.List.Add(dc);
                        split.DisplayColumns.Add(new C1DisplayColumn(dc, Styles));
                    }
            }
            rowsDirty = true; row = Math.Max(0, Math.Min(row, RowCount - 1)); firstRow = 0; col = Math.Max(0, Math.Min(col, split.DisplayColumns.Count - 1));
            // Closed once the columns are the list's as it is now: hiding the editor repaints the grid at once.
            CloseEditor(false);
            LayoutBars();
            Invalidate();
            OnDataSourceChanged(EventArgs.Empty);
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                || (e.ListChangedType == ListChangedType.Reset && ListBindingHelper.GetListItemProperties(list).Count != (props?.Count ?? 0)))
            { DataSourceSet(false); return; }
            rowsDirty = true;
            if (row >= RowCount && !AllowAddNew) row = Math.Max(0, RowCount - 1);
            LayoutBars();
            Invalidate();
        }

        void PositionChanged(object sender, EventArgs e)
        {
            if (GroupedColumns.Count == 0 && list is BindingSource bs && bs.Position >= 0 && bs.Position != row && editCol == null) SetRowCol(bs.Position, col);
        }

        internal int ListCount => list?.Count ?? 0;
        public int RowCount => ListCount;
        public object this[int dataRow] => dataRow >= 0 && dataRow < ListCount ? list[dataRow] : null;
        public object this[int dataRow, int column] { get => ReadCell(dataRow, Columns[column]); set => WriteCell(dataRow, Columns[column], value); }
        public object this[int dataRow, string column] { get => ReadCell(dataRow, Columns[column]); set => WriteCell(dataRow, Columns[column], value); }

        internal object ReadCell(int dataRow, C1DataColumn dc)
        {
            if (dc?.Property == null || dataRow < 0 || dataRow >= ListCount) return null;
            return dc.Property.GetValue(list[dataRow]);
        }

        internal void WriteCell(int dataRow, C1DataColumn dc, object value)
        {
            if (dc?.Property == null || dataRow < 0 || dataRow >= ListCount) return;
            dc.Property.SetValue(list[dataRow], ConvertTo(value, dc.Property.PropertyType));
            Invalidate();
        }

        static object ConvertTo(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (!(value is string s) || t == typeof(string) || t == typeof(object)) return value;
            if (s.Trim().Length == 0) return DBNull.Value;
            if (t == typeof(bool) && (s == "0" || s == "1")) return s == "1";
            if (typeof(IConvertible).IsAssignableFrom(t) && !t.IsEnum) return Convert.ChangeType(s, t);
            return value;   // project types (TypedData...) are wrapped by the table's ColumnChanging handler
        }

        internal string FormatCell(int dataRow, C1DataColumn dc)
        {
            object v = dc.ValueItems.Display(ReadCell(dataRow, dc));
            string text = v == null || v is DBNull ? "" :
                v is IFormattable f && !string.IsNullOrEmpty(dc.NumberFormat) && dc.NumberFormat != "FormatText Event" ? f.ToString(dc.NumberFormat, null) : v.ToString();
            if (dc.NumberFormat == "FormatText Event")
            {
                var e = new FormatTextEventArgs(dataRow, Columns.IndexOf(dc), dc, text);
                OnFormatText(e);
                text = e.Value;
            }
            return text ?? "";
        }

        public void UpdateData()
        {
            CloseEditor(true);
            if (list is BindingSource bs) bs.EndEdit();
            AddNewMode = AddNewModeEnum.NoAddNew;
        }
        #endregion

        #region rows, grouping and current cell
        internal BaseGrid.ViewRowCollection ViewRows { get { if (rowsDirty) BuildRows(); return viewRows; } }

        internal void Regroup() { rowsDirty = true; Invalidate(); }

        void BuildRows()
        {
            rowsDirty = false;
            viewRows.List.Clear();
            if (dataView == DataViewEnum.GroupBy && GroupedColumns.Count > 0) AddGroups(0, 0, ListCount - 1);
            else for (int i = 0; i < ListCount; i++) viewRows.List.Add(new BaseGrid.ViewRow(RowTypeEnum.DataRow, i));
        }

        void AddGroups(int level, int start, int end)
        {
            if (level == GroupedColumns.Count)
            {
                for (int i = start; i <= end; i++) viewRows.List.Add(new BaseGrid.ViewRow(RowTypeEnum.DataRow, i));
                return;
            }
            var dc = GroupedColumns[level];
            for (int s = start; s <= end;)
            {
                string text = FormatCell(s, dc);
                int e = s;
                while (e < end && FormatCell(e + 1, dc) == text) e++;
                bool expanded = expandedGroups.Contains(level + ":" + s);
                viewRows.List.Add(new GroupRow(level, s, e, text, expanded));
                if (expanded) AddGroups(level + 1, s, e);
                s = e + 1;
            }
        }

        public void ExpandGroupRow(int viewRow) => SetGroupExpanded(viewRow, true);
        public void CollapseGroupRow(int viewRow) => SetGroupExpanded(viewRow, false);
        void SetGroupExpanded(int viewRow, bool expand)
        {
            if (viewRow < 0)
            {
                expandedGroups.Clear();
                if (expand) { BuildRows(); for (int i = 0; i < viewRows.Count; i++) if (viewRows[i] is GroupRow g) { expandedGroups.Add(g.Level + ":" + g.StartIndex); BuildRows(); } }
            }
            else if (viewRow < ViewRows.Count && viewRows[viewRow] is GroupRow g)
            {
                if (expand) expandedGroups.Add(g.Level + ":" + g.StartIndex); else expandedGroups.Remove(g.Level + ":" + g.StartIndex);
            }
            rowsDirty = true; LayoutBars(); Invalidate();
        }

        public int RowBookmark(int viewRow) => viewRow >= 0 && viewRow < ViewRows.Count ? viewRows[viewRow].DataIndex : -1;

        public int Row { get => row; set => SetRowCol(value, col); }
        public int Col { get => col; set => SetRowCol(row, value); }
        public void SetActiveCell(int newRow, int newCol) => SetRowCol(newRow, newCol);

        void SetRowCol(int newRow, int newCol)
        {
            int maxRow = ViewRows.Count - (AllowAddNew ? 0 : 1);
            newRow = Math.Max(0, Math.Min(newRow, maxRow));
            newCol = Math.Max(0, Math.Min(newCol, split.DisplayColumns.Count - 1));
            if (newRow == row && newCol == col) return;
            CloseEditor(true);
            int lastRow = row, lastCol = col;
            if (newRow != row && list is BindingSource bs)
            {
                bs.EndEdit();
                AddNewMode = AddNewModeEnum.NoAddNew;
                int data = RowBookmark(newRow);
                if (data >= 0 && bs.Position != data) bs.Position = data;
            }
            row = newRow; col = newCol;
            if (ExposeCellMode != ExposeCellModeEnum.ScrollNever) EnsureVisible();
            Invalidate();
            OnRowColChange(new RowColChangeEventArgs(lastRow, lastCol));
        }

        void EnsureVisible()
        {
            int rows = VisibleRowCount;
            if (row < firstRow) ScrollTo(row, hOffset);
            else if (row >= firstRow + rows && rows > 0) ScrollTo(row - rows + 1, hOffset);
        }
        #endregion

        #region layout
        int HeadingHeight => HeadingStyle.Font.Height + 6;
        int SelectorWidth => RecordSelectors ? 17 : 0;
        public Rectangle GroupByRectangle => dataView == DataViewEnum.GroupBy ? new Rectangle(0, 0, ClientSize.Width, HeadingHeight + 10) : Rectangle.Empty;
        int HeadingTop => GroupByRectangle.Height + CaptionHeight;
        int FilterTop => HeadingTop + HeadingHeight;
        int DataTop => FilterTop + (FilterBar ? RowHeight : 0);
        int DataBottom => ClientSize.Height - (hBar.Visible ? hBar.Height : 0);
        int DataRight => ClientSize.Width - (vBar.Visible ? vBar.Width : 0);
        int VisibleRowCount => Math.Max(1, (DataBottom - DataTop) / Math.Max(1, RowHeight));
        internal int FirstRow => firstRow;
        internal int HOffset => hOffset;

        /// <summary>Left edge of a display column in client coordinates; frozen columns don't scroll.</summary>
        int ColLeft(int index)
        {
            int x = SelectorWidth;
            for (int i = 0; i < index; i++) if (split.DisplayColumns[i].Visible) x += split.DisplayColumns[i].Width;
            return split.DisplayColumns[index].Frozen ? x : x - hOffset;
        }

        int ColWidth(int index)
        {
            var dc = split.DisplayColumns[index];
            if (!dc.Visible) return 0;
            if (ExtendRightColumn && index == LastVisibleCol) return Math.Max(dc.Width, DataRight - ColLeft(index));
            return dc.Width;
        }

        int LastVisibleCol { get { for (int i = split.DisplayColumns.Count - 1; i >= 0; i--) if (split.DisplayColumns[i].Visible) return i; return -1; } }

        /// <summary>
        /// The inverted view shows the records as columns: each visible display column is a row of its Height and a 1-pixel
        /// line, its caption in ViewCaptionWidth at the left, each record's value in ViewColumnWidth beside it.
        /// </summary>
        bool Inverted => dataView == DataViewEnum.Inverted;

        /// <summary>Top of a display column's row in the inverted view.</summary>
        int FieldTop(int index)
        {
            int y = 0;
            for (int i = 0; i < index; i++) if (split.DisplayColumns[i].Visible) y += split.DisplayColumns[i].Height + 1;
            return y;
        }

        public Rectangle CellRect(int viewRow, int colIndex)
        {
            if (colIndex < 0 || colIndex >= split.DisplayColumns.Count) return Rectangle.Empty;
            if (Inverted)
                return new Rectangle(ViewCaptionWidth + (viewRow - firstRow) * ViewColumnWidth, FieldTop(colIndex), ViewColumnWidth,
                    split.DisplayColumns[colIndex].Visible ? split.DisplayColumns[colIndex].Height : 0);
            return new Rectangle(ColLeft(colIndex), DataTop + (viewRow - firstRow) * RowHeight, ColWidth(colIndex), RowHeight);
        }

        /// <summary>The view row at y; in the inverted view, where records run across, at x.</summary>
        public int RowContaining(int y)
        {
            int start = Inverted ? ViewCaptionWidth : DataTop, size = Inverted ? ViewColumnWidth : RowHeight;
            if (y < start || y >= (Inverted ? DataRight : DataBottom) || size <= 0) return -1;
            int r = firstRow + (y - start) / size;
            return r < ViewRows.Count + (AllowAddNew ? 1 : 0) ? r : -1;
        }

        /// <summary>The display column at x; in the inverted view, where the display columns run down, at y.</summary>
        public int ColContaining(int x)
        {
            for (int i = 0; i < split.DisplayColumns.Count; i++)
            {
                int at = Inverted ? FieldTop(i) : ColLeft(i), size = Inverted ? split.DisplayColumns[i].Height : ColWidth(i);
                if (split.DisplayColumns[i].Visible && x >= at && x < at + size) return i;
            }
            return -1;
        }

        int ColAt(int x, int y) => ColContaining(Inverted ? y : x);
        int RowAt(int x, int y) => RowContaining(Inverted ? x : y);

        public bool CellContaining(int x, int y, out int rowAt, out int colAt)
        {
            rowAt = RowAt(x, y); colAt = ColAt(x, y);
            return rowAt >= 0 && colAt >= 0;
        }

        public PointAtEnum PointAt(Point p) => PointAt(p.X, p.Y);
        public PointAtEnum PointAt(int x, int y)
        {
            if (!ClientRectangle.Contains(x, y) || x >= DataRight || y >= DataBottom) return PointAtEnum.NotInGrid;
            if (Inverted)
                return ColAt(x, y) < 0 ? PointAtEnum.NotInGrid : x < ViewCaptionWidth ? PointAtEnum.AtColumnHeader : RowAt(x, y) >= 0 ? PointAtEnum.AtDataArea : PointAtEnum.NotInGrid;
            if (y >= HeadingTop && y < FilterTop)
            {
                for (int i = 0; i < split.DisplayColumns.Count; i++)
                    if (split.DisplayColumns[i].Visible && Math.Abs(x - (ColLeft(i) + ColWidth(i))) <= 2) return PointAtEnum.AtColumnSize;
                return ColContaining(x) >= 0 ? PointAtEnum.AtColumnHeader : PointAtEnum.NotInGrid;
            }
            if (FilterBar && y >= FilterTop && y < DataTop) return PointAtEnum.AtFilterBar;
            return y >= DataTop && ColContaining(x) >= 0 && RowContaining(y) >= 0 ? PointAtEnum.AtDataArea : PointAtEnum.NotInGrid;
        }

        internal void ScrollTo(int newFirst, int newOffset)
        {
            int maxFirst = Math.Max(0, ViewRows.Count + (AllowAddNew ? 1 : 0) - VisibleRowCount);
            newFirst = Math.Max(0, Math.Min(newFirst, maxFirst));
            newOffset = Math.Max(0, Math.Min(newOffset, Math.Max(0, hBar.Maximum - hBar.LargeChange + 1)));
            if (newFirst == firstRow && newOffset == hOffset) return;
            var e = new CancelEventArgs();
            On_Scroll(e);
            if (e.Cancel) return;
            CloseEditor(true);
            firstRow = newFirst; hOffset = newOffset;
            if (vBar.Maximum >= firstRow) vBar.Value = firstRow;
            if (hBar.Maximum >= hOffset) hBar.Value = hOffset;
            Invalidate();
        }

        public void ScrollGrid(int cols, int rows)
        {
            int x = hOffset;
            for (int i = 0; i < Math.Abs(cols); i++) x += Math.Sign(cols) * 50;
            ScrollTo(firstRow + rows, x);
        }

        void LayoutBars()
        {
            if (split == null) return;
            if (Inverted) { vBar.Visible = hBar.Visible = false; return; }
            int total = ViewRows.Count + (AllowAddNew ? 1 : 0), visible = VisibleRowCount;
            vBar.Visible = VScrollBar.Style == ScrollBarStyleEnum.Always || total > visible;
            vBar.Enabled = total > visible;
            vBar.Maximum = Math.Max(0, total - 1); vBar.LargeChange = Math.Max(1, visible);
            int width = SelectorWidth;
            for (int i = 0; i < split.DisplayColumns.Count; i++) width += split.DisplayColumns[i].Visible ? split.DisplayColumns[i].Width : 0;
            int avail = ClientSize.Width - (vBar.Visible ? vBar.Width : 0);
            hBar.Visible = width > avail;
            hBar.Maximum = Math.Max(0, width); hBar.LargeChange = Math.Max(1, avail);
            if (firstRow > Math.Max(0, total - visible)) firstRow = Math.Max(0, total - visible);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutBars(); CloseEditor(true); }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            LayoutBars();
            var g = e.Graphics;
            g.FillRectangle(SystemBrushes.AppWorkspace, ClientRectangle);
            var rows = ViewRows;
            if (dataView == DataViewEnum.GroupBy) PaintGroupArea(g);
            if (Inverted) { PaintInverted(g); return; }
            for (int i = 0; i < split.DisplayColumns.Count; i++)
            {
                var dc = split.DisplayColumns[i];
                if (!dc.Visible) continue;
                var r = new Rectangle(ColLeft(i), HeadingTop, ColWidth(i), HeadingHeight);
                PaintBox(g, r, dc.HeadingStyle, dc.DataColumn.Caption, true);
                if (FilterBar)
                {
                    var f = new Rectangle(r.X, FilterTop, r.Width, RowHeight);
                    PaintBox(g, f, Styles["FilterBar"], dc.DataColumn.FilterText, false);
                    if (dc.FilterButton) ControlPaint.DrawComboButton(g, f.Right - 16, f.Y + 1, 15, f.Height - 2, ButtonState.Flat);
                }
            }
            g.SetClip(new Rectangle(0, DataTop, DataRight, Math.Max(0, DataBottom - DataTop)));
            for (int vr = firstRow, y = DataTop; y < DataBottom && vr <= rows.Count; vr++, y += RowHeight)
            {
                if (vr == rows.Count) { if (AllowAddNew) PaintSelector(g, y, vr, "*"); break; }
                if (rows[vr] is GroupRow gr)
                {
                    var r = new Rectangle(SelectorWidth + gr.Level * 16, y, DataRight, RowHeight);
                    PaintBox(g, r, Styles["Group"], (gr.RowType == RowTypeEnum.ExpandedGroupRow ? "- " : "+ ") + gr.GroupedText + " (" + (gr.EndIndex - gr.StartIndex + 1) + ")", false);
                    continue;
                }
                PaintSelector(g, y, vr, vr == row ? ">" : "");
                for (int i = 0; i < split.DisplayColumns.Count; i++)
                    if (split.DisplayColumns[i].Visible) PaintCell(g, vr, i);
            }
            g.ResetClip();
            if (borderStyle != System.Windows.Forms.BorderStyle.None)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        /// <summary>The inverted view: a row per visible display column, its caption at the left and the records' values beside it.</summary>
        void PaintInverted(Graphics g)
        {
            for (int i = 0; i < split.DisplayColumns.Count; i++)
            {
                var dc = split.DisplayColumns[i];
                if (!dc.Visible) continue;
                PaintBox(g, new Rectangle(0, FieldTop(i), ViewCaptionWidth, dc.Height), dc.HeadingStyle, dc.DataColumn.Caption, true);
                for (int vr = firstRow; vr < ViewRows.Count && CellRect(vr, i).X < DataRight; vr++) PaintCell(g, vr, i);
            }
        }

        void PaintGroupArea(Graphics g)
        {
            var area = GroupByRectangle;
            using (var b = new SolidBrush(SystemColors.ControlDark)) g.FillRectangle(b, area);
            int x = 4;
            if (GroupedColumns.Count == 0) TextRenderer.DrawText(g, GroupByCaption, Font, new Point(4, 5), SystemColors.ControlLightLight);
            foreach (C1DataColumn dc in GroupedColumns)
            {
                var r = new Rectangle(x, 5, TextRenderer.MeasureText(dc.Caption, Font).Width + 10, HeadingHeight);
                PaintBox(g, r, HeadingStyle, dc.Caption, true);
                x = r.Right + 6;
            }
        }

        void PaintSelector(Graphics g, int y, int vr, string mark)
        {
            if (!RecordSelectors) return;
            var r = new Rectangle(0, y, SelectorWidth, RowHeight);
            PaintBox(g, r, HeadingStyle, mark, true);
        }

        void PaintCell(Graphics g, int vr, int ci)
        {
            var dc = split.DisplayColumns[ci];
            var rect = CellRect(vr, ci);
            int data = RowBookmark(vr);
            var condition = (vr == row && ci == col ? CellStyleFlag.CurrentCell : 0) | (SelectedRows.Contains(data) ? CellStyleFlag.SelectedRow : 0);
            var style = new Style(dc.Style);
            if (AlternatingRows && vr % 2 == 1) style.BackColor = ControlPaint.LightLight(style.BackColor);
            if ((condition & CellStyleFlag.SelectedRow) != 0) { style.BackColor = Styles["Selected"].BackColor; style.ForeColor = Styles["Selected"].ForeColor; }
            if (dc.FetchStyle) OnFetchCellStyle(new FetchCellStyleEventArgs(condition, vr, ci, dc, style));
            string text = FormatCell(data, dc.DataColumn);
            if (dc.OwnerDraw)
            {
                var od = new OwnerDrawCellEventArgs(g, vr, ci, dc, rect, style, text);
                OnOwnerDrawCell(od);
                if (od.Handled) return;
            }
            object v = ReadCell(data, dc.DataColumn);
            bool check = v is bool || dc.DataColumn.ValueItems.Presentation == PresentationEnum.CheckBox;
            PaintBox(g, rect, style, check ? "" : text, false);
            var image = style.ForegroundImage ?? v as Image;
            if (image != null)
                g.DrawImage(image, style.ForeGroundPicturePosition == ForeGroundPicturePositionEnum.RightOfText ? rect.Right - image.Width - 2 : rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
            if (check)
                ControlPaint.DrawCheckBox(g, rect.X + (rect.Width - 13) / 2, rect.Y + (rect.Height - 13) / 2, 13, 13,
                    IsTrue(v) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            if (dc.Button && (dc.ButtonAlways || (vr == row && ci == col)))
                ControlPaint.DrawComboButton(g, rect.Right - 16, rect.Y + 1, 15, rect.Height - 2, ButtonState.Normal);
            if ((condition & CellStyleFlag.CurrentCell) != 0 && MarqueeStyle == MarqueeEnum.DottedCellBorder && Focused)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -1, -1));
        }

        static bool IsTrue(object v) => v is bool b ? b : v != null && !(v is DBNull) && (v.ToString() == "1" || string.Equals(v.ToString(), "true", StringComparison.OrdinalIgnoreCase));

        void PaintBox(Graphics g, Rectangle r, Style s, string text, bool raised)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (s.GradientMode != GradientModeEnum.None)
                using (var b = new LinearGradientBrush(r, s.BackColor, s.BackColor2, s.GradientMode == GradientModeEnum.VerticalCenter ? LinearGradientMode.Vertical : LinearGradientMode.BackwardDiagonal))
                    g.FillRectangle(b, r);
            else
                using (var b = new SolidBrush(s.BackColor)) g.FillRectangle(b, r);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | (s.WrapText ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine)
                | (s.Trimming == StringTrimming.None ? 0 : TextFormatFlags.EndEllipsis)
                | (s.HorizontalAlignment == AlignHorzEnum.Center ? TextFormatFlags.HorizontalCenter : s.HorizontalAlignment == AlignHorzEnum.Far ? TextFormatFlags.Right : 0);
            if (!string.IsNullOrEmpty(text) && s.ForeGroundPicturePosition != ForeGroundPicturePositionEnum.PictureOnly)
                TextRenderer.DrawText(g, text, s.Font, Rectangle.Inflate(r, -2, 0), s.ForeColor, flags);
            using (var p = new Pen(raised ? SystemColors.ControlDark : SystemColors.ControlLight))
            { g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1); g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1); }
        }
        #endregion

        #region editing
        internal bool IsEditing(C1DataColumn dc) => editCol != null && !editFilter && editCol.DataColumn == dc;
        internal bool IsUpdating(C1DataColumn dc) => updating != null && updating == dc;
        internal string EditorText { get => combo.Visible ? combo.Text : editor.Text; set { if (combo.Visible) combo.Text = value; else editor.Text = value; } }
        public string SelectedText { get => editor.SelectedText; set => editor.SelectedText = value; }
        public int SelectionStart { get => editor.SelectionStart; set => editor.SelectionStart = value; }
        public int SelectionLength { get => editor.SelectionLength; set => editor.SelectionLength = value; }

        public bool EditActive
        {
            get => editCol != null;
            set { if (value) StartEdit('\0', false); else CloseEditor(true); }
        }

        bool CellLocked(int vr, int ci)
        {
            var dc = split.DisplayColumns[ci];
            if (split.Locked || dc.Locked) return true;
            if (!dc.FetchStyle) return dc.Style.Locked;
            var s = new Style(dc.Style);
            OnFetchCellStyle(new FetchCellStyleEventArgs(CellStyleFlag.CurrentCell, vr, ci, dc, s));
            return s.Locked;
        }

        void StartEdit(char key, bool filter)
        {
            if (editCol != null || col < 0 || col >= split.DisplayColumns.Count) return;
            var dc = split.DisplayColumns[col];
            if (!filter)
            {
                if (row < ViewRows.Count && viewRows[row] is GroupRow) return;
                if (row >= ViewRows.Count && !AllowAddNew) return;
                if (row < ViewRows.Count && CellLocked(row, col)) return;
                var be = new BeforeColEditEventArgs(col, dc, key);
                OnBeforeColEdit(be);
                if (be.Cancel) return;
                if (row >= ViewRows.Count && list is BindingSource bs)
                {
                    bs.AddNew(); AddNewMode = AddNewModeEnum.AddNewPending; rowsDirty = true;
                }
            }
            editCol = dc; editFilter = filter;
            var rect = filter ? new Rectangle(ColLeft(col), FilterTop, ColWidth(col), RowHeight) : CellRect(row, col);
            string text = filter ? dc.DataColumn.FilterText : FormatCell(RowBookmark(row), dc.DataColumn);
            editStart = text;
            Control ctl = editor;
            if (!filter && dc.DataColumn.ValueItems.Values.Count > 0 && dc.DataColumn.ValueItems.Presentation != PresentationEnum.CheckBox)
            {
                combo.Items.Clear();
                foreach (ValueItem vi in dc.DataColumn.ValueItems.Values) combo.Items.Add(Convert.ToString(dc.DataColumn.ValueItems.Translate ? vi.DisplayValue : vi.Value));
                combo.SelectedIndex = combo.Items.IndexOf(text);
                ctl = combo;
            }
            else
            {
                editor.Text = key >= ' ' ? key.ToString() : text;
                editor.SelectionStart = editor.Text.Length;
                editor.BackColor = dc.EditorStyle.BackColor; editor.ForeColor = dc.EditorStyle.ForeColor; editor.Font = dc.Style.Font;
            }
            ctl.Bounds = new Rectangle(rect.X + 1, rect.Y + 1, Math.Max(10, rect.Width - 2), Math.Max(10, rect.Height - 2));
            ctl.Visible = true; ctl.Focus();
            if (!filter) OnColEdit(new ColEventArgs(col, dc));
        }

        /// <summary>Closes the editor; with commit, writes the text to the cell raising BeforeColUpdate/AfterColUpdate.</summary>
        void CloseEditor(bool commit)
        {
            var dc = editCol;
            if (dc == null) return;
            bool filter = editFilter;
            string text = EditorText;
            editCol = null; editFilter = false;
            bool hadFocus = editor.Focused || combo.Focused;
            editor.Visible = false; combo.Visible = false;
            if (hadFocus) Focus();
            if (filter) { Invalidate(); return; }
            int ci = split.DisplayColumns.IndexOf(dc);
            if (commit && text != editStart)
            {
                int data = RowBookmark(row);
                if (data < 0 && AddNewMode == AddNewModeEnum.AddNewPending) { rowsDirty = true; data = RowBookmark(row); }
                var bu = new BeforeColUpdateEventArgs(ci, dc, ReadCell(data, dc.DataColumn));
                editCol = dc; editor.Text = text;    // the handler reads Column.DataColumn.Text
                updating = dc.DataColumn; UpdateValue = dc.DataColumn.ValueItems.Stored(text);
                OnBeforeColUpdate(bu);
                editCol = null; updating = null;
                if (!bu.Cancel)
                {
                    try
                    {
                        WriteCell(data, dc.DataColumn, UpdateValue);
                        OnAfterColUpdate(new ColEventArgs(ci, dc));
                    }
                    catch (Exception ex) { OnError(new ErrorEventArgs(ex)); }
                }
            }
            OnAfterColEdit(new ColEventArgs(ci, dc));
            Invalidate();
        }

        void RaiseFilter()
        {
            var sb = new StringBuilder();
            foreach (C1DataColumn dc in Columns)
                if (!string.IsNullOrEmpty(dc.FilterText)) sb.Append(sb.Length > 0 ? " AND " : "").Append(dc.DataField).Append(" LIKE '").Append(dc.FilterText).Append("*'");
            OnFilter(new FilterEventArgs(sb.ToString()));
        }

        void EditorKey(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: editor.Text = editStart; CloseEditor(false); e.Handled = true; break;
                case Keys.Enter:
                    CloseEditor(true); e.Handled = e.SuppressKeyPress = true;
                    if (DirectionAfterEnter == DirectionAfterEnterEnum.MoveDown) MoveDown(1); else MoveRight(1);
                    break;
                case Keys.Tab: CloseEditor(true); MoveRight(e.Shift ? -1 : 1); e.Handled = e.SuppressKeyPress = true; break;
                case Keys.Up: case Keys.Down:
                    if (ComboOpen()) break;
                    CloseEditor(true); MoveDown(e.KeyCode == Keys.Up ? -1 : 1); e.Handled = true; break;
            }
        }
        bool ComboOpen() => combo.Visible && combo.DroppedDown;

        /// <summary>Moves down the screen: to the next row, in the inverted view to the next field.</summary>
        void MoveDown(int step) { if (Inverted) MoveRight(step); else Row = row + step; }
        /// <summary>Moves across the screen: to the next column, in the inverted view to the next record.</summary>
        void MoveAcross(int step) { if (Inverted) Row = row + step; else MoveRight(step); }

        void MoveRight(int step)
        {
            int c = col;
            do { c += step; } while (c >= 0 && c < split.DisplayColumns.Count && !split.DisplayColumns[c].Visible);
            if (c >= 0 && c < split.DisplayColumns.Count) { Col = c; return; }
            if (TabAction == TabActionEnum.ControlNavigation) { Parent?.SelectNextControl(this, step > 0, true, true, true); return; }
            if (WrapCellPointer) SetRowCol(row + step, step > 0 ? 0 : split.DisplayColumns.Count - 1);
        }

        public void RefreshRow() => Invalidate();
        public void RefreshCol() => Invalidate();
        #endregion

        #region keyboard and mouse
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: return true;
                case Keys.Tab: return TabAction != TabActionEnum.ControlNavigation;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveDown(-1); break;
                case Keys.Down: MoveDown(1); break;
                case Keys.PageUp: Row = row - VisibleRowCount; break;
                case Keys.PageDown: Row = row + VisibleRowCount; break;
                case Keys.Left: MoveAcross(-1); break;
                case Keys.Right: MoveAcross(1); break;
                case Keys.Tab: MoveRight(e.Shift ? -1 : 1); break;
                case Keys.Enter: if (DirectionAfterEnter == DirectionAfterEnterEnum.MoveDown) MoveDown(1); else MoveRight(1); break;
                case Keys.F2: StartEdit('\0', false); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && e.KeyChar >= ' ' && editCol == null) { StartEdit(e.KeyChar, false); e.Handled = true; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused) Focus();
            if (e.Button != MouseButtons.Left) return;
            var at = PointAt(e.X, e.Y);
            int c = ColAt(e.X, e.Y);
            downCol = -1;
            if (at == PointAtEnum.AtColumnSize)
            {
                for (int i = 0; i < split.DisplayColumns.Count; i++)
                    if (split.DisplayColumns[i].Visible && Math.Abs(e.X - (ColLeft(i) + ColWidth(i))) <= 2 && split.DisplayColumns[i].AllowSizing)
                    { resizeCol = i; resizeStartX = e.X; resizeStartW = split.DisplayColumns[i].Width; }
                return;
            }
            if (at == PointAtEnum.AtColumnHeader) { downCol = c; return; }
            if (at == PointAtEnum.AtFilterBar && c >= 0)
            {
                var f = new Rectangle(ColLeft(c), FilterTop, ColWidth(c), RowHeight);
                if (c != col || editCol == null || !editFilter) { CloseEditor(true); col = c; }
                if (split.DisplayColumns[c].FilterButton && e.X >= f.Right - 16) { OnFilterButtonClick(new ColEventArgs(c, split.DisplayColumns[c])); return; }
                StartEdit('\0', true);
                return;
            }
            if (dataView == DataViewEnum.GroupBy && GroupByRectangle.Contains(e.Location)) return;
            int r = RowAt(e.X, e.Y);
            if (r < 0) return;
            if (r < ViewRows.Count && viewRows[r] is GroupRow gr)
            {
                if (gr.RowType == RowTypeEnum.ExpandedGroupRow) CollapseGroupRow(r); else ExpandGroupRow(r);
                return;
            }
            if (RecordSelectors && e.X < SelectorWidth)
            {
                if (MultiSelect != MultiSelectEnum.None)
                {
                    var ce = new CancelEventArgs();
                    OnSelChange(ce);
                    if (!ce.Cancel) { int d = RowBookmark(r), i = SelectedRows.IndexOf(d); if (i >= 0) SelectedRows.RemoveAt(i); else SelectedRows.Add(d); }
                }
                Row = r;
                return;
            }
            if (c < 0) return;
            bool same = r == row && c == col;
            SetRowCol(r, c);
            var dc = split.DisplayColumns[c];
            var rect = CellRect(r, c);
            if (dc.Button && (dc.ButtonAlways || same) && e.X >= rect.Right - 16) { OnButtonClick(new ColEventArgs(c, dc)); return; }
            object v = r < ViewRows.Count ? ReadCell(RowBookmark(r), dc.DataColumn) : null;
            if (same && (v is bool || dc.DataColumn.ValueItems.Presentation == PresentationEnum.CheckBox) && !CellLocked(r, c))
            {
                var be = new BeforeColEditEventArgs(c, dc, ' ');
                OnBeforeColEdit(be);
                if (be.Cancel) return;
                var bu = new BeforeColUpdateEventArgs(c, dc, v);
                OnBeforeColUpdate(bu);
                if (bu.Cancel) return;
                WriteCell(RowBookmark(r), dc.DataColumn, v is bool b ? (object)!b : IsTrue(v) ? "0" : "1");
                OnAfterColUpdate(new ColEventArgs(c, dc));
                OnAfterColEdit(new ColEventArgs(c, dc));
                return;
            }
            if (same) StartEdit('\0', false);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizeCol >= 0) { split.DisplayColumns[resizeCol].Width = Math.Max(8, resizeStartW + e.X - resizeStartX); LayoutBars(); Invalidate(); return; }
            Cursor = PointAt(e.X, e.Y) == PointAtEnum.AtColumnSize ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizeCol >= 0)
            {
                var dc = split.DisplayColumns[resizeCol];
                var ce = new ColResizeEventArgs(resizeCol, dc);
                OnColResize(ce);
                if (ce.Cancel) dc.Width = resizeStartW;
                resizeCol = -1; LayoutBars(); Invalidate();
                return;
            }
            int c = ColAt(e.X, e.Y);
            if (downCol >= 0 && c == downCol && PointAt(e.X, e.Y) == PointAtEnum.AtColumnHeader) OnHeadClick(new ColEventArgs(c, split.DisplayColumns[c]));
            else if (downCol >= 0 && dataView == DataViewEnum.GroupBy && GroupByRectangle.Contains(e.Location))
            {
                var ge = new GroupColMoveEventArgs(GroupedColumns.Count, split.DisplayColumns[downCol]);
                OnGroupColMove(ge);
                if (!ge.Cancel && GroupedColumns.IndexOf(ge.DataColumn) < 0) GroupedColumns.Add(ge.DataColumn);
            }
            downCol = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(firstRow - Math.Sign(e.Delta) * 3, hOffset);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        #endregion

        /// <summary>Writes the rows (all, or the selected ones) to a delimited text file.</summary>
        public void ExportToDelimitedFile(string path, RowSelectorEnum rows, string delimiter, string prefix, string suffix, bool headers)
        {
            using (var w = new StreamWriter(path, false, Encoding.UTF8))
            {
                var cols = new List<C1DisplayColumn>();
                foreach (C1DisplayColumn dc in split.DisplayColumns) if (dc.Visible) cols.Add(dc);
                string Line(Func<C1DisplayColumn, string> f)
                {
                    var parts = new List<string>();
                    foreach (var dc in cols) parts.Add(prefix + f(dc) + suffix);
                    return string.Join(delimiter, parts);
                }
                if (headers) w.WriteLine(Line(dc => dc.DataColumn.Caption));
                for (int i = 0; i < ListCount; i++)
                    if (rows != RowSelectorEnum.SelectedRows || SelectedRows.Contains(i)) w.WriteLine(Line(dc => FormatCell(i, dc.DataColumn)));
            }
        }
    }
}
