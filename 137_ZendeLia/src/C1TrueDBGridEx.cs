using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
	/// <summary>
	/// Extension helpers that translate between grid positions (which may include group rows) and
	/// indexes in the bound BindingSource, and look up columns by name, caption or data field.
	/// </summary>
	public static class C1TrueDBGridEx
	{
		#region C1TrueDBGrid extentions

		public static DataRowView DataRowView(this C1TrueDBGrid theItem, int row)
		{
			// Returns null both for an out-of-range grid row and for a position that resolves to
			// no data row.
			int Index = DSRow(theItem, row);
			if (Index < 0)
				return null;
			else
				return (DataRowView)((BindingSource)theItem.DataSource)[Index];
		}

		public static DataRow DataRow(this C1TrueDBGrid theItem, int row)
		{
			// Any failure, including a non-DataRowView item at that index, yields null rather than
			// an exception.
			try
			{
				int Index = DSRow(theItem, row);
				return Index < 0 ? null : ((DataRowView)((BindingSource)theItem.DataSource)[Index]).Row;
			}
			catch { return null; }
		}

		/// <summary>
		/// Get the DownStream row for the grid row specified
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="row">
		/// Grid row either object RowBookmark, Data Row View or C1.Win.C1TrueDBGrid.GridRowIndex</param>
		/// <returns>Downstream row or -1</returns>
		public static int DSRow(this C1TrueDBGrid theItem, object row)
		{
			// Accepts either a grid row number within split 0 or a DataRowView; anything else,
			// including out-of-range numbers, gives -1.
			if (row != null)
			{
				// if it's a grid row
				if (row is int && ((int)row) >= 0 && ((int)row) < theItem.Splits[0].Rows.Count)
				{
					// if it's not grouped then return the row as is
					if (theItem.GroupedColumns.Count <= 0)
						return (int)row;
					// otherwise it's a grid row which can contain embedded group rows
					// so get the data source index
					else
						return theItem.RowBookmark((int)row);
				}
				// otherwise it's a Data Row Object
				else if (row is DataRowView && theItem.DataSource is BindingSource)
					return ((BindingSource)theItem.DataSource).IndexOf(row);
			}
			return -1;
		}

		/// <summary>
		/// Get the DownStream row for the current grid row
		/// </summary>
		/// <param name="theItem"></param>
		/// <returns>Downstream row or -1</returns>
		public static int DSRow(this C1TrueDBGrid theItem)
		{
			return DSRow(theItem, theItem.Row);
		}

		/// <summary>
		/// Walks split 0 rows from StartIndex looking for the grid row that shows the given data
		/// row; recurses one group level deeper each time an expanded group contains it, and
		/// returns -1 once it leaves the enclosing group or finds the row hidden in a collapsed
		/// group.
		/// </summary>
		private static int IndexOf_Helper(C1TrueDBGrid theItem, DataRowView row, int StartIndex, int Level)
		{
			int TheIndex = ((BindingSource)theItem.DataSource).IndexOf(row);
			for (int i = StartIndex; i < theItem.Splits[0].Rows.Count; i++)
			{
				switch (theItem.Splits[0].Rows[i].RowType)
				{
					#region CollapsedGroupRow

					case RowTypeEnum.CollapsedGroupRow:			// A collapsed group row
						if (((GroupRow)theItem.Splits[0].Rows[i]).Level < Level)
							return -1;
						// A collapsed group holding the row hides it, so there is no grid row to
						// return.
						if (TheIndex <= ((GroupRow)theItem.Splits[0].Rows[i]).EndIndex)
							return -1;
						continue;

					#endregion CollapsedGroupRow

					#region ExpandedGroupRow
					case RowTypeEnum.ExpandedGroupRow:		// An expanded group row
						if (((GroupRow)theItem.Splits[0].Rows[i]).Level < Level)
							return -1;
						// Groups follow the data order, so a start index past the target means the
						// row lies in no later group either.
						if (TheIndex < ((GroupRow)theItem.Splits[0].Rows[i]).StartIndex)
							return -1;
						if (TheIndex <= ((GroupRow)theItem.Splits[0].Rows[i]).EndIndex)
						{
							// At the innermost level data rows follow the group row directly:
							// StartIndex 10, target 12, group row at 4 gives grid row 4 + 2 + 1 =
							// 7.
							if (Level == theItem.GroupedColumns.Count - 1)
								return i + (TheIndex - ((GroupRow)theItem.Splits[0].Rows[i]).StartIndex) + 1;
							else
								return IndexOf_Helper(theItem, row, i + 1, Level + 1);
						}
						continue;

					#endregion ExpandedGroupRow
				}
			}
			return -1;
		}

		/// <summary>
		/// Get the row number for the row object in the grid or -1 if it's not there
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="row">Data Row object</param>
		/// <returns></returns>
		public static int IndexOf(this C1TrueDBGrid theItem, object row)
		{
			if (row != null && theItem.DataSource is BindingSource)
			{
				// An int here is read as a data source index; its item is taken from the
				// BindingSource before its grid row is searched.
				if (row is int)
				{
					// if it's not grouped then return the row as is
					if (theItem.GroupedColumns.Count > 0)
						return IndexOf_Helper(theItem, ((BindingSource)theItem.DataSource)[(int)row] as DataRowView, 0, 0);
					else
						return (int)row;
				}
				else if (row is DataRowView)
				{
					// if it's not grouped then return the row as is
					if (theItem.GroupedColumns.Count > 0)
						return IndexOf_Helper(theItem, (DataRowView)row, 0, 0);
					else
						return ((BindingSource)theItem.DataSource).IndexOf((DataRowView)row);
				}
			}
			return -1;
		}

		/// <summary>
		/// Get the downstream column index for the column specified
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="col">
		/// Grid column either a C1.Win.C1TrueDBGrid.C1DisplayColumn or an integer representing the visible column in the grid</param>
		/// <returns>Downstream column index or -1</returns>
		public static int DSCol(this C1TrueDBGrid theItem, object col)
		{
			// if it's a display column index
			if (col is int && ((int)col) >= 0 && ((int)col) < theItem.Splits[0].DisplayColumns.Count)
				return theItem.Columns.IndexOf(theItem.Splits[0].DisplayColumns[(int)col].DataColumn);
			// otherwise it's a Display Column
			else if (col != null && col is C1DisplayColumn && theItem.DataSource is BindingSource)
				return theItem.Columns.IndexOf(((C1DisplayColumn)col).DataColumn);
			return -1;
		}

		/// <summary>
		/// Get the downstream column index for the current grid column
		/// </summary>
		/// <param name="theItem"></param>
		/// <returns>Downstream column index or -1</returns>
		public static int DSCol(this C1TrueDBGrid theItem)
		{
			return DSCol(theItem, theItem.Col);
		}

		/// <summary>
		/// Returns a DataColumn of a C1DataColumnCollection by its Caption property
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="Name"></param>
		/// <returns>Datacolumn if found else null</returns>
		public static C1DataColumn DataColumnFromCaption(this C1DataColumnCollection theItem, string Name)
		{
			// Matching is ordinal and case sensitive; the first match wins when captions repeat.
			foreach (C1DataColumn dataColumn in theItem)
				if (string.CompareOrdinal(dataColumn.Caption, Name) == 0)
					return dataColumn;
			return null;
		}

		/// <summary>
		/// Returns a DataColumn of a C1DataColumnCollection by its DataField property
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="Name"></param>
		/// <returns>Datacolumn if found else null</returns>
		public static C1DataColumn DataColumnFromDataField(this C1DataColumnCollection theItem, string Name)
		{
			foreach (C1DataColumn dataColumn in theItem)
				if (string.CompareOrdinal(dataColumn.DataField, Name) == 0)
					return dataColumn;
			return null;
		}

		#region C1DisplayColumnCollection DisplayColumnFrom* methods

		/// <summary>
		/// Returns a DisplayColumn of a C1DisplayColumnCollection by its Name property
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="Name"></param>
		/// <returns>DisplayColumn if found else null</returns>
		public static C1DisplayColumn DisplayColumnFromName(this C1DisplayColumnCollection theItem, string Name)
		{
			foreach (C1DisplayColumn dc in theItem)
				if (string.CompareOrdinal(dc.Name, Name) == 0)
					return dc;
			return null;
		}
		
		/// <summary>
		/// Returns a DisplayColumn of a C1DisplayColumnCollection by its DataColumn property
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="DataColumn"></param>
		/// <returns>DisplayColumn if found else null</returns>
		public static C1DisplayColumn DisplayColumnFromDataColumn(this C1DisplayColumnCollection theItem, C1DataColumn DataColumn)
		{
			// The collection indexer throws when the column is absent; that case is turned into
			// null.
			try
			{
				return theItem[DataColumn];
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Returns a DisplayColumn of a C1DisplayColumnCollection by the Caption property of its DataColumn property
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="Name"></param>
		/// <returns>DisplayColumn if found else null</returns>
		public static C1DisplayColumn DisplayColumnFromDataColumnCaption(this C1DisplayColumnCollection theItem, string Name)
		{
			foreach (C1DisplayColumn dc in theItem)
				if (string.CompareOrdinal(dc.DataColumn.Caption, Name) == 0)
					return dc;
			return null;
		}

		/// <summary>
		/// Returns a DisplayColumn of a C1DisplayColumnCollection by the DataField property of its DataColumn property
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="Name"></param>
		/// <returns>DisplayColumn if found else null</returns>
		public static C1DisplayColumn DisplayColumnFromDataColumnDataField(this C1DisplayColumnCollection theItem, string Name)
		{
			foreach (C1DisplayColumn dc in theItem)
				if (string.CompareOrdinal(dc.DataColumn.DataField, Name) == 0)
					return dc;
			return null;
		}

		/// <summary>
		/// Removes a DisplayColumn from a C1DisplayColumnCollection
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="Column"></param>
		public static void Remove(this C1DisplayColumnCollection theItem, C1DisplayColumn Column)
		{
			// Removing a column that is not present is silently ignored, because IndexOf returns
			// -1 and RemoveAt then throws.
			try
			{
				theItem.RemoveAt(theItem.IndexOf(Column));
			}
			catch { }
		}

		/// <summary>
		/// Removes a DisplayColumn from a C1DisplayColumnCollection by Name
		/// </summary>
		/// <param name="theItem"></param>
		/// <param name="ColumnName"></param>
		public static void Remove(this C1DisplayColumnCollection theItem, string ColumnName)
		{
			try
			{
				theItem.RemoveAt(theItem.IndexOf(theItem[ColumnName]));
			}
			catch { }
		}

		#endregion C1DisplayColumnCollection DisplayColumnFrom* methods

		/// <summary>
		/// Cell bounds in grid client coordinates, or screen coordinates when ToScreen is set; when
		/// the grid cannot report bounds (row above FirstRow or call failure) an estimate is built
		/// from column widths.
		/// </summary>
		public static Rectangle CellRect(this C1TrueDBGrid theGrid, int Row, int Col, bool ToScreen)
		{
			Rectangle r = new Rectangle();
			if (Row >= theGrid.Splits[0].FirstRow)
				try
				{
					r = theGrid.Splits[0].GetCellBounds(Row, Col);
				}
				catch { }
			if (r.IsEmpty)
			{
				// Adds one pixel per visible column for the FixedSingle border line, e.g. widths
				// 80 and 60 give X = 142 before the scroll offset.
				for (int i = 0; i < Col; i++)
					if (theGrid.Splits[0].DisplayColumns[i].Visible)
						r.X += theGrid.Splits[0].DisplayColumns[i].Width + ((theGrid.BorderStyle == BorderStyle.FixedSingle) ? 1 : 0);
				r.X -= theGrid.Splits[0].HorizontalOffset;
				// The estimated Y ignores Row and only places the rectangle just below the caption
				// area.
				r.Y = theGrid.Splits[0].CaptionHeight + SystemInformation.HorizontalScrollBarHeight;
				if (theGrid.FilterActive)
					r.Y += SystemInformation.Border3DSize.Height;
				// A hidden column leaves Width at zero.
				if (theGrid.Splits[0].DisplayColumns[Col].Visible)
					r.Width = theGrid.Splits[0].DisplayColumns[Col].Width + ((theGrid.BorderStyle == BorderStyle.FixedSingle) ? 1 : 0);
			}
			if (ToScreen)
				r.Offset(theGrid.RectangleToScreen(theGrid.ClientRectangle).Location);
			return r;
		}

		#endregion C1TrueDBGrid extentions

	}
}
