#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1FlexGrid;
using System.Linq;
using System.IO;
using ZendeLia;

#endregion // USING DIRECTIVES

namespace ZendeLia
{
    public class dataDataView : dataBaseClass
    {
        #region DATABASE DEFINITION

		// special characters: \ (ESC, Escape)  ? (NEW -> Query String)	  : (NEW -> Query Expression)     % (Wildcard)
        // TABLE DataView								
        //   Field DataViewID int NOT NULL AUTO_INCREMENT PRIMARY KEY	  (DINT+PK AI Hidden)
        //   Field DVName varchar(50)                         			  
        //   Field FacDir varchar(255) NULL                              
        //   Field Protected tinyint(1) NOT NULL                         
        //   Field DVType int NOT NULL default 1                         
        //   Field Periods int NOT NULL default 24                       
        //   Field Intermittent tinyint(1) NOT NULL                      
        //   Field Inverted tinyint(1) NOT NULL                          
        //   Field RowStriping tinyint(1) NOT NULL                       
        //   Field RowHeight int(5) default 0                            
        //   Field CaptionHeight int(5) default 0 NOT NULL               
        //   Field CaptionFont varchar(50) default NULL                  
        //   Field CaptionFontColor int(11) default 0 NOT NULL           (COLOR) 
        //   Field ShowDVName tinyint(1) NOT NULL                        
        //   Field ShowDVType tinyint(1) NOT NULL                        
        //   Field ShowDateRange tinyint(1) NOT NULL                     
        //   Field DateFormat varchar(50) NOT NULL                       
        //   Field DateFont varchar(50) NOT NULL                         
        //   Field DateFontColor int(11) NOT NULL default 0             (COLOR)
        //   Field DataFont varchar(50) NOT NULL                         
        //   Field DataFontColor int(11) NOT NULL default 0             (COLOR)
        //   Field OverLimitColor int(11) NOT NULL default 0            (COLOR)
        //   Field QuickNoteColor int(11) NOT NULL default 0            (COLOR)
        //   Field FullColumnColor int(11) NOT NULL default 0           (COLOR)
        //   Field ShowSum tinyint(1) NOT NULL                           
        //   Field ShowAvg tinyint(1) NOT NULL                           
        //   Field ShowMax tinyint(1) NOT NULL                           
        //   Field ShowMin tinyint(1) NOT NULL                           
        //   Field ShowCount tinyint(1) NOT NULL                         
        //   Field ShowGMean tinyint(1) NOT NULL                         
        //   Field ShowStdDev tinyint(1) NOT NULL                        
        //   Field GridLines tinyint(1	) NOT NULL                    
        //   Field Summaries tinyint(1) NOT NULL                         
        //   Field GroupHeaders tinyint(1) NOT NULL                      
        //   Field Worksheet varchar(50) NOT NULL                        
        //   Field Landscape tinyint(1) NOT NULL                         
        //   Field Color tinyint(1) NOT NULL                             
        //   Field PaperSize NOT NULL                                    
        //   Field PaperSizeWidth int(11) NOT NULL                       
        //   Field PaperSizeHeight int(11) NOT NULL                      
        //   Field Percent int(11) NOT NULL                              
        //   Field ScaleToFit tinyint(1) NOT NULL                        
        //   Field TopMargin int(11) NOT NULL                            
        //   Field RightMargin int(11) NOT NULL                          
        //   Field BottomMargin int(11) NOT NULL                         
        //   Field LeftMargin int(11) NOT NULL                           
        //   Field HeaderFirstPageOnly tinyint(1) NOT NULL               
        //   Field HeaderLeft varchar(127) NOT NULL                      
        //   Field HeaderLeftFont varchar(50) NOT NULL                   
        //   Field HeaderLeftColor int(11) NOT NULL default 0           (COLOR)
        //   Field HeaderCenter varchar(127) NOT NULL
        //   Field HeaderCenterFont varchar(50) NOT NULL
        //   Field HeaderCenterColor int(11) NOT NULL default 0         (COLOR)
        //   Field HeaderRight varchar(127) NOT NULL
        //   Field HeaderRightFont varchar(50) NOT NULL
        //   Field HeaderRightColor int(11) NOT NULL default 0          (COLOR)
        //   Field HeaderDateRange tinyint(1) NOT NULL
        //   Field HeaderPrintDate tinyint(1) NOT NULL
        //   Field FooterLastPageOnly tinyint(1) NOT NULL
        //   Field FooterLeft varchar(255) NOT NULL
        //   Field FooterLeftFont varchar(50) NOT NULL
        //   Field FooterLeftColor int(11) NOT NULL default 0          (COLOR)
        //   Field FooterCenter varchar(255) NOT NULL
        //   Field FooterCenterFont varchar(50) NOT NULL
        //   Field FooterCenterColor int(11) NOT NULL default 0        (COLOR)
        //   Field FooterRight varchar(255) NOT NULL
        //   Field FooterRightFont varchar(50) NOT NULL
        //   Field FooterRightColor int(11) NOT NULL default 0         (COLOR)
        //   Field Header2Font varchar(50) NOT NULL
        //   Field Header2Color int(11) NOT NULL default 0             (COLOR)
        //   Field Footer2Font varchar(50) NOT NULL
        //   Field Footer2Color int(11) NOT NULL default 0             (COLOR)
        //   Field PageNumber tinyint(1) NOT NULL
        //
        // ////////////////////////////////////////////
        //
        // TABLE DataViewColumn
        //   Field ColumnID int NOT NULL AUTO_INCREMENT PRIMARY KEY     (DINT+PK AI Hidden)
        //   Field DataViewID int NOT NULL                              
        //   Field SeqNum int(11) NOT NULL
        //   Field MsrDA varchar(255) NOT NULL                          
        //   Field MeasName varchar(255) NOT NULL                       
        //   Field Description varchar(50) NOT NULL                     
        //   Field Units varchar(10) NOT NULL                           
        //   Field SigDigits int(2) NOT NULL                            
        //   Field GenLimits tinyint(1) NOT NULL                        
        //   Field MinLimit float(12,4) NOT NULL
        //   Field MaxLimit float(12,4) NOT NULL
        //   Field CorrStd tinyint(1) NOT NULL
        //   Field GraphMin float(12,4) NOT NULL
        //   Field GraphMax float(12,4) NOT NULL
        //
        //
        public const string Name = "DataView";

