/*
 * Grid-backed, read-only view of operator log notes, joined with facility names and the current
 * user's rights to notes. When FacName is set, sqlContent narrows the query to that facility, and
 * dt_Patch turns the raw date column into TypedDateTime. Cells are always locked. A new note goes
 * through an add dialog that inserts it directly, refreshes the grid and then selects the new row.
 * The Append button replaces one selected note's text and flags it as appended. PrintGetDataSet
 * copies the selected rows into a dataset and turns the dates back into DateTime.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public class dataOperatorLog : dataBaseClass
	{
		public const string Name = "OperatorLog";

		#region Properties

		public override string BaseName
		{
			get { return Name; }
		}

		public override string[] TableKey
		{
			get { return new[] { "LogID" }; }
		}

		public override string TableName
		{
			get { return Name; }
		}

		private bool _allowFacChange = true;
		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set
			{
				_allowFacChange = value;
			}
		}

		#endregion

		public dataOperatorLog(string FacilityName)
		{
			FacName = FacilityName;
		}

		#region Overrides

		/// <summary>
		/// The inner join to UserSecurity on the current user name keeps only facilities that have
		/// a row for that user. That row's Operator10Notes value becomes each row's Security.
		/// </summary>
		public override string sqlContent(object o)
		{
			// The columns aliased with ~ are reshaped later: dt_Patch replaces ~LogDateTime, and
			// PrintGetDataSet renames ~NoteText to NoteText.
			string result = @"SELECT LogID, t1.FacDir, t2.FacName, LogDateTime AS ""~LogDateTime"", t1.UserName, Appended, NoteText AS ""~NoteText"", t3.Operator10Notes AS ""Security""
				FROM OperatorLog AS t1 INNER JOIN Facility AS t2 ON t2.Directory = t1.FacDir INNER JOIN UserSecurity AS t3 ON t3.FacDir = t1.FacDir AND t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";

			if (!string.IsNullOrEmpty(FacName))
			{
				result += " WHERE t1.FacDir = '" + StringEx.SqlSafe(dataFacility.FacilityDir(FacName)) + "'";
			}

			return result;
		}

		public override void dt_Patch(DataTable dt, object o)
		{
			// The raw value is wrapped in a TypedDateTime column whose name drops the ~, and the
			// raw column is then removed. A table that is already patched has no ~LogDateTime and
			// is left as it is.
			if (dt.Columns.Contains("~LogDateTime"))
			{
				dt.Columns.Add(new DataColumn("LogDateTime", typeof(TypedDateTime)));
				foreach (DataRow row in dt.Rows)
				{
					row["LogDateTime"] = new TypedDateTime(row["~LogDateTime"]);
				}
				dt.Columns.Remove("~LogDateTime");
			}
		}

		#endregion

		#region Grid Events

		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
			{
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
			}

			grid.ZendeLia_ID = Name;

			// Each display column is locked here, and grid_FetchCellProperties locks each cell as
			// well, so nothing can be typed into the grid.
			foreach (C1DisplayColumn col in grid.Splits[0].DisplayColumns)
			{
				col.Locked = true;
			}

			grid.SpringMode = false;

			grid.SetValues("Security", typeof(SecurityType));

			grid.SetColumnProperties();
			grid.AliasColumnHeaders();
			grid.LoadLayout();

			if (grid.AttachedNavigator != null)
			{
				// The print item uses the name OperatorLogDetail, the same name PrintGetDataSet
				// gives its dataset and table.
				grid.AttachedNavigator.AddPrintItem("mnuPrintDetail", PrivateResources.GetResourceString("|Print [0]|.dataOperatorLog_Text[0]| Detail"), "OperatorLogDetail", 0);
			}

			if (grid.AttachedNavigator != null) { AddAppendButton(); }
		}

		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			e.RowLocked = true;
			e.Locked = true;
			e.TextLocked = true;
		}

		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			// If the sender is the grid, add requests open the note dialog; if it is a navigator
			// item, the button states are refreshed. Response always ends up false, so the grid's
			// own add, edit and delete never run.
			if (sender is ZendeLiaGrid)
			{
				if (e.Mode == MultiEdit.Mode.addMode)
				{
					using (var dlg = new frmOperatorLogAdd(this.FacName))
					{
						if (dlg.ShowDialog(grid.FindForm(), null) == DialogResult.OK)
						{
							using (Sql sql = new Sql())
							{
								if (sql != null && sql.ConnectionOpen)
								{
									// logID stays 0 when the insert fails, which leads to the
									// failure message below.
									int logID = 0;
									SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[]
									{
										new ZendeLiaSqlParam("@facDir", dlg.FacDir, SqlDbType.VarChar, false),
										new ZendeLiaSqlParam("@date", DateTimeEx.ToYYYYMMDDHHMM(dlg.NoteDate), SqlDbType.VarChar, false),
										new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
										new ZendeLiaSqlParam("@noteText", dlg.NoteText, SqlDbType.VarChar, false)
									});
									if (sql.Execute(@"INSERT INTO OperatorLog (FacDir, LogDateTime, UserName, NoteText) VALUES (@facDir, @date, @userName, @noteText)", sqlParams))
									{
										// The new LogID is read with IdentitySQL on the same open
										// connection, straight after the insert.
										logID = sql.ReadInt(GlobalVars.IdentitySQL);
									}

									if (logID > 0)
									{
										// The handler is kept in a variable so the lambda can
										// detach itself after one run. It is attached before
										// RefreshBegin is called. On the next ZendeLia_AfterBusy
										// it clears all three selection lists and selects the row
										// with the new LogID, if that row is found.
										EventHandler handler = null;
										handler = (s, ea) =>
										{
											grid.SelectedRows.Clear();
											grid.ZendeLia_SelectedRows.Clear();
											grid.ZendeLia_SelectedRowIDs.Clear();
											int pos = grid.ZendeLia_BindingSource.Find("LogID", logID);
											if (pos >= 0)
											{
												grid.ZendeLia_BindingSource.Position = pos;
												grid.SelectedRows.Add(pos);
											}

											grid.ZendeLia_AfterBusy -= handler;
										};
										grid.ZendeLia_AfterBusy += handler;
										
										grid.RefreshBegin(null, false);
									}
									else
									{
										ZendeLiaMessageBox.Show(grid.FindForm(), @"Failed to save note record.", "Insert Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									}
								}
							}
						}
					}
					e.Response = false;
					return;
				}
			}
			else if (sender is ToolStripItem)
			{
				// New is enabled only when the user's note rights for this facility equal Delete.
				// Edit and Delete are always off, and Add Similar is removed.
				grid.AttachedNavigator.NewItem.Enabled = (dataUserSecurity.GetSecurityType(this.FacName, SecuritySection.Operator10Notes) == SecurityType.Delete);
				grid.AttachedNavigator.EditItem.Enabled = false;
				grid.AttachedNavigator.DelItem.Enabled = false;

				if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
				{
					grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");
				}

				if (grid.AttachedNavigator.Items.ContainsKey("btnAppend"))
				{
					// Append is enabled only when exactly one row is selected and the Delete
					// permission check on notes passes for that row.
					if (grid.ZendeLia_SelectedRows.Count == 1)
					{
						grid.AttachedNavigator.Items["btnAppend"].Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Operator10Notes);
					}
					else
					{
						grid.AttachedNavigator.Items["btnAppend"].Enabled = false;
					}
				}
			}

			e.Response = false;
		}

		private void AddAppendButton()
		{
			ToolStripButton toolStripButton = new ToolStripButton();
			toolStripButton.Name = "btnAppend";
			toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			toolStripButton.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("addfile");
			toolStripButton.ImageAlign = ContentAlignment.MiddleCenter;
			toolStripButton.ToolTipText = Resources.dataOperatorLog_AppendButton_Tooltip;

			toolStripButton.Text = @"Append Entry";
			// This only sets the starting state, which requires rights at AddEdit or higher.
			// grid_SelectionEdit resets the button based on the current selection.
			toolStripButton.Enabled = ((int)dataUserSecurity.GetSecurityType(SecuritySection.Operator10Notes) >= (int)SecurityType.AddEdit);

			toolStripButton.Click += new System.EventHandler(btnAppend_Click);

			grid.AttachedNavigator.Items.Add(toolStripButton);
		}

		private void btnAppend_Click(object sender, EventArgs e)
		{
			// Works only on a single selected row. The dialog starts from the row's current note
			// text, and its result replaces NoteText entirely and sets Appended to 1.
			if (grid.ZendeLia_SelectedRows.Count == 1)
			{
				var drv = (DataRowView)grid.ZendeLia_SelectedRows[0];

				using (var dlg = new frmOperatorLogAppend(drv["~NoteText"] as string))
				{
					if (dlg.ShowDialog(grid.FindForm(), null) == DialogResult.OK)
					{
						using (Sql sql = new Sql())
						{
							if (sql != null && sql.ConnectionOpen)
							{
								int logID = (int)drv["LogID"];

								SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[]
								{
									new ZendeLiaSqlParam("@noteText", dlg.NoteText, SqlDbType.VarChar, false),
									new ZendeLiaSqlParam("@logID", logID, SqlDbType.Int, false)
								});
								if (sql.Execute(@"UPDATE OperatorLog SET Appended = 1, NoteText = @noteText WHERE LogID = @logID", sqlParams))
								{
									grid.RefreshBegin(null, false);
								}
								else
								{
									ZendeLiaMessageBox.Show(grid.FindForm(), "An error occurred while saving the appended note.", "Note was not saved.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
						}
					}
				}
			}
		}

		public override void PickList_InitGrid()
		{
			base.PickList_InitGrid();
			dlgPickList.InvokeEx(x =>
			{
				dlgPickList.StatusText = "Add new or view existing Note by selecting a single entry.";
			});
		}

		public override DataSet PrintGetDataSet(object properties)
		{
			DataSet result = new DataSet("OperatorLogDetail");

			// Clone copies the columns but no rows, and then only the selected rows are copied in,
			// in selection order.
			DataTable dt = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Clone();

			foreach (DataRowView drv in grid.ZendeLia_SelectedRows)
			{
				dt.Rows.Add(drv.Row.ItemArray);
			}

			if (dt.Columns.Contains("LogDateTime"))
			{
				// At this point LogDateTime holds TypedDateTime values. The column is renamed,
				// rebuilt as DateTime through new DateTime(Value), which reads Value as ticks, and
				// the renamed column is dropped so the report gets plain dates.
				dt.Columns["LogDateTime"].ColumnName = "~LogDateTime";
				dt.Columns.Add(new DataColumn("LogDateTime", typeof(DateTime)));
				foreach (DataRow row in dt.Rows)
				{
					row["LogDateTime"] = new DateTime(((TypedDateTime)row["~LogDateTime"]).Value);
				}
				dt.Columns.Remove("~LogDateTime");
			}

			// The note text column, aliased ~NoteText in sqlContent, gets its plain name back for
			// the report.
			dt.Columns["~NoteText"].ColumnName = "NoteText";
			dt.TableName = "OperatorLogDetail";

			result.Tables.Add(dt);
			return result;
		}

		#endregion
	}
}
