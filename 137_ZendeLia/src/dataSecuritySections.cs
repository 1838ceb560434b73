using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;

#pragma warning disable 1591

namespace ZendeLia
{
    /// <summary>
    /// Grid data source for the security screens. Most members cast grid.FindForm() to
    /// frmUserSecurity and read its list grids, so it works only while the grid sits on that form.
    /// </summary>
    public class dataSecuritySections : dataBaseClass
    {
        /// <summary>
        /// Returned by BaseName; the same constant serves all four section modes.
        /// </summary>
        public const string Name = "SecuritySections";
        /// <summary>
        /// Set once in the constructor; every property and handler below branches on it.
        /// </summary>
        private SectionType _section;
        /// <summary>
        /// ApplyChanges does nothing while this is false and resets it to false after writing.
        /// </summary>
        public bool DataHasChanged;
        /// <summary>
        /// Backing field for AllowFacChange; only that property reads or writes it.
        /// </summary>
        private bool _allowFacChange;

        /// <summary>
        /// User and Group map to the UserSecurity and SecurityGroup tables, Database to the "User"
        /// table, and LP to per-location and per-parameter levels kept in LPSecurity.
        /// </summary>
        public enum SectionType
        {
            User,
            Group,
            Database,
            LP
        }

        public override string BaseName
        {
            get { return Name; }
        }