        public override string BaseName { get { return Name; } }
        public override string[] TableKey { get { return new string[] { "DataViewID" }; } }
        public override string TableName { get { return Name; } }

        #endregion // DATABASE DEFINITION

        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }
        bool _allowFacChange = true;

		bool _creatingNew = false;
        public bool CreatingNew { get { return _creatingNew; } }

        #region VALIDATION METHODS

        #endregion // VALIDATION METHODS
        #region COMMON METHODS

        public dataDataView()
			: base()
		{
		}

        public override DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }

        public override DataTable GetSchema()
        {
            return GetList(true);
        }

        public DataTable GetList(bool SchemaOnly)
        {
            DataTable dt = new DataTable("ReturnTable");

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // Security column: a view with no FacDir is shared and gets 7 for everyone;
                    // otherwise it takes the user's DataViews right for that facility from
                    // UserSecurity. Rows where the user has no UserSecurity entry for the facility
                    // are filtered out by the WHERE clause.
                    string query = "SELECT " +
                                   "DataViewID, " +
                                   "DVName, " +
                                   "t3.FacName, " +
                                   "Protected, " +
                                   "DVType, " +
                                   "Periods, " +
                                   "Intermittent, " +
                                   "Inverted, " +
                                   "RowStriping, " +
                                   "RowHeight, " +
                                   "CaptionHeight, " +
                                   "CaptionFont, " +
                                   "CaptionFontColor, " +
                                   "ShowDVName, " +
                                   "ShowDVType, " +
                                   "ShowDateRange, " +
                                   "DateFormat, " +
                                   "DateFont, " +
                                   "DateFontColor, " +
                                   "DataFont, " +
                                   "DataFontColor, " +
                                   "OverLimitColor, " +
                                   "QuickNoteColor, " +
                                   "FullColumnColor, " +
                                   "ShowSum, " +
                                   "ShowAvg, " +
                                   "ShowMax, " +
                                   "ShowMin, " +
                                   "ShowCount, " +
                                   "ShowGMean, " +
                                   "ShowStdDev, " +
                                   "GridLines, " +
                                   "Summaries, " +
                                   "GroupHeaders, " +
                                   "Worksheet, " +
                                   "Landscape, " +
                                   "Color, " +
                                   "PaperSizeWidth, " +
                                   "PaperSizeHeight, " +
                                   "\"Percent\", " +
                                   "PageScalingOption, " +
                                   "TopMargin, " +
                                   "RightMargin, " +
                                   "BottomMargin, " +
                                   "LeftMargin, " +
                                   "HeaderFirstPageOnly, " +
                                   "HeaderLeft, " +
                                   "HeaderLeftFont, " +
                                   "HeaderLeftColor, " +
                                   "HeaderCenter, " +
                                   "HeaderCenterFont, " +
                                   "HeaderCenterColor, " +
                                   "HeaderRight, " +
                                   "HeaderRightFont, " +
                                   "HeaderRightColor, " +
                                   "HeaderDateRange, " +
                                   "HeaderPrintDate, " +
                                   "FooterLastPageOnly, " +
                                   "FooterLeft, " +
                                   "FooterLeftFont, " +
                                   "FooterLeftColor, " +
                                   "FooterCenter, " +
                                   "FooterCenterFont, " +
                                   "FooterCenterColor, " +
                                   "FooterRight, " +
                                   "FooterRightFont, " +
                                   "FooterRightColor, " +
                                   "Header2Font, " +
                                   "Header2Color, " +
                                   "Footer2Font, " +
                                   "Footer2Color, " +
                                   "PageNumber, " +
                                   "(CASE WHEN t1.FacDir IS NULL THEN 7 ELSE t2.DataViews END) AS \"Security\" " +

                                   "FROM DataView as t1 " +
                                   "LEFT JOIN Facility as t3 ON t3.Directory = t1.FacDir " +
                                   "LEFT JOIN UserSecurity as t2 ON t2.FacDir = t1.FacDir AND t2.UserName = @user " +
                                   "WHERE t1.FacDir IS NULL OR t2.DataViews IS NOT NULL" +
                                   "";

                    if (!string.IsNullOrEmpty(FacName))
                        query += " AND t1.FacDir = '" + (dataFacility.FacilityDir(FacName, sql) ?? "").Replace("'", "''") + "'";

                    SqlParams sqlParams = new SqlParams("@user", ZendeLiaLicense.UserName, SqlDbType.VarChar);
                    dt = sql.ReadDataTable(query, sqlParams, SchemaOnly);
                    // Primary key is set on DataViewID so rows can be found by key; this assumes
                    // the read returned a table that has that column, including when only the
                    // schema is read.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[TableKey[0]] };


                }
            }
            return dt;
        }

        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (UpdateItem(e))
				e.Row.AcceptChanges();
			else
				e.Row.RejectChanges();
		}

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    SqlParams sqlParams = new SqlParams("@id", e.Row["DataViewID"], SqlDbType.Int);
                    // Protection is read again from the database rather than from the grid row, so
                    // a flag changed since the list was loaded still blocks the delete.
                    if (sql.ReadBoolean("SELECT Protected FROM DataView WHERE DataViewID = @id", sqlParams))
                    {
                        ZendeLiaMessageBox.Show(string.Format("DataView '{0}' cannot be deleted, because it is Protected.", e.Row["DVName"]), "Protected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Rejecting undoes the pending delete on the row, and the refresh redraws
                        // the grid so the row shows again.
                        e.Row.RejectChanges();
                        grid.RefreshBegin(null, false);
                        return;
                    }

                    // Columns are deleted before their parent view, and the view row only goes if
                    // the column delete reports success, so a failure never leaves columns
                    // pointing at a missing DataView.
                    if (sql.Execute("DELETE FROM DataViewColumn WHERE DataViewID = @id", sqlParams))
                        sql.Execute("DELETE FROM DataView WHERE DataViewID = @id", sqlParams);
                }
            }
        }

        /// <summary>
        /// True when any DataView already uses this row's DVName.
        /// </summary>
        public bool ItemExists(DataRow Row)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    SqlParams sqlParams = new SqlParams("@dvName", Row["DVName"], SqlDbType.VarChar);
                    // Name check is against the whole table, not just the facilities the user can
                    // see, so a name used by a hidden view still counts as a duplicate. Returns
                    // false when no connection could be opened.
                    return sql.ReadInt("SELECT COUNT(*) FROM DataView WHERE DVName = @dvName", sqlParams) > 0;
                }
            }
            return false;
        }

        #endregion // COMMON METHODS
        #region GRID METHODS

        //
        // Do what is needed to initialized the grid.
        //
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, GetType().Name + ".htm");

            // Pick-list grids get a separate id so their saved layout does not overwrite the main
            // grid's.
            grid.ZendeLia_ID = dlgPickList == null ? BaseName : "Pkl" + BaseName;
            grid.Splits[0].SpringMode = false;

            // Lock every column.
            foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn col in grid.Splits[0].DisplayColumns)
            {
                col.Locked = true;
            }

            grid.SetValues("DVType", typeof(DataViewType));
            grid.SetValues("Security", typeof(SecurityType));

            grid.SetColumnProperties();
            grid.AliasColumnHeaders();
            // Layout is loaded last so the saved layout can override the column properties and
            // aliases set above.
            grid.LoadLayout();

        }

        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // Rows are never built empty or edited in bulk for this table, so the request is
            // refused outright.
            if (e.MakeEmpty)
                throw new System.NotSupportedException("Multi-edit cannot be used for adding or editing a DataView record.");

            e.Success = false;

            if (string.IsNullOrEmpty(e.Row["DVName"] as string))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.dataDataView_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            if (ItemExists(e.Row))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, SharedResources.Properties.Resources.dataDataView_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // Success is reported before the Save check, so a caller asking to save still gets a
            // valid result but then an exception, since this class does not write rows itself.
            e.Success = true;

            if (e.Save)
                throw new NotSupportedException("Save is not supported by dataDataView::VerifyDataRow().");
        }

        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            BindingSource _datasrc = (BindingSource)((C1TrueDBGrid)sender).DataSource;
            DataRow _drRow = ((DataRowView)_datasrc.Current).Row;

            if (e.Column.DataColumn.DataField == "FacDir")
            {
                dataFacility fac = new dataFacility(dataFacility.FacilityName(_drRow["FacDir"] as string));
                DataRow drFac = fac.GetSelectedItem(grid.FindForm(), new object[0]);
                if (drFac != null)
                    e.Column.DataColumn.Value = drFac["Directory"];
            }
        }

        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            // Editing directly in the grid is always refused; only the toolbar path below enables
            // anything.
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;
                return;
            }

            if (sender is ToolStripItem)
            {
                // Rows may be added and removed but never edited in place; "New" opens the layout
                // editor instead of adding a blank row.
                grid.ZendeLia_AllowAddRows = true;
                grid.ZendeLia_AllowEditRows = false;
                grid.ZendeLia_AllowRemoveRows = true;
                grid.AttachedNavigator.NewItem.Enabled = true;
                if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddSimilar"))
                    grid.AttachedNavigator.NewItem.DropDownItems.RemoveByKey("AddSimilar");

                // Each handler is removed before being added so repeated selection changes never
                // attach it twice, which would run the editor more than once per click.
                grid.AttachedNavigator.NewItem.ButtonClick -= new System.EventHandler(CreateNewDataView_Click);
                grid.AttachedNavigator.NewItem.ButtonClick += new System.EventHandler(CreateNewDataView_Click);

                if (grid.AttachedNavigator.NewItem.DropDownItems.ContainsKey("AddNew"))
                {
                    grid.AttachedNavigator.NewItem.DropDownItems["AddNew"].Click -= new System.EventHandler(CreateNewDataView_Click);
                    grid.AttachedNavigator.NewItem.DropDownItems["AddNew"].Click += new System.EventHandler(CreateNewDataView_Click);
                }

                // Delete is enabled only if the user has Delete rights on every selected row's
                // facility.
                grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete, SecuritySection.DataViews);
            }
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid dbgrid = (C1TrueDBGrid)sender;
            C1DisplayColumn col = dbgrid.Splits[0].DisplayColumns[e.Col];
            DataRow dr = C1TrueDBGridEx.DataRow(dbgrid, e.Row);

            // Rows with no Security value, or where the user lacks ViewOnly rights, are fully
            // locked and cannot be selected.
            if (dr != null && dr.Table.Columns.Contains("Security") && (dr["Security"] is DBNull || !dataUserSecurity.HasPermissionFromGrid(dr, SecurityType.ViewOnly, SecuritySection.DataViews)))
            {
                e.Locked = true;
                e.TextLocked = true;
                e.RowLocked = true;
                e.RowUnselectable = true;
            }
        }

        /// <summary>
        /// Inside the DataView main form, only a flag is set and the caller opens the editor after
        /// the dialog closes; elsewhere DataView.exe is started as its own process. The dialog
        /// closes either way.
        /// </summary>
        public void CreateNewDataView_Click(object sender, EventArgs e)
        {
            if (grid.FindForm() != null && grid.FindForm().Owner != null && grid.FindForm().Owner.Name.Equals("frmDataViewMain"))
                _creatingNew = true;
            else
            {
                string exePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DataView.exe");
                // Arguments are "0" followed by the startup flag; the user name is added only when
                // a login prompt is in use.
                string param = "0 _didAppStartup:True";
                if (ZendeLiaLicense.UseLoginPrompt)
                    param += " " + userVars.LoginList.GetUsername();

                Process.Start(exePath, param);
            }
            FormEx.CloseDialogSafe(grid.FindForm());
        }

        public override void PickList_InitGrid()
        {
            dlgPickList.StatusText = "Create new or select a single entry from the DataView list.";

            // Facilities where the user has no DataViews rights are taken out of the facility
            // combo box, so they cannot be picked as a filter.
            if (grid.AttachedNavigator.Items.ContainsKey("cbFacName"))
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        DataTable dt = sql.ReadDataTable("SELECT FacName FROM Facility");
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dataUserSecurity.GetSecurityType(dr["FacName"] as string, SecuritySection.DataViews) == SecurityType.NoAccess)
                                ((ToolStripComboBox)grid.AttachedNavigator.Items["cbFacName"]).Items.Remove(dr["FacName"]);
                        }
                    }
                }
            }
        }

        #endregion // GRID METHODS
        #region SHARED STATIC METHODS

        /// <summary>
        /// Returns the view's FacDir, or "" when no connection could be opened; what comes back for
        /// an unknown id or a shared view depends on ReadString.
        /// </summary>
        public static string GetFacDirFromDataViewID(int DataViewID)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					SqlParams sqlParams = new SqlParams("@dvID", DataViewID, SqlDbType.Int);
                    string sql_statement = "SELECT FacDir FROM DataView WHERE DataViewID = @dvID";
					return sql.ReadString(sql_statement, sqlParams);
				}
			}
			return "";
		}

		/// <summary>
		/// Looks up by name; since names are kept unique by ItemExists, at most one row should
		/// match.
		/// </summary>
		public static string GetFacDirFromDataViewName(string DataViewName)
		{
			using (Sql sql = new Sql())
			{
				if (sql != null && sql.ConnectionOpen)
				{
					SqlParams sqlParams = new SqlParams("@dvName", DataViewName, SqlDbType.VarChar);
                    string sql_statement = "SELECT FacDir FROM DataView WHERE DVName = @dvName";
					return sql.ReadString(sql_statement, sqlParams);
				}
			}
			return "";
		}

		/// <summary>
		/// A caller's connection is used and left open; when none is passed a new one is made and
		/// disposed here. Returns false on no connection or unknown id; int.MinValue is the read's
		/// no-value result, and DVType 0 means hourly.
		/// </summary>
		public static bool IsDataViewHourly(int DataViewID, Sql sql)
		{
			bool ret = false;
			Sql conn = sql;
			if (conn == null)
				conn = new Sql();

			if (conn != null && conn.ConnectionOpen)
			{
				SqlParams sqlParams = new SqlParams("@dvID", DataViewID, SqlDbType.Int);
				string type_query = "SELECT DVType FROM DataView WHERE DataViewID = @dvID";
				int dataview_type = conn.ReadInt(type_query, sqlParams);
				if (dataview_type != int.MinValue)
					ret = (dataview_type == 0);
			}

			if (sql == null && conn != null)
				conn.Dispose();
			return ret;
		}

		/// <summary>
		/// Same as the id overload, looked up by name.
		/// </summary>
		public static bool IsDataViewHourly(string DataViewName, Sql sql)
		{
			bool ret = false;
			Sql conn = sql;
			if (conn == null)
				conn = new Sql();

			if (conn != null && conn.ConnectionOpen)
			{
				SqlParams sqlParams = new SqlParams("@dvName", DataViewName, SqlDbType.VarChar);
				string type_query = "SELECT DVType FROM DataView WHERE DVName = @dvName";
				int dataview_type = conn.ReadInt(type_query, sqlParams);
				if (dataview_type != int.MinValue)
					ret = (dataview_type == 0);
			}

			if (sql == null && conn != null)
				conn.Dispose();
			return ret;
		}

		/// <summary>
		/// Returns -1 only when no connection is open; for an unknown name it returns whatever
		/// ReadInt gives for no row, int.MinValue in the checks above, so callers should treat both
		/// as not found.
		/// </summary>
		public static int GetDataViewID(string DataViewName, Sql sql)
		{
			int dataviewid = -1;
			Sql conn = sql;
			if (conn == null)
				conn = new Sql();

			if (conn != null && conn.ConnectionOpen)
			{
				SqlParams sqlParams = new SqlParams("@dvName", DataViewName, SqlDbType.VarChar);
				string id_query = "SELECT DataViewID FROM DataView WHERE DVName = @dvName";
				dataviewid = conn.ReadInt(id_query, sqlParams);
			}

			if (sql == null && conn != null)
				conn.Dispose();
			return dataviewid;
		}

        #endregion // SHARED STATIC METHODS
    }
}
