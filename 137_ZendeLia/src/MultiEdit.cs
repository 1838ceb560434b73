/*
 * Shows one or more rows of a ZendeLiaGrid as a single editable record, so the user can change,
 * add or copy many rows at once. The constructor merges the selected rows into a one-row table
 * (tbl) and marks in bMulti each column whose values differ. It binds that table to an inverted
 * grid and picks which columns to show from the main grid's column properties. Grid and table
 * handlers keep bMulti, the error flag and itemsChanged current while the user types, pastes or
 * uses cell buttons. In add modes they enable OK only when some row built by SelectToTable passes
 * the main grid's VerifyDataRow. On closing with OK the edited values are written back into the
 * selected rows, or new rows are imported into the main grid's table, and the main grid's
 * selection is rebuilt.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using C1.Win.C1TrueDBGrid;
using System.Collections.Generic;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	/// <summary>
	/// Dialog form whose grid always holds exactly one record, row 0 of tbl, so handlers address
	/// that row directly and the grid's columns stand for the fields being edited.
	/// </summary>
	public class MultiEdit : ZendeLiaForm
	{
		/// <summary>
		/// Set by grid_MouseMove when the pointer is over a cell button and read by
		/// grid_OwnerDrawCell to draw the hot button state for mouseOverCol.
		/// </summary>
		private bool isMouseOverButton = false;
		private int mouseOverCol = 0;
		/// <summary>
		/// Rebuilt on every right click in grid_MouseDown from the four items stored in MenuItems.
		/// </summary>
		private ContextMenuStrip RightClickMenu = null;
		/// <summary>
		/// Set by Escape while an edit is active; tbl_ColumnChanged then rolls the change back and
		/// grid_AfterColEdit clears it.
		/// </summary>
		private bool cancel = false;
		//Per edit, one datarow that is blank so that no columns show as set
		private DataRow drEmpty;
		/// <summary>
		/// Tells grid_AfterColEdit not to count the finished edit, either because tbl_ColumnChanged
		/// rolled it back or because a dtSelect button fill already set the flags.
		/// </summary>
		private bool columnChangedCancel = false;
		private ColumnPropertiesList cpl;

		/// <summary>
		/// True only while the main grid's button-click handler runs from grid_Button_Click, so
		/// that handler can tell the call came from this form.
		/// </summary>
		public bool ButtonEvent = false;

		//This is a copy of every selected row that we work on appended to one row so its a bunch of datacells added together
		public DataTable tbl;

		//If this is an edit, this is whether each of the rows' values are equal, or not through the datatable, we are showing it if its not equal
		public bool[] bMulti;

		//The way this MultiEdit was called.
		public Mode mode;

		private Dictionary<string, ToolStripMenuItem> MenuItems = new Dictionary<string, ToolStripMenuItem>();
		
        //Datatable of selected rows
		public System.Data.DataTable dtSelect;

		/// <summary>
		/// DataRowView items, taken from the constructor's prev argument; in edit modes they are
		/// the rows written back on OK, and in addSimilarMode they are the source rows that get
		/// copied.
		/// </summary>
		private ArrayList prevSel = new ArrayList();

		//The grid that this form edits
		private ZendeLiaGrid main = new ZendeLiaGrid();
		private ArrayList alOrdered = new ArrayList();
		private ArrayList alSorted = new ArrayList();

		/// <summary>
		/// Raised at the end of MultiEdit_Load, after size, image and help keyword are set.
		/// </summary>
		public event EventHandler OnMultiEditInit;

        #region "Form Designer Variables"

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStripContainer toolStripContainer2;
		private System.Windows.Forms.Panel panel1;
		public C1.Win.C1TrueDBGrid.C1TrueDBGrid grid;
        public System.Windows.Forms.ToolStripButton btnOk;
        public ZendeLiaToolStrip zendeLiaToolStrip2;
        public ZendeLiaToolStrip zendeLiaToolStrip1;
        #endregion

        /// <param name="prev">List of selected rows or rows to add similar from</param>
        /// <param name="m">The Mode of this call</param>
        /// <param name="passedGrid">The ZendeLiaGrid class that the edit is called from.</param>
        public MultiEdit(ArrayList prev, Mode m, ZendeLiaGrid passedGrid)
		{
			// Designer setup must run first, because the code below uses btnOk, grid and the tool
			// strips.
			InitializeComponent();

			this.mode = m;
			this.prevSel = prev;
			// Add modes start with OK disabled; tbl_ColumnChanged and grid_Button_Click enable it
			// once a candidate row verifies.
			if (mode == Mode.addMode || mode == Mode.addSimilarMode)
			{
				btnOk.Enabled = false;
			}
			else if (mode == Mode.propertiesMode)
			{
				btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("checkbox");
				btnOk.Text = "OK";
			}

			this.RightClickMenu = new ContextMenuStrip();
			this.MenuItems.Add("Cut", new ToolStripMenuItem(SharedResources.Properties.Resources.mnu_Cut, null, new EventHandler(this.RightClick_Cut)));
			this.MenuItems.Add("Copy", new ToolStripMenuItem(SharedResources.Properties.Resources.mnu_Copy, null, new EventHandler(this.RightClick_Copy)));
			this.MenuItems.Add("Paste", new ToolStripMenuItem(SharedResources.Properties.Resources.mnu_Paste, null, new EventHandler(this.RightClick_Paste)));
			this.MenuItems.Add("Delete", new ToolStripMenuItem(SharedResources.Properties.Resources.mnu_Delete, null, new EventHandler(this.RightClick_Delete)));

			this.main = passedGrid;

			this.Text = this.main.Text;
			// The status format is looked up by a key built from the mode name, so each Mode value
			// needs its own resource entry.
			this.zendeLiaToolStrip1.ZendeLia_StatusText = string.Format(PrivateResources.GetString("frm_MultiEdit_" + this.mode.ToString() + "_Status"), this.main.Text, this.main.ZendeLia_SelectedRows.Count.ToString());
			// Reorders the main grid's display columns before any column matching takes place in
			// columnSetup.
			this.grid_init();
			// Clone copies only the schema of the main table, so tbl starts empty with the same
			// columns and ordinals, and a column index is valid in both tables.
			tbl = ((DataTable)this.main.ZendeLia_BindingSource.DataSource).Clone();
			bMulti = new bool[tbl.Columns.Count];
			// drEmpty belongs to a second clone and is never added to tbl; its values stand for
			// "not set" and are copied wherever a column has no common value.
			drEmpty = tbl.Clone().NewRow();
			// VerifyDataRow is run twice with a different second flag to prepare the blank row
			// before its values are used.
			this.main.VerifyDataRow(drEmpty, false, true, false, mode == MultiEdit.Mode.addSimilarMode);
			this.main.VerifyDataRow(drEmpty, false, false, false, mode == MultiEdit.Mode.addSimilarMode);
			drEmpty.Table.AcceptChanges();
			switch (this.mode)
			{
				case Mode.editMode:
					// Edit, add-similar and properties modes all merge the selected rows into one
					// row; only addMode starts from the blank row alone.
					this.dataTableFill();
					break;
				case Mode.addMode:
					this.tbl.Rows.Add(drEmpty.ItemArray);
					this.tbl.AcceptChanges();
					break;
				case Mode.addSimilarMode:
					this.dataTableFill();
					break;
				case Mode.propertiesMode:
					this.dataTableFill();
					break;
			}
			// When the data class forbids a facility change, the fixed facility name is written
			// before AcceptChanges, so it counts as an original value and not as a user edit.
			if (this.main.DataClass != null && !this.main.DataClass.AllowFacChange && this.tbl.Columns.Contains("FacName"))
			{
				this.tbl.Rows[0]["FacName"] = this.main.DataClass.FacName;
			}
			// Accepting here leaves row 0 Unchanged, so a later RejectChanges in tbl_ColumnChanged
			// rolls back only to these starting values.
			this.tbl.AcceptChanges();
			BindingSource bind = new BindingSource(tbl, null);
			grid.SetDataBinding(bind, null, false);
			grid.RowColChange += new RowColChangeEventHandler(grid_RowColChange);

			cpl = new ColumnPropertiesList(this.main, ColumnPropertiesListType.MultiEdit);

			gridSetup();
			columnSetup();

			// Runs after columnSetup because the FacName display column only exists in its final
			// form once columnSetup has rebuilt the split.
			if (this.main.DataClass != null && !this.main.DataClass.AllowFacChange)
			{
				C1DisplayColumn dc = grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField("FacName");
				if (dc != null)
				{
					dc.Locked = true;
					dc.Button = false;
					dc.Style.ForeColor = SystemColors.WindowText;
				}
			}
			// The table handlers are attached only after all setup writes, so filling, FacName and
			// binding do not mark itemsChanged or toggle OK.
			this.tbl.ColumnChanged += new DataColumnChangeEventHandler(this.tbl_ColumnChanged);
			this.tbl.ColumnChanging += new DataColumnChangeEventHandler(this.tbl_ColumnChanging);
			if (this.tbl.Rows.Count > 0)
			{
				main.VerifyDataRow(this.tbl.Rows[0], false, false, false, mode == MultiEdit.Mode.addSimilarMode);
			}
		}

		/// <summary>
		/// Keeps the current cell visible inside panel1: the grid is sized to its full height and
		/// does not scroll, so the panel's scroll value is stepped one pixel at a time until the
		/// cell's top and bottom fit in the panel's visible range.
		/// </summary>
		void grid_RowColChange(object sender, RowColChangeEventArgs e)
		{
			int cellBot = this.grid.CellRect(this.grid.Row, this.grid.Col).Bottom;
			int cellTop = this.grid.CellRect(this.grid.Row, this.grid.Col).Top;
			while (cellBot > panel1.Height + this.panel1.VerticalScroll.Value)
			{
				panel1.VerticalScroll.Value += 1;
			}
			while (cellTop < this.panel1.VerticalScroll.Value)
			{
				panel1.VerticalScroll.Value -= 1;
			}
		}

		private void MultiEdit_Load(object sender, EventArgs e)
		{
			this.Size = new System.Drawing.Size(520, 400);
			this.btnOk.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
			this.help.SetHelpKeyword(this, "Multi_Edit.htm");

			if (OnMultiEditInit != null) { OnMultiEditInit(this, new EventArgs()); }
		}

		/// <summary>
		/// Merges prevSel into one row: the first selected row supplies every value, and each later
		/// row is compared column by column. With three rows whose Status is A, A and B, rows one
		/// and two agree, row three differs, so bMulti for Status becomes true and the slot takes
		/// drEmpty's value. When prevSel is empty, the copy of the blank row is added as is.
		/// </summary>
		private void dataTableFill()
		{
			object[] items = (object[])drEmpty.ItemArray.Clone();
			DataTable dt = (DataTable)this.main.ZendeLia_BindingSource.DataSource;
			for (int i = 0; i < this.prevSel.Count; i++)
			{
				for (int j = 0; j < this.tbl.Columns.Count; j++)
				{
					if (i == 0)
					{
						// The value is read through the main table's own row at the view's index,
						// so it comes from the table row the view wraps.
						int index = dt.Rows.IndexOf(((DataRowView)this.prevSel[i]).Row);
						items[j] = dt.Rows[index][this.tbl.Columns[j].ColumnName].ZendeLiaClone();
						if (this.tbl.Columns[j].DataType.Equals(typeof(TypedData)))
						{
							((TypedData)items[j]).DecimalPlaces = int.MaxValue;
						}
						continue;
					}
					int cellvalue = j;
					String columnName = this.tbl.Columns[j].ColumnName;
					// When the main table has a "~" counterpart for the column, the comparison
					// uses that counterpart's value in both rows. tbl is a clone of the main
					// table, so the counterpart's index in dt also addresses it in items.
					if (dt.Columns.Contains("~" + tbl.Columns[j].ColumnName))
					{
						columnName = "~" + tbl.Columns[j].ColumnName;
						cellvalue = dt.Columns.IndexOf(columnName);
					}
					if (!items[cellvalue].IsSimilarTo(((DataRowView)this.prevSel[i]).Row[columnName]))
					{
						this.bMulti[j] = true;
						items[j] = this.drEmpty[j];
					}
				}
			}
			this.tbl.Rows.Add(items);
			this.tbl.AcceptChanges();
		}

		/// <summary>
		/// Cut is Copy followed by Delete, and it does nothing on a locked split or a locked
		/// column.
		/// </summary>
		private void RightClick_Cut(object sender, EventArgs e)
		{
			if ((!this.grid.Splits[0].Locked) &&
				(!this.grid.Splits[0].DisplayColumns[this.grid.Col].Locked))
			{
				this.RightClick_Copy(sender, e);

				this.RightClick_Delete(sender, e);
			}
		}

		private void RightClick_Copy(object sender, EventArgs e)
		{
			// Copies the displayed cell text, not the underlying value, so translated or formatted
			// columns copy what the user sees.
			ClipboardEx.SetTextThreadSafe(grid.Columns[grid.DSCol()].CellText(grid.DSRow()));
		}

		private void RightClick_Paste(object sender, EventArgs e)
		{
			if ((!this.grid.Splits[0].Locked) &&
				(!this.grid.Splits[0].DisplayColumns[this.grid.Col].Locked))
			{
				// When the clipboard has no text, the cell is cleared instead.
				if (ClipboardEx.ContainsTextThreadSafe())
				{
					this.grid[grid.DSRow(), grid.DSCol()] = ClipboardEx.GetTextThreadSafe();
					return;
				}
				this.grid[grid.DSRow(), grid.DSCol()] = String.Empty;
			}
		}

		/// <summary>
		/// Clears the current cell with a value suited to the column's type: false for Boolean, an
		/// empty string for String, and null for every other type.
		/// </summary>
		private void RightClick_Delete(object sender, EventArgs e)
		{
			if ((!this.grid.Splits[0].Locked) &&
				(!this.grid.Splits[0].DisplayColumns[this.grid.Col].Locked))
			{
				Type dataType = this.grid.Splits[0].DisplayColumns[this.grid.Col].DataColumn.DataType.UnderlyingSystemType;
				if (dataType.Equals(typeof(Boolean)))
				{
					this.grid[grid.DSRow(), grid.DSCol()] = false;
					return;
				}
				if (dataType.Equals(typeof(String)))
				{
					this.grid[grid.DSRow(), grid.DSCol()] = String.Empty;
					return;
				}
				this.grid[grid.DSRow(), grid.DSCol()] = null;
				return;
			}
		}

		//Initial general setup
		private void gridSetup()
		{
			this.grid.MarqueeStyle = MarqueeEnum.NoMarquee;
			this.grid.RecordSelectors = false;

			this.grid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
			this.grid.MouseMove += new MouseEventHandler(this.grid_MouseMove);
			this.grid.FormatText += new FormatTextEventHandler(this.grid_FormatText);
			this.grid.Error += new ErrorEventHandler(this.grid_Error);
			this.grid.BeforeColEdit += new BeforeColEditEventHandler(this.grid_BeforeColEdit);
			this.grid.AfterColEdit += new ColEventHandler(this.grid_AfterColEdit);
			this.grid.ButtonClick += new ColEventHandler(this.grid_Button_Click);
			this.grid.KeyDown += new KeyEventHandler(this.grid_KeyDown);
			this.grid.HeadClick += new ColEventHandler(this.grid_HeadClick);
			this.grid.MouseDown += new MouseEventHandler(this.grid_MouseDown);
			this.grid.MouseLeave += new EventHandler(this.grid_MouseLeave);

			this.grid.BorderStyle = BorderStyle.None;
			this.grid.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Custom;

			grid.BeforeColUpdate += new BeforeColUpdateEventHandler(grid_BeforeColUpdate);

			this.grid.Styles["Heading"].BackColor = Color.FromArgb(255, 249, 217, 159);
			this.grid.Styles["Heading"].BackColor2 = Color.FromArgb(255, 242, 196, 102);
			this.grid.Styles["Heading"].GradientMode = GradientModeEnum.VerticalCenter;
			this.grid.Styles["Group"].BackColor = Color.FromArgb(255, 190, 190, 190);
			this.grid.Styles["Group"].BackColor2 = Color.FromArgb(255, 190, 190, 190);
			this.grid.Styles["Group"].GradientMode = GradientModeEnum.VerticalCenter;
			this.grid.Styles["FilterBar"].BackColor = Color.FromArgb(255, 198, 217, 238);
		}

		//Reorder the columns to match the main grid's column order thats viewable
		private void grid_init()
		{
			ArrayList alSrc = new ArrayList();
			ContextMenuStrip cmsOrder = new ContextMenuStrip();
			cmsOrder.Items.Clear();
			foreach (C1DisplayColumn c in main.Splits[0].DisplayColumns)
			{
				ToolStripMenuItem tMenu = new ToolStripMenuItem();
				tMenu.Text = c.Name;
				tMenu.Tag = c;
				tMenu.CheckOnClick = true;
				tMenu.Checked = c.Visible;
				if (c.Visible)
				{
					cmsOrder.Items.Add(tMenu);
				}
				else
				{
					c.Width = 100;
					alSrc.Add(tMenu);
				}
			}
			// The tag stores how many visible columns lead the list.
			cmsOrder.Tag = cmsOrder.Items.Count;
			alSrc.Sort(typeof(ToolStripMenuItem));
			foreach (ToolStripMenuItem tMenu in alSrc)
			{
				cmsOrder.Items.Add(tMenu);
			}
			// Any column whose index differs from its place in the menu is removed and inserted
			// again at that place, so the main split ends in menu order.
			foreach (ToolStripMenuItem i in cmsOrder.Items)
			{
				if (this.main.Splits[0].DisplayColumns.IndexOf((C1DisplayColumn)i.Tag) != cmsOrder.Items.IndexOf(i))
				{
                    this.main.Splits[0].DisplayColumns.Remove((C1DisplayColumn)i.Tag);
                    this.main.Splits[0].DisplayColumns.Insert(cmsOrder.Items.IndexOf(i), (C1DisplayColumn)i.Tag);
				}
			}

            this.grid.ComboSelect += new ColEventHandler(grid_ComboSelect);
		}

        /// <summary>
        /// Without calling 'UpdateData', the combo selection value will remain unchanged.
        /// </summary>
        void grid_ComboSelect(object sender, ColEventArgs e)
        {
            grid.UpdateData();
        }

        //This method decides which columns to show in the grid and modifies them accordingly to match the main grid's look and properties
        private void columnSetup()
		{
			DataTable dt = this.tbl.Clone();
			dt.Rows.Add((object[])drEmpty.ItemArray.Clone());
			Form frm = new Form();
			ZendeLiaGrid tmpGrid = new ZendeLiaGrid();
			tmpGrid.BeginInit();
			frm.Controls.Add(tmpGrid);
			tmpGrid.Text = this.Text;
			tmpGrid.ZendeLia_AllowMultiSelect = false;
			tmpGrid.ZendeLia_AllowAddRows = false;
			tmpGrid.ZendeLia_AllowRemoveRows = false;
			tmpGrid.ZendeLia_ID = this.main.ZendeLia_ID;
			tmpGrid.EndInit();
			tmpGrid.ZendeLia_BindingSource.DataSource = dt;
			tmpGrid.SetDataBinding(tmpGrid.ZendeLia_BindingSource, null, false);
			tmpGrid.SelectInitialRow();
			ArrayList alDisplayColumns = new ArrayList();
			ArrayList alDisplayColumnsPrimary = new ArrayList();
			// In properties mode every column is treated as primary, so all of them are shown.
			foreach (ColumnProperties cp in this.cpl)
			{
				if (mode == Mode.propertiesMode)
				{
					cp.Primary = true;
				}
				C1DisplayColumn c1DisplayColumn1 = grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(cp.DataField);
				C1DisplayColumn c1DisplayColumn2 = this.main.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(cp.DataField);
				if (c1DisplayColumn2 != null)
				{
					bool flag = c1DisplayColumn2.Locked;
					// A non-primary column that is unlocked in the main grid can still be locked
					// per cell, and the check differs between editing existing rows and adding new
					// ones.
					if (!cp.Primary && !flag)
					{
						if (!(mode == MultiEdit.Mode.addMode || mode == MultiEdit.Mode.addSimilarMode))
						{
							bool locked = false;
							// For existing rows, one locked cell that is not marked
							// UnlockedInMultiEdit is enough to lock the column for the whole
							// multi-row edit.
							foreach (DataRowView x in prevSel)
							{
								FetchCellPropertiesEventArgs fcell = this.main.CellProperties(this.main.Splits[0].DisplayColumns.IndexOf(c1DisplayColumn2), this.main.IndexOf(x));
								if (fcell.Locked && !fcell.UnlockedInMultiEdit)
								{
									locked = true;
									break;
								}
							}

							if (locked)
							{
								flag = true;
							}
						}
						else if (tmpGrid.ZendeLia_SelectedRows.Count == 1)
						{
							int tmpIndex = tmpGrid.Splits[0].DisplayColumns.IndexOf(tmpGrid.Columns.DataColumnFromDataField(c1DisplayColumn2.DataColumn.DataField));
							int tmpRowIndex = 0;
							// Builds cell-property arguments for row 0 of the temporary grid,
							// starting from that column's own lock state, and raises the main
							// grid's FetchCellProperties on them, so the main grid's handler can
							// lock the field for a new row.
							FetchCellPropertiesEventArgs args = new FetchCellPropertiesEventArgs(tmpIndex, tmpRowIndex);
							args.Locked = tmpGrid.Splits[0].DisplayColumns[tmpIndex].Locked;
							args.TextLocked = args.Locked;
							ObjectEx.RaiseEvent(main, "FetchCellProperties", new Object[] { tmpGrid, args });
							if (args.Locked)
							{
								flag = true;
							}
						}
					}
					// A column is shown when it is primary, when it stayed unlocked, or in add
					// modes when its properties mark it AddEditable.
					if (cp.Primary || flag == false || (((mode == MultiEdit.Mode.addMode || mode == MultiEdit.Mode.addSimilarMode) && cp.AddEditable)))
					{
						c1DisplayColumn1.Visible = true;
						foreach (ValueItem modVal in c1DisplayColumn2.DataColumn.ValueItems.Values)
						{
							c1DisplayColumn1.DataColumn.ValueItems.Values.Add(modVal);
						}
						c1DisplayColumn1.DataColumn.ValueItems.Presentation = c1DisplayColumn2.DataColumn.ValueItems.Presentation;
						c1DisplayColumn1.DropDownList = c1DisplayColumn2.DropDownList;
						c1DisplayColumn1.DataColumn.DataWidth = c1DisplayColumn2.DataColumn.DataWidth;
						c1DisplayColumn1.DataColumn.ValueItems.Translate = c1DisplayColumn2.DataColumn.ValueItems.Translate;
						c1DisplayColumn1.HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
						c1DisplayColumn1.Style.HorizontalAlignment = AlignHorzEnum.Center;
						c1DisplayColumn1.Button = c1DisplayColumn2.Button;
						c1DisplayColumn1.DataColumn.NumberFormat = c1DisplayColumn2.DataColumn.NumberFormat;
						c1DisplayColumn1.AllowSizing = false;
						c1DisplayColumn1.OwnerDraw = true;
						c1DisplayColumn1.DataColumn.Caption = c1DisplayColumn2.DataColumn.Caption;
						if (cp.Primary)
						{
							c1DisplayColumn1.DataColumn.Caption += "*";
						}
						if (cp.Primary)
						{
							if (mode == MultiEdit.Mode.addMode || mode == MultiEdit.Mode.addSimilarMode)
							{
								// In add modes, an editable drop-down primary column loses its
								// value-item presentation and gets a button, so choices come from
								// the menu opened by grid_Button_Click.
								if (cp.AddEditable && cp.AddButton && ZendeLiaGrid.GetButtonType(this.tbl, c1DisplayColumn1.DataColumn.DataField) == ZendeLiaGrid.ButtonType.DropDown)
								{
									c1DisplayColumn1.DataColumn.ValueItems.Presentation = PresentationEnum.Normal;
									if (!c1DisplayColumn1.Locked)
									{
										c1DisplayColumn1.Button = true;
									}
								}
								// These assignments set the final lock and button state from
								// AddEditable and AddButton, replacing whatever was set just
								// above.
								c1DisplayColumn1.Locked = !cp.AddEditable;
								c1DisplayColumn1.Button = cp.AddButton;
							}
							else
							{
								// When editing existing rows, a primary column stays editable only
								// if every selected row's cell is UnlockedInMultiEdit.
								foreach (DataRowView curRow in this.prevSel)
								{
									if (!this.main.CellProperties(this.main.Splits[0].DisplayColumns.IndexOf(c1DisplayColumn2), this.main.IndexOf(curRow)).UnlockedInMultiEdit)
									{
										c1DisplayColumn1.Locked = true;
										break;
									}
								}
							}
							if (c1DisplayColumn1.Locked)
							{
								c1DisplayColumn1.Style.BackColor = SystemColors.ButtonFace;
								c1DisplayColumn1.Style.ForeColor = SystemColors.WindowText;
							}
							alDisplayColumnsPrimary.Add(c1DisplayColumn1);
						}
						else
						{
							c1DisplayColumn1.Button = c1DisplayColumn1.Button;
							alDisplayColumns.Add(c1DisplayColumn1);
						}
					}
				}
			}
			// The locked fallback applies in edit mode, or when no primary column was chosen, and
			// only when no non-primary column made it through the filter either.
			if (alDisplayColumnsPrimary.Count == 0 || mode == Mode.editMode)
			{
				if (alDisplayColumns.Count == 0)
				{
					ArrayList alFinal = new ArrayList();
					foreach (ColumnProperties cp in this.cpl)
					{
						C1DisplayColumn c1DisplayColumn1 = grid.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(cp.DataField);
						C1DisplayColumn c1DisplayColumn2 = this.main.Splits[0].DisplayColumns.DisplayColumnFromDataColumnDataField(cp.DataField);
						c1DisplayColumn1.Locked = true;
						c1DisplayColumn1.Style.BackColor = SystemColors.ButtonFace;
						c1DisplayColumn1.Style.ForeColor = SystemColors.WindowText;
						c1DisplayColumn1.Visible = true;
						foreach (ValueItem modVal in c1DisplayColumn2.DataColumn.ValueItems.Values)
						{
							c1DisplayColumn1.DataColumn.ValueItems.Values.Add(modVal);
						}
						c1DisplayColumn1.DataColumn.ValueItems.Presentation = c1DisplayColumn2.DataColumn.ValueItems.Presentation;
						c1DisplayColumn1.DataColumn.DataWidth = c1DisplayColumn2.DataColumn.DataWidth;
						c1DisplayColumn1.DataColumn.ValueItems.Translate = c1DisplayColumn2.DataColumn.ValueItems.Translate;
						c1DisplayColumn1.HeadingStyle.HorizontalAlignment = AlignHorzEnum.Center;
						c1DisplayColumn1.Style.HorizontalAlignment = AlignHorzEnum.Center;
						c1DisplayColumn1.Button = false;
						c1DisplayColumn1.DataColumn.NumberFormat = c1DisplayColumn2.DataColumn.NumberFormat;
						c1DisplayColumn1.AllowSizing = false;
						c1DisplayColumn1.OwnerDraw = true;
						c1DisplayColumn1.DataColumn.Caption = c1DisplayColumn2.DataColumn.Caption;
						alFinal.Add(c1DisplayColumn1);
					}
					// Clearing and re-inserting the chosen display columns fixes their order: the
					// primary columns first, then the others, each group in column-properties
					// order.
					this.grid.Splits[0].DisplayColumns.Clear();
					foreach (C1DisplayColumn c1DisplayColumn in alFinal)
					{
						this.grid.Splits[0].DisplayColumns.Insert(this.grid.Splits[0].DisplayColumns.Count, c1DisplayColumn);
					}
					return;
				}
			}
			this.grid.Splits[0].DisplayColumns.Clear();
			foreach (C1DisplayColumn c1DisplayColumn in alDisplayColumnsPrimary)
			{
				this.grid.Splits[0].DisplayColumns.Insert(this.grid.Splits[0].DisplayColumns.Count, c1DisplayColumn);
			}
			foreach (C1DisplayColumn c1DisplayColumn in alDisplayColumns)
			{
				this.grid.Splits[0].DisplayColumns.Insert(this.grid.Splits[0].DisplayColumns.Count, c1DisplayColumn);
			}
		}

		/// <summary>
		/// Forwards the grid's BeforeColUpdate to the main grid's ZendeLia_BeforeColUpdate
		/// handlers, so the main grid's validation also runs here.
		/// </summary>
		private void grid_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
		{
			ObjectEx.RaiseEvent(main, "ZendeLia_BeforeColUpdate", new object[] { sender, e });
		}
		
		//Right Click Menu Init
		private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The grid shows its data inverted, so each field is laid out as a line, and the field
			// under the pointer is found from the y position.
			int curRow = this.grid.RowContaining(e.X);
			int curCol = this.grid.ColContaining(e.Y);
			if (e.Button == MouseButtons.Right && !this.grid.EditActive)
			{
				// The grid always holds one record, so row 0 is made active along with the clicked
				// field before the menu is filled.
				this.grid.SetActiveCell(0, curCol);
				RightClickMenu.Items.Clear();
				if (curCol >= 0 && curCol < this.grid.Splits[0].DisplayColumns.Count)
				{
					// Cut and Delete need a non-empty, unlocked cell; Copy needs only a non-empty
					// cell; Paste needs an unlocked cell and text on the clipboard.
					bool empty = string.IsNullOrEmpty(grid.Columns[grid.DSCol()].CellText(grid.DSRow()));
					MenuItems["Cut"].Enabled = (!this.grid.Splits[0].DisplayColumns[this.grid.Col].Locked && !empty);
					RightClickMenu.Items.Add(MenuItems["Cut"]);
					MenuItems["Copy"].Enabled = (!empty);
					RightClickMenu.Items.Add(MenuItems["Copy"]);
					MenuItems["Paste"].Enabled = (!this.grid.Splits[0].DisplayColumns[this.grid.Col].Locked && ClipboardEx.ContainsTextThreadSafe());
					RightClickMenu.Items.Add(MenuItems["Paste"]);
					MenuItems["Delete"].Enabled = (!this.grid.Splits[0].DisplayColumns[this.grid.Col].Locked && !empty);
					RightClickMenu.Items.Add(MenuItems["Delete"]);
				}
				if (RightClickMenu.Items.Count > 0)
				{
					RightClickMenu.Show(this.grid, new System.Drawing.Point(e.X, e.Y));
				}
			}
		}

		//Set the curcell to header cell when you single mouseclick them
		private void grid_HeadClick(object sender, ColEventArgs e)
		{
			this.grid.SetActiveCell(0, e.ColIndex);
		}

		private void grid_KeyDown(object sender, KeyEventArgs e)
		{
			// Page Down and Page Up are marked handled so the grid does not act on them.
			if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
			{
				e.SuppressKeyPress = false;
				e.Handled = true;
				return;
			}
			// Tab moves to the next field and wraps from the last to the first. It does not
			// return, so the checks below still run for the same key.
			if (e.KeyCode == Keys.Tab)
			{
				if (this.grid.Col + 1 < this.grid.Splits[0].DisplayColumns.Count)
				{
					this.grid.SetActiveCell(this.grid.Row, this.grid.Col + 1);
					e.SuppressKeyPress = true;
				}
				else
				{
					this.grid.SetActiveCell(this.grid.Row, 0);
					e.SuppressKeyPress = true;
				}
				e.Handled = true;
			}
			if (this.grid.EditActive)
			{
				// Escape is not consumed here; the flag lets tbl_ColumnChanged and
				// grid_AfterColEdit discard the edit that is being cancelled.
				if (e.KeyCode == Keys.Escape)
				{
					this.cancel = true;
					return;
				}
			}
			else
			{
				// With no active edit, Delete and Ctrl+X, Ctrl+C, Ctrl+V run the same handlers as
				// the right-click menu.
				if (e.KeyCode == Keys.Delete)
				{
					this.RightClick_Delete(this, new EventArgs());
					e.SuppressKeyPress = true;
					e.Handled = true;
					return;
				}
				if (e.Control && e.KeyCode == Keys.X)
				{
					this.RightClick_Cut(this, new EventArgs());
					e.SuppressKeyPress = true;
					e.Handled = true;
					return;
				}
				if (e.Control && e.KeyCode == Keys.C)
				{
					this.RightClick_Copy(this, new EventArgs());
					e.SuppressKeyPress = true;
					e.Handled = true;
					return;
				}
				if (e.Control && e.KeyCode == Keys.V)
				{
					this.RightClick_Paste(this, new EventArgs());
					e.SuppressKeyPress = true;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// A finished edit that was not cancelled clears the column's bMulti, so the cell shows the
		/// new value instead of the "multiple" text. Both cancel flags are reset on every call, so
		/// each applies to one edit only.
		/// </summary>
		private void grid_AfterColEdit(object sender, ColEventArgs e)
		{
			if (!this.cancel && !this.columnChangedCancel)
			{
				this.bMulti[this.grid.Columns.IndexOf(e.Column.DataColumn)] = false;
				//This setting, if ANY col changes, is used for the multi-selected edit form DialogResult.OK condition.
				this.itemsChanged = true;
			}
			this.cancel = false;
			this.columnChangedCancel = false;
		}

		/// <summary>
		/// An edit started by typing a character is refused when the cell already has text or
		/// currently stands for differing values, so a stray key cannot overwrite the shared value.
		/// </summary>
		private void grid_BeforeColEdit(object sender, BeforeColEditEventArgs e)
		{
			if (e.KeyChar != '\0' && (!string.IsNullOrEmpty(e.Column.DataColumn.CellText(this.grid.DSRow(this.grid.Row))) || this.bMulti[this.grid.Columns.IndexOf(e.Column.DataColumn)]))
			{
				e.Cancel = true;
				return;
			}
		}

		private bool error = false;
		private bool itemsChanged = false;
		//Datatable errors
		private void grid_Error(object sender, C1.Win.C1TrueDBGrid.ErrorEventArgs e)
		{
			// The error flag makes MultiEdit_Closing refuse one OK close; a later successful
			// change clears it in tbl_ColumnChanged.
			this.error = true;
			e.Handled = true;
			// A text that does not parse in a drop-down column during editing opens the column's
			// list of display values under the cell; cms_ItemClicked2 then writes the picked text
			// into the still-active editor.
			if ((e.Exception is FormatException) && this.grid.EditActive && ZendeLiaGrid.GetButtonType(tbl, this.grid.Splits[0].DisplayColumns[this.grid.Col].DataColumn.DataField) == ZendeLiaGrid.ButtonType.DropDown)
			{
				Rectangle CellRect = grid.CellRect(grid.Row, grid.Col, true);
				ContextMenuStrip cmsOrder = new ZendeLiaContextMenuStrip(this.Font, CellRect.Width, CellRect.Height);
				foreach (C1.Win.C1TrueDBGrid.ValueItem m in this.grid.Splits[0].DisplayColumns[this.grid.Col].DataColumn.ValueItems.Values)
				{
					cmsOrder.Items.Add(m.DisplayValue.ToString());
				}
				cmsOrder.Tag = e;
				cmsOrder.ItemClicked += new ToolStripItemClickedEventHandler(this.cms_ItemClicked2);


				cmsOrder.Show(CellRect.BottomLeft());
				return;
			}
			// Other format errors show a message, and any remaining exception goes to the error
			// handler.
			if (e.Exception is FormatException)
			{
				ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.err_GridFormat, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			ErrorHandler.Show(SharedResources.Properties.Resources.err_GridUnknown, e.Exception);
		}

		//Datatable prints function in trueDBgrid to text it doesnt know how to normally
		private void grid_FormatText(object sender, C1.Win.C1TrueDBGrid.FormatTextEventArgs e)
		{
			try
            {
                if (e.Column.DataType == typeof(TypedDateTime))
                {
                    e.Value = ((TypedDateTime)e.Value).ToString(userVars.dateFormat);
                }
                else if ((C1TrueDBGridEx.DataColumnFromDataField(grid.Columns, e.Column.DataField) != null) && (grid[e.Row, "~" + e.Column.DataField] is System.DBNull))
                {
                    e.Value = string.Empty;
                }
                else
                {
                    e.Value = (string)grid[e.Row, "~" + e.Column.DataField];
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Draws every non-checkbox cell by hand so fields with differing values can show the
		/// "multiple" text and button cells can show their own button. The text area leaves room
		/// for a square button as wide as the cell is high: a 100 by 15 cell with a button gets 100
		/// - 15 - 1 = 84 pixels of text width.
		/// </summary>
		private void grid_OwnerDrawCell(object sender, C1.Win.C1TrueDBGrid.OwnerDrawCellEventArgs e)
		{
			// Checkbox columns keep the grid's default drawing.
			if (e.Column.DataColumn.ValueItems.Presentation == PresentationEnum.CheckBox)
			{
				e.Handled = false;
				return;
			}
			Rectangle cellrect = new Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - 2, e.CellRect.Height - 2);
			e.DrawCellFlags = C1.Win.C1TrueDBGrid.Styles.DrawCellFlags.All;
			e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), cellrect);
			// The current cell gets a dotted focus border in the text colour; the other cells get
			// a border in the background colour.
			if (e.Col == this.grid.Col && e.Row == this.grid.Row)
			{
				Pen penCell = new Pen(e.Style.ForeColor);
				penCell.DashStyle = DashStyle.Dot;
				e.Graphics.DrawRectangle(new Pen(e.Style.BackColor), cellrect);
				e.Graphics.DrawRectangle(penCell, cellrect);
			}
			else
			{
				e.Graphics.DrawRectangle(new Pen(e.Style.BackColor), cellrect);
			}
			int buttonsize = e.CellRect.Height;
			Rectangle textRect;
			if (e.Column.Button)
			{
				textRect = new Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - buttonsize - 1, e.Style.Font.Height);
			}
			else
			{
				textRect = new Rectangle(e.CellRect.X, e.CellRect.Y, e.CellRect.Width - 1, e.Style.Font.Height);
			}
			// Differing values show the "multiple" text in italics, grey when the field is
			// editable and black when it is locked.
			if (this.bMulti[this.grid.Columns.IndexOf(e.Column.DataColumn)] && !e.Column.Locked)
			{
				e.Graphics.DrawString(SharedResources.Properties.Resources.grd_Default_Multiple, e.Style.Font = new Font(e.Style.Font, FontStyle.Italic), new SolidBrush(SystemColors.GrayText), textRect);
			}

			else if (this.bMulti[this.grid.Columns.IndexOf(e.Column.DataColumn)] && e.Column.Locked)
			{
				e.Graphics.DrawString(SharedResources.Properties.Resources.grd_Default_Multiple, e.Style.Font = new Font(e.Style.Font, FontStyle.Italic), new SolidBrush(Color.Black), textRect);
			}
			else if (e.Column.DataColumn.ValueItems.Translate)
			{
				e.Graphics.DrawString(e.Column.DataColumn.Text, e.Style.Font, new SolidBrush(e.Style.ForeColor), textRect);
			}
			else if (e.Column.Locked)
			{
				e.Graphics.DrawString(e.Text, e.Style.Font, new SolidBrush(Color.Black), textRect);
			}
			else
			{
				e.Graphics.DrawString(e.Text, e.Style.Font, new SolidBrush(e.Style.ForeColor), textRect);
			}
			if (e.Column.Button)
			{
				ZendeLiaGrid.ButtonType buttonType = ZendeLiaGrid.GetButtonType(this.tbl, e.Column.DataColumn.DataField);
				// The button area is the cell's height plus one pixel wide at the right edge.
				// grid_MouseMove treats the last 17 pixels of a cell as the button, so the two
				// sizes must stay in step.
				Rectangle rectbutton = new Rectangle(e.CellRect.Right - buttonsize - 2, e.CellRect.Y, buttonsize + 1, e.CellRect.Height + 1);
				Rectangle rect = new Rectangle(e.CellRect.Right - buttonsize - 3, e.CellRect.Y - 1, buttonsize + 3, e.CellRect.Height + 1);
				Point textPoint = new Point(rect.X + rect.Width / 2 - SharedResources.Properties.Resources.dotdotdot.Width / 2, rect.Y + rect.Height / 2 - SharedResources.Properties.Resources.dotdotdot.Height / 2);
				e.Graphics.FillRectangle(new SolidBrush(e.Style.BackColor), rectbutton);
				if (this.isMouseOverButton && this.mouseOverCol == e.Col)
				{
					// Drop-down buttons use the themed combo-box arrow when visual styles are
					// supported; without them, a plain button with the dots image is drawn
					// instead.
					if (buttonType == ZendeLiaGrid.ButtonType.DropDown || buttonType == ZendeLiaGrid.ButtonType.ButtonClickDropDown)
					{
						rect.Y += 1;
						rect.Height -= 2;
						rect.Width -= 2;
						rect.X += 1;
						if (VisualStyleRenderer.IsSupported)
						{
							VisualStyleRenderer boxStyle = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Hot);
							boxStyle.DrawBackground(e.Graphics, rect);
						}
						else
						{
							ButtonRenderer.DrawButton(e.Graphics, rect, PushButtonState.Normal);
							e.Graphics.SmoothingMode = SmoothingMode.None;
							e.Graphics.DrawImageUnscaled(SharedResources.Properties.Resources.dotdotdot, textPoint);
						}
					}
					else
					{
						ButtonRenderer.DrawButton(e.Graphics, rect, PushButtonState.Hot);
					}
				}
				else if (buttonType == ZendeLiaGrid.ButtonType.DropDown || buttonType == ZendeLiaGrid.ButtonType.ButtonClickDropDown)
				{
					rect.Y += 1;
					rect.Height -= 2;
					rect.Width -= 2;
					rect.X += 1;
					if (VisualStyleRenderer.IsSupported)
					{
						VisualStyleRenderer boxStyle = new VisualStyleRenderer(VisualStyleElement.ComboBox.DropDownButton.Normal);
						boxStyle.DrawBackground(e.Graphics, rect);
					}
					else
					{
						ButtonRenderer.DrawButton(e.Graphics, rect, PushButtonState.Normal);
						e.Graphics.SmoothingMode = SmoothingMode.None;
						e.Graphics.DrawImageUnscaled(SharedResources.Properties.Resources.dotdotdot, textPoint);
					}
				}
				else
				{
					ButtonRenderer.DrawButton(e.Graphics, rect, PushButtonState.Normal);
				}
				// Every non-drop-down button gets the dots image centred on it, whatever its hover
				// state.
				if (buttonType != ZendeLiaGrid.ButtonType.DropDown && buttonType != ZendeLiaGrid.ButtonType.ButtonClickDropDown)
				{
					e.Graphics.SmoothingMode = SmoothingMode.None;
					e.Graphics.DrawImageUnscaled(SharedResources.Properties.Resources.dotdotdot, textPoint);
				}
				e.Handled = true;
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Restores every heading colour, then either records the column under the pointer and
		/// whether it is over that cell's button, repainting so grid_OwnerDrawCell shows the hover,
		/// or highlights the heading under the pointer.
		/// </summary>
		private void grid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.isMouseOverButton = false;
			foreach (C1DisplayColumn i in this.grid.Splits[0].DisplayColumns)
			{
				i.HeadingStyle.BackColor = Color.FromArgb(255, 249, 217, 159);
				i.HeadingStyle.BackColor2 = Color.FromArgb(255, 242, 196, 102);
				i.HeadingStyle.GradientMode = GradientModeEnum.VerticalCenter;
			}
			if (this.grid.PointAt(e.X, e.Y) == PointAtEnum.AtDataArea)
			{
				int curRow = 0;
				int curCol = 0;
				this.grid.CellContaining(e.X, e.Y, out curRow, out curCol);
				this.mouseOverCol = curCol;
				if (this.grid.Splits[0].DisplayColumns[curCol].Button)
				{
					Rectangle bounds = this.grid.Splits[0].GetCellBounds(curRow, curCol);
					// The button hit area is the last 17 pixels before the cell's right edge.
					if (e.X < bounds.Right && e.X > bounds.Right - 17)
					{
						this.isMouseOverButton = true;
					}
				}
				// Failures of the repaint request are ignored, so a mouse move never raises an
				// error.
				try
				{
					this.grid.Invalidate();
				}
				catch
				{
				}
				return;
			}
			if (this.grid.PointAt(e.X, e.Y) == PointAtEnum.AtColumnHeader)
			{
				int curCol = this.grid.ColContaining(e.Y);
				if (curCol >= 0)
				{
					this.grid.Splits[0].DisplayColumns[curCol].HeadingStyle.BackColor = Color.FromArgb(255, 255, 213, 141);
					this.grid.Splits[0].DisplayColumns[curCol].HeadingStyle.BackColor2 = Color.FromArgb(255, 244, 153, 67);
					this.grid.Splits[0].DisplayColumns[curCol].HeadingStyle.GradientMode = GradientModeEnum.VerticalCenter;
				}
			}
		}

		/// <summary>
		/// Clears the hover state, repaints so no button stays drawn as hot, and restores the
		/// heading colours.
		/// </summary>
		private void grid_MouseLeave(object sender, EventArgs e)
		{
			this.isMouseOverButton = false;
			this.grid.Invalidate();
			foreach (C1DisplayColumn c1DisplayColumn in this.grid.Splits[0].DisplayColumns)
			{
				c1DisplayColumn.HeadingStyle.BackColor = Color.FromArgb(255, 249, 217, 159);
				c1DisplayColumn.HeadingStyle.BackColor2 = Color.FromArgb(255, 242, 196, 102);
				c1DisplayColumn.HeadingStyle.GradientMode = GradientModeEnum.VerticalCenter;
			}
		}

		/// <summary>
		/// A drop-down column opens a menu of its display values below the cell, and
		/// cms_ItemClicked2 maps the chosen text back to its value. Any other button raises the
		/// main grid's ZendeLia_OnButtonClick while ButtonEvent is true; that handler may set
		/// dtSelect, and if it does, its rows are merged into row 0.
		/// </summary>
		private void grid_Button_Click(object sender, ColEventArgs e)
		{
			if (ZendeLiaGrid.GetButtonType(tbl, e.Column.DataColumn.DataField) == ZendeLiaGrid.ButtonType.DropDown)
			{
				Rectangle CellRect = grid.CellRect(grid.Row, e.ColIndex, true);
				ContextMenuStrip cmsOrder = new ZendeLiaContextMenuStrip(this.Font, CellRect.Width, CellRect.Height);
				foreach (C1.Win.C1TrueDBGrid.ValueItem m in e.Column.DataColumn.ValueItems.Values)
				{
					cmsOrder.Items.Add(m.DisplayValue.ToString());
				}
				cmsOrder.Tag = e;
				cmsOrder.ItemClicked += new ToolStripItemClickedEventHandler(this.cms_ItemClicked2);
				
				cmsOrder.Show(CellRect.BottomLeft());
				return;
			}
			this.ButtonEvent = true;
			ObjectEx.RaiseEvent(main, "ZendeLia_OnButtonClick", new object[] { sender, new ZendeLia_ColEventArgs(e) });
			// The edit is ended before values are written, so the editor does not write its own
			// text over them.
			this.grid.EditActive = false;
			if (this.dtSelect != null)
			{
				// ColumnChanged is detached while values are written, so the writes do not mark
				// each column changed or recheck OK one by one.
				this.tbl.ColumnChanged -= new DataColumnChangeEventHandler(this.tbl_ColumnChanged);
				foreach (DataColumn column in this.dtSelect.Columns)
				{
					if (this.tbl.Columns.Contains(column.ColumnName))
					{
						object value = null;
						// Follows the same rule as dataTableFill: the first row supplies the value
						// and a later dissimilar row makes the column "multiple". For two rows
						// with Code X and Y, bMulti becomes true and the blank value is written.
						// With no rows, value stays null and the flag keeps its old state.
						for (int i = 0; i < this.dtSelect.Rows.Count; i++)
						{
							if (i == 0)
							{
								this.bMulti[this.grid.Columns.IndexOf(this.grid.Columns[column.ColumnName])] = false;
								value = this.dtSelect.Rows[i][column.ColumnName];
								continue;
							}
							if (!value.IsSimilarTo(this.dtSelect.Rows[i][column.ColumnName]))
							{
								this.bMulti[this.grid.Columns.IndexOf(this.grid.Columns[column.ColumnName])] = true;
								break;
							}
						}
						if (!column.ReadOnly)
						{
							if (this.bMulti[this.grid.Columns.IndexOf(this.grid.Columns[column.ColumnName])])
							{
								this.tbl.Rows[0][column.ColumnName] = this.drEmpty[column.ColumnName];
							}
							else
							{
								this.tbl.Rows[0][column.ColumnName] = value;
							}
						}
					}
				}
				this.tbl.ColumnChanged += new DataColumnChangeEventHandler(this.tbl_ColumnChanged);
				// In add modes OK is enabled as soon as one candidate row built by SelectToTable
				// passes VerifyDataRow.
				if (this.mode == Mode.addMode || this.mode == Mode.addSimilarMode)
				{
					this.btnOk.Enabled = false;
					foreach (DataRow row in this.SelectToTable().Rows)
					{
						if (this.main.VerifyDataRow(row, false, false, false, mode == MultiEdit.Mode.addSimilarMode))
						{
							this.btnOk.Enabled = true;
							break;
						}
					}
				}
			}
			else
			{
				this.bMulti[this.grid.Columns.IndexOf(e.Column.DataColumn)] = false;
			}
			this.itemsChanged = true;
			this.ButtonEvent = false;
		}

		/// <summary>
		/// When the menu was opened from grid_Error the editor is still active, so the whole editor
		/// text is replaced by the chosen display text. Otherwise the tag holds the button's column
		/// arguments, and the first value item whose display text matches sets the column's value.
		/// </summary>
		private void cms_ItemClicked2(object sender, ToolStripItemClickedEventArgs e)
		{
			if (this.grid.EditActive)
			{
				this.grid.SelectionStart = 0;
				this.grid.SelectionLength = int.MaxValue;
				this.grid.SelectedText = e.ClickedItem.Text;
				this.grid.EditActive = false;
				return;
			}
			
			foreach (ValueItem curValue in ((ColEventArgs)((ContextMenuStrip)sender).Tag).Column.DataColumn.ValueItems.Values)
			{
				if (curValue.DisplayValue.Equals(e.ClickedItem.Text))
				{
					((ColEventArgs)((ContextMenuStrip)sender).Tag).Column.DataColumn.Value = curValue.Value;
					return;
				}
			}
		}

		/// <summary>
		/// Lets the main table's ColumnChanging subscribers check values typed here, passing this
		/// grid as the sender.
		/// </summary>
		private void tbl_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// The table's handler list is a private field: onColumnChangingDelegate in the .NET
			// Framework, _onColumnChangingDelegate in Mono.
			DataTable dt = (DataTable)this.main.ZendeLia_BindingSource.DataSource;
			// RaiseEvent's result decides the fallback: the Mono field name is tried only when the
			// first name is not raised.
			if (!ObjectEx.RaiseEvent(dt, "onColumnChangingDelegate", new Object[] { this.grid, e })) ObjectEx.RaiseEvent(dt, "_onColumnChangingDelegate", new Object[] { this.grid, e });
		}

		private void tbl_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{

            if (e.IsRejectChanging())
            {
                return;
            }
            
			if (this.cancel)
			{
				// An Escape during editing rolls the row back to its last accepted values and sets
				// columnChangedCancel, so grid_AfterColEdit does not count the edit.
				e.Row.RejectChanges();
				this.columnChangedCancel = true;
				this.cancel = false;
				return;
			}
			// Each accepted change becomes the new original, so a later RejectChanges undoes only
			// the edit in progress.
			e.Row.AcceptChanges();
			this.error = false;
			// After a dtSelect fill the flags were already set by grid_Button_Click, so
			// AfterColEdit is told to leave them alone; otherwise the column stops being
			// "multiple".
			if (this.dtSelect != null)
			{
				this.columnChangedCancel = true;
			}
			else
			{
				this.bMulti[e.Column.Ordinal] = false;
			}
			this.itemsChanged = true;
			if (this.mode == Mode.addMode || this.mode == Mode.addSimilarMode)
			{
				this.btnOk.Enabled = false;
				foreach (DataRow row in this.SelectToTable().Rows)
				{
					if (this.main.VerifyDataRow(row, false, false, false, mode == MultiEdit.Mode.addSimilarMode))
					{
						this.btnOk.Enabled = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Builds the rows that OK would add, as a table with tbl's schema. addSimilarMode makes
		/// one copy per source row, or one per source row and dtSelect row (2 sources and 3
		/// dtSelect rows give 6), while addMode makes one row per dtSelect row or a single copy of
		/// row 0. Edit and properties modes return an empty table.
		/// </summary>
		private DataTable SelectToTable()
		{
			DataTable table = this.tbl.Clone();

			if (this.mode == Mode.addSimilarMode)
			{
				foreach (DataRowView rv in this.prevSel)
				{
					if (this.dtSelect != null)
					{
						foreach (DataRow row in this.dtSelect.Rows)
						{
							table.Rows.Add(rv.Row.ItemArray);
							DataRow addrow = table.Rows[table.Rows.Count - 1];
							for (int j = 0; j < this.tbl.Columns.Count; j++)
							{
								if (!this.bMulti[j] && !addrow.Table.Columns[j].ReadOnly)
								{
									// Only edited columns that are listed as primary or whose data
									// field contains "ID" replace the source row's value, so a
									// column such as "CustomerID" is taken from the form even when
									// it is not primary; the other columns keep the copied row's
									// values.
									if (cpl.Any(item => (item.Primary || item.DataField.Contains("ID")) && item.DataField.Equals(addrow.Table.Columns[j].ColumnName)))
									{
										addrow[j] = this.tbl.Rows[0][j];
									}
								}
							}
							// Values from dtSelect are written last, so they override both the
							// copied and the edited values.
							foreach (DataColumn column in this.dtSelect.Columns)
							{
								if (table.Columns.Contains(column.ColumnName) && !column.ReadOnly)
								{
									addrow[column.ColumnName] = row[column];
								}
							}
                        }
                    }

                    else
                    {
                        table.Rows.Add(rv.Row.ItemArray);
                        DataRow addrow = table.Rows[table.Rows.Count - 1];
                        for (int j = 0; j < this.tbl.Columns.Count; j++)
                        {
                            if (!this.bMulti[j] && !addrow.Table.Columns[j].ReadOnly)
                            {
                                if (cpl.Any(item => (item.Primary || item.DataField.Contains("ID")) && item.DataField.Equals(addrow.Table.Columns[j].ColumnName)))
                                {
                                    addrow[j] = this.tbl.Rows[0][j];
                                }
                            }
                        }
                    }
                }
			}
			else if (this.mode == Mode.addMode)
			{
				if (this.dtSelect != null)
				{
					foreach (DataRow row in this.dtSelect.Rows)
					{
						// A row that breaks a table constraint is not added, and the exception is
						// ignored.
						try
						{
							table.Rows.Add(this.tbl.Rows[0].ItemArray);
						}
						catch (ConstraintException)
						{
						}
						foreach (DataColumn column in this.dtSelect.Columns)
						{
							if (table.Columns.Contains(column.ColumnName) && !column.ReadOnly)
							{
								table.Rows[table.Rows.Count - 1][column.ColumnName] = row[column];
							}
						}
					}
				}
				else
				{
					table.ImportRow(this.tbl.Rows[0]);
				}
			}
			table.AcceptChanges();
			return table;
		}

		/// <summary>
		/// Widens the caption area (the field names in the inverted view) to fit the given column's
		/// name, capped by the form width, and gives the value area the rest of the grid width. A
		/// name measuring 80 with margins of 3 gives 80 + 3 + 6 + 5 = 94. The caption area only
		/// grows, and the value width is reset even for an out-of-range index.
		/// </summary>
		private void autoSizeCol(int Col)
		{
			if (Col >= 0 && Col < this.grid.Splits[0].DisplayColumns.Count)
			{
				int iMaxWidth = 0;
				int captionWidth = TextRenderer.MeasureText(this.grid.Splits[0].DisplayColumns[Col].Name, this.grid.Font).Width;
				int maxCaptionWidth = this.Width - this.grid.VScrollBar.Width - this.Margin.Right * 2;
				if (iMaxWidth < captionWidth)
				{
					iMaxWidth = captionWidth;
				}
				if (iMaxWidth > maxCaptionWidth)
				{
					iMaxWidth = maxCaptionWidth;
				}
				int width = iMaxWidth + this.Margin.Left + this.Margin.Right * 2 + 5;
				if (width > this.grid.ViewCaptionWidth)
				{
					this.grid.ViewCaptionWidth = width;
				}
			}
			this.grid.ViewColumnWidth = this.grid.Width - this.grid.ViewCaptionWidth - 1;
		}

		/// <summary>
		/// Sizes the grid to hold every field without scrolling, so panel1 does the scrolling, then
		/// turns the panel's scrolling on or off. With 6 fields of height 15 the grid becomes 6 *
		/// (15 + 1) + 1 = 97 pixels high.
		/// </summary>
		private void MultiEdit_Resize(object sender, EventArgs e)
		{
			if (!this.panel1.VerticalScroll.Visible)
			{
				this.panel1.VerticalScroll.Visible = true;
			}
			if (this.grid.Splits[0].DisplayColumns.Count > 0)
			{
				this.grid.Size = new System.Drawing.Size(this.grid.Width, this.grid.Splits[0].DisplayColumns.Count * (this.grid.Splits[0].DisplayColumns[0].Height + 1) + 1);
				for (int i = 0; i < this.grid.Splits[0].DisplayColumns.Count; i++)
				{
					this.autoSizeCol(i);
				}
			}

			// A SmallChange of 0 is taken to mean the panel cannot scroll, so the bar is hidden
			// and the enable step is skipped.
			if (this.panel1.VerticalScroll.SmallChange == 0)
			{
				this.panel1.VerticalScroll.Visible = false;
				return;
			}
			if (this.panel1.VerticalScroll.Enabled != (panel1.Height < this.grid.Height))
			{
				// When the grid is taller than the panel, scrolling is enabled and the position is
				// moved to 1 and back to 0, each write repeated until the value reads back, so the
				// view starts at the top.
				if (this.panel1.Height < this.grid.Height)
				{
					this.panel1.VerticalScroll.Enabled = true;
					while (this.panel1.VerticalScroll.Value != 1)
					{
						this.panel1.VerticalScroll.Value = 1;
					}
					while (this.panel1.VerticalScroll.Value != 0)
					{
						this.panel1.VerticalScroll.Value = 0;
					}
					return;
				}
				this.panel1.VerticalScroll.Enabled = false;
				return;
			}
		}

		/// <summary>
		/// Scrolling is disabled first, so the resize pass sees a changed state and sets it for the
		/// panel's real size.
		/// </summary>
		private void MultiEdit_Shown(object sender, EventArgs e)
		{
			this.panel1.VerticalScroll.Enabled = false;
			this.MultiEdit_Resize(sender, e);
		}

		/// <summary>
		/// editMode writes shared changes back into the selected rows; addMode starts from a blank
		/// row; addSimilarMode copies the selected rows with the edited keys; propertiesMode edits
		/// existing rows but treats every column as primary.
		/// </summary>
		public enum Mode
		{
			editMode,
			addMode,
			addSimilarMode,
			propertiesMode
		}

		/// <summary>
		/// Acts only on an OK close. A pending grid error cancels the close once. Add modes import
		/// each verified row from SelectToTable and select them, while edit modes ask for
		/// confirmation and write each shared change into every selected row, then rebuild the
		/// selection.
		/// </summary>
		private void MultiEdit_Closing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				// Ending the edit commits any pending cell value before the error flag and the row
				// values are read.
				this.grid.EditActive = false;
				if (this.error)
				{
					this.error = false;
					e.Cancel = true;
					return;
				}
				ArrayList tmpSel;
				if (mode == Mode.addMode || mode == Mode.addSimilarMode)
				{
					// The form is hidden and the main form activated before the long import, so
					// the user sees the busy state on the main grid.
					this.main.FindForm().Activate();
					this.Visible = false;
					this.main.FindForm().Activate();
					this.main.ShowBusy(true);
					Cursor.Current = Cursors.WaitCursor;
					ArrayList added = new ArrayList();
					foreach (DataRow row in this.SelectToTable().Rows)
					{

						for (int j = 0; j < this.tbl.Columns.Count; j++)
						{
							// Edited values that are shared and writable are copied into each
							// candidate row again, overwriting what SelectToTable built for those
							// columns.
							if (!this.bMulti[j] && !row.Table.Columns[j].ReadOnly && !this.tbl.Rows[0][j].Equals(row[j]))
							{
								row[j] = this.tbl.Rows[0][j].ZendeLiaClone();
							}
						}

						// A row is imported only if both VerifyDataRow calls pass; the DataRowView
						// wrapping the new table row is then looked up in the binding list, so it
						// can be selected afterwards.
						if (this.main.VerifyDataRow(row, false, false, false, mode == Mode.addSimilarMode) && this.main.VerifyDataRow(row, true, false, true, mode == Mode.addSimilarMode))
						{
							((DataTable)this.main.ZendeLia_BindingSource.DataSource).ImportRow(row);
							DataRow newrow = ((DataTable)this.main.ZendeLia_BindingSource.DataSource).Rows[((DataTable)this.main.ZendeLia_BindingSource.DataSource).Rows.Count - 1];
							foreach (DataRowView drv in this.main.ZendeLia_BindingSource.List)
							{
								if (drv.Row.Equals(newrow))
								{
									added.Add(drv);
									break;
								}
							}
						}
						Application.DoEvents();
					}

					this.main.BeforeReselect(this, new BeforeReselectEventArgs(added, false));
					this.main.ShowBusy(false);
					this.main.SelectedRows.Clear();
					this.main.ZendeLia_SelectedRows.Clear();
					this.main.ZendeLia_SelectedRowIDs.Clear();
					// The first added row becomes the binding source's current position; the
					// others are selected by their grid index, and rows the grid cannot find are
					// skipped.
					foreach (DataRowView drv in added)
					{
						if (added.IndexOf(drv) == 0)
						{
							this.main.ZendeLia_BindingSource.Position = this.main.ZendeLia_BindingSource.IndexOf(drv);
						}
						else
						{
							int gridIndex = this.main.IndexOf(drv);
							if (gridIndex >= 0)
							{
								this.main.SelectedRows.Add(gridIndex);
							}
						}
					}
					this.main.ZendeLia_Dirty = true;
					object dummy = this.main.ZendeLia_SelectedRows;
					Cursor.Current = Cursors.Default;
					return;
				}
				else if (!this.itemsChanged)
				{
					return;
				}
				
				else if (ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.msg_Change, this.main.Text, this.prevSel.Count.ToString()), null, MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
                
                // The selection is copied before any value changes, because it is cleared and
                // rebuilt from this copy afterwards.
                tmpSel = new ArrayList();
                foreach (DataRowView drv in this.main.ZendeLia_SelectedRows)
                {
                    tmpSel.Add(drv);
                }

                this.main.FindForm().Activate();
				this.Visible = false;
				this.main.FindForm().Activate();
				this.main.ShowBusy(true);
				for (int i = 0; i < this.prevSel.Count; i++)
				{
					for (int j = 0; j < this.tbl.Columns.Count; j++)
					{
						// A column is written only when it is not "multiple", differs from the
						// edited value and is not read-only in the main table.
						if (!this.bMulti[j] &&
                            !((DataRowView)this.prevSel[i]).Row[j].Equals(((DataTable)((BindingSource)this.grid.DataSource).DataSource).Rows[0][j]) &&
                            !((DataTable)((BindingSource)this.main.DataSource).DataSource).Columns[j].ReadOnly)
						{
							// When the field has a "~" counterpart, the counterpart's edited value
							// is written into the field itself; the "~" columns are never written
							// directly.
							if (this.tbl.Columns.Contains("~" + tbl.Columns[j].ColumnName))
							{
								((DataRowView)this.prevSel[i]).Row[j] = ((DataTable)((BindingSource)this.grid.DataSource).DataSource).Rows[0]["~" + tbl.Columns[j].ColumnName].ZendeLiaClone();
							}
							else if (!tbl.Columns[j].ColumnName.StartsWith("~"))
							{
								((DataRowView)this.prevSel[i]).Row[j] = ((DataTable)((BindingSource)this.grid.DataSource).DataSource).Rows[0][j].ZendeLiaClone();
							}
							
						}
					}
					// Lets the UI process pending messages between rows during long updates.
					Application.DoEvents();
				}
				this.main.ShowBusy(false);
				this.main.SelectedRows.Clear();
				this.main.ZendeLia_SelectedRows.Clear();
				this.main.ZendeLia_SelectedRowIDs.Clear();
				foreach (DataRowView drv in tmpSel)
				{
					if (tmpSel.IndexOf(drv) == 0)
					{
						this.main.ZendeLia_BindingSource.Position = this.main.ZendeLia_BindingSource.IndexOf(drv);
					}
					else
					{
						int gridIndex = this.main.IndexOf(drv);
						if (gridIndex >= 0)
						{
							this.main.SelectedRows.Add(gridIndex);
						}
					}
				}
				this.main.ZendeLia_Dirty = true;
				object selectedRows = this.main.ZendeLia_SelectedRows;
			}
		}

		/// <summary>
		/// Disposes the designer component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout: panel1 hosts the grid, which is docked to the top and shows its
		/// single record inverted. A status strip sits above it, with the OK button on the outer
		/// strip. The form-level Load, Shown, Resize and FormClosing handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiEdit));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grid = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
			this.zendeLiaToolStrip1 = new ZendeLiaToolStrip();
			this.zendeLiaToolStrip2 = new ZendeLiaToolStrip();
			this.btnOk = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolStripContainer2.ContentPanel.SuspendLayout();
			this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.zendeLiaToolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripContainer2);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(584, 338);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(584, 363);
			this.toolStripContainer1.TabIndex = 3;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip2);
			// 
			// toolStripContainer2
			// 
			this.toolStripContainer2.ContentPanel.Controls.Add(this.panel1);
			this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(584, 308);
			this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer2.Name = "toolStripContainer2";
			this.toolStripContainer2.Size = new System.Drawing.Size(584, 338);
			this.toolStripContainer2.TabIndex = 0;
			this.toolStripContainer2.Text = "toolStripContainer2";
			this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.zendeLiaToolStrip1);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.grid);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(584, 308);
			this.panel1.TabIndex = 6;
			// 
			// grid
			// 
			this.grid.AllowColMove = false;
			this.grid.AllowColSelect = false;
			this.grid.AllowFilter = false;
			this.grid.AllowRowSelect = false;
			this.grid.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
			this.grid.AllowSort = false;
			this.grid.AllowVerticalSplit = true;
			this.grid.CaptionHeight = 17;
			this.grid.DataView = C1.Win.C1TrueDBGrid.DataViewEnum.Inverted;
			this.grid.DirectionAfterEnter = C1.Win.C1TrueDBGrid.DirectionAfterEnterEnum.MoveDown;
			this.grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.grid.ExposeCellMode = C1.Win.C1TrueDBGrid.ExposeCellModeEnum.ScrollNever;
			this.grid.ExtendRightColumn = true;
			this.grid.GroupByCaption = "Drag a column header here to group by that column";
			this.grid.Images.Add(((System.Drawing.Image)(resources.GetObject("grid.Images"))));
			this.grid.LinesPerRow = 1;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Margin = new System.Windows.Forms.Padding(0);
			this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
			this.grid.Name = "grid";
			this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
			this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
			this.grid.PreviewInfo.ZoomFactor = 75D;
			this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings")));
			this.grid.RowHeight = 15;
			this.grid.ScrollTrack = false;
			this.grid.Size = new System.Drawing.Size(584, 308);
			this.grid.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation;
			this.grid.TabIndex = 5;
			this.grid.UseCompatibleTextRendering = false;
			this.grid.ViewCaptionWidth = 25;
			this.grid.ViewColumnWidth = 50;
			this.grid.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.System;
			this.grid.WrapCellPointer = true;
			this.grid.PropBag = resources.GetString("grid.PropBag");
			// 
			// zendeLiaToolStrip1
			// 
			this.zendeLiaToolStrip1.ZendeLia_IsStatus = true;
			this.zendeLiaToolStrip1.BackColor = System.Drawing.SystemColors.Info;
			this.zendeLiaToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.zendeLiaToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.zendeLiaToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.zendeLiaToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.zendeLiaToolStrip1.Name = "zendeLiaToolStrip1";
			this.zendeLiaToolStrip1.Padding = new System.Windows.Forms.Padding(7);
			this.zendeLiaToolStrip1.Size = new System.Drawing.Size(584, 30);
			this.zendeLiaToolStrip1.Stretch = true;
			this.zendeLiaToolStrip1.TabIndex = 0;
			// 
			// zendeLiaToolStrip2
			// 
			this.zendeLiaToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
			this.zendeLiaToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.zendeLiaToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnOk});
			this.zendeLiaToolStrip2.Location = new System.Drawing.Point(0, 0);
			this.zendeLiaToolStrip2.Name = "zendeLiaToolStrip2";
			this.zendeLiaToolStrip2.Size = new System.Drawing.Size(584, 25);
			this.zendeLiaToolStrip2.Stretch = true;
			this.zendeLiaToolStrip2.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOk.Name = "btnOk";
			this.btnOk.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btnOk.Size = new System.Drawing.Size(35, 22);
			this.btnOk.Text = "Save";
			this.btnOk.ToolTipText = "|.btn_Save";
			// 
			// MultiEdit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(584, 363);
			this.Controls.Add(this.toolStripContainer1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MultiEdit";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiEdit_Closing);
			this.Load += new System.EventHandler(this.MultiEdit_Load);
			this.Shown += new System.EventHandler(this.MultiEdit_Shown);
			this.Resize += new System.EventHandler(this.MultiEdit_Resize);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolStripContainer2.ContentPanel.ResumeLayout(false);
			this.toolStripContainer2.ContentPanel.PerformLayout();
			this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer2.TopToolStripPanel.PerformLayout();
			this.toolStripContainer2.ResumeLayout(false);
			this.toolStripContainer2.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.zendeLiaToolStrip2.ResumeLayout(false);
			this.zendeLiaToolStrip2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
