/*
 * Grid-backed data class for the OpcDdeGroup table, whose rows hold a group ID and a group name.
 * Reads go through GetList overloads that return every group, one group by ID or one group by
 * name. Each overload adds the same constant Security value to every row and keys the table on
 * OpcDdeGroupID. An edited existing row is saved as each column changes, and the saved row is then
 * re-read and merged back into the grid's table. A new row is checked for an empty name, a
 * duplicate name and edit rights before AddItem saves it. The grid events lock cells and turn the
 * navigator buttons on or off.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
	public class dataOpcDdeGroup : dataBaseClass
	{
		public const string Name = "OpcDdeGroup";

		#region Properties

		public override string BaseName
		{
			get { return Name; }
		}

		public override string[] TableKey
		{
			get { return new[] { "OpcDdeGroupID" }; }
		}

		public override string TableName
		{
			get { return Name; }
		}

		private bool _allowFacChange = false;
		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set
			{
				_allowFacChange = value;
			}
		}

		#endregion

		public dataOpcDdeGroup()
		{
		}

		#region Overrides

		public override DataTable FetchRawData(object Argument)
		{
			return GetList();
		}

		public override DataTable GetSchema()
		{
			return GetList(true);
		}

		public DataTable GetList()
		{
			return GetList(false);
		}

		public DataTable GetList(bool SchemaOnly)
		{
			// If the connection is not open, this empty table with no columns is what gets
			// returned.
			System.Data.DataTable dt = new System.Data.DataTable("ReturnTable");

			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					// Every row gets the same constant Security value, and grid_SelectionEdit
					// reads that column to decide which buttons to enable.
					string Query = @"SELECT OpcDdeGroupID, GroupName, 7 AS ""Security""
						FROM OpcDdeGroup";
					dt = sql.ReadDataTable(Query);

					// The primary key lets Merge in dt_ColumnChanged match the re-read row to the
					// grid row by ID.
					dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };
				}
			}

			return dt;
		}

		/// <summary>
		/// Static lookup of a single group by ID. It returns zero or one row and is used to re-read
		/// a row after it has been updated.
		/// </summary>
		public static DataTable GetList(int GroupID)
		{
			System.Data.DataTable dt = new System.Data.DataTable("ReturnTable");

			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string Query = @"SELECT OpcDdeGroupID, GroupName, 7 AS ""Security""
						FROM OpcDdeGroup WHERE OpcDdeGroupID = " + GroupID.ToString();
					dt = sql.ReadDataTable(Query);

					dt.PrimaryKey = new DataColumn[] { dt.Columns["OpcDdeGroupID"] };
				}
			}

			return dt;
		}

		/// <summary>
		/// The name is passed through StringEx.SqlSafe before it is placed in the query text.
		/// </summary>
		public static DataTable GetList(string GroupName)
		{
			System.Data.DataTable dt = new System.Data.DataTable("ReturnTable");

			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string Query = @"SELECT OpcDdeGroupID, GroupName, 7 AS ""Security""
						FROM OpcDdeGroup WHERE GroupName = '" + StringEx.SqlSafe( GroupName ) + "'";
					dt = sql.ReadDataTable(Query);

					dt.PrimaryKey = new DataColumn[] { dt.Columns["OpcDdeGroupID"] };
				}
			}

			return dt;
		}

		public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			e.Row.AcceptChanges();
		}

		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Rows not yet in the table are skipped; new rows are saved through
			// grid_ZendeLia_VerifyDataRow instead.
			if (e.Row.RowState != DataRowState.Detached)
			{
				// On success, the grid table's pending changes are accepted and the stored row is
				// merged back in, so the grid shows what was saved. On failure, an error is shown
				// and every pending change in the grid table is rolled back.
				if (UpdateItem(e))
				{
					((DataTable)((BindingSource)grid.DataSource).DataSource).AcceptChanges();
					DataTable dt = GetList((int)e.Row["OpcDdeGroupID"]);
					if (dt.Rows.Count > 0)
					{
						((DataTable)((BindingSource)grid.DataSource).DataSource).Merge(dt);
					}
				}
				else
				{
					ZendeLiaMessageBox.Show(string.Format(PrivateResources.GetResourceString("|.err_Database"), PrivateResources.GetResourceString("|.dataOpcDdeGroup_Text")), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
					((DataTable)((BindingSource)grid.DataSource).DataSource).RejectChanges();
				}

				// The current item is rebound whether or not the save worked.
				grid.ZendeLia_BindingSource.ResetCurrentItem();
			}
		}

		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			// The database delete runs while the row is being deleted. If it fails, the row's
			// changes are rejected and a message is shown.
			if (DeleteItem(e.Row))
			{
				e.Row.AcceptChanges();
			}
			else
			{
				ZendeLiaMessageBox.Show(string.Format(PrivateResources.GetResourceString("|.err_DeleteFailed"), PrivateResources.GetResourceString("|.dataOpcDdeGroup_Text")), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Row.RejectChanges();
			}
		}

		#endregion

		#region dataOpcDdeGroup Routines

		/// <summary>
		/// Returns true only when a group with exactly this name exists. An exception or a closed
		/// connection returns false, and grid_ZendeLia_VerifyDataRow treats that as no duplicate.
		/// </summary>
		public bool ItemExists(string SearchText)
		{
			try
			{
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						string Query = @"SELECT COUNT(*) FROM OpcDdeGroup WHERE GroupName = @groupName";
						int count = sql.ReadInt(Query, new SqlParams("@groupName", SearchText, SqlDbType.VarChar));
						return (count > 0);
					}
				}
			}
			catch
			{ }

			return false;
		}
		#endregion

		#region Grid Events

		public override void grid_InitialLayout()
		{
			((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));

			// LoadLayout runs only after the value list, column properties and header aliases have
			// been set.
			grid.ZendeLia_ID = BaseName + "_Main";

			grid.SetValues("fldSecurity", typeof(ListSecurityType));

			grid.SetColumnProperties();
			grid.AliasColumnHeaders();
			grid.LoadLayout();
		}

		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			if (grid.ZendeLia_BindingSource.Current != null)
			{
				// When several rows are selected, Edit is always off, and Delete and New are
				// turned off if any selected row's Security is below Edit. Nothing here turns them
				// back on, so otherwise they keep their previous state.
				if (grid.isMultiSelected())
				{
					grid.AttachedNavigator.EditItem.Enabled = false;
					foreach (DataRowView drv in grid.ZendeLia_SelectedRows)
					{
						if ((int)drv["Security"] < (int)ListSecurityType.Edit)
							grid.AttachedNavigator.DelItem.Enabled = false;

						if ((int)drv["Security"] < (int)ListSecurityType.Edit)
							grid.AttachedNavigator.NewItem.Enabled = false;
					}
				}
				else
				{
					// When one row is selected, Delete and New are enabled only if its Security
					// equals Edit exactly. Edit stays off in this case too.
					ListSecurityType lst = (ListSecurityType)(int)((DataRowView)grid.ZendeLia_BindingSource.Current)["Security"];
					grid.AttachedNavigator.DelItem.Enabled = lst == ListSecurityType.Edit;
					grid.AttachedNavigator.EditItem.Enabled = false;
					grid.AttachedNavigator.NewItem.Enabled = lst == ListSecurityType.Edit;
				}
			}
		}

		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			C1TrueDBGrid grid = (C1TrueDBGrid)sender;
			// Maps the display row to the underlying DataRow so the permission check sees the
			// row's data rather than its grid position.
			DataRow drv = grid.DataRow(grid.DSRow(e.Row));

			if (!dataUserSecurity.HasPermissionFromGrid(drv, ListSecurityType.Edit, SecuritySection.OpcDde))
			{
				e.Locked = true;
				e.RowLocked = true;
				e.TextLocked = true;
			}
		}

		public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
		{
			// MakeEmpty gives a new blank row Edit security and reports success without running
			// any other check.
			if (e.MakeEmpty)
			{
				e.Row["Security"] = (int)ListSecurityType.Edit;
				e.Success = true;
				return;
			}

			// Success starts as false, so each early return below rejects the row.
			e.Success = false;
			if (string.IsNullOrEmpty(e.Row["GroupName"].ToString()))
			{
				if (e.ShowError)
				{
					ZendeLiaMessageBox.Show(string.Format(PrivateResources.GetResourceString("|.err_InvalidItem"), PrivateResources.GetResourceString("|.dataOpcDdeGroup_Text")), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}

			// The duplicate check goes by the row's GroupName.
			if (ItemExists(e.Row["GroupName"].ToString()))
			{
				if (e.ShowError)
				{
					ZendeLiaMessageBox.Show(string.Format(PrivateResources.GetResourceString("|.err_AlreadyExists"), PrivateResources.GetResourceString("|.grd_Default_fldGroupName")), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}

			// The row's FacDir selects the facility whose OpcDde rights are read. Without the Edit
			// flag, the row is rejected with no message.
			ListSecurityType lst = (ListSecurityType)dataUserSecurity.GetSecurityType(e.Row["FacDir"] as string, SecuritySection.OpcDde);
			if (!lst.ContainsFlag(ListSecurityType.Edit))
				return;

			// The row counts as valid even when Save is false or AddItem fails. Only the filling
			// in of ID and Security depends on the save.
			e.Success = true;

			if (e.Save && AddItem(e.Row))
			{
				// Identity is read after AddItem. If it is not an int, or is 0 or less,
				// OpcDdeGroupID is set to DBNull. For example, an Identity of 12 sets the ID to
				// 12.
				int id = Identity is int ? (int)Identity : 0;
				// Both columns are made writable first so the two assignments below are not
				// refused as writes to read-only columns.
				e.Row.Table.Columns["OpcDdeGroupID"].ReadOnly = false;
				e.Row.Table.Columns["Security"].ReadOnly = false;

				e.Row["OpcDdeGroupID"] = id > 0 ? (object)id : DBNull.Value;
				e.Row["Security"] = dataUserSecurity.GetSecurityType(e.Row["FacDir"] as string, SecuritySection.OpcDde);
			}
		}

		public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
		{
			// Response is true only when the user answers Yes. The prompt also shows how many rows
			// are selected.
			e.Response = (ZendeLiaMessageBox.Show(string.Format(PrivateResources.GetResourceString("|.msg_Delete"), PrivateResources.GetResourceString("|.dataOpcDdeGroup_Text"), grid.ZendeLia_SelectedRows.Count), null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}

		public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
		{
			if (e.Column.DataColumn.DataField == "GroupName")
			{
				// A GroupName typed with spaces at either end is stored trimmed. When trimming
				// changed it, the cell's value is set to the trimmed text.
				string v = (e.Column.DataColumn.Value as string).Trim();
				if (!(e.Column.DataColumn.Value as string).Equals(v)) e.Column.DataColumn.Value = v;
			}
		}

		#endregion
	}
}
