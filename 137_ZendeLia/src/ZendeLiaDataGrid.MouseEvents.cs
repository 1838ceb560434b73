/*
 * Handles mouse movement and button release for the grid, in either orientation, where inverted
 * layout swaps the roles of rows and columns. OnMouseMove shows the live size while a row or
 * column is being resized and decides when a press turns into a drag. During a drag it scrolls at
 * the grid edges; otherwise it closes the legend and raises the status event. OnMouseUp completes
 * a drag with a row or column drop, turns left clicks on headings into selections, and builds a
 * context menu for right clicks that depends on where the pointer is. Both handlers share the
 * resize fields, the drag fields and the legend fields, and OnMouseUp resets the drag fields when
 * it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
	public partial class ZendeLiaDataGrid : C1FlexGrid
	{
		#region Events

		/// <summary>
		/// Takes one of three paths: live resize feedback, drag detection and edge scrolling, or
		/// idle handling. Only the idle path passes the event to the base grid.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			int intRow, intCol;
			Rectangle recDrag;

			// A non-negative _resizeIndex marks a row or column resize in progress, and _startPos
			// is the screen coordinate where it started.
			if (_resizeIndex > -1)
			{ // Resize Row/Column
				// A default cursor means the pointer is no longer on a resize border, so the
				// resize state and tooltip are cleared and the event goes no further.
				if (this.Cursor == Cursors.Default)
				{
					_resizeIndex = -1;
					_toolTip.SetToolTip(this, null);
					return;
				}

				string strMess = null;
				if (_resizingRow)
				{
					int intHeight = this.Rows[_resizeIndex].HeightDisplay;
					// MousePosition is in screen coordinates, so the size follows the pointer's
					// offset from _startPos. Example: with HeightDisplay 20 and _startPos 300, a
					// pointer at 285 gives 5, and at 270 gives -10, which is clamped to 0.
					intHeight += MousePosition.Y - _startPos;
					if (intHeight < 0)
					{
						intHeight = 0;
					}
					strMess = String.Format("Height = {0}", intHeight);

					// Repaints every row between the pointer row and the resized row, plus one row
					// on each side clamped to the grid. For example, resizing row 5 with the
					// pointer on row 8 repaints rows 4 to 9.
					intRow = (this.MouseRow < _resizeIndex ? this.MouseRow : _resizeIndex);
					int intRow2 = (this.MouseRow > _resizeIndex ? this.MouseRow : _resizeIndex);
					Invalidate(Math.Max(0, intRow - 1), 0, Math.Min(this.Rows.Count - 1, intRow2 + 1), this.Cols.Count - 1);
				}
				else
				{
					// The same calculation for a column width, held in the variable named
					// intHeight.
					int intHeight = this.Cols[_resizeIndex].WidthDisplay;
					intHeight += MousePosition.X - _startPos;
					if (intHeight < 0)
					{
						intHeight = 0;
					}
					strMess = String.Format("Width = {0}", intHeight);

					intCol = (this.MouseCol < _resizeIndex ? this.MouseCol : _resizeIndex);
					int intCol2 = (this.MouseCol > _resizeIndex ? this.MouseCol : _resizeIndex);
					Invalidate(0, Math.Max(0, intCol - 1), this.Rows.Count - 1, Math.Min(this.Cols.Count - 1, intCol2 + 1));
				}
				// The tooltip is set only when its text changes, not on every mouse move.
				if (strMess != _toolTip.GetToolTip(this))
				{
					_toolTip.SetToolTip(this, strMess);
				}
			}
			else
			{
				// The drag starts only while the left button is down, a drag index is set, and the
				// pointer has left a 20 by 20 square centred on the start point, which is compared
				// in screen coordinates. Because of the OR, _isDragging stays true once set until
				// OnMouseUp clears it.
				recDrag = new Rectangle(_dragStartPoint.X - 10, _dragStartPoint.Y - 10, 20, 20);
				_isDragging = _isDragging || e.Button == MouseButtons.Left && _dragIndex > -1
				&& !recDrag.Contains(MousePosition);
			}
			if (_isDragging)
			{ // Scroll if dragging is occuring and at far edge of grid
				// In the inverted layout grid columns are laid out vertically in the display, so
				// the vertical mouse position decides scrolling, by one row height at a time.
				if (_orientation == GridOrientation.Inverted)
				{ // Scroll up or down
					// Within 20 pixels of the bottom edge the grid scrolls forward one row per
					// mouse move event, so scroll speed follows how often the mouse moves.
					if (this.PointToClient(MousePosition).Y >= this.ClientRectangle.Bottom - 20)
					{
						// Scrolling stops once the pointer goes below the client area, so only the
						// 20-pixel band inside the edge scrolls.
						if (this.PointToClient(MousePosition).Y <= this.ClientRectangle.Bottom)
						{
							// Shifts the vertical scroll position by one default row height. The
							// top-edge branch below shifts it the opposite way.
							this.ScrollPosition = new Point(this.ScrollPosition.X, this.ScrollPosition.Y - this.Rows.DefaultSize);
						}
					}
					else if (this.PointToClient(MousePosition).Y >= this.Rows[this.Rows.Fixed].Top)
					{
						// The backward zone is the 20 pixels below the top of the first scrollable
						// row. Because it sits in the else branch, the bottom zone wins wherever
						// the two overlap.
						if (this.PointToClient(MousePosition).Y <= this.Rows[this.Rows.Fixed].Top + 20)
						{
							this.ScrollPosition = new Point(this.ScrollPosition.X, this.ScrollPosition.Y + this.Rows.DefaultSize);
						}
					}
					// Repaints the heading column for all scrollable rows. That is column 1 when
					// column 0 holds the group header, otherwise column 0.
					Invalidate(this.Rows.Fixed, (_usingGroupHeader ? 1 : 0), this.Rows.Count - 1, (_usingGroupHeader ? 1 : 0));
				}
				else
				{ // Scroll up or down
					// In normal layout the horizontal position decides scrolling, and LeftCol
					// moves one column per mouse move event inside the 20-pixel edge bands.
					if (this.PointToClient(MousePosition).X >= this.ClientRectangle.Right - 20)
					{
						if (this.PointToClient(MousePosition).X <= this.ClientRectangle.Right)
						{
							this.LeftCol += 1;
						}
					}
					else if (this.PointToClient(MousePosition).X >= this.Cols[this.Cols.Fixed].Left)
					{
						if (this.PointToClient(MousePosition).X <= this.Cols[this.Cols.Fixed].Left + 20)
						{
							this.LeftCol -= 1;
						}
					}
					// Repaints the heading row for all scrollable columns. That is row 1 when row
					// 0 holds the group header.
					Invalidate((_usingGroupHeader ? 1 : 0), this.Cols.Fixed, (_usingGroupHeader ? 1 : 0), this.Cols.Count - 1);
				}
			}
			else
			{
				// With an empty grid no idle work is done, and the base handler is not called.
				if (this.Rows.Count > 0 && this.Cols.Count > 0)
				{
					// Moving off the legend rectangle closes an open legend form.
					if (!this._legendRect.Contains(e.Location) && this._frmLegend != null)
					{
						this._frmLegend.Close();
						this._showLegend = false;
					}

					// Raised on every idle move, with empty arguments, when a handler is attached.
					if (grid_UpdateStatusStripIndicators != null)
					{
						grid_UpdateStatusStripIndicators(this, new DataGridEventArgs());
					}

					// The base grid only sees the move while Redraw is on.
					if (Redraw)
						base.OnMouseMove(e);
				}
			}
		}

		/// <summary>
		/// Resolves a release into one of three outcomes: a drop, a left-click selection, or a
		/// right-click menu. Every path then reaches the drag reset at the end.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			int intCol, intRow, intStartCol;
			DataGridCell dgcLastDataEntry;

			// The legend flag is cleared and its area repainted on every release. The legend
			// branch below can set the flag again.
			_showLegend = false;
			Invalidate(_legendRect);

			// A drop needs an active drag over a movable position: a non-fixed row in inverted
			// layout, or a non-fixed column in normal layout. A left-button drag released
			// elsewhere fails the !_isDragging test below and falls through to the base handler.
			if (_dragIndex > -1 && _isDragging
				&& (_orientation == GridOrientation.Inverted ? this.MouseRow >= this.Rows.Fixed : this.MouseCol >= this.Cols.Fixed))
			{ // Check for Column/Row Move
				if (grid_MouseUp != null)
				{
					// Listeners receive the selection as it was before the drop.
					grid_MouseUp(this, new RangeSelectionEventArgs(Selection));
				}
				if (_orientation == GridOrientation.Inverted)
				{
					PerformRowDrop(this.MouseRow);
				}
				else
				{
					PerformColumnDrop(this.MouseCol);
				}
			}
			else
			{
				// A plain left click, one that ends neither a resize nor a drag.
				if ((e.Button & MouseButtons.Left) == MouseButtons.Left && _resizeIndex == -1 && !_isDragging)
				{
					intCol = this.MouseCol;
					intRow = this.MouseRow;

					// HitTest without arguments tests the current mouse position.
					switch (HitTest().Type)
					{
						case HitTestTypeEnum.ColumnHeader: // Headings Or Legend
							{
								// The heading cell of the last fixed column acts as a corner cell,
								// unless column icons are hidden. A click inside the legend
								// rectangle toggles the legend; a click elsewhere in the cell
								// selects all data.
								if (intCol == this.Cols.Fixed - 1 && !_hideColumnIcons)
								{ // Heading Column - Select First Column
									if (this._legendRect.Contains(e.Location))
									{
										// The legend opens at the screen point under the
										// bottom-left corner of the legend rectangle.
										Point pntLegend = this.PointToScreen(new Point(_legendRect.Left, _legendRect.Bottom));
										bool blnLocationDiff = true;
										this._showLegend = false;
										if (this._frmLegend != null)
										{
											if (this._frmLegend.Visible)
											{
												Point pntLocation = this._frmLegend.Location;
												this._frmLegend.Close();
												// Clicking again while the legend is visible at the
												// same spot closes it. If it was visible elsewhere,
												// or not visible, a new legend opens at that spot.
												blnLocationDiff = !pntLocation.Equals(pntLegend);
											}
										}
										if (blnLocationDiff)
										{
											this._frmLegend = new frmLegend(this);
											this._frmLegend.Location = pntLegend;
											this._frmLegend.Show();
											this._showLegend = true;
										}
									}
									else
									{
										if (_orientation == GridOrientation.Inverted)
										{
											dgcLastDataEntry = LastDataEntryCell;
											// Selects from the first scrollable cell to
											// LastDataEntryCell, which covers all entered data.
											Select(Rows.Fixed, Cols.Fixed, dgcLastDataEntry.RowNumber, dgcLastDataEntry.ColumnNumber, false);

										}
										else
										{
											dgcLastDataEntry = LastDataEntryCell;
											Select(Rows.Fixed, Cols.Fixed, dgcLastDataEntry.RowNumber, dgcLastDataEntry.ColumnNumber, false);
										}
									}
								}
								else if (ModifierKeys == Keys.Shift)
								{
									if (_orientation == GridOrientation.Inverted)
									{
										// In inverted layout, clicking column 0 selects every
										// non-fixed column. Otherwise the current column range is
										// kept, and the rows are widened to the full grid.
										intStartCol = (intCol == 0 ? Cols.Fixed : this.Selection.c1);
										Select(Rows.Fixed, intStartCol, this.Rows.Count - 1, (intCol == 0 ? this.Cols.Count - 1 : this.Selection.c2));
									}
									else
									{
										// Extends the selection from its current left column to
										// the clicked column, over rows down to the last data
										// entry row. Example: with the selection starting at
										// column 3, shift-clicking column 7 selects columns 3 to
										// 7.
										intStartCol = this.Selection.c1;
										dgcLastDataEntry = LastDataEntryCell;
										Select(Rows.Fixed, intStartCol, dgcLastDataEntry.RowNumber, intCol, false);
									}
								}
								else
								{
									if (_orientation == GridOrientation.Inverted)
									{
										intStartCol = (intCol == 0 ? Cols.Fixed : Selection.c1);
										Select(Rows.Fixed, intStartCol, this.Rows.Count - 1, (intCol == 0 ? this.Cols.Count - 1 : this.Selection.c2));
									}
									else
									{
										// Selects the clicked column, down to the last data entry
										// row. Clicking column 0 instead selects columns 1 through
										// the last column.
										intStartCol = (intCol == 0 ? 1 : intCol);
										dgcLastDataEntry = LastDataEntryCell;
										Select(Rows.Fixed, intStartCol, dgcLastDataEntry.RowNumber, (intCol == 0 ? this.Cols.Count - 1 : intCol), false);
									}
								}

								// In normal layout with group headers, row 0 holds the group
								// captions, and _dvColumns is indexed by grid column.
								if (_orientation == GridOrientation.Normal && intRow == 0 && _usingGroupHeader)
								{
									if (!string.IsNullOrEmpty(this._dvColumns[intCol].GroupHeader))
									{
										string strHeader;
										strHeader = this._dvColumns[intCol].GroupHeader;
										int intGrpStartCol = this.Selection.c1;
										// Walks left from the selection edge while the caption
										// matches. A second loop walks right from the other edge.
										// Example: columns 4 to 6 share a caption and column 5 was
										// just selected, so the result is columns 4 to 6.
										for (int intStartIndex = this.Selection.c1; intStartIndex >= this.Cols.Fixed; intStartIndex--)
										{
											if (!this._dvColumns[intStartIndex].GroupHeader.Equals(strHeader))
											{
												break;
											}
											else
											{
												intGrpStartCol = intStartIndex;
											}
										}

										int intGrpEndCol = this.Selection.c2;
										for (int intEndIndex = this.Selection.c2; intEndIndex < this.Cols.Count; intEndIndex++)
										{
											if (!this._dvColumns[intEndIndex].GroupHeader.Equals(strHeader))
											{
												break;
											}
											else
											{
												intGrpEndCol = intEndIndex;
											}
										}
										dgcLastDataEntry = LastDataEntryCell;
										Select(Rows.Fixed, intGrpStartCol, dgcLastDataEntry.RowNumber, intGrpEndCol, false);
									}
								}
							}
							break;
						// Row heading clicks are handled only in inverted layout. In normal layout
						// only the event and the base handler run.
						case HitTestTypeEnum.RowHeader: // Row Headings
							if (_orientation == GridOrientation.Inverted)
							{
								// In inverted layout, column 0 holds group captions and _dvColumns
								// is indexed by grid row. The group grows from the current
								// selection's top and bottom rows while the caption matches.
								if (intCol == 0 && _usingGroupHeader && !string.IsNullOrEmpty(this._dvColumns[intRow].GroupHeader))
								{
									string strHeader;
									strHeader = this._dvColumns[intRow].GroupHeader;
									int intGrpStartRow = this.Selection.r1;
									for (int intStartIndex = this.Selection.r1; intStartIndex >= this.Rows.Fixed; intStartIndex--)
									{
										if (!this._dvColumns[intStartIndex].GroupHeader.Equals(strHeader))
										{
											break;
										}
										else
										{
											intGrpStartRow = intStartIndex;
										}
									}

									int intGrpEndRow = this.Selection.r2;
									for (int intEndIndex = this.Selection.r2; intEndIndex < this.Rows.Count; intEndIndex++)
									{
										if (!this._dvColumns[intEndIndex].GroupHeader.Equals(strHeader))
										{
											break;
										}
										else
										{
											intGrpEndRow = intEndIndex;
										}
									}
									dgcLastDataEntry = LastDataEntryCell;
									Select(intGrpStartRow, Cols.Fixed, intGrpEndRow, dgcLastDataEntry.ColumnNumber, false);
								}
								else if (ModifierKeys == Keys.Shift)
								{
									dgcLastDataEntry = LastDataEntryCell;
									// Shift extends the selection from its top row to the clicked
									// row, across to the last data entry column.
									Select(this.Selection.r1, this.Cols.Fixed, intRow, dgcLastDataEntry.ColumnNumber, false);
								}
								else
								{
									dgcLastDataEntry = LastDataEntryCell;
									// A plain click selects the clicked row, up to the last data
									// entry column.
									Select(intRow, this.Cols.Fixed, intRow, dgcLastDataEntry.ColumnNumber, false);
								}
							}
							break;
					}

					// Raised after the selection has changed, for every plain left click.
					if (grid_MouseUp != null)
					{
						grid_MouseUp(this, new RangeSelectionEventArgs(Selection));
					}

					base.OnMouseUp(e);
				}
				else
				{ // Display Context Menus
					// Right clicks build a menu whose contents depend on the area hit. Other
					// buttons fall through to the base handler.
					if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
					{
						if (grid_MouseUp != null)
						{
							grid_MouseUp(this, new RangeSelectionEventArgs(Selection));
						}

						intRow = this.MouseRow;
						intCol = this.MouseCol;

						Boolean blnIsSummary = false;
						// MouseRow and MouseCol can be negative outside the cells, so the summary
						// flag is read only for valid indices. It comes from the RowAttributes
						// stored as UserData on the column in inverted layout, or on the row in
						// normal layout.
						if (intCol >= 0 && intRow >= 0)
						{
							object UserData;
							UserData = (this._orientation == GridOrientation.Inverted) ? ((C1.Win.C1FlexGrid.RowCol)Cols[intCol]).UserData : ((C1.Win.C1FlexGrid.RowCol)Rows[intRow]).UserData;
							if (UserData != null)
							{
								blnIsSummary = ((RowAttributes)UserData).IsSummary;
							}

						}

						// Right-clicking a heading outside the current selection replaces the
						// selection with it. A heading already inside a multi-cell selection keeps
						// that selection, so the menu acts on all of it.
						if (_orientation == GridOrientation.Inverted && intCol < Cols.Fixed && intRow > 0)
						{ // Right-Clicked In Row Headings - Remember Row And Highlight
							if (!this.Selection.ContainsRow(intRow))
							{
								Select(intRow, intCol, intRow, LastDataEntryCell.ColumnNumber, false);
							}
						}
						else if (_orientation == GridOrientation.Normal && intRow < Rows.Fixed && intCol > 0)
						{ // Right-Clicked In Column Headings - Remember Column And Highlight
							if (!this.Selection.ContainsCol(intCol))
							{
								Select(intRow, intCol, LastDataEntryCell.RowNumber, intCol, false);
							}
						}
						else if (_orientation == GridOrientation.Inverted && intRow == 0 && intCol >= this.Cols.Fixed)
						{ // Right-Clicked In Row Heading Area of Column - Select Complete Column
							Select(Rows.Fixed, intCol, LastDataEntryCell.RowNumber, intCol, false);
						}
						else if (_orientation == GridOrientation.Normal && intCol == 0 && intRow >= Rows.Fixed)
						{ // Right-Clicked In Column Heading Area Of Row - Select Complete Row
							Select(intRow, Cols.Fixed, intRow, LastDataEntryCell.ColumnNumber, false);
						}
						else if (this.Selection.IsSingleCell || (intRow < Rows.Fixed && !this.Selection.ContainsCol(intCol)
							|| intRow >= Rows.Fixed && !this.Selection.Contains(intRow, intCol)))
						{
							// A single-cell selection, or a click outside the selection, moves the
							// selection to the clicked cell.
							Select(intRow, intCol, false);
						}

						// Matches the corner heading cell: row 0 of the fixed columns in inverted
						// layout, or column 0 of the fixed rows in normal layout. When group
						// headers are used, the group caption cell itself is excluded.
						if (this._orientation == GridOrientation.Inverted && (!this._usingGroupHeader || this._usingGroupHeader && intCol > 0)
							&& (intCol < this.Cols.Fixed && intRow == 0)
							||
							this._orientation == GridOrientation.Normal && (!this._usingGroupHeader || this._usingGroupHeader && intRow > 0)
							&& (intRow < this.Rows.Fixed && intCol == 0)
							)
						{
							System.Windows.Forms.MenuItem miMenuItem;
							ContextMenu cmGridContext;
							List<int> intCols;

							bool blnSecurity;
							// An empty _facDir grants access. Otherwise AddEdit or higher on
							// DataViews is required.
							blnSecurity = string.IsNullOrEmpty(_facDir) || dataUserSecurity.GetSecurityType(_facDir, SecuritySection.DataViews) >= SecurityType.AddEdit;

							cmGridContext = new ContextMenu();
							// The menu is stored in ContextMenu, and Popup and Collapse are hooked
							// before Show.
							this.ContextMenu = cmGridContext;
							cmGridContext.Popup += new EventHandler(ContextMenu_Popup);
							cmGridContext.Collapse += new EventHandler(ContextMenu_Collapse);

							miMenuItem = new MenuItem("Column Properties", RightClick_ColumnProperties, System.Windows.Forms.Shortcut.CtrlJ);
							miMenuItem.Enabled = blnSecurity;
							intCols = new List<int>();
							for (int intIndex = Selection.c1; intIndex <= Selection.c2; intIndex++)
							{
								intCols.Add(intIndex);
							}
							// The Tag carries the selected column indices, c1 to c2, for the
							// properties handler.
							miMenuItem.Tag = intCols.ToArray();
							cmGridContext.MenuItems.Add(miMenuItem);

							miMenuItem = new MenuItem("Auto-Size All Columns", RightClick_AutoSizeAllColumns);
							cmGridContext.MenuItems.Add(miMenuItem);

							cmGridContext.Show(this, new Point(e.X, e.Y));
						}
						else if (intRow >= Rows.Fixed && intRow < Rows.Count && intCol >= Cols.Fixed && intCol < Cols.Count)
						{ // Right-Clicked In Data Cells - Remember Cell And Highlight
							// blnCellEditable is true only if every cell in the selection allows
							// editing. One locked cell disables Alpha Code, Cut, Delete, Quick
							// Note Editor and Calculator.
							Boolean blnCellEditable = true;
							System.Windows.Forms.MenuItem miMenuItem;
							ContextMenu cmGridContext;
							List<int> intCols;

							bool blnSecurity = 	string.IsNullOrEmpty(_facDir) || dataUserSecurity.GetSecurityType(_facDir, SecuritySection.DataViews) >= SecurityType.AddEdit;

							for (int intRowIndex = Selection.r1; intRowIndex <= Selection.r2; intRowIndex++)
							{
								for (int intColIndex = Selection.c1; intColIndex <= Selection.c2; intColIndex++)
								{
									blnCellEditable = blnCellEditable && CellEditAllowed(intRowIndex, intColIndex);
								}
							}

							cmGridContext = new ContextMenu();
							this.ContextMenu = cmGridContext;
							cmGridContext.Popup += new EventHandler(ContextMenu_Popup);
							cmGridContext.Collapse += new EventHandler(ContextMenu_Collapse);

							miMenuItem = new MenuItem("Column Properties", RightClick_ColumnProperties, System.Windows.Forms.Shortcut.CtrlJ);
							miMenuItem.Enabled = blnSecurity;
							intCols = new List<int>();
							// In inverted layout data columns run as rows, so the row range
							// becomes the column list.
							for (int intIndex = (_orientation == GridOrientation.Inverted ? Selection.r1 : Selection.c1); intIndex <= (_orientation == GridOrientation.Inverted ? Selection.r2 : Selection.c2); intIndex++)
							{
								intCols.Add(intIndex);
							}
							miMenuItem.Tag = intCols.ToArray();
							cmGridContext.MenuItems.Add(miMenuItem);

							miMenuItem = new MenuItem("Add Data", RightClick_AddData, System.Windows.Forms.Shortcut.CtrlH);
							// Add Data requires a single selected cell that passes CellEditAllowed
							// when called with the extra true argument.
							miMenuItem.Enabled = Selection.IsSingleCell && CellEditAllowed(Selection.r1, Selection.c1, true);
							cmGridContext.MenuItems.Add(miMenuItem);
							// On summary rows the editing items are left out, while Copy, Show
							// Summary, Read, Print and Review stay.
							if (!blnIsSummary)
							{
								miMenuItem = new MenuItem("Alpha Code", RightClick_AlphaCode, Shortcut.CtrlL);
								miMenuItem.Enabled = blnCellEditable;
								cmGridContext.MenuItems.Add(miMenuItem);
							}
							if (!blnIsSummary)
							{
								miMenuItem = new MenuItem("Cut", RightClick_Cut, Shortcut.CtrlX);
								miMenuItem.Enabled = blnCellEditable;
								cmGridContext.MenuItems.Add(miMenuItem);
							}
							cmGridContext.MenuItems.Add(new MenuItem("Copy", RightClick_Copy, Shortcut.CtrlC));
							if (!blnIsSummary)
							{
								miMenuItem = new MenuItem("Paste", RightClick_Paste, Shortcut.CtrlV);
								cmGridContext.MenuItems.Add(miMenuItem);
								miMenuItem = new MenuItem("Delete", RightClick_Delete, Shortcut.Del);
								miMenuItem.Enabled = blnCellEditable;
								cmGridContext.MenuItems.Add(miMenuItem);
							}

							cmGridContext.MenuItems.Add(new MenuItem("Show Summary", RightClick_ShowSummary, Shortcut.CtrlM));
							cmGridContext.MenuItems.Add(new MenuItem("Read Selected Data", RightClick_ReadBlock, Shortcut.CtrlE));
                            cmGridContext.MenuItems.Add(new MenuItem("Print Selected Data", RightClick_PrintBlock, Shortcut.CtrlP));

                            if (!blnIsSummary)
							{
								miMenuItem = new MenuItem("Quick Note Editor", RightClick_EditQuickNote, Shortcut.CtrlN);
								miMenuItem.Enabled = blnCellEditable;
								cmGridContext.MenuItems.Add(miMenuItem);

								// Calculator is added without a shortcut, through the
								// string-and-handler overload.
								miMenuItem = cmGridContext.MenuItems.Add("Calculator", new EventHandler(RightClick_Calculator));
								miMenuItem.Enabled = blnCellEditable;
							}

							cmGridContext.MenuItems.Add(new MenuItem("Review Data", RightClick_ReviewData, Shortcut.CtrlW));
							cmGridContext.Show(this, new Point(e.X, e.Y));
						}
						else if ((this._orientation == GridOrientation.Inverted && (!this._usingGroupHeader || this._usingGroupHeader && intCol > 0)
							&& (intCol < this.Cols.Fixed && intRow >= Rows.Fixed))
							||
							(this._orientation == GridOrientation.Normal && (!this._usingGroupHeader || this._usingGroupHeader && intRow > 0)
							&& (intRow < this.Rows.Fixed && intCol >= Cols.Fixed))
							)
						{ // rows and col headings... acn get here if clicked on summary row and below mouse offset
							// Data column heading menu. It starts with information lines, then a
							// separator and the heading actions.
							ContextMenu cmGridContext;
							System.Windows.Forms.MenuItem miMenuItem;
							List<int> intCols;

							bool blnSecurity;
							blnSecurity = string.IsNullOrEmpty(_facDir) || dataUserSecurity.GetSecurityType(_facDir, SecuritySection.DataViews) >= SecurityType.AddEdit;

							cmGridContext = new ContextMenu();
							this.ContextMenu = cmGridContext;
							cmGridContext.Popup += new EventHandler(ContextMenu_Popup);
							cmGridContext.Collapse += new EventHandler(ContextMenu_Collapse);

							// When several columns are selected, a placeholder line replaces the
							// name, limit and formula lines.
							if (this._orientation == GridOrientation.Inverted && this.Selection.TopRow != this.Selection.BottomRow
								|| this._orientation == GridOrientation.Normal && this.Selection.LeftCol != this.Selection.RightCol)
							{
								cmGridContext.MenuItems.Add("[multiple columns]");
							}
							else if (this._orientation == GridOrientation.Inverted && intRow >= Rows.Fixed
								|| this._orientation == GridOrientation.Normal && intCol >= Cols.Fixed)
							{
								string strText = "";
								// The clicked row in inverted layout, or the clicked column in
								// normal layout, picks the _dvColumns entry.
								int intColIndex = ((this._orientation == GridOrientation.Inverted) ? intRow : intCol);

								strText = string.Format("{0}:{1}:{2}", _dvColumns[intColIndex].FacName, _dvColumns[intColIndex].LocName, _dvColumns[intColIndex].ParName);

								cmGridContext.MenuItems.Add(strText);

								strText = null;
								// TypedData.Blank.Value marks an unset limit. Both limits give a
								// range line, one limit gives a labelled line, and neither gives
								// no line.
								if (this._dvColumns[intColIndex].UpperLimit != TypedData.Blank.Value && this._dvColumns[intColIndex].LowerLimit != TypedData.Blank.Value)
								{
									strText = string.Format("Limit: {0}-{1}", _dvColumns[intColIndex].LowerLimit, _dvColumns[intColIndex].UpperLimit);
								}
								else if (this._dvColumns[intColIndex].LowerLimit != TypedData.Blank.Value)
								{
									strText = string.Format("Lower Limit: {0}", _dvColumns[intColIndex].LowerLimit);
								}
								else if (this._dvColumns[intColIndex].UpperLimit != TypedData.Blank.Value)
								{
									strText = string.Format("Upper Limit: {0}", _dvColumns[intColIndex].UpperLimit);
								}
								if (!string.IsNullOrEmpty(strText))
								{
									cmGridContext.MenuItems.Add(strText);
								}

								if (this._dvColumns[intColIndex].CalcFormula)
								{
									System.Windows.Forms.MenuItem miFormulas;
									miFormulas = new MenuItem("Formula");
									miFormulas.MenuItems.Add(string.Format("Formula: {0}", _dvColumns[intColIndex].FormulaName), RightClick_Formula);
									miFormulas.MenuItems.Add(new MenuItem("Calculation Order...", RightClick_CalcOrder));
									// Item 1 is Calculation Order, enabled by Calculate security
									// on that column's own FacDir.
									miFormulas.MenuItems[1].Enabled = (dataUserSecurity.GetSecurityType(this._dvColumns[intColIndex].FacDir, SecuritySection.Calculate) >= SecurityType.AddEdit);
									cmGridContext.MenuItems.Add(miFormulas);
								}
							}

							cmGridContext.MenuItems.Add("-");
							miMenuItem = new MenuItem("Column Properties", RightClick_ColumnProperties, System.Windows.Forms.Shortcut.CtrlJ);
							miMenuItem.Enabled = blnSecurity;
							intCols = new List<int>();
							if (this._orientation == GridOrientation.Inverted)
							{
								for (int intIndex = Selection.r1; intIndex <= Selection.r2; intIndex++)
								{
									intCols.Add(intIndex);
								}
							}
							else
							{
								for (int intIndex = Selection.c1; intIndex <= Selection.c2; intIndex++)
								{
									intCols.Add(intIndex);
								}
							}
							miMenuItem.Tag = intCols.ToArray();
							cmGridContext.MenuItems.Add(miMenuItem);

							miMenuItem = new MenuItem("Edit Column Header", RightClick_EditColumnHeader, System.Windows.Forms.Shortcut.CtrlK);
							miMenuItem.Enabled = blnSecurity;
							cmGridContext.MenuItems.Add(miMenuItem);

							if (this._orientation == GridOrientation.Inverted && intRow > 0
								|| this._orientation == GridOrientation.Normal && intCol > 0)
							{
								// A position at or below the Frozen count offers Un-Freeze, and
								// any later position offers Freeze. For example, with Frozen at 3,
								// column 3 offers Un-Freeze and column 4 offers Freeze.
								if (this._orientation == GridOrientation.Inverted && intRow <= Rows.Frozen
									|| this._orientation == GridOrientation.Normal && intCol <= Cols.Frozen)
								{
									cmGridContext.MenuItems.Add("Un-Freeze Column", new EventHandler(RightClick_UnFreezeColumn));
								}
								else
								{
									cmGridContext.MenuItems.Add("Freeze Column", new EventHandler(RightClick_FreezeColumn));
								}
							}

							miMenuItem = cmGridContext.MenuItems.Add("Auto-Size");
							miMenuItem.MenuItems.Add("All Columns", new EventHandler(RightClick_AutoSizeAllColumns));
							miMenuItem.MenuItems.Add("Selected Columns", new EventHandler(RightClick_AutoSizeSelectedColumns));

							miMenuItem = cmGridContext.MenuItems.Add("Go To");
							// Lists every column except the one whose Index is 0. Each Tag holds
							// FacDir, LocName and ParName for the Go To handler.
							foreach (DVColumn dvcColumn in _dvColumns)
							{
								if (dvcColumn.Index != 0)
								{
									miMenuItem.MenuItems.Add(string.Format("{0}:{1}:{2}", dvcColumn.FacName, dvcColumn.LocName, dvcColumn.ParName), new EventHandler(RightClick_GoToLP)).Tag = new string[] { dvcColumn.FacDir, dvcColumn.LocName, dvcColumn.ParName };
								}
							}

							cmGridContext.Show(this, new Point(e.X, e.Y));
						}
						else
						{ // Fixed Cell Area
							// A summary data view gets no menu in the fixed area.
							if (this._dvType != DataViewType.Summary)
							{ // When in top left fixed area ignore the event
								// Matches the heading cell of a data row: row 0 in inverted
								// layout, or column 0 in normal layout. A Go To menu is shown
								// there unless that line is a summary line.
								if ((_orientation == GridOrientation.Inverted && intCol >= Cols.Fixed
									&& intCol < Cols.Count && intRow == 0)
									|| (_orientation == GridOrientation.Normal && intRow >= Rows.Fixed
									&& intRow < Rows.Count && intCol == 0))
								{ // Right-Clicked in cell heading area - Display menu
									if (!((_orientation == GridOrientation.Inverted
										&& ((RowAttributes)((C1.Win.C1FlexGrid.RowCol)Cols[intCol]).UserData).IsSummary)
										|| (_orientation == GridOrientation.Normal
										&& ((RowAttributes)((C1.Win.C1FlexGrid.RowCol)Rows[intRow]).UserData).IsSummary)))
									{
										ContextMenu cmGridContext;

										cmGridContext = new ContextMenu();
										this.ContextMenu = cmGridContext;
										cmGridContext.Popup += new EventHandler(ContextMenu_Popup);
										cmGridContext.Collapse += new EventHandler(ContextMenu_Collapse);
										cmGridContext.MenuItems.Add("Go To...", new EventHandler(RightClick_RowGoTo));
										cmGridContext.Show(this, new Point(e.X, e.Y));
									}
								}
								else
								{
									// Clearing ContextMenu removes any menu a previous right click
									// attached to the control.
									ContextMenu = null;
								}
							}
							else
							{ // Nothing of interest - no menu
								ContextMenu = null;
							}
						}
					}
					else
					{
						// Reached by other buttons, or by a left release that ended a drag or
						// resize without a drop.
						ContextMenu = null;
						// Just pass-through the event
						base.OnMouseUp(e);
					}
				}
			}
			// The drag fields are reset after every release, so the next press needs a fresh drag
			// index and start point before OnMouseMove can detect a drag.
			_dragIndex = -1;
			_isDragging = false;
			_dragStartPoint = Point.Empty;
		}

		#endregion
	}
}
