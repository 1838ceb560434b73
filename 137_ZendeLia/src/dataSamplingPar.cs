/*
 * Backs an editable grid of per-parameter sampling details for the location and date selected in a
 * master grid. The master grid's current row is exposed as Argument, and the facility name, header
 * text, query filter and security checks are read from it. sqlContent builds a facility-specific
 * query joining locations, parameters, sampling records, summary types, stored values and user
 * security; dt_Patch then turns the raw "~" columns into typed columns and builds the Multi
 * display text. Edits pass through dt_ColumnChanging, which cleans time text, and
 * dt_ColumnChanged, which routes Result to dataData.UpdateItem and other stored columns through
 * UpdateItem. grid_FetchCellProperties locks cells by security and supplies cell menus, and
 * grid_ZendeLia_OnButtonClick opens the date, time and multi-value editors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
	/// <summary>
	/// Every LP parameter of the master row's location appears in the grid; the SamplingPar (t4)
	/// columns stay null until a SamplingPar record is created for that parameter, either on its
	/// first edit or from the Multi button.
	/// </summary>
	public class dataSamplingPar : dataBaseClass  
	{
        public override string BaseName => Name;
        public const string Name = "SampPar";

        public override string TableName => "SamplingPar";

        /// <summary>
        /// Refers to SamplingPar through its query alias t4, so it must stay in step with the alias
        /// used in sqlContent.
        /// </summary>
        public override string[] TableKey => new string[] {"t4.ID"};

        /// <summary>
        /// Returns the DataRow behind the master grid's current item, or null when there is no
        /// master grid or nothing is selected; FacName, AdditionalText, the SQL filter and the
        /// security checks all read their values from this row.
        /// </summary>
        public override object Argument
        {
            get
            {
                if (MasterGrid == null || MasterGrid.ZendeLia_BindingSource.Current == null)
                {
                    return null;
                }
                else
                {
                    return ((DataRowView)MasterGrid.ZendeLia_BindingSource.Current).Row;
                }
            }

        }
        /// <summary>
        /// Null whenever there is no selected master row; otherwise the master row's FacName cast
        /// as a string, which is null if the cell is not a string.
        /// </summary>
        public override string FacName
        {
            get
            {
                if (Argument == null)
                {
                    return null;
                }
                return ((DataRow)Argument)["FacName"] as string;
            }

        }
        /// <summary>
        /// An explicitly set text takes precedence; otherwise the text is built from the master row
        /// as "&lt;date label&gt;: &lt;hourly LocDate&gt;; &lt;location label&gt;: &lt;LocName&gt;
        /// - &lt;LocDesc&gt;". It is null when neither source is available.
        /// </summary>
        public override string AdditionalText
        {
            get
            {
                if (!string.IsNullOrEmpty(_AdditionalText))
                {
                    return _AdditionalText;
                }
                var drv = (DataRow)Argument;
                if (drv != null)
                {
                    return global::ZendeLia.SharedResources.Properties.Resources.grd_Default_Date 
                        + ": " + ((TypedDate)drv["LocDate"]).Value.ToDateTime().ToStringHourly()
                        + "; " + global::ZendeLia.SharedResources.Properties.Resources.grd_Default_LocName + ": " + drv["LocName"]?.ToString()
                        + " - " + drv["LocDesc"]?.ToString();
                }
                return null;
            }
            set
            {
                _AdditionalText = value;
            }
        }
        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }
        private bool _allowFacChange;

        /// <summary>
        /// Source of Argument; it is only read, never changed, after construction.
        /// </summary>
        private ZendeLiaGrid MasterGrid;
        private string _AdditionalText = null;

        /// <summary>
        /// Binds only the master grid; grid is left unset and InitGrid is not run, so this instance
        /// has no grid of its own to lay out.
        /// </summary>
        public dataSamplingPar(ZendeLiaGrid theMasterGrid)  
		{ 
            MasterGrid = theMasterGrid; 
		}

        /// <summary>
        /// The grid's ZendeLia_ID falls back to the constant "SampPar" when ID is null or empty.
        /// MasterGrid is assigned before InitGrid so Argument already resolves if initialisation
        /// reads it.
        /// </summary>
        public dataSamplingPar(ZendeLiaGrid theGrid, ZendeLiaGrid theMasterGrid, string ID)  
		{ 
            MasterGrid = theMasterGrid;

			grid = theGrid;
			grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
			grid.Text = Text;
			
			InitGrid(); 
		}

		/// <summary>
		/// Builds the detail query for the master row passed in o. The {0} and {1} placeholders are
		/// left in the text for dataFacility.FacilitySql, which receives the row's FacName: {0} is
		/// used as the facility directory and as the prefix of the "{0}Data" table, and {1} is
		/// compared with Interface.FacName.
		/// </summary>
		public override string sqlContent(object o)
		{
			DataRow drv = (DataRow)o;
            string ssqlContent;

			//Create Default row if null
			if( o == null )
			{
				// With no master row, a one-row default row is built with ID 0, the first
				// facility's name and a blank date. Because no SamplingLoc has ID 0, the query
				// still returns the full column set with no rows.
				DataTable dt = new DataTable();

                dt.Columns.Add("ID",typeof(int));;
				dt.Columns.Add("FacName").MaxLength = 30;
                dt.Columns.Add("LocDate", typeof( TypedDate ));
				
                DataTable dtFacility = new dataFacility(FacName).FetchPatchedData();

                // If the facility lookup returns nothing, there is no facility to substitute and
                // the method returns null instead of SQL.
                if (dtFacility.Rows.Count > 0)
                    o = dt.Rows.Add(new object[] { 0, dtFacility.Rows[0]["FacName"], TypedDate.Blank });
                else
                    return null;
			}

			// Re-read because o may have been replaced by the default row above.
			drv = (DataRow)o;

            // HourlyCount counts data rows strictly between LocDate and LocDate plus one day; for
            // a LocDate at 08:00 it counts rows after 08:00 and before 08:00 the next day, with
            // both bounds excluded. Security takes the per-parameter LPSecurity level when one
            // exists, else the low three bits of the user's LPSetupDataDefault. Columns prefixed
            // "~" hold raw values that dt_Patch converts and then drops.
            ssqlContent = "SELECT t1.LocName, t4.ID, t1.ID AS \"IDRef\", t2.ParName, t2.Units, " +
                "CAST(t2.ParDecimal AS INTEGER) AS ParDecimal, " +
                "t5.Type AS MultiType, " +
                "(SELECT COUNT(*) FROM SamplingMPar WHERE IDRef = t4.ID AND Include <> 0) AS \"MultiCount\", " +
                @"(SELECT COUNT(*) FROM ""{0}Data"" WHERE LocName = t2.LocName AND ParName = t2.ParName " +
                "AND DateTime > '" + ((TypedDate)drv["LocDate"]).Value.ToDateTime().ToYYYYMMDDHHMM() + "' AND DateTime < '" + ((TypedDate)drv["LocDate"]).Value.ToDateTime().AddDays(1).ToYYYYMMDDHHMM() + "') AS \"HourlyCount\", " +
                "CAST(t6.Type AS INTEGER) AS \"~DataType\", t6.Value AS \"~Result\", " +
                "t2.Hourly, CAST(t2.HourlyType AS INTEGER) AS \"HourlyType\", " +
                "t4.MethodNum, t4.BottleNum, t4.PreviousNum, t4.Special, t4.DataQuality, " +
                "t4.DataQualReas, t4.DataQualReslt, " +
                "t4.AnalStartDate  AS \"~AnalStartDate\", t4.AnalyteCode, t4.AnalyticalLab, " +
                "t4.AnalStartTime AS \"~AnalStartTime\", t4.AnalCompDate AS \"~AnalCompDate\", t4.AnalCompTime AS \"~AnalCompTime\", " +
                "t4.RunNum, t4.BasisCode, t4.QACode, t4.QCDate AS \"~QCDate\", t4.PriorityReview, t4.AnalystNumber, " +
                "t4.Comments, COALESCE(ts2.\"Level\", ts1.LPSetupDataDefault & 7) AS \"Security\", " +
                "t2.Description AS \"ParDesc\", t2.Protected, t2.FormulaName, t2.LowerLimit, t2.UpperLimit, ";
            // The two branches differ only in the string-length function, LENGTH for Pervasive and
            // LEN for SQL Server. DP is a bit that is set when a Sync row exists for this location
            // and parameter.
            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    ssqlContent += "CAST((SELECT COUNT(*) FROM Sync WHERE FacShortDir = SUBSTRING('{0}', 5, LENGTH('{0}') - 5) " +
                        "AND LocName = t2.LocName AND ParName = t2.ParName) AS BIT) AS \"DP\", ";
                    break;
                case DBProviderType.SqlServer:
                    ssqlContent += "CAST((SELECT COUNT(*) FROM Sync WHERE FacShortDir = SUBSTRING('{0}', 5, LEN('{0}') - 5) " +
                        "AND LocName = t2.LocName AND ParName = t2.ParName) AS BIT) AS \"DP\", ";
                    break;
            }

            // DDE is a bit that is set when an Interface row exists for the facility, location and
            // parameter. t6 joins the stored value at exactly LocDate, and the WHERE clause keeps
            // only the master row's location and drops parameters whose names start with "~".
            ssqlContent += "CAST((SELECT COUNT(*) FROM Interface WHERE FacName = '{1}' AND LocName = t2.LocName " +
                "AND ParName = t2.ParName) AS BIT) AS \"DDE\" " +
                @"FROM SamplingLoc AS t1 INNER JOIN LP AS t2 ON t1.LocName = t2.LocName AND '{0}' = t2.FacDir " +
                "LEFT OUTER JOIN SamplingPar AS t4 ON t1.ID = t4.IDRef AND t2.ParName = t4.ParName " +
                "LEFT OUTER JOIN SamplingMulti AS t5 ON t4.ID = t5.IDRef " +
                @"LEFT OUTER JOIN ""{0}Data"" AS t6 ON t2.LocName = t6.LocName AND t2.ParName = t6.ParName AND " +
                "t6.DateTime = '" + ((TypedDate)drv["LocDate"]).Value.ToDateTime().ToYYYYMMDDHHMM() + "' " +
                "INNER JOIN UserSecurity AS ts1 ON '{0}' = ts1.FacDir AND '" + global::ZendeLia.StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' = ts1.UserName " +
                "LEFT OUTER JOIN LPSecurity AS ts2 ON t2.LocName = ts2.LocName AND t2.ParName = ts2.ParName AND '{0}' = ts2.FacDir " +
                "AND '" + global::ZendeLia.StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' = ts2.UserName " +
                "WHERE t1.ID = " + ((int)drv["ID"]).ToString() + " AND t2.ParName NOT LIKE '~%'";
            return dataFacility.FacilitySql(ssqlContent, (string)drv["FacName"]);
		}

        /// <summary>
        /// The menu's Tag holds the display column it was opened for, so the picked time is written
        /// straight into that cell.
        /// </summary>
        private void tm_TimeMenuEvent(object sender, TimeMenuArgs e)
        {
            ((C1.Win.C1TrueDBGrid.C1DisplayColumn)((TimeMenu)sender).Tag).DataColumn.Value = e.time;
        }

        /// <summary>
        /// drv is the detail row being clicked; drvDefault is the master row that supplies the
        /// location and date.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            var grid = (C1TrueDBGrid)sender;
            var drv = ((DataRowView)((BindingSource)grid.DataSource).Current).Row;
            DataRow drvDefault = (DataRow)Argument;

            switch (e.Column.DataColumn.DataField)
            {
                // The calendar starts on the cell's current date unless the cell is DBNull; the
                // cell is changed only when the dialog returns OK.
                case "AnalStartDate":
                case "AnalCompDate":
                case "QCDate":
                    using (Calendar f = new Calendar())
                    {
                        if (!(e.Column.DataColumn.Value is DBNull))
                            f.DateTime = ((TypedDate)e.Column.DataColumn.Value).Value.ToDateTime();
                        if (FormEx.ShowDialog(f, grid.FindForm()) == DialogResult.OK)
                            e.Column.DataColumn.Value = f.DateTime;
                    }
                    break;
                case "AnalStartTime":
                case "AnalCompTime":
                    // The time menu is sized to the clicked cell and opens just below it; its Tag
                    // carries the column so tm_TimeMenuEvent knows where to write.
                    Rectangle Rect = C1TrueDBGridEx.CellRect(grid, grid.Row, e.ColIndex, true);

                    TimeMenu tm = new TimeMenu(grid.Font, Rect.Width, grid.RowHeight);

                    tm.Tag = e.Column;
                    tm.TimeMenuEvent += new TimeMenu.TimeMenuEventHandler(tm_TimeMenuEvent);
                    tm.Show(Rect.BottomLeft());
                    break;
                // The Multi dialog works from the row's SamplingPar ID, so a parameter without a
                // record first gets a bare SamplingPar row. The new identity is read with
                // GlobalVars.IdentitySQL, and a non-positive result aborts before the dialog
                // opens.
                case "Multi":
                    int SamplingParRecID;
                    //check for null recordID 
                    if (drv["ID"] is System.DBNull)
                    {
                        //add a record

                        string sql = "INSERT INTO SamplingPar (IDRef, ParName) VALUES (@idRef, @parName)";
                        SqlParams sqlParams = new SqlParams(
                                                           new ZendeLiaSqlParam("@idRef", drv["IDRef"], SqlDbType.Int, false),
                                                           new ZendeLiaSqlParam("@parName", drv["ParName"], SqlDbType.VarChar, false)
                                                           );

                        using (Sql cmd = new Sql())
                        {
                            if (cmd != null && cmd.ConnectionOpen)
                            {

                                SamplingParRecID = 0;
                                if (cmd.Execute(sql, sqlParams))
                                {
                                    SamplingParRecID = cmd.ReadInt(GlobalVars.IdentitySQL);
                                }

                                if (SamplingParRecID > 0)
                                {
                                    // AcceptChanges keeps the ID that was filled in here from
                                    // being treated as a pending user edit.
                                    drv["ID"] = SamplingParRecID;
                                    drv.AcceptChanges();
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }


                    }

                    // After OK, the query is re-run for the master row and narrowed with "AND
                    // t4.ID = m.ID" to fetch only this parameter, then patched the same way as the
                    // full load.
                    using (Multi m = new Multi(drvDefault, drv, grid.Text, e.Column.Name))
                    {
                        if (FormEx.ShowDialog(m, grid.FindForm()) == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            string sqlSelect = sqlContent(drvDefault) + " AND t4.ID = " + m.ID.ToString();
                            DataTable dtSelect = null;
                            using (Sql cmd = new Sql())
                            {
                                if (cmd != null && cmd.ConnectionOpen)
                                {
                                    dtSelect = cmd.ReadDataTable(sqlSelect);
                                }
                            }

                            // Only the Multi, MultiType, MultiCount and Result columns are copied
                            // back; every other column of the fetched row is ignored.
                            if (dtSelect != null && dtSelect.Rows.Count == 1)
                            {
                                dt_Patch(dtSelect, Argument);
                                foreach (DataColumn dc in dtSelect.Columns)
                                {
                                    switch (dc.ColumnName)
                                    {
                                        case "Multi":
                                        case "MultiType":
                                        case "MultiCount":
                                            drv[dc.ColumnName] = dtSelect.Rows[0][dc];
                                            break;
                                        case "Result":
                                            // The decimal places of the fetched value are read
                                            // first and then re-applied to the value now held in
                                            // the row.
                                            int DecPlaces = ((TypedData)dtSelect.Rows[0][dc]).DecimalPlaces;
                                            drv[dc.ColumnName] = dtSelect.Rows[0][dc];
                                            ((TypedData)drv[dc.ColumnName]).DecimalPlaces = DecPlaces;
                                            break;
                                    }
                                }
                            }

                            Cursor.Current = Cursors.Default;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Runs for each cell being painted. Without a master row, every cell is locked. Otherwise
        /// rights are combined from the master row's Security (AddEdit) and the parameter row's
        /// Security (EditLPData, DataEntry, ViewOnly).
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
		{
            var grid = (C1TrueDBGrid)sender;
            var dc = grid.Splits[0].DisplayColumns[e.Col];
			// The Multi button appears only when the row's "Hourly Type" value is non-zero.
			if (dc.DataColumn.DataField.Equals("Multi"))
			{
				var type = (int)grid[grid.DSRow(e.Row), "Hourly Type"];
				e.IncludeButton = type != 0;
			}
			var drvDefault = (DataRow)Argument;
			if (drvDefault == null)
			{
				e.RowLocked = true;
				e.Locked = true;
				e.TextLocked = true;
			}
			else
			{
				var Modify = ((SecurityType)drvDefault["Security"]).ContainsFlag(SecurityType.AddEdit);
				// Edit rights on the parameter also need the parameter to be unprotected and the
				// master row's LockedData to be false.
				var modifyLP = ((LPSecurityType)grid[grid.DSRow(e.Row), "Security"]).ContainsFlag(LPSecurityType.EditLPData) && !((bool)grid[grid.DSRow(e.Row), "Protected"] || (bool)((DataRow)Argument)["LockedData"]);
				var EntryLP = ((LPSecurityType)grid[grid.DSRow(e.Row), "Security"]).ContainsFlag(LPSecurityType.DataEntry);
				var ViewOnlyLP = ((LPSecurityType)grid[grid.DSRow(e.Row), "Security"]).ContainsFlag(LPSecurityType.ViewOnly);

				if (dc.DataColumn.DataField.Equals("Result"))
				{
					// The cell is flagged as errored when the value falls outside LowerLimit and
					// UpperLimit, which dt_Patch sets to DBNull when they are blank.
					e.Errored = ((TypedData)grid[grid.DSRow(e.Row), "Result"]).ExceedsLimits(grid[grid.DSRow(e.Row), "LowerLimit"], grid[grid.DSRow(e.Row), "UpperLimit"]);
					// Result is also locked when MultiType holds an int (a SamplingMulti type is
					// set) or when the parameter is hourly.
					if (!(modifyLP || EntryLP) || grid[grid.DSRow(e.Row), "MultiType"] is int || (bool)grid[grid.DSRow(e.Row), "Hourly"])
					{
						e.Locked = true;
						e.TextLocked = true;
					}
				}
				else if (dc.DataColumn.DataField.Equals("Multi") && ((modifyLP || EntryLP) || ViewOnlyLP))
				{
					var type = (int)grid[grid.DSRow(e.Row), "Hourly Type"];
					e.IncludeButton = type != 0;
					e.TextLocked = true;
				}
				else if (Modify == false || (modifyLP || EntryLP) == false)
				{
					e.Locked = true;
					e.TextLocked = true;
				}
				
				// Cell menus are built only for the column that has focus.
				if (e.Col == grid.Col)
				{
					switch (dc.DataColumn.DataField)
					{
						case "ParName":
							if (!string.IsNullOrEmpty(grid.Columns["ParName"].CellText(grid.DSRow(e.Row))))
							{
								// The menu text reads as "<LP label> 'LocName:ParName'", and its
								// Tag carries grid, FacName, LocName and ParName in that order for
								// RightClick_GoTo.
								var mnu = new ToolStripMenuItem(
									string.Format(global::ZendeLia.SharedResources.Properties.Resources.mnu_Edit,
												  new string[] {
                                                        global::ZendeLia.SharedResources.Properties.Resources.grd_Default_LPName
                                                        + " '" + drvDefault["LocName"]?.ToString() + ":" + grid.Columns["ParName"].CellText(grid.DSRow(e.Row))
                                                        + "'"}),
								null, RightClick_GoTo);
								mnu.Name = "LP";
								mnu.Tag = new object[] { grid, drvDefault["FacName"] as string, drvDefault["LocName"] as string, grid.Columns["ParName"].CellText(grid.DSRow(e.Row)) };
								e.CellMenu = new ToolStripMenuItem[] { mnu };
							}								
							break;
						case "Result":
							var mnu_Alpha = new ToolStripMenuItem(global::ZendeLia.SharedResources.Properties.Resources.dataAlpha_Text, null, RightClick_Alpha);
							mnu_Alpha.Tag = grid;
							// Alpha-code entry is offered only when the cell's text and the whole
							// split are both unlocked.
							mnu_Alpha.Enabled = !e.TextLocked && !grid.Splits[0].Locked;
							e.CellMenu = new ToolStripMenuItem[] { mnu_Alpha };
							break;
					}
				}
			}
		}

		/// <summary>
		/// Unpacks the Tag array built for the ParName menu (grid, facility, location, parameter)
		/// and opens the LP editor in that facility's directory. The grid is refreshed only when
		/// GoToEdit returns true and the grid is a ZendeLiaGrid.
		/// </summary>
		private void RightClick_GoTo(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is object[])
			{
				C1TrueDBGrid grid = (C1TrueDBGrid)((object[])((ToolStripMenuItem)sender).Tag)[0];
				if (((ToolStripMenuItem)sender).Name == "LP")
				{
					dataLP tmpdata = new dataLP(((object[])((ToolStripMenuItem)sender).Tag)[1] as string);
					if (tmpdata.GoToEdit(dataFacility.FacilityDir(((object[])((ToolStripMenuItem)sender).Tag)[1] as string),
						((object[])((ToolStripMenuItem)sender).Tag)[2],
						((object[])((ToolStripMenuItem)sender).Tag)[3]) && grid is ZendeLiaGrid)
					{
						((ZendeLiaGrid)grid).RefreshContent(grid, new EventArgs());
					}
				}
				
			}			
		}


		/// <summary>
		/// Writes the chosen code's AlphaName into the grid's current cell; nothing changes when
		/// the picker returns no row.
		/// </summary>
		private void RightClick_Alpha(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is C1TrueDBGrid)
			{
				C1TrueDBGrid grid = (C1TrueDBGrid)((ToolStripMenuItem)sender).Tag;
                DataRow drv = new dataAlphaCode(FacName).GetSelectedItem();
				if (drv != null)
				{
					grid[grid.DSRow(), grid.DSCol()] = drv["AlphaName"];
				}
			}
		}

		/// <summary>
		/// The help keyword is the class name plus ".htm", here "dataSamplingPar.htm". All layout
		/// work is skipped until the grid has columns.
		/// </summary>
		public override void grid_InitialLayout()
		{
			if (grid.FindForm() is ZendeLiaForm)
			{
				((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", this.GetType().Name));
			}
			if (grid.Columns.Count > 0)
			{
				// These columns are removed from the display only; they remain in the data because
				// FetchCellProperties, dt_Patch and the Multi refresh still read them.
				grid.Splits[0].DisplayColumns.Remove("LocName");
				grid.Splits[0].DisplayColumns.Remove("IDRef");
				grid.Splits[0].DisplayColumns.Remove("MultiType");
				grid.Splits[0].DisplayColumns.Remove("MultiCount");
				grid.Splits[0].DisplayColumns.Remove("HourlyCount");

				// Button with OwnerDraw is set on each column that grid_ZendeLia_OnButtonClick
				// handles, plus FormulaName.
				grid.Splits[0].DisplayColumns["Multi"].Button = true;
				grid.Splits[0].DisplayColumns["Multi"].OwnerDraw = true;
				grid.Splits[0].DisplayColumns["AnalStartDate"].Button = true;
				grid.Splits[0].DisplayColumns["AnalStartDate"].OwnerDraw = true;
				grid.Splits[0].DisplayColumns["AnalStartTime"].Button = true;
				grid.Splits[0].DisplayColumns["AnalStartTime"].OwnerDraw = true;
				grid.Splits[0].DisplayColumns["AnalCompDate"].Button = true;
				grid.Splits[0].DisplayColumns["AnalCompDate"].OwnerDraw = true;
				grid.Splits[0].DisplayColumns["AnalCompTime"].Button = true;
				grid.Splits[0].DisplayColumns["AnalCompTime"].OwnerDraw = true;
				grid.Splits[0].DisplayColumns["QCDate"].Button = true;
				grid.Splits[0].DisplayColumns["QCDate"].OwnerDraw = true;
				grid.Splits[0].DisplayColumns["FormulaName"].Button = true;
				grid.Splits[0].DisplayColumns["FormulaName"].OwnerDraw = true;
				
				// Values that come from LP, from subqueries or from the database identity are
				// locked so they cannot be typed into.
				grid.Splits[0].DisplayColumns["ParName"].Locked = true;
				grid.Splits[0].DisplayColumns["ParDesc"].Locked = true;
				grid.Splits[0].DisplayColumns["Units"].Locked = true;
				grid.Splits[0].DisplayColumns["ParDecimal"].Locked = true;
				grid.Splits[0].DisplayColumns["Hourly"].Locked = true;
				grid.Splits[0].DisplayColumns["Protected"].Locked = true;
				grid.Splits[0].DisplayColumns["FormulaName"].Locked = true;
				grid.Splits[0].DisplayColumns["HourlyType"].Locked = true;
				grid.Splits[0].DisplayColumns["LowerLimit"].Locked = true;
				grid.Splits[0].DisplayColumns["UpperLimit"].Locked = true;
				grid.Splits[0].DisplayColumns["DP"].Locked = true;
				grid.Splits[0].DisplayColumns["DDE"].Locked = true;
                grid.Splits[0].DisplayColumns["ID"].Locked = true;
                grid.Splits[0].DisplayColumns["Multi"].Locked = true;
                grid.Splits[0].DisplayColumns["Security"].Locked = true;

				// Security and HourlyType are shown through their enum types rather than as raw
				// numbers.
				grid.SetValues("Security", typeof( LPSecurityType ));
				grid.SetValues("HourlyType", typeof( dataLP.HourlyType ));
				grid.SetButtonType("AnalStartTime", ZendeLiaGrid.ButtonType.ButtonClickDropDown);
				grid.SetButtonType("AnalCompTime", ZendeLiaGrid.ButtonType.ButtonClickDropDown);
				
				grid.SetColumnProperties();
				grid.AliasColumnHeaders();

				grid.LoadLayout();
			}
		}

        /// <summary>
        /// Returns at once when the table has no columns. Otherwise it adds typed columns, fills
        /// them from the "~" raw columns, builds the Multi text and Result, removes the raw columns
        /// and accepts all changes. It is used both on the full load and on the single-row refresh
        /// after the Multi dialog.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count == 0) return;

            //Add columns
            dt.Columns.Add("Multi").MaxLength = 50;
            dt.Columns.Add("Result", typeof(TypedData)).DefaultValue = TypedData.Blank;
            dt.Columns.Add("AnalStartDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
            dt.Columns.Add("AnalStartTime", typeof(TypedTimeOfDay)).DefaultValue = TypedTimeOfDay.Blank;
            dt.Columns.Add("AnalCompDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;
            dt.Columns.Add("AnalCompTime", typeof(TypedTimeOfDay)).DefaultValue = TypedTimeOfDay.Blank;
            dt.Columns.Add("QCDate", typeof(TypedDate)).DefaultValue = TypedDate.Blank;

            dataDbName.IsSample(userVars.dbName);
            
            //Convert
            foreach (DataRow dr in dt.Rows)
            {
                dr["AnalStartDate"] = new TypedDate(dr["~AnalStartDate"]);
                dr["AnalStartTime"] = new TypedTimeOfDay(dr["~AnalStartTime"]);
                dr["AnalCompDate"] = new TypedDate(dr["~AnalCompDate"]);
                dr["AnalCompTime"] = new TypedTimeOfDay(dr["~AnalCompTime"]);
                dr["QCDate"] = new TypedDate(dr["~QCDate"]);

                // A null Hourly is stored as false so the bool casts below and in
                // grid_FetchCellProperties do not fail.
                if (dr["Hourly"] is DBNull)
                {
                    dr["Hourly"] = false;
                }
                if ((bool)dr["Hourly"] == false)
                {
                    // For non-hourly rows, a MultiType of 0 with MultiCount 3 gives "Average (3)",
                    // Manual gives "Manual Entry", and a null MultiType gives an empty string.
                    dr["Multi"] = dr["MultiType"] is DBNull ? string.Empty : ((SummaryType)dr["MultiType"]).ToString()
                              + ((SummaryType)dr["MultiType"] == SummaryType.Manual ? " Entry" : " (" + dr["MultiCount"].ToString() + ")");
                }
                else
                {
                    // For hourly rows, the label comes from the resource
                    // "enm_HourlyType2_<HourlyType name>", followed by the hourly count in
                    // parentheses, for example "<label> (24)".
                    dr["Multi"] = dr["HourlyType"] is System.DBNull ? string.Empty : ZendeLia.SharedResources.Properties.Resources.ResourceManager.GetString("enm_HourlyType2_" + ((dataLP.HourlyType)dr["HourlyType"]).ToString()) +
                                                        " (" + dr["HourlyCount"].ToString() + ")";
                }

                // Result combines the raw value, its stored type and the parameter's ParDecimal
                // into one TypedData.
                dr["Result"] = new TypedData(dr["~Result"], dr["~DataType"], dr["ParDecimal"]);

                // Limits equal to the blank TypedData value become DBNull, so the limit check
                // treats them as absent.
                if (dr["LowerLimit"].Equals(TypedData.Blank.Value))
                {
                    dr["LowerLimit"] = System.DBNull.Value;
                }
                if (dr["UpperLimit"].Equals(TypedData.Blank.Value))
                {
                    dr["UpperLimit"] = System.DBNull.Value;
                }
            }

            //Remove columns
            dt.Columns.Remove("~Result");
            dt.Columns.Remove("~DataType");
            dt.Columns.Remove("~AnalStartDate");
            dt.Columns.Remove("~AnalStartTime");
            dt.Columns.Remove("~AnalCompDate");
            dt.Columns.Remove("~AnalCompTime");
            dt.Columns.Remove("~QCDate");

            // These columns are made writable so later code can assign them, for example when the
            // Multi refresh copies MultiCount into the row.
            dt.Columns["MultiCount"].ReadOnly = false;
            dt.Columns["HourlyCount"].ReadOnly = false;
            dt.Columns["HourlyType"].ReadOnly = false;
            dt.Columns["DP"].ReadOnly = false;
            dt.Columns["DDE"].ReadOnly = false;
            
            // Accepting here keeps the conversions above from appearing as pending row edits.
            dt.AcceptChanges();
        }
		
		/// <summary> Column Changing Event Handler </summary>
		public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// Detached rows are not yet in the table and are left untouched.
			if(e.Row.RowState != DataRowState.Detached )
			{
                e.AsPossibleNull();

                string ColumnName = e.Column.ColumnName;
				switch(ColumnName)
				{
					case "AnalStartTime":
					case "AnalCompTime":
						// Applies only when the proposed value is a non-empty string. Everything
						// except digits, ':' and '.' is removed, so "8:30 am" becomes "8:30"; text
						// with none of those characters is rejected.
						string sNewVal = e.ProposedValue as string;
						if(!string.IsNullOrEmpty(sNewVal))
						{
							string stmp = e.ProposedValue.ToString();
							stmp = stmp.RemoveAllExcept("0123456789:.".ToCharArray());

							if(stmp.Length == 0)
								e.RejectChanging();

							e.ProposedValue = stmp;
						}
						break;
				}
			}
		}

		
		/// <summary> Column Changed Event Handler </summary>
		public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Changes rejected in dt_ColumnChanging are not saved.
			if (e.IsRejectChanging())
			{
				return;
			}
            if (e.Row.RowState != DataRowState.Detached)
            {
                switch (e.Column.ColumnName)
                {
                    // These columns are filled by code from database results, so they are accepted
                    // without a write back.
                    case "ID":
                    case "MultiType":
                    case "MultiCount":
                    case "Multi":
                        e.Row.AcceptChanges();
                        break;
                    // Result is saved as a data value keyed by the master row's facility, location
                    // and LocDate plus this row's ParName; the row is accepted on success and
                    // rolled back on failure.
                    case "Result":
                        if (dataData.UpdateItem((string)((DataRow)Argument)["FacName"], (string)((DataRow)Argument)["LocName"], (string)e.Row["ParName"], (((TypedDate)((DataRow)Argument)["LocDate"]).Value).ToDateTime(), (TypedData)e.Row[e.Column]))
                            e.Row.AcceptChanges();
                        else
                            e.Row.RejectChanges();
                        break;
                    // Any other column goes through UpdateItem, and the row is accepted or rolled
                    // back according to its result.
                    default:
                        bool brltUpdateItem = UpdateItem(e);
                        if (brltUpdateItem)
                            e.Row.AcceptChanges();
                        else
                            e.Row.RejectChanges();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the single changed column e.Column of e.Row to SamplingPar. When the row has no
        /// ID yet, a new record is inserted with IDRef, ParName and that column, and the new
        /// identity is stored in the row's ID. Otherwise the record with that ID is updated.
        /// Returns false when no connection opens.
        /// </summary>
        public override bool UpdateItem(string strNameOrDirectory,
                                         DataColumnChangeEventArgs e,
                                         object o,
                                         string oName,
                                         string strTableName,
                                         string[] strTableKey)
        {
            using (Sql cmd = new Sql())
            {
                if (cmd != null && cmd.ConnectionOpen)
                {

                    string sql;

                    SqlParams sqlParams;

                    if (e.Row["ID"] is DBNull)
                    {
                        //add a record

                        sql = string.Format("INSERT INTO SamplingPar (IDRef, ParName, \"{0}\") VALUES (@idRef, @parName, @columnValue)", e.Column.ColumnName);
                        sqlParams = new SqlParams(
                                                    new ZendeLiaSqlParam("@idRef", (int)e.Row["IDRef"], SqlDbType.Int, false),
                                                    new ZendeLiaSqlParam("@parName", e.Row["ParName"] as string, SqlDbType.VarChar, false)
                                                    );
                        
                        // Date and time columns are stored as integers: an int as it is, the Value
                        // of a TypedDate or TypedTimeOfDay, or text that parses as an int, so "12"
                        // becomes 12. Anything else returns false and nothing is written.
                        switch(e.Column.ColumnName)
                        {
                            case "AnalCompDate":
                            case "AnalCompTime":
                            case "AnalStartDate":
                            case "AnalStartTime":
                            case "QCDate":
                                if (e.ProposedValue is int)
                                    sqlParams.Add("@columnValue", e.ProposedValue, SqlDbType.Int, false);
                                else if (e.ProposedValue is TypedDate)
                                    sqlParams.Add("@columnValue", ((TypedDate)e.ProposedValue).Value, SqlDbType.Int, false);
                                else if(e.ProposedValue is TypedTimeOfDay)
                                    sqlParams.Add("@columnValue", ((TypedTimeOfDay)e.ProposedValue).Value, SqlDbType.Int, false);
                                else if (int.TryParse(e.ProposedValue.ToString(), out int value))
                                    sqlParams.Add("@columnValue", value, SqlDbType.Int, false);
                                else
                                    return false;
                                break;
                            default:
                                // Every other column is sent as the text of its proposed value.
                                sqlParams.Add("@columnValue", e.ProposedValue.ToString(), SqlDbType.VarChar, false);
                                break;
                        }

                        int SamplingParRecID = 0;

                        cmd.Execute(sql, sqlParams);
                        // Only a positive identity counts as success; otherwise the row keeps a
                        // null ID and the caller rolls the change back.
                        SamplingParRecID = cmd.ReadInt(GlobalVars.IdentitySQL);

                        if (SamplingParRecID > 0)
                        {
                            e.Row["ID"] = SamplingParRecID;
                            return true;
                        }
                        else
                            return false;

                    }
                    else
                    {
                        // The column name is placed in the SQL text, while the value and ID are
                        // passed as parameters; the result is whatever Execute reports.
                        sql = string.Format("UPDATE SamplingPar SET \"{0}\" = @columnValue WHERE ID = @id", e.Column.ColumnName);

                        sqlParams = new SqlParams("@id", (int)e.Row["ID"], SqlDbType.Int);

                        switch (e.Column.ColumnName)
                        {
                            case "AnalCompDate":
                            case "AnalCompTime":
                            case "AnalStartDate":
                            case "AnalStartTime":
                            case "QCDate":
                                if (e.ProposedValue is int)
                                    sqlParams.Add("@columnValue", e.ProposedValue, SqlDbType.Int, false);
                                else if (e.ProposedValue is TypedDate)
                                    sqlParams.Add("@columnValue", ((TypedDate)e.ProposedValue).Value, SqlDbType.Int, false);
                                else if (e.ProposedValue is TypedTimeOfDay)
                                    sqlParams.Add("@columnValue", ((TypedTimeOfDay)e.ProposedValue).Value, SqlDbType.Int, false);
                                else if (int.TryParse(e.ProposedValue.ToString(), out int value))
                                    sqlParams.Add("@columnValue", value, SqlDbType.Int, false);
                                else
                                    return false;
                                break;
                            default:
                                sqlParams.Add("@columnValue",  e.ProposedValue.ToString(), SqlDbType.VarChar, false);
                                break;
                        }

                        return cmd.Execute(sql, sqlParams);
                    }

                }
            }

            //if code reaches here, cmd == null or database not open
            return false;
        }
		/// <summary> Deletes the SamplingMulti record that refers to the given row's ID. </summary>
		public override bool CascadeDelete(string strNameOrDirectory ,DataRow Row )
		{
			// Stays true when no connection opens, so the result is true even though nothing was
			// deleted.
			bool tmpBool = true;

			using (Sql cmd = new Sql())
			{
				if (cmd != null && cmd.ConnectionOpen)
				{
					// Removes every SamplingMulti row whose IDRef equals this SamplingPar ID, not
					// only the first one.
					string sql = "DELETE FROM SamplingMulti WHERE IDRef = @id";
					tmpBool =  cmd.Execute(sql, new SqlParams("@id", (int)Row["ID"], SqlDbType.Int));
				}
			}

			return tmpBool;
		}

		#region -- enum --
		/// <summary>
		/// Integer values read from SamplingMulti.Type through MultiType are cast to this enum, so
		/// the numbering must match the stored numbers; Manual is shown with " Entry" and every
		/// other member with its count in parentheses.
		/// </summary>
		public enum SummaryType
		{
			Average = 0,
			Sum = 1,
			Maximum = 2,
			Minimum = 3,
			Manual = 4,
		}
		#endregion
	}
}
