/*
 * Loads the UserSecurity and SecurityGroup tables through Sql into keyed DataTables. UpdateColumn
 * writes a single column change from such a table back to its row as one UPDATE statement.
 */
using System;
using System.Data;

namespace ZendeLia
{
	public static class dataSecSettings
	{
		public enum UserOrGroup
		{
			User,
			Group,
			Database
		}

		public static DataTable GetUserList(bool SchemaOnly)
		{
			using (Sql Db = new Sql())
			{
				if (Db != null && Db.ConnectionOpen)
				{
					string Select = "SELECT * FROM UserSecurity";
					// WHERE 1 = 0 returns the columns but no rows, giving an empty table with the
					// real schema.
					if (SchemaOnly)
						Select += " WHERE 1 = 0";
					DataTable ThisTable = Db.ReadDataTable(Select);
					// Rows are keyed on FacDir plus UserName, the same pair UpdateColumn uses to
					// find a user row.
					ThisTable.PrimaryKey = new DataColumn[] { ThisTable.Columns["FacDir"], ThisTable.Columns["UserName"] };
					return ThisTable;
				}
			}
			// When no connection opens, the result has neither rows nor columns.
			return new DataTable();
		}
		public static DataTable GetGroupList(bool SchemaOnly)
		{
			using (Sql Db = new Sql())
			{
				if (Db != null && Db.ConnectionOpen)
				{
					string Select = "SELECT * FROM SecurityGroup";
					if (SchemaOnly)
						Select += " WHERE 1 = 0";
					DataTable ThisTable = Db.ReadDataTable(Select);
					ThisTable.PrimaryKey = new DataColumn[] { ThisTable.Columns["GroupID"] };
					return ThisTable;
				}
			}
			return new DataTable();
		}

		public static bool UpdateColumn(DataColumnChangeEventArgs e, UserOrGroup UoG)
		{
			try
			{
				using (Sql Db = new Sql())
				{
					if (Db != null && Db.ConnectionOpen)
					{
						string SQL = "UPDATE ";
						switch (UoG)
						{
							case UserOrGroup.User: SQL += "\"UserSecurity\" "; break;
							case UserOrGroup.Group: SQL += "\"SecurityGroup\" "; break;
							case UserOrGroup.Database: SQL += "\"User\" "; break;
						}
						// Text columns are quoted after passing through StringEx.SqlSafe. Other
						// values are written bare: null or DBNull as NULL, and bool as 1 or 0. For
						// example, setting Description to Admins on GroupID 5 gives UPDATE
						// "SecurityGroup"  SET Description = 'Admins' WHERE GroupID = 5.
						switch (e.Column.ColumnName)
						{
							case "FacDir":
							case "UserName":
							case "UserPassword":
							case "Description":
								SQL += " SET " + e.Column.ColumnName + " = '" + StringEx.SqlSafe(e.ProposedValue as string) + "'";
								break;
							default:
								SQL += " SET " + e.Column.ColumnName + " = " + (e.ProposedValue == null || e.ProposedValue is DBNull ? "NULL" : e.ProposedValue is bool ? ((bool)e.ProposedValue ? "1" : "0") : e.ProposedValue.ToString());
								break;
						}
						switch (UoG)
						{
							case UserOrGroup.User: SQL += " WHERE FacDir = '" + StringEx.SqlSafe(e.Row["FacDir"] as string) + "' AND UserName = '" + StringEx.SqlSafe(e.Row["UserName"] as string) + "' "; break;
							case UserOrGroup.Group: SQL += " WHERE GroupID = " + e.Row["GroupID"]; break;
							case UserOrGroup.Database: SQL += " WHERE UserName = '" + StringEx.SqlSafe(e.Row["UserName"] as string) + "' "; break;
						}
						return Db.Execute(SQL);
					}
				}
			}
			catch (Exception) { }
			// Any exception, or a connection that does not open, ends in false.
			return false;
		}
	}
}
