/*
 * Manages security groups in the SecurityGroup table through a grid that shows only each group's
 * name and description. Rows are loaded by GetList. An edit goes from dt_ColumnChanged through
 * UpdateItem, and the saved row is then read back from the database and merged into the grid's
 * table. Deletions go from dt_RowDeleting to DeleteItem. A new row is checked in
 * grid_ZendeLia_VerifyDataRow for a duplicate name and given the next GroupID before AddItem is
 * called. Listeners of GroupListRefreshed are told after a grid refresh and after a successful
 * add.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public class dataGroupSecurity : dataBaseClass
	{
		#region Properties

        public const string Name = "GroupSecurity";

        public override string BaseName { get { return Name; } }

        public override string[] TableKey { get { return new string[] { "GroupName" }; } }
        public override string TableName { get { return "SecurityGroup"; } }

        private bool _allowFacChange;
        public override bool AllowFacChange 
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        #endregion

		/// <summary>
		/// Raised after each grid refresh and after each successful add, with empty arguments, so
		/// listeners must reload the group list themselves.
		/// </summary>
		public event EventHandler<EventArgs> GroupListRefreshed;

        #region Initialization

        public override void grid_InitialLayout()
		{
            // The layout can be built without a hosting form, so the help keyword is set only when
            // the grid sits on an ZendeLiaForm.
            if (grid.FindForm() is ZendeLiaForm) // 8030 This is called even when the Group form isn't opened.
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name)); // 7941

			grid.ZendeLia_ID = "SecurityGroupOp10"; // 11874

			// Every column except GroupName and GroupDescription is taken off the first split's
			// display, so the permission columns stay in the data but are not shown.
			foreach (C1DataColumn item in grid.Columns)
			{
				string name = item.DataField;
				if (name == "GroupName" || name == "GroupDescription") continue;
				grid.Splits[0].DisplayColumns.Remove(grid.Splits[0].DisplayColumns[item]); // 6466 // 7954				
			}
			grid.AliasColumnHeaders();
			grid.SetColumnProperties();
            grid.LoadLayout();

            grid.Text = Text;
		}

        #endregion

        #region User-Defined Functions

        public override DataTable FetchRawData(object Argument)
		{
			return GetList();
		}

		public static DataTable GetList()
		{
			return GetList(false);
		}

        public override DataTable GetSchema() { return GetList(true); }

		/// <summary>
		/// Reads SecurityGroup with GroupID as the primary key. With schema set, the WHERE 1=0
		/// clause returns the columns but no rows. When the connection is not open, the result is
		/// an empty DataTable with no columns at all.
		/// </summary>
		public static DataTable GetList(bool schema)
		{
            using (Sql sql = new Sql())
			{
                if (sql != null && sql.ConnectionOpen)
				{
                    string SelectString = "SELECT * FROM \"SecurityGroup\"";
                    if (schema) SelectString += " WHERE 1=0;";
                    DataTable dt = sql.ReadDataTable(SelectString);
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["GroupID"] };
                    return dt;
				}
			}
			return new DataTable();
		}

		/// <summary>
		/// Reads the one group with this GroupID and keys it on GroupID like the full list, so it
		/// can be merged into that list. An unknown ID gives a table with zero rows.
		/// </summary>
		public static DataTable GetList(int GroupID)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					DataTable dt = sql.ReadDataTable("SELECT * FROM SecurityGroup WHERE GroupID = " + GroupID.ToString() + ";");
					dt.PrimaryKey = new DataColumn[] { dt.Columns["GroupID"] };
					return dt;
				}
			}
			return new DataTable();
		}

		public override void grid_RefreshFetchData(object sender, RefreshEventArgs e)
		{
			base.grid_RefreshFetchData(sender, e);

			if (GroupListRefreshed != null) 
			{
				GroupListRefreshed(this, new EventArgs());
			}
		}

		public override bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName)
		{
            if (base.AddItem(strNameOrDirectory, Row, o, oName))
            {
                if (GroupListRefreshed != null)
                {
                    GroupListRefreshed(this, new EventArgs());
                }
                return true;
            }
			else
				return false;
		}

		/// <summary>
		/// A change to GroupID is reported as saved without writing anything. Any exception from
		/// the base update becomes false, which makes dt_ColumnChanged roll the edit back.
		/// </summary>
		public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] strTableKey) 
		{
			if (e.Column.ColumnName == "GroupID") 
				return true;

			try {return base.UpdateItem(strNameOrDirectory, e, o, oName, strTableName, strTableKey);}
			catch {return false;}
		}

		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Detached rows are not yet in the table, so their column changes are not saved here;
			// new rows reach the database through AddItem in grid_ZendeLia_VerifyDataRow.
			if (e.Row.RowState == DataRowState.Detached) return;

			if (e.IsRejectChanging())
				return;

			if (e.Column.ColumnName != "GroupID")
			{
				if (UpdateItem(e))
				{
					((DataTable)((BindingSource)((BaseGrid.Frame)grid).DataSource).DataSource).AcceptChanges();

					// After a successful save, the bound table accepts the edit. The row is then
					// read back by GroupID and merged in, so the grid shows what the database
					// holds.
					DataTable dtMasterList = GetList((int)e.Row["GroupID"]);					
					if (dtMasterList.Rows.Count > 0)
					{
                        ((DataTable)((BindingSource)((BaseGrid.Frame)grid).DataSource).DataSource).Merge(dtMasterList);
					}
				}
				else
				{
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_Database, Resources.dataGroupSecurity_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Stop);					
                    // 6550 Errors should never use question icon.
					((DataTable)((BindingSource)((BaseGrid.Frame)grid).DataSource).DataSource).RejectChanges();
				}
				// Runs on both paths, so bound controls show either the saved values or the
				// rolled-back ones.
				grid.ZendeLia_BindingSource.ResetCurrentItem();
			}
		}

		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			// A failed delete shows an error and rolls back the row's pending changes; otherwise
			// its changes are accepted.
			if (!DeleteItem(e.Row))
			{
                ZendeLiaMessageBox.Show(string.Format(Resources.err_DeleteFailed, Resources.dataGroupSecurity_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Stop);					
                // 6550 Errors should never use question icon.
				e.Row.RejectChanges();
			}
			else
				e.Row.AcceptChanges();
		}

		public override bool DeleteItem(string strNameOrDirectory, DataRow Row)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					try
					{
						SqlParams PaR = new SqlParams("@groupID", Row["GroupID"], SqlDbType.Int);
						// Users in the removed group are moved to GroupID 0 only after the group
						// row is deleted. The result of that second update is not checked, so the
						// delete counts as successful either way.
						if (sql.Execute("DELETE FROM SecurityGroup WHERE GroupID = @groupID", PaR))
						{
							sql.Execute("UPDATE UserSecurity SET GroupID = 0 WHERE GroupID = @groupID", PaR);
							return true;
						}
						else
							return false;
					}
					catch
					{
						return false;
					}
				}
			}
			return false;
		}

		public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
		{
			// When an empty row is requested, every permission column is set to ViewOnly. The
			// name, description, facility, user, department and ID columns are left as they are.
			if (e.MakeEmpty)
			{
				foreach (DataColumn col in e.Row.Table.Columns)
				{
                    string name = col.ColumnName.ToLower();
                    if (name == "groupname"
                        || name == "facdir"
                        || name == "groupdescription"
                        || name == "userid"
                        || name == "departmentid"
                        || name == "groupid") continue; // 15813
					e.Row[col] = (int)SecurityType.ViewOnly; // 7941
				}
			}

			e.Success = false;

			// A name that already exists fails verification and e.Success stays false; the message
			// is shown only when ShowError is set.
			if (ItemExists(null, e.Row["GroupName"].ToString()))
			{
				if (e.ShowError) 
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, Resources.dataGroupSecurity_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Stop);					
                    // 6550 Errors should never use question icon.
				return;
			}

			e.Success = true;

			if (e.Save)
			{
				// The GroupID column can be read-only in the bound table, so it is unlocked before
				// a value is assigned.
				if (e.Row.Table.Columns["GroupID"].ReadOnly) e.Row.Table.Columns["GroupID"].ReadOnly = false;

				// The new GroupID is one more than the largest in the bound table: with IDs 1, 2
				// and 5, the row gets 6. MAX returns DBNull when no row has a GroupID, and the
				// first group then gets 0.
				object result = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Compute("MAX(GroupID)", "");
				if ((result == null) || ((result is System.DBNull)))
				{
					e.Row["GroupID"] = 0;
				}
				else
				{
					e.Row["GroupID"] = (int)result + 1;
				}

				AddItem(e.Row);
			}
		}
		#endregion
	}
}
