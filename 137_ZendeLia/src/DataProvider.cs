/*
 * Three dataBaseClass subclasses supply grid data: a NAICS lookup read by a fixed query, a notes
 * table whose grid edits and deletes are written straight back to DataNotes, and a list of OPC
 * servers built in memory from a server enumeration rather than SQL. Each one overrides BaseName,
 * TableKey, TableName and AllowFacChange. dataNotes also patches loaded tables, handles
 * column-change and row-deleting events, and offers static UpdateItem overloads that append to,
 * replace, insert or delete a note. Its layout and edit hooks lock the notes grid, and the OPC
 * grid's hooks lock its columns and turn off row editing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

#endregion
namespace ZendeLia
{
	#region dataNaics
	public class dataNaics : dataBaseClass
	{
		#region Constructors
		public dataNaics() {}
		public dataNaics(ZendeLiaGrid theGrid, string ID)
		{
			grid = theGrid;
			// A null or empty ID falls back to "Naics", so the grid's layout key is the class name
			// unless the caller gives one.
			grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? dataNaics.Name : ID;
			grid.Text = Text;
			InitGrid();
		}
		#endregion

		#region Constants
		public const string Name = "Naics";
		#endregion

		#region Overrides
		public override string BaseName => Name;//Name is "Naics"

		public override string TableName => Name;

		/// <summary>
		/// NAICSName is the only key column, and the query below drops rows where it is NULL, so
		/// every loaded row has a key.
		/// </summary>
		public override string[] TableKey => new string[] { "NAICSName" };

		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set { _allowFacChange = value; }
		}

		/// <summary>
		/// Starts false and changes only through the setter.
		/// </summary>
		private bool _allowFacChange;

		public override string sqlContent(object o)
		{
			string sqlText = $@"
				SELECT NAICSName, Description 
				FROM NAICS 
				WHERE NAICSName IS NOT NULL
				";

			return sqlText;
		}
		#endregion
	}
	#endregion

	#region dataNotes
	public class dataNotes : dataBaseClass
	{
		public const string Name = "DataNotes";
		/// <summary>
		/// Starts true, unlike the other two classes here, where the flag starts false.
		/// </summary>
		private bool _allowFacChange = true;

		//COnstructor
		public dataNotes(string FacilityName)
		{
			FacName = FacilityName;
		}

		#region Overrides
		public override string BaseName => Name;

		public override string[] TableKey => new string[] { "FacDir", "LocName", "ParName", "DataDateTime" };

		public override string TableName => Name;

		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set { _allowFacChange = value; }
		}

		/// <summary>
		/// The inner join to UserSecurity keeps only notes for facilities where the current user
		/// has a security row, and exposes that row's Operator10Notes as Security. DataDateTime is
		/// loaded as "~DataDateTime" so that dt_Patch can swap it for a typed column.
		/// </summary>
		public override string sqlContent(object o)
		{
			//IMPORTANT: also refurbish grid_InitialLayout(), dt_Patch(), and PrintGetDataSet()
			string sqlText = $@"
				SELECT 
					t1.FacDir, 
					t2.FacName, 
					LocName, 
					ParName, 
					DataDateTime AS ""~DataDateTime"", 
					t1.UserName, 
					NoteText,
					t3.Operator10Notes AS ""Security"" 

				FROM DataNotes AS t1
					INNER JOIN Facility AS t2
						ON t2.Directory = t1.FacDir
					INNER JOIN UserSecurity AS t3
						ON	t3.FacDir = t1.FacDir 
							AND t3.UserName = '{ZendeLiaLicense.UserName.SqlSafe()}'
				";

			// With an empty FacName no WHERE clause is added, so notes for every facility the user
			// has a security row for are returned. Otherwise the name is first resolved to its
			// directory.
			if (!string.IsNullOrEmpty(FacName))
				sqlText += $"WHERE t1.FacDir = '{dataFacility.FacilityDir(FacName).SqlSafe()}'\r\n";

			return sqlText;
		}

		/// <summary>
		/// Adds a DataDateTime column of type TypedDateTime, copies each row's raw value into it,
		/// then removes the raw column. The Contains check makes a second call on an already
		/// patched table do nothing.
		/// </summary>
		public override void dt_Patch(DataTable dt, object o)
		{
			if (dt.Columns.Contains("~DataDateTime"))
			{
				dt.Columns.Add(new DataColumn("DataDateTime", typeof(TypedDateTime)));
				foreach (DataRow dr in dt.Rows)
					dr["DataDateTime"] = new TypedDateTime(dr["~DataDateTime"]);
				dt.Columns.Remove("~DataDateTime");
			}
		}

		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Returns at once when IsRejectChanging reports true; RejectChanging is called further
			// down when a change fails.
			if (e.IsRejectChanging())
				return;
			//IMPORTANT: also refurbish: UpdateItem

			if (e.Row.RowState == DataRowState.Detached || e.Column.Caption != "Notes" || e.Row == null)
				return;
			string fn = e.Row["FacName"] as string;
			string ln = e.Row["LocName"] as string;
			string pn = e.Row["ParName"] as string;
			// All three parts of the key are required. If any is missing, the proposed value is
			// rejected without touching the database.
			if (string.IsNullOrEmpty(fn) || string.IsNullOrEmpty(ln) || string.IsNullOrEmpty(pn))
			{
				e.RejectChanging();
				return;
			}
			using (Sql sql = new Sql())
			{
				// If the connection is not open, the method returns silently: the proposed value
				// stays and the row is not accepted.
				if (sql == null || !sql.ConnectionOpen)
					return;
				string facDir = dataFacility.FacilityDir(fn, sql);
				// The date key is matched as text: the TypedDateTime Value is passed to new
				// DateTime as a tick count and then formatted by DateTimeEx.ToYYYYMMDDHHMM.
				SqlParams sqlParams = new SqlParams(new[] {
						new ZendeLiaSqlParam("@noteText", e.ProposedValue),
						new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@locName", ln, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@parName", pn, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@date", DateTimeEx.ToYYYYMMDDHHMM(new DateTime(((TypedDateTime)e.Row["DataDateTime"]).Value)), SqlDbType.VarChar, false),
				});
				// Only NoteText changes here. UpdateItem also rewrites UserName.
				string sqlText = "UPDATE DataNotes SET NoteText = @noteText WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime = @date";

				if (!sql.Execute(sqlText, sqlParams))
				{
					e.RejectChanging();
					string msg1 = string.Format(Resources.err_Update, Name);
					ZendeLiaMessageBox.Show(grid.FindForm(), msg1, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Accepting the row after a successful write marks it as unchanged, so the grid
				// holds no pending edit.
				e.Row.AcceptChanges();
			}
		}

		/// <summary>
		/// Key values are read from the row before it is removed. If the DELETE fails,
		/// RejectChanges restores the row.
		/// </summary>
		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			//IMPORTANT: also refurbish: UpdateItem
			if (e.Row.RowState == DataRowState.Detached)
				return;
			using (Sql sql = new Sql())
			{
				if (sql == null || !sql.ConnectionOpen)
					return;
				string sqlText = "DELETE FROM DataNotes WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime = @date";
				// The facility directory is looked up from the row's FacName over the same open
				// connection.
				string facDir = dataFacility.FacilityDir(e.Row["FacName"] as string, sql);
				SqlParams sqlParams = new SqlParams(new[] {
						new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@locName", e.Row["LocName"], SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@parName", e.Row["ParName"], SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@date", DateTimeEx.ToYYYYMMDDHHMM(new DateTime(((TypedDateTime)e.Row["DataDateTime"]).Value)), SqlDbType.VarChar, false),
				});
				if (!sql.Execute(sqlText, sqlParams))
				{
					e.Row.RejectChanges();
					string msg1 = string.Format(Resources.err_DeleteFailed, "Data Note");
					ZendeLiaMessageBox.Show(grid.FindForm(), msg1, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				e.Row.AcceptChanges();
			}
		}
		#endregion

		#region UpdateItem
		public static bool UpdateItem(string strFacNameOrDir, string locName, string parName, DateTime dateTime, string Note)
		{
			// Append defaults to true, so the new text is added below any existing note.
			return UpdateItem(true, strFacNameOrDir, locName, parName, dateTime, Note);
		}

		public static bool UpdateItem(bool Append, string strFacNameOrDir, string locName, string parName, DateTime dateTime, string Note)
		{
			// Passing a null Sql makes the full overload open its own connection and dispose of
			// it.
			return UpdateItem(Append, strFacNameOrDir, locName, parName, dateTime, Note, null);
		}

		//Not Private because it is used by data.exe
		public static bool UpdateItem(bool Append, string strFacNameOrDir, string locName, string parName, DateTime dateTime, string Note, Sql sql)
		{
			bool rc = false;
			// The method disposes only a connection it created itself; a connection passed in by
			// the caller is left open.
			bool localSql = (sql == null);
			if (localSql)
				sql = new Sql();
			if (sql != null && sql.ConnectionOpen)
			{
				string facDir = dataFacility.FacilityDir(strFacNameOrDir, sql);
				// One parameter list serves the SELECT and every later statement. @userName and
				// @noteText are unused by this SELECT, and @noteText is overwritten before any
				// write.
				string sqlText = "SELECT NoteText FROM DataNotes WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime = @date";
				SqlParams sqlParams = new SqlParams(new[] {
						new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@locName", locName, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@parName", parName, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@date", DateTimeEx.ToYYYYMMDDHHMM(dateTime), SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false),
						new ZendeLiaSqlParam("@noteText", Note, SqlDbType.VarChar, false)
				});
				DataTable dt = sql.ReadDataTable(sqlText, sqlParams);

				if (dt.Rows.Count > 0)
				{
					// With an existing note "A" and Note "B", Append gives "A\r\nB". An empty Note
					// keeps "A". Without Append the note is replaced by Note. The result is then
					// trimmed.
					string newNote = Append ? $"{dt.Rows[0]["NoteText"]}{(string.IsNullOrEmpty(Note) ? "" : $"\r\n{Note}")}" : Note;
					newNote = newNote.Trim();
					sqlParams["@noteText"].Value = newNote;
					// A note that is empty after trimming removes the row. For example, Append
					// false with Note "  " trims to "" and deletes the note.
					if (string.IsNullOrEmpty(newNote)) //if existing note is empty, remove the note
					{
						sqlText = "DELETE FROM DataNotes WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime = @date";
						rc = sql.Execute(sqlText, sqlParams);
					}
					else //Otherwise update note with line breaks
					{
						// The update also stamps the current license user as the note's author.
						sqlText = "UPDATE DataNotes SET UserName = @userName, NoteText = @noteText WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND DataDateTime = @date";
						rc = sql.Execute(sqlText, sqlParams);
					}
				}
				else if (!string.IsNullOrEmpty(Note))
				{
					// Reached only when no note exists for the key and Note is non-empty. An empty
					// Note with no existing row leaves rc false.
					sqlText = "INSERT INTO DataNotes (FacDir, LocName, ParName, DataDateTime, UserName, NoteText) VALUES (@facDir, @locName, @parName, @date, @userName, @noteText)";
					rc = sql.Execute(sqlText, sqlParams);
				}
			}

			if (localSql)
				sql?.Dispose();

			// True only if a DELETE, UPDATE or INSERT ran successfully. It is false when the
			// connection could not be opened.
			return rc;
		}
		#endregion

		#region Grid Events
		public override void grid_InitialLayout()
		{
			// The help keyword comes from the runtime type name, for example "dataNotes.htm".
			if (grid.FindForm() is ZendeLiaForm)
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, $"{GetType().Name}.htm");
			grid.ZendeLia_ID = Name;
			foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn column in grid.Splits[0].DisplayColumns)
				column.Locked = true;
			grid.SpringMode = false;

			// The Security column is given the SecurityType values before column properties,
			// aliases and the saved layout are applied.
			grid.SetValues("Security", typeof(SecurityType));
			grid.SetColumnProperties();
			grid.AliasColumnHeaders();
			grid.LoadLayout();

			// The print item's data name "OperatorNoteDetail" matches the DataSet and table names
			// built in PrintGetDataSet.
			grid.AttachedNavigator.AddPrintItem("mnuPrintDetail", PrivateResources.GetResourceString("|Print [0]|.dataOperatorNote_Text[0]| Detail"), "OperatorNoteDetail", 0);
		}

		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			// Every cell and row is locked, so notes cannot be typed into or inserted through the
			// grid.
			e.RowLocked = true; //no row insertion
			e.Locked = true;
			e.TextLocked = true;
		}

		/// <summary>
		/// When a toolbar item triggers the edit, the navigator's new, edit and delete buttons are
		/// disabled. The edit is refused in every case.
		/// </summary>
		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			//IMPORTANT: also refurbish: Events_Handles()
			if (sender is ToolStripItem)
			{
				grid.AttachedNavigator.NewItem.Enabled = false;
				grid.AttachedNavigator.EditItem.Enabled = false;
				grid.AttachedNavigator.DelItem.Enabled = false;
			}
			e.Response = false;
		}
		#endregion

		public override DataSet PrintGetDataSet(object properties)
		{
			//IMPORTANT - Refurbish: dt_Patch

			DataSet ds = new DataSet("OperatorNoteDetail"); //SetColumnsAliases writes to the name of the table, and combit Couldn't find the Data Root Text
			// Clone copies only the schema, including the patched TypedDateTime column. Only the
			// selected rows' values are then added, so the report holds just the selection.
			DataTable dt = ((DataTable) grid.ZendeLia_BindingSource.DataSource).Clone();
			foreach (DataRowView selectedRow in grid.ZendeLia_SelectedRows)
				dt.Rows.Add(selectedRow.Row.ItemArray);
			dt.TableName = "OperatorNoteDetail";
			ds.Tables.Add(dt);
			return ds;
		}
	}
	#endregion

	#region dataOPCServer
	public class dataOPCServer : dataBaseClass
	{
		#region Constructors
		public dataOPCServer() {}
		/// <summary>
		/// An empty or null name falls back to "localhost". The parameterless constructor leaves
		/// the server name null.
		/// </summary>
		public dataOPCServer(string ServerName)
		{
			_serverName = ServerName;
			if (string.IsNullOrEmpty(_serverName))
				_serverName = "localhost";
		}
		#endregion

		#region Constants
		public const string Name = "OPCServer";
		#endregion

		#region Locals/Enums

		private bool _allowFacChange;
		private string _serverName;
		#endregion

		#region Overrides
		public override string BaseName => Name;

		public override string[] TableKey => new string[] { "OpcServerID" };

		/// <summary>
		/// There is no database table: rows come from the OPC enumeration through FetchRawData and
		/// GetList.
		/// </summary>
		public override string TableName => null;

		public override bool AllowFacChange
		{
			get { return _allowFacChange; }
			set { _allowFacChange = value; }
		}

		#region FetchRawData, GetSchema
		public override DataTable FetchRawData(object Argument)
		{
			return GetList();
		}

		public override DataTable GetSchema()
		{
			// OpcServerID auto-increments from 1 in steps of 1, so the rows added in GetList are
			// numbered 1, 2, 3 and so on, and that column becomes the primary key.
			return new DataTable("ReturnTable")
			{
				Columns =
				{
					new DataColumn("OpcServerID")
						{
							DataType = typeof(int),
							ReadOnly = false,
							AutoIncrement = true,
							AutoIncrementSeed = 1,
							AutoIncrementStep = 1
						},
						new DataColumn("OpcServerName") {DataType = typeof(string), ReadOnly = false, MaxLength = 255},
						new DataColumn("OpcServerProgId") {DataType = typeof(string), ReadOnly = false, MaxLength = 255},
						new DataColumn("OpcServerClsId") {DataType = typeof(Guid), ReadOnly = false}
				}
			};
		}

		public DataTable GetList(bool SchemaOnly = false)
		{
			DataTable dt = GetSchema();
			if (SchemaOnly)
				return dt;
			// If enumeration throws, the error is shown and the empty schema table is returned
			// instead of throwing.
			var list = new OpcServerList(_serverName);
			OpcServers[] svrList;
			try
			{
				list.ListAllData20(out svrList);
			}
			catch (Exception ex)
			{
				ErrorHandler.Show("Failed to obtain a list of OPC servers.", "Error Occurred", ex);
				return dt;
			}
			if (svrList != null)
			{
				foreach (OpcServers svr in svrList)
				{
					DataRow dr = dt.NewRow();
					dr["OpcServerName"] = svr.ServerName;
					dr["OpcServerProgId"] = svr.ProgID;
					dr["OpcServerClsId"] = svr.ClsID;
					dt.Rows.Add(dr);
				}
			}
			// The primary key is set on the first TableKey column, OpcServerID.
			dt.PrimaryKey = new[] { dt.Columns[TableKey[0]] };
			return dt;
		}
		#endregion

		#region Grid Events
		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, $"{GetType().Name}.htm");
			// A grid with no columns gets no further layout.
			if (grid.Columns.Count <= 0)
				return;
			// In a pick list the layout key is "OPCServer". Elsewhere it is "OPCServer_Main", and
			// the bound table is renamed "OPCServerList".
			if (grid.FindForm() is frmPickList)
				grid.ZendeLia_ID = BaseName;
			else
			{
				grid.ZendeLia_ID = $"{BaseName}_Main";
				((DataTable)((BindingSource)grid.DataSource).DataSource).TableName = BaseName + "List";
			}
			foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn column in grid.Splits[0].DisplayColumns)
				column.Locked = true;
			grid.RecordSelectors = false;
			grid.SetColumnProperties();
			grid.AliasColumnHeaders();
			grid.LoadLayout();
		}

		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			//IMPORTANT: also refurbish: Events_Handles()
			if (sender is ToolStripItem)
			{
				// A toolbar trigger turns off adding, editing and removing rows. Other senders
				// leave those settings unchanged.
				grid.ZendeLia_AllowAddRows = false;
				grid.ZendeLia_AllowEditRows = false;
				grid.ZendeLia_AllowRemoveRows = false;
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
