/*
 * Lists the saved charts a user may see, deletes them together with their chart files, and looks
 * charts up by name or ID. FetchRawData and GetSchema both go through GetList, once with data and
 * once with the schema only. The grid hooks lock every column. In a pick list, Add closes the
 * dialog and then brings an already running Charts process of the same user to the front. The
 * optional None button replaces the list with one blank row and sets IsNoneSelected, which
 * FetchCellProperties then reads.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
	public class dataCharts : dataBaseClass
	{
		new public const string Name = "Charts";
		/// <summary>
		/// When true, PickList_InitGrid adds a None button to the pick list navigator.
		/// </summary>
		public bool AllowNone;
		/// <summary>
		/// Set only by the None button; while false, the blank-name row that button creates stays
		/// unselectable.
		/// </summary>
		public bool IsNoneSelected = false;

		#region dataBaseClass Members

		public override string BaseName { get { return Name; } }

		public override string[] TableKey { get { return new string[] { "ChartID" }; } }

		public override string TableName { get { return Name; } }

		public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }
		bool _allowFacChange = true;


		public override DataTable FetchRawData(object Argument)
		{
			return GetList(false);
		}

		public override DataTable GetSchema()
		{
			return GetList(true);
		}

		#endregion

		public dataCharts() : base() { }

		public DataTable GetList(bool SchemaOnly)
		{
			DataTable dt = new DataTable("ReturnTable");
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					// Charts with no FacDir are listed for everyone with Security 7; facility
					// charts appear only when the user has a UserSecurity row for that facility,
					// and they take its Charts value.
					string strSQL = "SELECT ChartID, ChartName, t3.FacName, (CASE WHEN t1.FacDir IS NULL THEN 7 ELSE t2.Charts END) AS \"Security\" FROM Charts AS t1 LEFT JOIN Facility as t3 ON t3.Directory = t1.FacDir LEFT JOIN UserSecurity as t2 ON t2.FacDir = t1.FacDir AND t2.UserName = @userName WHERE t1.FacDir IS NULL OR t2.Charts IS NOT NULL";
					SqlParams sqlParams = new SqlParams(
						new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar, false)
						);

					if (!String.IsNullOrEmpty(FacName))
					{
						// AND binds tighter than OR, so charts without a FacDir stay in the result
						// and only facility charts are narrowed to this facility.
						strSQL += " AND t1.FacDir = @facDir";
						sqlParams.Add("@facDir", dataFacility.FacilityDir(FacName, sql), SqlDbType.VarChar, false);
					}

					dt = sql.ReadDataTable(strSQL, sqlParams, SchemaOnly);
					// ChartID is made the primary key; when no connection opens, the empty
					// ReturnTable comes back without one.
					dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };
				}
			}

			return dt;
		}

		public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					// The file name comes from the ID, e.g. ChartID 12 gives Chart12.cht in the
					// charts storage folder.
					string strFileName = string.Format("Chart{0}.cht", e.Row["ChartID"]);
					string strSQL = "DELETE FROM Charts WHERE ChartID = @chartID";

					// The file is removed only after the database row is gone; a failed file
					// delete is reported but does not restore the row.
					if (sql.Execute(strSQL, new SqlParams("@chartID", e.Row["ChartID"], SqlDbType.Int)))
					{
						string strPath = Path.Combine(userVars.Storage.GetChartsPath(), strFileName);
						try
						{
							File.Delete(strPath);
						}
						catch (Exception ex)
						{
							ErrorHandler.Show(string.Format("Failed to delete the chart file '{0}'.", strFileName), ex);
						}
					}
					else
						ZendeLiaMessageBox.Show(grid.FindForm(), "Failed to delete chart from the database.", "Delete Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
			{
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm",this.GetType().Name));
			}			

			// The grid ID is PklCharts inside a pick list and Charts elsewhere.
			grid.ZendeLia_ID = (dlgPickList == null ? "" : "Pkl") + Name;

			grid.Splits[0].SpringMode = false;
			foreach (C1DisplayColumn dc in grid.Splits[0].DisplayColumns)
			{
				dc.Locked = true; // In charts we don't want the user to be able to edit fields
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
				if (e.Mode == MultiEdit.Mode.addMode)
				{
					e.Response = false;
					Form form = grid.FindForm();
					if (form is frmPickList)
					{
						// The search runs from the form's Disposed event, so it happens only after
						// the pick list is closed at the end of this branch.
						form.Disposed += (s, ea) =>
						{
							//Check for an existing Charts process and activate it
							Process[] pc = Process.GetProcesses();
							foreach (Process p in pc)
							{
								// Only the first process named Charts is examined: the outer break
								// leaves the loop whether or not its window was activated.
								if (p.ProcessName.Equals(Name))
								{
									dataFacility.FacilityType appSplit = ZendeLiaLicense.AppSplit();
									// appKey is the fragment expected in the running window's
									// title for this license's app split; for any other split it
									// stays empty and nothing is activated.
									string appKey = "";
									if (appSplit == dataFacility.FacilityType.WasteWater)
									{
										appKey = " Wastewater";
									}
									else if (appSplit == dataFacility.FacilityType.Water)
									{
										appKey = " Water";
									}
									else if (appSplit == dataFacility.FacilityType.PreTreatment)
									{
										appKey = " Pretreatment";
									}

									// Only a process running under the same user is activated.
									String owner = ProcessEx.GetProcessOwner(p);
									if (owner != null)
										if (StringEx.EqualsNoCase(owner, ZendeLiaLicense.DomainUserName))
											if (!string.IsNullOrWhiteSpace(appKey) && p.MainWindowTitle.Contains(appKey)) {
												IntPtr hWnd = NativeMethods.SendMessage(p.MainWindowHandle, 41254u, IntPtr.Zero, IntPtr.Zero);
												// Only a reply of 1 to the custom message leads to
												// the window being looked up by its title and
												// brought to the foreground.
												if (hWnd.Equals(new IntPtr(1)))
												{
													hWnd = NativeMethods.FindWindow(null, p.MainWindowTitle);
													if (!hWnd.Equals(IntPtr.Zero))
														NativeMethods.SetForegroundWindow(hWnd);
												}

												break;
										}
									break;
								}
							}
						};

						form.Close();
					}
				}

			}
			else if (sender is ToolStripItem)
			{
				// When called from the navigator, rows may be added and removed but not edited,
				// and the Add Similar choice is removed.
				grid.ZendeLia_AllowAddRows = true;
				grid.ZendeLia_AllowEditRows = false;
				grid.ZendeLia_AllowRemoveRows = true;

				if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
					grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");
			}
		}

		public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
			C1TrueDBGrid grd = (C1TrueDBGrid)sender;
			if (String.IsNullOrEmpty((grd.Columns["ChartName"].CellValue(grd.DSRow(e.Row)).ToString())))
			{
				// Only the None row has an empty ChartName; it becomes selectable once None has
				// been chosen.
				e.RowUnselectable = !IsNoneSelected;
			}
		}

		#region Picklist methods

		public override void PickList_InitGrid()
		{
			IsNoneSelected = false;
			if (AllowNone)
			{
				dlgPickList.zendeLiaBindingNavigator1.Items.Add(new ToolStripButton(SharedResources.Properties.Resources.frm_PickList_None, null, new EventHandler(zendeLiaBindingNavigator1_OnNone), "btnNone"));
				dlgPickList.zendeLiaBindingNavigator1.Items["btnNone"].Alignment = ToolStripItemAlignment.Right;
				dlgPickList.zendeLiaBindingNavigator1.Items["btnNone"].Overflow = ToolStripItemOverflow.Never;
			}
		}

		private void zendeLiaBindingNavigator1_OnNone(object sender, EventArgs e)
		{
			dlgPickList.c1TrueDBGrid1.ClearFilters();
			DataTable dt = (DataTable)dlgPickList.c1TrueDBGrid1.ZendeLia_BindingSource.DataSource;
			// Clone copies the columns but no rows, giving a detached row with the list's schema.
			// After VerifyDataRow the row gets a blank ChartName, replaces every row in the table
			// and is selected, so the dialog returns OK with an empty chart name.
			DataRow dr = dt.Clone().NewRow();
			dlgPickList.c1TrueDBGrid1.VerifyDataRow(dr, false, true, false, false);
			dr["ChartName"] = "";
			dt.Clear();
			dt.Rows.Add(dr.ItemArray);
			dlgPickList.c1TrueDBGrid1.SelectInitialRow();
			IsNoneSelected = true;
			dlgPickList.DialogResult = DialogResult.OK;
			dlgPickList.Close();
		}

		#endregion

		#region Static Methods

		/// <summary>
		/// Matches the name across all facilities; returns false when no connection opens.
		/// </summary>
		public static bool ChartsExists(string ChartName)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
					return sql.ReadInt("SELECT COUNT(*) FROM Charts WHERE ChartName = @chartName", new SqlParams("@chartName", ChartName, SqlDbType.VarChar)) > 0;
			}

			return false;
		}

		public static string GetChartName(int ChartID)
		{
			string strName = "";

			using (Sql sql = new Sql(false))
			{
				if (sql != null && sql.ConnectionOpen)
				{
					strName = sql.ReadString("SELECT ChartName FROM Charts WHERE ChartID = @chartID", new SqlParams("@chartID", ChartID, SqlDbType.Int));
				}
			}

			return strName;
		}

		public static int GetChartID(string ChartName)
		{
			return GetChartID(ChartName, null);
		}
		public static int GetChartID(string ChartName, string FacDir)
		{
			// int.MinValue is returned for an empty name or when no connection opens.
			int ChartId = int.MinValue;
			if (!string.IsNullOrEmpty(ChartName))
			{
				using (Sql sql = new Sql(false))
				{
					if (sql != null && sql.ConnectionOpen)
					{
						SqlParams param = new SqlParams("@chartName", ChartName, SqlDbType.VarChar);
						// Without FacDir the name is matched in any facility.
						if (string.IsNullOrEmpty(FacDir))
						{
							ChartId = sql.ReadInt("SELECT ChartID FROM Charts WHERE ChartName = @chartName", param);
						}
						else
						{
							param.Add(new ZendeLiaSqlParam("@facDir", FacDir, SqlDbType.VarChar, false));
							ChartId = sql.ReadInt("SELECT ChartID FROM Charts WHERE ChartName = @chartName AND FacDir = @facDir", param);
						}
					}
				}
			}

			return ChartId;
		}

		#endregion

	}
}
