/*
 * Shows one of four kinds of facility chemical rows in a grid and pick list, chosen by the
 * ChemicalType passed to the constructor. All four kinds share one per-facility Chemical table and
 * are told apart by the stored UnitType code. Codes 0 to 3 are chemical units, while 4, 8 and 16
 * mark nutrient, conventional and nonconventional rows, the same numbers as ChemicalType.
 * sqlContent builds a query with facility placeholders that FacilitySql fills, and dt_Patch then
 * turns the helper ~UnitType column into UnitType or drops it. The grid hooks lock rows by user
 * permission and open the add or edit dialogs, while GetChemical reads a single record the same
 * way outside a grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{	
	public class dataChemical : dataBaseClass
	{
		new public const string Name = "Chemical";
		/// <summary>
		/// Fixed at construction; it decides the base name, the grid ID, the help page, the dialogs
		/// used and whether UnitType is kept.
		/// </summary>
		private ChemicalType _chemType;
		
		#region dataBaseClass Members

		/// <summary>
		/// For example, BioNutrient gives Nutrient, while Chemical falls through to Name.
		/// </summary>
		public override string BaseName
		{
			get
			{
				if (_chemType == ChemicalType.BioNutrient)
					return "Nutrient";
				else if (_chemType == ChemicalType.Conventional)
					return "Conventional";
				else if (_chemType == ChemicalType.NonConventional)
					return "NonConventional";
				else
					return Name;
			}
		}
		
		/// <summary>
		/// The {0} placeholder is filled with the facility by FacilitySql before the name is used
		/// in SQL.
		/// </summary>
		public override string TableName	{ get { return "{0}"+ Name;	}	}

		public override string[] TableKey { get { return new string[] { "Sort" }; } }

		public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }
		bool _allowFacChange = true;

		#endregion

		#region Constructors

		public dataChemical(string strFacName, ChemicalType chemType) : base()
		{
			FacName = strFacName;
			_chemType = chemType;
		}

		#endregion

		#region Public (dataBaseClass overrides)

		/// <summary>
		/// Creates the SQL statement for a chemical type. ChemicalType may be passed in as Argument in the request method
		/// </summary>
		/// <param name="o">The object passed in from FetchRawData</param>
		/// <returns>SQL Statement as a string</returns>
		public override string sqlContent(object o)
		{
			string strReturn = "";

			//Argument may also be passed in via the inherited request method
			ChemicalType  chemArgument = o is ChemicalType ? (ChemicalType)o : _chemType;

			switch (chemArgument)
			{
				case ChemicalType.Chemical:
					strReturn = "SELECT '{1}' AS FacName, ParName, \"Percent\", SpecGravity, Cost";
					break;
				case ChemicalType.BioNutrient:
					strReturn = "SELECT '{1}' AS FacName, ParName, Cost";
					break;
				case ChemicalType.Conventional:
				case ChemicalType.NonConventional:
					strReturn = "SELECT '{1}' AS FacName, ParName";
					break;
				default:
					break;
			}

			// UnitType is cast to an integer and aliased ~UnitType so dt_Patch can convert or
			// remove it.
			strReturn += ", CAST(UnitType AS INTEGER) AS \"~UnitType\"";
			strReturn += ", Chemical AS \"Security\"";
			strReturn += " FROM \"{0}Chemical\"";
			// The user name is escaped with SqlSafe and placed inline. The inner join on this
			// user's UserSecurity row supplies the Security column and returns no rows when the
			// user has no entry for the facility.
			strReturn += " INNER JOIN UserSecurity ON FacDir = '{0}' AND UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";
			// Chemicals take every unit type below 4 (Pounds through Liters); the other kinds
			// match their own code exactly, e.g. Conventional adds = 8.
			if ((int)chemArgument == (int)ChemicalType.Chemical)
				strReturn += " WHERE CAST(UnitType AS INTEGER) < " + (int)ChemicalType.BioNutrient;
			else
				strReturn += " WHERE CAST(UnitType AS INTEGER) = " + ((int)chemArgument).ToString();

			// FacilitySql fills the {0} and {1} placeholders for FacName.
			return dataFacility.FacilitySql(strReturn, FacName);
		}

		public override void dt_Patch(DataTable dt, object o)
		{
			if (dt.Columns.Contains("~UnitType"))
			{
				// Only Chemical and BioNutrient keep a UnitType column, copied row by row as an
				// int. The helper column is removed for every kind, so Conventional and
				// NonConventional tables have no UnitType. The decision uses the instance type,
				// not the argument.
				if ((int)_chemType <= (int)ChemicalType.BioNutrient)
				{
					dt.Columns.Add(new DataColumn("UnitType", typeof(int)));
					foreach (DataRow dr in dt.Rows)
					{
						dr["UnitType"] = dr["~UnitType"];
					}
				}
				dt.Columns.Remove("~UnitType");
			}
		}

		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			// Detached rows were never stored, so nothing is deleted for them. Otherwise the row
			// is removed by ParName from the facility named in its own FacName, and AcceptChanges
			// runs only on success.
			if (e.Row.RowState != DataRowState.Detached)
			{
				using (Sql sql = new Sql())
				{

					if (sql != null && sql.ConnectionOpen)
					{
						string facName = e.Row["FacName"].ToString();
						string sqlString = dataFacility.FacilitySql("DELETE FROM \"" + TableName + "\" WHERE ParName = @parName", facName, sql);
						bool deleted = sql.Execute(sqlString, new SqlParams("@parName", e.Row["ParName"], SqlDbType.VarChar));
						if (!deleted)
							ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_DeleteFailed, Name), (string)null, MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							e.Row.AcceptChanges();
					}
				}
			}
		}

		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			C1TrueDBGrid grd = (C1TrueDBGrid)sender;
			C1DisplayColumn dc = grd.Splits[0].DisplayColumns[e.Col];
			DataRow dr = grd.DataRow(e.Row);

			// Rows the user may not add or edit under the Chemical section are locked entirely.
			if (!dataUserSecurity.HasPermissionFromGrid(dr, SecurityType.AddEdit, SecuritySection.Chemical))
			{
				e.RowLocked = true;
				e.Locked = true;
				e.TextLocked = true;
			}
		}

		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
			{
				if (_chemType == ChemicalType.BioNutrient)
					((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, "BioNutrient.htm");
				else
					((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", this.GetType().Name));
			}
				

			// The grid ID is the enum name, e.g. BioNutrient.
			grid.ZendeLia_ID = _chemType.ToString();

			foreach (C1DisplayColumn dc in grid.Splits[0].DisplayColumns)
			{
				if (dc.DataColumn.DataField == "Percent")
				{
					dc.DataColumn.NumberFormat = "Percent"; //C1TrueDbGrid will detect range and select the right percent format
				}
				dc.Locked = true; // do not allow normal users to edit
			}
			if ((int)_chemType <= (int)ChemicalType.BioNutrient)
			{
				// Only the kinds that keep UnitType after dt_Patch get its value list.
				grid.SetValues("UnitType", typeof(ChemicalUnitType));
			}
			grid.SetValues("Security", typeof(SecurityType));
			grid.SetColumnProperties();
			grid.AliasColumnHeaders();
			grid.LoadLayout();
		}

		public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
		{
			if (sender is ZendeLiaGrid)
			{
				#region Multi Edit/Insert Mode

				ChemicalType type;

				#region Option - Add New
				
				if (e.Mode == MultiEdit.Mode.addMode)
				{
					type = _chemType;
					switch (type)
					{
						case ChemicalType.Chemical:
							using (frmChemical frm = new frmChemical(FacName))
								FormEx.ShowDialog(frm, grid.FindForm());
							break;
						case ChemicalType.BioNutrient:
							using (frmBioNutrient frm = new frmBioNutrient(FacName, e.Mode))
								FormEx.ShowDialog(frm, grid.FindForm());
							break;
						case ChemicalType.Conventional:
						case ChemicalType.NonConventional:
							{								
								dataParameter dbParameter = new dataParameter(FacName);
								// Conventional and NonConventional have no dialog: the parameters
								// picked here are inserted straight into the facility's table.
								DataRow[] rows = dbParameter.GetSelectedItems(grid.FindForm());
								if (rows.Length > 0)
								{
									using (Sql sql = new Sql())
									{
										if (sql != null && sql.ConnectionOpen)
										{
											string dir = dataFacility.FacilityDir(FacName, sql);
											// Nothing is inserted when the facility name resolves
											// to no directory.
											if(!string.IsNullOrEmpty(dir))
											{
												bool result = true;
												foreach (DataRow row in rows)
												{
													// The first failed insert stops the loop; rows
													// already inserted stay.
													if (!result)
														break;
													string strSQL = string.Format("SELECT TOP 1 1 FROM {0}_Chemical WHERE ParName = @parName", dir);
													// Parameters already in the table are skipped, so
													// picking one twice inserts nothing.
													if (sql.ReadObject(strSQL, new SqlParams("@parName", (string)row["ParName"], SqlDbType.VarChar)) == null)
													{
														// Sort is the highest existing value plus 2, e.g. 6
														// gives 8, and an empty table gives 2.
														int nextSort = sql.ReadInt(string.Format("SELECT ISNULL(MAX(Sort),0)+2 FROM {0}_Chemical", dir));
														strSQL = string.Format("INSERT INTO {0}_Chemical (Sort, ParName, UnitType) VALUES (@sort, @parName, @unitType)", dir);
														// UnitType is stored as one byte holding 8 or 16,
														// the code that sqlContent and GetChemical filter
														// on.
														SqlParams sqlParams = new SqlParams(
															new ZendeLiaSqlParam("@sort", nextSort, SqlDbType.SmallInt, false),
															new ZendeLiaSqlParam("@parName", (string)row["ParName"], SqlDbType.VarChar, false),
															new ZendeLiaSqlParam("@unitType", new byte[] { (byte)(_chemType == ChemicalType.Conventional ? 8 : 16) }, SqlDbType.VarBinary, false)
															);
														result = result && sql.Execute(strSQL, sqlParams);
													}
												}
											}
										}
									}
								}
							}
							break;
						default:
							break;
					}
				}
				#endregion

				#region Options - Properties/Edit

				else if((e.Mode == MultiEdit.Mode.editMode) || (e.Mode == MultiEdit.Mode.propertiesMode))
				{
					// Editing needs exactly one selected row; Conventional and NonConventional
					// rows open nothing.
					if (grid.ZendeLia_SelectedRows.Count == 1)
					{
						DataRowView drv = (DataRowView)grid.ZendeLia_SelectedRows[0];
						type = _chemType;
						switch (type)
						{
							case ChemicalType.Chemical:
								using (frmChemical frm = new frmChemical(drv["FacName"].ToString()))
								{
									if (drv != null)
									{
										if (!(drv["ParName"] is DBNull))
										{
											frm.Parameter = (string)drv["ParName"];
										}
										// UnitType is read from the int column that dt_Patch
										// added.
										frm.UnitType = (ChemicalUnitType)((int)drv["UnitType"]);
										if (!(drv["Percent"] is DBNull))
										{
											double perc = (double)drv["Percent"];
											// A positive stored fraction is shown as a percentage,
											// e.g. 0.25 becomes 25; zero or negative values pass
											// through unchanged.
											if (perc > 0) perc *= 100;
											frm.PercentStrength = perc.ToString();
										}
										else
										{
											frm.PercentStrength = drv["Percent"].ToString();
										}
										frm.SpecificGravity = drv["SpecGravity"].ToString();
										frm.CostPerUnit = drv["Cost"].ToString();
									}
									else
									{
										frm.UnitType = ChemicalUnitType.Pounds;
									}

									FormEx.ShowDialog(frm, grid.FindForm());
								}
								break;
							case ChemicalType.BioNutrient:
								using (frmBioNutrient frm = new frmBioNutrient(drv["FacName"].ToString(), e.Mode))
								{
									if (drv != null)
									{
										if (!(drv["ParName"] is DBNull))
										{
											frm.Parameter = (string)drv["ParName"];
										}
										if (!(drv["Cost"] is DBNull))
										{
											// Cost is read as a double and handed to the dialog as
											// a decimal.
											frm.Cost = Convert.ToDecimal((double)drv["Cost"]);
										}
									}
									FormEx.ShowDialog(frm, grid.FindForm());
								}
								break;
							case ChemicalType.Conventional:
							case ChemicalType.NonConventional:
								break;
							default:
								break;
						}
					}
				}
				#endregion

				// Runs after every mode, including add and edit calls that opened no dialog.
				grid.RefreshBegin();
				e.Response = false;
				#endregion
			}
			else if (sender is ToolStripItem)
			{
				if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
					grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");

				// From the navigator, Add and Delete follow the selected rows' permissions, Edit
				// needs a single row plus Add permission, and the response mirrors Edit.
				grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit, SecuritySection.Chemical);
				grid.AttachedNavigator.EditItem.Enabled = grid.ZendeLia_SelectedRows.Count == 1 && grid.AttachedNavigator.NewItem.Enabled;
				grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.Chemical);
				e.Response = grid.AttachedNavigator.EditItem.Enabled;
			}
		}
		#endregion

		#region Picklist methods

		public override void PickList_InitGrid()
		{

			// Only Chemical and BioNutrient set a status text; the wording depends on whether
			// several rows can be picked at once.
			switch (_chemType)
			{
				case ChemicalType.Chemical:
					if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
						dlgPickList.StatusText = "Add new or edit existing Chemicals by selecting single or multiple entries.";
					else
						dlgPickList.StatusText = "Add new or edit existing Chemical by selecting a single entry.";
					break;
				case ChemicalType.BioNutrient:
					if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
						dlgPickList.StatusText = "Add new or edit existing BioSolids Nutrients by selecting single or multiple entries.";
					else
						dlgPickList.StatusText = "Add new or edit existing BioSolids Nutrient by selecting a single entry.";
					break;
			}

			// last - must be after statustext is set
			base.PickList_InitGrid();
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Returns a chemical record based on the name or directory of the facility in which it's contained
		/// </summary>
		/// <param name="strNameOrDirectory">Name or directory of the facility</param>
		/// <param name="strParName">Name of the parameter</param>
		/// <param name="ChemType">Chemical type. This may be Chemical, BioNutrient, Conventional, or NonConventional</param>
		/// <param name="sql">An instantiated sql object</param>
		/// <returns></returns>
		public static ChemicalRec GetChemical(string strNameOrDirectory, string strParName, ChemicalType ChemType, Sql sql)
		{
			// Stays null when no connection opens, when the query does not return exactly one row,
			// or when an exception is caught.
			ChemicalRec rec = null;

			try
			{
				Sql dbSQL = (sql == null ? new Sql() : sql); // this prevents the need to reinstatiate sql each time this method is called back-to-back

				if (dbSQL != null && dbSQL.ConnectionOpen)
				{
					// This instance serves only to run dt_Patch with the requested type.
					dataChemical dbChemical = new dataChemical(dataFacility.FacilityName(strNameOrDirectory, dbSQL), ChemType);
					string strResolvedDir = dataFacility.FacilityDir(strNameOrDirectory, dbSQL); //This ensures that the dir is resolved whether we pass the name or directory
					string sqlStatement = string.Empty;

					switch (ChemType)
					{
						case ChemicalType.Chemical:
							sqlStatement = "SELECT '{1}' AS FacName, ParName, \"Percent\", SpecGravity, Cost, CAST(UnitType AS INTEGER) AS \"~UnitType\" FROM {0}Chemical";
							break;
						case ChemicalType.BioNutrient:
							sqlStatement = "SELECT '{1}' AS FacName, ParName, Cost, CAST(UnitType AS INTEGER) AS \"~UnitType\" FROM {0}Chemical";
							break;
						case ChemicalType.Conventional:
						case ChemicalType.NonConventional:
							sqlStatement = "SELECT '{1}' AS FacName, ParName, CAST(UnitType AS INTEGER) AS \"~UnitType\" FROM {0}Chemical";
							break;
						default:
							break;
					}

					SqlParams sp = new SqlParams();
					// 4 is the BioNutrient code, so this is the same chemical filter as in
					// sqlContent, with the other kinds bound through @unitType.
					if ((int)ChemType == (int)ChemicalType.Chemical)
					{
						sqlStatement += " WHERE CAST(UnitType AS INTEGER) < 4";
					}
					else
					{
						sqlStatement += " WHERE CAST(UnitType AS INTEGER) = @unitType";
						sp.Add("@unitType", (int)ChemType, SqlDbType.Int, false);
					}

					sqlStatement += " AND ParName = @parName";
					sp.Add("@parName", strParName, SqlDbType.VarChar, false);

					sqlStatement = dataFacility.FacilitySql(sqlStatement, strNameOrDirectory, dbSQL);//Don't resolve dir in this call which would intoduce a second sql connection
					DataTable dt = dbSQL.ReadDataTable(sqlStatement, sp);

					// dt_Patch uses the constructed type to keep or drop UnitType; Conventional
					// and NonConventional then lose it, so their record takes the unit type from
					// ChemType, which the WHERE clause matched.
					dbChemical.dt_Patch(dt, null);
					// A missing or ambiguous ParName yields null.
					if (dt.Rows.Count == 1)
					{
						switch (ChemType)
						{
							case ChemicalType.Chemical:
								rec = new ChemicalRec(strResolvedDir, strParName, new TypedData(dt.Rows[0]["Percent"]), new TypedData(dt.Rows[0]["SpecGravity"]), new TypedData(dt.Rows[0]["Cost"]), ChemType, (ChemicalUnitType)dt.Rows[0]["UnitType"]);
								break;
							case ChemicalType.BioNutrient:
								rec = new ChemicalRec(strResolvedDir, strParName, new TypedData(dt.Rows[0]["Cost"]), ChemType, (ChemicalUnitType)dt.Rows[0]["UnitType"]);
								break;
							case ChemicalType.Conventional:
							case ChemicalType.NonConventional:
								rec = new ChemicalRec(strResolvedDir, strParName, ChemType, (ChemicalUnitType)(int)ChemType);
								break;
							default:
								break;
						}
					}
				}

				// Only a connection created here is disposed; a caller's sql is left open for
				// further calls.
				if (sql == null && dbSQL != null)
					dbSQL.Dispose();
			}
			catch (Exception ex)
			{
				// The error is both logged and shown, and null is returned.
				ErrorHandler.WriteError(string.Format("Error in dataChemical::GetChemical():  {0}",ex.Message));
				ErrorHandler.Show("An error occurred while retrieving a chemical record.", "Error in GetChemical()", ex);
			}

			return rec;
		}
		#endregion

		#region Enums

		/// <summary>
		/// The values are the UnitType codes stored for each kind; Chemical's 0 is the lower bound
		/// of the range 0 to 3 that chemical rows use.
		/// </summary>
		public enum ChemicalType : int
		{
			Chemical = 0,
			BioNutrient = 4,
			Conventional = 8,
			NonConventional = 16,
		}

		/// <summary>
		/// Pounds through Liters are the units a chemical row may carry.
		/// </summary>
		public enum ChemicalUnitType : int
		{
			Pounds = 0,
			Kilograms = 1,
			Gallons = 2,
			Liters = 3,
			Excluded = 4, // BioNutrient rows (4) and up are left out of the chemical lists
		}

		#endregion
	}
}
