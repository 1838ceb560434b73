// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): a small working replacement on a WinForms
// Control. An unbound grid of rows and columns (fixed, frozen, scrolled) that holds cell values, styles and images,
// draws them (or lets the owner draw them), selects, resizes, edits in a TextBox, ComboBox or the column's editor
// control, prints through a PrintDocument, and saves to an Excel XML sheet. Only the members this project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : Control, ISupportInitialize
    {
        readonly VScrollBar vBar = new VScrollBar();
        readonly HScrollBar hBar = new HScrollBar();
        readonly TextBox textEditor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
        readonly ComboBox comboEditor = new ComboBox { Visible = false };
        Control editor;
        int editRow = -1, editCol = -1;
        int row = -1, col = -1, scrollX, scrollY, mouseRow = -1, mouseCol = -1, updating;
        CellRange selection = new CellRange(-1, -1, -1, -1);
        bool selecting, redraw = true;
        RowCol resizing; int resizeStart, resizeSize;
        GridPrinter printer;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Styles = new CellStyleCollection();
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Rows.Count = 50; Cols.Count = 10; Rows.Fixed = 1; Cols.Fixed = 1;
            vBar.Dock = DockStyle.Right; hBar.Dock = DockStyle.Bottom;
            vBar.Scroll += (s, e) => ScrollTo(scrollX, e.NewValue);
            hBar.Scroll += (s, e) => ScrollTo(e.NewValue, scrollY);
            foreach (Control c in new Control[] { textEditor, comboEditor })
            {
                c.KeyDown += (s, e) => EditorKey(e);
                c.Leave += (s, e) => { if (editor == s) FinishEditing(false); };
            }
            Controls.AddRange(new Control[] { vBar, hBar, textEditor, comboEditor });
            row = Rows.Fixed; col = Cols.Fixed;
            selection = new CellRange(row, col, row, col);
        }

        #region settings
        public bool AllowAddNew { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowEditing { get; set; } = true;
        public bool AllowFiltering { get; set; }
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowFreezingEnum AllowFreezing { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowMergingEnum AllowMergingFixed { get; set; }
        public AllowResizingEnum AllowResizing { get; set; } = AllowResizingEnum.Columns;
        public AllowSortingEnum AllowSorting { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
        /// <summary>"count,fixed,...,default width,Columns:..." sets the column count, fixed columns and default width.</summary>
        public string ColumnInfo
        {
            get => $"{Cols.Count},{Cols.Fixed},0,0,0,{Cols.DefaultSize},Columns:";
            set
            {
                var parts = (value ?? "").Split(',');
                if (parts.Length > 1 && int.TryParse(parts[0], out int count) && int.TryParse(parts[1], out int fixedCols)) { Cols.Count = count; Cols.Fixed = fixedCols; }
                if (parts.Length > 5 && int.TryParse(parts[5], out int width)) Cols.DefaultSize = width;
            }
        }
        public bool DoubleBuffer { get => GetStyle(ControlStyles.OptimizedDoubleBuffer); set => SetStyle(ControlStyles.OptimizedDoubleBuffer, value); }
        public DrawModeEnum DrawMode { get; set; }
        public bool ExtendLastCol { get; set; }
        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Solid;
        public HighLightEnum HighLight { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }
        public string NewRowWatermark { get; set; }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
        public ScrollFlags ScrollOptions { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public bool ShowCursor { get; set; }
        public string StyleInfo { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool Redraw { get => redraw; set { redraw = value; if (value) { LayoutChanged(); } } }
        public CellStyleCollection Styles { get; }
        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public GridPrinter PrintParameters => printer ?? (printer = new GridPrinter(this));
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { updating++; redraw = false; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Redraw = true; } }
        #endregion

        #region events and virtuals
        public event RowColEventHandler AfterEdit, BeforeEdit, AfterResizeColumn, BeforeResizeColumn, AfterResizeRow, BeforeResizeRow,
            BeforeAutosizeColumn, BeforeAutosizeRow, CellButtonClick, CellChanged, MouseEnterCell, MouseLeaveCell, SetupEditor;
        public event RangeEventHandler AfterScroll;
        public event GridChangedEventHandler GridChanged;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event EventHandler EnterCell, SelChange;

        protected virtual void OnAfterEdit(RowColEventArgs e) => AfterEdit?.Invoke(this, e);
        protected virtual void OnBeforeEdit(RowColEventArgs e) => BeforeEdit?.Invoke(this, e);
        protected virtual void OnAfterResizeColumn(RowColEventArgs e) => AfterResizeColumn?.Invoke(this, e);
        protected virtual void OnBeforeResizeColumn(RowColEventArgs e) => BeforeResizeColumn?.Invoke(this, e);
        protected virtual void OnAfterResizeRow(RowColEventArgs e) => AfterResizeRow?.Invoke(this, e);
        protected virtual void OnBeforeResizeRow(RowColEventArgs e) => BeforeResizeRow?.Invoke(this, e);
        protected virtual void OnBeforeAutosizeColumn(RowColEventArgs e) => BeforeAutosizeColumn?.Invoke(this, e);
        protected virtual void OnBeforeAutosizeRow(RowColEventArgs e) => BeforeAutosizeRow?.Invoke(this, e);
        protected virtual void OnBeforeDoubleClick(BeforeMouseDownEventArgs e) { }
        protected virtual void OnOwnerDrawCell(OwnerDrawCellEventArgs e) => OwnerDrawCell?.Invoke(this, e);
        protected virtual void OnSelChange(EventArgs e) => SelChange?.Invoke(this, e);
        internal void RaiseGridChanged(GridChangedTypeEnum type, int r, int c) => GridChanged?.Invoke(this, new GridChangedEventArgs(type, r, c));
        #endregion

        #region cells
        public object this[int r, int c]
        {
            get => Rows[r].Data.TryGetValue(Cols[c], out var v) ? v : null;
            set
            {
                // A worker thread's write (a report fetch) is made on the grid's thread: the cell maps are plain dictionaries,
                // and Mono's X11 driver keeps a window's invalid areas unlocked; an exception in Mono's message loop ends the program.
                if (InvokeRequired) { Invoke((Action)(() => this[r, c] = value)); return; }
                var rw = Rows[r];
                if (value == null) rw.Data.Remove(Cols[c]); else rw.Data[Cols[c]] = value;
                CellChanged?.Invoke(this, new RowColEventArgs(r, c));
                RaiseGridChanged(GridChangedTypeEnum.CellChanged, r, c);
                if (redraw) Invalidate();
            }
        }
        public object this[int r, string c] { get => this[r, Cols.IndexOf(c)]; set => this[r, Cols.IndexOf(c)] = value; }

        /// <summary>Adds a row and fills it with the items, from the first column on.</summary>
        public Row AddItem(params object[] items)
        {
            var rw = Rows.Add();
            for (int c = 0; c < items.Length && c < Cols.Count; c++) this[rw.Index, c] = items[c];
            return rw;
        }

        public bool IsCellValid(int r, int c) => r >= 0 && c >= 0 && r < Rows.Count && c < Cols.Count;

        public string GetDataDisplay(int r, int c)
        {
            object v = this[r, c];
            var column = Cols[c];
            if (v != null && column.DataMap != null && column.DataMap.Contains(v)) v = column.DataMap[v];
            if (v == null || v is DBNull) return "";
            string fmt = r >= Rows.Fixed ? (Rows[r].Format ?? column.Format) : null;
            return v is IFormattable f && !string.IsNullOrEmpty(fmt) ? f.ToString(fmt, null) : v.ToString();
        }

        public CellStyle GetCellStyle(int r, int c) => Rows[r].Styles.TryGetValue(Cols[c], out var s) ? s : null;
        public void SetCellStyle(int r, int c, CellStyle style) { if (InvokeRequired) { Invoke((Action)(() => SetCellStyle(r, c, style))); return; } if (style == null) Rows[r].Styles.Remove(Cols[c]); else Rows[r].Styles[Cols[c]] = style; Invalidate(); }
        public void SetCellStyle(int r, int c, string style) => SetCellStyle(r, c, Styles[style]);
        public void SetCellImage(int r, int c, Image image) { if (image == null) Rows[r].Images.Remove(Cols[c]); else Rows[r].Images[Cols[c]] = image; Invalidate(); }
        internal Image GetCellImage(int r, int c) => IsCellValid(r, c) && Rows[r].Images.TryGetValue(Cols[c], out var i) ? i : null;

        /// <summary>The style a cell is drawn with: its own, else its row's, its column's, then Fixed or Normal.</summary>
        public CellStyle GetCellStyleDisplay(int r, int c)
        {
            bool isFixed = r < Rows.Fixed || c < Cols.Fixed;
            var s = GetCellStyle(r, c) ?? Rows[r].Style ?? (isFixed ? null : Cols[c].Style) ?? (isFixed ? Styles.Fixed : Styles.Normal);
            if (!isFixed && HighLight == HighLightEnum.Always && selection.Contains(r, c) && !(r == row && c == col && selection.IsSingleCell))
            {
                var h = new CellStyle("", Styles.Highlight);
                h.Font = s.Font;
                return h;
            }
            return s;
        }

        TextAlignEnum AlignOf(int r, int c, CellStyle s)
        {
            if (s.OwnAlign is TextAlignEnum a) return a;
            if (r < Rows.Fixed) return Rows[r].alignFixed ?? Cols[c].alignFixed ?? TextAlignEnum.CenterCenter;
            var ra = r < Rows.Count ? Rows[r].align : null;
            if ((ra ?? Cols[c].align) is TextAlignEnum b) return b;
            object v = this[r, c];
            return v is IConvertible && !(v is string) && !(v is bool) && !(v is DateTime) ? TextAlignEnum.RightCenter : TextAlignEnum.LeftCenter;
        }
        #endregion

        #region cursor and selection
        public int Row { get => row; set => Select(value, col); }
        public int Col { get => col; set => Select(row, value); }
        public CellRange Selection => selection;
        public int MouseRow => mouseRow;
        public int MouseCol => mouseCol;

        public void Select(int r, int c) => SetSelection(r, c, r, c);
        public void Select(int r, int c, bool show) => SetSelection(r, c, r, c, show);
        public void Select(int r1, int c1, int r2, int c2) => SetSelection(r1, c1, r2, c2);
        public void Select(int r1, int c1, int r2, int c2, bool show) => SetSelection(r1, c1, r2, c2, show);
        public void Select(CellRange range) => SetSelection(range.r1, range.c1, range.r2, range.c2);

        /// <summary>Repaints a cell or a block of cells.</summary>
        public void Invalidate(int r, int c) => Invalidate(r, c, r, c);
        public void Invalidate(CellRange range) => Invalidate(range.r1, range.c1, range.r2, range.c2);
        public void Invalidate(int r1, int c1, int r2, int c2)
        {
            if (!IsCellValid(Math.Min(r1, r2), Math.Min(c1, c2)) || !IsCellValid(Math.Max(r1, r2), Math.Max(c1, c2))) { Invalidate(); return; }
            Invalidate(Rectangle.Union(GetCellRect(Math.Min(r1, r2), Math.Min(c1, c2)), GetCellRect(Math.Max(r1, r2), Math.Max(c1, c2))));
        }

        void SetSelection(int r1, int c1, int r2, int c2, bool show = true)
        {
            if (Rows.Count == 0 || Cols.Count == 0) { row = col = -1; return; }
            r2 = Math.Max(Math.Min(Rows.Fixed, Rows.Count - 1), Math.Min(r2, Rows.Count - 1));
            c2 = Math.Max(Math.Min(Cols.Fixed, Cols.Count - 1), Math.Min(c2, Cols.Count - 1));
            if (SelectionMode == SelectionModeEnum.RowRange) { c1 = Cols.Fixed; c2 = Cols.Count - 1; }
            var next = new CellRange(r1, c1, r2, c2);
            bool moved = r2 != row || c2 != col || (SelectionMode == SelectionModeEnum.RowRange && r1 != row);
            if (moved) FinishEditing(false);
            bool changed = !next.Equals(selection);
            selection = next;
            if (SelectionMode != SelectionModeEnum.RowRange) { row = r2; col = c2; } else { row = r2; col = Math.Max(Cols.Fixed, Math.Min(col, Cols.Count - 1)); }
            if (show) ShowCell(row, col);
            Invalidate();
            if (changed) OnSelChange(EventArgs.Empty);
            if (moved) EnterCell?.Invoke(this, EventArgs.Empty);
        }

        void ShowCell(int r, int c)
        {
            if (r < 0 || c < 0 || r >= Rows.Count || c >= Cols.Count) return;
            var area = ScrollableRectangle;
            int x = scrollX, y = scrollY;
            if (c >= Cols.Fixed + Cols.Frozen)
            {
                int left = Cols.Start(c) - Cols.Start(Cols.Fixed + Cols.Frozen), w = Cols[c].WidthDisplay;
                if (left < x) x = left; else if (left + w > x + area.Width) x = Math.Min(left, left + w - area.Width);
            }
            if (r >= Rows.Fixed + Rows.Frozen)
            {
                int top = Rows.Start(r) - Rows.Start(Rows.Fixed + Rows.Frozen), h = Rows[r].HeightDisplay;
                if (top < y) y = top; else if (top + h > y + area.Height) y = Math.Min(top, top + h - area.Height);
            }
            ScrollTo(x, y);
        }
        #endregion

        #region layout and scrolling
        internal void LayoutChanged()
        {
            if (Rows == null || Cols == null || !redraw) return;
            var area = ScrollableRectangle;
            int fixedW = Cols.Start(Math.Min(Cols.Count, Cols.Fixed + Cols.Frozen)), fixedH = Rows.Start(Math.Min(Rows.Count, Rows.Fixed + Rows.Frozen));
            int w = Cols.Total - fixedW, h = Rows.Total - fixedH;
            bool always = (ScrollOptions & ScrollFlags.AlwaysVisible) != 0;
            vBar.Visible = (ScrollBars & ScrollBars.Vertical) != 0 && (always || h > ClientSize.Height - fixedH);
            hBar.Visible = (ScrollBars & ScrollBars.Horizontal) != 0 && (always || w > ClientSize.Width - fixedW);
            area = ScrollableRectangle;
            vBar.Maximum = Math.Max(0, h); vBar.LargeChange = Math.Max(1, area.Height); vBar.SmallChange = Rows.DefaultSize;
            hBar.Maximum = Math.Max(0, w); hBar.LargeChange = Math.Max(1, area.Width); hBar.SmallChange = Cols.DefaultSize;
            ScrollTo(scrollX, scrollY);
            Invalidate();
        }

        public Rectangle ScrollableRectangle
        {
            get
            {
                int x = Cols.Start(Math.Min(Cols.Count, Cols.Fixed + Cols.Frozen)), y = Rows.Start(Math.Min(Rows.Count, Rows.Fixed + Rows.Frozen));
                int right = ClientSize.Width - (vBar.Visible ? vBar.Width : 0), bottom = ClientSize.Height - (hBar.Visible ? hBar.Height : 0);
                return new Rectangle(x, y, Math.Max(0, right - x), Math.Max(0, bottom - y));
            }
        }

        public Point ScrollPosition { get => new Point(-scrollX, -scrollY); set => ScrollTo(-value.X, -value.Y); }

        public int LeftCol
        {
            get { for (int c = Cols.Fixed + Cols.Frozen; c < Cols.Count; c++) if (ColX(c) + Cols[c].WidthDisplay > ScrollableRectangle.X) return c; return -1; }
            set { if (value >= Cols.Fixed + Cols.Frozen && value < Cols.Count) ScrollTo(Cols.Start(value) - Cols.Start(Cols.Fixed + Cols.Frozen), scrollY); }
        }
        int TopRow { get { for (int r = Rows.Fixed + Rows.Frozen; r < Rows.Count; r++) if (RowY(r) + Rows[r].HeightDisplay > ScrollableRectangle.Y) return r; return -1; } }

        void ScrollTo(int x, int y)
        {
            var area = ScrollableRectangle;
            x = Math.Max(0, Math.Min(x, hBar.Maximum - area.Width + 1));
            y = Math.Max(0, Math.Min(y, vBar.Maximum - area.Height + 1));
            if (x == scrollX && y == scrollY) return;
            var old = new CellRange(TopRow, LeftCol, TopRow, LeftCol);
            FinishEditing(false);
            scrollX = x; scrollY = y;
            if (hBar.Maximum >= x) hBar.Value = x;
            if (vBar.Maximum >= y) vBar.Value = y;
            Invalidate();
            AfterScroll?.Invoke(this, new RangeEventArgs(old, new CellRange(TopRow, LeftCol, TopRow, LeftCol)));
        }

        int ColX(int c) => c < Cols.Fixed + Cols.Frozen ? Cols.Start(c) : Cols.Start(c) - scrollX;
        int RowY(int r) => r < Rows.Fixed + Rows.Frozen ? Rows.Start(r) : Rows.Start(r) - scrollY;

        public Rectangle GetCellRect(int r, int c) => GetCellRect(r, c, false);
        public Rectangle GetCellRect(int r, int c, bool show)
        {
            if (show) ShowCell(r, c);
            int w = Cols[c].WidthDisplay;
            if (ExtendLastCol && c == Cols.Count - 1) w = Math.Max(w, ClientSize.Width - (vBar.Visible ? vBar.Width : 0) - ColX(c));
            return new Rectangle(ColX(c), RowY(r), w, Rows[r].HeightDisplay);
        }
        public Rectangle GetCellRectDisplay(int r, int c) => Rectangle.Intersect(GetCellRect(r, c), ClientRectangle);

        public HitTestInfo HitTest() { var p = PointToClient(MousePosition); return HitTest(p.X, p.Y); }
        public HitTestInfo HitTest(Point p) => HitTest(p.X, p.Y);
        public HitTestInfo HitTest(int x, int y)
        {
            int r = -1, c = -1;
            for (int i = 0; i < Rows.Count && r < 0; i++) if (Rows[i].Visible && y >= RowY(i) && y < RowY(i) + Rows[i].HeightDisplay && (i < Rows.Fixed + Rows.Frozen || y >= ScrollableRectangle.Y)) r = i;
            for (int i = 0; i < Cols.Count && c < 0; i++) if (Cols[i].Visible && x >= ColX(i) && x < ColX(i) + GetCellRect(0, i).Width && (i < Cols.Fixed + Cols.Frozen || x >= ScrollableRectangle.X)) c = i;
            if (r < 0 || c < 0 || x >= ClientSize.Width - (vBar.Visible ? vBar.Width : 0) || y >= ClientSize.Height - (hBar.Visible ? hBar.Height : 0))
                return new HitTestInfo(HitTestTypeEnum.None, r, c);
            if (r < Rows.Fixed)
                return new HitTestInfo(x >= ColX(c) + Cols[c].WidthDisplay - 3 ? HitTestTypeEnum.ColumnResize : HitTestTypeEnum.ColumnHeader, r, c);
            if (c < Cols.Fixed)
                return new HitTestInfo(y >= RowY(r) + Rows[r].HeightDisplay - 3 ? HitTestTypeEnum.RowResize : HitTestTypeEnum.RowHeader, r, c);
            return new HitTestInfo(HitTestTypeEnum.Cell, r, c);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutChanged(); }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!redraw) return;
            PaintGrid(e.Graphics, ClientRectangle);
        }

        void PaintGrid(Graphics g, Rectangle clip)
        {
            using (var b = new SolidBrush(Styles.EmptyArea.BackColor)) g.FillRectangle(b, clip);
            var scroll = ScrollableRectangle;
            int fr = Rows.Fixed + Rows.Frozen, fc = Cols.Fixed + Cols.Frozen;
            // scrolled cells first, then frozen and fixed bands over them
            PaintRange(g, fr, Rows.Count, fc, Cols.Count, scroll, clip);
            PaintRange(g, 0, Math.Min(fr, Rows.Count), fc, Cols.Count, new Rectangle(scroll.X, 0, scroll.Width, scroll.Y), clip);
            PaintRange(g, fr, Rows.Count, 0, Math.Min(fc, Cols.Count), new Rectangle(0, scroll.Y, scroll.X, scroll.Height), clip);
            PaintRange(g, 0, Math.Min(fr, Rows.Count), 0, Math.Min(fc, Cols.Count), new Rectangle(0, 0, scroll.X, scroll.Y), clip);
        }

        void PaintRange(Graphics g, int r1, int r2, int c1, int c2, Rectangle area, Rectangle clip)
        {
            area.Intersect(clip);
            if (area.Width <= 0 || area.Height <= 0) return;
            var state = g.Save();
            g.SetClip(area);
            for (int r = r1; r < r2; r++)
            {
                if (!Rows[r].Visible) continue;
                int y = RowY(r), h = Rows[r].HeightDisplay;
                if (y + h <= area.Top) continue;
                if (y >= area.Bottom) break;
                for (int c = c1; c < c2; c++)
                {
                    if (!Cols[c].Visible) continue;
                    var rc = GetCellRect(r, c);
                    if (rc.Right <= area.Left) continue;
                    if (rc.Left >= area.Right) break;
                    PaintCell(g, r, c, rc);
                }
            }
            g.Restore(state);
        }

        /// <summary>Paints one cell, as the screen shows it (through OwnerDrawCell in owner-draw mode); printing leaves out the focus.</summary>
        internal void PaintCell(Graphics g, int r, int c, Rectangle rc, bool printing = false)
        {
            var style = GetCellStyleDisplay(r, c);
            string text = GetDataDisplay(r, c);
            if (AllowMerging == AllowMergingEnum.Spill && r >= Rows.Fixed && text.Length > 0)
                for (int n = c + 1; n < Cols.Count && GetDataDisplay(r, n).Length == 0 && TextRenderer.MeasureText(text, style.Font).Width > rc.Width; n++) rc.Width += Cols[n].WidthDisplay;
            else if (AllowMerging == AllowMergingEnum.Spill && r >= Rows.Fixed && text.Length == 0 && c > Cols.Fixed && SpilledInto(r, c)) return;
            if (DrawMode == DrawModeEnum.OwnerDraw)
            {
                var e = new OwnerDrawCellEventArgs(this, g, r, c, rc, style, text, false);
                OnOwnerDrawCell(e);
                if (e.Handled) { if (!printing) PaintFocus(g, r, c, rc); return; }
                style = e.Style; text = e.Text;
            }
            DrawCellParts(g, rc, style, text, GetCellImage(r, c), DrawCellFlags.All, AlignOf(r, c, style));
            if (this[r, c] is bool b && Cols[c].DataType == typeof(bool))
                ControlPaint.DrawCheckBox(g, rc.X + (rc.Width - 13) / 2, rc.Y + (rc.Height - 13) / 2, 13, 13, b ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            if (!printing) PaintFocus(g, r, c, rc);
        }

        bool SpilledInto(int r, int c)
        {
            for (int p = c - 1; p >= Cols.Fixed; p--)
            {
                string t = GetDataDisplay(r, p);
                if (t.Length == 0) continue;
                int w = 0; for (int i = p; i < c; i++) w += Cols[i].WidthDisplay;
                return TextRenderer.MeasureText(t, GetCellStyleDisplay(r, p).Font).Width > w;
            }
            return false;
        }

        void PaintFocus(Graphics g, int r, int c, Rectangle rc)
        {
            if (r == row && c == col && FocusRect != FocusRectEnum.None && (Focused || ShowCursor) && editor == null)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -1, -1));
        }

        internal void DrawCellParts(Graphics g, Rectangle rc, CellStyle style, string text, Image image, DrawCellFlags flags) =>
            DrawCellParts(g, rc, style, text, image, flags, style?.TextAlign ?? TextAlignEnum.LeftCenter);

        internal static void DrawCellParts(Graphics g, Rectangle rc, CellStyle style, string text, Image image, DrawCellFlags flags, TextAlignEnum align)
        {
            if (g == null || rc.Width <= 0 || rc.Height <= 0) return;
            style = style ?? new CellStyle("", null);
            if ((flags & DrawCellFlags.Background) != 0)
                using (var b = new SolidBrush(style.BackColor)) g.FillRectangle(b, rc);
            if ((flags & DrawCellFlags.Border) != 0)
                using (var p = new Pen(SystemColors.ControlLight))
                { g.DrawLine(p, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1); g.DrawLine(p, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1); }
            if ((flags & DrawCellFlags.Content) == 0 || style.Display == DisplayEnum.None) return;
            var inner = Rectangle.Inflate(rc, -2, 0);
            if (image != null) { g.DrawImage(image, inner.X, rc.Y + (rc.Height - image.Height) / 2, image.Width, image.Height); inner.X += image.Width + 2; inner.Width -= image.Width + 2; }
            if (string.IsNullOrEmpty(text)) return;
            var f = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;
            f |= align == TextAlignEnum.CenterTop ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter;
            f |= align == TextAlignEnum.RightCenter ? TextFormatFlags.Right : align == TextAlignEnum.LeftCenter ? 0 : TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(g, text, style.Font, inner, style.ForeColor, f);
        }

        /// <summary>A picture of the whole grid, every row and column, unscrolled.</summary>
        public Image CreateImage()
        {
            int sx = scrollX, sy = scrollY;
            var bmp = new Bitmap(Math.Max(1, Cols.Total), Math.Max(1, Rows.Total));
            scrollX = scrollY = 0;
            using (var g = Graphics.FromImage(bmp))
                for (int r = 0; r < Rows.Count; r++)
                    for (int c = 0; c < Cols.Count; c++)
                        if (Rows[r].Visible && Cols[c].Visible) PaintCell(g, r, c, GetCellRect(r, c));
            scrollX = sx; scrollY = sy;
            return bmp;
        }
        #endregion

        #region sizing
        public void AutoSizeCol(int c) => AutoSizeCol(c, 0);
        public void AutoSizeCol(int c, int extra) => AutoSizeCols(0, c, Rows.Count - 1, c, extra, AutoSizeFlags.None);
        public void AutoSizeCols() => AutoSizeCols(0);
        public void AutoSizeCols(int extra) => AutoSizeCols(0, 0, Rows.Count - 1, Cols.Count - 1, extra, AutoSizeFlags.None);
        public void AutoSizeCols(int c1, int c2, int extra) => AutoSizeCols(0, c1, Rows.Count - 1, c2, extra, AutoSizeFlags.None);
        public void AutoSizeCols(int r1, int c1, int r2, int c2, int extra, AutoSizeFlags flags)
        {
            using (var g = CreateGraphics())
                for (int c = Math.Max(0, c1); c <= Math.Min(c2, Cols.Count - 1); c++)
                {
                    int w = 0;
                    for (int r = Math.Max(0, r1); r <= Math.Min(r2, Rows.Count - 1); r++)
                        w = Math.Max(w, TextRenderer.MeasureText(g, GetDataDisplay(r, c), GetCellStyleDisplay(r, c).Font).Width + 6);
                    if (w > 0) Cols[c].size = w + extra;
                }
            LayoutChanged();
        }

        public void AutoSizeRow(int r) => AutoSizeRows(r, 0, r, Cols.Count - 1, 0, AutoSizeFlags.None);
        public void AutoSizeRows(int r1, int c1, int r2, int c2, int extra, AutoSizeFlags flags)
        {
            using (var g = CreateGraphics())
                for (int r = Math.Max(0, r1); r <= Math.Min(r2, Rows.Count - 1); r++)
                {
                    var e = new RowColEventArgs(r, -1);
                    OnBeforeAutosizeRow(e);
                    if (e.Cancel) continue;
                    int h = 0;
                    for (int c = Math.Max(0, c1); c <= Math.Min(c2, Cols.Count - 1); c++)
                        if (Cols[c].Visible)
                            h = Math.Max(h, TextRenderer.MeasureText(g, GetDataDisplay(r, c), GetCellStyleDisplay(r, c).Font, new Size(Cols[c].WidthDisplay, 0), TextFormatFlags.WordBreak).Height + 4);
                    if (h > 0) Rows[r].size = h + extra;
                }
            LayoutChanged();
        }
        #endregion

        #region editing
        /// <summary>The control editing the current cell, null when none is open.</summary>
        public Control Editor => editor;

        public bool StartEditing() => StartEditing(row, col);
        public bool StartEditing(int r, int c) => StartEditing(r, c, '\0');

        bool StartEditing(int r, int c, char key)
        {
            if (!IsCellValid(r, c) || r < Rows.Fixed || c < Cols.Fixed) return false;
            if (!AllowEditing || !Rows[r].AllowEditing || !Cols[c].AllowEditing) return false;
            FinishEditing(false);
            if (r != row || c != col) Select(r, c);
            var e = new RowColEventArgs(r, c);
            OnBeforeEdit(e);
            if (e.Cancel) return false;
            var column = Cols[c];
            string text = GetDataDisplay(r, c);
            if (column.Editor != null) editor = column.Editor;
            else if (!string.IsNullOrEmpty(column.ComboList) || column.DataMap != null)
            {
                comboEditor.Items.Clear();
                if (column.DataMap != null) foreach (DictionaryEntry d in column.DataMap) comboEditor.Items.Add(d.Value);
                else comboEditor.Items.AddRange(column.ComboList.Split('|'));
                comboEditor.DropDownStyle = column.DataMap != null ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                editor = comboEditor;
            }
            else editor = textEditor;
            editRow = r; editCol = c;
            if (editor.Parent != this) Controls.Add(editor);
            editor.Text = key >= ' ' ? key.ToString() : text;
            if (editor is TextBox tb) tb.SelectionStart = tb.Text.Length;
            SetupEditor?.Invoke(this, new RowColEventArgs(r, c));
            var style = GetCellStyleDisplay(r, c);
            editor.Font = style.Font;
            var rc = GetCellRect(r, c, true);
            editor.Bounds = new Rectangle(rc.X + 1, rc.Y + 1, Math.Max(10, rc.Width - 2), Math.Max(10, rc.Height - 2));
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
            return true;
        }

        public void FinishEditing() => FinishEditing(false);
        public void FinishEditing(bool cancel)
        {
            var ed = editor;
            if (ed == null) return;
            int r = editRow, c = editCol;
            editor = null;
            bool hadFocus = ed.ContainsFocus;
            ed.Visible = false;
            if (hadFocus) Focus();
            if (cancel || !IsCellValid(r, c)) { Invalidate(); return; }
            object value = ed.Text;
            var column = Cols[c];
            if (ed == comboEditor && column.DataMap != null)
                foreach (DictionaryEntry d in column.DataMap) if (Equals(d.Value, ed.Text)) value = d.Key;
            var type = Rows[r].DataType ?? column.DataType;
            if (value is string s && type != null && type != typeof(string) && type != typeof(object))
            {
                if (s.Trim().Length == 0) value = null;
                else try { value = Convert.ChangeType(s, Nullable.GetUnderlyingType(type) ?? type); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { value = s; }
            }
            this[r, c] = value;
            OnAfterEdit(new RowColEventArgs(r, c));
        }

        void EditorKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { FinishEditing(true); e.Handled = e.SuppressKeyPress = true; }
            else if (e.KeyCode == Keys.Enter) { FinishEditing(false); Row = row + 1; e.Handled = e.SuppressKeyPress = true; }
            else if (e.KeyCode == Keys.Tab) { FinishEditing(false); MoveAcross(e.Shift ? -1 : 1); e.Handled = e.SuppressKeyPress = true; }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !(editor is ComboBox))
            { FinishEditing(false); Row = row + (e.KeyCode == Keys.Up ? -1 : 1); e.Handled = true; }
        }

        void MoveAcross(int step)
        {
            int c = col + step;
            if (c >= Cols.Fixed && c < Cols.Count) { Col = c; return; }
            if (KeyActionTab == KeyActionEnum.MoveAcross) Select(row + step, step > 0 ? Cols.Fixed : Cols.Count - 1);
        }
        #endregion

        #region keyboard and mouse
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: return true;
                case Keys.Tab: return KeyActionTab != KeyActionEnum.None;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            int dr = 0, dc = 0;
            switch (e.KeyCode)
            {
                case Keys.Up: dr = -1; break;
                case Keys.Down: case Keys.Enter: dr = 1; break;
                case Keys.Left: dc = -1; break;
                case Keys.Right: dc = 1; break;
                case Keys.PageUp: dr = -Math.Max(1, ScrollableRectangle.Height / Rows.DefaultSize); break;
                case Keys.PageDown: dr = Math.Max(1, ScrollableRectangle.Height / Rows.DefaultSize); break;
                case Keys.Tab: MoveAcross(e.Shift ? -1 : 1); e.Handled = true; return;
                case Keys.F2: StartEditing(); e.Handled = true; return;
                default: return;
            }
            if (e.Shift && e.KeyCode != Keys.Enter) SetSelection(selection.r1, selection.c1, row + dr, col + dc);
            else Select(row + dr, col + dc);
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && e.KeyChar >= ' ' && editor == null && StartEditing(row, col, e.KeyChar)) e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && editor == null) Focus();
            if (e.Button != MouseButtons.Left) return;
            var hit = HitTest(e.X, e.Y);
            if (e.Clicks > 1)
            {
                // Only the user's double-click on a column edge raises BeforeAutosizeColumn (the project's handler calls AutoSizeCol).
                if (hit.Type == HitTestTypeEnum.ColumnResize) { var ae = new RowColEventArgs(-1, hit.Column); OnBeforeAutosizeColumn(ae); if (!ae.Cancel) AutoSizeCol(hit.Column); return; }
                var be = new BeforeMouseDownEventArgs(e.Button, e.X, e.Y);
                OnBeforeDoubleClick(be);
                if (!be.Cancel && hit.Type == HitTestTypeEnum.Cell) StartEditing(hit.Row, hit.Column);
                return;
            }
            switch (hit.Type)
            {
                case HitTestTypeEnum.ColumnResize when AllowResizing != AllowResizingEnum.None && Cols[hit.Column].AllowResizing:
                    var ce = new RowColEventArgs(-1, hit.Column);
                    OnBeforeResizeColumn(ce);
                    if (!ce.Cancel) { resizing = Cols[hit.Column]; resizeStart = e.X; resizeSize = Cols[hit.Column].WidthDisplay; }
                    return;
                case HitTestTypeEnum.RowResize when AllowResizing == AllowResizingEnum.Both && Rows[hit.Row].AllowResizing:
                    var re = new RowColEventArgs(hit.Row, -1);
                    OnBeforeResizeRow(re);
                    if (!re.Cancel) { resizing = Rows[hit.Row]; resizeStart = e.Y; resizeSize = Rows[hit.Row].HeightDisplay; }
                    return;
                case HitTestTypeEnum.ColumnHeader:
                    if (Rows.Count > Rows.Fixed) SetSelection(Rows.Fixed, hit.Column, Rows.Count - 1, hit.Column);
                    return;
                case HitTestTypeEnum.RowHeader:
                    if (Cols.Count > Cols.Fixed) SetSelection(hit.Row, Cols.Fixed, hit.Row, Cols.Count - 1);
                    return;
                case HitTestTypeEnum.Cell:
                    if ((ModifierKeys & Keys.Shift) != 0) SetSelection(selection.r1, selection.c1, hit.Row, hit.Column);
                    else Select(hit.Row, hit.Column);
                    selecting = true;
                    if (Cols[hit.Column].ComboList == "...") CellButtonClick?.Invoke(this, new RowColEventArgs(hit.Row, hit.Column));
                    return;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizing != null)
            {
                int size = Math.Max(4, resizeSize + (resizing is Column ? e.X : e.Y) - resizeStart);
                if (resizing is Column c) c.Width = size; else ((Row)resizing).Height = size;
                return;
            }
            var hit = HitTest(e.X, e.Y);
            Cursor = hit.Type == HitTestTypeEnum.ColumnResize ? Cursors.VSplit : hit.Type == HitTestTypeEnum.RowResize ? Cursors.HSplit : Cursors.Default;
            if (selecting && e.Button == MouseButtons.Left && hit.Type == HitTestTypeEnum.Cell && (hit.Row != row || hit.Column != col))
                SetSelection(selection.r1, selection.c1, hit.Row, hit.Column);
            if (hit.Row != mouseRow || hit.Column != mouseCol)
            {
                if (mouseRow >= 0 && mouseCol >= 0) MouseLeaveCell?.Invoke(this, new RowColEventArgs(mouseRow, mouseCol));
                mouseRow = hit.Row; mouseCol = hit.Column;
                if (mouseRow >= 0 && mouseCol >= 0) MouseEnterCell?.Invoke(this, new RowColEventArgs(mouseRow, mouseCol));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            selecting = false;
            if (resizing == null) return;
            var done = resizing;
            resizing = null;
            if (done is Column c) OnAfterResizeColumn(new RowColEventArgs(-1, c.Index));
            else OnAfterResizeRow(new RowColEventArgs(done.Index, -1));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (mouseRow >= 0 && mouseCol >= 0) MouseLeaveCell?.Invoke(this, new RowColEventArgs(mouseRow, mouseCol));
            mouseRow = mouseCol = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(scrollX, scrollY - Math.Sign(e.Delta) * 3 * Rows.DefaultSize);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        #endregion

        /// <summary>Saves the cells as an Excel XML spreadsheet (one worksheet named sheetName).</summary>
        public void SaveExcel(string fileName, string sheetName, FileFlags flags)
        {
            var sb = new StringBuilder("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n")
                .Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n")
                .Append("<Worksheet ss:Name=\"").Append(SecurityElement.Escape(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName)).Append("\"><Table>\n");
            for (int r = 0; r < Rows.Count; r++)
            {
                if (!Rows[r].Visible) continue;
                sb.Append("<Row>");
                for (int c = 0; c < Cols.Count; c++)
                {
                    if (!Cols[c].Visible) continue;
                    object v = this[r, c];
                    bool number = v is IConvertible && !(v is string) && !(v is bool) && !(v is DateTime) && !(v is char);
                    sb.Append("<Cell><Data ss:Type=\"").Append(number ? "Number" : "String").Append("\">")
                      .Append(SecurityElement.Escape(number ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : GetDataDisplay(r, c))).Append("</Data></Cell>");
                }
                sb.Append("</Row>\n");
            }
            sb.Append("</Table></Worksheet>\n</Workbook>\n");
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>The grid's print settings and the PrintDocument that prints it page by page.</summary>
    public class GridPrinter
    {
        readonly C1FlexGrid grid;
        PrintDocumentGridRenderer renderer;
        int page;
        internal GridPrinter(C1FlexGrid grid)
        {
            this.grid = grid;
            PrintDocument.BeginPrint += (s, e) => { renderer = new PrintDocumentGridRenderer(grid) { Options = PrintGridFlags }; page = 0; };
            PrintDocument.PrintPage += (s, e) =>
            {
                renderer.Setup(e);
                DrawText(e, Header, e.MarginBounds.Top - grid.Font.Height - 4);
                renderer.PrintPage(e, page);
                DrawText(e, Footer, e.MarginBounds.Bottom + 4);
                e.HasMorePages = ++page < renderer.PageCount;
            };
        }
        public PrintDocument PrintDocument { get; } = new PrintDocument();
        public PrintGridFlags PrintGridFlags { get; set; } = PrintGridFlags.FitToPageWidth;
        public string Header { get; set; }
        public string Footer { get; set; }

        /// <summary>Left, centre and right parts separated by tabs; {0} is the page, {1} the page count.</summary>
        void DrawText(PrintPageEventArgs e, string text, int y)
        {
            if (string.IsNullOrEmpty(text)) return;
            var parts = string.Format(text, page + 1, renderer.PageCount).Split('\t');
            var m = e.MarginBounds;
            var aligns = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (int i = 0; i < parts.Length && i < 3; i++)
                using (var sf = new StringFormat { Alignment = aligns[i] })
                    e.Graphics.DrawString(parts[i], grid.Font, Brushes.Black, new RectangleF(m.Left, y, m.Width, grid.Font.Height + 2), sf);
        }
    }

    /// <summary>Splits the grid into pages that fit the margins and draws one page at a time.</summary>
    public class PrintDocumentGridRenderer
    {
        readonly C1FlexGrid grid;
        readonly System.Collections.Generic.List<int> pageStarts = new System.Collections.Generic.List<int>();
        float scale = 1;
        public PrintDocumentGridRenderer(C1FlexGrid grid) { this.grid = grid; }
        public PrintGridFlags Options { get; set; }
        public int PageCount => Math.Max(1, pageStarts.Count);

        public void Setup(PrintPageEventArgs e)
        {
            var m = e.MarginBounds;
            int width = 0, fixedHeight = 0;
            for (int c = 0; c < grid.Cols.Count; c++) width += grid.Cols[c].WidthDisplay;
            for (int r = 0; r < grid.Rows.Fixed && r < grid.Rows.Count; r++) fixedHeight += grid.Rows[r].HeightDisplay;
            scale = (Options & (PrintGridFlags.FitToPageWidth | PrintGridFlags.FitToPage)) != 0 && width > m.Width ? (float)m.Width / width : 1;
            if ((Options & PrintGridFlags.FitToPage) != 0 && grid.Rows.Total * scale > m.Height) scale = Math.Min(scale, (float)m.Height / grid.Rows.Total);
            pageStarts.Clear();
            float avail = m.Height / scale - fixedHeight, used = float.MaxValue;
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
            {
                int h = grid.Rows[r].HeightDisplay;
                if (used + h > avail) { pageStarts.Add(r); used = 0; }
                used += h;
            }
        }

        public void PrintPage(PrintPageEventArgs e, int pageIndex)
        {
            if (pageStarts.Count == 0) Setup(e);
            var g = e.Graphics;
            var state = g.Save();
            g.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            g.ScaleTransform(scale, scale);
            int first = pageIndex < pageStarts.Count ? pageStarts[pageIndex] : grid.Rows.Count;
            int last = pageIndex + 1 < pageStarts.Count ? pageStarts[pageIndex + 1] : grid.Rows.Count;
            int y = 0;
            for (int r = 0; r < last; r++)
            {
                if ((r >= grid.Rows.Fixed && r < first) || !grid.Rows[r].Visible) continue;
                int x = 0, h = grid.Rows[r].HeightDisplay;
                for (int c = 0; c < grid.Cols.Count; c++)
                {
                    if (!grid.Cols[c].Visible) continue;
                    var rc = new Rectangle(x, y, grid.Cols[c].WidthDisplay, h);
                    grid.PaintCell(g, r, c, rc, true);
                    x += rc.Width;
                }
                y += h;
            }
            g.Restore(state);
        }
    }
}
