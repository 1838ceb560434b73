/*
 * Manages the sampling locations of a facility. It loads them into grids and unpacks a per-type
 * binary Detail field into editable columns. It validates and saves new rows, and pushes column
 * edits, renames and cascading deletes to the database. Each location type has a fixed 30-byte
 * packed structure: dt_patch_LocDetail decodes Detail into typed columns after a load, and
 * ObjectFromStructure encodes those columns again whenever a row is added or a Detail-backed
 * column changes. The grid handlers lock columns that do not belong to a row's type, open pick
 * lists and dialogs from cell buttons, and send add and edit through frmLocationAdd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;
using DevExpress.XtraCharts;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	/// <summary>
	/// Overrides dataBaseClass members for table naming, SQL, grid events and DataTable events. An
	/// instance built with a grid runs InitGrid, while one built without a grid only queries and
	/// saves. The _LocType field, set by the constructors, drives the query filter, the decoded
	/// columns, the help keyword and the biosolids toolbar button.
	/// </summary>
	public class dataLocation : dataBaseClass
	{
		/// <summary>
		/// Default BaseName, and the grid ID used when the grid constructor receives no ID;
		/// ShowAssociations also receives it as the association source.
		/// </summary>
		public const string Name = "Loc";
		/// <summary>
		/// Location type this instance works with, where 0 (All) means every type; only the
		/// constructors set it, after passing the value through dataLocationEx.LocTypeSplit.
		/// </summary>
		private LocType _LocType;
		/// <summary>
		/// Set by cb_Click from a check box's state.
		/// </summary>
		private bool IncludePar;

		/// <summary>
		/// Detail layout for plain locations: 21 + 9 = 30 bytes with Pack = 1. ByValTStr keeps at
		/// most SizeConst - 1 characters plus a terminator, so LocGroup holds up to 20 characters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)] public struct LocationDetail
		{ [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)] public string LocGroup; [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)] private byte[] reserved1; }

		/// <summary>
		/// Detail layout for biosolids: 2 + 2 + 2 + 8 + 16 = 30 bytes. Of these fields,
		/// dt_patch_LocDetail reads and ObjectFromStructure writes only BioType, so the MRU fields
		/// are written as zero.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)] public struct BioSolidDetail
		{ [MarshalAs(UnmanagedType.U2)] public ushort BioType; [MarshalAs(UnmanagedType.U2)] public ushort BioMRUSiteApplyType; [MarshalAs(UnmanagedType.U2)] public ushort BioMRUApplyType; [MarshalAs(UnmanagedType.R8)] public double BioMRUPerTrip; [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] private byte[] reserved1; }
		
		/// <summary>
		/// Detail layout for biosolids sites: 2 + 8 + 17 + 3 = 30 bytes. SiteOwner keeps up to 16
		/// characters, matching the 16-character SiteOwner column that dt_patch_LocDetail creates.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)] public struct BioSiteDetail
		{ [MarshalAs(UnmanagedType.U2)] public ushort SiteType; [MarshalAs(UnmanagedType.R8)] public double SiteArea; [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string SiteOwner; [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] private byte[] reserved1; }

		/// <summary>
		/// Detail layout for pretreatment sampling points: 17 + 13 = 30 bytes. PreIndustry keeps up
		/// to 16 characters, the same limit as its grid column.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)] public struct PreSampPointDetail
		{ [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string PreIndustry; [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)] private byte[] reserved1; }

		/// <summary>
		/// The values are bit flags, so BioSolids is 1 | 2 | 4 = 7. sqlContent compares LocType
		/// with the integer value, and GetLocType returns 0 when a location is not found.
		/// </summary>
		public enum LocType { All = 0, Location = 1, BioSolid = 2, BioSite = 4, PreSampPoint = 8, BioSolids = Location | BioSolid | BioSite } // All (0): every type; BioSolids: the three wastewater types
		/// <summary>
		/// Stored as the ushort BioType, so Cake is 0 and Liquid is 1; grid_InitialLayout uses this
		/// enum as the BioType value list.
		/// </summary>
		public enum LocBioType { Cake, Liquid }
		/// <summary>
		/// Stored as the ushort SiteType, so 0 is LandApplication and 3 is Other; GetSiteType falls
		/// back to Other when the site is not found.
		/// </summary>
		public enum LocSiteType { LandApplication, SurfaceDisposal, Incineration, Other }

		/// <summary>
		/// Maps each single type to its own base name; All, BioSolids and any other combination
		/// fall back to Name.
		/// </summary>
		public override string BaseName
		{ get { switch (this._LocType) { case LocType.Location: return "LocLoc"; case LocType.BioSolid: return "LocBio"; case LocType.BioSite: return "LocSite"; case LocType.PreSampPoint: return "LocSamp"; default: return Name; } } }

		/// <summary>
		/// The {0} placeholder is filled per facility, in the same way as the "{0}Location" queries
		/// this class passes to dataFacility.FacilitySql.
		/// </summary>
		public override string TableName
		{ get { return "{0}Location"; } }

		/// <summary>
		/// A row is identified by LocName alone within a facility's table; the duplicate check in
		/// grid_ZendeLia_VerifyDataRow looks rows up by this name.
		/// </summary>
		public override string[] TableKey
		{ get { return new string[] { "LocName" }; } }

		/// <summary>
		/// Names the Sort column, which sqlContent reads cast to INTEGER.
		/// </summary>
		public override string PseudoIncrement
		{ get { return "Sort"; } }

		/// <summary>
		/// Backing field for AllowFacChange; it starts true and changes only through the setter.
		/// </summary>
		private bool _allowFacChange = true;
		public override bool AllowFacChange
		{
			get
			{ return this._allowFacChange; }

			set
			{ this._allowFacChange = value; }
		}

		#region Global Access Methods

		/// <summary>
		/// Looks up one site's SiteType by name. Returns Other when siteName is empty, when the
		/// connection is not open, or when the query does not return exactly one row. The Detail
		/// bytes are decoded through dt_patch_LocDetail as a BioSite, which adds the SiteType
		/// column read below; a stored SiteType of 2, for example, yields Incineration.
		/// </summary>
		public static LocSiteType GetSiteType(string strNameOrDirectory, string siteName)
		{
			LocSiteType retVal = LocSiteType.Other;

			if (!string.IsNullOrEmpty(siteName))
			{
				using (Sql sql = new Sql())
				{
					if (sql != null && sql.ConnectionOpen)
					{
						string strSql = dataFacility.FacilitySql("SELECT Detail FROM {0}Location WHERE LocName = @locName", strNameOrDirectory, sql);
						DataTable dtResult = sql.ReadDataTable(strSql, new SqlParams("@locName", siteName, SqlDbType.VarChar));

						if (dtResult.Rows.Count == 1)
						{
							dataLocation.dt_patch_LocDetail((DataTable)dtResult, dataLocation.LocType.BioSite, false);
							// Enum.ToObject takes the boxed ushort from the UInt16 column without
							// a range check, so a number outside the list yields an unnamed
							// LocSiteType value.
							retVal = (dataLocation.LocSiteType)Enum.ToObject(typeof(dataLocation.LocSiteType), dtResult.Rows[0]["SiteType"]);
						}
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Builds the 30-byte Detail value for a row from its decoded columns, choosing the
		/// structure by the row's LocType. Returns null when LocType is 0 or a combination, because
		/// no case matches. A column that is DBNull or holds another CLR type is written as zero,
		/// Blank or null; a BioType held as an int instead of a ushort, for example, is saved as 0.
		/// </summary>
		public byte[] ObjectFromStructure(DataRow Row)
		{
			byte[] retVal = null;
			LocType eType = (LocType)Row["LocType"];

			switch (eType)
			{
				case LocType.Location:
				{
					// The structure is serialized with its default field values.
					LocationDetail blSt = new LocationDetail();
					retVal = StructureToBytes(blSt);
					break;
				}
				case LocType.BioSolid:
				{
					// Only BioType is set; the MRU fields keep their default of zero.
					BioSolidDetail blSt = new BioSolidDetail();

					if (Row["BioType"] is DBNull || !(Row["BioType"] is ushort))
						blSt.BioType = 0;
					else
						blSt.BioType = (ushort)Row["BioType"];

					retVal = StructureToBytes(blSt);
					break;
				}
				case LocType.BioSite:
				{
					BioSiteDetail blSt = new BioSiteDetail();

					if (Row["SiteType"] is DBNull || !(Row["SiteType"] is ushort))
						blSt.SiteType = 0;
					else
						blSt.SiteType = (ushort)Row["SiteType"];

					// A missing area is written as TypedData.Blank.Value, the marker that
					// dt_patch_LocDetail turns back into DBNull when reading.
					if (Row["SiteArea"] is DBNull || !(Row["SiteArea"] is double))
						blSt.SiteArea = TypedData.Blank.Value;
					else
						blSt.SiteArea = (double)Row["SiteArea"];

					if (Row["SiteOwner"] is DBNull || !(Row["SiteOwner"] is string))
						blSt.SiteOwner = null;
					else
						blSt.SiteOwner = (string)Row["SiteOwner"];

					retVal = StructureToBytes(blSt);
					break;
				}
				case LocType.PreSampPoint:
				{
					PreSampPointDetail blSt = new PreSampPointDetail();

					if (Row["PreIndustry"] is DBNull || !(Row["PreIndustry"] is string))
						blSt.PreIndustry = null;
					else
						blSt.PreIndustry = (string)Row["PreIndustry"];

					retVal = StructureToBytes(blSt);
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Copies a structure into a new byte array through unmanaged memory: it allocates
		/// SizeOf(T) bytes, marshals the structure into them, copies them out and frees them. For
		/// every Detail structure here SizeOf is 30 bytes.
		/// </summary>
		private static byte[] StructureToBytes<T>(T blSt) where T : struct
		{
			int size = Marshal.SizeOf(typeof(T));
			byte[] retVal = new byte[size];
			IntPtr ptr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(blSt, ptr, true);
			Marshal.Copy(ptr, retVal, 0, size);
			Marshal.FreeHGlobal(ptr);

			return retVal;
		}

		#endregion	

		/// <summary>
		/// Creates an instance with no facility and _LocType 0 (All).
		/// </summary>
		public dataLocation() : base() { }

		/// <summary>
		/// No grid is attached or initialized, and the type defaults to All.
		/// </summary>
		public dataLocation(string strFacName, LocType LocType = LocType.All) : base()
		{
			this.FacName = strFacName;
			this._LocType = dataLocationEx.LocTypeSplit(LocType);
		}

		/// <summary>
		/// The grid receives ID, or Name when ID is empty, along with this class's Text; _LocType
		/// is set before InitGrid is called.
		/// </summary>
		public dataLocation(string strFacName, ZendeLiaGrid theGrid, LocType LocType, string ID) : base()
		{
			this.FacName = strFacName;
			this.grid = theGrid;
			this.grid.ZendeLia_ID = (string.IsNullOrEmpty(ID) ? dataLocation.Name : ID);
			this.grid.Text = this.Text;
			this._LocType = dataLocationEx.LocTypeSplit(LocType);

			this.InitGrid();
		}

		/// <summary>
		/// Builds the SELECT for the grid. The argument can override the type filter (a LocType) or
		/// the facility (a string); any other object is ignored. The query returns only locations
		/// of facilities for which the current user has a UserSecurity row, takes Security from
		/// LPSetupDataDefault, and counts linked LP rows into ~AssocPar, which dt_Patch turns into
		/// AssocPar text. A type of 0 matches every non-null LocType; any other type is compared as
		/// an integer, so BioSite gives LocType = 4 and BioSolids gives LocType = 7.
		/// </summary>
		public override string sqlContent(object o)
		{
			LocType localLocType = this._LocType;
			string localFacName = this.FacName;

			if (o != null)
			{
				if (o is LocType)
					localLocType = (LocType)o;
				else if (o is string)
					localFacName = (o as string);
			}

			// dataFacility.FacilitySql fills {0} and {1} for localFacName; the user name passes
			// through StringEx.SqlSafe before it is embedded.
			return (dataFacility.FacilitySql("SELECT '{1}' AS \"FacName\", LocName, Description, InService, CAST(LocType AS INTEGER) AS \"LocType\", CAST(Sort AS INTEGER) AS \"Sort\", Notes, Detail, LPSetupDataDefault AS \"Security\", (SELECT COUNT(*) FROM LP WHERE t1.LocName = LocName AND '{0}' = FacDir) AS \"~AssocPar\" FROM \"{0}Location\" AS t1 INNER JOIN \"UserSecurity\" AS t2 ON t2.FacDir = '{0}' WHERE t2.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' AND " + (localLocType != 0 ? "LocType = " + ((int)localLocType).ToString() : "LocType IS NOT NULL"), localFacName));
		}

		#region Event Handling Methods

		#region ZendeLiaGrid

		/// <summary>
		/// Handles the button in a cell by dispatching on the column's data field, acting on the
		/// row under the grid's BindingSource cursor. Results from a pick list are written through
		/// e.Column.DataColumn.Value, and cancelling a pick list leaves the cell unchanged.
		/// </summary>
		public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
		{
			C1TrueDBGrid g = (sender as C1TrueDBGrid);
			DataRow row = ((DataRowView)(g.DataSource as BindingSource).Current).Row;
			string strField = e.Column.DataColumn.DataField;

			switch (strField)
			{
				#region AssocPar

				case "AssocPar":
				{
					// Opens the location parameters associated with the row, limited to this
					// location by appending a LocName condition to dataLP's own query;
					// d_OnPickListInit wires up the pick list's grid once it exists.
					dataLP pck = new dataLP((row["FacName"] as string), (LocType)row["LocType"]);
					pck.SqlSuper = pck.sqlContent(pck.Argument) + " AND t1.LocName = '" + StringEx.SqlSafe((row["LocName"] as string)) + "'";
					pck.OnPickListInit += new EventHandler(d_OnPickListInit);
					pck.AdditionalText = (Resources.grd_Default_LocName + ": " + row["LocName"] + " - " + (string.IsNullOrEmpty(row["Description"] as string) ? (Resources.frm_PickList_None) : (row["Description"] as string)));

					pck.ShowAssociations(null, dataLocation.Name);

					return;
				}
				#endregion

				#region PreIndustry

				case "PreIndustry":
				{
					dataPreIndustry pck = new dataPreIndustry(row["FacName"] as string);
					// An empty current value opens the pick list with nothing preselected.
					object[] values = (string.IsNullOrEmpty(row["PreIndustry"].ToString()) ? null : new string[] { (row["PreIndustry"] as string) });
					DataRow dr = pck.GetSelectedItem(null, values);

					if (dr != null)
						e.Column.DataColumn.Value = dr["IndustryName"] as string;

					return;
				}
				#endregion

				#region LocName

				case "LocName":
				{
					// Expects the grid to sit on a MultiEdit form, whose dtSelect holds a multiple
					// selection between clicks and is passed back as the preselected names.
					MultiEdit the = ((MultiEdit)g.FindForm());
					dataStandardLoc pck = new dataStandardLoc();
					object[] values = (the.dtSelect != null ? the.dtSelect.AsEnumerable().Select(i => new string[] { i["LocName"].ToString() }).ToArray() : null);
					DataRow[] drList = pck.GetSelectedItems(null, values);

					if (drList != null)
					{
						// A single choice fills in the name and its description and clears any
						// earlier multiple selection.
						if (drList.Length == 1)
						{
							the.dtSelect = null;

							e.Column.DataColumn.Value = drList[0]["LocName"] as string;
							row["Description"] = drList[0]["Description"] as string;
							return;
						}
						else if (drList.Length > 1)
						{
							// Several choices are copied into a standalone table kept in dtSelect,
							// and the cell and the description are blanked so that no single name
							// is shown.
							DataTable dt = drList[0].Table.Clone();
							for (int i = 0; i < drList.Length; i++)
								dt.ImportRow(drList[i]);

							the.dtSelect = dt;
							e.Column.DataColumn.Value = "";
							row["Description"] = "";
							return;
						}
					}

					return;
				}
				#endregion

				#region FacName

				case "FacName":
				{
					dataFacility pck = new dataFacility(this.FacName);
					// Preselects the current facility when one is set.
					object[] values = (!string.IsNullOrEmpty(row["FacName"].ToString()) ? new string[] { (row["FacName"] as string) } : null);
					DataRow dr = pck.GetSelectedItem(null, values);

					if (dr != null)
						e.Column.DataColumn.Value = dr["FacName"] as string;

					return;
				}
				#endregion

				#region SiteOwner

				case "SiteOwner":
				{
					dataSiteOwner pck = new dataSiteOwner(row["FacName"] as string);
					pck.AllowFacChange = false;

					DataRow dr = pck.GetSelectedItem(null, row["SiteOwner"]);
					if (dr != null)
						e.Column.DataColumn.Value = dr["OwnerName"] as string;

					return;
				}
				#endregion

				#region SiteDetail

				case "SiteDetail":
				{
					// SiteDetail and Nitrogen open modal dialogs on the row itself;
					// grid_FetchCellProperties shows their buttons only on BioSite and BioSolid
					// rows respectively.
					using (frmSiteDetail frm = new frmSiteDetail(row))
						FormEx.ShowDialog(frm, g.FindForm());
					break;
				}
				#endregion

				#region Nitrogen

				case "Nitrogen":
				{
					using (frmNitrogen frm = new frmNitrogen(row))
						FormEx.ShowDialog(frm, g.FindForm());
					break;
				}
				#endregion
			}
		}

		/// <summary>
		/// Runs once the associated-parameter pick list has built its grid. It refreshes AssocPar
		/// here when that form closes, takes over the grid's add and edit, and allows adding rows.
		/// Removing the pick list's own OnRemoveSelectedRows handler before adding
		/// grid_OnRemoveSelectedRows2 replaces the handler instead of running both.
		/// </summary>
		private void d_OnPickListInit(object sender, EventArgs e)
		{
			((dataLP)sender).grid.FindForm().FormClosing += new FormClosingEventHandler(dataLocation_FormClosing);
			((dataLP)sender).grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(grid_LP_SelectionEdit);
			((dataLP)sender).grid.OnRemoveSelectedRows -= ((dataLP)sender).grid_OnRemoveSelectedRows;
			((dataLP)sender).grid.OnRemoveSelectedRows += new EventHandler<QuestionEventArgs>(grid_OnRemoveSelectedRows2);
			((dataLP)sender).grid.ZendeLia_AllowAddRows = true;
		}

		/// <summary>
		/// Counts the associated parameters of the current location row again and rewrites its
		/// AssocPar text: empty when any exist, "None" otherwise. The extra conditions select that
		/// row through FacName and LocName parameters taken from the current grid row. AssocPar is
		/// left untouched when the connection is not open or no row comes back, because dtResult
		/// then has no rows. defaultBioLP_Click also calls this method directly.
		/// </summary>
		private void dataLocation_FormClosing(object sender, FormClosingEventArgs e)
		{
			DataRowView header = ((grid.ZendeLia_BindingSource.Current as DataRowView));
			DataTable dtResult = new DataTable();
			string strSql = this.sqlContent(null);
			string strParms = "@facName";

			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					strSql += string.Format(" AND '{0}' = {1} AND LocName = {2}", StringEx.SqlSafe(this.FacName), strParms, "@locName");

					SqlParams prms = new SqlParams(new ZendeLiaSqlParam("@facName", header.Row["FacName"]), new ZendeLiaSqlParam("@locName", header.Row["LocName"]));

					dtResult = sql.ReadDataTable(strSql, prms);
				}
			}

			if (dtResult.Rows.Count > 0)
			{
				int count = Convert.ToInt32(dtResult.Rows[0]["~AssocPar"]);

				// In dt_ColumnChanged an AssocPar change is only accepted and is never written to
				// the database.
				header.Row["AssocPar"] = (count > 0 ? "" : "None");
			}
		}

		/// <summary>
		/// Replaces the pick list's own removal. Response starts false, so the grid removes nothing
		/// if the user answers No. On Yes, each selected row is deleted through a dataLP built for
		/// that row's facility and type, the grid reloads and is marked dirty, and Response true
		/// reports that the rows were handled.
		/// </summary>
		private void grid_OnRemoveSelectedRows2(object sender, QuestionEventArgs e)
		{
			e.Response = false;

			ZendeLiaGrid g = (ZendeLiaGrid)sender;
			if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete_AssignedParameters, this.Text, g.ZendeLia_SelectedRows.Count.ToString()), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				foreach (DataRowView drv in g.ZendeLia_SelectedRows)
				{
					dataLP db = new dataLP(drv.Row["FacName"] as string, (LocType)drv.Row["LocType"]);
					db.DeleteItem(drv.Row);
				}

				g.RefreshBegin(null, false);
				if (g.SelectedRows.Count > 0) g.SelectedRows.Add(0);

				g.ZendeLia_Dirty = true;

				e.Response = true;
			}
		}

		/// <summary>
		/// SelectionEdit handler for the associated-parameter grid. In edit mode it enables this
		/// location grid's navigator buttons according to the permissions on its selected rows. In
		/// add mode it cancels the default add, lets the user pick parameters, and adds one LP row
		/// per pick, each stamped with the FacName and LocName of the current location row.
		/// Add-similar is always cancelled.
		/// </summary>
		private void grid_LP_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			if (e.Mode == MultiEdit.Mode.editMode)
			{
				grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), LPSecurityType.AddDeleteLP, SecuritySection.LPSetupDataDefault);
				grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault);
			}

			if (sender is ZendeLiaGrid)
			{
				if (e.Mode == MultiEdit.Mode.addMode)
				{
					ZendeLiaGrid g = (ZendeLiaGrid)sender;
					e.Response = false;

					dataParameter db = new dataParameter(this.FacName);

					DataRow[] draArray = db.GetSelectedItems(null);

					if (draArray.Length > 0)
					{
						DataRow drLoc = ((DataRowView)this.grid.ZendeLia_BindingSource.Current).Row;
						// The picked rows are copied into a clone of their table so that FacName
						// and LocName can be added without touching the pick list's table; the new
						// columns are limited to 30 and 16 characters.
						DataTable dtTemp = draArray[0].Table.Clone();

						foreach (DataRow dr in draArray)
							dtTemp.ImportRow(dr);

						dtTemp.Columns.Add("FacName").MaxLength = 30;
						dtTemp.Columns.Add("LocName").MaxLength = 16;

						foreach (DataRow dr in dtTemp.Rows)
						{
							dr["FacName"] = drLoc["FacName"];
							dr["LocName"] = drLoc["LocName"];
						}

						// The rows go to the data class of the grid that raised the event, which
						// is the parameter grid.
						g.DataClass.AddItemsIncomplete(dtTemp);
					}
				}
			}
			if (e.Mode == MultiEdit.Mode.addSimilarMode)
			{
				e.Response = false;
			}
		}

		/// <summary>
		/// Asks the user for a location type with three radio buttons. Returns Location, BioSolid
		/// or BioSite for the checked button, or 0 when the box is not closed with OK or no button
		/// is checked; grid_ZendeLia_VerifyDataRow stops when it gets 0.
		/// </summary>
		public LocType PromptForLocType()
		{
			LocType retVal = 0;
			ZendeLiaMessageBoxEventArgs e = new ZendeLiaMessageBoxEventArgs();

			// The callback fills the message box with the buttons and hands them back through
			// e.Tag.
			if (ZendeLiaMessageBox.Show(Resources.msg_LocType, null, MessageBoxButtons.OK, new EventHandler<ZendeLiaMessageBoxEventArgs>(ZendeLiaMessageBox_Select), e) == DialogResult.OK)
			{
				if (e.Tag is RadioButton[])
				{
					for (int i = 0; i < ((RadioButton[])e.Tag).Length; i++)
					{
						if (((RadioButton[])e.Tag)[i].Checked == true)
						{
							// The index follows the order the radio buttons are added in
							// ZendeLiaMessageBox_Select.
							switch (i)
							{
								case 0:
									retVal = LocType.Location;
									break;

								case 1:
									retVal = LocType.BioSolid;
									break;

								case 2:
									retVal = LocType.BioSite;
									break;
							}

							break;
						}
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Adds three radio buttons to the message box's tool strip in the order Location,
		/// BioSolid, BioSite, with Location checked at the start, and stores them in e.Tag for
		/// PromptForLocType.
		/// </summary>
		private void ZendeLiaMessageBox_Select(object sender, ZendeLiaMessageBoxEventArgs e)
		{
			RadioButton r1 = new RadioButton();
			r1.Text = Resources.enm_LocType_Location;
			r1.Checked = true;
			ToolStripControlHost h1 = new ToolStripControlHost(r1);
			e.ts_main.Items.Add(h1);
			RadioButton r2 = new RadioButton();
			r2.Text = Resources.enm_LocType_BioSolid;
			ToolStripControlHost h2 = new ToolStripControlHost(r2);
			e.ts_main.Items.Add(h2);
			RadioButton r3 = new RadioButton();
			r3.Text = Resources.enm_LocType_BioSite;
			ToolStripControlHost h3 = new ToolStripControlHost(r3);
			e.ts_main.Items.Add(h3);

			e.Tag = new RadioButton[] { r1, r2, r3 };
		}

		/// <summary>
		/// Validates a new row and can save it. With MakeEmpty it only fills in defaults: this
		/// instance's type, in service, and Delete security. Otherwise e.Success stays false until
		/// all checks pass, in this order: a type is settled, LocName is not empty, the facility
		/// exists, the user may add and delete location parameters there, and the name is not
		/// already used. Errors are shown only when e.ShowError is set.
		/// </summary>
		public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
		{
			if (e.MakeEmpty == true)
			{
				e.Row["LocType"] = this._LocType;
				e.Row["InService"] = true;
				e.Row["Security"] = SecurityType.Delete;

				e.Success = true;
				return;
			}

			e.Success = false;
			// A type of 0 is settled first: pretreatment installs use PreSampPoint, installs
			// without a biosolids license use Location, and all others ask the user. Declining the
			// prompt leaves the row unsaved.
			if ((int)e.Row["LocType"] == 0)
			{
				LocType eType = 0;
				if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment)
					eType = LocType.PreSampPoint;
				else if (!userVars.BioSolidsLicense)
					eType = LocType.Location;
				else
					eType = PromptForLocType();

				if (eType != 0)
					e.Row["LocType"] = eType;
				else
					return;
			}

			if (string.IsNullOrEmpty(e.Row["LocName"] as string))
			{
				if (e.ShowError) ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, this.Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The facility directory is resolved from the row's FacName and must exist as an item,
			// so a row for an unknown facility is rejected.
			string facDir = dataFacility.FacilityDir((e.Row["FacName"] as string), null, null);
			if (!new dataFacility(this.FacName).ItemExists(facDir))
			{
				if (e.ShowError) ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SecurityType security = dataUserSecurity.GetSecurityType((e.Row["FacName"] as string), SecuritySection.LPSetupDataDefault);
			if (!EnumEx.ContainsFlag(security, LPSecurityType.AddDeleteLP))
			{
				if (e.ShowError) ZendeLiaMessageBox.Show(Resources.err_Permission, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (this.ItemExists(facDir, e.Row["LocName"]))
			{
				if (e.ShowError) ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, this.Text), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			e.Success = true;
			// Saving encodes the decoded detail columns back into Detail bytes, inserts the row
			// through AddItem, which also registers the name as a standard location, and then
			// reloads the row from the database. A failed reload counts as failure even though the
			// insert has already happened.
			if (e.Save == true)
			{
				byte[] o = ObjectFromStructure(e.Row);
				if (!this.AddItem((e.Row["FacName"] as string), e.Row, o, "Detail"))
				{
					if (e.ShowError) ErrorHandler.Show(Resources.err_Database);

					e.Success = false;
					return;
				}

				if (!this.RefreshDataRow(e.Row["FacName"] as string, e.Row))
				{
					if (e.ShowError) ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", this.Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);

					e.Success = false;
					return;
				}
			}
		}

		/// <summary>
		/// Sets how each cell is displayed and locked. Rows without EditLPData permission are
		/// locked completely. In the current column, PreIndustry and LocName cells that hold text
		/// get a context-menu entry. Type-specific columns are locked on rows of other types, and
		/// AssocPar, SiteDetail and Nitrogen get cell buttons.
		/// </summary>
		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			C1TrueDBGrid g = (sender as C1TrueDBGrid);
			C1DisplayColumn dc = g.Splits[0].DisplayColumns[e.Col];

			if (dataUserSecurity.HasPermissionFromGrid(C1TrueDBGridEx.DataRow(g, e.Row), LPSecurityType.EditLPData, SecuritySection.LPSetupDataDefault) == false)
			{
				e.RowLocked = true;
				e.Locked = true;
				e.TextLocked = true;
			}

			if (e.Col == g.Col)
			{
				switch(dc.DataColumn.DataField)
				{
					case "PreIndustry":
					{
						if (!string.IsNullOrEmpty(dc.DataColumn.CellText(C1TrueDBGridEx.DSRow(g, e.Row))))
						{
							ToolStripMenuItem mnu = new ToolStripMenuItem(string.Format(Resources.mnu_Edit, (Resources.grd_Default_PreIndustry + " '" + dc.DataColumn.CellText(C1TrueDBGridEx.DSRow(g, e.Row)) + "'")), null, new EventHandler(this.RightClick_GoTo));
							mnu.Name = dc.DataColumn.DataField;
							// Tag layout that RightClick_GoTo reads back: [0] the grid, [1] the
							// row's facility name, [2] the industry name.
							mnu.Tag = new object[] { g, g.Columns["FacName"].CellText(C1TrueDBGridEx.DSRow(g, e.Row)), dc.DataColumn.CellText(C1TrueDBGridEx.DSRow(g, e.Row)) };

							e.CellMenu = new ToolStripMenuItem[] { mnu };
						}
						break;
					}

					case "LocName":
					{
						if ((g is ZendeLiaGrid) && !string.IsNullOrEmpty(dc.DataColumn.CellText(C1TrueDBGridEx.DSRow(g, e.Row))))
						{
							ToolStripMenuItem mnu = new ToolStripMenuItem(string.Format(Resources.mnu_Edit, (Resources.grd_Default_LocName + " '" + dc.DataColumn.CellText(C1TrueDBGridEx.DSRow(g, e.Row)) + "'")), null, ((ZendeLiaGrid)g).Grid_SelectionEdit);
							mnu.Name = "zendeLiaBindingEditItem";

							e.CellMenu = new ToolStripMenuItem[] { mnu };
						}
						break;
					}
				}
			}

			switch (dc.DataColumn.DataField)
			{
				case "AssocPar":
				{
					e.IncludeButton = true;
					e.Italicized = true;
					break;
				}
				case "LocGroup":
				{
					// The cell value is compared with a boxed int, so Equals matches only an Int32
					// cell of the same number, such as 1 for Location; sqlContent returns LocType
					// cast to INTEGER.
					if (!g[C1TrueDBGridEx.DSRow(g, e.Row), "LocType"].Equals((int)LocType.Location))
					{
						e.Locked = true;
						e.TextLocked = true;
					}

					break;
				}
				case "BioType":
				{
					if (!g[C1TrueDBGridEx.DSRow(g, e.Row), "LocType"].Equals((int)LocType.BioSolid))
					{
						e.Locked = true;
						e.TextLocked = true;
					}

					break;
				}
				case "SiteType":
				case "SiteArea":
				case "SiteOwner":
				{
					if (!g[C1TrueDBGridEx.DSRow(g, e.Row), "LocType"].Equals((int)LocType.BioSite))
					{
						e.Locked = true;
						e.TextLocked = true;
					}
					break;
				}
				case "PreIndustry":
				{
					if (!g[C1TrueDBGridEx.DSRow(g, e.Row), "LocType"].Equals((int)LocType.PreSampPoint))
					{
						e.Locked = true;
						e.TextLocked = true;
					}
					break;
				}
				case "SiteDetail":
				{
					// The button appears only on BioSite rows (LocType 4), and the cell is locked
					// on every row; the button opens frmSiteDetail instead.
					e.IncludeButton = g[C1TrueDBGridEx.DSRow(g, e.Row), "LocType"].Equals((int)LocType.BioSite);
					e.Locked = true;
					break;
				}
				case "Nitrogen":
				{
					e.IncludeButton = g[C1TrueDBGridEx.DSRow(g, e.Row), "LocType"].Equals((int)LocType.BioSolid);
					e.Locked = true;
					break;
				}
			}
		}

		/// <summary>
		/// Opens the pretreatment industry named in the menu item's Tag for editing, and reloads
		/// the grid when GoToEdit returns true.
		/// </summary>
		private void RightClick_GoTo(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem)
			{
				if (((ToolStripMenuItem)sender).Tag is object[])
				{
					C1TrueDBGrid g = (C1TrueDBGrid)((object[])((ToolStripMenuItem)sender).Tag)[0];

					if ((sender as ToolStripMenuItem).Name == "PreIndustry")
					{
						dataPreIndustry pi = new dataPreIndustry(((object[])((ToolStripMenuItem)sender).Tag)[1] as string);
						if (pi.GoToEdit((((object[])((ToolStripMenuItem)sender).Tag)[1] as string), ((object[])((ToolStripMenuItem)sender).Tag)[2]))
							if (g is ZendeLiaGrid)
								((ZendeLiaGrid)g).RefreshContent(g, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Configures the grid once it has columns. It sets the help keyword from the class and
		/// type names (dataLocation_BioSite.htm for this class with BioSite) and removes the
		/// SiteDetail and Nitrogen display columns. It locks key and computed columns, gives lookup
		/// columns buttons and value lists, and hides columns the installed application type does
		/// not use. It adds the biosolids button for BioSolid and BioSite grids. Column properties,
		/// header aliases and the saved layout are applied last.
		/// </summary>
		public override void grid_InitialLayout()
		{
			if (this.grid.FindForm() is ZendeLiaForm)
				((ZendeLiaForm)this.grid.FindForm()).help.SetHelpKeyword(this.grid, string.Format("{0}_{1}.htm", this.GetType().Name, _LocType.ToString()));

			/* First do checks of defined columns that should be there */
			if (this.grid.Columns.Count > 0)
			{
				C1TrueDBGridEx.Remove(this.grid.Splits[0].DisplayColumns, "SiteDetail");
				C1TrueDBGridEx.Remove(this.grid.Splits[0].DisplayColumns, "Nitrogen");
				
				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "LocGroup") != null)
					C1TrueDBGridEx.Remove(this.grid.Splits[0].DisplayColumns, "LocGroup");

				this.grid.Splits[0].DisplayColumns["FacName"].Locked = true;
				this.grid.Splits[0].DisplayColumns["LocName"].Locked = true;
				this.grid.Splits[0].DisplayColumns["LocType"].Locked = true;
				this.grid.Splits[0].DisplayColumns["Sort"].Locked = true;
				this.grid.Splits[0].DisplayColumns["Security"].Locked = true;
				this.grid.Splits[0].DisplayColumns["AssocPar"].Locked = true;
				this.grid.Splits[0].DisplayColumns["AssocPar"].Button = true;
				this.grid.Splits[0].DisplayColumns["AssocPar"].OwnerDraw = true;

				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "PreIndustry") != null)
				{
					this.grid.Splits[0].DisplayColumns["PreIndustry"].Button = true;
					this.grid.Splits[0].DisplayColumns["PreIndustry"].OwnerDraw = true;
				}

				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "SiteOwner") != null)
				{
					this.grid.Splits[0].DisplayColumns["SiteOwner"].Button = true;
					this.grid.Splits[0].DisplayColumns["SiteOwner"].OwnerDraw = true;
				}

				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "SiteDetail") != null)
				{
					this.grid.Splits[0].DisplayColumns["SiteDetail"].Locked = true;
					this.grid.Splits[0].DisplayColumns["SiteDetail"].FilterButton = false;
					this.grid.Splits[0].DisplayColumns["SiteDetail"].Button = true;
					this.grid.Splits[0].DisplayColumns["SiteDetail"].Style.HorizontalAlignment = AlignHorzEnum.Center;
					this.grid.Splits[0].DisplayColumns["SiteDetail"].OwnerDraw = true;
				}

				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "Nitrogen") != null)
				{
					this.grid.Splits[0].DisplayColumns["Nitrogen"].Locked = true;
					this.grid.Splits[0].DisplayColumns["Nitrogen"].FilterButton = false;
					this.grid.Splits[0].DisplayColumns["Nitrogen"].Button = true;
					this.grid.Splits[0].DisplayColumns["Nitrogen"].Style.HorizontalAlignment = AlignHorzEnum.Center;
					this.grid.Splits[0].DisplayColumns["Nitrogen"].OwnerDraw = true;
				}

				this.grid.SelectionEdit += new EventHandler<SelectionEditEventArgs>(this.grid_SelectionEdit2);

				// Value lists show enum names in place of the stored integers, so LocType 2
				// appears as BioSolid.
				this.grid.SetValues("LocType", typeof(LocType));
				this.grid.SetValues("Security", typeof(LPSecurityType));

				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "BioType") != null)
					this.grid.SetValues("BioType", typeof(LocBioType));

				if(C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(this.grid.Splits[0].DisplayColumns, "SiteType") != null)
					this.grid.SetValues("SiteType", typeof(LocSiteType));


				// Hides the detail columns that the installed application type does not use;
				// passing ReadOnly as false leaves the remaining columns editable.
				dataLocation.g_patch_LocDetail(this.grid, false);

				if (this.grid.AttachedNavigator != null)
				{
					// The biosolids defaults button is added only when the grid has a navigator
					// and this instance is limited to BioSolid or BioSite.
					if (_LocType == LocType.BioSolid || _LocType == LocType.BioSite)
						this.addBioDefault();
				}

				this.grid.SetColumnProperties();
				this.grid.AliasColumnHeaders();
				this.grid.LoadLayout();
			}
		}

		/// <summary>
		/// Cleans a typed LocName before it is stored. The characters '-', ':', ',' and tab go to
		/// StringEx.Replace with an empty replacement set, the result is trimmed, and the cell is
		/// rewritten only when this changed the text.
		/// </summary>
		public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
		{
			if (e.Column.DataColumn.DataField == "LocName")
			{
				string str = StringEx.Replace((e.Column.DataColumn.Value as string), "-:,\t".ToCharArray(), new char[] { }).Trim();

				if (!(e.Column.DataColumn.Value as string).Equals(str))
					e.Column.DataColumn.Value = str;
			}
		}

		/// <summary>
		/// Replaces the default add and edit for location grids with frmLocationAdd, and does
		/// nothing on the grid whose ID is PklOwnLocSite. Add-similar on a single row keeps that
		/// row's type; otherwise this instance's type is used, and a type of 0 is settled by
		/// license (prompt, or Location). The grid reloads only when the dialog returns OK. For
		/// senders that are not a ZendeLiaGrid, edit mode follows the AddDeleteLP permission of the
		/// selected rows instead.
		/// </summary>
		private void grid_SelectionEdit2(object sender, SelectionEditEventArgs e)
		{
			if (sender is ZendeLiaGrid)
			{
				if (!this.grid.ZendeLia_ID.Equals("PklOwnLocSite"))
				{
					e.Response = false;

					List<DataRow> rows = this.grid.ZendeLia_SelectedRows.Cast<DataRowView>().Select(x => x.Row).ToList();
					LocType eType;

					if (e.Mode == MultiEdit.Mode.addSimilarMode && rows.Count == 1)
						eType = (LocType)rows[0]["LocType"];
					else
						eType = _LocType;

					if (eType == 0)
					{
						if (userVars.BioSolidsLicense)
							eType = PromptForLocType();
						else
							eType = LocType.Location;
					}

					using (frmLocationAdd frm = new frmLocationAdd(e.Mode, eType, rows))
					{
						if (FormEx.ShowDialog(frm, this.grid.FindForm()) == DialogResult.OK)
							this.grid.RefreshBegin(null, false);
					}
				}
			}

			else if (e.Mode == MultiEdit.Mode.editMode)
			{
				e.Response = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), LPSecurityType.AddDeleteLP, SecuritySection.LPSetupDataDefault);
				grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), LPSecurityType.AddDeleteLP, SecuritySection.LPSetupDataDefault);
				// New is enabled only when the user's numeric security level for
				// LPSetupDataDefault is above 3.
				grid.AttachedNavigator.NewItem.Enabled = ((int)dataUserSecurity.GetSecurityType(SecuritySection.LPSetupDataDefault, ZendeLiaLicense.UserName) > 3);
			}
		}

		/// <summary>
		/// Sets the pick-list status line for single or multiple selection before the base setup
		/// runs.
		/// </summary>
		public override void PickList_InitGrid()
		{
			if (this.grid.ZendeLia_AllowMultiSelect && !this.grid.ZendeLia_SingleSelectWithinMulti)
				this.dlgPickList.StatusText = "Add new or edit existing Location by selecting single or multiple entries.";
			else
				this.dlgPickList.StatusText = "Add new or edit existing Location by selecting a single entry.";

			base.PickList_InitGrid();
		}

		/// <summary>
		/// Stores the check box state in IncludePar; the sender must be a CheckBox.
		/// </summary>
		private void cb_Click(object sender, EventArgs e)
		{
			this.IncludePar = ((CheckBox)sender).Checked;
		}

		#endregion

		#region dataLP Events

		#endregion

		#endregion

		#region Data Methods

		/// <summary>
		/// Prepares a freshly loaded table. FacName and LocType become writable, and the
		/// display-only columns SiteDetail, Nitrogen and AssocPar are added. AssocPar text comes
		/// from the ~AssocPar count (empty for 1 or more parameters, the None resource for 0),
		/// after which the count column is dropped and Detail is decoded. A LocType passed in o
		/// overrides this instance's type for decoding, and a table with no columns is left alone.
		/// </summary>
		public override void dt_Patch(DataTable dt, object o)
		{
			if (dt.Columns.Count > 0)
			{
				dt.Columns["FacName"].ReadOnly = false;
				dt.Columns["LocType"].ReadOnly = false;

				DataColumn dc = null;
				dc = dt.Columns.Add("SiteDetail");
				dc.MaxLength = 0;

				dc = dt.Columns.Add("Nitrogen");
				dc.MaxLength = 0;

				dc = dt.Columns.Add("AssocPar");
				dc.MaxLength = Int32.MaxValue;

				foreach (DataRow dr in dt.Rows)
				{
					// The count is unboxed as int, so the ~AssocPar column must hold Int32 values.
					dr["AssocPar"] = (int)dr["~AssocPar"] > 0 ? "" : Resources.grd_Default_None;
				}

				dt.Columns.Remove("~AssocPar");

				dt_patch_LocDetail((DataTable)dt, o != null ? (LocType)o : this._LocType, false);
			}
		}

		/// <summary>
		/// Replaces the binary Detail column with typed columns for the given type, copying each
		/// row's bytes into the matching structure by pinning the byte array and marshalling from
		/// its address. A single type adds only its own columns; 0 or a combined type adds every
		/// column and decodes each row by its own LocType. Location rows add and fill nothing.
		/// ReadOnly locks the new columns. Detail is removed at the end, so a second call on the
		/// same table finds no Detail and does nothing.
		/// </summary>
		public static void dt_patch_LocDetail(DataTable dt, LocType LocType, bool ReadOnly)
		{
			if (dt.Columns.Contains("Detail"))
			{
				switch (LocType)
				{
					#region LocType.BioSolid:
					case LocType.BioSolid:
					{
						dt.Columns.Add("BioType", typeof(UInt16));

						foreach (DataRow row in dt.Rows)
						{
							// The cast requires Detail to be a byte array, so a DBNull Detail
							// throws; the handle is freed straight after the copy.
							GCHandle gch = GCHandle.Alloc((Byte[])row["Detail"], GCHandleType.Pinned);
							BioSolidDetail blSt = (BioSolidDetail)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(BioSolidDetail));
							gch.Free();

							row["BioType"] = blSt.BioType;
						}

						if (ReadOnly)
						{
							dt.Columns["BioType"].ReadOnly = true;
						}

						break;
					}
					#endregion

					#region LocType.BioSite:
					case LocType.BioSite:
					{
						dt.Columns.Add("SiteType", typeof(UInt16));
						dt.Columns.Add("SiteArea", typeof(Double));
						DataColumn dc3 = dt.Columns.Add("SiteOwner");
						dc3.MaxLength = 16;

						foreach (DataRow row in dt.Rows)
						{
							GCHandle gch = GCHandle.Alloc((Byte[])row["Detail"], GCHandleType.Pinned);
							BioSiteDetail blSt = (BioSiteDetail)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(BioSiteDetail));
							gch.Free();

							row["SiteType"] = blSt.SiteType;

							// A SiteArea equal to the Blank marker stays DBNull, the reverse of
							// what ObjectFromStructure writes.
							if (blSt.SiteArea != TypedData.Blank.Value)
								row["SiteArea"] = blSt.SiteArea;
							
							row["SiteOwner"] = blSt.SiteOwner;
						}

						if (ReadOnly)
						{
							dt.Columns["SiteType"].ReadOnly = true;
							dt.Columns["SiteArea"].ReadOnly = true;
							dt.Columns["SiteOwner"].ReadOnly = true;
						}

						break;
					}
					#endregion

					#region LocType.PreSampPoint:
					case LocType.PreSampPoint:
					{
						DataColumn dc2 = dt.Columns.Add("PreIndustry");
						dc2.MaxLength = 16;
						
						foreach (DataRow row in dt.Rows)
						{
							GCHandle gch = GCHandle.Alloc((Byte[])row["Detail"], GCHandleType.Pinned);
							PreSampPointDetail blSt = (PreSampPointDetail)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(PreSampPointDetail));
							gch.Free();

							row["PreIndustry"] = blSt.PreIndustry;
						}

						if (ReadOnly)
						{
							dt.Columns["PreIndustry"].ReadOnly = true;
						}

						break;
					}
					#endregion

					#region LocType.Location:
					case LocType.Location:
					{
						break;
					}
					#endregion

					#region Default:
					default:
					{
						dt.Columns.Add("BioType", typeof(UInt16));
						dt.Columns.Add("SiteType", typeof(UInt16));
						dt.Columns.Add("SiteArea", typeof(Double));
						DataColumn dc1 = dt.Columns.Add("SiteOwner");
						dc1.MaxLength = 16;
						DataColumn dc2 = dt.Columns.Add("PreIndustry");
						dc2.MaxLength = 16;

						foreach (DataRow row in dt.Rows)
						{
							// Each row is decoded by its own type, so in a mixed table a row gets
							// values only in its own type's columns and the rest stay DBNull.
							LocType eType = (LocType)row["LocType"];
							switch (eType)
							{
								case LocType.BioSolid:
								{
									GCHandle gch = GCHandle.Alloc((Byte[])row["Detail"], GCHandleType.Pinned);
									BioSolidDetail blSt = (BioSolidDetail)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(BioSolidDetail));
									gch.Free();

									row["BioType"] = blSt.BioType;

									break;
								}
								case LocType.BioSite:
								{
									GCHandle gch = GCHandle.Alloc((Byte[])row["Detail"], GCHandleType.Pinned);
									BioSiteDetail blSt = (BioSiteDetail)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(BioSiteDetail));
									gch.Free();

									row["SiteType"] = blSt.SiteType;

									if (blSt.SiteArea != TypedData.Blank.Value)
										row["SiteArea"] = blSt.SiteArea;

									row["SiteOwner"] = blSt.SiteOwner;

									break;
								}
								case LocType.PreSampPoint:
								{
									GCHandle gch = GCHandle.Alloc((Byte[])row["Detail"], GCHandleType.Pinned);
									PreSampPointDetail blSt = (PreSampPointDetail)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(PreSampPointDetail));
									gch.Free();

									row["PreIndustry"] = blSt.PreIndustry;

									break;
								}
								case LocType.Location:
								{
									break;
								}
							}
						}

						if (ReadOnly)
						{
							dt.Columns["BioType"].ReadOnly = true;
							dt.Columns["SiteType"].ReadOnly = true;
							dt.Columns["SiteArea"].ReadOnly = true;
							dt.Columns["SiteOwner"].ReadOnly = true;
							dt.Columns["PreIndustry"].ReadOnly = true;
						}

						break;
					}
					#endregion
				}

				// Once Detail is dropped, the decoded columns are the only copy of the data;
				// ObjectFromStructure rebuilds the bytes from them when saving.
				dt.Columns.Remove("Detail");
			}
		}

		/// <summary>
		/// Hides grid columns according to the installed application type: wastewater hides
		/// PreIndustry, water hides every detail column, and pretreatment hides the biosolids
		/// columns. ReadOnly locks the columns that remain. Any other type changes nothing, and
		/// columns missing from the grid are skipped.
		/// </summary>
		public static void g_patch_LocDetail(C1TrueDBGrid g, bool ReadOnly)
		{ 
			switch(ZendeLiaLicense.AppSplit(false))
			{
				case dataFacility.FacilityType.WasteWater:
				{
					C1DisplayColumn dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "PreIndustry");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);

					if(ReadOnly)
					{
						dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "BioType");
						if(dc != null)
							dc.Locked = true;

						dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteType");
						if(dc != null)
							dc.Locked = true;

						dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteArea");
						if(dc != null)
							dc.Locked = true;

						dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteOwner");
						if(dc != null)
							dc.Locked = true;
					}

					break;
				}
				case dataFacility.FacilityType.Water:
				{
					C1DisplayColumn dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "BioType");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);
					
					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteType");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);
					
					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteArea");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);
					
					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteOwner");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);

					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "PreIndustry");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);

					break;
				}
				case dataFacility.FacilityType.PreTreatment:
				{
					C1DisplayColumn dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "BioType");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);
					
					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteType");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);
					
					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteArea");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);
					
					dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "SiteOwner");
					if(dc != null)
						C1TrueDBGridEx.Remove(g.Splits[0].DisplayColumns, dc);

					if(ReadOnly)
					{
						dc = C1TrueDBGridEx.DisplayColumnFromDataColumnDataField(g.Splits[0].DisplayColumns, "PreIndustry");
						if(dc != null)
							dc.Locked = true;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Writes a committed cell change to the database, accepting it on success and rejecting it
		/// otherwise. Changes caused by a rejection are ignored, as are changes on detached rows.
		/// AssocPar, and any column whose name starts with ~, is accepted without a write. Detail
		/// columns are stored by encoding the whole row into Detail again, so changing SiteArea
		/// also rewrites SiteType and SiteOwner from the row.
		/// </summary>
		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (e.IsRejectChanging()) { return; }

			if (e.Row.RowState != DataRowState.Detached)
			{
				switch (e.Column.ColumnName)
				{
					case "AssocPar":
					{
						e.Row.AcceptChanges();
						return;
					}
					case "LocGroup":
					case "SiteType":
					case "SiteArea":
					case "BioType":
					case "SiteOwner":
					case "PreIndustry":
					{
						if (this.UpdateItem((e.Row["FacName"] as string), e, ObjectFromStructure(e.Row), "Detail"))
							e.Row.AcceptChanges();
						else
							e.Row.RejectChanges();
						return;
					}
				}
				
				if (e.Column.ColumnName.StartsWith("~") || this.UpdateItem((e.Row["FacName"] as string), e))
					e.Row.AcceptChanges();
				else
					e.Row.RejectChanges();
			}
		}

		/// <summary>
		/// Normalizes a proposed value before it is stored. PreIndustry and SiteOwner must name an
		/// existing item in the row's facility: a match replaces the typed text with the stored
		/// name when they differ, and no match rejects the change. FacName works the same way but
		/// clears the value instead of rejecting it, and is skipped when the MultiEdit form's
		/// dtSelect has a FacName column. Empty values pass without a check.
		/// </summary>
		public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			if (e.Row.RowState != DataRowState.Detached)
			{
				e.AsPossibleNull();

				switch (e.Column.ColumnName)
				{
					case "PreIndustry":
					{
						if (!(e.IsNullOrEmpty()))
						{
							dataPreIndustry PreIndustryClass = new dataPreIndustry(e.Row["FacName"] as string);
							DataRow preRow = PreIndustryClass.FindExistingItem((e.Row["FacName"] as string), new object[] { e.ProposedValue }, true);

							if (preRow != null)
							{
								if (!((string)preRow["IndustryName"]).Equals(e.ProposedValue))
									e.ProposedValue = preRow["IndustryName"];
							}
							else
								e.RejectChanging();
						}

						break;
					}

					case "FacName":
					{
						if (!(e.IsNullOrEmpty()))
						{
							MultiEdit the = (MultiEdit)((C1TrueDBGrid)sender).FindForm();
							if (the.dtSelect == null || !the.dtSelect.Columns.Contains(e.Column.ColumnName))
							{
								dataFacility FacilityClass = new dataFacility(this.FacName);
								DataRow facRow = FacilityClass.FindExistingItem((e.Row["FacName"] as string), new object[] { e.ProposedValue }, true);
								
								if (facRow != null)
								{
									if (!((string)facRow["FacName"]).Equals(e.ProposedValue))
										e.ProposedValue = facRow["FacName"];
								}
								else
									e.AsNull();
							}
						}
						
						break;
					}

					case "SiteOwner":
					{
						if (!(e.IsNullOrEmpty()))
						{
							dataSiteOwner SiteOwnerClass = new dataSiteOwner(e.Row["FacName"] as string);
							DataRow siteRow = SiteOwnerClass.FindExistingItem((e.Row["FacName"] as string), new object[] { e.ProposedValue }, true);

							if (siteRow != null)
							{
								if (!((string)siteRow["OwnerName"]).Equals(e.ProposedValue))
									e.ProposedValue = siteRow["OwnerName"];
							}
							else
								e.RejectChanging();
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Deletes the row from the database when the DataTable deletes it; a failure only shows a
		/// database error.
		/// </summary>
		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if (e.Row.RowState != DataRowState.Detached)
			{
				if (!this.DeleteItem((string)e.Row["FacName"], e.Row))
					ErrorHandler.Show(Resources.err_Database);
			}
		}

		/// <summary>
		/// Deletes everything tied to a location in the row's facility: sampling records, interface
		/// links, stored data, location parameters, data view columns, limits, biosolids
		/// application data, nitrogen data and site data. Returns false at once when the facility
		/// directory or LocName is empty, and false when the connection is not open. Because retVal
		/// &amp;&amp; short-circuits, each statement runs only while all earlier ones have
		/// succeeded. No transaction wraps the statements, so a failure leaves the earlier deletes
		/// in place.
		/// </summary>
		public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
		{
			bool retVal = true;

			using(Sql sql = new Sql())
			{
				if(sql != null && sql.ConnectionOpen)
				{
					string strFacDir = dataFacility.FacilityDir((Row["FacName"] as string), sql);
					string strFacName = (Row["FacName"] as string);
					string strLocName = (Row["LocName"] as string);

					if (string.IsNullOrEmpty(strFacDir) || string.IsNullOrEmpty(strLocName))
						return false;

					// Sampling rows are removed from the deepest level up: SamplingMulti and
					// SamplingMPar are found by joining through SamplingPar and SamplingLoc, so
					// they must be deleted before those parent rows.
					string strSql = "DELETE FROM t1 FROM SamplingMulti AS t1 INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID WHERE t3.FacDir = @facDir AND t3.LocName = @locName";
					SqlParams prms = new SqlParams(new ZendeLiaSqlParam("@facDir", strFacDir), new ZendeLiaSqlParam("@locName", strLocName));
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "DELETE FROM t1 FROM SamplingMPar AS t1 INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID WHERE t3.FacDir = @facDir AND t3.LocName = @locName";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "DELETE FROM t1 FROM SamplingPar AS t1 INNER JOIN SamplingLoc AS t2 ON t1.IDRef = t2.ID WHERE t2.FacDir = @facDir AND t2.LocName = @locName";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "DELETE FROM SamplingLoc WHERE FacDir = @facDir AND LocName = @locName";
					retVal = retVal && sql.Execute(strSql, prms);

					/* Control Systems stuff */
					if (!string.IsNullOrEmpty(strFacName))
					{
						// This statement compares FacName with @facName, the facility name, as in
						// Rename.
						strSql = "UPDATE \"Interface\" SET LocName = '', ParName = '' WHERE FacName = @facName AND LocName = @locName";
						// Interface rows are not deleted; their LocName and ParName are blanked,
						// and only when the row has a facility name.
						retVal = retVal && sql.Execute(strSql, new SqlParams(new ZendeLiaSqlParam("@facName", strFacName), new ZendeLiaSqlParam("@locName", strLocName)));
					}

					/* ZendeLia data table */
					strSql = string.Format("DELETE FROM {0}_Data WHERE LocName = @locName", strFacDir);
					retVal = retVal && sql.Execute(strSql, prms);

					/* Location Parameters */
					strSql = "DELETE FROM LP WHERE FacDir = @facDir AND LocName = @locName";
					retVal = retVal && sql.Execute(strSql, prms);

					/* Data View Columns */
					strSql = "DELETE FROM DataViewColumn WHERE FacDir = @facDir AND LocName = @locName";
					retVal = retVal && sql.Execute(strSql, prms);

					/* PreLimits */
					strSql = string.Format("DELETE FROM {0}_PreLimit WHERE LocName = @locName", strFacDir);
					retVal = retVal && sql.Execute(strSql, prms);

					/* Application Data */
					strSql = string.Format("DELETE FROM {0}_BioApp WHERE BioSiteName = @locName OR BioSolid = @locName", strFacDir);
					retVal = retVal && sql.Execute(strSql, prms);

					/* Nitrogen Data */
					strSql = string.Format("DELETE FROM {0}_Nitrogen WHERE LocName = @locName", strFacDir);
					retVal = retVal && sql.Execute(strSql, prms);

					/* Site Limits */
					strSql = string.Format("DELETE FROM {0}_SiteLimit WHERE LocName = @locName", strFacDir);
					retVal = retVal && sql.Execute(strSql, prms);

					/* Bio Site */
					strSql = string.Format("DELETE FROM {0}_BioSite WHERE BioSiteName = @locName", strFacDir);
					retVal = retVal && sql.Execute(strSql, prms);
				}

				else
					retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// After a successful insert, the name is also added to the standard location list if it is
		/// not already there, using a one-row copy of the new row.
		/// </summary>
		public override bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName)
		{
			bool retVal = base.AddItem(strNameOrDirectory, Row, o, oName);
			dataStandardLoc sll = new dataStandardLoc();

			if (retVal && !sll.ItemExists(Row["LocName"]))
			{
				DataTable dt = Row.Table.Clone();
				dt.ImportRow(Row);

				sll.AddItemsIncomplete(dt);
			}

			return retVal;
		}

		/// <summary>
		/// Renames a location in every table that refers to it, inside one serializable transaction
		/// that commits only when every step succeeds. Returns false for an empty facility or name.
		/// Names that differ only in case count as equal, so nothing changes and true is returned.
		/// The type is read first because BioSite and BioSolid names also appear in the _BioApp and
		/// _BioSite tables under other columns. Any exception rolls the transaction back.
		/// </summary>
		public override bool Rename(Sql sql, string strNameOrDirectory, string OldName, string NewName)
		{
			bool retVal = true;

			if (string.IsNullOrEmpty(strNameOrDirectory) || string.IsNullOrEmpty(OldName) || string.IsNullOrEmpty(NewName))
				return false;

			if (!(string.Equals(OldName, NewName, StringComparison.OrdinalIgnoreCase)))
			{
				sql.BeginTransaction(IsolationLevel.Serializable);

				try
				{
					// Define transaction in database terms
					string facDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
					string facName = dataFacility.FacilityName(strNameOrDirectory, sql);

					string strOldLoc = OldName;
					// Read under the old name, before any update runs.
					LocType eLocType = dataLocation.GetLocType(strNameOrDirectory, OldName);
					string strNewLoc = NewName;

					string strSql = "UPDATE SamplingLoc SET LocName = @newLoc WHERE FacDir = @facDir AND LocName = @oldLoc";
					SqlParams prms = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir), new ZendeLiaSqlParam("@facName", this.FacName), new ZendeLiaSqlParam("@newLoc", strNewLoc), new ZendeLiaSqlParam("@oldLoc", strOldLoc));
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "UPDATE \"Interface\" SET LocName = @newLoc WHERE FacName = @facName AND LocName = @oldLoc";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "UPDATE \"LP\" SET LocName = @newLoc WHERE FacDir = @facDir AND LocName = @oldLoc";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "UPDATE Containers SET LocName = @newLoc WHERE FacDir = @facDir AND LocName = @oldLoc";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "UPDATE DataViewColumn SET LocName = @newLoc WHERE FacDir = @facDir AND LocName = @oldLoc";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = "UPDATE OpcDdeLinks SET LocName = @newLoc WHERE FacDir = @facDir AND LocName = @oldLoc";
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = string.Format("UPDATE {0}_Data SET LocName = @newLoc WHERE LocName = @oldLoc", facDir);
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = string.Format("UPDATE {0}_PreLimit SET LocName = @newLoc WHERE LocName = @oldLoc", facDir);
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = string.Format("UPDATE {0}_Location SET LocName = @newLoc WHERE LocName = @oldLoc", facDir);
					retVal = retVal && sql.Execute(strSql, prms);

					strSql = string.Format("UPDATE {0}_SiteLimit SET LocName = @newLoc WHERE LocName = @oldLoc", facDir);
					retVal = retVal && sql.Execute(strSql, prms);

					if (eLocType == LocType.BioSite)
					{
						strSql = string.Format("UPDATE {0}_BioApp SET BioSiteName = @newLoc WHERE BioSiteName = @oldLoc", facDir);
						retVal = retVal && sql.Execute(strSql, prms);

						strSql = string.Format("UPDATE {0}_BioSite SET BioSiteName = @newLoc WHERE BioSiteName = @oldLoc", facDir);
						retVal = retVal && sql.Execute(strSql, prms);
					}
					else if (eLocType == LocType.BioSolid)
					{
						strSql = string.Format("UPDATE {0}_BioApp SET BioSolid = @newLoc WHERE BioSolid = @oldLoc", facDir);
						retVal = retVal && sql.Execute(strSql, prms);
					}

					#region Charts
					/* Charts */
					if (retVal)
					{
						// Charts are updated only after all table updates have succeeded. Each
						// chart file that exists is loaded without a UI, its series for this
						// facility and the old name are pointed at the new name, and the chart is
						// saved. The chart files are written outside the database transaction, so
						// a later rollback does not undo them.
						DataTable dt = sql.ReadDataTable("SELECT ChartID FROM Charts");

						foreach (DataRow dr in dt.Rows)
						{
							if (File.Exists(Path.Combine(userVars.Storage.GetChartsPath(), ZendeLiaChart.GenerateChartFileName((int)dr["ChartID"]))))
							{
								using (ZendeLiaChart achart = new ZendeLiaChart((int)dr["ChartID"]))
								{
									achart.NoUI = true;
									achart.CreateControl();

									foreach (ZendeLiaSeries series in achart.Series)
									{
										if (StringEx.EqualsNoCase(series.FacDir, facDir) && StringEx.EqualsNoCase(series.LocName, strOldLoc))
											series.LocName = strNewLoc;
									}

									retVal = retVal && achart.SaveChart();
								}
							}
						}
					} 
					#endregion
				}
				catch (Exception) { retVal = false; }

				/* Commit */
				if (retVal) sql.CommitTransaction();
				else sql.RollbackTransaction();
			}

			return retVal;
		}

		/// <summary>
		/// Adds the biosolids calculation button to the navigator at most once, keyed by
		/// btnBioDefault.
		/// </summary>
		private void addBioDefault()
		{
			if(!this.grid.AttachedNavigator.Items.ContainsKey("btnBioDefault"))
			{
				ToolStripButton tb = new ToolStripButton(Resources.dataLP_BioCalcParameters, Resources.CalculateNow_16x, new EventHandler(this.defaultBioLP_Click), "btnBioDefault");
				tb.Overflow = ToolStripItemOverflow.AsNeeded;
				tb.TextImageRelation = TextImageRelation.ImageBeforeText;
				this.grid.AttachedNavigator.Items.Add(tb);
			}
		}

		/// <summary>
		/// Creates default biosolids location parameters for the selected rows after the user
		/// confirms. For BioSolid, each selected location gets its defaults plus a ~B applied
		/// parameter for each of its own non-~ parameters whose units appear in userVars.BioUnits.
		/// For BioSite, the facility's BioSolid parameters are read once, and for each selected
		/// site every qualifying parameter yields ~B, ~A and ~H parameters in LB, LB/Acre and
		/// KG/Hect. The current row's AssocPar is refreshed at the end.
		/// </summary>
		private void defaultBioLP_Click(object sender, EventArgs e)
		{
			string strTitle = string.Empty, strText = string.Empty;
			
			switch(this._LocType)
			{
				case LocType.BioSolid:
					strTitle = Resources.dataLP_BioCalcParameters_SolidTitle;
					strText = Resources.dataLP_BioCalcParameters_SolidText;
					break;
				case LocType.BioSite:
					strTitle = Resources.dataLP_BioCalcParameters_SiteTitle;
					strText = Resources.dataLP_BioCalcParameters_SiteText;
					break;
			}

			if (ZendeLiaMessageBox.Show(string.Format(strText, this.Text, this.grid.ZendeLia_SelectedRows.Count), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				DataTable locLPs = new DataTable();
				// The Metric option is passed to CreateDefaultBioLPs; only a stored value of 1
				// counts as metric.
				bool blnMetric = Sql.GetOptionInt32("Metric") == 1;

				switch (this._LocType)
				{
					case LocType.BioSolid:
						{
							dataLP lpc = new dataLP(this.FacName, LocType.BioSolid);
							foreach (DataRowView drv in this.grid.ZendeLia_SelectedRows)
							{
								lpc.CreateDefaultBioLPs(drv.Row, blnMetric, LocType.BioSolid);

								using (Sql sql = new Sql())
								{
									if (sql != null && sql.ConnectionOpen)
									{
										locLPs = sql.ReadDataTable(lpc.sqlContent((LocType)drv.Row["LocType"]) + " AND t1.LocName = '" + StringEx.SqlSafe(drv.Row["LocName"] as string) + "' AND t2.ParName NOT LIKE '~%'");
									}
								}

								foreach (DataRow lpDr in locLPs.Rows)
								{
									if (!(lpDr["Units"] is DBNull) && userVars.BioUnits.ContainsKey((lpDr["Units"] as string).ToLower()))
									{
										// The name is cut to 14 characters so the prefixed name is
										// at most 16; TotalNitrogenKjeldahl, for example, becomes
										// ~BTotalNitrogenK.
										string strShortName = (lpDr["ParName"] as string).Length > 14 ? (lpDr["ParName"] as string).Substring(0, 14) : (lpDr["ParName"] as string);
										lpc.CreateBioLP(lpDr, "~B" + strShortName, (lpDr["Description"] as string) + " Applied", "LB", 3);
									}
								}
							}
							break;
						}
					case LocType.BioSite:
						{
							dataLP lpc = new dataLP(this.FacName, LocType.BioSite);
							using (Sql sql = new Sql())
							{
								if (sql != null && sql.ConnectionOpen)
								{
									// With no LocName filter this reads the BioSolid parameters of
									// every location the query covers, and they serve as templates
									// for each site.
									locLPs = sql.ReadDataTable(lpc.sqlContent(LocType.BioSolid) + " AND t2.ParName NOT LIKE '~%'");

									if (locLPs.Columns.Contains("LocType"))
										locLPs.Columns["LocType"].ReadOnly = false;
								}
							}
							foreach (DataRowView drv in this.grid.ZendeLia_SelectedRows)
							{
								lpc.CreateDefaultBioLPs(drv.Row, blnMetric, LocType.BioSite);

								foreach (DataRow lpDr in locLPs.Rows)
								{
									// The template rows are rewritten in place for each site
									// before they go to CreateBioLP, which is why LocType was made
									// writable above.
									lpDr["LocName"] = drv["LocName"];
									lpDr["LocType"] = drv["LocType"];

									if (!(lpDr["Units"] is DBNull) && userVars.BioUnits.ContainsKey((lpDr["Units"] as string).ToLower()))
									{
										string strShortName = (lpDr["ParName"] as string).Length > 14 ? (lpDr["ParName"] as string).Substring(0, 14) : (lpDr["ParName"] as string);
										lpc.CreateBioLP(lpDr, "~B" + strShortName, (lpDr["Description"] as string) + " Applied", "LB", 3);
										lpc.CreateBioLP(lpDr, "~A" + strShortName, (lpDr["Description"] as string) + " Applied", "LB/Acre", 3);
										lpc.CreateBioLP(lpDr, "~H" + strShortName, (lpDr["Description"] as string) + " Applied", "KG/Hect", 3);
									}
								}
							}
							break;
						}
				}

				// Called directly to reuse its AssocPar recount; the method does not read the
				// sender or the event arguments.
				this.dataLocation_FormClosing(this, new FormClosingEventArgs(CloseReason.None, true));

				Cursor.Current = Cursors.Default;
			}
		}

		#endregion
		
		#region Static Methods
		
		/// <summary>
		/// Returns the stored type of one location, or 0 (All) when the connection is not open or
		/// the name does not match exactly one row, so 0 means unknown here.
		/// </summary>
		public static LocType GetLocType(string strNameOrDirectory, string LocName)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string strSql = "SELECT CAST(LocType AS INTEGER) AS LocType FROM {0}Location WHERE LocName = @locName";
					DataTable dtResult = sql.ReadDataTable(dataFacility.FacilitySql(strSql, strNameOrDirectory, sql), new SqlParams("@locName", LocName, SqlDbType.VarChar));

					if (dtResult.Rows.Count == 1)
					{
						return (LocType)dtResult.Rows[0]["LocType"];
					}
				}
			}

			return 0;
		}
		
		/// <summary>
		/// Returns a location's description, or an empty string when the location is not found; a
		/// DBNull description becomes null through the as cast.
		/// </summary>
		public static string GetDescription(string strNameOrDirectory, string LocName)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					string strSql = "SELECT Description FROM {0}Location WHERE LocName = @locName";
					DataTable dtResult = sql.ReadDataTable(dataFacility.FacilitySql(strSql, strNameOrDirectory, sql), new SqlParams("@locName", LocName, SqlDbType.VarChar));

					if (dtResult.Rows.Count == 1)
					{
						return (dtResult.Rows[0]["Description"] as string);
					}
				}
			}

			return "";
		}

		/// <summary>
		/// Reports whether a location is in service, with true as the default. BioSite and
		/// PreSampPoint rows use their own InService flag, and DBNull counts as out of service.
		/// Other types use the latest SectionHist entry for the name with a DateTime after the
		/// fixed lower bound, and stay true when there is no such entry or its flag is null. A
		/// connection passed in is reused and left open, while one created here is disposed. Errors
		/// are logged and shown, and the value reached so far is returned.
		/// </summary>
		public static bool InService(string strNameOrDirectory, string LocName, Sql sql)
		{
			bool retVal = true;

			try
			{
				Sql isql = sql;
				if (isql == null) isql = new Sql();

				if (isql != null && isql.ConnectionOpen)
				{
					string strSql = dataFacility.FacilitySql("SELECT CAST(LocType AS INTEGER) AS LocType, InService FROM {0}Location WHERE LocName = @locName", strNameOrDirectory, sql);
					DataTable dtResult = isql.ReadDataTable(strSql, new SqlParams("@locName", LocName, SqlDbType.VarChar));

					if (dtResult.Rows.Count == 1)
					{
						if ((LocType)dtResult.Rows[0]["LocType"] == LocType.BioSite || (LocType)dtResult.Rows[0]["LocType"] == LocType.PreSampPoint)
						{
							retVal = (dtResult.Rows[0]["InService"] is DBNull || !(bool)dtResult.Rows[0]["InService"]) ? false : true;
						}
						else
						{
							strSql = dataFacility.FacilitySql("SELECT TOP 1 InService FROM {0}SectionHist WHERE SectionName = @sectionName AND DateTime > '000000000000' ORDER BY DateTime DESC", strNameOrDirectory, sql);
							dtResult = isql.ReadDataTable(strSql, new SqlParams("@sectionName", LocName, SqlDbType.VarChar));

							if (dtResult.Rows.Count == 1 && !(dtResult.Rows[0]["InService"] is DBNull))
							{
								retVal = (bool)dtResult.Rows[0]["InService"];
							}
						}
					}
				}

				if (sql == null && isql != null) isql.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(string.Format("Error in dataLocation::InService():  {0}", ex.Message));
				ErrorHandler.Show("An error occurred while testing InService status of '" + LocName + "'", "Error in InService", ex);
			}

			return retVal;
		}
		
		/// <summary>
		/// Checks a location with a connection that is created and disposed for this call.
		/// </summary>
		public static bool IsValidLocation(string strNameOrDirectory, string strLocName)
		{
			return IsValidLocation(strNameOrDirectory, strLocName, null);
		}
		
		/// <summary>
		/// Returns true when the facility's _Location table contains the name at least once.
		/// Returns false for empty arguments, when the connection is not open, and after an error,
		/// which is logged and shown. The facility directory passes through StringEx.SqlSafe
		/// because it is inserted into the table name, while the location name goes in as a
		/// parameter.
		/// </summary>
		public static bool IsValidLocation(string strNameOrDirectory, string strLocName, Sql sql)
		{
			bool retVal = false;

			try
			{
				if (string.IsNullOrEmpty(strNameOrDirectory) || string.IsNullOrEmpty(strLocName))
					return false;

				Sql isql = sql;
				if (isql == null) isql = new Sql();

				if (isql != null && isql.ConnectionOpen)
				{
					retVal = (isql.ReadInt(string.Format("SELECT COUNT(*) FROM \"{0}_Location\" WHERE LocName = @d0", StringEx.SqlSafe(dataFacility.FacilityDir(strNameOrDirectory, isql))), new SqlParams("@d0", strLocName, SqlDbType.VarChar)) > 0);
				}

				if (sql == null && isql != null) isql.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(string.Format("Error in dataLocation::IsValidLocation():  {0}", ex.Message));
				ErrorHandler.Show("An error occurred while attempting to validate a Location.", "Error in IsValidLocation()", ex);
			}

			return retVal;
		}

		#endregion
	}
}
