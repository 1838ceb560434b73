/*
 * TypedSort wraps an integer sort-order value and reserves int.MinValue as a "blank" marker, which
 * any conversion that fails or is out of range leaves in place. Equality, ordering, hashing and
 * cloning all work on that integer. Once SetGridColumn attaches an instance to a grid column, the
 * same object also runs drag-to-reorder on that grid. Mouse handlers share the DragFromRow and
 * DragToRow state, the owner-draw handler paints a grip and a drop indicator from that state, and
 * a timer scrolls while the pointer is dragged outside the data area. Releasing on another row
 * raises MoveRowEvent, which carries the source and target rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public class TypedSort : System.IEquatable<TypedSort>, System.IComparable<TypedSort>, System.IComparable, System.ICloneable
    {
        /// <summary>
        /// int.MinValue is the blank sentinel, so the smallest real value is one above it; passing
        /// int.MinValue to the int constructor yields a blank instance.
        /// </summary>
        private const int _blankValue = int.MinValue;
        private const int _minValue = int.MinValue + 1;
        private const int _maxValue = int.MaxValue;
        /// <summary>
        /// Stays blank whenever a constructor below cannot convert its argument.
        /// </summary>
        private readonly int _Value = _blankValue;
		private string ColumnName;
		/// <summary>
		/// Both drag fields use -1 for "no drag in progress" and "no drop target"; the mouse
		/// handlers set them and OwnerDrawCell reads them.
		/// </summary>
		private int DragFromRow = -1;
		private int DragToRow = -1;
		private Timer ScrollTimer;
		private bool wholeRow;
		/// <summary>
		/// Row indices are grid display rows taken from RowContaining at mouse down and mouse up.
		/// </summary>
		public class MoveRowEventArgs : EventArgs
		{
			public string ColumnName;
			public int FromRow = -1;
			public int ToRow = -1;
			public MoveRowEventArgs(string ColumnName, int FromRow, int ToRow)
			{
				this.ColumnName = ColumnName;
				this.FromRow = FromRow;
				this.ToRow = ToRow;
			}
		}
		/// <summary>
		/// SetGridColumn assigns this field directly, replacing any handlers added before.
		/// </summary>
		public event System.EventHandler<MoveRowEventArgs> MoveRowEvent;

        /// <summary>
        /// Copies only the integer; a null argument throws, because Value is read from it.
        /// </summary>
        public TypedSort(TypedSort typedSort)
            : base()
        {
			_Value = typedSort.Value;
        }
        public TypedSort(int Value)
            : base()
        {
            _Value = Value;
        }
        /// <summary>
        /// The range check also rejects NaN, since both comparisons are false. The cast truncates
        /// toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public TypedSort(double Value)
            : base()
        {
            if (Value >= _minValue && Value <= _maxValue)
            {
                _Value = (int)Value;
            }
        }
        /// <summary>
        /// Checks the types in order: TypedSort, int, in-range double, then parsable string. Null
        /// or any other type leaves the value blank.
        /// </summary>
        public TypedSort(object Value)
            : base()
        {
            if (Value is TypedSort)
            {
				_Value = ((TypedSort)Value).Value;
                return;
            }
            if (Value is int)
            {
                _Value = (int)Value;
                return;
            }
            if (Value is double && (double)Value >= _minValue && (double)Value <= _maxValue)
            {
                _Value = (int)(double)Value;
                return;
            }
			if (Value is string)
			{
				int theValue;
				if (int.TryParse((string)Value, out theValue))
				{
					_Value = theValue;
				}
			}
        }
        /// <summary>
        /// Null, empty, whitespace-only or non-integer text gives blank.
        /// </summary>
        public TypedSort(string theString)
            : base()
        {
            if (theString != null) theString = theString.Trim();
			int theValue;
            if (!string.IsNullOrEmpty(theString) && int.TryParse(theString, out theValue))
            {
				_Value = theValue;
            }

        }
		public object Clone()
		{
			return new TypedSort(this);
		}
		/// <summary>
		/// Strings are converted before comparing. If either side is still not a TypedSort (null or
		/// another type), the pair compares as equal.
		/// </summary>
		public class Comparer : System.Collections.IComparer
		{
			System.Int32 System.Collections.IComparer.Compare(object x, object y)
			{
				if (x != null && x is string) x = new TypedSort((string) x);
				if (y != null && y is string) y = new TypedSort((string) y);
				if (x != null && x is TypedSort && y != null && y is TypedSort) return TypedSort.Compare((TypedSort) x, (TypedSort) y);
				return 0;
			}
		}
        /// <summary>
        /// A blank converts to int.MinValue; a null reference throws.
        /// </summary>
        public static implicit operator int(TypedSort Value)
        {
            return Value.Value;
        }
        public static implicit operator TypedSort(int Value)
        {
            return new TypedSort(Value);
        }
        public static explicit operator TypedSort(double Value)
        {
            return new TypedSort(Value);
        }
        public static explicit operator TypedSort(string String)
        {
            return new TypedSort(String);
        }
        public override string ToString()
        {
            return ToString((string)null);
        }
        /// <summary>
        /// Blank renders as an empty string; otherwise Format goes straight to int.ToString.
        /// </summary>
        public string ToString(string Format)
        {
			string theString = "";
            if (!IsBlank())
            {
                theString = Value.ToString(Format);
            }
            return theString;
        }



        /// <summary>
        /// Each read builds a new instance, so compare with == or Equals, not by reference.
        /// </summary>
        public static TypedSort Blank
        {
            get
            {
                return new TypedSort(_blankValue);
            }
        }
        public static TypedSort MinValue
        {
            get
            {
                return new TypedSort(_minValue);
            }
        }
        public static TypedSort MaxValue
        {
            get
            {
                return new TypedSort(_maxValue);
            }
        }
		public static bool IsBlank(TypedSort Data)
		{
			return Data.IsBlank();
		}
		/// <summary>
		/// Equals goes through operator ==, so this is a value comparison against int.MinValue.
		/// </summary>
		public bool IsBlank()
        {
            return Equals(Blank);
        }
        public bool IsNumeric()
        {
            return !IsBlank();
        }



		public int Value
		{
			get
			{
				return _Value;
			}
		}

        /// <summary>
        /// Casting to object avoids calling this operator recursively. Two nulls are equal; one
        /// null is unequal to anything.
        /// </summary>
        public static bool operator ==(TypedSort Data1, TypedSort Data2)
        {
            if ((object)Data1 == null && (object)Data2 == null) return true;
            if ((object)Data1 == null || (object)Data2 == null) return false;
            return Data1.Value == Data2.Value;
        }
        public static bool operator !=(TypedSort Data1, TypedSort Data2)
        {
            return (Data1 == Data2) == false;
        }
        /// <summary>
        /// Any null operand makes &lt; and &gt; false, so &gt;= and &lt;= are true only through ==
        /// (for example, both null).
        /// </summary>
        public static bool operator >(TypedSort Data1, TypedSort Data2)
        {
            if ((object)Data1 == null || (object)Data2 == null) return false;
            return Data2 < Data1;
        }
        public static bool operator <(TypedSort Data1, TypedSort Data2)
        {
            if ((object)Data1 == null || (object)Data2 == null) return false;
			return Data1.Value < Data2.Value;
        }
        public static bool operator >=(TypedSort Data1, TypedSort Data2)
        {
            return Data1 == Data2 || Data1 > Data2;
        }
        public static bool operator <=(TypedSort Data1, TypedSort Data2)
        {
            return Data1 == Data2 || Data1 < Data2;
        }
        public override bool Equals(object Object)
        {
            return Equals(Object as TypedSort);
        }
        public bool Equals(TypedSort Data)
        {
            return this == Data;
        }
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
        public static int Compare(TypedSort Data1, TypedSort Data2)
        {
            return Data1.CompareTo(Data2);
        }
		public int CompareTo(object Object)
		{
			return CompareTo(Object as TypedSort);
		}
        /// <summary>
        /// Blank sorts lowest because its value is int.MinValue. A null or non-TypedSort argument
        /// makes all three tests false, so the result is 0.
        /// </summary>
        public int CompareTo(TypedSort Data)
        {
            if (this == Data) return 0;
            if (this < Data) return -1;
            if (this > Data) return 1;
            return 0;
        }

		/// <summary>
		/// Does nothing if no data column has this data field, and throws if its type is not
		/// TypedSort. Errors during the display setup are swallowed, so a partly applied setup is
		/// possible. The column is locked, owner-drawn and centered, and the grid's events are
		/// routed to this instance.
		/// </summary>
		public void SetGridColumn(ZendeLiaGrid grid, string ColumnName, bool wholeRow, System.EventHandler<MoveRowEventArgs> MoveRowEvent)
		{
			if (grid.Columns.DataColumnFromDataField(ColumnName) != null)
			{
				if (grid.Columns.DataColumnFromDataField(ColumnName).DataType != typeof(TypedSort))
				{
					throw new NotSupportedException("DataField DataType must be TypedSort");
				}
				try
				{
					this.ColumnName = ColumnName;
					this.MoveRowEvent = MoveRowEvent;
					this.wholeRow = wholeRow;

					// register the owner draw event
					grid.Splits[0].DisplayColumns[ColumnName].Locked = true;
					grid.Splits[0].DisplayColumns[ColumnName].OwnerDraw = true;
					grid.Splits[0].DisplayColumns[ColumnName].Style.HorizontalAlignment = AlignHorzEnum.Center;
					grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);
					grid.MouseDown += new MouseEventHandler(grid_MouseDown);
					grid.MouseUp += new MouseEventHandler(grid_MouseUp);
					grid.MouseMove += new MouseEventHandler(grid_MouseMove);
					ScrollTimer = new Timer();
					ScrollTimer.Tick += new EventHandler(ScrollTimer_Tick);
					// Ticks every 100 ms, but only after MouseMove starts the timer.
					ScrollTimer.Interval = 100;
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Runs for every owner-drawn cell. The cell is painted only when FacName is set and the
		/// binding source sorts ascending on this column; a sort string starting with
		/// "&lt;field&gt; desc" counts as descending. Otherwise Handled is set and nothing is
		/// painted.
		/// </summary>
		private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			ZendeLiaGrid grid = (ZendeLiaGrid)sender;
			if (!(!string.IsNullOrEmpty(grid.DataClass.FacName) && grid.ZendeLia_BindingSource.Sort.StartsWith(e.Column.DataColumn.DataField, StringComparison.OrdinalIgnoreCase) && ! grid.ZendeLia_BindingSource.Sort.StartsWith(e.Column.DataColumn.DataField + " desc", StringComparison.OrdinalIgnoreCase)))
			{
				e.Handled = true;
				return;
			}
			// Inset by 2 px, then cleared to the style's background.
			Rectangle rct = new Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - 2, e.CellRect.Height - 2);
			e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), rct);

			// A 2-px HotTrack bar marks the drop target: at its top edge when dragging up, at its
			// bottom edge when dragging down. For example, from row 2 to row 5 it goes on row 5's
			// bottom.
			if (e.Row == DragToRow && e.Row != DragFromRow)
			{
				if (DragToRow > DragFromRow)
				{
					rct.Y = rct.Bottom - 2;
				}
				rct.Height = 2;
				e.Graphics.FillRectangle(new SolidBrush(Color.FromKnownColor(KnownColor.HotTrack)), rct);
			}
			// A ReplacementLabel from the cell properties takes precedence over the cell text.
			FetchCellPropertiesEventArgs cp = grid.CellProperties(e.Col, e.Row);
			int scrollBarWidth = SystemInformation.VerticalScrollBarWidth - 1;
			// The text line is narrowed by a scroll-bar width so it does not overlap the grip
			// drawn at the right.
			rct = new Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - scrollBarWidth - 1, e.Style.Font.Height);
			Rectangle rct2 = new Rectangle(e.CellRect.Right - scrollBarWidth - 2, e.CellRect.Y, scrollBarWidth + 1, e.CellRect.Height + 1);
			// The grip height is capped at the cell height plus one, so short rows are not
			// overdrawn.
			Rectangle rctGrip = new Rectangle(e.CellRect.Right - scrollBarWidth - 3, e.CellRect.Y - 1, scrollBarWidth + 3, Math.Min(SystemInformation.HorizontalScrollBarHeight + 2, e.CellRect.Height + 1));
			e.Graphics.DrawString(cp.ReplacementLabel != null ? cp.ReplacementLabel : e.Text, e.Style.Font, new SolidBrush(e.Style.ForeColor), rct);
			e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), rct2);
			// Without visual styles, the right strip is left as plain background.
			if (VisualStyleRenderer.IsSupported)
			{
				ScrollBarRenderer.DrawSizeBox(e.Graphics, rctGrip, ScrollBarSizeBoxState.RightAlign);
			}
			e.Handled = true;
		}
		/// <summary>
		/// Clears any previous drag state first. A drag starts only for the left button, outside
		/// edit mode, inside the data area, on the sort column (or any column when wholeRow is
		/// set), and under the same ascending-sort condition as painting. Filtering is switched off
		/// and the current cell moves to the pressed row.
		/// </summary>
		private void grid_MouseDown(object sender, MouseEventArgs e)
		{
			ZendeLiaGrid grid = (ZendeLiaGrid)sender;
			DragFromRow = -1;
			DragToRow = -1;
			if (!grid.EditActive)
			{
				if (e.Button == MouseButtons.Left)
				{
					if (grid.PointAt(e.X, e.Y) == PointAtEnum.AtDataArea)
					{
						int row = grid.RowContaining(e.Y);
						int col = grid.ColContaining(e.X);
						if (row >= 0 && col >= 0)
						{
							if (wholeRow || grid.Splits[0].DisplayColumns[col].DataColumn.DataField.Equals(ColumnName, StringComparison.OrdinalIgnoreCase))
							{
								if (!string.IsNullOrEmpty(grid.DataClass.FacName) && grid.ZendeLia_BindingSource.Sort.StartsWith(ColumnName, StringComparison.OrdinalIgnoreCase) && !grid.ZendeLia_BindingSource.Sort.StartsWith(ColumnName + " desc", StringComparison.OrdinalIgnoreCase))
								{
									if (grid.FilterActive)
									{
										grid.FilterActive = false;
									}
									grid.Row = row;
									grid.Col = col;
									DragFromRow = row;
									Cursor.Current = Cursors.HSplit;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// DragFromRow is copied before the state is reset, so the state is cleared even when no
		/// event fires. This class does not move rows itself; it only raises MoveRowEvent, with the
		/// grid as sender, when the release row differs from the start row.
		/// </summary>
		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
			ZendeLiaGrid grid = (ZendeLiaGrid)sender;
			int DragFromRow0 = DragFromRow;
			DragFromRow = -1;
			DragToRow = -1;
			Cursor.Current = Cursors.Default;
			if (e.Button == MouseButtons.Left)
			{
				if (DragFromRow0 >= 0 && !grid.EditActive)
				{
					if (grid.PointAt(e.X, e.Y) == PointAtEnum.AtDataArea)
					{
						int row = grid.RowContaining(e.Y);
						int col = grid.ColContaining(e.X);
						if (row >= 0 && row != DragFromRow0 && col >= 0)
						{
							if (wholeRow || grid.Splits[0].DisplayColumns[col].DataColumn.DataField.Equals(ColumnName, StringComparison.OrdinalIgnoreCase))
							{
								if (MoveRowEvent != null)
								{
									MoveRowEvent(grid, new MoveRowEventArgs(ColumnName, DragFromRow0, row));
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Handles two things: auto-scrolling while the pointer is outside the data area, and
		/// tracking the drop row while it is inside.
		/// </summary>
		private void grid_MouseMove(object sender, MouseEventArgs e)
		{
			ZendeLiaGrid grid = (ZendeLiaGrid)sender;
			if (e.Button == MouseButtons.Left)
			{
				int col = grid.ColContaining(e.X);
				if (!(DragFromRow >= 0 && col >= 0))
				{
					ScrollTimer.Stop();
				}
				else if (wholeRow || grid.Splits[0].DisplayColumns[col].DataColumn.DataField.Equals(ColumnName, StringComparison.OrdinalIgnoreCase))
				{
					if (grid.PointAt(e.X, e.Y) != PointAtEnum.AtDataArea && e.X > 0)
					{
						// The vertical scroll bar region is excluded, using
						// HorizontalScrollBarHeight as its width.
						if (e.X < (grid.Splits[0].VScrollBar.Visible ? grid.ClientRectangle.Width - SystemInformation.HorizontalScrollBarHeight : grid.ClientRectangle.Width))
						{
							int yTop = grid.GroupByRectangle.Height + grid.CaptionHeight + SystemInformation.HorizontalScrollBarHeight;
							int yBottom = grid.Splits[0].HScrollBar.Visible ? grid.ClientRectangle.Height - SystemInformation.HorizontalScrollBarHeight : grid.ClientRectangle.Height;
							if (e.Y < yTop)
							{
								// Integer division turns the distance into rows per tick. For
								// example, 1 px above yTop gives (-101)/100 = -1, and 150 px above
								// gives (-250)/100 = -2; below, yBottom+250 gives 350/100 = 3.
								ScrollTimer.Tag = new object[] { grid, (-100 + e.Y - yTop) / 100 };
								ScrollTimer.Start();
							}
							else if (e.Y > yBottom)
							{
								ScrollTimer.Tag = new object[] { grid, (100 + e.Y - yBottom) / 100 };
								ScrollTimer.Start();
							}
						}
						else
						{
							ScrollTimer.Stop();
						}
					}
					else
					{
						ScrollTimer.Stop();
					}
				}
				else
				{
					ScrollTimer.Stop();
				}

				// Repaints only when the target row changes, redrawing the whole grid for wholeRow
				// and otherwise calling RefreshCol.
				if (DragFromRow >= 0 && !grid.EditActive && e.Button == MouseButtons.Left && grid.PointAt(e.X, e.Y) == PointAtEnum.AtDataArea)
				{
					int row = grid.RowContaining(e.Y);
					if (row >= 0 && col >= 0)
					{
						if (wholeRow || grid.Splits[0].DisplayColumns[col].DataColumn.DataField.Equals(ColumnName, StringComparison.OrdinalIgnoreCase))
						{
							if (DragToRow != row)
							{
								DragToRow = row;
								if (wholeRow)
								{
									grid.Refresh();
								}
								else
								{
									grid.RefreshCol();
								}
							}
						}
					}
				}
				else
				{
					// Outside the data area, or with no drag, the target is cleared so
					// OwnerDrawCell draws no indicator on the next paint.
					DragToRow = -1;
				}
			}
		}
		/// <summary>
		/// Keeps scrolling only while the left button is physically held, and stops the timer as
		/// soon as it is released.
		/// </summary>
		private void ScrollTimer_Tick(object sender, System.EventArgs e)
		{
			if (Control.MouseButtons == MouseButtons.Left)
			{
				if (ScrollTimer.Tag is object[])
				{
					// The Tag holds the grid and the row delta stored by MouseMove.
					ZendeLiaGrid grid = (ZendeLiaGrid)((object[])ScrollTimer.Tag)[0];
					grid.ScrollGrid(0, (int)((object[])ScrollTimer.Tag)[1]);
					grid.Refresh();
				}
			}
			else
			{
				ScrollTimer.Stop();
			}
		}
    }
}
