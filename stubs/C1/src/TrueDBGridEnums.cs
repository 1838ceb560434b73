// Stand-in for ComponentOne C1TrueDBGrid (C1.Win.C1TrueDBGrid): the enums, event arguments and delegates the
// project's grids use; a small working replacement, only the members this project calls.
using System;
using System.Drawing;

namespace C1.Win.C1TrueDBGrid
{
    public enum AddNewModeEnum { NoAddNew, AddNewPending }
    public enum AlignHorzEnum { General, Near, Center, Far }
    [Flags] public enum CellStyleFlag { NormalCell = 0, CurrentCell = 1, SelectedRow = 2 }
    public enum CellTipEnum { None, NoCellTips }
    public enum DataViewEnum { Normal, Hierarchical, GroupBy, Inverted }
    public enum DirectionAfterEnterEnum { MoveRight, MoveDown }
    public enum ExposeCellModeEnum { ScrollOnSelect, ScrollNever }
    public enum ForeGroundPicturePositionEnum { RightOfText, PictureOnly }
    public enum GradientModeEnum { None, BackwardDiagonal, VerticalCenter }
    public enum MarqueeEnum { DottedCellBorder, NoMarquee }
    public enum MultiSelectEnum { None, Simple }
    public enum PointAtEnum { NotInGrid, AtColumnHeader, AtColumnSize, AtDataArea, AtFilterBar }
    public enum PresentationEnum { Normal, CheckBox }
    public enum RowSelectorEnum { AllRows, SelectedRows }
    public enum RowSizingEnum { None, AllRows }
    public enum RowTypeEnum { DataRow, CollapsedGroupRow, ExpandedGroupRow }
    public enum ScrollBarStyleEnum { Automatic, Always }
    public enum TabActionEnum { ControlNavigation, GridNavigation }
    public enum VisualStyle { Custom, System, Office2010Blue }

    public class CancelEventArgs : EventArgs { public bool Cancel { get; set; } }
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(string condition) { Condition = condition; }
        public string Condition { get; }
    }
    public class ColEventArgs : EventArgs
    {
        public ColEventArgs(int colIndex, C1DisplayColumn column) { ColIndex = colIndex; Column = column; }
        public int ColIndex { get; }
        public C1DisplayColumn Column { get; }
    }
    public class ColResizeEventArgs : ColEventArgs
    {
        public ColResizeEventArgs(int colIndex, C1DisplayColumn column) : base(colIndex, column) { }
        public bool Cancel { get; set; }
    }
    public class BeforeColEditEventArgs : ColEventArgs
    {
        public BeforeColEditEventArgs(int colIndex, C1DisplayColumn column, char keyChar) : base(colIndex, column) { KeyChar = keyChar; }
        public bool Cancel { get; set; }
        public char KeyChar { get; }
    }
    public class BeforeColUpdateEventArgs : ColEventArgs
    {
        public BeforeColUpdateEventArgs(int colIndex, C1DisplayColumn column, object oldValue) : base(colIndex, column) { OldValue = oldValue; }
        public bool Cancel { get; set; }
        public object OldValue { get; set; }
    }
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }
    public class FetchCellStyleEventArgs : EventArgs
    {
        public FetchCellStyleEventArgs(CellStyleFlag condition, int row, int col, C1DisplayColumn column, Style cellStyle)
        { Condition = condition; Row = row; Col = col; Column = column; CellStyle = cellStyle; }
        public CellStyleFlag Condition { get; }
        public int Row { get; }
        public int Col { get; }
        public C1DisplayColumn Column { get; }
        public Style CellStyle { get; }
    }
    public class FormatTextEventArgs : EventArgs
    {
        public FormatTextEventArgs(int row, int colIndex, C1DataColumn column, string value) { Row = row; ColIndex = colIndex; Column = column; Value = value; }
        public int Row { get; }
        public int ColIndex { get; }
        public C1DataColumn Column { get; }
        public string Value { get; set; }
    }
    public class GroupColMoveEventArgs : EventArgs
    {
        public GroupColMoveEventArgs(int position, C1DisplayColumn column) { Position = position; Column = column; }
        public bool Cancel { get; set; }
        public int Position { get; }
        public C1DisplayColumn Column { get; }
        public C1DataColumn DataColumn => Column?.DataColumn;
    }
    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(Graphics g, int row, int col, C1DisplayColumn column, Rectangle cellRect, Style style, string text)
        { Graphics = g; Row = row; Col = col; Column = column; CellRect = cellRect; Style = style; Text = text; }
        public Graphics Graphics { get; }
        public int Row { get; }
        public int Col { get; }
        public C1DisplayColumn Column { get; }
        public Rectangle CellRect { get; }
        public Style Style { get; }
        public string Text { get; }
        public bool Handled { get; set; }
        public Styles.DrawCellFlags DrawCellFlags { get; set; } = Styles.DrawCellFlags.All;
    }
    public class RowColChangeEventArgs : EventArgs
    {
        public RowColChangeEventArgs(int lastRow, int lastCol) { LastRow = lastRow; LastCol = lastCol; }
        public int LastRow { get; }
        public int LastCol { get; }
    }

    public delegate void ColEventHandler(object sender, ColEventArgs e);
    public delegate void BeforeColEditEventHandler(object sender, BeforeColEditEventArgs e);
    public delegate void BeforeColUpdateEventHandler(object sender, BeforeColUpdateEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void FormatTextEventHandler(object sender, FormatTextEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
    public delegate void RowColChangeEventHandler(object sender, RowColChangeEventArgs e);
    public delegate void FetchCellStyleEventHandler(object sender, FetchCellStyleEventArgs e);

    /// <summary>Named only by an alias in the project.</summary>
    public class ColumnHeader { }
}

namespace C1.Win.C1TrueDBGrid.Styles
{
    [Flags] public enum DrawCellFlags { None = 0, All = 1 }
}
