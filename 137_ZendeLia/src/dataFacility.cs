/*
 * Manages the facility list. It builds the SQL that reads each facility joined with its own option
 * table and the current user's security. It validates and creates new facilities, and it carries
 * edits, renames and deletes through to the database. Grid and table events drive the flow:
 * dt_ColumnChanging trims text, dt_ColumnChanged writes each change through UpdateItem, and
 * grid_ZendeLia_VerifyDataRow checks a new row and then creates it. Creating a row takes the first
 * free DATA_nnn directory, builds that facility's tables, options and the creator's security row,
 * and undoes that work if any step fails. Static helpers convert between facility names and DATA_
 * directories using a cache in dataFacilityEx, and add, update, delete and rename clear that
 * cache.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public class dataFacility : dataBaseClass
    {
        /// <summary>
        /// The numbers are stored in the integer Type column, which sqlContent casts, and
        /// grid_InitialLayout shows them by name through SetValues; Unknown (-1) is what FromPrefix
        /// returns when no prefix matches.
        /// </summary>
        public enum FacilityType { WasteWater = 0, Water = 1, PreTreatment = 2, Unknown = -1 }

        /// <summary>
        /// Compares case-insensitively by upper-casing first, so "wtr" and "WTR" both give Water
        /// and "XYZ" gives Unknown; the prefix must not be null because ToUpper is called on it
        /// directly.
        /// </summary>
        public static FacilityType FromPrefix(string prefix)
        {
            switch (prefix.ToUpper())
            {
                case "WAS":
                    return FacilityType.WasteWater;
                case "WTR":
                    return FacilityType.Water;
                case "PRE":
                    return FacilityType.PreTreatment;
                default:
                    return FacilityType.Unknown;
            }
        }

        /// <summary>
        /// HRType is kept in each facility's option table, not in Facility; new rows default to
        /// WholeHours and UpdateItem sends HRType edits to that option table.
        /// </summary>
        public enum HRType { WholeHours = 0, Any = 1 }

        /// <summary>
        /// This one value serves as BaseName, TableName and the default grid ID in the grid
        /// constructor.
        /// </summary>
        public const string Name = "Facility";

        public override string BaseName
        {
            get
            {
                return Name;
            }
        }
        public override string TableName
        {
            get
            {
                return Name;
            }
        }
        /// <summary>
        /// FacName is the single key used by ItemExists and FindExistingItem; FindExistingItem
        /// turns a directory key into a name before searching.
        /// </summary>
        public override string[] TableKey
        {
            get
            {
                return new string[] { "FacName" };
            }
        }

        public override string PseudoIncrement
        {
            get
            {
                return "Sort";
            }
        }

        #region IgnorePermission
        /// <summary>
        /// When true, sqlContent leaves out the UserSecurity join, so every facility with a
        /// non-empty name is listed, and prefixes the query with "~NoPermission".
        /// </summary>
        public bool IgnorePermission = false;
        #endregion

        #region AllowNone
        /// <summary>
        /// When true, PickList_InitGrid adds a None button that returns one row with an empty
        /// FacName.
        /// </summary>
        public bool AllowNone = false;
        #endregion

        #region AllowFacChange
        /// <summary>
        /// The constructors set this, and a caller may override it later through the setter.
        /// </summary>
        public override bool AllowFacChange
        {
            get
            {
                return _allowFacChange;
            }
            set
            {
                _allowFacChange = value;
            }
        }
        bool _allowFacChange = true;
        #endregion

        /// <summary>
        /// Passing a facility name ties the object to that facility; AllowFacChange stays true only
        /// when the name is null or empty.
        /// </summary>
        public dataFacility(string strFacName = null)
        {
            FacName = strFacName;
            _allowFacChange = string.IsNullOrEmpty(FacName);
        }

        /// <summary>
        /// The grid must not be null: it is bound here, gets the given ID or "Facility" when ID is
        /// empty, takes this object's Text, and InitGrid runs last so every setting is in place
        /// before layout.
        /// </summary>
        public dataFacility(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;
            _allowFacChange = string.IsNullOrEmpty(FacName);
            grid = theGrid;
            grid.ZendeLia_ID = (string.IsNullOrEmpty(ID) ? dataFacility.Name : ID);
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// The query reads "{0}Option" joined to Facility on Directory = '{0}' and to the current
        /// User row, with DBAdmin taken as Security. FacilitySql later fills these placeholders.
        /// For a facility "Plant" in DATA_001 this becomes FROM "DATA_001_Option" ... ON Directory
        /// = 'DATA_001'. When FacName is null or empty, FacilitySql leaves the placeholders
        /// unchanged.
        /// </summary>
        public override string sqlContent(object o)
        {
            string sql = "SELECT FacName, Directory, Address1, Address2, Address3, City, State, Zip, Country, "
            + "CAST(t1.Type AS INTEGER) AS Type, CAST(t1.Sort AS INTEGER) AS Sort, CAST(HRType AS INTEGER) AS HRType, DBAdmin AS \"Security\" FROM \"{0}Option\" AS t0 INNER JOIN "
            + "Facility AS t1 ON Directory = '{0}' "
            // Force the Security column to DBAdmin...
            + "INNER JOIN \"User\" AS t2 ON t2.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";

            // Permission is skipped here, so the join to UserSecurity is left out and only rows
            // with a non-empty FacName are kept.
            if (IgnorePermission)
            {
                sql = "~NoPermission" + sql + " WHERE FacName <> ''";
            }
            else
            {
                // Each facility appears only if the current user has a UserSecurity row for its
                // directory; grid_ZendeLia_VerifyDataRow adds that row for the creator of a new
                // facility.
                sql += " INNER JOIN UserSecurity AS t3 ON FacDir = Directory WHERE t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";
            }

            // Test-runs the formatted query for this object's FacName. A table with no columns
            // means the result is unusable, so a schema-only query is sent back to keep the grid's
            // layout. If no connection opens, dt is null and the unformatted query is returned.
            using (Sql sql2 = new Sql(false))
            {
                DataTable dt = sql2?.ConnectionOpen == true ? sql2.ReadDataTable(FacilitySql(sql, this.FacName, sql2), true) : null;
                if (dt != null && dt.Columns.Count == 0)
                {
                    // WHERE 1=0 returns no rows but the same column names, with HRType and
                    // Security fixed at 0.
                    return "SELECT FacName, Directory, Address1, Address2, Address3, City, State, Zip, Country, "
                        + "CAST(t1.Type AS INTEGER) AS Type, CAST(t1.Sort AS INTEGER) AS Sort, CAST(0 AS INTEGER) AS HRType, CAST(0 AS INTEGER) AS \"Security\" FROM "
                        + "Facility AS t1 WHERE 1=0 "; // If we don't know the value, return schema
                }
            }

            return sql;
        }

        /// <summary>
        /// Type, Sort and HRType are computed by CAST in the query, and they are unlocked because
        /// grid_ZendeLia_VerifyDataRow writes Type and HRType into new rows; a table with no
        /// columns is left alone.
        /// </summary>
        public override void dt_Patch(DataTable dt, Object o)
        {
            if (dt.Columns.Count > 0)
            {
                dt.Columns["Type"].ReadOnly = false;
                dt.Columns["Sort"].ReadOnly = false;
                dt.Columns["HRType"].ReadOnly = false;
            }
        }
        /// <summary>
        /// Saves each change as soon as it is made: when UpdateItem succeeds the row is accepted,
        /// so the new value becomes its original, and when it fails RejectChanges puts the old
        /// value back. Columns whose names start with "~" are accepted without a database write.
        /// Detached rows are skipped because new rows are saved through grid_ZendeLia_VerifyDataRow
        /// instead.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Nothing is written while e.IsRejectChanging() reports true.
            if (e.IsRejectChanging()) { return; }

            DataRow row = e.Row;

            if (row.RowState != DataRowState.Detached)
            {
                if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e))
                {
                    row.AcceptChanges();
                }
                else
                {
                    row.RejectChanges();
                }
            }
        }
        public override void dt_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                e.AsPossibleNull();
                // Only the listed text columns are checked; values of other columns pass through
                // unchanged.
                switch (e.Column.ColumnName)
                {
                    case "Address1":
                    case "Address2":
                    case "Address3":
                    case "City":
                    case "Country":
                    case "FacName":
                    case "State":
                    case "Zip":
                        {
                            // A text value longer than the column's MaxLength is cut to that
                            // length; for example, with MaxLength 30 a 35-character city keeps its
                            // first 30 characters. A non-string value gives null here and is left
                            // as it is.
                            string val = e.ProposedValue as string;
                            if (!string.IsNullOrEmpty(val) && val.Length > e.Column.MaxLength)
                                e.ProposedValue = val.Substring(0, e.Column.MaxLength);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The row is deleted from the database while it is being removed from the table; on
        /// failure this only shows a database error and cancels nothing.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached && !DeleteItem(e.Row))
            {
                // Show error if the item wasn't deleted
                ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
            }
        }

        #region grid_ZendeLia_VerifyDataRow
        /// <summary>
        /// Works in three phases. MakeEmpty fills defaults and returns success. Otherwise the row
        /// is validated, returning with Success false at the first failed check. When Save is also
        /// set, the facility is then created on disk and in the database, and rolled back if any
        /// step fails.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                // Security is shown as the current user's DBAdmin security type, Type comes from
                // AppSplit(false), and HRType starts at WholeHours.
                e.Row["Security"] = (int)dataUser.GetSecurityType(DBSecuritySection.DBAdmin);
                e.Row["Type"] = (int)ZendeLiaLicense.AppSplit(false);
                e.Row["HRType"] = (int)HRType.WholeHours;
                e.Success = true;
                return;
            }


            // Success stays false through every early return below, until all the checks have
            // passed.
            e.Success = false;

            // Must be at least 1 character
            if (string.IsNullOrEmpty(e.Row["FacName"] as string))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(
                        String.Format(SharedResources.Properties.Resources.err_InvalidItem, new object[] { Text }),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return;
            }

            // User must have at least Access permission
            if (!dataUser.HasPermissionFromGrid(e.Row, DBAdminType.Access, DBSecuritySection.DBAdmin))
            {
                if (e.ShowError)
                    dataUser.ShowError();
                return;
            }

            // Check if an item of this name already exists
            if (ItemExists(new object[] { e.Row["FacName"] }))
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(
                        String.Format(SharedResources.Properties.Resources.err_AlreadyExists, new object[] { Text }),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            // A typed Directory may hold only ASCII letters and digits, and it must not match an
            // existing directory once "DATA_" is put in front; for example "007" is checked as
            // DATA_007. On save, Directory is replaced by the allocated ID anyway.
            if (!String.IsNullOrEmpty(e.Row["Directory"] as string))
            {
                if (!e.Row["Directory"].ToString().ContainsOnly("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray()))
                {
                    if (e.ShowError)
                    {
                        ZendeLiaMessageBox.Show(
                            String.Format(SharedResources.Properties.Resources.err_InvalidItem, PrivateResources.GetResourceString("|.grd_Default_fldFacilityID")),
                            null,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }

                // If no connection opens, the duplicate-directory check is skipped and validation
                // goes on.
                using (Sql sql = new Sql())
                {
                    if (sql?.ConnectionOpen == true)
                    {
                        string query = "SELECT 1 FROM Facility WHERE Directory = @facDir";
                        object obj = sql.ReadObject(query, new SqlParams("@facDir", "DATA_" + (e.Row["Directory"] as string)));
                        if (obj != null)
                        {
                            if (e.ShowError)
                            {
                                ZendeLiaMessageBox.Show(
                                    String.Format(SharedResources.Properties.Resources.err_AlreadyExists, PrivateResources.GetResourceString("|.grd_Default_fldFacilityID")),
                                    null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            return;
                        }
                    }
                }
            }

            // A call that only validates (Save false) ends here with success.
            e.Success = true;

            if (e.Save)
            {
                // Type is assigned again before saving so that the stored value follows
                // AppSplit(false), not whatever the row held.
                e.Row["Type"] = (int)ZendeLiaLicense.AppSplit(false);

                // Find the first unused facility directory
                string FacilityID = "";
                // Tries DATA_000 through DATA_999 in order and takes the first one that no
                // Facility row uses; "D3" pads to three digits, so i = 7 gives DATA_007. Each try
                // opens its own connection, and a try whose connection does not open is skipped.
                for (int i = 0; i < 1000; i++)
                {
                    string dataIndex = "DATA_" + i.ToString("D3");

                    using (Sql sql = new Sql())
                    {
                        if (sql?.ConnectionOpen == true)
                        {
                            string query = "SELECT 1 FROM Facility WHERE Directory = @facDir";
                            object obj = sql.ReadObject(query, new SqlParams("@facDir", dataIndex));
                            if (obj == null)
                            {
                                FacilityID = dataIndex;
                                break;
                            }
                        }
                    }
                }
                // The ID stays empty when all 1000 directories are taken or no connection opened;
                // the save then fails without a message.
                if (string.IsNullOrEmpty(FacilityID))
                {
                    e.Success = false;
                    return;
                }

                // The allocated ID overwrites any Directory the user typed and is used by every
                // step below.
                e.Row["Directory"] = FacilityID;

                // Only for Pervasive databases
                if (userVars.providerType == DBProviderType.Pervasive)
                {
                    // Create facility data directory if doesn't exist
                    try
                    {
                        // For Pervasive, the data folder is dbPath plus the ID. If it already
                        // exists, a Yes/No warning is shown and No cancels the save.
                        // DirectoryInfo.Create does not fail on an existing folder. If GetDbPath
                        // fails, the save fails silently, and any exception fails it with an
                        // err_Create message when ShowError is set.
                        string dbPath = "";
                        PervasiveDti dti = new PervasiveDti();
                        if (dti.GetDbPath(userVars.serverName, userVars.dbName, ref dbPath))
                        {
                            var dir = new System.IO.DirectoryInfo(System.IO.Path.Combine(dbPath, FacilityID));
                            if (dir.Exists)
                            {
                                var msg = string.Format(ZendeLia.SharedResources.Properties.Resources.msg_FacilityDataPreserve, FacilityID);
                                if (ZendeLiaMessageBox.Show(grid.FindForm(), msg, null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                                    == DialogResult.No)
                                {
                                    e.Success = false;
                                    return;
                                }
                            }
                            dir.Create();
                        }
                        else
                        {
                            e.Success = false;
                            return;
                        }
                    }
                    catch (Exception ex1)
                    {
                        if (e.ShowError)
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Create, Text), ex1);

                        e.Success = false;
                        return;
                    }
                }
                // Add entry to Facility
                e.Success = AddItem(e.Row);
                if (e.Success)
                {
                    // Create facility tables
                    using (Sql sql = new Sql())
                    {
                        if (sql?.ConnectionOpen == true)
                        {
                            // The steps below are chained with &&, so once one fails the later SQL
                            // is not run. The new option table is named like "DATA_003_Option",
                            // the same name FacilitySql builds from "{0}Option". It copies the
                            // current Metric option.
                            e.Success = (new DatabaseTables(null)).CreateFacilityTables(sql, FacilityID);

                            // Set default english/metric option
                            bool metric = Sql.GetOptionBoolean("Metric");
                            string setMetricSql = string.Format("UPDATE {0}_Option SET Metric = @metric", FacilityID);
                            e.Success = e.Success && sql.Execute(setMetricSql, new SqlParams("@metric", metric ? 1 : 0, SqlDbType.Bit));

                            // Add user security for the current user on this facility
                            string insertSecuritySql = "INSERT INTO UserSecurity VALUES (@facDir, @userName, 0, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7)";
                            // Gives the creating user a UserSecurity row for the new directory, so
                            // the permission join in sqlContent lists the facility for them.
                            SqlParams sp = new SqlParams(
                                new ZendeLiaSqlParam("@facDir", FacilityID),
                                new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName));
                            e.Success = e.Success && sql.Execute(insertSecuritySql, sp);
                        }
                    }
                    if (e.Success)
                    { // Update HRType in the facility option table
                        // HRType is written to the new facility's "{0}Option" table with no key
                        // columns, because sqlContent reads it from there; the loop matches the
                        // column by name, so nothing is written if the table has no HRType column.
                        foreach (DataColumn col in e.Row.Table.Columns)
                        {
                            if (col.ColumnName == "HRType")
                            {
                                base.UpdateItem(FacilityID, new DataColumnChangeEventArgs(e.Row, col, e.Row[col]), null, null, "{0}Option", new string[0]);
                            }
                        }
                    }
                }
                else
                {
                    // Show error
                    if (e.ShowError)
                        ErrorHandler.Show(ZendeLia.SharedResources.Properties.Resources.err_Database);

                    // The Facility insert failed, so there are no tables or security rows to undo;
                    // only the message is shown.
                    e.Success = false;
                    return;
                }

                // Undoes a failed creation. It drops the facility tables and deletes the Facility
                // row for the ID. dbPath is recorded only when dropping the tables succeeds, and
                // only then is the Pervasive folder removed: connection pools are cleared first,
                // and any deletion error is ignored. Directory holds the same ID here because it
                // was set earlier.
                if (!e.Success)
                {
                    string dbPath = "";
                    using (Sql sql = new Sql())
                    {
                        if (sql?.ConnectionOpen == true && (new DatabaseTables(null)).DropFacilityTables(sql, e.Row["Directory"] as string))
                            dbPath = sql.DbPath;
                        if (sql?.ConnectionOpen == true)
                            sql.Execute("DELETE FROM Facility WHERE Directory = @facDir", new SqlParams("@facDir", FacilityID));
                    }
                    // Only for Pervasive databases
                    if (!string.IsNullOrEmpty(dbPath) && userVars.providerType == DBProviderType.Pervasive)
                    {
                        Pervasive.Data.SqlClient.PsqlConnection.ClearAllPools();
                        if (!string.IsNullOrEmpty(dbPath) && !string.IsNullOrEmpty(FacilityID))
                        {
                            try
                            {
                                System.IO.Directory.Delete(System.IO.Path.Combine(dbPath, FacilityID), true);
                            }
                            catch { }
                        }
                    }


                    if (e.ShowError)
                        ErrorHandler.Show(SharedResources.Properties.Resources.err_Database);
                    return;
                }

                // Update DataRow for display
                if (!RefreshDataRow(e.Row["Directory"] as string, e.Row))
                {
                    // The facility is already saved at this point and Success stays true; when
                    // RefreshDataRow cannot reload the row, only an information message is shown.
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(String.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Removes '-', ':', ',' and tab characters from a typed facility name and trims it. The
        /// cleaned text replaces the cell's value only when it differs from the entry.
        /// </summary>
        public override void grid_ZendeLia_BeforeColUpdate(object sender, C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs e)
        {
            // remove spaces from facility name
            if (e.Column.DataColumn.DataField == "FacName")
            {
                string val = StringEx.Replace(e.Column.DataColumn.Value as string, "-:,\t".ToCharArray()).Trim();
                if (!(e.Column.DataColumn.Value as string).Equals(val))
                    e.Column.DataColumn.Value = val;
            }
        }

        #region FetchCellProperties
        /// <summary>
        /// Locks every cell of any row whose Security value does not give Access permission in the
        /// DBAdmin section; rows with permission keep the grid's normal locking.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1.Win.C1TrueDBGrid.C1TrueDBGrid grid = ((C1.Win.C1TrueDBGrid.C1TrueDBGrid)sender);
            var col = grid.Splits[0].DisplayColumns[e.Col];
            var row = grid.DataRow(e.Row);
            if (!dataUser.HasPermissionFromGrid(row, DBAdminType.Access, DBSecuritySection.DBAdmin))
            {
                e.Locked = true;
                e.TextLocked = true;
                e.RowLocked = true;
            }
        }
        #endregion

        /// <summary>
        /// Sets the help keyword to the runtime type name plus ".htm", for example
        /// dataFacility.htm. It turns off adding, editing and removing rows. In a pick list every
        /// column is locked; otherwise only the FacName, Directory, Type, Sort and Security columns
        /// are locked. Nothing here runs when the grid has no columns yet.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, String.Format("{0}.htm", GetType().Name));

            if (grid.Columns.Count > 0)
            {
                grid.ZendeLia_AllowAddRows = false;
                grid.ZendeLia_AllowEditRows = false;
                grid.ZendeLia_AllowRemoveRows = false;

                if (dlgPickList != null)
                {
                    foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dc in grid.Splits[0].DisplayColumns)
                        dc.Locked = true;
                }
                else
                {
                    grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                    grid.Splits[0].DisplayColumns["Directory"].Locked = true;
                    grid.Splits[0].DisplayColumns["Type"].Locked = true;
                    grid.Splits[0].DisplayColumns["Sort"].Locked = true;
                    grid.Splits[0].DisplayColumns["Security"].Locked = true;
                }

                #region Security
                // The Security, Type and HRType integer columns are shown by the names of their
                // enum members.
                grid.SetValues("Security", typeof(SecurityType));
                #endregion

                #region Type
                grid.SetValues("Type", typeof(FacilityType));
                #endregion

                #region HRType
                grid.SetValues("HRType", typeof(HRType));
                #endregion

                #region State
                C1.Win.C1TrueDBGrid.C1DisplayColumn col = grid.Splits[0].DisplayColumns.DisplayColumnFromName("State");
                C1.Win.C1TrueDBGrid.ValueItems vi = grid.Columns["State"].ValueItems;
                // StatesAbbrev and States are read with the same index, so each stored
                // abbreviation shows as its matching entry and States must be at least as long as
                // StatesAbbrev.
                for (int i = 0; i < GlobalVars.StatesAbbrev.Length; i++)
                    vi.Values.Add(new C1.Win.C1TrueDBGrid.ValueItem(GlobalVars.StatesAbbrev[i], GlobalVars.States[i]));
                vi.Translate = true;

                // State type is drop down, but user cannot actually type in data
                grid.SetButtonType("State", ZendeLiaGrid.ButtonType.DropDown);
                vi.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.Normal;
                // The drop-down button appears only on an editable State column, and DropDownList
                // limits the entry to the listed values.
                if (!col.Locked)
                    col.Button = true;

                col.DropDownList = true;
                col.Style.HorizontalAlignment = C1.Win.C1TrueDBGrid.AlignHorzEnum.General;
                #endregion
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
        }

        #region AddItem
        /// <summary>
        /// The name cache is cleared after every add, whether or not the insert succeeded.
        /// </summary>
        public override bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName)
        {
            bool success = base.AddItem(strNameOrDirectory, Row, o, oName);

            dataFacilityEx.CacheClear();

            return success;
        }
        #endregion

        #region UpdateItem
        /// <summary>
        /// The cache is cleared before a FacName or FacDir change is written, so no lookup made
        /// later returns the old pairing.
        /// </summary>
        public override bool UpdateItem(string strNameOrDirectory, DataColumnChangeEventArgs e, object o, string oName, string strTableName, string[] strTableKey)
        {
            if (e.Column.ColumnName.Equals("FacName") || e.Column.ColumnName.Equals("FacDir"))
                dataFacilityEx.CacheClear();

            // HRType is read from the option table in sqlContent, so its edits go to "{0}Option"
            // with no key columns, using the row's FacName to choose the facility.
            if (e.Column.ColumnName == "HRType")
                return base.UpdateItem((string)e.Row["FacName"], e, o, oName, "{0}Option", new string[0]);

            return base.UpdateItem(strNameOrDirectory, e, o, oName, strTableName, strTableKey);
        }
        #endregion

        #region DeleteItem
        /// <summary>
        /// The name cache is cleared after every delete, whatever the result.
        /// </summary>
        public override bool DeleteItem(string strNameOrDirectory, DataRow Row)
        {
            bool success = base.DeleteItem(strNameOrDirectory, Row);

            dataFacilityEx.CacheClear();

            return success;
        }
        #endregion

        #region Rename
        /// <summary>
        /// Renames the Facility row first. Then every chart with a saved file is loaded without UI,
        /// and each series whose facility equals the old name, ignoring case, is changed and saved.
        /// Charts with no file are skipped. After the first failure, SaveChart is not called for
        /// the charts that remain. The caller owns sql, and the cache is cleared in every case.
        /// </summary>
        public override bool Rename(Sql sql, string strNameOrDirectory, string oldName, string newName)
        {
            SqlParams sp = new SqlParams(
                new ZendeLiaSqlParam("@newName", newName),
                new ZendeLiaSqlParam("@oldName", oldName));
            bool success = sql.Execute("UPDATE Facility SET FacName = @newName WHERE FacName = @oldName", sp);
            // Update Charts
            if (success)
            {
                // Each ChartID is cast to int, so the column must hold integers.
                DataTable dt = sql.ReadDataTable("SELECT ChartID FROM Charts");
                foreach (DataRow row in dt.Rows)
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(userVars.Storage.GetChartsPath(), ZendeLiaChart.GenerateChartFileName((int)row["ChartID"]))))
                    {
                        using (ZendeLiaChart chart = new ZendeLiaChart((int)row["ChartID"], null))
                        {
                            chart.NoUI = true;
                            chart.CreateControl();
                            // Rename the facility in each series
                            foreach (ZendeLiaSeries series in chart.Series)
                            {
                                if (series.FacName.EqualsNoCase(oldName))
                                    series.FacName = newName;
                            }
                            success = success && chart.SaveChart();
                        }
                    }
                }
            }

            dataFacilityEx.CacheClear();

            return success;
        }
        #endregion

        /// <summary>
        /// Takes the facility name from the row and hands it to the name-based overload.
        /// </summary>
        public override bool CascadeDelete(string strNameOrDirectory, DataRow Row)
        {
            return CascadeDelete((string)Row["FacName"]);
        }
        /// <summary>
        /// Deletes everything that belongs to a facility, keyed by its directory. The name is
        /// resolved first; a DATA_ value passes through unchanged. Dependent rows go before their
        /// parents. Because each statement is chained with &amp;&amp;, the first failure stops the
        /// rest. If no connection opens, nothing is deleted and the method still returns true. The
        /// Facility row itself is not deleted here.
        /// </summary>
        public bool CascadeDelete(string FacName)
        {
            bool success = true;
            string facDir = "", dbPath = "";
            using (Sql sql = new Sql())
            {
                if (sql?.ConnectionOpen == true)
                {
                    // Get Dir only now
                    facDir = FacilityDir(FacName, sql);
                    dbPath = sql.DbPath;
                    // Use Id for everything
                    SqlParams sp = new SqlParams("@facDir", facDir);

                    // The DELETE ... FROM ... JOIN statements remove SamplingMulti and
                    // SamplingMPar rows through their SamplingPar parent and its SamplingLoc,
                    // before SamplingPar and SamplingLoc themselves are deleted.
                    string query = "DELETE FROM t1 FROM SamplingMulti AS t1 INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID WHERE t3.FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM t1 FROM SamplingMPar AS t1 INNER JOIN SamplingPar AS t2 ON t1.IDRef = t2.ID INNER JOIN SamplingLoc AS t3 ON t2.IDRef = t3.ID WHERE t3.FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM t1 FROM SamplingPar AS t1 INNER JOIN SamplingLoc AS t2 ON t1.IDRef = t2.ID WHERE t2.FacDir = @facDir";
                    success = success && sql.Execute(query, sp);
                    query = "DELETE FROM SamplingLoc WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM LP WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    // Interface rows are kept but unlinked: those whose FacName holds the
                    // directory get an empty FacName.
                    query = "UPDATE Interface SET FacName = '' WHERE FacName = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM UserSecurity WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM LPSecurity WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM DataNotes WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM Reports WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    // First removes every ReportGroups row that shares a GroupID with one of this
                    // facility's groups, including rows of other facilities in those groups, then
                    // this facility's own rows.
                    query = "DELETE FROM t1 FROM ReportGroups AS t1 INNER JOIN ReportGroups AS t2 ON t1.GroupID = t2.GroupID WHERE t2.FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    query = "DELETE FROM ReportGroups WHERE FacDir = @facDir";
                    success = success && sql.Execute(query, sp);

                    success = success && (new DatabaseTables(null)).DropFacilityTables(sql, facDir);

                    // Clear all Sql pools
                    Pervasive.Data.SqlClient.PsqlConnection.ClearAllPools();
                }
            }

            // Delete facility directory for Pervasive database only
            if (success && userVars.providerType == DBProviderType.Pervasive && !string.IsNullOrEmpty(dbPath) && !string.IsNullOrEmpty(facDir))
            {
                // The folder is removed only when every statement succeeded; a failure here shows
                // a message but does not change the returned success.
                try
                {
                    System.IO.Directory.Delete(System.IO.Path.Combine(dbPath, facDir), true);
                }
                catch
                {
                    ZendeLiaMessageBox.Show(String.Format(SharedResources.Properties.Resources.err_DeleteFailed, SharedResources.Properties.Resources.grd_Default_Directory),
                        null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return success;
        }

        #region FindExistingItem
        /// <summary>
        /// Searches by facility name: a single key such as DATA_002 is first turned into its name;
        /// with no key values, strNameOrDirectory is used instead. Any other number of keys returns
        /// null.
        /// </summary>
        public override DataRow FindExistingItem(string strNameOrDirectory, object[] TableKeyValues, bool AllowPickList)
        {
            if (TableKeyValues.Length == 1)
                return base.FindExistingItem(strNameOrDirectory, new object[] { FacilityName(TableKeyValues[0] as string) }, AllowPickList);
            else if (TableKeyValues.Length == 0 && !string.IsNullOrEmpty(strNameOrDirectory))
                return base.FindExistingItem(null, new object[] { FacilityName(strNameOrDirectory) }, AllowPickList);
            return null;
        }
        #endregion

        // Return a facDir format, even with less than 3 digits
        public static string FacilityDir(string strNameOrDirectory, Sql sql = null, string dbName = null)
        {
            // A value of at most 8 characters that starts with "data_" in any case is taken as a
            // directory and returned unchanged, so "DATA_12" comes back as it is. Any other value
            // is treated as a name and looked up in the cache, then in Facility. Found values are
            // cached, and a miss returns null without caching.
            if (string.IsNullOrWhiteSpace(strNameOrDirectory))
                return null;

            // Is not valid Facility Directory
            if (strNameOrDirectory.Length > 8 || !strNameOrDirectory.StartsWith("data_", StringComparison.OrdinalIgnoreCase))
            {
                // Try from Cache, return only if match is found
                string cacheFacDir = dataFacilityEx.CacheGetFacDir(strNameOrDirectory);
                if (!string.IsNullOrWhiteSpace(cacheFacDir))
                    return cacheFacDir;

                // Try SQL
                if (dbName == null)
                {
                    // A caller's Sql is used but left open; one created here is disposed in the
                    // finally block.
                    Sql mySql = sql == null
                                ? new Sql()
                                : sql;
                    try
                    {
                        string query = "SELECT Directory FROM Facility WHERE FacName = @facName";
                        cacheFacDir = mySql.ReadString(query, new SqlParams("@facName", strNameOrDirectory));
                        if (!string.IsNullOrWhiteSpace(cacheFacDir))
                        {
                            dataFacilityEx.CacheSetFacDir(strNameOrDirectory, cacheFacDir);
                            return cacheFacDir;
                        }
                    }
                    finally
                    {
                        if (sql == null && mySql != null)
                            mySql.Dispose();
                    }
                }
                else
                {
                    // With dbName, a separate connection to that database on userVars.serverName
                    // is always opened, and the result is still stored in the shared cache.
                    using (Sql mySql = new Sql(userVars.serverName, dbName, false))
                    {
                        if (mySql?.ConnectionOpen == true)
                        {
                            string query = "SELECT Directory FROM Facility WHERE FacName = @facName";
                            cacheFacDir = mySql.ReadString(query, new SqlParams("@facName", strNameOrDirectory));
                            if (!string.IsNullOrWhiteSpace(cacheFacDir))
                            {
                                dataFacilityEx.CacheSetFacDir(strNameOrDirectory, cacheFacDir);
                                return cacheFacDir;
                            }
                        }
                    }
                }
                return null;
            }
            return strNameOrDirectory;
        }

        // Return a facName format, even with less than 3 digits
        public static string FacilityName(string strNameOrDirectory, Sql sql = null)
        {
            // The reverse of FacilityDir: values that do not look like a directory are returned as
            // given. Directories are looked up in the cache, then in Facility. The result is
            // cached even when it is null or empty, so a later call can return it from the cache
            // without a query.
            if (string.IsNullOrWhiteSpace(strNameOrDirectory))
                return null;

            // Is not valid Facility Directory
            if (strNameOrDirectory.Length > 8 || !strNameOrDirectory.StartsWith("data_", StringComparison.OrdinalIgnoreCase))
            {
                return strNameOrDirectory;
            }
            else
            {
                // Try from Cache, return only if match is found
                string cacheFacName = dataFacilityEx.CacheGetFacName(strNameOrDirectory);
                if (!string.IsNullOrWhiteSpace(cacheFacName))
                    return cacheFacName;

                Sql mySql = sql == null
                                ? new Sql()
                                : sql;
                try
                {
                    string query = "SELECT FacName FROM Facility WHERE Directory = @facDir";
                    cacheFacName = mySql.ReadString(query, new SqlParams("@facDir", strNameOrDirectory));
                    dataFacilityEx.CacheSetFacName(strNameOrDirectory, cacheFacName);

                    return cacheFacName;
                }
                finally
                {
                    if (sql == null && mySql != null)
                        mySql.Dispose();
                }
            }
        }

        // Returns the three characters following data_
        public static string FacilityID(string strNameOrDirectory)
        {
            // Finds "data_" anywhere in any case and returns the next three characters, so
            // "DATA_012" and "DATA_012_Option" both give "012"; with fewer than three following
            // characters Substring throws and the catch returns null, as it does when "data_" is
            // absent.
            if (string.IsNullOrWhiteSpace(strNameOrDirectory))
                return null;

            try
            {
                int i = strNameOrDirectory.IndexOf("data_", StringComparison.OrdinalIgnoreCase);
                if (i >= 0)
                    return strNameOrDirectory.Substring(i + 5, 3);
            }
            catch
            {
            }
            return null;
        }

        #region FacilityState
        public static string FacilityState(string strNameOrDirectory, Sql sql = null)
        {
            // Resolves the directory, opening its own connection when sql is null, then reads
            // State from Facility; it returns "" when the facility or its state is not found or is
            // blank.
            Sql mySql = sql == null
                            ? new Sql()
                            : sql;
            try
            {
                string facDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
                if (!string.IsNullOrWhiteSpace(facDir))
                {
                    string query = "SELECT State FROM Facility WHERE Directory = @facDir";
                    string state = mySql.ReadString(query, new SqlParams("@facDir", facDir));
                    if (!string.IsNullOrWhiteSpace(state))
                        return state;
                }
            }
            finally
            {
                if (sql == null)
                    mySql.Dispose();
            }

            return "";
        }
        #endregion

        #region FacilitySql
        // strNameOrDirectory as String.Empty to Use current Facility (without cleaning the Sql String!)
        // {0} is FacDir prefix
        // {1} is FacName
        public static string FacilitySql(string strSql, string strNameOrDirectory, Sql sql = null)
        {
            // Placeholders are found after removing "{{", so escaped braces do not count, and the
            // directory or name is looked up only when its placeholder is used. A quoted '{0}'
            // becomes the quoted directory itself. A bare {0} becomes the directory plus "_", so
            // "SELECT DataLock FROM \"{0}Option\"" with DATA_004 gives FROM "DATA_004_Option". {1}
            // becomes the name, and an unresolved directory turns {0} into "".
            if (String.IsNullOrEmpty(strNameOrDirectory))
                return strSql;

            bool facDir = false, facName = false;
            string fd = "";
            string fn = "";
            if (strSql.Replace("{{", "").Contains("{0}"))
            {
                facDir = true;
                fd = FacilityDir(strNameOrDirectory, sql);
            }
            if (strSql.Replace("{{", "").Contains("{1}"))
            {
                facName = true;
                fn = FacilityName(strNameOrDirectory, sql);
            }
            if (!facDir && !facName)
                return strSql;

            // Sanitize user input. Dir and Name must be quoted BEFORE formating
            if (facDir) strSql = strSql.Replace("'{0}'", "'" + StringEx.SqlSafe(fd) + "'");

            // After formatting, every brace is doubled again, so the result can go through
            // String.Format once more and come out as the same text.
            return String.Format(strSql
                , String.IsNullOrEmpty(fd)
                    ? ""
                    : StringEx.SqlSafe(fd) + "_"
                , StringEx.SqlSafe(fn)
                ).Replace("{", "{{").Replace("}", "}}");  // Reescape curly brakets
        }
        #endregion

        #region IsLockedData(String strNameOrDirectory, DateTime date, Sql sql)
        /// <summary>
        /// True only when the date falls strictly before the facility's DataLock value; a date
        /// equal to the lock is not locked.
        /// </summary>
        public static bool IsLockedData(string strNameOrDirectory, DateTime date, Sql sql = null)
        {
            return (new TypedDate(date)) < LockedData(strNameOrDirectory, sql);
        }
        #endregion

        #region IsLockedData(String strNameOrDirectory, TypedDate date, Sql sql)
        /// <summary>
        /// The same strict comparison as the DateTime overload, without wrapping the date.
        /// </summary>
        public static bool IsLockedData(string strNameOrDirectory, TypedDate date, Sql sql = null)
        {
            return date < LockedData(strNameOrDirectory, sql);
        }
        #endregion

        #region LockedData
        /// <summary>
        /// Reads DataLock from the facility's "{0}Option" table and wraps the string in a
        /// TypedDate; a connection created here is disposed, while a caller's connection stays
        /// open.
        /// </summary>
        public static TypedDate LockedData(string strNameOrDirectory, Sql sql = null)
        {
            Sql mySql = sql == null
                            ? new Sql()
                            : sql;
            try
            {
                string query = FacilitySql("SELECT DataLock FROM \"{0}Option\"", strNameOrDirectory, mySql);
                return new TypedDate(mySql.ReadString(query));
            }
            finally
            {
                if (sql == null)
                    mySql.Dispose();
            }
        }

        /// <summary>
        /// Reads the same DataLock value as LockedData but returns the raw string.
        /// </summary>
        public static string LockedDataString(string strNameOrDirectory, Sql sql = null)
        {
            Sql mySql = sql == null
                            ? new Sql()
                            : sql;
            try
            {
                string query = FacilitySql("SELECT DataLock FROM \"{0}Option\"", strNameOrDirectory, mySql);
                return mySql.ReadString(query);
            }
            finally
            {
                if (sql == null && mySql != null)
                    mySql.Dispose();
            }
        }
        #endregion

        #region GetFirstFacilityName
        /// <summary>
        /// TOP 1 with no ORDER BY, so the query does not fix which facility is returned; it returns
        /// null when no connection opens.
        /// </summary>
        public static string GetFirstFacilityName()
        {
            using (Sql sql = new Sql())
            {
                if (sql?.ConnectionOpen != true)
                    return null;

                return sql.ReadString("SELECT TOP 1 FacName FROM Facility;");
            }
        }
        #endregion

        /// <summary>
        /// Creates a facility from code by running a fresh row through grid_ZendeLia_VerifyDataRow
        /// twice with different RowEventArgs flags. FacName is set only after the first pass
        /// succeeds, and the second pass's result is returned, so false means either pass failed.
        /// </summary>
        public bool AddItem(string FacName)
        {
            DataTable dtTemplate = GetSchema();
            dt_Patch(dtTemplate, null);
            DataRow Row = dtTemplate.NewRow();
            RowEventArgs arg = new RowEventArgs(Row, false, true, true, false);
            grid_ZendeLia_VerifyDataRow(null, arg);
            if (arg.Success)
            {
                Row["FacName"] = FacName;
                arg = new RowEventArgs(Row, true, false, true, false);
                grid_ZendeLia_VerifyDataRow(null, arg);
                return arg.Success;
            }
            return false;
        }

        /// <summary>
        /// Returns true when Facility already has a row; otherwise it calls AddNewItem and returns
        /// its result, and it returns false when no connection opens.
        /// </summary>
        public bool AssureFacilityExists()
        {
            bool exists = false;
            using (Sql sql = new Sql())
            {
                if (sql?.ConnectionOpen != true)
                    return false;

                if (sql.ReadObject("SELECT TOP 1 1 FROM Facility") != null)
                    exists = true;
            }
            if (!exists)
                exists = AddNewItem();
            return exists;
        }

        #region PickList
        /// <summary>
        /// The status text depends on the grid's multi-select mode; with AllowNone, the None button
        /// is aligned right and never moves into the overflow menu.
        /// </summary>
        public override void PickList_InitGrid()
        {
            if (grid.ZendeLia_AllowMultiSelect && !grid.ZendeLia_SingleSelectWithinMulti)
            {
                dlgPickList.StatusText = "Select one or more Facilities from the list.";
            }
            else
            {
                dlgPickList.StatusText = "Select a single Facility from the list.";
            }
            if (AllowNone)
            { // Add +None
                dlgPickList.zendeLiaBindingNavigator1.Items.Add(new ToolStripButton(SharedResources.Properties.Resources.frm_PickList_None, null, new EventHandler(zendeLiaBindingNavigator1_OnNone), "btnNone"));
                dlgPickList.zendeLiaBindingNavigator1.Items["btnNone"].Alignment = ToolStripItemAlignment.Right;
                dlgPickList.zendeLiaBindingNavigator1.Items["btnNone"].Overflow = ToolStripItemOverflow.Never;
            }
        }

        /// <summary>
        /// Picks "no facility". It builds a row with the bound table's schema and passes it twice
        /// through the grid's VerifyDataRow. It then blanks FacName, replaces every row in the
        /// table with only this one, selects it and closes the dialog with OK. The caller therefore
        /// gets a single facility whose name is empty.
        /// </summary>
        void zendeLiaBindingNavigator1_OnNone(object sender, EventArgs e)
        {
            DataTable dt = ((DataTable)dlgPickList.c1TrueDBGrid1.ZendeLia_BindingSource.DataSource);
            DataRow Row = dt.Clone().NewRow();
            dlgPickList.c1TrueDBGrid1.VerifyDataRow(Row, false, true, false, false);
            dlgPickList.c1TrueDBGrid1.VerifyDataRow(Row, false, false, false, false);
            Row["FacName"] = string.Empty;
            dt.Clear();
            dt.Rows.Add(Row.ItemArray);
            dlgPickList.c1TrueDBGrid1.SelectInitialRow();
            dlgPickList.DialogResult = DialogResult.OK;
            dlgPickList.Close();
        }
        #endregion
    }
}
