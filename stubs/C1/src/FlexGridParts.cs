// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): enums, event arguments, rows, columns, styles and
// ranges of the unbound grid; a small working replacement, only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum { None, Columns, Rows }
    public enum AllowFiltering { Default, Custom }
    public enum AllowFreezingEnum { None, Both }
    public enum AllowMergingEnum { None, Spill }
    public enum AllowResizingEnum { None, Columns, Both }
    public enum AllowSortingEnum { None }
    [Flags] public enum AutoSizeFlags { None = 0, IgnoreMerged = 1 }
    public enum DisplayEnum { TextOnly, None }
    [Flags] public enum DrawCellFlags { Background = 1, Border = 2, Content = 4, All = 7 }
    public enum DrawModeEnum { Normal, OwnerDraw }
    [Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1 }
    public enum FocusRectEnum { None, Solid, Both }
    public enum GridChangedTypeEnum { CellChanged, RepaintCell, RowAdded }
    public enum HighLightEnum { Always, Never }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, ColumnResize, RowResize }
    public enum KeyActionEnum { None, MoveAcross }
    [Flags] public enum PrintGridFlags { None = 0, ActualSize = 1, FitToPageWidth = 2, FitToPage = 4, ShowPrintDialog = 8, ShowPreviewDialog = 16 }
    [Flags] public enum ScrollFlags { None = 0, AlwaysVisible = 1, ShowScrollTips = 2 }
    public enum SelectionModeEnum { Default, RowRange }
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter, CenterTop }
    public enum VisualStyle { Custom, Office2007Blue }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
    }
    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int x, int y) { Button = button; X = x; Y = y; }
        public MouseButtons Button { get; }
        public int X { get; }
        public int Y { get; }
        public bool Cancel { get; set; }
    }
    public class GridChangedEventArgs : EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int r1, int c1) { GridChangedType = type; Row = r1; Col = c1; }
        public GridChangedTypeEnum GridChangedType { get; }
        public int Row { get; }
        public int Col { get; }
    }
    public class OwnerDrawCellEventArgs : EventArgs
    {
        readonly C1FlexGrid grid;
        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics g, int row, int col, Rectangle bounds, CellStyle style, string text, bool measuring)
        { this.grid = grid; Graphics = g; Row = row; Col = col; Bounds = bounds; Style = style; Text = text; Measuring = measuring; }
        public Graphics Graphics { get; }
        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public bool Measuring { get; }
        public bool Handled { get; set; }
        public void DrawCell(DrawCellFlags flags) { grid.DrawCellParts(Graphics, Bounds, Style, Text, grid.GetCellImage(Row, Col), flags); Handled = true; }
    }
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>A block of cells from (r1, c1) to (r2, c2), in any order.</summary>
    public struct CellRange
    {
        public int r1, c1, r2, c2;
        internal CellRange(int r1, int c1, int r2, int c2) { this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
        public int TopRow => Math.Min(r1, r2);
        public int BottomRow => Math.Max(r1, r2);
        public int LeftCol => Math.Min(c1, c2);
        public int RightCol => Math.Max(c1, c2);
        public bool IsSingleCell => r1 == r2 && c1 == c2;
        public bool IsValid => r1 >= 0 && c1 >= 0 && r2 >= 0 && c2 >= 0;
        public bool ContainsRow(int row) => row >= TopRow && row <= BottomRow;
        public bool ContainsCol(int col) => col >= LeftCol && col <= RightCol;
        public bool Contains(int row, int col) => ContainsRow(row) && ContainsCol(col);
    }

    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int col) { Type = type; Row = row; Column = col; }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>Cell appearance; values not set come from the style it is based on.</summary>
    public class CellStyle
    {
        internal CellStyle BaseStyle;
        Color? back, fore; Font font; DisplayEnum? display; TextAlignEnum? align;
        internal CellStyle(string name, CellStyle baseStyle) { Name = name; BaseStyle = baseStyle; }
        public string Name { get; }
        public Color BackColor { get => back ?? BaseStyle?.BackColor ?? SystemColors.Window; set => back = value; }
        public Color ForeColor { get => fore ?? BaseStyle?.ForeColor ?? SystemColors.WindowText; set => fore = value; }
        // The root style owns its font (a copy of the default one): a caller may dispose a style's font (ZendeLiaDataGrid's
        // print properties do), which must not dispose the font every control shares.
        public Font Font { get => font ?? BaseStyle?.Font ?? (font = new Font(Control.DefaultFont, Control.DefaultFont.Style)); set => font = value; }
        public DisplayEnum Display { get => display ?? BaseStyle?.Display ?? DisplayEnum.TextOnly; set => display = value; }
        public TextAlignEnum TextAlign { get => align ?? BaseStyle?.TextAlign ?? TextAlignEnum.LeftCenter; set => align = value; }
        internal TextAlignEnum? OwnAlign => align ?? BaseStyle?.OwnAlign;
        /// <summary>Draws a cell with this style: background, border and text.</summary>
        public void Render(Graphics g, Rectangle rc, string text) => C1FlexGrid.DrawCellParts(g, rc, this, text, null, DrawCellFlags.All, TextAlign);
    }

    public class CellStyleCollection : IEnumerable
    {
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        internal CellStyleCollection()
        {
            Normal = Add("Normal", null);
            Fixed = Add("Fixed"); Fixed.BackColor = SystemColors.Control; Fixed.ForeColor = SystemColors.ControlText;
            Highlight = Add("Highlight"); Highlight.BackColor = SystemColors.Highlight; Highlight.ForeColor = SystemColors.HighlightText;
            EmptyArea = Add("EmptyArea"); EmptyArea.BackColor = SystemColors.AppWorkspace;
            Frozen = Add("Frozen");
        }
        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Highlight { get; }
        public CellStyle EmptyArea { get; }
        internal CellStyle Frozen { get; }
        public CellStyle this[string name] => styles.TryGetValue(name, out var s) ? s : null;
        public bool Contains(string name) => styles.ContainsKey(name);
        public CellStyle Add(string name) => Add(name, Normal);
        public CellStyle Add(string name, CellStyle basedOn) => styles[name] = new CellStyle(name, basedOn);
        public IEnumerator GetEnumerator() => styles.Values.GetEnumerator();
    }

    /// <summary>What rows and columns share: index, user data, visibility, style, format, alignment.</summary>
    public class RowCol
    {
        internal RowColCollection Owner;
        internal int size = -1;
        public C1FlexGrid Grid => Owner.Grid;
        public int Index => Owner.IndexOf(this);
        public object UserData { get; set; }
        bool visible = true;
        public bool Visible { get => visible; set { visible = value; Grid.LayoutChanged(); } }
        public bool AllowDragging { get; set; } = true;
        public bool AllowEditing { get; set; } = true;
        public bool AllowMerging { get; set; }
        public bool AllowResizing { get; set; } = true;
        public Type DataType { get; set; }
        public string Format { get; set; }
        internal TextAlignEnum? align, alignFixed;
        public TextAlignEnum TextAlign { get => align ?? TextAlignEnum.LeftCenter; set => align = value; }
        public CellStyle Style { get; set; }
        public void Invalidate() => Grid.Invalidate();
        public void Move(int index) { Owner.Move(this, index); }
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<Column, object> Data = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, CellStyle> Styles = new Dictionary<Column, CellStyle>();
        internal readonly Dictionary<Column, Image> Images = new Dictionary<Column, Image>();
        public TextAlignEnum TextAlignFixed { get => alignFixed ?? TextAlignEnum.LeftCenter; set => alignFixed = value; }
        public object Caption { get => this[0]; set => this[0] = value; }
        public int Height { get => size; set { size = value; Grid.LayoutChanged(); } }
        public int HeightDisplay { get => Visible ? (size >= 0 ? size : Owner.DefaultSize) : 0; set => Height = value; }
        public int Top => Owner.Start(Index);
        public object this[int col] { get => Grid[Index, col]; set => Grid[Index, col] = value; }
        public object this[string col] { get => Grid[Index, Grid.Cols.IndexOf(col)]; set => Grid[Index, Grid.Cols.IndexOf(col)] = value; }
    }

    public class Column : RowCol
    {
        public string Name { get; set; }
        public string Caption { get => Grid.Rows.Fixed > 0 ? Convert.ToString(Grid[0, Index]) : Name; set { if (Grid.Rows.Fixed > 0) Grid[0, Index] = value; } }
        public string ComboList { get; set; }
        public IDictionary DataMap { get; set; }
        public Control Editor { get; set; }
        public AllowFiltering AllowFiltering { get; set; }
        public int Width { get => size; set { size = value; Grid.LayoutChanged(); } }
        public int WidthDisplay { get => Visible ? (size >= 0 ? size : Owner.DefaultSize) : 0; set => Width = value; }
        public int Left => Owner.Start(Index);
        public object this[int row] { get => Grid[row, Index]; set => Grid[row, Index] = value; }
    }

    public class RowColCollection : IEnumerable
    {
        internal readonly List<RowCol> Items = new List<RowCol>();
        internal C1FlexGrid Grid;
        int fixedCount, frozen, defaultSize;
        internal RowColCollection(C1FlexGrid grid, int defaultSize) { Grid = grid; this.defaultSize = defaultSize; }
        internal virtual RowCol Create() => new RowCol();
        public int Count
        {
            get => Items.Count;
            set
            {
                while (Items.Count > value) Remove(Items.Count - 1);
                while (Items.Count < value) Items.Add(Init(Create()));
                Grid.LayoutChanged();
            }
        }
        public int Fixed { get => fixedCount; set { fixedCount = value; if (Count < value) Count = value; Grid.LayoutChanged(); } }
        public int Frozen { get => frozen; set { frozen = value; Grid.LayoutChanged(); } }
        public int DefaultSize { get => defaultSize; set { defaultSize = value; Grid.LayoutChanged(); } }
        internal RowCol Init(RowCol item) { item.Owner = this; return item; }
        internal int IndexOf(RowCol item) => Items.IndexOf(item);
        internal virtual void Remove(int index) => Items.RemoveAt(index);
        internal void Move(RowCol item, int index)
        {
            Items.Remove(item);
            Items.Insert(Math.Max(0, Math.Min(index, Items.Count)), item);
            Grid.LayoutChanged();
        }
        internal int Size(int index) => Items[index] is Row r ? r.HeightDisplay : ((Column)Items[index]).WidthDisplay;
        /// <summary>Offset of an item from the grid's origin, not scrolled.</summary>
        internal int Start(int index) { int x = 0; for (int i = 0; i < index; i++) x += Size(i); return x; }
        internal int Total => Start(Items.Count);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class RowCollection : RowColCollection
    {
        internal RowCollection(C1FlexGrid grid) : base(grid, 17) { }
        internal override RowCol Create() => new Row();
        public Row this[int index] => (Row)Items[index];
        public Row Add() { Count = Count + 1; Grid.RaiseGridChanged(GridChangedTypeEnum.RowAdded, Count - 1, -1); return this[Count - 1]; }
        public Row Add(int count) { Row last = null; for (int i = 0; i < count; i++) last = Add(); return last; }
    }

    public class ColumnCollection : RowColCollection
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }
        internal override RowCol Create() => new Column();
        public Column this[int index] => (Column)Items[index];
        public Column this[string name] => IndexOf(name) is int i && i >= 0 ? this[i] : null;
        public Column Add() { Count = Count + 1; return this[Count - 1]; }
        public Column Add(int count) { Column last = null; for (int i = 0; i < count; i++) last = Add(); return last; }
        public bool Contains(string name) => IndexOf(name) >= 0;
        public int IndexOf(string name) => Items.FindIndex(c => string.Equals(((Column)c).Name, name, StringComparison.OrdinalIgnoreCase));
        internal override void Remove(int index)
        {
            var c = this[index];
            foreach (Row r in Grid.Rows) { r.Data.Remove(c); r.Styles.Remove(c); r.Images.Remove(c); }
            base.Remove(index);
        }
    }
}

namespace C1.Win.C1FlexGrid.Util { internal static class NamespaceMarker { } }
namespace C1.Win.C1FlexGrid.Viewer { internal static class NamespaceMarker { } }
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, Light3D }
}
