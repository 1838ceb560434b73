/*
 * Translates between the rows and columns the grid displays and the positions of the same data in
 * its BindingSource, and finds grid columns by caption, data field or name. DSRow maps a visible
 * row number to a source index, using RowBookmark when columns are grouped. IndexOf goes the other
 * way and walks group rows level by level through IndexOf_Helper. Every conversion reads only the
 * first split, and most members report failure as -1 or null instead of throwing. CellRect gives a
 * cell's rectangle and estimates it from column widths when the grid cannot report the bounds.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using C1.Win.C1TrueDBGrid;
using System.Windows.Forms;

namespace ZendeLia
{
    public static class C1TrueDBGridEx
    {
        /// <summary>
        /// Rows that DSRow rejects give null. Otherwise the cast requires the grid's DataSource to
        /// be a BindingSource.
        /// </summary>
        public static DataRowView DataRowView(this C1TrueDBGrid theItem, int row)
        {
            Int32 rowIdx = theItem.DSRow(row);
            if (rowIdx < 0)
            {
                return null;
            }

            return (DataRowView)((BindingSource)theItem.DataSource)[rowIdx];
        }

        /// <summary>
        /// Does the same lookup as DataRowView but returns the underlying DataRow. Any exception,
        /// such as one from a DataSource that is not a BindingSource, gives null.
        /// </summary>
        public static DataRow DataRow(this C1TrueDBGrid theItem, int row)
        {
            try
            {
                Int32 rowIdx = theItem.DSRow(row);
                return rowIdx < 0 ? null : ((DataRowView)((BindingSource)theItem.DataSource)[rowIdx]).Row;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Accepts either a display row number or a DataRowView. A number must lie inside the first
        /// split's row count. With no grouped columns that number is already the source index;
        /// otherwise RowBookmark maps it. A DataRowView is looked up in the BindingSource. Null or
        /// any other input gives -1.
        /// </summary>
        public static Int32 DSRow(this C1TrueDBGrid theItem, Object row)
        {
            if (row != null)
            {
                if (row is Int32 && (theItem.Splits[0].Rows.Count > (int)row) && ((int)row >= 0))
                {
                    return theItem.GroupedColumns.Count <= 0 ? (int)row : theItem.RowBookmark((int)row);
                }
                else if (row is DataRowView && theItem.DataSource is BindingSource)
                {
                    return ((BindingSource)theItem.DataSource).IndexOf(row);
                }
            }
            return -1;
        }

        /// <summary>
        /// Source index of the grid's current row.
        /// </summary>
        public static Int32 DSRow(this C1TrueDBGrid theItem)
        {
            return theItem.DSRow(theItem.Row);
        }

        /// <summary>
        /// Finds the display row of a data row in a grouped grid by scanning the first split's rows
        /// from StartIndex at grouping depth Level. Each group row carries StartIndex and EndIndex
        /// into the source list. A collapsed group ending at or after the row hides it, so the
        /// result is -1. An expanded group that covers the row either leads one level deeper or, at
        /// the last grouping level, gives the answer directly. Meeting a group of a shallower
        /// level, or one that starts after the row, ends the search with -1.
        /// </summary>
        static Int32 IndexOf_Helper(C1TrueDBGrid theItem, DataRowView row, Int32 StartIndex, Int32 Level)
        {
            Int32 DSRowIDX = ((BindingSource)theItem.DataSource).IndexOf(row);
            for (Int32 i = StartIndex; i < theItem.Splits[0].Rows.Count; i++)
            {
                switch (theItem.Splits[0].Rows[i].RowType)
                {
                    case RowTypeEnum.CollapsedGroupRow:
                        if (((GroupRow)theItem.Splits[0].Rows[i]).Level < Level)
                        {
                            return -1;
                        }
                        if (DSRowIDX <= ((GroupRow)theItem.Splits[0].Rows[i]).EndIndex)
                        {
                            return -1;
                        }
                        break;
                    case RowTypeEnum.ExpandedGroupRow:
                        if (((GroupRow)theItem.Splits[0].Rows[i]).Level < Level)
                        {
                            return -1;
                        }
                        if (DSRowIDX >= ((GroupRow)theItem.Splits[0].Rows[i]).StartIndex)
                        {
                            if (DSRowIDX <= ((GroupRow)theItem.Splits[0].Rows[i]).EndIndex)
                            {
                                if (Level == theItem.GroupedColumns.Count - 1)
                                {
                                    // Example: an expanded last-level group sits at display row 4
                                    // with StartIndex 10. Source row 12 lies 2 rows into it, so
                                    // its display row is 4 + 2 + 1 = 7; the +1 steps past the
                                    // group row itself.
                                    return i + (DSRowIDX - ((GroupRow)theItem.Splits[0].Rows[i]).StartIndex) + 1;
                                }
                                // The rows of this group begin right after the group row, so the
                                // next level's search starts at i + 1.
                                return IndexOf_Helper(theItem, row, i + 1, Level + 1);
                            }
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    default:
                        break;
                }
            }
            return -1;
        }

        /// <summary>
        /// Takes a source index (Int32) or a DataRowView and returns the display row. Without
        /// grouping, the two numberings coincide: an index comes back unchanged, and a DataRowView
        /// is looked up in the BindingSource. A non-BindingSource DataSource or a null row gives
        /// -1.
        /// </summary>
        public static Int32 IndexOf(this C1TrueDBGrid theItem, Object row)
        {
            if (row != null && theItem.DataSource is BindingSource)
            {
                if (row is Int32)
                {
                    if (theItem.GroupedColumns.Count > 0)
                    {
                        return IndexOf_Helper(theItem, ((BindingSource)theItem.DataSource)[(int)row] as DataRowView, 0, 0);
                    }
                    return (int)row;
                }
                if (row is DataRowView)
                {
                    if (theItem.GroupedColumns.Count > 0)
                    {
                        return IndexOf_Helper(theItem, (DataRowView)row, 0, 0);
                    }
                    return ((BindingSource)theItem.DataSource).IndexOf((DataRowView)row);
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a display column position, or a C1DisplayColumn, to the index of its data column in
        /// the grid's Columns collection. An out-of-range position, or any other input, gives -1.
        /// </summary>
        public static Int32 DSCol(this C1TrueDBGrid theItem, Object col)
        {
            if (col != null)
            {
                if (col is Int32 && (theItem.Splits[0].DisplayColumns.Count > (int)col) && ((int)col >= 0))
                {
                    return theItem.Columns.IndexOf(theItem.Splits[0].DisplayColumns[(int)col].DataColumn);
                }
                if (col is C1DisplayColumn && theItem.DataSource is BindingSource)
                {
                    return theItem.Columns.IndexOf(((C1DisplayColumn)col).DataColumn);
                }
            }
            return -1;
        }

        public static Int32 DSCol(this C1TrueDBGrid theItem)
        {
            return theItem.DSCol(theItem.Col);
        }

        /// <summary>
        /// Linear search with an ordinal, case-sensitive comparison. The first match wins, and no
        /// match returns null. The lookups below by display name, data column caption and data
        /// field work the same way.
        /// </summary>
        public static C1DataColumn DataColumnFromCaption(this C1DataColumnCollection theItem, String Name)
        {
            foreach (C1DataColumn theColumn in theItem)
            {
                if (String.CompareOrdinal(theColumn.Caption, Name) == 0)
                {
                    return theColumn;
                }
            }
            return null;
        }

        public static C1DataColumn DataColumnFromDataField(this C1DataColumnCollection theItem, String Name)
        {
            foreach (C1DataColumn theColumn in theItem)
            {
                if (String.CompareOrdinal(theColumn.DataField, Name) == 0)
                {
                    return theColumn;
                }
            }
            return null;
        }

        public static C1DisplayColumn DisplayColumnFromName(this C1DisplayColumnCollection theItem, String Name)
        {
            foreach (C1DisplayColumn theColumn in theItem)
            {
                if (String.CompareOrdinal(theColumn.Name, Name) == 0)
                {
                    return theColumn;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the collection's indexer keyed by data column and turns any exception it throws
        /// into null.
        /// </summary>
        public static C1DisplayColumn DisplayColumnFromDataColumn(this C1DisplayColumnCollection theItem, C1DataColumn DataColumn)
        {
            try
            {
                return theItem[DataColumn];
            }
            catch
            {
            }
            return null;
        }

        public static C1DisplayColumn DisplayColumnFromDataColumnCaption(this C1DisplayColumnCollection theItem, String Name)
        {
            foreach (C1DisplayColumn theColumn in theItem)
            {
                if (String.CompareOrdinal(theColumn.DataColumn.Caption, Name) == 0)
                {
                    return theColumn;
                }
            }
            return null;
        }

        public static C1DisplayColumn DisplayColumnFromDataColumnDataField(this C1DisplayColumnCollection theItem, String Name)
        {
            foreach (C1DisplayColumn theColumn in theItem)
            {
                if (String.CompareOrdinal(theColumn.DataColumn.DataField, Name) == 0)
                {
                    return theColumn;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the column at the index IndexOf reports. Any exception from the lookup or the
        /// removal is swallowed.
        /// </summary>
        public static void Remove(this C1DisplayColumnCollection theItem, C1DisplayColumn Column)
        {
            try
            {
                theItem.RemoveAt(theItem.IndexOf(Column));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the column through the name indexer first, then removes it as the other overload
        /// does, swallowing any exception.
        /// </summary>
        public static void Remove(this C1DisplayColumnCollection theItem, String ColumnName)
        {
            try
            {
                theItem.RemoveAt(theItem.IndexOf(theItem[ColumnName]));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the first split's GetCellBounds when Row is not above its first visible row. If
        /// that throws or gives an empty rectangle, an estimate is built. X sums the widths of the
        /// visible columns left of Col, adding one pixel each for a FixedSingle border, minus the
        /// horizontal scroll offset. Y is the caption height plus the horizontal scroll bar height,
        /// plus a 3D border height when the filter bar is active. The estimate's height stays 0.
        /// Example: visible columns 80 and 60 wide, a single border and offset 20 put column 2 at X
        /// = 81 + 61 − 20 = 122.
        /// </summary>
        public static Rectangle CellRect(this C1TrueDBGrid theGrid, Int32 Row, Int32 Col, bool ToScreen)
        {
            Rectangle p = new Rectangle();

            if (Row >= theGrid.Splits[0].FirstRow)
            {
                // Potential errors thrown by underlying property....
                // NullReferenceException
                // IndexOutOfRangeException
                try
                {
                    p = theGrid.Splits[0].GetCellBounds(Row, Col);
                }
                catch
                {
                }
            }

            if (p.IsEmpty)
            {
                for (Int32 i = 0; i < Col; i++)
                {
                    if (theGrid.Splits[0].DisplayColumns[i].Visible)
                    {
                        p.X += theGrid.Splits[0].DisplayColumns[i].Width + (theGrid.BorderStyle == BorderStyle.FixedSingle ? 1 : 0);
                    }
                }
                p.X -= theGrid.Splits[0].HorizontalOffset;
                p.Y = theGrid.Splits[0].CaptionHeight + SystemInformation.HorizontalScrollBarHeight;
                if (theGrid.FilterActive)
                {
                    p.Y = p.Y + SystemInformation.Border3DSize.Height;
                }
                if (theGrid.Splits[0].DisplayColumns[Col].Visible)
                {
                    p.Width = theGrid.Splits[0].DisplayColumns[Col].Width + (theGrid.BorderStyle == BorderStyle.FixedSingle ? 1 : 0);
                }
            }

            // Shifts the rectangle by the screen origin of the client area, turning grid client
            // coordinates into screen coordinates.
            if (ToScreen)
            {
                p.Offset(theGrid.RectangleToScreen(theGrid.ClientRectangle).Location);
            }

            return p;
        }
    }
}
