/*
 * Binds a database table to a ZendeLiaGrid and serves as the abstract base for table-backed data
 * classes, adding pick-list dialogs, single-row insert/update/delete SQL with audit entries, row
 * reordering and List & Label printing. Subclasses supply TableName, TableKey, the query text and
 * overrides such as dt_Patch and grid_ZendeLia_VerifyDataRow, and the base builds its SQL from
 * them on short-lived Sql connections. InitGrid wires grid and DataTable events to the virtual
 * handlers, binds the patched schema and can start a refresh whose rows arrive in
 * grid_RefreshFetchData. The fields grid, dlgPickList, Identity, SelectionFill and PrintVariables
 * carry state between calls, and each pick-list call overwrites grid and dlgPickList. Printing
 * writes the template to a temp file and runs the designer or a preview. If the file changed, it
 * offers to save the template back to the CustomTemplates table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.DirectoryServices;
using combit.ListLabel20;
using combit.ListLabel20.DataProviders;
using System.Speech.Synthesis;
using C1.C1Pdf;
using Ionic.Zip;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1Command;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using C1.Win.C1Chart;
using Word = DocumentFormat.OpenXml.Wordprocessing;
using C1.Win.C1FlexGrid.Util;
using ListViewGroup = System.Windows.Forms.ListViewGroup;
using ListView = System.Windows.Forms.ListView;
using ListViewItem = System.Windows.Forms.ListViewItem;
using ColumnHeader = C1.Win.C1TrueDBGrid.ColumnHeader;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
	/// <summary>
	/// Instances are not tied to one grid for life: InitGrid binds to whatever grid holds, and the
	/// pick-list methods replace grid with their own dialog's grid.
	/// </summary>
	public abstract class dataBaseClass
	{
		/// <summary>
		/// OnPickListInit is raised just before the pick-list dialog opens and OnPickListUninit
		/// just after it closes, both by PickList.
		/// </summary>
		public event EventHandler OnPickListInit = null;
		public event EventHandler OnPickListUninit = null;
		/// <summary>
		/// OnRefreshReady gets the freshly fetched and patched table before it reaches the grid;
		/// OnRefreshComplete gets the bound table after the merge.
		/// </summary>
		public event EventHandler<RefreshEventArgs> OnRefreshReady = null;
		public event EventHandler<RefreshEventArgs> OnRefreshComplete = null;

		/// <summary>
		/// Quoted into every generated statement. GetAuditDesc strips a "{0}" from it and
		/// FindExistingItem checks for one, so a name may carry that placeholder before
		/// dataFacility.FacilitySql processes the statement.
		/// </summary>
		public virtual string TableName => null;
		/// <summary>
		/// Each entry is turned into a DataTable column name with Suffix(). With an empty array
		/// FindExistingItem returns null, Row returns an unkeyed row, DeleteItem builds no
		/// statement and returns false, and UpdateItem builds its UPDATE with no WHERE clause.
		/// </summary>
		public virtual string[] TableKey => new string[0];
		/// <summary>
		/// Column name that AddItem fills with the table's current maximum plus 2. After an insert
		/// it also stands in for Identity when the identity query yields DBNull.
		/// </summary>
		public virtual string PseudoIncrement => null;
		/// <summary>
		/// Reset to DBNull at the start of every AddItem and set only after an insert succeeds, so
		/// it describes only the most recent AddItem.
		/// </summary>
		public object Identity = DBNull.Value;
		public object Tag;
		/// <summary>
		/// When non-null it replaces the query from sqlContent in GetSchema, FetchRawData,
		/// RefreshDataRow and GetExistingItem. In FetchRawData it also replaces the
		/// sqlContentOrderBy text.
		/// </summary>
		public string SqlSuper;
		/// <summary>
		/// Cleared when a refresh starts in grid_OnRefreshContent and set only after
		/// grid_RefreshFetchData has merged new rows into the bound table.
		/// </summary>
		public bool DataAvailable;

		public virtual object Argument => null;
		public abstract string BaseName { get; }
		/// <summary>
		/// The resource key is "data", then the association ID (if any), then BaseName and "_Text";
		/// for example BaseName "Location" with no association looks up "dataLocation_Text".
		/// </summary>
		public virtual string Text => PrivateResources.GetString("data" + _Association + BaseName + "_Text");
		public virtual string HelpKeyword => _Association + BaseName + "_Help";
		private string _FacName;
		public virtual string FacName
		{
			get => _FacName;
			set => _FacName = value;
		}
		private string _AdditionalText;
		public virtual string AdditionalText
		{
			get => _AdditionalText;
			set => _AdditionalText = value;
		}
		/// <summary>
		/// Each non-empty part starts with a newline and empty parts concatenate as nothing. For
		/// example, FacName "North" with no AdditionalText gives a newline, the FacName label, ": "
		/// and "North".
		/// </summary>
		public virtual string PickListText => (String.IsNullOrEmpty(FacName) ? null : "\n" + SharedResources.Properties.Resources.grd_Default_FacName + ": " + FacName) + (String.IsNullOrEmpty(AdditionalText) ? null : "\n" + AdditionalText);
		public abstract bool AllowFacChange { get; set; }
		/// <summary>
		/// Set only by ShowAssociations and never cleared there. Once set, it changes Text,
		/// HelpKeyword and the pick-list layout ID, and PickList skips its selection-change wiring.
		/// </summary>
		private string _Association = null;
		public bool Association => !String.IsNullOrEmpty(_Association);
		/// <summary>
		/// Set by ShowItems from its baseLevel argument; nothing in this class reads it.
		/// </summary>
		public bool BaseLevel = false;

		/// <summary>
		/// Key table staged by GetSelectedItem or GetSelectedItems for preselection.
		/// grid_ZendeLia_AfterBusy consumes it once and sets it back to null.
		/// </summary>
		private DataTable SelectionFill = null;
		/// <summary>
		/// Null until the first Print builds it. It persists afterwards and is replaced by each
		/// later Print; LL_AutoDefineNewPage and AddPrintVariable read it.
		/// </summary>
		private Dictionary<string, object> PrintVariables;
		/// <summary>
		/// Written by LL_DrawPage while List &amp; Label prints, then copied to Print's out
		/// parameter after a non-design run.
		/// </summary>
		private bool _printedToPaper = false;

		/// <summary>
		/// Must be set before InitGrid. The pick-list methods, EditExistingItem and AddNewItem
		/// assign it themselves.
		/// </summary>
		public ZendeLiaGrid grid = null;
		/// <summary>
		/// Recreated by each pick-list method and disposed by its using block when that method
		/// returns.
		/// </summary>
		public frmPickList dlgPickList = null;



		public dataBaseClass() { }



		public void InitGrid() { InitGrid(true, null); }
		public void InitGrid(bool fillData) { InitGrid(fillData, null); }
		/// <summary>
		/// grid must already be assigned. The steps run in order: wire grid events, obtain the
		/// table (o if it is a DataTable, otherwise GetSchema), patch it, attach the table events,
		/// bind, lay out, add the facility name, and optionally refresh. Handlers are added with +=
		/// on every call, so a second call without ReinitializeGrid runs each handler twice per
		/// event.
		/// </summary>
		public void InitGrid(bool fillData, object o) {
			Cursor.Current = Cursors.WaitCursor;
			grid.DataClass = this;
			grid.ZendeLia_BeforeColUpdate += new EventHandler<BeforeColUpdateEventArgs>(grid_ZendeLia_BeforeColUpdate);
			grid.ZendeLia_OnButtonClick += new EventHandler<ZendeLia_ColEventArgs>(grid_ZendeLia_OnButtonClick);
			grid.ZendeLia_VerifyDataRow += new EventHandler<RowEventArgs>(grid_ZendeLia_VerifyDataRow);
			grid.ZendeLia_DragEnter += new DragEventHandler(grid_ZendeLia_DragEnter);
			grid.ZendeLia_DragDrop += new DragEventHandler(grid_ZendeLia_DragDrop);
			grid.ZendeLia_MouseDoubleClick += new MouseEventHandler(grid_ZendeLia_MouseDoubleClick);
			grid.FetchCellProperties += new EventHandler<FetchCellPropertiesEventArgs>(grid_FetchCellProperties);
			grid.OnRefreshContent += new EventHandler(grid_OnRefreshContent);
			grid.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(grid_OnRemoveSelectedRows);
			grid.RefreshFetchData += new EventHandler<RefreshEventArgs>(grid_RefreshFetchData);
			grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(grid_SelectionEdit);
			// A table passed in as o is used instead of querying, but it is still patched with the
			// instance Argument.
			DataTable dt = o is DataTable ? (DataTable)o : GetSchema();
			dt_Patch(dt, Argument);
			// The table events are attached only after dt_Patch, so changes the patch makes do not
			// reach dt_ColumnChanged, whose default rejects every edit.
			dt.ColumnChanged += new DataColumnChangeEventHandler(dt_ColumnChanged);
			dt.ColumnChanging += new DataColumnChangeEventHandler(dt_ColumnChanging);
			dt.RowDeleting += new DataRowChangeEventHandler(dt_RowDeleting);
			// The table is bound through ZendeLia_BindingSource; the refresh and
			// AddItemsIncomplete later cast DataSource back to DataTable, so it must stay a
			// DataTable.
			grid.ZendeLia_BindingSource.DataSource = dt;
			grid.SetDataBinding(grid.ZendeLia_BindingSource, null, false);
			// Layout runs after binding because grid_InitialLayout only acts when the grid already
			// has columns.
			grid_InitialLayout();
			if (AllowFacChange &&
				grid.AttachedNavigator != null &&
				!(this is dataFacility)) { // refreshing dataUserFacility crashes if you change the value in the navigator
				string FacName = _FacName;
				if (String.IsNullOrEmpty(FacName)) { FacName = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string; } // if FacName wasn't provided, use CurrentDefault FacName
				grid.AttachedNavigator.AddFacName(FacName);
			}
			// With fillData false the bound table holds only the schema; EditExistingItem and
			// AddNewItem rely on that and add their single row themselves.
			if (fillData) { grid.RefreshBegin(Argument, false); }
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Removing with newly built delegates works because delegate equality compares the target
		/// and method, so each handler InitGrid added is detached before InitGrid adds it again.
		/// </summary>
		public void ReinitializeGrid(bool fillData) {
			Cursor.Current = Cursors.WaitCursor;
			// DataClass is cleared here and set back to this instance by the InitGrid call that
			// follows.
			grid.DataClass = null;
			grid.ZendeLia_BeforeColUpdate -= new EventHandler<BeforeColUpdateEventArgs>(grid_ZendeLia_BeforeColUpdate);
			grid.ZendeLia_OnButtonClick -= new EventHandler<ZendeLia_ColEventArgs>(grid_ZendeLia_OnButtonClick);
			grid.ZendeLia_VerifyDataRow -= new EventHandler<RowEventArgs>(grid_ZendeLia_VerifyDataRow);
			grid.ZendeLia_DragEnter -= new DragEventHandler(grid_ZendeLia_DragEnter);
			grid.ZendeLia_DragDrop -= new DragEventHandler(grid_ZendeLia_DragDrop);
			grid.ZendeLia_MouseDoubleClick -= new MouseEventHandler(grid_ZendeLia_MouseDoubleClick);
			grid.FetchCellProperties -= new EventHandler<FetchCellPropertiesEventArgs>(grid_FetchCellProperties);
			grid.OnRefreshContent -= new EventHandler(grid_OnRefreshContent);
			grid.OnRemoveSelectedRows -= new EventHandler<QuestionEventArgs>(grid_OnRemoveSelectedRows);
			grid.RefreshFetchData -= new EventHandler<RefreshEventArgs>(grid_RefreshFetchData);
			grid.SelectionEdit -= new EventHandler<SelectionEditEventArgs>(grid_SelectionEdit);
			InitGrid(fillData);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The default returns null. FetchRawData concatenates it with sqlContentOrderBy, so two
		/// nulls give an empty string and that method skips the query.
		/// </summary>
		public virtual string sqlContent(object o) { return null; }
		public virtual string sqlContentOrderBy(object o) { return null; }
		public DataTable GetSchemaPatched() {
			DataTable dt = GetSchema();
			dt_Patch(dt, Argument);
			return dt;
		}
		/// <summary>
		/// Columns are made writable so dt_Patch and the row handlers can assign to them. When no
		/// connection opens, the result is an empty table named "ReturnTable". The query is not
		/// passed through FacilitySql or given the ORDER BY text.
		/// </summary>
		public virtual DataTable GetSchema() {
			string sql = sqlContent(Argument);
			using (Sql sql2 = new Sql()) { if (sql2 != null && sql2.ConnectionOpen) {
				DataTable dt = sql2.ReadDataTable(SqlSuper ?? sql, true);
				foreach (DataColumn dc in dt.Columns) dc.ReadOnly = false;
				return dt;
			}}
			return new DataTable("ReturnTable");
		}



		public virtual void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e) { }
		/// <summary>
		/// Throws by default, so a subclass whose grid shows cell buttons must override it.
		/// </summary>
		public virtual void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e) { throw new NotImplementedException(); }
		/// <summary>
		/// The default succeeds only for a request with MakeEmpty set and throws for a save.
		/// Callers such as AddNewItem and Row send an empty request and then a plain one, so
		/// subclasses override this to initialise and validate rows.
		/// </summary>
		public virtual void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
			if (e.Save) { throw new NotImplementedException(); }
			else { e.Success = e.MakeEmpty; }
		}
		public virtual void grid_ZendeLia_DragEnter(object sender, DragEventArgs e) { }
		public virtual void grid_ZendeLia_DragDrop(object sender, DragEventArgs e) { }
		public virtual void grid_ZendeLia_MouseDoubleClick(object sender, MouseEventArgs e) { }
		public virtual void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e) { }
		/// <summary>
		/// The existing note explains who fills the table; DataAvailable is cleared first so
		/// listeners see false until grid_RefreshFetchData completes its merge. sender must be a
		/// ZendeLiaGrid.
		/// </summary>
		public virtual void grid_OnRefreshContent(object sender, EventArgs e) {
			DataAvailable = false;
			ZendeLiaGrid g = (ZendeLiaGrid)sender;
			// ZendeLia_RefreshUseResult decides who fills the table. When it is false, the bound
			// table is emptied here. When it is true, grid_RefreshFetchData replaces the contents.
			if (!g.ZendeLia_RefreshUseResult) { ((DataTable)g.ZendeLia_BindingSource.DataSource).Clear(); }
			g.RefreshBegin(Argument, false);
		}
		/// <summary>
		/// The prompt is built from Text and the number of selected rows, for example "3" when
		/// three rows are selected. Response is true only when the user answers Yes.
		/// </summary>
		public virtual void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e) {
			ZendeLiaGrid g = (ZendeLiaGrid)sender;
			e.Response = (ZendeLiaMessageBox.Show(g.FindForm(), String.Format(SharedResources.Properties.Resources.msg_Delete, Text, g.ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes);
		}
		/// <summary>
		/// Does nothing unless ZendeLia_RefreshUseResult is set. The rows are fetched for
		/// e.Argument rather than the instance Argument, and are patched before the grid sees them.
		/// </summary>
		public virtual void grid_RefreshFetchData(object sender, RefreshEventArgs e) {
			try {
				ZendeLiaGrid g = (ZendeLiaGrid)sender;
				if (g.ZendeLia_RefreshUseResult) {
					DataTable dtNew = FetchRawData(e.Argument);
					dt_Patch(dtNew, e.Argument);
					// Listeners get dtNew before the merge, so any changes they make to it are
					// what Merge copies into the bound table.
					if (OnRefreshReady != null) OnRefreshReady(this, new RefreshEventArgs(dtNew));
					// Clear and Merge, and the binding's suspend and resume (which redraw the grid and
					// its navigator), are marshalled to the grid's thread by InvokeEx, since this
					// handler may run off the UI thread. Any exception ends the refresh silently,
					// with no data flagged as available.
					g.InvokeEx(x => g.ZendeLia_BindingSource.SuspendBinding());
					g.InvokeEx(x => ((DataTable)g.ZendeLia_BindingSource.DataSource).Clear());
					g.InvokeEx(x => ((DataTable)g.ZendeLia_BindingSource.DataSource).Merge(dtNew));
					g.InvokeEx(x => g.ZendeLia_BindingSource.ResumeBinding());
					// Reached only when all four marshalled steps finish; an exception in any of
					// them leaves DataAvailable false and skips OnRefreshComplete.
					DataAvailable = true;
					if (OnRefreshComplete != null) OnRefreshComplete(this, new RefreshEventArgs((DataTable)g.ZendeLia_BindingSource.DataSource));
				}
			}
			catch { } // do nothing if aborted
		}
		/// <summary>
		/// Lets subclasses that load data their own way raise the same events with a sender of
		/// their choice.
		/// </summary>
		protected void RaiseOnRefreshReady(object sender, RefreshEventArgs e) {
			if (OnRefreshReady != null) { OnRefreshReady(sender, e); }
		}
		protected void RaiseOnRefreshComplete(object sender, RefreshEventArgs e) {
			if (OnRefreshComplete != null) { OnRefreshComplete(sender, e); }
		}
		// This method simply retrieves the data read from the SqlStatement, and doesn't patch the data to make it presentable on the grid.
		// It is intended to be a "summarized" method that shows direct data access capability (as opposed to going through the grid always).
		public virtual DataTable FetchRawData(object Argument = null) {
			DataTable dt = new DataTable();
			// SqlSuper replaces both parts. Otherwise the content and ORDER BY texts are joined
			// with no separator, and the result is not passed through FacilitySql.
			string sql = SqlSuper ?? (sqlContent(Argument) + sqlContentOrderBy(Argument));
			// An empty statement skips the database and returns a new table with no columns; so
			// does a connection that fails to open.
			if(!String.IsNullOrEmpty(sql)) {
				using (Sql sql2 = new Sql()) { if (sql2 != null && sql2.ConnectionOpen) {
					dt = sql2.ReadDataTable(sql);
					foreach (DataColumn dc in dt.Columns) dc.ReadOnly = false;
				}}
			}
			return dt;
		}
		// This method retrieves the data read from the SelectStatement, calls the data patch, and returns the result.
		public DataTable FetchPatchedData() {
			DataTable dt = FetchRawData(Argument);
			dt_Patch(dt, Argument);
			return dt;
		}
		public virtual void grid_SelectionEdit(object sender, SelectionEditEventArgs e) { }
		/// <summary>
		/// Does nothing while the grid has no columns. Otherwise every display column of the first
		/// split is locked and loses its button first, so whatever SetColumnProperties,
		/// AliasColumnHeaders and LoadLayout set is applied after that.
		/// </summary>
		public virtual void grid_InitialLayout() {
			if (grid.Columns.Count > 0) {
				foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dc in grid.Splits[0].DisplayColumns) {
					dc.Button = false; dc.Locked = true;
				}
				// A pick-list grid never allows adding or removing rows, whatever the subclass
				// configured.
				if (dlgPickList != null) {
					dlgPickList.c1TrueDBGrid1.ZendeLia_AllowAddRows = false;
					dlgPickList.c1TrueDBGrid1.ZendeLia_AllowRemoveRows = false;
				}
				grid.SetColumnProperties();
				grid.AliasColumnHeaders();
				grid.LoadLayout();
			}
		}
		/// <summary>
		/// No-op hook run after most fetches here (InitGrid, GetSchemaPatched, FetchPatchedData,
		/// the refresh, RefreshDataRow, GetExistingItem, Row) to make raw query results
		/// presentable.
		/// </summary>
		public virtual void dt_Patch(DataTable dt, object o) { }
		/// <summary>
		/// The default rolls back every edit to a bound row. RejectChanges reverts the whole row to
		/// its original values, not just the changed column, so editable subclasses must override
		/// this.
		/// </summary>
		public virtual void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e) { e.Row.RejectChanges(); }
		/// <summary>
		/// Only rows that belong to a table are touched; rows from NewRow that are still being
		/// filled before Rows.Add skip AsPossibleNull.
		/// </summary>
		public virtual void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e) { if (e.Row.RowState != DataRowState.Detached) e.AsPossibleNull(); }
		public virtual void dt_RowDeleting(object sender, DataRowChangeEventArgs e) { }



		/// <summary>
		/// These overloads default the facility to FacName and leave out the extra parameter value
		/// and column.
		/// </summary>
		public bool AddItem(DataRow Row) { return AddItem(FacName, Row, null, null); }
		public bool AddItem(string strNameOrDirectory, DataRow Row) { return AddItem(strNameOrDirectory, Row, null, null); }
		public bool AddItem(DataRow Row, object o, string oName) { return AddItem(FacName, Row, o, oName); }
		/// <summary>
		/// Builds one INSERT from the row's columns that also exist in the database table,
		/// optionally adds one parameterised column, runs it for the given facility, then records
		/// Identity and an audit entry. It returns false, with Identity left DBNull, when no
		/// connection opens, nothing matches or the insert fails.
		/// </summary>
		public virtual bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName) {
			Identity = DBNull.Value;
			bool success = false;
			using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
				string SqlIns = null;
				string SqlVal = null;
				// The whole table is read only to learn its column list; the rows themselves are
				// not used.
				DataTable dt = sql.ReadDataTable(dataFacility.FacilitySql("SELECT * FROM \"" + TableName + "\"", strNameOrDirectory, sql), true);
				// Example: if the highest stored value is 7, the new row gets 9; on an empty table
				// the lookup gives int.MinValue, which becomes 0, and the new row gets 2.
				if (!String.IsNullOrEmpty(PseudoIncrement)) {
					int max = sql.ReadInt(dataFacility.FacilitySql("SELECT TOP 1 CAST(" + PseudoIncrement + " AS INTEGER) FROM \"" + TableName + "\" ORDER BY \"" + PseudoIncrement + "\" DESC", strNameOrDirectory, sql));
					if (max == int.MinValue) max = 0;
					// A TypedSort column receives the number wrapped in a TypedSort; any other
					// column receives the plain integer.
					if (Row.Table.Columns[PseudoIncrement].DataType == typeof(TypedSort))
						Row[PseudoIncrement] = new TypedSort(max + 2);
					else
						Row[PseudoIncrement] = max + 2;
				}
				// Columns follow the database table's order, and one is included only if the row's
				// table also has it and the database does not report it as an identity column.
				foreach (DataColumn dc in dt.Columns) {
					if (Row.Table.Columns.Contains(dc.ColumnName) && !sql.FieldIsIdentity(TableName, dc.ColumnName)) {
						if (String.IsNullOrEmpty(SqlIns))  SqlIns = "INSERT INTO \"" + TableName + "\" (";
						else                               SqlIns += ", ";
						if(String.IsNullOrEmpty(SqlVal))   SqlVal = ") VALUES (";
						else                               SqlVal += ", ";
						// The change-event object is built only so ToSqlString can render the
						// row's value as SQL literal text.
						DataColumnChangeEventArgs eNew = new DataColumnChangeEventArgs(Row, Row.Table.Columns[dc.ColumnName], Row[dc.ColumnName]);
						SqlIns += "\"" + dc.ColumnName + "\"";
						SqlVal += eNew.ToSqlString();
					}
				}
				// The extra column is added only when both a value and a column name are given;
				// its value is always sent as the parameter @par.
				if (o != null && !String.IsNullOrEmpty(oName)) {
					if (String.IsNullOrEmpty(SqlIns)) SqlIns = "INSERT INTO \"" + TableName + "\" (";
					else                              SqlIns += ", ";
					if (String.IsNullOrEmpty(SqlVal)) SqlVal = ") VALUES (";
					else                              SqlVal += ", ";
					SqlIns += "\"" + oName + "\"";
					SqlVal += "@par";
				}
				// When neither a column nor the extra value matched, no statement is run and the
				// method returns false.
				if (!String.IsNullOrEmpty(SqlIns)) {
					SqlIns = dataFacility.FacilitySql(SqlIns + SqlVal + ")", strNameOrDirectory, sql);
					SqlParams par = null;
					if (o != null) {
						object SqlCondensedObject;
						// ConvertToSqlDbType yields both the SQL type and the value to send, and
						// the parameter is built from those two results.
						SqlDbType type = o.ConvertToSqlDbType(out SqlCondensedObject);
						par = new SqlParams("@par", SqlCondensedObject, type);
					}
					success = sql.Execute(SqlIns, par);
					if (success) {
						// The identity query runs on the same connection right after the insert; a
						// table without an identity column falls back to the PseudoIncrement value
						// just assigned.
						Identity = sql.ReadObject(GlobalVars.IdentitySQL);
						if (Identity == DBNull.Value && !String.IsNullOrEmpty(PseudoIncrement))
							Identity = Row[PseudoIncrement];
						// Audited as "Insert" with a description from GetAuditDesc; the audit uses
						// FacName even when another facility was passed in.
						dataAudit.WriteAudit("Insert", GetAuditDesc(TableName, Row), "New " + Text, FacName, sql);
					}
				}
			} }
			return success;
		}
		/// <summary>
		/// Picks the row's identifying columns by table name after removing "{0}", so "{0}Location"
		/// is treated as "Location". Tables not listed give an empty string, and "as string" turns
		/// a non-string value into an empty part.
		/// </summary>
		private string GetAuditDesc(string Table, DataRow Row) {
			string ret = String.Empty;
			// Example: for "LP" with LocName "Well1" and ParName "pH" the result is "Well1:pH".
			switch (Table.Replace("{0}", String.Empty)) {
				case "Location":          ret = Row["LocName"] as string; break;
				case "StandardLoc":       ret = Row["LocName"] as string; break;
				case "Parameter":         ret = Row["ParName"] as string; break;
				case "LP":                ret = (Row["LocName"] as string) + ":" + Row["ParName"]; break;
				case "Facility":          ret = Row["FacName"] as string; break;
				case "Formula":           ret = Row["FormulaName"] as string; break;
				case "Alpha":             ret = Row["AlphaName"] as string; break;
				case "SiteOwner":         ret = Row["OwnerName"] as string; break;
				case "BioApp":            ret = (Row["BioSiteName"] as string) + " - " + Row["BioSolid"]; break;
				// The Agency value is turned into its name in dataSiteLimit.SiteLimitAgency, and
				// the location and parameter are prefixed the same way as for "LP".
				case "SiteLimit":         ret = (Row["LocName"] as string) + ":" + Row["ParName"] + " - " + Enum.GetName(typeof(dataSiteLimit.SiteLimitAgency), Row["Agency"]); break;
				case "User":              ret = Row["UserName"] as string; break;
				case "UserSecurity":      ret = (Row["FacName"] as string) + " - " + Row["UserName"]; break;
				case "SecurityGroup":     ret = Row["GroupName"] as string; break;
			}
			return ret;
		}
		/// <summary>
		/// Imports source rows into dtDestination through the same two-stage check the grid uses:
		/// each row must pass a plain verification and then a save verification before a copy is
		/// added.
		/// </summary>
		public void AddItemsIncomplete(DataTable dtDestination, DataTable dtSource) {
			// One working row is reused for every source row: it is never added itself, and
			// columns a source row lacks keep the value the previous source row wrote.
			DataRow NewRow = dtDestination.NewRow();
			DataTableEx.MakeEmpty(NewRow);
			RowEventArgs e = new RowEventArgs(NewRow, false, true, false, false);
			grid_ZendeLia_VerifyDataRow(null, e);
			e = new RowEventArgs(NewRow, false, false, false, false);
			grid_ZendeLia_VerifyDataRow(null, e);
			// Only writable destination columns whose names also exist in the source are copied.
			foreach (DataRow Row in dtSource.Rows) {
				foreach (DataColumn dc in NewRow.Table.Columns) {
					if (!dc.ReadOnly && Row.Table.Columns.Contains(dc.ColumnName)) {
						NewRow[dc] = Row[dc.ColumnName];
					}
				}
				e = new RowEventArgs(NewRow, false, false, false, false);
				grid_ZendeLia_VerifyDataRow(null, e);
				if (e.Success) {
					e = new RowEventArgs(NewRow, true, false, true, false);
					grid_ZendeLia_VerifyDataRow(null, e);
					if (e.Success) {
						// A copy of the working row's values is added, which leaves the working
						// row free for the next source row.
						dtDestination.Rows.Add((object[])NewRow.ItemArray.Clone());
					}
				}
			}
		}
		/// <summary>
		/// Without a grid, rows go into a freshly fetched and patched schema table through the
		/// overload above. With a grid, they are verified through grid.VerifyDataRow, added to the
		/// bound table, and the added rows are then selected.
		/// </summary>
		public void AddItemsIncomplete(DataTable dtSource) {
			// The destination in this branch is a local table built here.
			if (grid == null) {
				DataTable dtDestination = GetSchema();
				dt_Patch(dtDestination, Argument);
				AddItemsIncomplete(dtDestination, dtSource);
				return;
			}
			// The working row comes from the bound table so its columns match, and it is reused
			// across source rows just as in the other overload.
			DataRow NewRow = ((DataTable)grid.ZendeLia_BindingSource.DataSource).NewRow();
			grid.VerifyDataRow(NewRow, false, true, false, false);
			grid.VerifyDataRow(NewRow, false, false, false, false);
			// The busy indicator stays on for the whole import and is cleared before the
			// reselection.
			grid.ShowBusy(true);
			List<DataRowView> LookForRows = new List<DataRowView>();
			foreach (DataRow Row in dtSource.Rows) {
				foreach (DataColumn dc in NewRow.Table.Columns) {
					if (!dc.ReadOnly && Row.Table.Columns.Contains(dc.ColumnName)) {
						NewRow[dc] = Row[dc.ColumnName];
					}
				}
				if (grid.VerifyDataRow(NewRow, false, false, false, false) && grid.VerifyDataRow(NewRow, true, false, true, false)) {
					((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Add((object[])NewRow.ItemArray.Clone());
					DataRow NewerRow = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows[((DataTable)grid.ZendeLia_BindingSource.DataSource).Rows.Count - 1];
					// The newly added row is the last row of the table; its DataRowView is found
					// by scanning the binding list, so it can be selected afterwards.
					foreach (DataRowView rv in grid.ZendeLia_BindingSource.List) {
						if (rv.Row.Equals(NewerRow)) {
							LookForRows.Add(rv);
							break;
						}
					}
				}
				// Lets the UI process messages after each source row, so other events can run in
				// the middle of an import.
				Application.DoEvents();
			}
			grid.ShowBusy(false);
			grid.SelectedRows.Clear();
			grid.ZendeLia_SelectedRows.Clear();
			grid.ZendeLia_SelectedRowIDs.Clear();
			// The first imported row becomes the binding source's current position; each of the
			// others is added to SelectedRows by its grid index, skipping any not found (index
			// below zero).
			foreach (DataRowView rv in LookForRows) {
				if (LookForRows.IndexOf(rv) == 0) {
					grid.ZendeLia_BindingSource.Position = grid.ZendeLia_BindingSource.IndexOf(rv);
				}
				else {
					// A row that C1TrueDBGridEx.IndexOf cannot place returns a negative index and
					// is left out of the selection.
					int i = C1TrueDBGridEx.IndexOf(grid, rv);
					if (i >= 0) grid.SelectedRows.Add(i);
				}
			}
			// The grid is told which rows were imported, and the grid is then marked dirty.
			grid.BeforeReselect(this, new BeforeReselectEventArgs(new System.Collections.ArrayList(LookForRows), false));
			grid.ZendeLia_Dirty = true;
			System.Collections.ArrayList ar = grid.ZendeLia_SelectedRows; // this will impute any pending row additions, in the grid itself, into grid.SelectedRows
		}
		public bool UpdateItem(DataColumnChangeEventArgs e) { return UpdateItem(FacName, e, null, null, TableName, TableKey); }
		public bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e) { return UpdateItem(strNameOrDirectory, e, null, null, TableName, TableKey); }
		public bool UpdateItem(DataColumnChangeEventArgs e, object o, string oName) { return UpdateItem(FacName, e, o, oName, TableName, TableKey); }
		public bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName) { return UpdateItem(strNameOrDirectory, e, o, oName, TableName, TableKey); }
		public virtual bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] TableKey) {
			bool success = false;
			using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
				// Example: editing Depth with TableKey {"LocName"} gives UPDATE "Location" SET
				// "Depth" = value WHERE LocName, followed by the comparison that ToSqlString("=")
				// renders.
				string SqlUpd = "UPDATE \"" + strTableName + "\" SET \"" + (String.IsNullOrEmpty(oName) ? e.Column.ColumnName : oName) + "\" = " + ((o != null) ? "@value" : e.ToSqlString());
				// The first key adds " WHERE " and later keys add " AND ", so the clause matches
				// the row on every key column.
				for (int i = 0; i < TableKey.Length; i++) {
					if (i == 0) SqlUpd += " WHERE ";
					else        SqlUpd += " AND ";
					object EditMatch = null;
					// When the edited column is itself a key, its Current version is read
					// explicitly, so a proposed value pending on the row is not used for matching.
					if (TableKey[i].Suffix().Equals(e.Column.ColumnName, StringComparison.OrdinalIgnoreCase))
						EditMatch = e.Row[e.Column.ColumnName, DataRowVersion.Current];
					else EditMatch = e.Row[TableKey[i].Suffix()];
					SqlUpd += TableKey[i].Suffix() + " " + new DataColumnChangeEventArgs(e.Row, e.Row.Table.Columns[TableKey[i].Suffix()], EditMatch).ToSqlString("=");
				}
				// The @value parameter is supplied on every call, even when the statement inlines
				// the value instead.
				success = sql.Execute(dataFacility.FacilitySql(SqlUpd, strNameOrDirectory, sql), new SqlParams(new ZendeLiaSqlParam("@value", o)));
				if (success) dataAudit.WriteAudit("Update", GetAuditDesc(TableName, e.Row), "Edit " + Text, FacName, sql);
			} }
			return success;
		}
		/// <summary>
		/// Row() builds a keyed row from the values in TableKey order, and the deletion is then run
		/// for FacName.
		/// </summary>
		public bool DeleteItem(string strNameOrDirectory, params object[] TableKeyValues) { return DeleteItem(FacName, Row(TableKeyValues)); }
		public bool DeleteItem(DataRow Row) { return DeleteItem(FacName, Row); }
		/// <summary>
		/// CascadeDelete runs first and can veto the delete. The WHERE clause uses only the key
		/// columns the row's table contains; with none of them present no statement is run and the
		/// method returns false.
		/// </summary>
		public virtual bool DeleteItem(string strNameOrDirectory, DataRow Row) {
			bool success = false;
			if (CascadeDelete(strNameOrDirectory, Row)) {
				string SqlDel = null;
				foreach (string ts in TableKey) {
					if (Row.Table.Columns.Contains(ts.Suffix())) {
						if (String.IsNullOrEmpty(SqlDel)) SqlDel = "DELETE FROM \"" + TableName + "\" WHERE ";
						else                              SqlDel += " AND ";
						DataColumnChangeEventArgs eNew = new DataColumnChangeEventArgs(Row, Row.Table.Columns[ts.Suffix()], Row[ts.Suffix()]);
						SqlDel += ts.Suffix() + " " + eNew.ToSqlString("=");
					}
				}
				if (!String.IsNullOrEmpty(SqlDel)) {
					using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
						success = sql.Execute(dataFacility.FacilitySql(SqlDel, strNameOrDirectory, sql));
						if (success) dataAudit.WriteAudit("Delete", GetAuditDesc(TableName, Row), "Delete " + Text, FacName, sql);
					} }
				}
			}
			return success;
		}
		/// <summary>
		/// Default hook that allows every delete; an override can remove dependent rows first or
		/// return false to stop the delete.
		/// </summary>
		public virtual bool CascadeDelete(string strNameOrDirectory, DataRow Row) { return true; }
		/// <summary>
		/// Returns key values in TableKey order, skipping keys the row's table lacks, so the result
		/// can be shorter than TableKey; Row() then treats it as unkeyed.
		/// </summary>
		public object[] TableKeyValues(DataRow Row) {
			List<object> l = new List<object>();
			foreach(string ts in TableKey) {
				if (Row.Table.Columns.Contains(ts.Suffix())) l.Add(Row[ts.Suffix()]);
			}
			return l.ToArray();
		}
		/// <summary>
		/// Builds a row in a new patched schema table, emptied and passed through the two
		/// verification calls. The keys are set only when the value count matches a non-empty
		/// TableKey. Otherwise the row is returned unkeyed and still detached from its table.
		/// </summary>
		public DataRow Row(object[] TableKeyValues) {
			DataTable dt = GetSchema();
			dt_Patch(dt, Argument);
			DataRow Row = dt.NewRow();
			DataTableEx.MakeEmpty(Row);
			RowEventArgs e = new RowEventArgs(Row, false, true, false, false);
			grid_ZendeLia_VerifyDataRow(null, e);
			e = new RowEventArgs(Row, false, false, false, false);
			grid_ZendeLia_VerifyDataRow(null, e);
			// Example: with TableKey {"LocName"} a call with {"A"} sets LocName to "A", while a
			// call with {"A","B"} returns the empty row.
			if (TableKeyValues.Length != TableKey.Length || TableKey.Length == 0) return Row;
			for (int i = 0; i < TableKey.Length; i++) {
				Row[TableKey[i].Suffix()] = TableKeyValues[i];
			}
			// A FacName column that is not part of the key is filled from
			// dataFacility.FacilityName for the instance's FacName.
			if (dt.Columns.Contains("FacName") && !new List<string>(TableKey).Contains("FacName")) {
				Row["FacName"] = dataFacility.FacilityName(FacName, null);
			}
			// Only keyed rows are added to the table, so their RowState is Added rather than
			// Detached.
			dt.Rows.Add(Row);
			return Row;
		}
		/// <summary>
		/// Both overloads search without offering a pick list, so they return true only when
		/// exactly one row matches.
		/// </summary>
		public bool ItemExists(params object[] TableKeyValues) { return (FindExistingItem(FacName, TableKeyValues, false) != null); }
		public bool ItemExists(string strNameOrDirectory, params object[] TableKeyValues) { return (FindExistingItem(strNameOrDirectory, TableKeyValues, false) != null); }
		/// <summary>
		/// Reloads one row from the database into row, matching it on the key columns. It returns
		/// true only when exactly one row matches; no connection, no match or several matches give
		/// false.
		/// </summary>
		public virtual bool RefreshDataRow(string strNameOrDirectory, DataRow row) {
			string sql = SqlSuper ?? sqlContent(Argument);
			using (Sql sql2 = new Sql()) { if (sql2 != null && sql2.ConnectionOpen) {
				// This first read serves only to provide typed, patched columns, which the key
				// comparisons below need.
				DataTable dt = sql2.ReadDataTable(dataFacility.FacilitySql(sql, strNameOrDirectory, sql2), true);
				foreach (DataColumn dc in dt.Columns) dc.ReadOnly = false;
				dt_Patch(dt, Argument);
				// Each condition is appended with " AND ", so the base query must already end in a
				// WHERE clause. The full key entry goes into the SQL, while its Suffix() form
				// names the DataTable column.
				for (int i = 0; i < TableKey.Length; i++) {
					sql += " AND " + TableKey[i] + " " + new DataColumnChangeEventArgs(null, dt.Columns[TableKey[i].Suffix()], row[TableKey[i].Suffix()]).ToSqlString("=");
				}
				// SqlSelectTop limits the result to 2 rows, which is enough to tell a unique match
				// from a duplicate.
				dt = sql2.ReadDataTable(dataFacility.FacilitySql(StringEx.SqlSelectTop(sql, 2), strNameOrDirectory, sql2));
				if (dt.Rows.Count == 1) {
					dt_Patch(dt, Argument);
					// The values are copied by position, so the patched result must have the same
					// column order as row's table.
					row.ItemArray = dt.Rows[0].ItemArray;
					return true;
				}
			}}
			return false;
		}
		/// <summary>
		/// Looks up a row by key values and returns it only when the match is unique. The returned
		/// row holds just the key columns (plus a literal FacName column for placeholder tables),
		/// not the whole record.
		/// </summary>
		public virtual DataRow FindExistingItem(string strNameOrDirectory, object[] TableKeyValues, bool AllowPickList = false) {
			// Both a key count that differs from TableKey and an empty TableKey return null at
			// once, without the pick-list fallback.
			if (TableKeyValues.Length != TableKey.Length || TableKey.Length == 0) return null;
			using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
				// The whole table is read only so the key columns have types for ToSqlString.
				DataTable dt = sql.ReadDataTable(dataFacility.FacilitySql("SELECT * FROM \"" + TableName + "\"", strNameOrDirectory, sql), true);
				string Sql1 = null;
				string SqlRest = null;
				for (int i = 0; i < TableKey.Length; i++) {
					if (i == 0) {
						// For a table name containing "{0}", a literal '{1}' column named FacName
						// is selected as well; FacilitySql receives the statement with both
						// placeholders.
						if (TableName.Contains("{0}"))
							Sql1 += "SELECT TOP 2 '{1}' AS FacName, ";
						else
							Sql1 += "SELECT TOP 2 ";
						SqlRest += " FROM \"" + TableName + "\" WHERE ";
					}
					else {
						Sql1 += ", ";
						SqlRest += " AND ";
					}
					Sql1 += TableKey[i].Suffix();
					SqlRest += TableKey[i].Suffix() + " " + new DataColumnChangeEventArgs(null, dt.Columns[TableKey[i].Suffix()], TableKeyValues[i]).ToSqlString("=");
				}
				// Example: TableKey {"ParName"} with {"pH"} gives SELECT TOP 2 ParName FROM
				// "Parameter" WHERE ParName, followed by the rendered comparison.
				dt = sql.ReadDataTable(dataFacility.FacilitySql(Sql1 + SqlRest, strNameOrDirectory, sql));
				// Zero or two rows both count as not found, so a duplicate key is treated like a
				// missing one.
				if (dt.Rows.Count == 1) {
					return dt.Rows[0];
				}
			}}
			// The fallback pick list opens with no preselection and returns the full row the user
			// picks, or null.
			if (AllowPickList) { return GetSelectedItem(null, null); }
			return null;
		}
		public bool GoToEdit(params object[] TableKeyValues) { return GoToEdit(FacName, TableKeyValues); }
		/// <summary>
		/// Virtual, so a subclass can change how an edit is opened; the base simply opens the
		/// single-row editor.
		/// </summary>
		public virtual bool GoToEdit(string strNameOrDirectory, params object[] TableKeyValues) { return EditExistingItem(strNameOrDirectory, TableKeyValues); }
		/// <summary>
		/// Opens a connection for the overload below; it returns false when no connection opens or
		/// when the subclass does not implement a rename.
		/// </summary>
		public bool Rename(string strNameOrDirectory, string OldName, string NewName) {
			using (Sql SQL = new Sql()) { if (SQL != null && SQL.ConnectionOpen) {
				return Rename(SQL, strNameOrDirectory, OldName, NewName);
			}}
			return false;
		}
		public virtual bool Rename(Sql sql, string strNameOrDirectory, string OldName, string NewName) { return false; }
		/// <summary>
		/// Moves one row's sort value from FromIndex to ToIndex and shifts a block of values by one
		/// to close the gap. Every block is first moved above the current maximum, so no single
		/// UPDATE puts a value onto a slot another row still holds. The bound table is then
		/// reloaded.
		/// </summary>
		public void TypedSort_MoveRowEvent(object sender, TypedSort.MoveRowEventArgs e) {
			ZendeLiaGrid sender2 = (ZendeLiaGrid)sender;
			// Nothing happens unless the current row's Security value includes AddEdit.
			if (!((SecurityType)((DataRowView)sender2.ZendeLia_BindingSource.Current).Row["Security"]).ContainsFlag(SecurityType.AddEdit)) return;
			int FromIndex = ((TypedSort)(sender2[e.FromRow, e.ColumnName])).Value;
			int ToIndex = ((TypedSort)(sender2[e.ToRow, e.ColumnName])).Value;
			using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
				// IndexMax is the highest stored value; IndexMax + 1 parks the moving row and
				// values from IndexMax + 2 upward serve as scratch space.
				int IndexMax = sql.ReadInt(dataFacility.FacilitySql("SELECT CAST(MAX(" + e.ColumnName + ") AS INTEGER) FROM \"" + TableName + "\"", FacName, sql));
				// The moving row is parked first, which frees FromIndex for the shift.
				sql.Execute(dataFacility.FacilitySql("UPDATE \"" + TableName + "\" SET " + e.ColumnName + " = " + (IndexMax + 1).ToString() + " WHERE " + e.ColumnName + " = " + FromIndex.ToString(), FacName, sql));
				// Moving up (From > To) shifts the values from ToIndex up to range by +1.
				if (FromIndex > ToIndex) {
					// range is the first value from ToIndex upward whose successor is missing in
					// [To, From]. Example: values 1 to 5, moving 5 to 2: 5 is parked at 6, the
					// values in [2,5] are 2, 3 and 4, and range is 4.
					int range = sql.ReadInt(dataFacility.FacilitySql("SELECT TOP 1 CAST(" + e.ColumnName + " AS INTEGER) FROM \"" + TableName + "\" WHERE " +
									e.ColumnName + " >= " + ToIndex.ToString() + " AND " + e.ColumnName + " <= " + FromIndex.ToString() + " AND " +
									e.ColumnName + "+1 NOT IN (SELECT " + e.ColumnName + " FROM \"" + TableName + "\" " +
									"WHERE " + e.ColumnName + " >= " + ToIndex.ToString() + " AND " + e.ColumnName + " <= " + FromIndex.ToString() + ") " +
									"ORDER BY " + e.ColumnName, FacName, sql));
					// Continuing the example, offset = 5 + 2 - 2 = 5, so 2, 3 and 4 become 7, 8
					// and 9; subtracting offset - 1 = 4 then gives 3, 4 and 5.
					int offset = IndexMax + 2 - ToIndex;
					sql.Execute(dataFacility.FacilitySql("UPDATE \"" + TableName + "\" SET " + e.ColumnName + " = " +
							e.ColumnName + "+" + offset.ToString() + " WHERE " +
							e.ColumnName + " >= " + ToIndex.ToString() + " AND " + e.ColumnName + " <= " + range.ToString(), FacName, sql));
					// Any value at or above IndexMax + 2 has just been moved up by this branch, so
					// this lowers only the shifted block.
					sql.Execute(dataFacility.FacilitySql("UPDATE \"" + TableName + "\" SET " + e.ColumnName + " = " +
							e.ColumnName + "-" + (offset - 1).ToString() + " WHERE " +
							e.ColumnName + " >= " + (IndexMax + 2).ToString(), FacName, sql));
				}
				else {
					// Moving down: range is the highest value in [From, To] whose predecessor is
					// missing, which is the start of the block ending near ToIndex. Example:
					// values 1 to 5, moving 2 to 4: 2 is parked at 6, the values 3 and 4 remain,
					// and range is 3.
					int range = sql.ReadInt(dataFacility.FacilitySql("SELECT TOP 1 CAST(" + e.ColumnName + " AS INTEGER) FROM \"" + TableName + "\" WHERE " +
									e.ColumnName + " >= " + FromIndex.ToString() + " AND " + e.ColumnName + " <= " + ToIndex.ToString() + " AND " +
									e.ColumnName + "-1 NOT IN (SELECT " + e.ColumnName + " FROM \"" + TableName + "\" " +
									"WHERE " + e.ColumnName + " >= " + FromIndex.ToString() + " AND " + e.ColumnName + " <= " + ToIndex.ToString() + ") " +
									"ORDER BY " + e.ColumnName + " DESC", FacName, sql));
					// Continuing the example, offset = 5 + 2 - 3 = 4, so 3 and 4 become 7 and 8;
					// subtracting offset + 1 = 5 then gives 2 and 3.
					int offset = IndexMax + 2 - range;
					sql.Execute(dataFacility.FacilitySql("UPDATE \"" + TableName + "\" SET " + e.ColumnName + " = " +
							e.ColumnName + "+" + (offset).ToString() + " WHERE " +
							e.ColumnName + " >= " + range.ToString() + " AND " + e.ColumnName + " <= " + ToIndex.ToString(), FacName, sql));
					sql.Execute(dataFacility.FacilitySql("UPDATE \"" + TableName + "\" SET " + e.ColumnName + " = " +
							e.ColumnName + "-" + (offset + 1).ToString() + " WHERE " +
							e.ColumnName + " >= " + (IndexMax + 2).ToString(), FacName, sql));
				}
				// The parked row takes ToIndex; in the examples, 6 becomes 2 and 4 respectively.
				sql.Execute(dataFacility.FacilitySql("UPDATE \"" + TableName + "\" SET " + e.ColumnName + " = " + ToIndex.ToString() + " WHERE " + e.ColumnName + " = " + (IndexMax + 1).ToString(), FacName, sql));
			} }
			// The whole table is reloaded and merged into the bound table while binding is
			// suspended, so the grid shows the new order.
			DataTable dt = FetchPatchedData();
			sender2.ZendeLia_BindingSource.SuspendBinding();
			((DataTable)sender2.ZendeLia_BindingSource.DataSource).Clear();
			((DataTable)sender2.ZendeLia_BindingSource.DataSource).Merge(dt);
			sender2.ZendeLia_BindingSource.ResumeBinding();
		}
		/// <summary>
		/// Shows a pick list in which one row can be picked and returns that row on OK, otherwise
		/// null. Passing key values preselects the matching row once the grid has finished loading.
		/// </summary>
		public DataRow GetSelectedItem(IWin32Window owner = null, params object[] TableKeyValues) {
			dlgPickList = new frmPickList();
			using (dlgPickList) {
				grid = dlgPickList.c1TrueDBGrid1;
				// The layout ID "Pkl" plus BaseName keeps the pick list's saved layout apart from
				// the main grid's.
				grid.ZendeLia_ID = "Pkl" + BaseName;
				dlgPickList.LoadLayout(grid.ZendeLia_ID);
				grid.Text = Text;
				grid.ZendeLia_AllowMultiSelect = true;
				grid.ZendeLia_SingleSelectWithinMulti = true;
				if (TableKeyValues != null) {
					try {
						DataTable EditFill = new DataTable();
						// Each key becomes a string column with unlimited length, and the values
						// fill a single row; a failure here only drops the preselection.
						foreach (string ts in TableKey) EditFill.Columns.Add(ts.Suffix()).MaxLength = int.MaxValue;
						EditFill.Rows.Add(TableKeyValues);
						grid.ZendeLia_AfterBusy += new EventHandler(grid_ZendeLia_AfterBusy);
						SelectionFill = EditFill;
					}
					catch { }
				}
				// InitGrid is deferred to the dialog's Load event so the grid is filled once the
				// form exists.
				dlgPickList.Load += delegate (object s, EventArgs e) { InitGrid(); };
				// Returns the current row only on OK with a valid position; closing the dialog any
				// other way returns null.
				if (PickList(owner) == DialogResult.OK && dlgPickList.c1TrueDBGrid1.ZendeLia_BindingSource.Position >= 0) {
					return ((DataRowView)dlgPickList.c1TrueDBGrid1.ZendeLia_BindingSource.Current).Row;
				}
				return null;
			}
		}
		/// <summary>
		/// Runs once after the first busy phase: it selects the staged keys, clears the stash and
		/// unsubscribes itself.
		/// </summary>
		private void grid_ZendeLia_AfterBusy(object sender, EventArgs e) {
			if (SelectionFill != null) { grid.SelectMultiple(SelectionFill); SelectionFill = null; }
			grid.ZendeLia_AfterBusy -= new EventHandler(grid_ZendeLia_AfterBusy);
		}
		/// <summary>
		/// Each element of TableKeyValuesArray is one row's key array, for example { new object[]
		/// {"A"}, new object[] {"B"} }. On OK the method returns the selected rows that are not
		/// marked unselectable; cancel or any exception returns an empty array.
		/// </summary>
		public DataRow[] GetSelectedItems(IWin32Window owner = null, params object[] TableKeyValuesArray) {
			dlgPickList = new frmPickList();
			using (dlgPickList) {
				grid = dlgPickList.c1TrueDBGrid1;
				grid.ZendeLia_ID = "Pkl" + BaseName;
				dlgPickList.LoadLayout(grid.ZendeLia_ID);
				grid.Text = Text;
				grid.ZendeLia_AllowMultiSelect = true;
				dlgPickList.Owner = (Form)owner;
				if (TableKeyValuesArray != null) {
					try {
						// This local shadows the field; it is handed over through
						// this.SelectionFill once filled.
						DataTable SelectionFill = new DataTable();
						foreach (string ts in TableKey) SelectionFill.Columns.Add(ts.Suffix()).MaxLength = int.MaxValue;
						// A key array with more values than there are key columns makes Rows.Add
						// throw, which cancels all preselection.
						foreach (object[] keys in TableKeyValuesArray) SelectionFill.Rows.Add(keys);
						grid.ZendeLia_AfterBusy += new EventHandler(grid_ZendeLia_AfterBusy);
						this.SelectionFill = SelectionFill;
					}
					catch { }
				}
				dlgPickList.Load += delegate (object s, EventArgs e) { InitGrid(); };
				try {
					if (PickList(owner) == DialogResult.OK) {
						List<DataRow> rows = new List<DataRow>();
						// ZendeLia_SelectedRows and ZendeLia_SelectedRowIDs are read as parallel
						// lists, so each row is found at the index of its ID.
						System.Collections.ArrayList sr = dlgPickList.c1TrueDBGrid1.ZendeLia_SelectedRows;
						System.Collections.ArrayList sri = dlgPickList.c1TrueDBGrid1.ZendeLia_SelectedRowIDs;
						// Rows whose first cell is flagged RowUnselectable are left out even
						// though they were selected.
						foreach (int i in sri) {
							if (!dlgPickList.c1TrueDBGrid1.CellProperties(0, i).RowUnselectable)
								rows.Add(((DataRowView)sr[sri.IndexOf(i)]).Row);
						}
						return rows.ToArray();
					}
					else return new DataRow[] { };
				}
				catch (Exception) {
					return new DataRow[] { };
				}
			}
		}
		/// <summary>
		/// Opens the pick list for browsing only; nothing is returned. InitGrid runs here before
		/// the dialog is shown rather than on Load.
		/// </summary>
		public void ShowItems(IWin32Window owner, bool baseLevel = false) {
			dlgPickList = new frmPickList();
			using (dlgPickList) {
				BaseLevel = baseLevel;
				grid = dlgPickList.c1TrueDBGrid1;
				grid.ZendeLia_ID = "Pkl" + BaseName;
				dlgPickList.LoadLayout(grid.ZendeLia_ID);
				// The title is built from the same resource key as Text.
				grid.Text = PrivateResources.GetString("data" + _Association + BaseName + "_Text");
				grid.ZendeLia_AllowMultiSelect = true;
				InitGrid();
				PickList(owner);
			}
		}
		/// <summary>
		/// Opens the pick list for association rows identified by AssocID, with adding rows
		/// disabled.
		/// </summary>
		public void ShowAssociations(IWin32Window owner, string AssocID) {
			// The association ID stays set after the dialog closes, so later Text and HelpKeyword
			// lookups on this instance include it.
			_Association = AssocID;
			dlgPickList = new frmPickList();
			using (dlgPickList) {
				grid = dlgPickList.c1TrueDBGrid1;
				grid.ZendeLia_ID = "Pkl" + _Association + BaseName;
				dlgPickList.LoadLayout(grid.ZendeLia_ID);
				grid.Text = Text;
				grid.ZendeLia_AllowMultiSelect = true;
				grid.ZendeLia_AllowAddRows = false;
				InitGrid();
				PickList(owner);
			}
		}
		/// <summary>
		/// Fetches one full, patched record by key. TableKeyValues needs at least as many values as
		/// TableKey, and the base query must already end in a WHERE clause for the appended " AND "
		/// conditions.
		/// </summary>
		public virtual DataRow GetExistingItem(string strNameOrDirectory, params object[] TableKeyValues) {
			DataTable dt = GetSchema();
			string sql = SqlSuper ?? sqlContent(Argument);
			for (int i = 0; i < TableKey.Length; i++) {
				// The unpatched schema from GetSchema provides the column types used to render
				// each key value.
				sql += " AND " + TableKey[i] + " " + new DataColumnChangeEventArgs(null, dt.Columns[TableKey[i].Suffix()], TableKeyValues[i]).ToSqlString("=");
			}
			using (Sql sql2 = new Sql()) { if (sql2 != null && sql2.ConnectionOpen) {
				dt = sql2.ReadDataTable(dataFacility.FacilitySql(StringEx.SqlSelectTop(sql, 2), strNameOrDirectory, sql2));
			}}
			// Only a single match is returned; zero rows or two rows give null.
			if (dt != null && dt.Rows.Count == 1) {
				foreach (DataColumn dc in dt.Columns) dc.ReadOnly = false;
				dt_Patch(dt, Argument);
				return dt.Rows[0];
			}
			return null;
		}
		/// <summary>
		/// Opens the single-row MultiEdit dialog for an existing record and returns true only when
		/// the user confirms.
		/// </summary>
		public virtual bool EditExistingItem(string strNameOrDirectory, object[] TableKeyValues) {
			// Throws when this instance already has a grid, because the editor needs its own grid.
			if (grid != null) throw new NotSupportedException("Instance already has a grid");
			Form dlg = new Form();
			// The grid is hosted on a form that is never shown; it exists only to give MultiEdit a
			// grid to work with.
			grid = new ZendeLiaGrid();
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			dlg.Controls.Add(grid);
			grid.Text = Text;
			grid.ZendeLia_AllowMultiSelect = false;
			grid.ZendeLia_AllowAddRows = false;
			grid.ZendeLia_AllowRemoveRows = false;
			grid.ZendeLia_ID = BaseName;
			((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
			// InitGrid(false) binds the schema without data, so the bound table holds only the
			// record merged in below.
			InitGrid(false);
			DataTable dt = (DataTable)grid.ZendeLia_BindingSource.DataSource;
			DataRow Row = GetExistingItem(strNameOrDirectory, TableKeyValues);
			if (Row != null) {
				// Merge copies the fetched record into the bound table, so the fetched table's
				// columns need to line up with the bound ones.
				dt.Merge(Row.Table);
				grid.SelectInitialRow();
				if (grid.ZendeLia_SelectedRows.Count == 1) {
					// MultiEdit runs only when exactly one row ended up selected; otherwise the
					// method falls through to false without showing an error.
					using (MultiEdit multiEdit = new MultiEdit(grid.ZendeLia_SelectedRows, MultiEdit.Mode.editMode, grid)) {
						if (multiEdit.ShowDialog(null, null) == DialogResult.OK) return true;
					}
				}
			}
			else ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_InvalidItem, Text));
			return false;
		}
		/// <summary>
		/// Same hidden-grid setup as EditExistingItem, but it starts from a blank row prepared by
		/// the two verification calls and opens MultiEdit in add mode.
		/// </summary>
		public virtual bool AddNewItem() {
			if (grid != null) throw new NotSupportedException("Instance already has a grid");
			Form dlg = new Form();
			grid = new ZendeLiaGrid();
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			dlg.Controls.Add(grid);
			grid.Text = Text;
			grid.ZendeLia_AllowMultiSelect = false;
			grid.ZendeLia_AllowAddRows = false;
			grid.ZendeLia_AllowRemoveRows = false;
			grid.ZendeLia_ID = BaseName;
			((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
			InitGrid(false);
			DataTable dt = (DataTable)grid.ZendeLia_BindingSource.DataSource;
			// The row comes from the bound table, so it gets that table's columns and the defaults
			// dt_Patch set there.
			DataRow Row = dt.NewRow();
			DataTableEx.MakeEmpty(Row);
			RowEventArgs e = new RowEventArgs(Row, false, true, false, false);
			grid_ZendeLia_VerifyDataRow(null, e);
			e = new RowEventArgs(Row, false, false, false, false);
			grid_ZendeLia_VerifyDataRow(null, e);
			if (Row != null) {
				dt.Rows.Add(Row);
				grid.SelectInitialRow();
				if (grid.ZendeLia_SelectedRows.Count == 1) {
					using (MultiEdit multiEdit = new MultiEdit(grid.ZendeLia_SelectedRows, MultiEdit.Mode.addMode, grid)) {
						if (multiEdit.ShowDialog(null, null) == DialogResult.OK) return true;
					}
				}
			}
			else ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_InvalidItem, Text));
			return false;
		}
		/// <summary>
		/// Adds an OK button to the navigator, wires the selection handlers, runs the init hooks,
		/// shows the dialog modally, then runs the uninit hooks in reverse order and returns the
		/// dialog result.
		/// </summary>
		public DialogResult PickList(IWin32Window owner) {
			ToolStripButton tsb = new ToolStripButton();
			tsb.Name = "btnOk";
			tsb.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			tsb.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
			tsb.ImageAlign = ContentAlignment.MiddleCenter;
			tsb.Text = "OK";
			tsb.Click += new EventHandler(dlgPickList.OK_Click);
			// When the navigator has the facility combo, the OK button is inserted just before the
			// navigator's last item; otherwise it is appended.
			if (dlgPickList.zendeLiaBindingNavigator1.Items.ContainsKey("cbFacName")) {
				dlgPickList.zendeLiaBindingNavigator1.Items.Insert((dlgPickList.zendeLiaBindingNavigator1.Items.Count - 1), tsb);
			}
			else {
				dlgPickList.zendeLiaBindingNavigator1.Items.Add(tsb);
			}
			dlgPickList.zendeLiaBindingNavigator1.Items["btnOk"].Alignment = ToolStripItemAlignment.Right;
			dlgPickList.zendeLiaBindingNavigator1.Items["btnOk"].Overflow = ToolStripItemOverflow.Never;
			// Association pick lists do not get the selection handlers, so their OK button is
			// never enabled or disabled by selection changes.
			if (!Association) {
				dlgPickList.c1TrueDBGrid1.SelectionChanged += new EventHandler<SelectionEventArgs>(c1TrueDBGrid1_SelectionChanged);
				dlgPickList.c1TrueDBGrid1.RowColChange += new RowColChangeEventHandler(c1TrueDBGrid1_RowColChange);
			}
			// The subclass hook runs before OnPickListInit, and OnPickListUninit runs before
			// PickList_UninitGrid.
			PickList_InitGrid();
			if (OnPickListInit != null) { OnPickListInit(this, new EventArgs()); }
			DialogResult x = dlgPickList.ShowDialog(owner, null);
			if (OnPickListUninit != null) { OnPickListUninit(this, new EventArgs()); }
			PickList_UninitGrid();
			return x;
		}
		private void c1TrueDBGrid1_SelectionChanged(object sender, SelectionEventArgs e) { PickList_CurrentSelectionChanged(); }
		private void c1TrueDBGrid1_RowColChange(object sender, RowColChangeEventArgs e) { PickList_CurrentSelectionChanged(); }
		/// <summary>
		/// Enables OK only when the selection contains something that can be picked. In
		/// single-select mode this means a current selection (ID of 0 or more) whose first listed
		/// row is selectable; in multi-select mode it means at least one selected row that is
		/// selectable.
		/// </summary>
		public virtual void PickList_CurrentSelectionChanged() {
			// The button is looked up by its name "btnOk", so these checks do nothing for a dialog
			// that has no OK button.
			if (dlgPickList.c1TrueDBGrid1.ZendeLia_SingleSelectWithinMulti && dlgPickList.zendeLiaBindingNavigator1.Items.ContainsKey("btnOk")) {
				int i = dlgPickList.c1TrueDBGrid1.ZendeLia_SingleCurrentSelectedRowID;
				dlgPickList.zendeLiaBindingNavigator1.Items["btnOk"].Enabled = (i >= 0) && !dlgPickList.c1TrueDBGrid1.CellProperties(0, (int)dlgPickList.c1TrueDBGrid1.ZendeLia_SelectedRowIDs[0]).RowUnselectable;
			}
			else if (dlgPickList.c1TrueDBGrid1.ZendeLia_AllowMultiSelect && dlgPickList.zendeLiaBindingNavigator1.Items.ContainsKey("btnOk")) {
				// b stays false when nothing is selected or every selected row is unselectable,
				// which disables OK.
				bool b = false;
				foreach (int i in dlgPickList.c1TrueDBGrid1.ZendeLia_SelectedRowIDs) {
					if (!dlgPickList.c1TrueDBGrid1.CellProperties(0, i).RowUnselectable) {
						b = true;
						break;
					}
				}
				dlgPickList.zendeLiaBindingNavigator1.Items["btnOk"].Enabled = b;
			}
		}
		public virtual void PickList_InitGrid() { }
		public virtual void PickList_UninitGrid() { }

		/// <summary>
		/// Returns a DataSet named BaseName with one table of the same name. It holds a copy of the
		/// bound table when there is one and an empty table otherwise; copying keeps the renaming
		/// away from the grid's table.
		/// </summary>
		public virtual DataSet PrintGetDataSet(object properties) {
			DataSet ds = new DataSet(BaseName);
			if (grid != null && grid.ZendeLia_BindingSource.DataSource is DataTable) {
				// Copy duplicates schema and rows, so report code can change the result without
				// touching the grid.
				DataTable dt = ((DataTable)grid.ZendeLia_BindingSource.DataSource).Copy();
				dt.TableName = BaseName;
				ds.Tables.Add(dt);
			}
			else {
				ds.Tables.Add(new DataTable(BaseName));
			}
			return ds;
		}
		/// <summary>
		/// Builds the report variables with case-insensitive keys. Entries from a properties
		/// dictionary go in first and win over the defaults added after them. A non-dictionary
		/// properties value is ignored.
		/// </summary>
		public virtual Dictionary<string, object> PrintGetVariables(object properties) {
			Dictionary<string, object> dic = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			// Because the comparer ignores case, two input keys that differ only in case make Add
			// throw.
			if (properties is Dictionary<string, object>) {
				foreach (KeyValuePair<string, object> s in (Dictionary<string, object>)properties) {
					dic.Add(s.Key, s.Value);
				}
			}
			// An empty MasterTable makes Print fall back to a plain data binding.
			if (!dic.ContainsKey("MasterTable")) dic.Add("MasterTable", String.Empty);
			if (!dic.ContainsKey("BaseName")) dic.Add("BaseName", BaseName + String.Empty);
			if (!dic.ContainsKey("FacName")) dic.Add("FacName", FacName + String.Empty);
			if (!dic.ContainsKey("Text")) dic.Add("Text", Text + String.Empty);
			if (!dic.ContainsKey("AdditionalText")) dic.Add("AdditionalText", AdditionalText + String.Empty);
			if (!dic.ContainsKey("PickListText")) dic.Add("PickListText", PickListText + String.Empty);
			// Date and Time are stored as strings in the current culture's format, not as date
			// values.
			if (!dic.ContainsKey("Date")) dic.Add("Date", DateTime.Today.ToString());
			if (!dic.ContainsKey("Time")) dic.Add("Time", DateTime.Now.TimeOfDay.ToString());
			return dic;
		}
		/// <summary>
		/// This overload passes no report name, so the base implementation returns at its first
		/// check.
		/// </summary>
		public void Print() {
			Print(null, null, "", null, null, false, false, false, false, out bool PrintedToPaper);
		}
		public void Print(string strNameOrDirectory, string reportName, string requestedPrinter, out bool PrintedToPaper) {
			Print(strNameOrDirectory, reportName, requestedPrinter, null, null, false, false, false, false, out PrintedToPaper);
		}
		public void Print(string strNameOrDirectory, string reportName, string requestedPrinter, bool editing, out bool PrintedToPaper) {
			Print(strNameOrDirectory, reportName, requestedPrinter, null, null, editing, false, false, false, out PrintedToPaper);
		}
		public void Print(string strNameOrDirectory, string reportName, string requestedPrinter, bool editing, bool forceStockTemplate, out bool PrintedToPaper) {
			Print(strNameOrDirectory, reportName, requestedPrinter, null, null, editing, forceStockTemplate, false, false, out PrintedToPaper);
		}
		public void Print(string strNameOrDirectory, string reportName, string requestedPrinter, bool editing, bool forceStockTemplate, bool isLabel, out bool PrintedToPaper) {
			Print(strNameOrDirectory, reportName, requestedPrinter, null, null, editing, forceStockTemplate, isLabel, false, out PrintedToPaper);
		}
		public void Print(string strNameOrDirectory, string reportName, string requestedPrinter, object properties, bool editing, bool forceStockTemplate, bool isLabel, out bool PrintedToPaper) {
			Print(strNameOrDirectory, reportName, requestedPrinter, properties, null, editing, forceStockTemplate, isLabel, false, out PrintedToPaper);
		}
		public void Print(string strNameOrDirectory, string reportName, string requestedPrinter, bool editing, bool forceStockTemplate, bool isLabel, bool dataFromDLL, out bool PrintedToPaper) {
			Print(strNameOrDirectory, reportName, requestedPrinter, null, null, editing, forceStockTemplate, isLabel, dataFromDLL, out PrintedToPaper);
		}
        /// <summary>
        /// Resolves a template, writes it to a temp file, and runs it through List &amp; Label in
        /// design mode or print preview. It then offers to save a copy to disk when Ctrl was held
        /// and to save the template to the database when the file changed. PrintedToPaper is true
        /// only when a non-design run printed to a printer.
        /// </summary>
        public virtual void Print(string strNameOrDirectory, string reportName, string requestedPrinter, object properties, string template, bool editing, bool forceStockTemplate, bool isLabel, bool dataFromDLL, out bool PrintedToPaper) {
            PrintedToPaper = _printedToPaper = false;
            // Nothing happens without a report name; PrintedToPaper has already been set to false.
            if (String.IsNullOrEmpty(reportName)) return;
            // A missing facility defaults to FacName; it is not used again in this method.
            if (String.IsNullOrEmpty(strNameOrDirectory)) { strNameOrDirectory = FacName; }
            // in debug mode, holding Shift forces editing even if editing isn't requested
            bool debugForceShift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;   // shift key is held
            bool saveTemplate = (Control.ModifierKeys & Keys.Control) == Keys.Control;  // ctrl key is held
            // & binds tighter than |, so this is (ModeDebug & Shift held) | editing: Shift forces
            // design mode only in debug mode, and an explicit editing request always stands.
            editing = userVars.ModeDebug & debugForceShift | editing;
            // A forced stock template comes from the resources by report name. If that resource is
            // empty, the database lookup below still runs.
            if (forceStockTemplate) {
                template = SharedResources.Properties.Resources.ResourceManager.GetString(reportName);
            }
            // The database is consulted only for what is still missing: properties, template, or
            // both.
            if (properties == null || String.IsNullOrEmpty(template)) {
                using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
                    // Stored properties are read from the Properties column of the CustomTemplates
                    // row whose TemplateName matches the report name.
                    if (properties == null) {
                        string sqlProps = @"SELECT Properties FROM CustomTemplates WHERE TemplateName = @name";
                        properties = sql.DeserializeObject(sqlProps, new SqlParams("@name", reportName, SqlDbType.VarChar));
                    }
                    if (String.IsNullOrEmpty(template)) {
                        string sqlData = @"SELECT TemplateData FROM CustomTemplates WHERE TemplateName = @name";
                        template = sql.ReadString(sqlData, new SqlParams("@name", reportName, SqlDbType.VarChar));
                    }
                    // The fallback order is: CustomTemplates.TemplateData, then the resource named
                    // after the report, then the blank label or list template.
                    if (String.IsNullOrEmpty(template)) {
                        template = SharedResources.Properties.Resources.ResourceManager.GetString(reportName);
                        if (String.IsNullOrEmpty(template)) {
                            if (isLabel) { template = SharedResources.Properties.Resources.blank_lbl; }
                            else { template = SharedResources.Properties.Resources.blank_lst; }
                        }
                    }
                } }
            }
            if (!String.IsNullOrEmpty(template)) {
                Cursor.Current = Cursors.WaitCursor;
                Form owner = grid == null ? null : grid.FindForm();
                // Example: report "Invoice" as a list uses Invoice.lst in the temp folder; any
                // existing file of that name is overwritten below.
                string FileName = Path.Combine(Path.GetTempPath(), reportName + (isLabel ? ".lbl" : ".lst"));
                bool templateEdited = false;
                try {
                    // The owner form is disabled for the whole run and re-enabled in the finally
                    // block, even after an early return.
                    if (owner != null) owner.Enabled = false;
                    PrintVariables = PrintGetVariables(properties);
                    // A return inside the try still runs the finally block, which re-enables the
                    // owner and cleans up the temp files.
                    if (PrintVariables == null) return;
                    DataSet ds = null;
                    if (dataFromDLL) {
                        // This exception is caught below and reported through ErrorHandler, since
                        // it is not one of the silenced types.
                        throw new NotImplementedException("baseData::Print()::dataFromDLL is not implemented in Operator10");
                    }
                    // A grid that supplies its own PrintDataSet with at least one table takes
                    // priority over PrintGetDataSet.
                    ds = (grid != null && grid.PrintDataSet != null && grid.PrintDataSet.Tables.Count > 0) ? grid.PrintDataSet : PrintGetDataSet(properties);
                    if (ds == null) {
                        if (owner != null) owner.Enabled = true;
                        return;
                    }
                    // The template must be on disk because both Design and Print take a file name,
                    // and the designer saves its edits to that file.
                    using (StreamWriter sw = new StreamWriter(FileName, false)) {
                        sw.Write(template);
                    }
                    using (ZendeLiaListLabel LL = new ZendeLiaListLabel()) {
                        LL.Core.LlSetOptionString(LlOptionString.LibraryHelpFile, "Operator10.chm");
                        LL.AutoDefineNewPage += new AutoDefineNewPageHandler(LL_AutoDefineNewPage);
                        LL.DrawPage += new DrawPageHandler(LL_DrawPage);
                        // A MasterTable variable naming a table that exists in the DataSet
                        // switches to master mode, which makes that table's fields available as
                        // variables; otherwise the whole DataSet is bound.
                        if (PrintVariables.ContainsKey("MasterTable") &&
                                PrintVariables["MasterTable"] is string &&
                                !String.IsNullOrEmpty((string)PrintVariables["MasterTable"]) &&
                                ds.Tables.Contains((string)PrintVariables["MasterTable"])) {
                            LL.AutoMasterMode = LlAutoMasterMode.AsVariables;
                            LL.SetDataBinding(ds, (string)PrintVariables["MasterTable"]);
                        }
                        else {
                            LL.SetDataBinding(ds);
                        }
                        Cursor.Current = Cursors.Default;
                        // In debug mode a DebugPath registry value under the application key turns
                        // on a print.log in that folder; registry errors are ignored.
                        if (userVars.ModeDebug) {
                            string PrintDBGLOGPath = "";
                            try {
                                string registry = string.Format(@"Software\ZendeLiaSoftware\{0}\Main", ZendeLiaLicense.AppSplit("Operator10"));
                                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registry)) {
                                    if (key != null) {
                                        object read = key.GetValue("DebugPath", null);
                                        if (read is string) PrintDBGLOGPath = (string)read;
                                    }
                                }
                            }
                            catch { }
                            if (!String.IsNullOrEmpty(PrintDBGLOGPath)) LL.DebugLogFilePath = Path.Combine(PrintDBGLOGPath, "print.log");
                        }
                        string projectName = "Operator10® Report Designer";
                        // Design mode edits the temp file in place; print mode previews with
                        // export enabled and then picks up the printer flag LL_DrawPage recorded.
                        if (editing) {
                            LL.Design(null, (owner == null) ? IntPtr.Zero : owner.Handle, projectName, isLabel ? LlProject.Label : LlProject.List, FileName, false);
                        }
                        else {
                            LL.Print(null, isLabel ? LlProject.Label : LlProject.List, FileName, false, LlPrintMode.Preview | LlPrintMode.Export, LlBoxType.StandardAbort, (owner == null) ? IntPtr.Zero : owner.Handle, projectName, true, "");
                            PrintedToPaper = _printedToPaper;
                        }
                    }
                }
                catch (Exception ex) {
                    // User cancellation, licence violations and EntryPointNotFoundException end
                    // silently; any other error is shown with the temp file path written with
                    // forward slashes.
                    if (!(ex is LL_User_Aborted_Exception) && !(ex is LL_LicenseViolation_Exception) && !(ex is EntryPointNotFoundException))
                        ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_Print, FileName.Replace('\\', '/')), ex);
                }
                finally {
                    if (owner != null) {
                        owner.Enabled = true;
                        owner.BringToFront();
                        owner.Focus();
                    }
                    // The temp file is compared with the template text; any difference counts as
                    // an edit and replaces template for the database prompt below.
                    if (File.Exists(FileName)) {
                        using (StreamReader sr = new StreamReader(FileName)) {
                            string UpdatedTemplate = sr.ReadToEnd();
                            if (!UpdatedTemplate.Equals(template)) {
                                template = UpdatedTemplate;
                                templateEdited = true;
                            }
                        }
                        // Holding Ctrl at the start offers to copy the template to a chosen
                        // folder, overwriting a file of the same name there.
                        if (saveTemplate) {
                            string message = String.Format("Save a copy of this template to disk as a {0} file?", isLabel ? "LBL" : "LST");
                            if (ZendeLiaMessageBox.Show(owner, message, "Save Template as a File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                using (new CenterWinDialog(owner)) {
                                    using (FolderBrowserDialog fbd = new FolderBrowserDialog()) {
                                        fbd.SelectedPath = @"C:\";
                                        fbd.ShowNewFolderButton = true;
                                        if (fbd.ShowDialog() == DialogResult.OK) {
                                            File.Copy(FileName, Path.Combine(fbd.SelectedPath, reportName + (isLabel ? ".lbl" : ".lst")), true);
                                        }
                                    }
                                }
                            }
                        }
                        // The template and its companion files (.lsp, .lsv and the ~ backup) are
                        // removed; File.Delete does not throw for a file that is absent.
                        File.Delete(FileName);
                        File.Delete(Path.ChangeExtension(FileName, ".lsp"));
                        File.Delete(Path.ChangeExtension(FileName, ".lsv"));
                        File.Delete(Path.ChangeExtension(FileName, isLabel ? ".~lbl" : ".~lst"));
                    }
                    Cursor.Current = Cursors.Default;
                }
                // The database prompt appears only after the finally block has restored the owner
                // form and deleted the temp files.
                if (templateEdited) {
                    string message = "Would you like to save this template into the database?\n\nNote:  this will supersede the stock/default template until deleted.";
                    if (ZendeLiaMessageBox.Show(owner, message, "Save Template to Database?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes &&
                            template.Contains("[Object]")) { // don't save to the DB if the [Object] is missing
                        using (Sql sql = new Sql()) { if (sql != null && sql.ConnectionOpen) {
                            string sqlCmd;
                            // An existing row for the report is updated; otherwise a new one is
                            // inserted. Only TemplateData is written, never Properties.
                            if (sql.ReadObject(@"SELECT 1 FROM CustomTemplates WHERE  TemplateName = @name", new SqlParams("@name", reportName, SqlDbType.VarChar)) != null) {
                                sqlCmd = @"UPDATE CustomTemplates SET TemplateData = @data WHERE TemplateName = @name";
                            }
                            else {
                                sqlCmd = @"INSERT INTO CustomTemplates (TemplateName, TemplateData) VALUES (@name, @data)";
                            }
                            SqlParams par = new SqlParams(new ZendeLiaSqlParam("@data", template, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@name", reportName, SqlDbType.VarChar, false));
                            sql.Execute(sqlCmd, par);
                        }}
                    }
                }
            }
        }
		/// <summary>
		/// Sets or overwrites a report variable. It returns false, storing nothing, before the
		/// first Print has built PrintVariables. A value stored between runs is lost when the next
		/// Print rebuilds the dictionary.
		/// </summary>
		public bool AddPrintVariable(string str, object obj) {
			bool ret = true;
			if (PrintVariables != null) {
				if (PrintVariables.ContainsKey(str))
					PrintVariables[str] = obj;
				else
					PrintVariables.Add(str, obj);
			}
			else
				ret = false;
			return ret;
		}

		/// <summary>
		/// List &amp; Label raises this when a page is defined. The designer gets every variable
		/// with its own name as the value, so the names can be placed. A real run gets the actual
		/// values.
		/// </summary>
		private void LL_AutoDefineNewPage(object sender, AutoDefineNewPageEventArgs e) {
			ZendeLiaListLabel LL = (ZendeLiaListLabel)sender;
			// Design mode registers names only, so the designer does not depend on the real data
			// values.
			if (e.IsDesignMode) {
				foreach (string s in PrintVariables.Keys)
					LL.Variables.Add(s, s);
			}
			else
				LL.Variables.AddFromDictionary(PrintVariables);
		}
		/// <summary>
		/// Runs on each printed page and records whether the chosen export target is the printer;
		/// the value from the last page drawn is the one Print reports.
		/// </summary>
		private void LL_DrawPage(object sender, DrawPageEventArgs e) {
			ZendeLiaListLabel LL = (ZendeLiaListLabel)sender;
			if (LL.Core.IsPrinting) {
				// An export target of "PRN" counts as paper; a preview or any other export leaves
				// the flag false.
				string p = LL.Core.LlPrintGetOptionString(LlPrintOptionString.Export);
				_printedToPaper = !String.IsNullOrEmpty(p) && p.Equals("PRN");
			}
		}
	}
}