        /// <summary>
        /// Returns the same identifiers that grid_InitialLayout assigns to grid.ZendeLia_ID, so a
        /// new mode has to be added in both switches to stay consistent.
        /// </summary>
        public override string Text
        {
            get
            {
                switch (_section)
                {
                    case SectionType.User:
                        return "UserSecuritySectionsOp10";
                    case SectionType.Group:
                        return "GroupSecuritySectionsOp10";
                    case SectionType.Database:
                        return "DbSecuritySectionsOp10";
                    case SectionType.LP:
                        return "LPSecuritySectionsOp10";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Key columns that identify a row of TableName in each mode; an unknown mode gets a single
        /// empty name.
        /// </summary>
        public override string[] TableKey
        {
            get
            {
                switch (_section)
                {
                    case SectionType.User:
                        return new[] { "FacDir", "UserName" };
                    case SectionType.Group:
                        return new[] { "GroupID" };
                    case SectionType.Database:
                        return new[] { "UserName" };
                    case SectionType.LP:
                        return new[] { "FacDir", "UserName", "LocName", "ParName" };
                    default:
                        return new[] { "" };
                }
            }
        }

        /// <summary>
        /// For Database the table is "User"; the queries in this class wrap that name in double
        /// quotes.
        /// </summary>
        public override string TableName
        {
            get
            {
                switch (_section)
                {
                    case SectionType.User:
                        return "UserSecurity";
                    case SectionType.Group:
                        return "SecurityGroup";
                    case SectionType.Database:
                        return "User";
                    case SectionType.LP:
                        return "LP";
                    default:
                        return "";
                }
            }
        }

        public override bool AllowFacChange
        {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        #region Public Methods

        /// <summary>
        /// The mode cannot change later, so a grid showing another mode needs its own instance.
        /// </summary>
        public dataSecuritySections(SectionType SecType)
        {
            _section = SecType;
        }

        /// <summary>
        /// Handles multi-edit requests coming from the grid itself or from a toolbar item.
        /// e.Response is set only on some paths; on the others it keeps the value the caller gave
        /// it.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                // In User mode the properties dialog is opened here with the SecuritySetting
                // drop-down button turned off, and e.Response is set to false once the dialog
                // closes.
                if (e.Mode == MultiEdit.Mode.propertiesMode)
                {
                    if (_section == SectionType.User)
                    {
                        using (var frm = new MultiEdit(grid.ZendeLia_SelectedRows, MultiEdit.Mode.propertiesMode, grid))
                        {
                            frm.grid.Splits[0].DisplayColumns["SecuritySetting"].Button = false;
                            FormEx.ShowDialog(frm, null, null);
                        }
                        e.Response = false;
                        return;
                    }
                }
                else if (e.Mode == MultiEdit.Mode.editMode)
                {
                    // For LP edits, FacName receives the facility shared by all selected rows, or
                    // the 'multiple' resource text when they differ; for example rows from
                    // facilities X, X and Y give the multiple text.
                    if (_section == SectionType.LP)
                    {
                        FacName = grid.ZendeLia_SelectedRows.Cast<DataRowView>().All(item =>
                            (item.Row["FacName"] as string).Equals(((DataRowView) grid.ZendeLia_SelectedRows[0]).Row["FacName"] as string)
                            ) ? (grid.ZendeLia_SelectedRows[0] as DataRowView).Row["FacName"] as string : Resources.grd_Default_Multiple;
                        return;
                    }
                }
            }
            else if (sender is ToolStripItem)
            {
                if (e.Mode == MultiEdit.Mode.editMode)
                {
                    // With several rows selected in User or Group mode, editing is allowed only if
                    // none of the selected rows is the LP setup default section; Database and LP
                    // leave e.Response unchanged in that case.
                    if ((grid.ZendeLia_SelectedRows.Count > 1))
                    {
                        switch (_section)
                        {
                            case SectionType.User:
                            case SectionType.Group:
                                e.Response = !grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToArray().Any(row => (row["Section"] as string).Equals(Resources.enm_SecuritySection_LPSetupDataDefault));
                                return;
                        }
                    }
                    else
                    {
                        // A single selected row can always be edited from the toolbar.
                        e.Response = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the grid's layout id and help topic for the mode, then configures every column, and
        /// only after that aliases the headers, applies column properties and loads the saved
        /// layout.
        /// </summary>
        public override void grid_InitialLayout()
        {
            switch (_section)
            {
                case SectionType.User:
                    grid.ZendeLia_ID = "UserSecuritySectionsOp10";
                    if (grid.FindForm() is ZendeLiaForm)
                        ((ZendeLiaForm) grid.FindForm()).help.SetHelpKeyword(grid, "dataUserSecurity.htm");
                    break;
                case SectionType.Group:
                    grid.ZendeLia_ID = "GroupSecuritySectionsOp10";
                    if (grid.FindForm() is ZendeLiaForm)
                        ((ZendeLiaForm) grid.FindForm()).help.SetHelpKeyword(grid, "dataGroupSecurity.htm");
                    break;
                case SectionType.Database:
                    grid.ZendeLia_ID = "DbSecuritySectionsOp10";
                    if (grid.FindForm() is ZendeLiaForm)
                        ((ZendeLiaForm) grid.FindForm()).help.SetHelpKeyword(grid, "dataUser.htm");
                    break;
                case SectionType.LP:
                    grid.ZendeLia_ID = "LPSecuritySectionsOp10";
                    if (grid.FindForm() is ZendeLiaForm)
                        ((ZendeLiaForm) grid.FindForm()).help.SetHelpKeyword(grid, "dataLPUser.htm");
                    break;
            }

            // Name columns are read-only. UserName and ParName are also owner-drawn with
            // FetchStyle so grid_FetchCellProperties can style them. SectionID is hidden. Every
            // other column is a centered level cell with a drop-down button.
            foreach (C1DataColumn col in grid.Columns)
            {
                grid.Splits[0].DisplayColumns[col].AllowSizing = true;
                switch (col.DataField)
                {
                    case "FacName":
                    case "LocName":
                    case "Section":
                        grid.Splits[0].DisplayColumns[col].Locked = true;
                        break;
                    case "UserName":
                    case "ParName":
                        grid.Splits[0].DisplayColumns[col].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns[col].FetchStyle = true;
                        grid.Splits[0].DisplayColumns[col].Locked = true;
                        break;
                    case "SectionID":
                        // SectionID stays in the data so handlers can read a row's raw column
                        // name, but it is taken out of the display columns.
                        C1TrueDBGridEx.Remove(grid.Splits[0].DisplayColumns, "SectionID");
                        break;
                    default:
                        grid.Splits[0].DisplayColumns[col].OwnerDraw = true;
                        grid.Splits[0].DisplayColumns[col].FetchStyle = true;
                        grid.Splits[0].DisplayColumns[col].Button = true;
                        grid.Splits[0].DisplayColumns[col].Style.HorizontalAlignment = AlignHorzEnum.Center;
                        break;
                }
            }

            grid.AliasColumnHeaders();
            grid.SetColumnProperties();
            grid.LoadLayout();
        }

        /// <summary>
        /// The argument is ignored; the data always comes from the current selection in the form's
        /// list grid.
        /// </summary>
        public override DataTable FetchRawData(object Argument)
        {
            return GetList();
        }

        public DataTable GetList()
        {
            return GetList(false);
        }

        /// <summary>
        /// The schema follows the same path with SchemaOnly set, so both share one column setup.
        /// </summary>
        public override DataTable GetSchema()
        {
            return GetList(true);
        }

        /// <summary>
        /// Picks the key from the current row of the list grid for the mode. With no current row,
        /// schema only, or a multi-selection, an empty key is passed instead, and when that read
        /// finds no row GetSecuritySettings fills levels from the selected list rows. Any exception
        /// yields an empty table.
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            // we need to fetch the data and create a datatbale for it
            try
            {
                switch (_section)
                {
                    case SectionType.User:
                        // The casts assume the grid is on frmUserSecurity; a failed cast ends in
                        // the catch below, which returns an empty table.
                        var dataView = (DataRowView) ((frmUserSecurity) grid.FindForm()).gridUserSecurityList.ZendeLia_BindingSource.Current;
                        if ((dataView != null) && !SchemaOnly && !((frmUserSecurity) grid.FindForm()).gridUserSecurityList.isMultiSelected())
                        {
                            return GetSecuritySettings(new[] {dataView["FacDir"].ToString(), dataView["UserName"].ToString()});
                        }
                        return GetSecuritySettings(new[] {string.Empty, string.Empty});
                    case SectionType.Group:
                        var dataView2 = (DataRowView) ((frmUserSecurity) grid.FindForm()).gridGroupList.ZendeLia_BindingSource.Current;
                        if ((dataView2 != null) && !SchemaOnly && !((frmUserSecurity) grid.FindForm()).gridGroupList.isMultiSelected())
                        {
                            // GroupID is unboxed straight to int, so a DBNull or non-int value
                            // throws and the catch returns an empty table.
                            return GetSecuritySettings((int)dataView2["GroupID"]);
                        }
                        // -1 is the group key used when no single group is chosen.
                        return GetSecuritySettings(-1);
                    case SectionType.Database:
                        var dataView3 = (DataRowView) ((frmUserSecurity) grid.FindForm()).gridDBuserList.ZendeLia_BindingSource.Current;
                        if ((dataView3 != null) && !SchemaOnly && !((frmUserSecurity) grid.FindForm()).gridDBuserList.isMultiSelected())
                        {
                            return GetSecuritySettings(dataView3["UserName"].ToString());
                        }
                        return GetSecuritySettings("");
                    case SectionType.LP:
                        // LP reads its own selection inside GetLPSecuritySettings; here only a
                        // missing current row forces schema-only.
                        var dataView4 = (DataRowView) ((frmUserSecurity) grid.FindForm()).gridLPUserList.ZendeLia_BindingSource.Current;
                        return GetLPSecuritySettings(dataView4 == null ? true : SchemaOnly);
                    default:
                        return new DataTable();
                }
            }
            catch
            {
                // Errors are swallowed, and callers receive a table with no columns.
                return new DataTable();
            }
        }

        /// <summary>
        /// Builds the LP grid table: one row per location and parameter of the selected facilities,
        /// with the level shown as text and merged across the selected users. The selection filter,
        /// one UNION ALL query per kept row, the per-user split and the row-by-row comparison must
        /// run in this order.
        /// </summary>
        private DataTable GetLPSecuritySettings(bool SchemaOnly)
        {
            // Distinct user names of the kept selection in first-seen order; it drives the
            // per-user split below.
            var ctmp = new List<string>();
            var readTable = new DataTable();
            var sqlcmd = "";
            var rtn = new DataTable(Resources.txt_SecurityLPs);

            #region setup columns

            // The five columns are always created, so an empty or schema-only result still has the
            // layout the grid expects.
            rtn.Columns.Add("FacName").MaxLength = 30;
            rtn.Columns.Add("UserName").MaxLength = int.MaxValue;
            rtn.Columns.Add("LocName").MaxLength = 16;
            rtn.Columns.Add("ParName").MaxLength = 16;
            rtn.Columns.Add("SecuritySettingLP").MaxLength = int.MaxValue;
            // UserName is part of the key but never set on a row; every row takes it from the
            // column's DefaultValue, assigned further down before any row is created.
            rtn.PrimaryKey = new[] { rtn.Columns["FacName"], rtn.Columns["UserName"], rtn.Columns["LocName"], rtn.Columns["ParName"] };
            // Marks SecuritySettingLP with the ButtonClickDropDown type; its button click is
            // answered in grid_ZendeLia_OnButtonClick under the SecuritySettingLP case.
            ZendeLiaGrid.SetButtonType(rtn, "SecuritySettingLP", ZendeLiaGrid.ButtonType.ButtonClickDropDown);

            #endregion

            using (var sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    if (SchemaOnly)
                    {
                        // WHERE 1=0 returns the column set with no rows.
                        sqlcmd = "SELECT FacName, UserName, LocName, ParName, 0 AS SecuritySettingLP FROM LPSecurity " +
                            "INNER JOIN Facility ON FacDir = Directory " +
                            "WHERE 1=0";
                    }
                    else
                    {
                        // The selected LP-user rows, plus an empty copy of the list's table into
                        // which the kept rows are imported.
                        DataRowView[] newTable = ((frmUserSecurity)grid.FindForm()).gridLPUserList.ZendeLia_SelectedRows.Cast<DataRowView>().ToArray();
                        DataTable uiSelection = ((DataTable)((frmUserSecurity)grid.FindForm()).gridLPUserList.ZendeLia_BindingSource.DataSource).Clone();

                        foreach (var row in newTable.Cast<DataRowView>())
                        {
                            // Detached rows are never imported.
                            if (row.Row.RowState != DataRowState.Detached)
                            {
                                // A row is kept when its facility is shared by more than one
                                // selected row and its user and facility pair is not yet in
                                // uiSelection, or when only one row is selected, or when every
                                // selected row has the same user. Selections (A,F1),(B,F1) or
                                // (A,F1),(A,F2) keep both rows; (A,F1),(B,F2) keeps none and falls
                                // to the empty query.
                                if ((newTable.Count(item => (item.Row["FacName"] as string).Equals(row["FacName"] as string)) > 1) && (uiSelection.Select(string.Format("UserName = '{0}' AND FacName = '{1}'", (row["UserName"] as string ?? "").Replace("'", "''"), (row["FacName"] as string ?? "").Replace("'", "''"))).Count() == 0)
                                    || ((newTable.Count() == 1) || (newTable.Count(item => (item.Row["UserName"] as string).Equals(row["UserName"] as string)) == newTable.Count())))
                                {
                                    uiSelection.ImportRow(row.Row);
                                }
                            }
                        }

                        // Nothing kept gives the same empty query as schema mode, so the method
                        // ends up returning the bare table.
                        if (uiSelection.Rows.Count == 0)
                        {
                            sqlcmd = "SELECT FacName, UserName, LocName, ParName, 0 AS SecuritySettingLP FROM LPSecurity " +
                                "INNER JOIN Facility ON FacDir = Directory " +
                                "WHERE 1=0";
                        }
                        else
                        {
                            // For each kept row, one SELECT lists every location in that
                            // facility's "{FacDir}_Location" table, left-joined to its LP
                            // parameters (the None resource text where a location has none) and to
                            // this user's stored level, which is NULL where no LPSecurity row
                            // matches.
                            foreach (DataRow row in uiSelection.Rows)
                            {
                                if (!ctmp.Exists(item => item.Equals(row["UserName"] as string)))
                                    ctmp.Add(row["UserName"] as string);
                                var usrName = StringEx.SqlSafe(row["UserName"] as string);
                                var FacDir = StringEx.SqlSafe(row["FacDir"] as string);
                                sqlcmd += string.Format("SELECT '" + StringEx.SqlSafe(row["FacName"] as string) + "' AS FacName, '{0}' AS UserName, t1.LocName, COALESCE(t2.ParName, '" + Resources.grd_Default_None +
                                             "') AS ParName, t3.\"Level\" AS \"SecuritySettingLP\" " +
                                             "FROM \"{1}_Location\" AS t1 " +
                                             "LEFT OUTER JOIN \"LP\" AS t2 ON t1.LocName = t2.LocName AND '{1}' = t2.FacDir " +
                                             "LEFT OUTER JOIN \"LPSecurity\" AS t3 ON t1.LocName = t3.LocName " +
                                    "AND t2.ParName = t3.ParName " +
                                    "AND '{1}' = t3.FacDir " +
                                             "AND t3.UserName = '{0}'", usrName, FacDir);
                                // Every SELECT is followed by " UNION ALL ", and the last one is
                                // cut off after the loop.
                                sqlcmd = sqlcmd + " UNION ALL ";
                            }
                            // LastIndexOf finds the final UNION, so only the text before it is
                            // kept; the combined result can hold rows for several users.
                            sqlcmd = sqlcmd.Remove(sqlcmd.LastIndexOf("UNION"));
                        }

                    }

                    // If the connection is not open, readTable stays the empty table created
                    // above.
                    readTable = sql.ReadDataTable(sqlcmd);
                }
            }

            // Schema requests and empty results both return the table with columns and no rows.
            if (readTable.Rows.Count <= 0 || SchemaOnly) return rtn; // schema

            DataRow row2;

            // Splits the result into one sorted table per user, in ctmp order. Sorting by FacName,
            // LocName and ParName lines the tables up, so row i means the same location and
            // parameter in each table as long as the users cover the same facilities.
            var view = new DataView(readTable);
            var tables = new List<DataTable>();
            foreach (var user in ctmp)
            {
                view.RowFilter = string.Format("UserName = '{0}'", (user ?? "").Replace("'", "''"));
                view.Sort = "FacName ASC, LocName ASC, ParName ASC";
                if (view.Count > 0)
                {
                    tables.Add(view.ToTable());
                }
            }

            // Tables from different users set the UserName default to the 'multiple' text;
            // otherwise it is the first user's name, and each row added below takes this value.
            if (tables.Count > 1 && !tables.All(item => (item.Rows[0]["UserName"] as string).Equals(tables[0].Rows[0]["UserName"] as string)))
            {
                rtn.Columns["UserName"].DefaultValue = Resources.grd_Default_Multiple;
            }
            else
            {
                rtn.Columns["UserName"].DefaultValue = tables[0].Rows[0]["UserName"] as string;
            }

            // Rows follow the first user's table; for each index the level text is decided from
            // all users' tables.
            for (var i = 0; i < tables[0].Rows.Count; i++)
            {
                row2 = rtn.NewRow();
                row2["FacName"] = tables[0].Rows[i]["FacName"];
                row2["LocName"] = tables[0].Rows[i]["LocName"];
                row2["ParName"] = tables[0].Rows[i]["ParName"];
                try
                {
                    // NULL in every table means no LPSecurity row exists for this location and
                    // parameter for any selected user, shown as the Default text.
                    if (tables.All(item => item.Rows[i]["SecuritySettingLP"] is DBNull))
                    {
                        row2["SecuritySettingLP"] = Resources.txt_Security_Default;
                    }
                    else
                    {
                        // The first user's level, with NULL read as LPSecurityType.Default, is
                        // compared with every other table, which also read NULL as Default. For
                        // example DataEntry in one table and NULL in another differ, giving the
                        // 'multiple' text.
                        var level = tables[0].Rows[i]["SecuritySettingLP"] is DBNull ? LPSecurityType.Default : (LPSecurityType)tables[0].Rows[i]["SecuritySettingLP"];

                        if (!tables.All(item => item.Rows[i]["SecuritySettingLP"] is DBNull ? (LPSecurityType.Default == level) : ((LPSecurityType)item.Rows[i]["SecuritySettingLP"]) == level))
                        {
                            row2["SecuritySettingLP"] = Resources.grd_Default_Multiple;
                        }
                        else switch (level)
                            {
                                // Levels other than these four leave SecuritySettingLP null.
                                case LPSecurityType.ViewOnly:
                                    row2["SecuritySettingLP"] = Resources.txt_Security_ViewOnly;
                                    break;
                                case LPSecurityType.DataEntry:
                                    row2["SecuritySettingLP"] = Resources.txt_Security_DataEntry;
                                    break;
                                case LPSecurityType.EditLPData:
                                    row2["SecuritySettingLP"] = Resources.txt_Security_EditLPData;
                                    break;
                                case LPSecurityType.AddDeleteLP:
                                    row2["SecuritySettingLP"] = Resources.txt_Security_AddDeleteLP;
                                    break;
                            }
                    }
                }
                catch
                {
                    // A table shorter than the first, or a value that cannot be cast, throws
                    // inside the try, and that row is left out of the result.
                    continue;
                }
                rtn.Rows.Add(row2);
            }

            return rtn;
        }

        /// <summary>
        /// Drops columns from the freshly read table so they never become rows in the settings
        /// grid; which ones depends on the mode and on the licensed application split.
        /// Columns.Remove throws when a name is missing, so the unguarded removals require those
        /// columns to exist.
        /// </summary>
        void patchTable(DataTable readTbl, SectionType ThisSection)
        {
            if (ThisSection == SectionType.User || ThisSection == SectionType.Group)
            {
                if (readTbl.Columns.Contains("LocationParameter"))
                    readTbl.Columns.Remove("LocationParameter");
                if (readTbl.Columns.Contains("Bio_BiosolidsLists"))
                    readTbl.Columns.Remove("Bio_BiosolidsLists");
                if (readTbl.Columns.Contains("Bio_BiosolidsSites"))
                    readTbl.Columns.Remove("Bio_BiosolidsSites");
                if (readTbl.Columns.Contains("Pre_SamplingPoints"))
                    readTbl.Columns.Remove("Pre_SamplingPoints");
                // For WasteWater, Pre_IndustryList and Pre_EventJournal always go; the owner,
                // application and limits columns go too unless the key code validates with
                // Feature7.
                switch (ZendeLiaLicense.AppSplit(false))
                {
                    case dataFacility.FacilityType.PreTreatment:
                        readTbl.Columns.Remove("Bio_OwnerList");
                        readTbl.Columns.Remove("Bio_Applications");
                        break;
                    case dataFacility.FacilityType.WasteWater:
                        readTbl.Columns.Remove("Pre_IndustryList");
                        readTbl.Columns.Remove("Pre_EventJournal");
                        {
                            var keyInfo = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Wastewater, (ushort) ZendeLiaLicense.ActualReleaseMajor);
                            // Leaving the switch here keeps Bio_OwnerList, Bio_Applications and
                            // Pre_LimitsSurcharges.
                            if (keyInfo.Feature7)
                                break;
                            readTbl.Columns.Remove("Bio_OwnerList");
                            readTbl.Columns.Remove("Bio_Applications");
                            readTbl.Columns.Remove("Pre_LimitsSurcharges");
                        }
                        break;
                    case dataFacility.FacilityType.Water:
                        readTbl.Columns.Remove("Pre_LimitsSurcharges");
                        readTbl.Columns.Remove("Pre_IndustryList");
                        readTbl.Columns.Remove("Pre_EventJournal");
                        readTbl.Columns.Remove("Bio_OwnerList");
                        readTbl.Columns.Remove("Bio_Applications");
                        break;
                }
            }
            else if (ThisSection == SectionType.Database)
            {
                // Database mode hides only FileUtilities.
                if (readTbl.Columns.Contains("FileUtilities"))
                    readTbl.Columns.Remove("FileUtilities");
            }

        }

        // Gets the table from the DB
        public DataTable GetSecuritySettings(object Key)
        {
            // The runtime type of the key picks the table: a string[] of FacDir and UserName reads
            // UserSecurity, an int GroupID reads SecurityGroup, and a string UserName reads
            // "User". A null key yields a table with no columns.
            if (Key == null)
            {
                return new DataTable();
            }

            // Both stay null if the connection does not open, so a caller can get null back.
            DataTable rtn = null;
            DataTable readTable = null;

            var strKey = string.Empty;
            var ThisSection = SectionType.User;
            using (var sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    #region Set up the SQL String
                    // Text values pass through StringEx.SqlSafe before being placed between
                    // quotes; GroupID is formatted as a number.
                    if (Key is String[])
                    {
                        ThisSection = SectionType.User;
                        strKey = "SELECT * FROM \"" + "UserSecurity" + "\" WHERE FacDir = '" + StringEx.SqlSafe(((string[])Key)[0]) + "' AND UserName = '" + StringEx.SqlSafe(((string[])Key)[1]) + "'";
                    }
                    else if (Key is int)
                    {
                        ThisSection = SectionType.Group;
                        strKey = "SELECT * FROM \"" + "SecurityGroup" + "\" WHERE GroupID = " + ((int)Key).ToString();
                    }
                    else if (Key is string)
                    {
                        ThisSection = SectionType.Database;
                        strKey = "SELECT * FROM \"" + "User" + "\" WHERE UserName = '" + StringEx.SqlSafe(Key as string) + "'";
                    }
                    #endregion
                    readTable = sql.ReadDataTable(strKey);

                    // Trimming must happen before the pivot below, which turns every remaining
                    // column into a row.
                    patchTable(readTable, ThisSection);

                    // The result pivots the read row: Section holds the display label,
                    // SecuritySetting the level text, and SectionID the raw column name used later
                    // to write the value back.
                    rtn = new DataTable("SecuritySettings");
                    rtn.Columns.Add("Section").MaxLength = int.MaxValue;
                    rtn.Columns.Add("SecuritySetting").MaxLength = int.MaxValue;
                    rtn.Columns.Add("SectionID").MaxLength = int.MaxValue;
                    ZendeLiaGrid.SetButtonType(rtn, "SecuritySetting", ZendeLiaGrid.ButtonType.ButtonClickDropDown);

                    // set the primary key
                    rtn.PrimaryKey = new[] { rtn.Columns["Section"] };

                    // in here we have to process and add security section labels
                    foreach (DataColumn c in readTable.Columns)
                    {
                        // Identity and descriptive columns are not security sections, so they are
                        // skipped.
                        switch (c.ColumnName)
                        {
                            case "FacDir":
                            case "Region":
                            case "UserName":
                            case "Position":
                            case "GroupID":
                            case "GroupName":
                            case "Enabled":
                            case "UserPassword":
                            case "Description":
                            case "Department":
                            case "GroupDescription":
                                continue;
                        }

                        // Labels come from PrivateResources, keyed by "enm_SecuritySection_" or
                        // "enm_DBSecuritySection_" plus the column name. Section is the primary
                        // key, so two columns must never resolve to the same label, or Rows.Add
                        // throws.
                        var row = rtn.NewRow();
                        if (ThisSection == SectionType.User || ThisSection == SectionType.Group)
                        {
                            // Under the PreTreatment split, Pre_LimitsSurcharges is shown with the
                            // Bio_Limits label.
                            if (c.ColumnName.Equals("Pre_LimitsSurcharges") && ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment)
                            {
                                row["Section"] = PrivateResources.GetString("enm_SecuritySection_Bio_Limits");
                            }
                            else
                            {
                                row["Section"] = PrivateResources.GetString("enm_SecuritySection_" + c.ColumnName);
                            }
                        }
                        else if (ThisSection == SectionType.Database)
                        {
                            row["Section"] = PrivateResources.GetString("enm_DBSecuritySection_" + c.ColumnName);
                        }

                        // Kept as the raw column name so StringToDBvalue and the UPDATE statements
                        // can use it directly.
                        row["SectionID"] = c.ColumnName;

                        // put the security level in this row's column
                        if (readTable.Rows.Count > 0)
                        {   //grab all the fields themselves, from the first row. 
                            // Values are unboxed as int, so each section column must hold an int.
                            // Two-state sections store 7 for access and 0 for no access; Dashboard
                            // and Operator10Notes store 7 for save and 0 for no save.
                            switch (c.ColumnName)
                            {
                                case "LockedData":
                                case "UserSecurity":
                                case "AuditTrail":
                                case "Calculate":
                                case "Import":
                                case "Backup":
                                case "DBAdmin":
                                case "FileUtilities":
                                    {
                                        switch ((int)readTable.Rows[0][c])
                                        {
                                            case 7:
                                                row["SecuritySetting"] = Resources.txt_Security_Access;
                                                break;
                                            case 0:
                                                row["SecuritySetting"] = Resources.txt_Security_NoAccess;
                                                break;
                                        }
                                    }
                                    break;
                                case "Dashboard":
                                case "Operator10Notes":
                                    {
                                        switch ((int)readTable.Rows[0][c])
                                        {
                                            case 7:
                                                row["SecuritySetting"] = Resources.txt_Security_Save;
                                                break;
                                            case 0:
                                                row["SecuritySetting"] = Resources.txt_Security_NoSave;
                                                break;
                                        }
                                    }
                                    break;
                                // The LP default level uses 0 view only, 1 data entry, 3 edit LP
                                // data and 7 add/delete; 2 and unknown values leave the cell
                                // empty.
                                case "LPSetupDataDefault":
                                    {
                                        switch ((int)readTable.Rows[0][c])
                                        {
                                            case 0:
                                                row["SecuritySetting"] = Resources.txt_Security_ViewOnly;
                                                break;
                                            case 1:
                                                row["SecuritySetting"] = Resources.txt_Security_DataEntry;
                                                break;
                                            case 2:
                                                break;
                                            case 3:
                                                row["SecuritySetting"] = Resources.txt_Security_EditLPData;
                                                break;
                                            case 7:
                                                row["SecuritySetting"] = Resources.txt_Security_AddDeleteLP;
                                                break;
                                        }
                                    }
                                    break;
                                // All other sections use 0 no access, 1 view only, 3 add/edit and
                                // 7 delete; 2 and unknown values leave the cell empty.
                                default:
                                    {
                                        switch ((int)readTable.Rows[0][c])
                                        {
                                            case 0:
                                                row["SecuritySetting"] = Resources.txt_Security_NoAccess;
                                                break;
                                            case 1:
                                                row["SecuritySetting"] = Resources.txt_Security_ViewOnly;
                                                break;
                                            case 2:
                                                break;
                                            case 3:
                                                row["SecuritySetting"] = Resources.txt_Security_AddEdit;
                                                break;
                                            case 7:
                                                row["SecuritySetting"] = Resources.txt_Security_Delete;
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // With no database row, the level comes from the rows selected in the
                            // list grid of the same mode, each of which must have a column named
                            // like the section.
                            ArrayList grabArray = null;
                            switch (ThisSection)
                            {
                                case SectionType.User:
                                    grabArray = ((frmUserSecurity)grid.FindForm()).gridUserSecurityList.ZendeLia_SelectedRows;
                                    break;
                                case SectionType.Group:
                                    grabArray = ((frmUserSecurity)grid.FindForm()).gridGroupList.ZendeLia_SelectedRows;
                                    break;
                                case SectionType.Database:
                                    grabArray = ((frmUserSecurity)grid.FindForm()).gridDBuserList.ZendeLia_SelectedRows;
                                    break;
                                default:
                                    grabArray = null;
                                    break;
                            }

                            // Only a multi-selection fills the cell; with one or no row selected,
                            // SecuritySetting stays null.
                            if (grabArray.Count > 1) //we've got selected rows
                            {
                                var settinglabel = c.ColumnName;
                                int sSetting = (int)((DataRowView)grabArray[0])[settinglabel];
                                if (grabArray.Count > 1)
                                {
                                    // Equal values across every selected row show that level's
                                    // text. For example Import values 7, 7 and 7 show Access,
                                    // while 7, 0 and 7 show the 'multiple' text.
                                    if (grabArray.Cast<DataRowView>().All(item => sSetting.Equals((int)item[settinglabel])))
                                    {
                                        switch (settinglabel)
                                        {
                                            case "UserSecurity":
                                            case "DBAdmin":
                                            case "AuditTrail":
                                            case "FileUtilities":
                                            case "LockedData":
                                            case "Import":
                                            case "Backup":
                                            case "Calculate":
                                                // Uses the same code-to-text mapping as the database
                                                // branch above.
                                                switch ((int)((DataRowView)grabArray[0])[settinglabel])
                                                {
                                                    case 0:
                                                        row["SecuritySetting"] = Resources.txt_Security_NoAccess;
                                                        break;
                                                    case 7:
                                                        row["SecuritySetting"] = Resources.txt_Security_Access;
                                                        break;
                                                }
                                                break;
                                            case "Dashboard":
                                            case "Operator10Notes":
                                                switch ((int)((DataRowView)grabArray[0])[settinglabel])
                                                {
                                                    case 0:
                                                        row["SecuritySetting"] = Resources.txt_Security_NoSave;
                                                        break;
                                                    case 7:
                                                        row["SecuritySetting"] = Resources.txt_Security_Save;
                                                        break;
                                                }
                                                break;
                                            case "LPSetupDataDefault":
                                                switch ((int)((DataRowView)grabArray[0])[settinglabel])
                                                {
                                                    case 0:
                                                        row["SecuritySetting"] = Resources.txt_Security_ViewOnly;
                                                        break;
                                                    case 1:
                                                        row["SecuritySetting"] = Resources.txt_Security_DataEntry;
                                                        break;
                                                    case 2:
                                                        break;
                                                    case 3:
                                                        row["SecuritySetting"] = Resources.txt_Security_EditLPData;
                                                        break;
                                                    case 7:
                                                        row["SecuritySetting"] = Resources.txt_Security_AddDeleteLP;
                                                        break;
                                                }
                                                break;
                                            default:
                                                switch ((int)((DataRowView)grabArray[0])[settinglabel])
                                                {
                                                    case 0:
                                                        row["SecuritySetting"] = Resources.txt_Security_NoAccess;
                                                        break;
                                                    case 1:
                                                        row["SecuritySetting"] = Resources.txt_Security_ViewOnly;
                                                        break;
                                                    case 2:
                                                        break;
                                                    case 3:
                                                        row["SecuritySetting"] = Resources.txt_Security_AddEdit;
                                                        break;
                                                    case 7:
                                                        row["SecuritySetting"] = Resources.txt_Security_Delete;
                                                        break;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        row["SecuritySetting"] = Resources.grd_Default_Multiple;
                                    }
                                }
                            }
                        }
                        // Every column that was not skipped becomes exactly one row, whether or
                        // not a level was found.
                        rtn.Rows.Add(row);
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Reads the user key from a data row; DBNull values become null in the key array.
        /// </summary>
        public DataTable GetList(DataRow row)
        {
            return GetSecuritySettings(new[] {row["FacDir"] as string, row["UserName"] as string});
        }

        /// <summary>
        /// Opens a context menu sized to the clicked cell and placed at its bottom-left corner,
        /// listing the levels allowed for the current row's section; the menu's Tag carries the
        /// grid for cms_ItemClicked.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            // This local grid is the sender, while the current section row is read from the
            // class's own grid through this.grid.
            var grid = (C1TrueDBGrid) sender;
            var cellRect = C1TrueDBGridEx.CellRect(grid, grid.Row, grid.Col, true);
            var cms = new ZendeLiaContextMenuStrip(grid.Font, cellRect.Width, cellRect.Height) {Tag = grid};

            switch (e.Column.DataColumn.DataField)
            {
                case "SecuritySetting":
                    // The choices depend on the raw SectionID and match the texts StringToDBvalue
                    // accepts for that section.
                    switch (((DataRowView) this.grid.ZendeLia_BindingSource.Current)["SectionID"] as string)
                    {
                        case "LockedData":
                        case "AuditTrail":
                        case "Calculate":
                        case "Import":
                        case "Backup":
                        case "DBAdmin":
                        case "UserSecurity":
                        case "FileUtilities":
                            cms.Items.Add(Resources.txt_Security_NoAccess);
                            cms.Items.Add(Resources.txt_Security_Access);
                            break;
                        case "Dashboard":
                        case "Operator10Notes":
                            cms.Items.Add(Resources.txt_Security_NoSave);
                            cms.Items.Add(Resources.txt_Security_Save);
                            break;
                        case "LPSetupDataDefault":
                            cms.Items.Add(Resources.txt_Security_ViewOnly);
                            cms.Items.Add(Resources.txt_Security_DataEntry);
                            cms.Items.Add(Resources.txt_Security_EditLPData);
                            cms.Items.Add(Resources.txt_Security_AddDeleteLP);
                            break;
                        default:
                            cms.Items.Add(Resources.txt_Security_NoAccess);
                            cms.Items.Add(Resources.txt_Security_ViewOnly);
                            cms.Items.Add(Resources.txt_Security_AddEdit);
                            cms.Items.Add(Resources.txt_Security_Delete);
                            break;
                    }
                    break;
                // LP cells offer Default but not Add/Delete.
                case "SecuritySettingLP":
                    cms.Items.Add(Resources.txt_Security_Default);
                    cms.Items.Add(Resources.txt_Security_ViewOnly);
                    cms.Items.Add(Resources.txt_Security_DataEntry);
                    cms.Items.Add(Resources.txt_Security_EditLPData);
                    break;
            }

            // A new menu and handler are created for each click.
            cms.ItemClicked += cms_ItemClicked;
            cms.Show(RectangleEx.BottomLeft(cellRect));
        }

        /// <summary>
        /// Writes the chosen level text into the grid cell; the database is not touched here.
        /// </summary>
        private void cms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var grid = (C1TrueDBGrid) ((ContextMenuStrip) sender).Tag;

            // When the item text is "No Access" on the UserSecurity row, this counts rows in
            // "User" whose UserSecurity level is 3 or more. If exactly one is found, the change is
            // refused with a warning, so at least one user keeps Add/Edit access to that section.
            if (grid.Columns.IndexOf("SectionID") >= 0 && grid.Columns["SectionID"].Text == "UserSecurity" && e.ClickedItem.Text == "No Access")
            {
                using (var sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        const string strCmd = "SELECT COUNT(*) FROM \"User\" WHERE UserSecurity >= @value";
                        if (sql.ReadInt(strCmd, new SqlParams("@value", 3, SqlDbType.Int)) == 1)
                        {
                            ZendeLiaMessageBox.Show(this.grid.FindForm(), "At least one user must have Add/Edit access to the User/Security section.", "Cannot Save Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }
            // LP cells are set through Value, the others through Text.
            if (_section == SectionType.LP)
            {
                ((C1TrueDBGrid)((ContextMenuStrip)sender).Tag).Columns["SecuritySettingLP"].Value = e.ClickedItem.Text;
            }
            else
            {
                ((C1TrueDBGrid)((ContextMenuStrip)sender).Tag).Columns["SecuritySetting"].Text = e.ClickedItem.Text;
            }
        }

        /// <summary>
        /// Runs for the columns marked FetchStyle in grid_InitialLayout: it italicizes the
        /// 'multiple' and None texts and locks cells that must not be edited.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            switch (grid.Splits[0].DisplayColumns[e.Col].DataColumn.DataField)
            {
                case "ParName":
                    if (grid.Splits[0].DisplayColumns[e.Col].DataColumn.CellText(e.Row).Equals(Resources.grd_Default_None))
                    { e.Italicized = true; }
                    break;
                case "SecuritySettingLP":
                    // A location without parameters shows the None text in ParName, and its level
                    // cell is locked since the LPSecurity key needs a parameter name.
                    e.Locked = grid.Splits[0].DisplayColumns["ParName"].DataColumn.CellText(e.Row).Equals(Resources.grd_Default_None);
                    e.Italicized = grid.Splits[0].DisplayColumns[e.Col].DataColumn.CellText(e.Row).Equals(Resources.grd_Default_Multiple);
                    break;
                case "FacName":
                case "LocName":
                case "Section":
                    break;
                default:
                    if (grid.Splits[0].DisplayColumns[e.Col].DataColumn.CellText(e.Row).Equals(Resources.grd_Default_Multiple))
                    {
                        e.Italicized = true;
                    }

                    if (_section == SectionType.User)
                    {
                        // In User mode the lock state comes from the form's LockSectionCells.
                        e.Locked = ((frmUserSecurity)grid.FindForm()).LockSectionCells;
                    }
                    break;
            }
        }

       
        /// <summary>
        /// Writes one level to the database for every row selected in the mode's list grid and
        /// returns the result of the last write. The parameters other than e are not used.
        /// Exceptions and an unopened connection return false.
        /// </summary>
        public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] strTableKey)
        {
            // The 'multiple' text and the label column are not levels, so they report success
            // without writing.
            if (e.ProposedValue.Equals(Resources.grd_Default_Multiple)) { return true; } // no-op
            if (e.Column.ColumnName == "Section") { return true; } // no-op

            try
            {
                using (var sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        var ret = false;
                        switch (_section)
                        {
                            case SectionType.User:
                                foreach (DataRowView SelectedRows in ((frmUserSecurity)grid.FindForm()).gridUserSecurityList.ZendeLia_SelectedRows)
                                {
                                    // Only users with GroupID 0 are written, and ret stays false
                                    // if every selected user belongs to a group.
                                    if ((int)SelectedRows["GroupID"] == 0) //group members are not allowed to save setting, its probably never called anyway but whatever.
                                    {
                                        // The column name comes from SectionID and is placed in
                                        // quotes in the statement; the level and the keys are
                                        // parameters.
                                        var strCmd = string.Format("UPDATE UserSecurity SET \"{0}\" = @value WHERE FacDir = @facDir AND UserName = @userName", e.Row["SectionID"].ToString());
                                        var prms = new SqlParams(
                                            new ZendeLiaSqlParam("@value", StringToDBvalue(e.Row["SectionID"].ToString(), e.ProposedValue.ToString()), SqlDbType.Int, false),
                                            new ZendeLiaSqlParam("@facDir", SelectedRows["FacDir"], SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@userName", SelectedRows["UserName"], SqlDbType.VarChar, false)
                                            );
                                        ret = sql.Execute(strCmd, prms);
                                    }
                                }
                                return ret;
                            case SectionType.Group:
                                {
                                    // The doubled braces survive the first Format as {0}, so
                                    // SectionID "Import" gives UPDATE {0} SET "Import" = @value
                                    // WHERE GroupID = @groupID, and the Format calls below fill in
                                    // the table name.
                                    var strCmd = string.Format("UPDATE {{0}} SET \"{0}\" = @value WHERE GroupID = @groupID", e.Row["SectionID"]);
                                    var prms = new SqlParams(
                                        new ZendeLiaSqlParam("@value", StringToDBvalue(e.Row["SectionID"].ToString(), e.ProposedValue.ToString()), SqlDbType.Int, false),
                                        new ZendeLiaSqlParam("@groupID", 0, SqlDbType.Int, false)
                                        );
                                    // For each selected group, SecurityGroup is updated first, and
                                    // UserSecurity rows with that GroupID only after it succeeds;
                                    // ret reflects the last SecurityGroup update.
                                    foreach (DataRowView SelectedRows in ((frmUserSecurity)grid.FindForm()).gridGroupList.ZendeLia_SelectedRows)
                                    {
                                        prms["@groupID"].Value = SelectedRows["GroupID"];
                                        ret = sql.Execute(string.Format(strCmd, "SecurityGroup"), prms);
                                        if (ret)
                                        {
                                            sql.Execute(string.Format(strCmd, "UserSecurity"), prms);
                                        }
                                    }
                                }
                                return ret;
                            case SectionType.Database:
                                foreach (DataRowView SelectedRows in ((frmUserSecurity)grid.FindForm()).gridDBuserList.ZendeLia_SelectedRows)
                                {
                                    var strCmd = string.Format("UPDATE \"User\" SET \"{0}\" = @value WHERE UserName = @userName", e.Row["SectionID"]);
                                    var prms = new SqlParams(
                                        new ZendeLiaSqlParam("@value", StringToDBvalue(e.Row["SectionID"].ToString(), e.ProposedValue.ToString()), SqlDbType.Int, false),
                                         new ZendeLiaSqlParam("@userName", SelectedRows["UserName"], SqlDbType.VarChar, false)
                                       );
                                    ret = sql.Execute(strCmd, prms);
                                }
                                return ret;

                            case SectionType.LP:
                                {
                                    // The facility directory is looked up once from the edited
                                    // row's FacName; the same location, parameter and level then
                                    // apply to every selected user.
                                    var facDir = dataFacility.FacilityDir(e.Row["FacName"] as string, sql);
                                    var prms = new SqlParams(
                                        new ZendeLiaSqlParam("@facDir", "", SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@userName", "", SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@locName", e.Row["LocName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@parName", e.Row["ParName"], SqlDbType.VarChar, false),
                                        new ZendeLiaSqlParam("@value", StringToDBvalue(Resources.txt_SecurityLPs, e.ProposedValue.ToString()), SqlDbType.Int, false)
                                    );
                                    foreach (DataRowView SelectedRows in ((frmUserSecurity)grid.FindForm()).gridLPUserList.ZendeLia_SelectedRows)
                                    {
                                        prms["@facDir"].Value = facDir;
                                        prms["@userName"].Value = SelectedRows.Row["UserName"];
                                        // Choosing Default deletes the stored row, so
                                        // GetLPSecuritySettings reads NULL there and shows Default
                                        // again.
                                        if ((e.ProposedValue as string).Equals(Resources.txt_Security_Default))
                                        {
                                            var strCmd = "DELETE FROM LPSecurity WHERE FacDir = @facDir AND UserName = @userName AND LocName = @locName AND ParName = @parName";
                                            ret = sql.Execute(strCmd, prms);
                                        }
                                        else
                                        {
                                            // The existence check chooses INSERT or UPDATE. The
                                            // INSERT lists no columns, so it depends on
                                            // LPSecurity's column order being FacDir, UserName,
                                            // LocName, ParName, Level.
                                            var strCmd = "SELECT 1 FROM LPSecurity WHERE FacDir = @facDir AND UserName = @userName AND LocName = @locName AND ParName = @parName";
                                            if (sql.ReadObject(strCmd, prms) == null)
                                            {
                                                strCmd = "INSERT INTO LPSecurity VALUES (@facDir, @userName, @locName, @parName, @value)";
                                                ret = sql.Execute(strCmd, prms);
                                            }
                                            else
                                            {
                                                strCmd = "UPDATE LPSecurity SET \"Level\" = @value WHERE FacDir = @facDir AND UserName = @userName AND LocName = @locName AND ParName = @parName";
                                                // The UPDATE branch uses the same facility
                                                // directory as the SELECT, taken from the edited
                                                // row's FacName.
                                                prms["@facDir"].Value = facDir;
                                                ret = sql.Execute(strCmd, prms);
                                            }
                                        }

                                    }
                                }
                                return ret;
                        }
                    }
                }
            }
            catch (Exception)
            {}
            // Reached on an exception, on an unopened connection, or for a mode without a branch.
            return false;
        }

        /// <summary>
        /// Turns a level text back into the stored integer for the given section id. -1 means the
        /// text is not a level of that section; dt_ColumnChanging rejects such edits and
        /// ApplyChanges skips them.
        /// </summary>
        private int StringToDBvalue(string Section, string strInput)
        {
            switch (Section)
            {
                // Two-state sections: Access is 7 and No Access is 0.
                case "LockedData":
                case "AuditTrail":
                case "Calculate":
                case "Backup":
                case "Import":
                case "DBAdmin":
                case "UserSecurity":
                case "FileUtilities":
                    {
                        if (strInput.Equals(Resources.txt_Security_Access))
                        {
                            return 7;
                        }
                        if (strInput.Equals(Resources.txt_Security_NoAccess))
                        {
                            return 0;
                        }
                        return -1;
                    }
                // Save is 7 and No Save is 0.
                case "Dashboard":
                case "Operator10Notes":
                    {
                        if (strInput.Equals(Resources.txt_Security_Save))
                        {
                            return 7;
                        }
                        if (strInput.Equals(Resources.txt_Security_NoSave))
                        {
                            return 0;
                        }
                        return -1;
                    }
                // LP level texts map to view only 0, data entry 1, edit LP data 3 and add/delete
                // 7, and Default maps to 1024.
                case "L:P Permissions":
                case "LPSetupDataDefault":
                    {
                        if (strInput.Equals(Resources.txt_Security_DataEntry))
                        {
                            return 1;
                        }
                        if (strInput.Equals(Resources.txt_Security_EditLPData))
                        {
                            return 3;
                        }
                        if (strInput.Equals(Resources.txt_Security_ViewOnly))
                        {
                            return 0;
                        }
                        if (strInput.Equals(Resources.txt_Security_Default))
                        {
                            return 1024;
                        }
                        if (strInput.Equals(Resources.txt_Security_AddDeleteLP))
                        {
                            return 7;
                        }
                        return -1;
                    }
                // Remaining sections map view only to 1, add/edit to 3, delete to 7 and no access
                // to 0.
                default:
                    {
                        if (strInput.Equals(Resources.txt_Security_ViewOnly))
                        {
                            return 1;
                        }
                        if (strInput.Equals(Resources.txt_Security_AddEdit))
                        {
                            return 3;
                        }
                        if (strInput.Equals(Resources.txt_Security_Delete))
                        {
                            return 7;
                        }
                        if (strInput.Equals(Resources.txt_Security_NoAccess))
                        {
                            return 0;
                        }
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Writes every section of the group grid that holds a level in one UPDATE per selected group. It does nothing
        /// for other sections or when DataHasChanged is false.
        /// </summary>
        public void ApplyChanges()
        {
            // Only Group mode writes here.
            if (_section != SectionType.Group)
                return;

            // The grid's bound table holds one row per section, with its SectionID and level text.
            var curtbl = (DataTable)grid.ZendeLia_BindingSource.DataSource;

            var onceThrough = true;
            var strCmd = "UPDATE {0} SET ";
            var prms = new SqlParams();
            var ctr = 0;

            // A false flag returns before AcceptChanges, so the table's pending changes stay
            // unaccepted.
            if (!DataHasChanged)
                return;

            switch (_section)
            {
                case SectionType.Group:
                    foreach (DataRow item in curtbl.Rows)
                    {
                        var dbValue = StringToDBvalue(item["SectionID"].ToString(), item["SecuritySetting"].ToString());
                        // Texts that are not levels, such as the 'multiple' text or an empty cell,
                        // are left out of the statement.
                        if (dbValue == -1)
                            continue;
                        if (!onceThrough)
                        {
                            strCmd += ", ";
                        }
                        else
                        {
                            onceThrough = false;
                        }
                        var inString = "@d" + ctr;
                        // Builds "UPDATE {0} SET A = @d0, B = @d1 ..." with one parameter per grid
                        // row that holds a level. For example, 3 such rows give @d0..@d2 plus
                        // @groupID. The {0} is filled with the table name below.
                        strCmd += item["SectionID"] + " = " + inString;
                        prms.Add(inString, dbValue, SqlDbType.Int, false);
                        ctr++;
                    }

                    // With no level to write no SQL runs, but the table is still accepted and the
                    // flag cleared below.
                    if (ctr == 0)
                        break;

                    using (var sql = new Sql())
                    {
                        // where clause
                        strCmd += " WHERE GroupID = @groupID";
                        // @groupID starts at 0 and is overwritten for each selected group, so one
                        // parameter set serves every execution.
                        prms.Add("@groupID", 0, SqlDbType.Int, false);

                        // set the fields
                        foreach (DataRowView SelectedRows in ((frmUserSecurity)grid.FindForm()).gridGroupList.ZendeLia_SelectedRows)
                        {
                            prms["@groupID"].Value = SelectedRows["GroupID"];

                            // UserSecurity rows of the group are updated only after the
                            // SecurityGroup update succeeds; a failed update is not reported.
                            if (sql.Execute(string.Format(strCmd, "SecurityGroup"), prms))
                            {
                                sql.Execute(string.Format(strCmd, "UserSecurity"), prms);
                            }
                        }
                    }
                    break;
            }
            ((DataTable)grid.ZendeLia_BindingSource.DataSource).AcceptChanges();

            DataHasChanged = false;
        }

        /// <summary>
        /// Rejects any proposed text that StringToDBvalue cannot map. LP rows pass
        /// Resources.txt_SecurityLPs as the section, the other modes pass the row's SectionID.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState == DataRowState.Detached) return; // However it got here, don't act on it.
            switch(StringToDBvalue(_section == SectionType.LP ? Resources.txt_SecurityLPs : e.Row["SectionID"] as string, e.ProposedValue as string))
            {
                case -1:
                    e.RejectChanging();
                    break;
            }
            
        }

        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
           if (e.Row.RowState == DataRowState.Detached) return; // However it got here, don't act on it.
            // A change rejected in dt_ColumnChanging rolls back every pending change of the bound
            // table, not only this cell, and then refreshes the current row.
            if (e.IsRejectChanging())
            {
                var table = (DataTable)((BindingSource)((C1TrueDBGrid)grid).DataSource).DataSource;
                table.RejectChanges();
                this.grid.ZendeLia_BindingSource.ResetCurrentItem();
                return;
            }
            // Changes to these columns return here without being saved or accepted.
            switch (e.Column.ColumnName)
            {
                case "UserID":
                case "UserCode":
                case "Position":
                case "Department":
                case "UserSecurityID":
                case "DepartmentID":
                    return;
            }
            // The result of UpdateItem(e) decides whether the table's changes are accepted or
            // rolled back after an error message.
            if (UpdateItem(e))
            {
                var table = (DataTable)((BindingSource)((C1TrueDBGrid)grid).DataSource).DataSource;
                table.AcceptChanges();
            }
            else
            {
                ZendeLiaMessageBox.Show(string.Format(Resources.err_Database, Resources.dataUserSecurity_Text));
                var table = (DataTable)((BindingSource)((C1TrueDBGrid)grid).DataSource).DataSource;
                table.RejectChanges();
            }
            // Refreshes the grid's current row after either outcome.
            this.grid.ZendeLia_BindingSource.ResetCurrentItem();
        }
        #endregion
    }
}
