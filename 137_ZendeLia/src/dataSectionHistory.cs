using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	/// <summary>
	/// Class to handle the actions pertaining to the Section History.
	/// Not like most other data classes.  This one has 3 key columns
	/// and there is no "ID".  Would have been easier if it was built
	/// with the Section or perhaps Process，or pehaps it needs to be a
	/// derived class between Process or Section.
	/// </summary>
	public class dataSectionHistory : dataBaseClass
	{
		public const string Name = "SectionHistory";
		public object ProcessType;
		string _processName;
		string _sectionName;
		bool _cellValidating;

		bool _allowFacChange = true;

		/// <summary>
		/// ID by which this class is know in the List, and database.
		/// Usually equal to the Name, again not the case with this class.
		/// Included for derived classes to use as well.
		/// </summary>
		public override string BaseName { get { return Name; } }

		/// <summary>
		/// Name of the table that this class pulls information from.
		/// Each facility might have a table by the same name.
		/// </summary>
		public override string TableName { get { return "{0}SectionHist"; } }

		public override string[] TableKey { get { return new string[] {"DateTime", "ProcessName", "SectionName"}; } }
		public override string PseudoIncrement { get { return "Sort"; } }

		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set { _allowFacChange = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strFacName"></param>
		public dataSectionHistory(string strFacName) { FacName = strFacName; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strFacName"></param>
		/// <param name="processName"></param>
		/// <param name="sectionName"></param>
		public dataSectionHistory(string strFacName, string processName, string sectionName)
		{
			FacName = strFacName;
			_processName = processName;
			_sectionName = sectionName;
		}

		
		public override string sqlContent(object o)
		{
			// Joining UserSecurity on the current user adds that user's ProcessHistory right to
			// every row as "Security", which the grid reads for its edit and delete checks.
			string sqlString =
				"SELECT '{0}' AS FacDir, '{1}' AS FacName, " +
				"CAST(Sort AS INTEGER) AS \"Sort\", " +
				"ProcessName, SectionName, DateTime AS \"~DateTime\", \"{0}SectionHist\".\"UserName\", InService, ProcessHistory AS \"Security\" " +
				"FROM \"{0}SectionHist\" " +
				"INNER JOIN \"UserSecurity\" ON \"UserSecurity\".FacDir = '{0}' AND \"UserSecurity\".UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";
			// A string filters by process, a two-item string array by process and section; any
			// other argument falls back to the names given to the constructor, or to no filter at
			// all.
			if (o is string)
			{
				sqlString += " WHERE ProcessName = '" + StringEx.SqlSafe((string)o) + "'";
			}
			else if (o is string [])
			{
				sqlString +=
					" WHERE ProcessName = '" + StringEx.SqlSafe(((string [])o)[0]) + "'" +
					" AND SectionName = '" + StringEx.SqlSafe(((string [])o)[1]) + "'";
			}
			else if (_processName != null && _sectionName != null)
			{
				sqlString +=
					" WHERE ProcessName = '" + StringEx.SqlSafe(_processName) + "'" +
					" AND SectionName = '" + StringEx.SqlSafe(_sectionName) + "'";
			}

			return dataFacility.FacilitySql(sqlString, FacName, null);
		}

		
		/// <summary>
		/// Archive the new column created uniquely for this class
		/// That column introduces some limitations to the number of rows.
		/// </summary>
		/// <param name="dt"></param>
		public override void dt_Patch(DataTable dt, object o)
		{
			if (dt.Columns.Count > 0)
			{
				// Sort comes from a computed expression, so it is made writable here to let new
				// rows be given a value.
				dt.Columns["Sort"].ReadOnly = false;

				// DateTime is read under the alias "~DateTime" and replaced with a TypedDateTime
				// column, so the grid sees a typed value under the real name.
				if (dt.Columns.Contains("~DateTime"))
				{
					dt.Columns.Add(new DataColumn("DateTime", typeof(TypedDateTime)));
					foreach (DataRow row in dt.Rows)
					{
						// Each raw value is wrapped before the raw column is dropped; once it is
						// removed, the raw value is gone.
						row["DateTime"] = new TypedDateTime(row["~DateTime"]);
					}

					dt.Columns.Remove("~DateTime");
				}
			}
		}
		#region ColumnChange

		/// <summary>
		/// Saves any data changes to a row, at the source acquisition of the real data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// A change rolled back by RejectChanges raises ColumnChanged again; this guard keeps
			// that rollback from being written back to the database.
			if (e.IsRejectChanging()) return;
			// Detached rows are new rows still being entered in the grid; they reach the database
			// only through the verify step, so nothing is written here for them.
			if (e.Row.RowState != DataRowState.Detached)
			{
				using (Sql theSql = new Sql())
				{
					if (theSql != null && theSql.ConnectionOpen)
					{
						// With no facility bound to this instance, the row's own facility chooses
						// which facility table gets the update.
						string facDir = string.IsNullOrEmpty(FacName) ? (string)e.Row["FacName"] : FacName;
						// Rows are matched on Sort alone, because the real key is three columns,
						// one of which (DateTime) may itself be the column being changed.
						string sqlCommand = dataFacility.FacilitySql("UPDATE " + TableName + " SET " + e.Column.ColumnName + " = @value WHERE Sort = @sort", facDir, theSql);
						SqlParams parms;
						if (e.Column.ColumnName.Equals("InService"))
						{
							parms = new SqlParams("@value", (bool)e.ProposedValue ? 1 : 0, SqlDbType.Bit);
						}
						else if (e.Column.ColumnName.Equals("DateTime"))
						{
							// The date is stored as text in ToYYYYMMDDHHMM form, so sorting and
							// comparing in the database go by that string.
							parms = new SqlParams("@value", new DateTime(((TypedDateTime)e.ProposedValue).Value).ToYYYYMMDDHHMM(), SqlDbType.VarChar);
						}
						else
						{
							parms = new SqlParams("@value", e.ProposedValue as string, SqlDbType.VarChar);
						}

						// Sort is sent as SmallInt, so its values must fit in a 16-bit signed
						// range; the class summary notes this limits the number of rows.
						parms.Add("@sort", e.Row["Sort"], SqlDbType.SmallInt, false);
						if (theSql.Execute(sqlCommand, parms))
						{
							// The row is accepted or rejected at once, so the table never holds
							// unsaved edits for rows that already exist.
							e.Row.AcceptChanges();
						}
						else
						{
							// A failed write rolls the grid back to the stored value; this
							// rollback is then skipped by the IsRejectChanging check above.
							e.Row.RejectChanges();
						}
					}
					else
					{
						e.Row.RejectChanges();
					}
				}
			}
		}
		


		public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			if (e.Row.RowState != DataRowState.Detached) 
			{
				e.AsPossibleNull();
				switch (e.Column.ColumnName)
				{
					#region FacName
				case "FacName":
					string strVal = e.ProposedValue as string;
					if (!string.IsNullOrEmpty(strVal))
					{
						// Over-long typed text is cut to the column's MaxLength instead of being
						// refused.
						if (strVal.Length > e.Column.MaxLength) e.ProposedValue = strVal.Substring(0, e.Column.MaxLength);
					}

					// Ending the edit below raises this event a second time; the flag lets that
					// repeat pass through without a second lookup, and it clears the flag again.
					if (!_cellValidating)
					{
						C1TrueDBGrid grid = (C1TrueDBGrid)sender;
						if (!string.IsNullOrEmpty(e.ProposedValue as string))
						{
							dataFacility dFac = new dataFacility(null);
							DataRow foundRow = dFac.FindExistingItem(e.ProposedValue as string, new object[] {e.ProposedValue}, true);
							if (foundRow != null)
							{
								// The stored spelling of a match takes the place of what was
								// typed; a name with no match becomes empty, so only known
								// facilities stay.
								if (!((string)foundRow["FacName"]).Equals(e.ProposedValue)) e.ProposedValue = foundRow["FacName"];
							}
							else // New value was picked up
							{
								e.ProposedValue = "";
							}
						}

						if (grid.EditActive)
						{
							_cellValidating = true;
							grid.EditActive = false;
							_cellValidating = false;
						}
					}
					else
					{
						_cellValidating = false;
					}
					

					break;
					#endregion
					#region ProcessName
				case "ProcessName":
					strVal = e.ProposedValue as string;
					if (!string.IsNullOrEmpty(strVal))
					{
						if (strVal.Length > e.Column.MaxLength) e.ProposedValue = strVal.Substring(0, e.Column.MaxLength);
					}

					if (!_cellValidating)
					{
						C1TrueDBGrid grid = (C1TrueDBGrid)sender;
						if (!string.IsNullOrEmpty(e.ProposedValue as string))
						{
							dataProcess dProc = new dataProcess(e.Row["FacName"] as string);
							DataRow foundRow = dProc.FindExistingItem(e.Row["FacName"] as string, new object[] { e.ProposedValue }, true);
							if (foundRow != null)
							{
								// Picking a process from some other facility also moves the row to
								// that facility, which keeps facility and process consistent.
								if (!((string)foundRow["FacName"]).Equals((string)e.Row["FacName"])) e.Row["FacName"] = foundRow["FacName"];
								if (!((string)foundRow["ProcessName"]).Equals(e.ProposedValue)) e.ProposedValue = foundRow["ProcessName"];
							}
							else // New value was picked up
							{
								e.ProposedValue = "";
								// An unknown process cancels the change outright instead of
								// leaving an empty process name in the row.
								e.RejectChanging();
							}
						}

						if (grid.EditActive)
						{
							_cellValidating = true;
							grid.EditActive = false;
							_cellValidating = false;
						}
					}
					else
					{
						_cellValidating = false;
					}
					

					break;
					#endregion
					#region SectionName
				case "SectionName":
					strVal = e.ProposedValue as string;
					if (!string.IsNullOrEmpty(strVal))
					{
						if (strVal.Length > e.Column.MaxLength) e.ProposedValue = strVal.Substring(0, e.Column.MaxLength);
					}

					if (!_cellValidating)
					{
						C1TrueDBGrid grid = (C1TrueDBGrid)sender;
						if (!string.IsNullOrEmpty(e.ProposedValue as string))
						{
							// Sections can only be looked up inside a process, so a process has to
							// be set first.
							if (!(e.Row["ProcessName"] is DBNull))
							{
								DataRow foundRow;
								dataSection theData = new dataSection(e.Row["FacName"] as string, e.Row["ProcessName"]);
								foundRow = theData.FindExistingItem(e.Row["FacName"] as string, new object[] { e.ProposedValue }, true);
								if (foundRow != null)
								{
									if (!((string)foundRow["SectionName"]).Equals(e.ProposedValue)) e.ProposedValue = foundRow["SectionName"];
								}
								else // New value was picked up
								{
									e.ProposedValue = "";
								}
							}
							else
							{
								e.ProposedValue = "";
								ZendeLiaMessageBox.Show(this.grid.FindForm(), "Please choose a Process Name first.", "No Process", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}

						if (grid.EditActive)
						{
							_cellValidating = true;
							grid.EditActive = false;
							_cellValidating = false;
						}
					}
					else
					{
						_cellValidating = false;
					}
					

					break;
					#endregion
				}
			}
		}
		#endregion

		/// <summary>
		/// Deletes a row, RowDelete itself was changed, but the row data
		/// must remain to implement this change, plus we don't want to undelete
		/// anything because we don't care if we delete something we didn't add yet.
		/// This all happens offline until we hit Update in the grid.
		/// </summary>
		/// <remarks>Only used in grid version.</remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if (e.Row.RowState != DataRowState.Detached)
			{
				string facDir = e.Row["FacName"] as string;
				if (!DeleteItem(facDir, e.Row)) ErrorHandler.Show(Resources.err_Database);
			}
		}


		#region Grid Stuff

		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
			{
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
			}

			if (grid.Columns.Count > 0)
			{
				grid.ZendeLia_ID = Name;

				foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dCol in grid.Splits[0].DisplayColumns)
				{
					switch (dCol.DataColumn.DataField)
					{
						case "FacName":
						case "ProcessName":
						case "SectionName":
						case "DateTime":
							dCol.Button = true;
							dCol.OwnerDraw = true;
							break;

						// InService is left unlocked so its button keeps working;
						// FetchCellProperties applies the per-row lock.
						case "InService":
							// Cannot lock it, it will not allow a button.
							break;

						default:
							dCol.Locked = true;
							break;
					}
				}

				grid.SetValues("Security", typeof(SecurityType));
				grid.SetColumnProperties();
				grid.AliasColumnHeaders();
				grid.LoadLayout();

			}
		}


		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			C1TrueDBGrid theGrid = (C1TrueDBGrid) sender;
			switch (theGrid.Splits[0].DisplayColumns[e.Col].DataColumn.DataField)
			{
				case "DateTime":
					// Rights are checked per row against that row's facility, so a single grid can
					// mix locked and editable rows.
					if (e.RowUnselectable || !dataUserSecurity.HasPermissionFromGrid(theGrid.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.ProcessHistory))
					{
						e.Locked = true;
						return;
					}
					e.IncludeButton = true;
					e.UnlockedInMultiEdit = true;
					break;
				
				case "InService":
					if (e.RowUnselectable || !dataUserSecurity.HasPermissionFromGrid(theGrid.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.ProcessHistory))
					{
						e.Locked = true;
						return;
					}
					e.UnlockedInMultiEdit = true;
					break;

				default:
					e.Locked = true;
					return;
			}
		}

		/// <summary>
		/// One of the few windows event to pass back the a selection event
		/// </summary>
		/// <param name="sender">tends to be a TableLayoutPanel or a ToolStrip</param>
		/// <param name="e"></param>
		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			// Only toolbar clicks change the New and Delete buttons; both follow the current
			// user's rights over every selected row.
			if (!(sender is ZendeLiaGrid) && sender is ToolStripItem)
			{
				grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.ProcessHistory);
				grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.ProcessHistory);
			}
		}

		/// <summary>
		/// The event when the button was click from the row in the TrueDBGrid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
		{
			DataRow row = ((DataRowView)((BindingSource)((C1.Win.C1TrueDBGrid.BaseGrid.Frame)(C1TrueDBGrid)sender).DataSource).Current).Row;
			DataRow newRow;
			switch (e.Column.DataColumn.DataField)
			{
				case "FacName":
					dataFacility fac = new dataFacility(FacName);
					newRow = fac.GetSelectedItem(grid.FindForm(), null);
					if (newRow != null)
					{
						e.Column.DataColumn.Value = newRow["FacName"];
					}
					break;

				case "ProcessName":
					dataProcess proc = new dataProcess(FacName);
					newRow = proc.GetSelectedItem(grid.FindForm());
					if (newRow != null)
					{
						// A process from a different facility moves the row to that facility
						// before the process name is set.
						if (!row["FacName"].Equals(newRow["FacName"]))
						{
							row["FacName"] = newRow["FacName"];
						}
						e.Column.DataColumn.Value = newRow["ProcessName"];
					}
					break;

				case "SectionName":
					if (!(row["ProcessName"] is DBNull))
					{
						dataSection section = new dataSection(FacName, row["ProcessName"]);
						newRow = section.GetSelectedItem(grid.FindForm());
						if (newRow != null)
						{
							e.Column.DataColumn.Value = newRow["SectionName"];
						}
					}
					else
					{
						ZendeLiaMessageBox.Show(grid.FindForm(), "Please choose a Process Name first.", "No Process", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					break;

				case "DateTime":
					using (Calendar cal = new Calendar())
					{
						if (cal.ShowDialog(grid.FindForm(), null) == DialogResult.OK)
						{
							e.Column.DataColumn.Value = new TypedDateTime(cal.DateTime);
						}
					}
					break;
			}
		}


		/// <summary>
		/// The event from the windows form of the row.  It comes here just as
		/// the DataRow that will be adding the the Table, but not yet saved to
		/// the database.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
		{
			// A row being cleared always passes, and none of the required-field checks below apply
			// to it.
			if (e.MakeEmpty)
			{
				e.Success = true;
				return;
			}

			e.Success = false;
			TypedDateTime temp = null;

				if(!(e.Row["DateTime"] is DBNull))
					temp = (TypedDateTime)e.Row["DateTime"];

			// Any missing field, or a blank date, makes the row fail silently; no message is shown
			// here.
			if (e.Row["FacName"] is DBNull || string.IsNullOrEmpty((string)e.Row["FacName"])) return;
			if (temp == null || temp == TypedDateTime.Blank) return;
			if (e.Row["ProcessName"] is DBNull || string.IsNullOrEmpty((string)e.Row["ProcessName"])) return;
			if (e.Row["SectionName"] is DBNull || string.IsNullOrEmpty((string)e.Row["SectionName"])) return;
			if (e.Row["InService"] is DBNull) return;

			// make sure Process exists
			dataProcess dProc = new dataProcess(e.Row["FacName"] as string);
			DataRow foundRow = dProc.FindExistingItem(e.Row["FacName"] as string, new object[] { e.Row["ProcessName"] }, false);
			if (foundRow != null)
			{
				// A process found under some other facility counts as missing.
				if (!((string)foundRow["FacName"]).Equals((string)e.Row["FacName"])) return;
			}
			else
			{
				return;
			}

			// For some reason the validation for this was causing it to fire twice.
			// Which meant trying to save twice.
			if (ItemExists(FacName, new object[] { e.Row["DateTime"], e.Row["ProcessName"], e.Row["SectionName"] }))
			{
				if (e.ShowError) ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Makes it clear that if this code is reached, everything is okay.
			e.Success = true;
			if (e.Save)
			{
				string facDir = string.IsNullOrEmpty(FacName) ? (string)e.Row["FacName"] : FacName;
				if (!AddItem(facDir, e.Row))
				{
					if (e.ShowError) ErrorHandler.Show(Resources.err_Database);
					e.Success = false;
					return;
				}

				// The saved row is read back so Sort and the other computed columns match what the
				// database holds.
				if (!RefreshDataRow(null, e.Row))
				{
					if (e.ShowError) ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					e.Success = false;
					return;
				}
			}
		}
		#endregion

		#region Picklist Stuff

		/// <summary>
		/// After specific choices are made, allow the customization of the datagrid
		/// </summary>
		public override void PickList_InitGrid()
		{
			if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
			{
				dlgPickList.StatusText = "Add new or edit existing Process Section History by selecting single or multiple entries";
			}
			else
			{
				dlgPickList.StatusText = "Add new or edit existing Process Section History by selecting a single entry";
			}
			base.PickList_InitGrid();
		}
		#endregion
	}
}
