/*
 * Describes grid columns as ColumnProperties records and builds ordered ColumnPropertiesList views
 * of a C1 TrueDBGrid, along with the event-argument classes the grid raises. A column can be
 * created from a comma-separated text line, and ToString writes the same layout back, so
 * configuration strings round-trip. ColumnPropertiesList starts from the grid's ZendeLia_Columns
 * strings and reorders them by the grid's first split. Depending on the list type, it also picks
 * up the grid's widths, visibility and BindingSource sort. Most of the event-argument classes hold
 * values set at construction; the public fields are left for handlers to change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Holds one column's settings in the layout "Field, Width, Sort, Primary, Hidden, AddEditable,
	/// AddButton". A DisplayWidth of -1 given to either constructor is replaced by a width from the
	/// resource key "grd_Width_" + DataField, or by 100 when that lookup does not parse.
	/// </summary>
	public class ColumnProperties
	{
		public string DataField;
		/// <summary>
		/// Stays 100 when the text constructor gets only a field name, for example "Name".
		/// </summary>
		public int DisplayWidth = 100;
		public int SortOrder;
		public bool Primary;
		public bool Hidden;
		public bool AddEditable;
		public bool AddButton;
		// Do not initialize any other fields

		public ColumnProperties(string s)
		{
			// Parses a string of comma-separated values.  At a minimum, a column name must
			// be given. Subsequent properties may be omitted but this should be your last choice
			// because they must be given in the proper order.

			if (!string.IsNullOrEmpty(s))
			{
				// Extra parts beyond the seventh are ignored, and fewer parts leave the remaining
				// fields at their initial values.
				string[] Parts = s.Split(',');

				for (int i = 0; i < Parts.LongCount(); i++)
				{
					switch (i)
					{
					// DataField
					case 0:
						DataField = Parts[0].Trim();
						break;
					// DisplayWidth
					case 1:
						// A part that does not parse sets the field to 0 or false, because
						// TryParse writes its out value on failure. For example, "Name, abc" gives
						// DisplayWidth 0, not 100.
						int.TryParse(Parts[1].Trim(), out DisplayWidth);
						break;
					// SortOrder
					case 2:
						int.TryParse(Parts[2].Trim(), out SortOrder);
						break;
					// Primary
					case 3:
						bool.TryParse(Parts[3].Trim(), out Primary);
						break;
					// Hidden
					case 4:
						bool.TryParse(Parts[4].Trim(), out Hidden);
						break;
					// AddEditable
					case 5:
						bool.TryParse(Parts[5].Trim(), out AddEditable);
						break;
					// AddButton
					case 6:
						bool.TryParse(Parts[6].Trim(), out AddButton);
						break;
					}
				}
			}

			// Only a null name is rejected, which happens when s is null or empty. A blank name
			// such as " , 50" trims to "" and passes.
			if (DataField == null)
			{
				throw new NoNullAllowedException("DataField cannot be null or empty");
			}

			// If DisplayWidth is -1, use Resources, if possible; otherwise, use 100
			if (DisplayWidth == -1)
			{
				// For example, "Name, -1" with resource grd_Width_Name = "80" ends with
				// DisplayWidth 80.
				if (!int.TryParse(PrivateResources.GetString("grd_Width_" + DataField), out DisplayWidth))
				{
					DisplayWidth = 100;
				}
			}
		}

		public ColumnProperties(string DataField, int DisplayWidth, int SortOrder, bool Primary, bool Hidden, bool AddEditable, bool AddButton)
		{
			if (DataField == null)
			{
				throw new NoNullAllowedException("DataField cannot be null or empty");
			}

			this.DataField = DataField;
			this.DisplayWidth = DisplayWidth;
			this.SortOrder = SortOrder;
			this.Primary = Primary;
			this.Hidden = Hidden;
			this.AddEditable = AddEditable;
			this.AddButton = AddButton;

			// If DisplayWidth is -1, use Resources, if possible; otherwise, use 100
			if (this.DisplayWidth == -1)
			{
				if (!int.TryParse(PrivateResources.GetString("grd_Width_" + DataField), out this.DisplayWidth))
				{
					this.DisplayWidth = 100;
				}
			}
		}

		public override string ToString()
		{
			string sDisplayWidth = DisplayWidth.ToString();

			int i = 0;
			// Writes -1 when the width equals the resource width, so the resource stays in charge
			// when the string is parsed again. For example, width 80 against resource "80" gives
			// "Name, -1, 0, False, False, False, False".
			if (!string.IsNullOrEmpty(PrivateResources.GetString("grd_Width_" + DataField)) && int.TryParse(PrivateResources.GetString("grd_Width_" + DataField), out i) && DisplayWidth == i)
			{
				sDisplayWidth = "-1";
			}

			return string.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}",
				DataField, sDisplayWidth, SortOrder.ToString(), Primary.ToString(), Hidden.ToString(), AddEditable.ToString(), AddButton.ToString());
		}
	}

	/// <summary>
	/// Each constructor fills the list once, according to ColumnPropertiesListType. Default parses
	/// every configured column. MultiEdit and Current start from a Default list and then reorder it
	/// against the grid's first split.
	/// </summary>
	public class ColumnPropertiesList: List<ColumnProperties>
	{
		// StringDescriptionOfProperties: Contains order of properties
		public string Description
		{
			get
			{
				return "Field, Width, Sort, Primary, Hidden, AddEditable, AddButton";
			}
		}

		// Constructors
		public ColumnPropertiesList(ZendeLiaGrid grid, ColumnPropertiesListType Type)
		{
			// None leaves the list empty.
			if (Type == ColumnPropertiesListType.None)
			{
				return;
			}

			if (Type == ColumnPropertiesListType.Default)
			{
				// Create a List of all possible columns
				List<ColumnProperties> blah = new List<ColumnProperties>();
				// Primary columns come first and non-primary ones follow; within each group, Where
				// keeps the order of ZendeLia_Columns.
				foreach (string StringDescription in grid.ZendeLia_Columns)
				{
					blah.Add(new ColumnProperties(StringDescription));
				}

				// Add Primary ones
				AddRange(blah.Where(item => item.Primary));

				// Add non-Primary ones
				AddRange(blah.Where(item => !item.Primary));

				// Data table columns without a configuration string are added with defaults, but
				// only when the first split has a display column for them. Name matching is
				// case-insensitive, so "ID" and "id" count as the same column.
				if (grid.DataSource is BindingSource && ((BindingSource)grid.DataSource).DataSource is DataTable)
				{
					foreach (DataColumn col in ((DataTable)((BindingSource)grid.DataSource).DataSource).Columns)
					{
						if (this.Any(i => string.Equals(i.DataField, col.ColumnName, StringComparison.OrdinalIgnoreCase)) == false)
						{
							if (grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(col.ColumnName) != null)
							{
								Add(new ColumnProperties(col.ColumnName));
							}
						}
					}
				}
			}
			else if (Type == ColumnPropertiesListType.MultiEdit)
			{
				// Create a List of the hidden fields
				List<ColumnProperties> AssumedHiddenColumns = new List<ColumnProperties>();
				// The order is primary columns, then visible non-primary columns in grid display
				// order, then non-visible ones sorted by display column name.
				List<ColumnProperties> NewColumns = new ColumnPropertiesList(grid, ColumnPropertiesListType.Default);

				// Add Primary ones
				AddRange(NewColumns.Where(item => item.Primary));

				// Loop through the columns rather than this so the display will be in the order the columns are set up
				foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn gridDC in grid.Splits[0].DisplayColumns)
				{
					ColumnProperties cp = NewColumns.Find(item => string.Equals(gridDC.DataColumn.DataField, item.DataField, StringComparison.OrdinalIgnoreCase));
					if (!cp.Primary)
					{
						if (gridDC.Visible)
						{
							Add(cp);
						}
						else
						{
							AssumedHiddenColumns.Add(cp);
						}
					}
				}

				// Sort the Assumed hidden columns
				AssumedHiddenColumns.Sort(new ColumnPropertiesComparer(grid));

				// Add the hidden columns
				foreach (ColumnProperties item in AssumedHiddenColumns)
				{
					Add(item);
				}
			}
			else
			{
				if (Type == ColumnPropertiesListType.Editable)
				{
					// Editable is widened here, so the flag tests below see Current, Primary and
					// Hidden together with Editable.
					Type |= ColumnPropertiesListType.Current | ColumnPropertiesListType.Primary | ColumnPropertiesListType.Hidden;
				}

				// The list ends as Primary > Visible > Unloaded > Hidden. Widths come from the
				// grid's display columns, not from the configuration.
				if ((Type & ColumnPropertiesListType.Current) == ColumnPropertiesListType.Current)
				{
					// Create a temporary list of New columns
					List<ColumnProperties> NewColumns = new ColumnPropertiesList(grid, ColumnPropertiesListType.Default);
					// Create a List of the Primary columns to add in order at the end
					List<ColumnProperties> PrimaryColumns = new List<ColumnProperties>();
					// This will be the order and width and properties we are going to use to connect the Splits to the DataTable
					List<ColumnProperties> VisibleColumns = new List<ColumnProperties>();
					// Since the order we will end up with is: Primary>Visible>Unloaded>Hidden
					List<ColumnProperties> HiddenColumns = new List<ColumnProperties>();
					List<ColumnProperties> UnloadedColumns = new List<ColumnProperties>();

					if ((Type & ColumnPropertiesListType.Primary) == ColumnPropertiesListType.Primary)
					{
						// Add Primary ones
						foreach (ColumnProperties item in NewColumns.Where(item => item.Primary))
						{
							var gridDC = grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(item.DataField);
							if (gridDC != null)
							{
								PrimaryColumns.Add(new ColumnProperties(gridDC.DataColumn.DataField, gridDC.Width, item.SortOrder, item.Primary, item.Hidden, item.AddEditable, item.AddButton));
							}
						}
					}

					// Loop through the columns
					foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn gridDC in grid.Splits[0].DisplayColumns)
					{
						ColumnProperties cp = NewColumns.Find(i => i.DataField.Equals(gridDC.DataColumn.DataField));
						if (cp != null)
						{
							// Without the Primary flag, primary columns are not collected
							// separately; they are sorted into the groups below like any other
							// column.
							if ((Type & ColumnPropertiesListType.Primary) != ColumnPropertiesListType.Primary || cp.Primary == false)
							{
								// In Editable mode, the grid's current visibility alone decides
								// the group, and it overwrites the Hidden flag of the new entry.
								if ((Type & ColumnPropertiesListType.Editable) == ColumnPropertiesListType.Editable)
								{
									if (gridDC.Visible)
									{
										VisibleColumns.Add(new ColumnProperties(gridDC.DataColumn.DataField, gridDC.Width, cp.SortOrder, cp.Primary, false, cp.AddEditable, cp.AddButton));
									}
									else
									{
										HiddenColumns.Add(new ColumnProperties(gridDC.DataColumn.DataField, gridDC.Width, cp.SortOrder, cp.Primary, true, cp.AddEditable, cp.AddButton));
									}
								}
								else if (cp.Hidden)
								{
									// Without the Hidden flag, columns configured as hidden are
									// dropped from the list entirely.
									if ((Type & ColumnPropertiesListType.Hidden) == ColumnPropertiesListType.Hidden)
									{
										HiddenColumns.Add(new ColumnProperties(gridDC.DataColumn.DataField, gridDC.Width, cp.SortOrder, cp.Primary, cp.Hidden, cp.AddEditable, cp.AddButton));
									}
								}
								else if (gridDC.Visible)
								{
									VisibleColumns.Add(new ColumnProperties(gridDC.DataColumn.DataField, gridDC.Width, cp.SortOrder, cp.Primary, cp.Hidden, cp.AddEditable, cp.AddButton));
								}
								else
								{
									// Configured as shown but currently invisible in the grid.
									UnloadedColumns.Add(new ColumnProperties(gridDC.DataColumn.DataField, gridDC.Width, cp.SortOrder, cp.Primary, cp.Hidden, cp.AddEditable, cp.AddButton));
								}
							}
						}
					}

					// Sort the Unloaded columns
					UnloadedColumns.Sort(new ColumnPropertiesComparer(grid));

					// Sort the Hidden columns
					HiddenColumns.Sort(new ColumnPropertiesComparer(grid));

					// Add the primary columns
					if ((Type & ColumnPropertiesListType.Primary) == ColumnPropertiesListType.Primary)
					{
						foreach (ColumnProperties item in PrimaryColumns)
						{
							Add(item);
						}
					}

					// Add the visible columns
					foreach (ColumnProperties item in VisibleColumns)
					{
						Add(item);
					}

					// Add the Unloaded columns
					foreach (ColumnProperties item in UnloadedColumns)
					{
						Add(item);
					}

					// Add the hidden columns
					if ((Type & ColumnPropertiesListType.Hidden) == ColumnPropertiesListType.Hidden)
					{
						foreach (ColumnProperties item in HiddenColumns)
						{
							Add(item);
						}
					}

					// Nullify SortOrder so the next part works properly
					foreach (ColumnProperties item in this)
					{
						// Configured sort values are discarded so that only the BindingSource sort
						// decides SortOrder.
						item.SortOrder = 0;
					}

					// Set the SortOrder
					if (!string.IsNullOrEmpty(((BindingSource)grid.DataSource).Sort))
					{
						// Entries are like "Name" or "Date DESC". Parsing stops once the index
						// reaches ZendeLia_SortDepth, so a depth of 1 keeps only the first entry.
						string[] SortArray = ((BindingSource)grid.DataSource).Sort.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
						for (int i = 0; i < SortArray.Length; i++)
						{
							// Don't exceed the maximum allowed sort depth
							if (i == grid.ZendeLia_SortDepth)
							{
								break;
							}

							string ColName = SortArray[i].Trim();
							// The check is case-insensitive, and " DESC" plus its surrounding
							// spaces is stripped from the name.
							bool Ascending = !ColName.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase);

							if (!Ascending)
							{
								ColName = ColName.Remove(ColName.Length - " DESC".Length).Trim();
							}

							ColumnProperties C = Find(item => string.Equals(item.DataField, ColName, StringComparison.OrdinalIgnoreCase));
							if (C != null)
							{
								// Encodes the 1-based position together with the direction. For a
								// sort of "Name, Date DESC", Name gets 1 and Date gets -2.
								C.SortOrder = Ascending ? (i + 1) : (-1 - i);
							}
						}
					}
				}
			}
		}

		// ToString Override, useful because a Generic List<> ToString is pretty useless
		public override string ToString()
		{
			// Returns null for an empty list; otherwise it returns one ColumnProperties line per
			// item, each followed by a newline.
			string ReturnString = null;

			foreach (ColumnProperties cp in this)
				ReturnString += cp.ToString() + System.Environment.NewLine;

			return ReturnString;
		}
		/// <summary>
		/// Orders entries case-insensitively by the Name of their display column in the grid's
		/// first split, not by their position in the grid.
		/// </summary>
		private class ColumnPropertiesComparer : IComparer<ColumnProperties>
		{
			// ColumnPropertiesComparer : IComparer for ColumnProperties
			private ZendeLiaGrid _grid;

			public ColumnPropertiesComparer(ZendeLiaGrid grid)
			{
				_grid = grid;
			}
			int IComparer<ColumnProperties>.Compare(ColumnProperties x, ColumnProperties y)
			{
				C1.Win.C1TrueDBGrid.C1DisplayColumn c1 = _grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(x.DataField);
				C1.Win.C1TrueDBGrid.C1DisplayColumn c2 = _grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(y.DataField);

				return new CaseInsensitiveComparer().Compare(c1.Name, c2.Name);
			}
		}
	}

	/// <summary>
	/// Can be built from explicit values or copied from a C1 ColEventArgs. ColIndex is -1 only if a
	/// caller passes -1.
	/// </summary>
	public class ZendeLia_ColEventArgs : EventArgs
	{
		private int _ColIndex = -1;
		private C1.Win.C1TrueDBGrid.C1DisplayColumn _Column;
		public int ColIndex
		{
			get { return _ColIndex; }
		}
		public C1.Win.C1TrueDBGrid.C1DisplayColumn Column
		{
			get { return _Column; }
		}

		public ZendeLia_ColEventArgs(int ColIndex, C1.Win.C1TrueDBGrid.C1DisplayColumn Column)
		{
			_ColIndex = ColIndex;
			_Column = Column;
		}
		public ZendeLia_ColEventArgs(C1.Win.C1TrueDBGrid.ColEventArgs e)
		{
			_ColIndex = e.ColIndex;
			_Column = e.Column;
		}
	}

	public class SelectionEventArgs : EventArgs
	{
		private ArrayList _SelectedRows;
		public ArrayList SelectedRows
		{
			get { return _SelectedRows; }
		}
		public bool IsSingleCurrentSelectedRow;
		/// <summary>
		/// Starts true; a handler can set it to false to answer the event.
		/// </summary>
		public bool Response = true;

		/// <summary>
		/// The rows are copied into a new ArrayList, so a handler adding or removing entries does
		/// not change the caller's list; the row objects themselves are shared.
		/// </summary>
		public SelectionEventArgs(ArrayList SelectedRows, bool IsCurrent)
		{
			// Pass the rows to the event just so it's handy there too, if need be
			_SelectedRows = new ArrayList(SelectedRows);
			IsSingleCurrentSelectedRow = IsCurrent;
		}
	}

	public class BeforeReselectEventArgs : EventArgs
	{
		private ArrayList _SelectedRows;
		public ArrayList SelectedRows
		{
			get { return _SelectedRows; }
		}
		public bool Deleting;

		/// <summary>
		/// Copies the list like SelectionEventArgs; Deleting stays writable for handlers.
		/// </summary>
		public BeforeReselectEventArgs(ArrayList SelectedRows, bool Deleting)
		{
			// Pass the rows to the event just so it's handy there too
			_SelectedRows = new ArrayList(SelectedRows);
			this.Deleting = Deleting;
		}
	}

	public class RefreshEventArgs : EventArgs
	{
		public object Argument;

		public RefreshEventArgs(object Argument)
		{
			this.Argument = Argument;
		}
	}

	public class RowEventArgs : EventArgs
	{
		private bool _Save;
		private bool _MakeEmpty;
		private bool _IsAddSimilar;
		private bool _ShowError;
		public DataRow Row;
		public bool Success;
		public bool Save
		{
			get { return _Save; }
		}
		public bool MakeEmpty
		{
			get { return _MakeEmpty; }
		}
		public bool IsAddSimilar
		{
			get { return _IsAddSimilar; }
		}
		public bool ShowError
		{
			get { return _ShowError; }
		}

		/// <summary>
		/// Save, MakeEmpty, ShowError and IsAddSimilar are fixed at construction, while Row and
		/// Success stay writable for handlers.
		/// </summary>
		public RowEventArgs(DataRow Row, bool Save, bool MakeEmpty, bool ShowError, bool IsAddSimilar)
		{
			this.Row = Row;
			_Save = Save;
			_MakeEmpty = MakeEmpty;
			_ShowError = ShowError;
			_IsAddSimilar = IsAddSimilar;
		}
	}

	/// <summary>
	/// Col and Row are fixed at construction. The public fields below start as false or null, and a
	/// handler fills them to describe that cell.
	/// </summary>
	public class FetchCellPropertiesEventArgs : EventArgs
	{
		private int _Col = -1;
		private int _Row = -1;
		public int Col
		{
			get { return _Col; }
		}
		public int Row
		{
			get { return _Row; }
		}
		public bool Locked;
		public bool TextLocked;
		public bool RowLocked;
		public bool UnlockedInMultiEdit;
		public bool RowUnselectable;
		public ToolStripMenuItem[] CellMenu;
		public bool Italicized;
		public bool Errored;
		public bool IncludeButton;
		public string ReplacementLabel;

		public FetchCellPropertiesEventArgs(int Col, int Row)
		{
			_Col = Col;
			_Row = Row;
		}
	}
	public class SelectionEditEventArgs : QuestionEventArgs
	{
		private MultiEdit.Mode _Mode;
		public MultiEdit.Mode Mode
		{
			get { return _Mode; }
		}

		/// <summary>
		/// Response is inherited from QuestionEventArgs and is set here; Mode is read-only.
		/// </summary>
		public SelectionEditEventArgs(MultiEdit.Mode Mode, bool Response)
		{
			this._Mode = Mode;
			this.Response = Response;
		}
	}
}
