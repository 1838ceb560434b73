/*
 * Shows a list of object arrays in an editable grid dialog and writes the edits back into the same
 * list when OK is clicked. A caller fills Columns and GridData and then shows the form. Load
 * configures the grid columns from Columns, and Shown copies GridData into the grid before fitting
 * the form's size and position to the content. Grid column n shows element n of each record array.
 * Each loaded row keeps its source array as UserData, so SaveData can update that array in place
 * or build a new array for an added row. Editable DateTime columns get a cell button that opens a
 * calendar picker.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZendeLia;

#endregion

namespace CyvaRix
{

	/// <summary>
	/// Columns must be set before Load and GridData before Shown, because each is read only once
	/// there; later changes do not reach the grid.
	/// </summary>
	public class frmReportGrid : ZendeLia.ZendeLiaForm
	{

		#region Class

		/// <summary>
		/// Settings for one grid column; ColumnID is used directly as the grid column index, not as
		/// a position in Columns.
		/// </summary>
		public class GridColumn
		{
			/// <summary>
			/// Stays -1 only if never set; every constructor below assigns it.
			/// </summary>
			private int _ColumnID = -1;
			public int ColumnID
			{
				get { return _ColumnID; }
				set { _ColumnID = value; }
			}
			/// <summary>
			/// DateTime here makes LoadColumns apply the date format and, for editable columns, the
			/// calendar button.
			/// </summary>
			private System.Type _DataType = typeof(string);
			public System.Type DataType
			{
				get { return _DataType; }
				set { _DataType = value; }
			}
			private bool _Readonly = false;
			public bool Readonly
			{
				get { return _Readonly; }
				set { _Readonly = value; }
			}
			private string _Header = string.Empty;
			public string Header
			{
				get { return _Header; }
				set { _Header = value; }
			}

			public GridColumn(int columnID)
			{
				_ColumnID = columnID;
			}
			public GridColumn(int columnID, string header)
			{
				_ColumnID = columnID;
				_Header = header;
			}
			public GridColumn(int columnID, bool readOnly)
			{
				_ColumnID = columnID;
				this.Readonly = readOnly;
			}
			public GridColumn(int columnID, System.Type dataType)
			{
				_ColumnID = columnID;
				this.DataType = dataType;
			}
			public GridColumn(int columnID, bool readOnly, string header)
			{
				_ColumnID = columnID;
				this.Readonly = readOnly;
				this.Header = header;
			}
			public GridColumn(int columnID, bool readOnly, System.Type dataType)
			{
				_ColumnID = columnID;
				this.Readonly = readOnly;
				this.DataType = dataType;
			}
			public GridColumn(int columnID, string header, System.Type dataType)
			{
				_ColumnID = columnID;
				this.Header = header;
				this.DataType = dataType;
			}
			public GridColumn(int columnID, bool readOnly, string header, System.Type dataType)
			{
				_ColumnID = columnID;
				this.Readonly = readOnly;
				this.Header = header;
				this.DataType = dataType;
			}

		} //GridColumn

		#endregion

		#region Data Transfer

		/// <summary>
		/// The number of entries sets the grid's column count and default width; each entry's
		/// ColumnID, not its position, picks the grid column it configures.
		/// </summary>
		private List<GridColumn> _Columns = new List<GridColumn>();
		public List<GridColumn> Columns
		{
			get { return _Columns; }
			set { _Columns = value; }
		}

		/// <summary>
		/// Each array is one record, with element 0 going to grid column 0 and element n to grid
		/// column n. SaveData refills this same list instance, and records loaded from it are
		/// edited in place.
		/// </summary>
		private List<object[]> _GridData = new List<object[]>();
		public List<object[]> GridData
		{
			get { return _GridData; }
			set { _GridData = value; }
		}

		/// <summary>
		/// Governs adding and deleting rows in the grid, the extra trailing row LoadData adds, and
		/// whether SaveData skips the last grid row.
		/// </summary>
		private bool _AllowNewRows = true;
		public bool AllowNewRows
		{
			get { return _AllowNewRows; }
			set { _AllowNewRows = value; }
		}

		public enum FormButtons
		{
			OK,
			Save
		};
		/// <summary>
		/// Only chooses the OK button's icon in Load; the button acts the same either way.
		/// </summary>
		private FormButtons _Buttons;

		public string FormTitle
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// Text shown in the top tool strip, not the window title, which is FormTitle.
		/// </summary>
		public string Caption
		{
			get { return statusBar_Main.ZendeLia_StatusText; }
			set { statusBar_Main.ZendeLia_StatusText = value; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// DialogResult becomes OK only in btnOK_Click. The CellButtonClick handler is attached
		/// here because InitializeComponent does not wire it.
		/// </summary>
		public frmReportGrid(bool allowNewRows, FormButtons formButtons)
		{
			InitializeComponent();

			this.DialogResult = System.Windows.Forms.DialogResult.None;
			this.StartPosition = this.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

			_Buttons = formButtons;
			this.AllowNewRows = allowNewRows;

			this.grid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(grid_CellButtonClick);
		}

		#endregion

		#region Form Functions

		/// <summary>
		/// Runs before Shown, so the column count and types set by LoadColumns are in place when
		/// LoadData reads them.
		/// </summary>
		private void frmReportGrid_Load(object sender, EventArgs e)
		{
			if (_Buttons == FormButtons.Save)
			{
				this.btnOK.Image = ZendeLia.ZendeLiaImaging.GetOffice2013Image16("Save");
			}
			else
			{
				this.btnOK.Image = ZendeLia.ZendeLiaImaging.GetOffice2013Image16("CheckBox");
			}
			this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			// Adding and deleting rows are both tied to AllowNewRows.
			this.grid.AllowAddNew = _AllowNewRows;
			this.grid.AllowDelete = _AllowNewRows;
			this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grid.AllowFiltering = false;
			this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
			this.grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
			this.grid.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.None;
			this.grid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Columns;
			this.grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;

			this.LoadColumns();
		}

		/// <summary>
		/// Data is loaded before sizing because SetFormWidth and SetFormLocation measure the
		/// displayed columns and rows.
		/// </summary>
		private void frmReportGrid_Shown(object sender, EventArgs e)
		{
			if (this.GridData.Count >= 0)
			{
				LoadData();
			}

			this.SetFormWidth();
			this.SetFormLocation();
		}

		#endregion

		#region C1 Grid Functions

		/// <summary>
		/// Default column width falls as the count grows: 0 to 2 columns give 200, 3 or 4 give 150,
		/// and 5 or more give 100. The grid gets one more column than Columns, with grid column 0
		/// holding record element 0. Any exception ends the loop quietly and leaves the remaining
		/// columns at their defaults.
		/// </summary>
		private void LoadColumns()
		{
			try
			{
				this.grid.Cols.DefaultSize = this.Columns.Count >= 3
					? this.Columns.Count >= 5
						? 100
						: 150
					: 200;
				this.grid.Cols.Count = this.Columns.Count + 1;

				if (this.Columns.Count > 0)
				{
					for (int columnCount = 0; columnCount < this.Columns.Count; columnCount++)
					{
						int columnID = this.Columns[columnCount].ColumnID;
						this.grid.Cols[columnID].Caption = this.Columns[columnCount].Header;
						if (this.Columns[columnCount].Readonly)
						{
							this.grid.Cols[columnID].AllowEditing = false;
						}
						else
						{
							this.grid.Cols[columnID].AllowEditing = true;
						}

						this.grid.Cols[columnID].DataType = this.Columns[columnCount].DataType;

						if (this.Columns[columnCount].DataType == typeof(DateTime))
						{
							this.grid.Cols[columnID].Format = userVars.dateTimeFormat;
							if (this.grid.Cols[columnID].AllowEditing)
							{
								// A ComboList of "..." makes the grid draw an ellipsis button in
								// the cell, which raises CellButtonClick.
								this.grid.Cols[columnID].ComboList = "...";
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Row 0 is the header, so record i goes to grid row i + 1. For example, 3 records with
		/// AllowNewRows give 3 + 1 = 4 rows, then one more for a total of 5. The column count is
		/// cut to the first record's length when that length is shorter.
		/// </summary>
		private void LoadData()
		{
			this.grid.Rows.Count = this._GridData.Count + 1;

			if (this.AllowNewRows && this._GridData.Count > 0)
			{
				this.grid.Rows.Count = this.grid.Rows.Count + 1;
			}

			for (int row = 0; row < this._GridData.Count; row++)
			{
				// Keeps the source array on the row so SaveData can write the edits back into it.
				this.grid.Rows[row + 1].UserData = this._GridData[row];
				if (this._GridData[0].Length < this.grid.Cols.Count)
				{
					this.grid.Cols.Count = this._GridData[0].Length;
				}

				// Each pass copies element cCount + 1, and the first pass also copies element 0.
				// With 2 columns, that means elements 0, 1 and 2 are copied.
				for (int cCount = 0; cCount < this._Columns.Count; cCount++)
				{
					if (cCount == 0)
					{
						if (this.grid.Cols[cCount].DataType == typeof(DateTime))
						{
							// DateTime.MinValue is treated as no date and shown as an empty cell.
							if ((DateTime)this._GridData[row][cCount] == DateTime.MinValue)
							{
								this.grid[row + 1, cCount] = null;
							}
							else
							{
								this.grid[row + 1, cCount] = this._GridData[row][cCount];
							}
						}
						else
						{
							this.grid[row + 1, cCount] = this._GridData[row][cCount];
						}
					}

					// An index past the end of the record or grid, or a value that does not cast,
					// is skipped for that cell only.
					try
					{
						if (this.grid.Cols[cCount + 1].DataType == typeof(DateTime))
						{
							if ((DateTime)this._GridData[row][cCount + 1] == DateTime.MinValue)
							{
								this.grid[row + 1, cCount + 1] = null;
							}
							else
							{
								this.grid[row + 1, cCount + 1] = this._GridData[row][cCount + 1];
							}
						}
						else
						{
							this.grid[row + 1, cCount + 1] = this._GridData[row][cCount + 1];
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds GridData from the rows now in the grid, so deleted rows drop out and records
		/// take their on-screen order.
		/// </summary>
		private void SaveData()
		{
			// Starts after the header row and skips the last grid row when rows may be added.
			// Grid rows without a loaded record are appended as new rows.
			List<object[]> savedRows = new List<object[]>();
			// For example, 5 grid rows with AllowNewRows visit rows 1 to 3.
			for (int row = 1; row < this.grid.Rows.Count - (this._AllowNewRows ? 1 : 0); row++)
			{
				object[] existingRow = this.grid.Rows[row].UserData as object[];
				if (existingRow == null)
				{
					//add
					object[] newRow = new object[this.grid.Cols.Count];
					for (int cCount = 0; cCount < this.grid.Cols.Count; cCount++)
					{
						try
						{
							if (cCount == 0)
							{
								// Element 0 of an added record is its grid row number.
								newRow[cCount] = row;
							}
							else
							{
								newRow[cCount] = this.grid[row, cCount];
							}
						}
						catch
						{
						}
					}
					savedRows.Add(newRow);
				}
				else
				{
					// Only elements 1 to Columns.Count are overwritten; element 0 and any further
					// elements keep their loaded values.
					for (int cCount = 0; cCount < this._Columns.Count; cCount++)
					{
						try
						{
							existingRow[cCount + 1] = this.grid[row, cCount + 1];
						}
						catch
						{
						}
					}
					savedRows.Add(existingRow);
				}
			}
			// Clears and refills rather than assigning a new list, so a caller holding the
			// GridData reference sees the result.
			this._GridData.Clear();
			this._GridData.AddRange(savedRows);
		}

		/// <summary>
		/// Width is the form's non-grid width plus every column's displayed width plus the vertical
		/// scroll bar width, capped at the current screen's working width. For example, 16 of
		/// non-grid width plus columns totalling 500 plus a 17 scroll bar gives 533.
		/// </summary>
		private void SetFormWidth()
		{
			try
			{
				int FormWidthEx = this.Width - this.grid.Width;

				for (int columnCount = 0; columnCount < this.grid.Cols.Count; columnCount++)
				{
					FormWidthEx = FormWidthEx + this.grid.Cols[columnCount].WidthDisplay;
				}
				if (System.Windows.Forms.SystemInformation.VerticalScrollBarWidth > 0)
				{
					FormWidthEx = FormWidthEx + System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
				}

				System.Windows.Forms.Screen _CurrentScreen = System.Windows.Forms.Screen.FromControl(this);

				this.Width = FormWidthEx > _CurrentScreen.WorkingArea.Width
					 ? _CurrentScreen.WorkingArea.Width
					 : FormWidthEx;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Computes the height the same way from the displayed row heights and the horizontal
		/// scroll bar, then moves the form to fit within the current screen's working area.
		/// </summary>
		private void SetFormLocation()
		{
			int FormHeightEx = this.Height - this.grid.Height;

			for (int rowCount = 0; rowCount < this.grid.Rows.Count; rowCount++)
			{
				FormHeightEx = FormHeightEx + this.grid.Rows[rowCount].HeightDisplay;
			}
			if (System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight > 0)
			{
				FormHeightEx = FormHeightEx + System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
			}

			// Height is applied only when it lies strictly between 200 and the primary screen's
			// working height; otherwise the current height stays.
			if (FormHeightEx < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height && FormHeightEx > 200)
			{
				this.Height = FormHeightEx;
			}

			try
			{
				System.Windows.Forms.Screen CurrentScreen = System.Windows.Forms.Screen.FromControl(this);

				int startWidth = CurrentScreen.WorkingArea.Location.X;
				int startHeight = CurrentScreen.WorkingArea.Location.Y;
				int maxHeight = CurrentScreen.WorkingArea.Height;
				int maxWidth = CurrentScreen.WorkingArea.Width;
				// For example, with a working height of 1000 and a form of 600, 400 is available.
				// A top offset of 700 exceeds that and becomes 700 - 400 = 300, while an offset of
				// 100 centres the form at 200. A form taller than the area is pinned to its top.
				if (this.Height <= maxHeight)
				{
					int availableHeight = maxHeight - this.Height;
					if ((this.Location.Y - startHeight) > availableHeight)
					{
						int startHeightEx = this.Location.Y - startHeight - availableHeight;
						if (startHeightEx >= 0)
						{
							this.Location = new Point(this.Location.X, startHeightEx + startHeight);
						}
						else
						{
							this.Location = new Point(this.Location.X, startHeight);
						}

					}
					else
					{
						int tempHeight = availableHeight / 2;
						this.Location = new Point(this.Location.X, tempHeight + startHeight);
					}
				}
				else
				{
					this.Location = new Point(this.Location.X, startHeight);
				}

				// The same rule applies horizontally, using the working area's left edge and
				// width.
				if (this.Width <= maxWidth)
				{
					int availableWidth = maxWidth - this.Width;
					if ((this.Location.X - startWidth) > availableWidth)
					{
						int startWidthEx = this.Location.X - startWidth - availableWidth;
						if (startWidthEx >= 0)
						{
							this.Location = new Point(startWidthEx + startWidth, this.Location.Y);
						}
						else
						{
							this.Location = new Point(startWidth, this.Location.Y);
						}
					}
					else
					{
						int tempWidth = availableWidth / 2;
						this.Location = new Point(tempWidth + startWidth, this.Location.Y);
					}
				}
				else
				{
					this.Location = new Point(startWidth, this.Location.Y);
				}
			}
			catch
			{
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised by the ellipsis button that LoadColumns puts on editable DateTime columns.
		/// </summary>
		private void grid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			using (ZendeLia.Calendar cCalendar = new ZendeLia.Calendar())
			{
				cCalendar.Type = ZendeLia.Calendar.DateType.DateOrDateTime;
				cCalendar.DateTime = DateTime.Now;

				// Starts the picker from the cell's date when the cell holds a DateTime, and from
				// the current time otherwise.
				object cDate = this.grid[e.Row, e.Col];
				if (cDate != null && cDate is DateTime)
				{
					cCalendar.DateTime = (DateTime)cDate;
				}

				if (cCalendar.ShowDialog() == DialogResult.OK)
				{
					DateTime cNewDate = cCalendar.DateTime;
					// Writes the text from DateTimeEx.ToStringForceHourly into the cell, not the
					// DateTime value itself.
					this.grid[e.Row, e.Col] = ZendeLia.DateTimeEx.ToStringForceHourly(cNewDate);
				}
			}
		}

		/// <summary>
		/// Setting DialogResult first still lets SaveData finish, since a modal form closes only
		/// after this handler returns.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SaveData();
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the tool strip with its right-aligned OK button on top and the grid filling the
		/// rest. The grid starts with only its header row, and the Load and Shown handlers hooked
		/// here drive column setup and data loading.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager
			(typeof(frmReportGrid));
			this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
			this.btnOK = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.statusBar_Main.SuspendLayout();
			this.SuspendLayout();
			this.grid.ColumnInfo = "1,1,0,0,0,95,Columns:";
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.grid.Location = new System.Drawing.Point(0, 53);
			this.grid.Name = "grid";
			this.grid.NewRowWatermark = "[New Row]";
			this.grid.Rows.Count = 1;
			this.grid.Rows.DefaultSize = 19;
			this.grid.ShowCursor = true;
			this.grid.Size = new System.Drawing.Size(384, 109);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 1;
			this.statusBar_Main.ZendeLia_IsStatus = true;
			this.statusBar_Main.ZendeLia_StatusText = "Title";
			this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
			this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.statusBar_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
			this.btnOK
			});
			this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
			this.statusBar_Main.Name = "statusBar_Main";
			this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
			this.statusBar_Main.Size = new System.Drawing.Size(384, 53);
			this.statusBar_Main.Stretch = true;
			this.statusBar_Main.TabIndex = 2;
			this.btnOK.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOK.Image = (System.Drawing.Image)resources.GetObject("btnOK.Image");
			this.btnOK.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(23, 20);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 162);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.statusBar_Main);
			this.Name = "frmReportGrid";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.frmReportGrid_Load);
			this.Shown += new System.EventHandler(this.frmReportGrid_Shown);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.statusBar_Main.ResumeLayout(false);
			this.statusBar_Main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Properties
		private System.ComponentModel.IContainer components;
		private C1.Win.C1FlexGrid.C1FlexGrid grid;
		private ZendeLia.ZendeLiaToolStrip statusBar_Main;
		private System.Windows.Forms.ToolStripButton btnOK;
		#endregion

	} //frmReportGrid

} //CyvaRix
