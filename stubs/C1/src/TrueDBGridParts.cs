// Stand-in for ComponentOne C1TrueDBGrid (C1.Win.C1TrueDBGrid): columns, display columns, splits, styles, value
// items and the other collections the grid hands out; a small working replacement, only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>Cell appearance; unset values come from the parent style (column style from Normal, and so on).</summary>
    public class Style
    {
        internal Style Parent;
        Color? back, back2, fore; Font font; GradientModeEnum? grad; AlignHorzEnum? align; bool? wrap, locked; StringTrimming? trim;
        internal Style(Style parent) { Parent = parent; }
        public Color BackColor { get => back ?? Parent?.BackColor ?? SystemColors.Window; set => back = value; }
        public Color BackColor2 { get => back2 ?? Parent?.BackColor2 ?? BackColor; set => back2 = value; }
        public Color ForeColor { get => fore ?? Parent?.ForeColor ?? SystemColors.WindowText; set => fore = value; }
        public Font Font { get => font ?? Parent?.Font ?? System.Windows.Forms.Control.DefaultFont; set => font = value; }
        public GradientModeEnum GradientMode { get => grad ?? Parent?.GradientMode ?? GradientModeEnum.None; set => grad = value; }
        public AlignHorzEnum HorizontalAlignment { get => align ?? Parent?.HorizontalAlignment ?? AlignHorzEnum.General; set => align = value; }
        public bool WrapText { get => wrap ?? Parent?.WrapText ?? false; set => wrap = value; }
        public bool Locked { get => locked ?? Parent?.Locked ?? false; set => locked = value; }
        public StringTrimming Trimming { get => trim ?? Parent?.Trimming ?? StringTrimming.None; set => trim = value; }
        public Image ForegroundImage { get; set; }
        public ForeGroundPicturePositionEnum ForeGroundPicturePosition { get; set; }
    }

    public class GridStyleCollection
    {
        readonly Dictionary<string, Style> styles = new Dictionary<string, Style>(StringComparer.OrdinalIgnoreCase);
        internal GridStyleCollection()
        {
            var normal = this["Normal"];
            this["Heading"].BackColor = SystemColors.Control;
            this["Selected"].BackColor = SystemColors.Highlight;
            this["Selected"].ForeColor = SystemColors.HighlightText;
            this["FilterBar"].BackColor = SystemColors.Info;
            this["Group"].BackColor = SystemColors.ControlLight;
            this["Editor"].Parent = normal;
        }
        public Style this[string name]
        {
            get
            {
                if (!styles.TryGetValue(name, out var s))
                    styles[name] = s = new Style(string.Equals(name, "Normal", StringComparison.OrdinalIgnoreCase) ? null : styles["Normal"]);
                return s;
            }
        }
    }

    public class ValueItem
    {
        public ValueItem() { }
        public ValueItem(string value, object displayValue) { Value = value; DisplayValue = displayValue; }
        public string Value { get; set; }
        public object DisplayValue { get; set; }
    }

    public class ValueItemCollection : IEnumerable
    {
        readonly List<ValueItem> items = new List<ValueItem>();
        public int Count => items.Count;
        public ValueItem this[int index] => items[index];
        public int Add(ValueItem item) { items.Add(item); return items.Count - 1; }
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ValueItems
    {
        public ValueItemCollection Values { get; } = new ValueItemCollection();
        public bool Translate { get; set; }
        public PresentationEnum Presentation { get; set; }

        internal object Display(object value)
        {
            if (Translate)
                foreach (ValueItem vi in Values)
                    if (Equals(Convert.ToString(vi.Value), Convert.ToString(value))) return vi.DisplayValue;
            return value;
        }
        internal object Stored(string text)
        {
            if (Translate)
                foreach (ValueItem vi in Values)
                    if (string.Equals(Convert.ToString(vi.DisplayValue), text, StringComparison.OrdinalIgnoreCase)) return vi.Value;
            return text;
        }
    }

    /// <summary>A field of the data source: caption, type, format, value items, filter text.</summary>
    public class C1DataColumn
    {
        internal C1TrueDBGrid Grid;
        internal System.ComponentModel.PropertyDescriptor Property;
        public C1DataColumn() { }
        internal C1DataColumn(C1TrueDBGrid grid, System.ComponentModel.PropertyDescriptor pd)
        { Grid = grid; Property = pd; DataField = pd.Name; Caption = pd.DisplayName; DataType = pd.PropertyType; }
        public string DataField { get; set; } = "";
        public string Caption { get; set; } = "";
        public Type DataType { get; set; } = typeof(string);
        public string NumberFormat { get; set; } = "";
        public string FilterText { get; set; } = "";
        public string FilterDropdownText { get; set; } = "";
        public int DataWidth { get; set; }
        public ValueItems ValueItems { get; } = new ValueItems();

        /// <summary>Value of this column in the current row; during its BeforeColUpdate, the value about to be written.</summary>
        public object Value
        {
            get => Grid == null ? null : Grid.IsUpdating(this) ? Grid.UpdateValue : CellValue(Grid.Row);
            set { if (Grid != null && Grid.IsUpdating(this)) Grid.UpdateValue = value; else Grid?.WriteCell(Grid.Row, this, value); }
        }
        /// <summary>Text of the current cell, the editor's text while it is being edited.</summary>
        public string Text
        {
            get => Grid != null && Grid.IsEditing(this) ? Grid.EditorText : CellText(Grid?.Row ?? -1);
            set { if (Grid != null && Grid.IsEditing(this)) Grid.EditorText = value; else Grid?.WriteCell(Grid.Row, this, ValueItems.Stored(value)); }
        }
        public object CellValue(int row) => Grid?.ReadCell(row, this);
        public string CellText(int row) => Grid == null ? "" : Grid.FormatCell(row, this);
    }

    public class C1DataColumnCollection : IEnumerable
    {
        internal readonly List<C1DataColumn> List = new List<C1DataColumn>();
        public int Count => List.Count;
        public C1DataColumn this[int index] => List[index];
        public C1DataColumn this[string name] => List[IndexOf(name)];
        public int IndexOf(C1DataColumn column) => List.IndexOf(column);
        public int IndexOf(string name)
        {
            int i = List.FindIndex(c => string.Equals(c.DataField, name, StringComparison.OrdinalIgnoreCase));
            return i >= 0 ? i : List.FindIndex(c => string.Equals(c.Caption, name, StringComparison.OrdinalIgnoreCase));
        }
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>How a data column is shown in a split: width, visibility, styles, buttons.</summary>
    public class C1DisplayColumn
    {
        internal C1DisplayColumn(C1DataColumn dataColumn, GridStyleCollection styles)
        {
            DataColumn = dataColumn;
            Style = new Style(styles["Normal"]);
            HeadingStyle = new Style(styles["Heading"]);
            EditorStyle = new Style(styles["Editor"]);
        }
        public C1DataColumn DataColumn { get; }
        public string Name => DataColumn.Caption;
        public Style Style { get; }
        public Style HeadingStyle { get; }
        public Style EditorStyle { get; }
        public int Width { get; set; } = 100;
        /// <summary>Height of the column's row in the inverted view (DataView Inverted): the grid's row height.</summary>
        public int Height => DataColumn.Grid?.RowHeight ?? 0;
        public bool Visible { get; set; } = true;
        public bool Locked { get; set; }
        public bool Frozen { get; set; }
        public bool AllowSizing { get; set; } = true;
        public bool Button { get; set; }
        public bool ButtonAlways { get; set; }
        public bool DropDownList { get; set; }
        public bool FetchStyle { get; set; }
        public bool FilterButton { get; set; }
        public bool OwnerDraw { get; set; }
    }

    public class C1DisplayColumnCollection : CollectionBase
    {
        internal List<C1DisplayColumn> Items => InnerList.Cast<C1DisplayColumn>().ToList();
        public C1DisplayColumn this[int index] => (C1DisplayColumn)InnerList[index];
        public C1DisplayColumn this[string name]
        {
            get
            {
                var c = Items.Find(d => string.Equals(d.DataColumn.DataField, name, StringComparison.OrdinalIgnoreCase))
                    ?? Items.Find(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
                return c ?? throw new ArgumentException("No display column " + name);
            }
        }
        public C1DisplayColumn this[C1DataColumn column] => Items.Find(d => d.DataColumn == column) ?? throw new ArgumentException("Column not displayed");
        public int IndexOf(C1DisplayColumn column) => InnerList.IndexOf(column);
        public int IndexOf(C1DataColumn column) => Items.FindIndex(d => d.DataColumn == column);
        public void Insert(int index, C1DisplayColumn column) => InnerList.Insert(index, column);
        internal void Add(C1DisplayColumn column) => InnerList.Add(column);
    }

    public class GroupedColumnCollection : IEnumerable
    {
        readonly C1TrueDBGrid grid;
        readonly List<C1DataColumn> list = new List<C1DataColumn>();
        internal GroupedColumnCollection(C1TrueDBGrid grid) { this.grid = grid; }
        public int Count => list.Count;
        public C1DataColumn this[int index] => list[index];
        public int Add(C1DataColumn column) { list.Add(column); grid.Regroup(); return list.Count - 1; }
        public void Insert(int index, C1DataColumn column) { list.Insert(index, column); grid.Regroup(); }
        public int IndexOf(C1DataColumn column) => list.IndexOf(column);
        public void RemoveAt(int index) { list.RemoveAt(index); grid.Regroup(); }
        public void Clear() { list.Clear(); grid.Regroup(); }
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class SelectedRowCollection : IEnumerable
    {
        readonly C1TrueDBGrid grid;
        readonly List<int> list = new List<int>();
        internal SelectedRowCollection(C1TrueDBGrid grid) { this.grid = grid; }
        public int Count => list.Count;
        public int this[int index] => list[index];
        public int Add(int row) { if (!list.Contains(row)) list.Add(row); grid.Invalidate(); return list.IndexOf(row); }
        public int IndexOf(int row) => list.IndexOf(row);
        public void RemoveAt(int index) { list.RemoveAt(index); grid.Invalidate(); }
        public void Clear() { list.Clear(); grid.Invalidate(); }
        internal bool Contains(int row) => list.Contains(row);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>A group heading row of the group-by view: the data rows StartIndex..EndIndex share GroupedText.</summary>
    public class GroupRow : BaseGrid.ViewRow
    {
        internal GroupRow(int level, int start, int end, string text, bool expanded)
            : base(expanded ? RowTypeEnum.ExpandedGroupRow : RowTypeEnum.CollapsedGroupRow, -1)
        { Level = level; StartIndex = start; EndIndex = end; GroupedText = text; }
        public int Level { get; }
        public int StartIndex { get; }
        public int EndIndex { get; }
        public string GroupedText { get; }
    }

    /// <summary>The one split of the grid: display columns, view rows and scroll position.</summary>
    public class Split
    {
        readonly C1TrueDBGrid grid;
        internal Split(C1TrueDBGrid grid) { this.grid = grid; }
        public C1DisplayColumnCollection DisplayColumns { get; } = new C1DisplayColumnCollection();
        public BaseGrid.ViewRowCollection Rows => grid.ViewRows;
        public int CaptionHeight { get; set; }
        public bool Locked { get; set; }
        public bool SpringMode { get; set; }
        public int FirstRow { get => grid.FirstRow; set => grid.ScrollTo(value, grid.HOffset); }
        public int VerticalOffset { get => grid.FirstRow; set => grid.ScrollTo(value, grid.HOffset); }
        public int HorizontalOffset { get => grid.HOffset; set => grid.ScrollTo(grid.FirstRow, value); }
        public BaseGrid.GridScrollBar VScrollBar => grid.VScrollBar;
        public BaseGrid.GridScrollBar HScrollBar => grid.HScrollBar;
        public Rectangle GetCellBounds(int row, int col) => grid.CellRect(row, col);
    }

    public class SplitCollection
    {
        readonly Split split;
        internal SplitCollection(Split split) { this.split = split; }
        public Split this[int index] => index == 0 ? split : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class PrintInfo { public PageSettings PageSettings { get; set; } = new PageSettings(); }
    public class PreviewInfo
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public double ZoomFactor { get; set; } = 100;
    }
}

namespace C1.Win.C1TrueDBGrid
{
    public static partial class BaseGrid
    {
        public class ViewRow
        {
            internal ViewRow(RowTypeEnum type, int dataIndex) { RowType = type; DataIndex = dataIndex; }
            public RowTypeEnum RowType { get; }
            internal readonly int DataIndex;
        }

        public class ViewRowCollection : IEnumerable
        {
            internal readonly List<ViewRow> List = new List<ViewRow>();
            public int Count => List.Count;
            public ViewRow this[int index] => List[index];
            public IEnumerator GetEnumerator() => List.GetEnumerator();
        }

        /// <summary>The grid's scroll bar settings; the bar itself is a WinForms ScrollBar inside the grid.</summary>
        public class GridScrollBar
        {
            internal readonly System.Windows.Forms.ScrollBar Bar;
            internal GridScrollBar(System.Windows.Forms.ScrollBar bar) { Bar = bar; }
            public ScrollBarStyleEnum Style { get; set; }
            public bool Visible { get => Bar.Visible; set => Bar.Visible = value; }
            public int Width => Bar.Visible ? (Bar is System.Windows.Forms.VScrollBar ? Bar.Width : Bar.Height) : 0;
        }
    }
}
