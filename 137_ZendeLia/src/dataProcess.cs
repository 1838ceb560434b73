/*
 * Defines the grid and data handling for a facility's process table, where each row is a process
 * with its effluent-flow link, six accumulation locations and the current user's ProcessSetup
 * permission. sqlContent builds the query the base class loads, and the dt_ handlers write each
 * cell change or row delete straight back to the database. The grid_ handlers lock every column,
 * so adding and editing go through the frmProcessSetup dialog. They also lock rows the user may
 * not view and enable New and Delete from security. GetProcessNameAndEfFlow is a standalone lookup
 * that maps a location to its process name and effluent flow.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	public class dataProcess : dataBaseClass
	{
		public const string Name = "Process";

		public override string BaseName {
			get { return Name; }
		}
		public override string TableName {
			get { return "{0}" + Name; }
		}
		public override string[] TableKey {
			get { return new string[] { "ProcessName" }; }
		}
		public override string PseudoIncrement {
			get { return "Sort"; }
		}

		/// <summary>
		/// Backs AllowFacChange; starts true and is only changed through the property setter.
		/// </summary>
		private bool _allowFacChange = true;
		public override bool AllowFacChange {
			get { return _allowFacChange; }
			set { _allowFacChange = value; }
		}

		public dataProcess(string strFacName) { FacName = strFacName; }
		/// <summary>
		/// Grid-bound constructor: wires the grid, uses Name as the grid ID when ID is null or
		/// empty, copies the display text and then calls InitGrid, so grid must not be null.
		/// </summary>
		public dataProcess(string strFacName, ZendeLiaGrid theGrid, string ID) {
			FacName = strFacName;
			grid = theGrid;
			grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
			grid.Text = Text;
			InitGrid();
		}

		/// <summary>
		/// The {0} and {1} placeholders are filled by dataFacility.FacilitySql with this object's
		/// FacName. The inner join on UserSecurity limits rows to the licensed user, and
		/// ProcessSetup &amp; 1 = 1 keeps only processes where the low permission bit is set.
		/// ProcessSetup is exposed as the Security column that the grid and permission checks read.
		/// </summary>
		public override string sqlContent(object o) {
			// This table contains no blobs
			string str = "SELECT CAST(Sort AS INTEGER) AS Sort, '{1}' AS FacName, ProcessName, CAST(ProcessType AS INTEGER) AS ProcessType, EfFlow, \"Percent\", AccLocName1, AccLocName2, AccLocName3, AccLocName4, AccLocName5, AccLocName6, CAST(AccLab1 AS BIT) AS AccLab1, CAST(AccLab2 AS BIT) AS AccLab2, CAST(AccLab3 AS BIT) AS AccLab3, CAST(AccLab4 AS BIT) AS AccLab4, CAST(AccLab5 AS BIT) AS AccLab5, CAST(AccLab6 AS BIT) AS AccLab6, CAST(AccFlow1 AS INTEGER) AS AccFlow1, CAST(AccFlow2 AS INTEGER) AS AccFlow2, CAST(AccFlow3 AS INTEGER) AS AccFlow3, CAST(AccFlow4 AS INTEGER) AS AccFlow4, CAST(AccFlow5 AS INTEGER) AS AccFlow5, CAST(AccFlow6 AS INTEGER) AS AccFlow6, ProcessSetup AS \"Security\" FROM \"{0}Process\" INNER JOIN \"UserSecurity\" ON FacDir = '{0}' WHERE ProcessName IS NOT NULL AND UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' AND ProcessSetup & 1 = 1";
			return dataFacility.FacilitySql(str, FacName);
		}
		/// <summary>
		/// Resolves LocToFind in two steps. It first treats it as a ProcessName and reads that
		/// process's EfFlow. If that finds nothing, it treats it as an EfFlow and reads the owning
		/// ProcessName. Example: if process "Clarifier" has EfFlow "Effluent", then "Clarifier"
		/// gives ("Clarifier", "Effluent") and "Effluent" also gives ("Clarifier", "Effluent").
		/// </summary>
		public static void GetProcessNameAndEfFlow(string FacDir, string LocToFind, out string ProcessLoc, out string EfFlow) {
			// Defaults hold when FacDir or LocToFind is empty or no connection opens: ProcessLoc
			// echoes the input and EfFlow is empty.
			ProcessLoc = LocToFind;
			EfFlow = "";
			if (!string.IsNullOrEmpty(FacDir) && !string.IsNullOrEmpty(LocToFind)) {
				using (Sql SqlObj = new Sql())
					if (SqlObj != null && SqlObj.ConnectionOpen) {
						// find process with specified location as EfFlow
						string str = dataFacility.FacilitySql("SELECT EfFlow FROM \"{0}Process\" WHERE ProcessName = @locName", FacDir);
						string EfLoc = SqlObj.ReadString(str, new SqlParams("@locName", LocToFind, SqlDbType.VarChar));
						if (string.IsNullOrEmpty(EfLoc)) {
							// find process with specified location as ProcessName
							str = dataFacility.FacilitySql("SELECT ProcessName FROM \"{0}Process\" WHERE EfFlow = @locName", FacDir);
							EfLoc = SqlObj.ReadString(str, new SqlParams("@locName", LocToFind, SqlDbType.VarChar));
							if (!string.IsNullOrEmpty(EfLoc)) {
								// found process with efflow
								ProcessLoc = EfLoc;
								EfFlow = LocToFind;
							}
							else {
								// not found, no funny business
								EfFlow = EfLoc;
							}
						}
						else {
							// found process with name
							EfFlow = EfLoc;
						}
					}
			}
		}

		public override void dt_Patch(DataTable dt, object o) {
			// Sort comes back from the query as a computed CAST column, so it is unlocked here to
			// let the base class assign the pseudo-increment value. The guard skips tables with no
			// columns.
			if (dt.Columns.Count > 0)
				dt.Columns["Sort"].ReadOnly = false;
		}
		/// <summary>
		/// Writes each committed cell change through UpdateItem, then accepts or rolls back the row
		/// so the table matches the database. Detached rows are new rows not yet added, so they are
		/// saved later through VerifyDataRow instead.
		/// </summary>
		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
			if (e.IsRejectChanging())
				return;

			if (e.Row.RowState != DataRowState.Detached) {
				if (UpdateItem(e))
					e.Row.AcceptChanges();
				else
					e.Row.RejectChanges();
			}
		}
		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e) {
			if (e.Row.RowState != DataRowState.Detached) {
				using (Sql SqlObj = new Sql())
					if (SqlObj != null && SqlObj.ConnectionOpen) {
						string ProcessName = e.Row["ProcessName"] as string;
						// FacName holds the facility directory here because sqlContent fills it
						// with FacilitySql's {1} value.
						string FacDir = e.Row["FacName"] as string;
						SqlParams SqlProcessName = new SqlParams("@procName", ProcessName, SqlDbType.VarChar);
						string str = dataFacility.FacilitySql("DELETE FROM {0}" + Name + " WHERE ProcessName = @procName", FacDir, SqlObj);
						if (SqlObj.Execute(str, SqlProcessName)) {
							SqlObj.Execute(dataFacility.FacilitySql("DELETE FROM {0}Section WHERE ProcessName = @procName", FacDir, SqlObj), SqlProcessName);
						}
						else
							ErrorHandler.Show(Resources.err_Database);
					}
			}
		}

		public override void grid_InitialLayout() {
			// Gives the grid a help keyword named after the class, e.g. "dataProcess.htm".
			if (grid.FindForm() is ZendeLiaForm)
				(grid.FindForm() as ZendeLiaForm).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
			if (grid.Columns.Count > 0) {
				grid.ZendeLia_ID = Name;
				// lock everything down
				foreach (C1DisplayColumn c in grid.Splits[0].DisplayColumns)
					c.Locked = true;
				grid.SetValues("AccFlow1", typeof(ProcessDefs.AccFlowType));
				grid.SetValues("AccFlow2", typeof(ProcessDefs.AccFlowType));
				grid.SetValues("AccFlow3", typeof(ProcessDefs.AccFlowType));
				grid.SetValues("AccFlow4", typeof(ProcessDefs.AccFlowType));
				grid.SetValues("AccFlow5", typeof(ProcessDefs.AccFlowType));
				grid.SetValues("AccFlow6", typeof(ProcessDefs.AccFlowType));
				grid.SetValues("Security", typeof(SecurityType));
				// The ProcessType column's value list depends on the licensed application type.
				// For any other type, ProcessType keeps its raw integer values.
				switch (ZendeLiaLicense.AppSplit(false)) {
					case dataFacility.FacilityType.WasteWater:
						grid.SetValues("ProcessType", typeof(ProcessDefs.ProcessTypeWastewater));
						break;
					case dataFacility.FacilityType.Water:
						grid.SetValues("ProcessType", typeof(ProcessDefs.ProcessTypeWater));
						break;
					case dataFacility.FacilityType.PreTreatment:
						grid.SetValues("ProcessType", typeof(ProcessDefs.ProcessTypePretreatment));
						break;
				}
				grid.SetColumnProperties();
				grid.AliasColumnHeaders();
				grid.LoadLayout();

				// Double click is detached from the pick list so it does not also fire
				// grid_ZendeLia_MouseDoubleClick here.
				if (dlgPickList != null) {
					dlgPickList.c1TrueDBGrid1.MouseDoubleClick -= dlgPickList.c1TrueDBGrid1_MouseDoubleClick;
				}
			}
		}
		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e) {
			// Rows without at least view permission for ProcessSetup are fully locked.
			if (!dataUserSecurity.HasPermissionFromGrid((sender as C1TrueDBGrid).DataRow(e.Row), SecurityType.ViewOnly, SecuritySection.ProcessSetup)) {
				e.RowLocked = true;
				e.Locked = true;
				e.TextLocked = true;
			}
		}
		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e) {
			// A grid request opens frmProcessSetup. Add mode uses this object's FacName, because a
			// pending append row has no stored facility yet. Edit and properties modes read the
			// facility and ProcessName from the single selected row. The grid is refreshed after
			// the dialog closes, and Response is set false.
			if (sender is ZendeLiaGrid) {
				// open properties based on mode
				DataRowView dr = grid.ZendeLia_SelectedRows.Count == 1 ? (DataRowView)grid.ZendeLia_SelectedRows[0] : null;
				// If we are in append, we cant use from the passed data row, because it
				// is pending
				string FacDir = (dr == null ? "" : dr["FacName"] as string);
				using (frmProcessSetup Editor = new frmProcessSetup(e.Mode == MultiEdit.Mode.addMode ? FacName : FacDir , e.Mode)) {
					if (e.Mode == MultiEdit.Mode.editMode || e.Mode == MultiEdit.Mode.propertiesMode)
						Editor.ProcessName = dr["ProcessName"] as string;
					Editor.ShowDialog(grid.FindForm());
					grid.RefreshBegin();
				}

				e.Response = false;
			}
			else if (sender is ToolStripItem) {
				// A toolbar request removes any "AddSimilar" entry and sets New from section-level
				// rights, at least AddEdit. Delete needs permission on every selected row. Edit is
				// allowed only for exactly one selected row that has AddEdit.
				if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
					grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");

				bool NewOk = dataUserSecurity.GetSecurityType(SecuritySection.ProcessSetup) >= SecurityType.AddEdit;
				bool EditItem = grid.ZendeLia_SelectedRows.Count == 1 && dataUserSecurity.HasPermissionFromGrid(((DataRowView)grid.ZendeLia_SelectedRows[0]).Row, SecurityType.AddEdit, SecuritySection.ProcessSetup);
				bool DeleteOk = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.ProcessSetup);
				
				grid.AttachedNavigator.NewItem.Enabled = NewOk;
				grid.AttachedNavigator.DelItem.Enabled = DeleteOk;

				e.Response = EditItem;
			}
		}

		public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
			// For an empty template row, Security is set to Delete, which passes the AddEdit flag
			// check below.
			if (e.MakeEmpty) {
				e.Row["Security"] = SecurityType.Delete;
				e.Success = true;
			}
			else {
				// make sure it doesn't already exist
				e.Success = false;
				if (ItemExists(FacName, new object[] { e.Row["ProcessName"] })) {
					if (e.ShowError) {
						ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else if (!((SecurityType)(e.Row["Security"])).ContainsFlag(SecurityType.AddEdit)) {
					if (e.ShowError) {
						ZendeLiaMessageBox.Show(string.Format(Resources.err_Permission, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else {
					e.Success = true;
					if (e.Save) {
						// make sure we can add it to the database
						if (!AddItem(e.Row)) {
							if (e.ShowError)
								ErrorHandler.Show(Resources.err_Database);
							e.Success = false;
						}
						else {
							// see if current display filter allows displaying the new row
							if (!RefreshDataRow(null, e.Row)) {
								if (e.ShowError)
									ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								e.Success = false;
							}
						}
					}
				}
			}
		}
		public override void grid_ZendeLia_MouseDoubleClick(object sender, MouseEventArgs e) {
			// Opens the editor for the first selected row in edit mode. It is gated on that row's
			// facility rather than FacName, and the ViewOnly flag is enough.
			if (grid.ZendeLia_SelectedRows.Count > 0) {
				DataRowView dr = (DataRowView)grid.ZendeLia_SelectedRows[0];
				string FacDir = dr["FacName"] as string;
				if (dataUserSecurity.GetSecurityType(FacDir, SecuritySection.ProcessSetup).ContainsFlag(SecurityType.ViewOnly)) {
					using (var dlg = new frmProcessSetup(FacDir, MultiEdit.Mode.editMode)) {
						dlg.ProcessName = dr["ProcessName"] as string;
						dlg.ShowDialog(grid.FindForm(), null);
					}
				}
			}
		}
		public override void PickList_InitGrid() {
			// The status text follows the grid's selection mode: true multi-select or
			// single-select only.
			if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
				dlgPickList.StatusText = "Add new or edit existing " + Name + " by selecting single or multiple entries.";
			else
				dlgPickList.StatusText = "Add new or edit existing " + Name + " by selecting a single entry.";
			base.PickList_InitGrid();
		}
	}
}
