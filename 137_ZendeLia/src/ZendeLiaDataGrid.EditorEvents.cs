/*
 * Handles the grid's right-click actions, its numeric calculator editor, and a busy indicator. The
 * right-click handlers do four things: they expose hidden rows by date, open the calculator over
 * the selected cell, edit and save a column's formula in the database, and show the calculation
 * order. Editing runs in a sequence. BeforeDropDownOpen loads the cell's typed value into the
 * editor and keeps it in _currentEditValue. DropDownOpened hooks key handlers on the drop-down
 * form. DropDownClosed unhooks them, picks the value to commit and calls FinishEditing. ShowBusy
 * keeps a nesting count so only the outermost call pair shows and hides the progress bar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

namespace ZendeLia
{
	public partial class ZendeLiaDataGrid : C1FlexGrid, INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// In Inverted orientation the roles swap: a data column is indexed by the selected grid
		/// row, and each time slot's RowAttributes sit on a grid column.
		/// </summary>
		public enum GridOrientation
		{
			Normal,
			Inverted
		}

		#region delegates

		private void RightClick_ShowHiddenRow(object sender, EventArgs e)
		{
			// The prompt and picker ask for a time in the hourly view and for a date in any other
			// view.
			using (var cal = new Calendar("Show Hidden", $"Enter the {(_dvType == DataViewType.Hourly ? "time" : "date")} of the hidden row to expose."))
			{
				cal.Type = _dvType == DataViewType.Hourly ? Calendar.DateType.DateTime : Calendar.DateType.Date;

				if (FormEx.ShowDialog(cal, FindForm(), null) == DialogResult.OK)
				{
					if (_orientation == GridOrientation.Inverted)
					{
						for (var ctr = 1; ctr < Cols.Count; ctr++)          // hidden rows are first (header is not used)
						{
							// Summary entries are skipped, and the chosen value is passed through
							// DateTimeEx.DateHourly before comparing. Every entry that matches is
							// made visible, not just the first.
							if (!((RowAttributes) Cols[ctr].UserData).IsSummary &&
								(((RowAttributes) Cols[ctr].UserData).RowDateTime == DateTimeEx.DateHourly(cal.DateTime)))
							{
								Cols[ctr].Visible = true;
							}
						}
					}
					else
					{
						for (var ctr = 1; ctr < Rows.Count; ctr++)					// hidden rows are first (header is not used)
						{
							if (!((RowAttributes)Rows[ctr].UserData).IsSummary &&
								(((RowAttributes)Rows[ctr].UserData).RowDateTime == DateTimeEx.DateHourly(cal.DateTime)))
							{
								Rows[ctr].Visible = true;
							}
						}
					}
				}
			}
		}

		private void RightClick_Calculator(object sender, EventArgs e)
		{
			// Only the top-left cell of the selection is used. The editor is moved to that cell's
			// display rectangle so the drop-down opens over it.
			if (CellEditAllowed(Selection.r1, Selection.c1))
			{
				StartEditing(Selection.r1, Selection.c1);
				_numericEditor.Location = new Point(GetCellRectDisplay(Selection.r1, Selection.c1).X, GetCellRectDisplay(Selection.r1, Selection.c1).Y);
				_numericEditor.OpenDropDown();
			}
		}

		private void RightClick_Formula(object sender, EventArgs e)
		{
			// A leading "~" marks an internal formula. It is read from InternalFormula with the
			// tilde stripped, so "~Total" queries "Total". Other formulas come from the facility's
			// own formula table, named through FacilitySql and FacDir.
			var dvcol = _dvColumns[(_orientation == GridOrientation.Inverted) ? Selection.r1 : Selection.c1];

			using (var ctr = new frmFormula(frmFormula.Mode.EditMode, (dvcol.FormulaName.StartsWith("~"))))
			{
				using (var sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						DataTable dt;

						if (dvcol.FormulaName.StartsWith("~"))
						{
							var sqlStr = "SELECT FormulaText, Remark FROM InternalFormula WHERE FormulaName = @name";

							dt = sql.ReadDataTable(sqlStr, new SqlParams("@name", dvcol.FormulaName.Substring(1), SqlDbType.VarChar));
						}
						else
						{
							var sqlStr = dataFacility.FacilitySql("SELECT FormulaText, Remark FROM \"{0}Formula\" WHERE FormulaName = @name", dvcol.FacDir, sql);

							dt = sql.ReadDataTable(sqlStr, new SqlParams("@name", dvcol.FormulaName, SqlDbType.VarChar));
						}

						// Only the first matching row is shown in the dialog. The name box is
						// read-only because the UPDATE below keys on that name.
						if (dt.Rows.Count > 0)
						{
							ctr.txtFormulaName.ReadOnly = true;
							ctr.FormulaText = dt.Rows[0]["FormulaText"] as string;
							ctr.FormulaName = dvcol.FormulaName;
							ctr.FacName = dvcol.FacName;
							ctr.Remark = dt.Rows[0]["Remark"] as string;
							ctr.AssignedTo = null;
							ctr.Tag = null;

							if (FormEx.ShowDialog(ctr, FindForm(), null) == DialogResult.OK)
							{
								// When parsing yields an empty result, the @parsed parameter gets
								// the four-character string "NULL".
								var parsedText = dataFormula.Parse(ctr.FormulaText, false, int.MaxValue);

								// Saving targets InternalFormula for internal formulas and the
								// facility's formula table otherwise.
								var isInternal = dvcol.FormulaName.StartsWith("~");
								var sqlCmd = isInternal
									? "UPDATE InternalFormula SET FormulaText = @text, Parsed = @parsed, Remark = @remark WHERE FormulaName = @name"
									: dataFacility.FacilitySql("UPDATE \"{0}Formula\" SET FormulaText = @text, Parsed = @parsed, Remark = @remark WHERE FormulaName = @name", dvcol.FacDir, sql);

								var sp = new SqlParams(new ZendeLiaSqlParam("@text", ctr.FormulaText, SqlDbType.VarChar),
											new ZendeLiaSqlParam("@parsed", string.IsNullOrEmpty(parsedText) ? "NULL" : parsedText, SqlDbType.VarChar),
											new ZendeLiaSqlParam("@remark", ctr.Remark, SqlDbType.VarChar),
											new ZendeLiaSqlParam("@name", isInternal ? dvcol.FormulaName.Substring(1) : dvcol.FormulaName, SqlDbType.VarChar));

								// A failed update is logged and reported; the edited text is not
								// kept anywhere else.
								if (!sql.Execute(sqlCmd, sp))
								{
									ErrorHandler.WriteError("Error updating Formula in DataView section.");
									ErrorHandler.Show("An error occurred while attempting to update the formula to the database.", "Error Updating Formula");
								}
							}
						}
						else
						{
							ZendeLiaMessageBox.Show(FindForm(),
								$"DataView was unable to find a matching formula in the database to display.",
								$"Cannot Find Formula",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
		}

		private void RightClick_CalcOrder(object sender, EventArgs e)
		{
			var dvcol = _dvColumns[(_orientation == GridOrientation.Inverted) ? Selection.r1 : Selection.c1];

			// Opens the calculation-order dialog for this column's facility and formula and
			// ignores its result.
			using (var ctr = new frmCalcOrder(dvcol.FacName, dvcol.FormulaName))
			{
				FormEx.ShowDialog(ctr, FindForm(), null);
			}
		}

		private void _numericEditor_BeforeDropDownOpen(object sender, CancelEventArgs e)
		{
			if (_orientation == GridOrientation.Inverted)
			{
				var dt = ((RowAttributes)Cols[Selection.c1].UserData).RowDateTime;
				var recCol = Selection.r1;

				var typedData = _dvColumns[recCol].DataArray.GetElementByDateTime(dt);

				_currentEditValue = typedData;

				// A missing value, a non-number or positive infinity opens the calculator at 0.0.
				if (typedData == null || !typedData.IsNumber() || double.IsPositiveInfinity(typedData.Value))
				{
					_numericEditor.Value = 0.0;
				}
				else
				{
					_numericEditor.Value = typedData.Value;
				}

				// The display format is "n" plus the column's decimal count, so Decimal 2 gives
				// "n2". The column is taken from the current Row here, not from the selection.
				_numericEditor.Calculator.StoredFormat = $"n{_dvColumns[Row].Decimal}";
			}
			else
			{
				var dt = ((RowAttributes)Rows[Selection.r1].UserData).RowDateTime;
				var recCol = Selection.c1;

				var typedData = _dvColumns[recCol].DataArray.GetElementByDateTime(dt);

				_currentEditValue = typedData;

				if (typedData == null || !typedData.IsNumber() || double.IsPositiveInfinity(typedData.Value))
				{
					_numericEditor.Value = 0.0;
				}
				else
				{
					_numericEditor.Value = typedData.Value;
				}

				_numericEditor.Calculator.StoredFormat = $"n{_dvColumns[Col].Decimal}";
			}
		}

		private void _numericEditor_DropDownOpened(object sender, EventArgs e)
		{
			// Handlers are attached on each open and removed on close, so repeated openings do not
			// stack them.
			_numericEditor.DropDownForm.PreviewKeyDown += ZendeLiaDataGrid_PreviewKeyDown;
			_numericEditor.DropDownForm.KeyDown += ZendeLiaDataGrid_KeyDown;
		}

		private void _numericEditor_DropDownClosed(object sender, EventArgs e)
		{
			_numericEditor.DropDownForm.PreviewKeyDown -= ZendeLiaDataGrid_PreviewKeyDown;
			_numericEditor.DropDownForm.KeyDown -= ZendeLiaDataGrid_KeyDown;

			if (!_numericEditor.ValueIsDbNull)
			{
				TypedData td;

				// The first branch keeps the original value when nothing was edited.
				if (_currentEditValue != null && !_numericEditor.Modified)                          // no changes were made (leave as is)
				{
					td = _currentEditValue;
				}
				else if ((_numericEditor.Value.Equals(decimal.Zero) || _numericEditor.Value.Equals(0.0)) && !_numericEditor.Modified)
				{
					td = TypedData.Blank;
				}
				else
				{
					td = new TypedData(Convert.ToDouble(_numericEditor.Value));
				}

				// Whichever value was chosen is formatted with the column's decimal places and
				// written back as text before FinishEditing commits it.
				td.DecimalPlaces = _dvColumns[(_orientation == GridOrientation.Inverted) ? Selection.r1 : Selection.c1].Decimal;

				_numericEditor.Value = td.ToString();

				FinishEditing();
			}
			else
			{
				// A DBNull value ends editing with FinishEditing(true), the same call that Escape
				// makes.
				FinishEditing(true);
			}
		}

		private void _numericEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				FinishEditing(true);
			}
		}

		private void ZendeLiaDataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return only sets a flag here. The following KeyDown consumes the key and presses
				// the calculator's "=" button.
				_triggerEquals = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				FinishEditing(true);
			}
		}

		private void ZendeLiaDataGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (_triggerEquals)
			{
				e.Handled = true;
				_triggerEquals = false;

				// This searches the children of the drop-down form's first control and clicks
				// every control whose text is "=".
				foreach (Control c in ((Form)sender).Controls[0].Controls)
				{
					if (c.Text == "=")
					{
						((Button)c).PerformClick();
					}
				}
			}
		}

		#endregion

		#region overrides

		private void ContextMenu_Popup(object sender, EventArgs e)
		{
			// The note manager is told while the context menu is open. On collapse the menu is
			// also detached from the grid.
			_noteManager.IsMenuActive = true;
		}

		private void ContextMenu_Collapse(object sender, EventArgs e)
		{
			_noteManager.IsMenuActive = false;
			ContextMenu = null;
		}

		#endregion

		public void ShowBusy(bool Busy = true)
		{
			this.InvokeEx(x =>
			{
				if (Busy)
				{
					// BusyCount tracks nested busy calls. Only the transition from 0 to 1 sets up
					// and shows the bar.
					Interlocked.Increment(ref BusyCount);

					if (BusyCount == 1)
					{
						BusyProgressBar.Style = ProgressBarStyle.Marquee;
						// The bar is parented to the grid's parent so it stays visible while the
						// grid is hidden. It is centred vertically and spans the middle half
						// horizontally: with Width 800, Left is 200 and the bar is 400 wide.
						BusyProgressBar.Parent = Parent;
						BusyProgressBar.Left = Width * 25 / 100;
						BusyProgressBar.Top = (Height - BusyProgressBar.Height) / 2;
						BusyProgressBar.Width = Width * 50 / 100;
						BusyProgressBar.BringToFront();

						if (Created && Visible)
						{
							Visible = false;
						}

						BusyProgressBar.Show();
						BusyProgressBar.Refresh();
					}
				}
				else
				{
					Interlocked.Decrement(ref BusyCount);

					// Only when the count returns to 0 is the bar hidden and the grid shown again,
					// and only once the control has been created.
					if (BusyCount == 0)
					{
						BusyProgressBar.Hide();

						if (Created)
						{
							Visible = true;
						}

						BusyProgressBar.Refresh();
					}
				}
			});
		}
	}
}
