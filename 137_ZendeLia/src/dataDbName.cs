/*
 * Lists the databases found on one server and shows them in a grid or pick list, with license,
 * version, option and key-code details for each. A dataDbName is built for one server and a
 * DatabaseType. GetList reads each database on that server. It keeps the ones whose type is
 * selected by _dbType and whose license naming matches the running application's base license
 * prefix. It then adds license entries reported by a separate license-type instance that have no
 * matching database. The grid handlers lock most cells and validate new rows. They also swap in a
 * delete handler that can drop database data, and the static helpers convert between license
 * database names and license numbers.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Pervasive.Data.SqlClient;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Grid data source for database entries; _dbType decides which kinds of database are listed
    /// and which columns are shown.
    /// </summary>
    public class dataDbName : dataBaseClass
    {
        public const string Name = "DbName";
        private bool _allowFacChange;
        private string _serverName;
        private bool _serverNameHasLicenses;

        /// <summary>
        /// Returns a different base name for each single database type, so each kind of list can be
        /// told apart; any other value falls back to Name.
        /// </summary>
        public override string BaseName
        {
            get
            {
                switch (_dbType)
                {
                    case DatabaseType.License:
                        return "DbNameLicense";
                    case DatabaseType.Data:
                        return "DbNameData";
                    case DatabaseType.Sample:
                        return "DbNameSample";
                    case DatabaseType.AnyData:
                        return "DbNameAnyData";
                    default:
                        return Name;
                }
            }
        }
        public override string[] TableKey { get { return new string[] { "t1.DbName" }; } }
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        private DatabaseType _dbType = DatabaseType.Data;
        /// <summary>
        /// An empty or null serverName falls back to userVars.serverName. For License lists,
        /// AdditionalText shows a standardized form of the server name. _serverNameHasLicenses is
        /// set by asking Sql for the server's license databases, but only when this list is not
        /// itself a License list; for License lists it is false.
        /// </summary>
        public dataDbName(string serverName, DatabaseType SqlDbType) : base()
        {
            _serverName = string.IsNullOrEmpty(serverName) ? userVars.serverName : serverName;
            _dbType = SqlDbType;
            if (_dbType == DatabaseType.License)
            {
                string serverNameStd = Sql.StandardizedServerName(serverName);
                this.AdditionalText = string.Format(Resources.dataDbNameServer_Text, serverNameStd);
            }
            _serverNameHasLicenses = _dbType != DatabaseType.License ? (Sql.GetDatabaseNamesList(_serverName, DatabaseType.License).Count > 0) : false;
        }

        /// <summary>
        /// The column order here must match the object arrays that GetList adds row by row.
        /// DbVersion is the only column that explicitly allows nulls, and License rows put DBNull
        /// into Metric, Auditing and Properties.
        /// </summary>
        public override DataTable GetSchema()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(Name).MaxLength = 20;
            dt.Columns.Add("ServerName").MaxLength = 50;
            dt.Columns.Add("AppType", typeof(dataFacility.FacilityType));
            dt.Columns.Add("DbVersion", typeof(double)).AllowDBNull = true;
            dt.Columns.Add("SqlDbType", typeof(SqlDbType));
            dt.Columns.Add("License").MaxLength = 50;
            dt.Columns.Add("KeyCode").MaxLength = 50;
            dt.Columns.Add("Metric", typeof(bool));
            dt.Columns.Add("Auditing", typeof(bool));
            dt.Columns.Add("Properties").MaxLength = Int32.MaxValue;
            dt.Columns.Add("Validation").MaxLength = Int32.MaxValue;
            return dt;
        }

        /// <summary>
        /// Argument is not used; the full list is always built from the server.
        /// </summary>
        public override DataTable FetchRawData(object Argument)
        {
            return GetList(false);
        }

        /// <summary>
        /// Builds one row per matching database on _serverName and then appends unmatched patched
        /// license entries. baseLic is the application prefix from ZendeLiaLicense.AppSplit with
        /// leading underscores removed. It is used both as a database-name prefix and as a
        /// license-number suffix.
        /// </summary>
        public DataTable GetList(bool SchemaOnly)
        {
            DataTable dt = GetSchema();
            string baseLic = ZendeLiaLicense.AppSplit("").TrimStart('_');

            DataTable patchList = null;
            // For non-license lists a second, License-type instance supplies patchList. That table
            // is used to decide whether a data or sample database keeps its key code, and to
            // append license entries that no database refers to.
            if (_dbType != DatabaseType.License)
            {
                patchList = new dataDbName(_serverName, DatabaseType.License).FetchPatchedData();
            }

            Dictionary<string, DatabaseType> DBList = Sql.GetDBListWithType(_serverName);
            foreach (KeyValuePair<string, DatabaseType> item in DBList)
            {
                // _dbType is tested as bit flags, so each case runs only when _dbType contains
                // that type's flag; a combined value can list several kinds at once.
                switch (item.Value)
                {
                    case DatabaseType.License:
                        // License databases count only when their name starts with baseLic and
                        // their License table yields a non-empty KeyCode. DbVersion is filled with
                        // the key code's release number rather than a stored option.
                        if ((_dbType & DatabaseType.License) == DatabaseType.License && item.Key.StartsWith(baseLic))
                        {
                            using (Sql sqlLic = new Sql(_serverName, item.Key, false))
                            {
                                if (sqlLic != null && sqlLic.ConnectionOpen)
                                {
                                    string KeyCode = sqlLic.ReadString("SELECT KeyCode from License");
                                    if (!string.IsNullOrEmpty(KeyCode))
                                    {
                                        var KeyCodeMbr = ZendeLiaLicense.KeyCodeValidate(KeyCode, ZendeLiaLicense.ActualPackageType, ZendeLiaLicense.ActualReleaseMajor);

                                        dt.Rows.Add(new object[] {
                                        item.Key,
                                        _serverName,
                                        dataFacilityEx.ToFacilityType(baseLic),
                                        KeyCodeMbr.ReleaseNum,
                                        item.Value,
                                        ZendeLiaLicense.AppSplit(KeyCodeMbr.LicenseNum),
                                        KeyCode,
                                        DBNull.Value,
                                        DBNull.Value,
                                        DBNull.Value,
                                        KeyCodeMbr.ToString()
                                    });
                                    }


                                }
                            }
                        }
                        break;

                    case DatabaseType.Data:
                        if ((_dbType & DatabaseType.Data) == DatabaseType.Data)
                        {
                            using (Sql sqlDb = new Sql(_serverName, item.Key, false))
                            {
                                if (sqlDb != null && sqlDb.ConnectionOpen)
                                {
                                    // LicenseNum must end with "_" plus baseLic, e.g. "123456_ABC"
                                    // when baseLic is "ABC". Other data databases on the server
                                    // are skipped.
                                    string licNum = Sql.GetOptionString("LicenseNum", sqlDb);
                                    if (!string.IsNullOrEmpty(licNum))
                                    {
                                        if (licNum.EndsWith("_" + baseLic, StringComparison.OrdinalIgnoreCase))
                                        {
                                            bool metric = Sql.GetOptionBoolean("Metric", sqlDb);
                                            bool auditing = Sql.GetOptionBoolean("Auditing", sqlDb);
                                            double dbVersion = Sql.GetOptionDouble("DbVersion", sqlDb);

                                            string KeyCode = "";
                                            // The owning license database is named baseLic plus
                                            // the digits before the underscore. For example,
                                            // licNum "123456_ABC" with baseLic "ABC" opens
                                            // "ABC123456", the same mapping as
                                            // LicenseNumToDbLicenseName.
                                            using (Sql sqlLic = new Sql(_serverName, baseLic + licNum.Substring(0, licNum.IndexOf('_')), false))
                                            {
                                                if (sqlLic != null && sqlLic.ConnectionOpen)
                                                {
                                                    KeyCode = sqlLic.ReadString("SELECT KeyCode from License");
                                                }
                                            }

                                            // The key code is kept only when the license database
                                            // returned one and patchList has an entry whose
                                            // License equals licNum, ignoring case; otherwise it
                                            // is blanked. Validation then runs on the empty code.
                                            if (string.IsNullOrEmpty(KeyCode) ||
                                                !patchList.AsEnumerable()
                                                .Any(r => licNum.Equals((r["License"] as string), StringComparison.OrdinalIgnoreCase)))
                                            {
                                                KeyCode = "";
                                            }

                                            dt.Rows.Add(new object[] {
                                            item.Key,
                                            _serverName,
                                            dataFacilityEx.ToFacilityType(baseLic),
                                            dbVersion,
                                            item.Value,
                                            licNum,
                                            KeyCode,
                                            metric,
                                            auditing,
                                            "",
                                            ZendeLiaLicense.KeyCodeValidate(KeyCode, ZendeLiaLicense.ActualPackageType, ZendeLiaLicense.ActualReleaseMajor).ToString()
                                            });
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Sample databases follow the same rules as data databases, except that
                    // Auditing is always stored as false.
                    case DatabaseType.Sample:
                        if ((_dbType & DatabaseType.Sample) == DatabaseType.Sample)
                        {
                            using (Sql sqlDb = new Sql(_serverName, item.Key, false))
                            {
                                if (sqlDb != null && sqlDb.ConnectionOpen)
                                {
                                    string licNum = Sql.GetOptionString("LicenseNum", sqlDb);
                                    if (!string.IsNullOrEmpty(licNum))
                                    {
                                        if (licNum.EndsWith("_" + baseLic, StringComparison.OrdinalIgnoreCase))
                                        {
                                            bool metric = Sql.GetOptionBoolean("Metric", sqlDb);
                                            double dbVersion = Sql.GetOptionDouble("DbVersion", sqlDb);

                                            string KeyCode = "";
                                            using (Sql sqlLic = new Sql(_serverName, baseLic + licNum.Substring(0, licNum.IndexOf('_')), false))
                                            {
                                                if (sqlLic != null && sqlLic.ConnectionOpen)
                                                {
                                                    KeyCode = sqlLic.ReadString("SELECT KeyCode from License");
                                                }
                                            }

                                            if (string.IsNullOrEmpty(KeyCode) ||
                                                !patchList.AsEnumerable()
                                                .Any(r => licNum.Equals((r["License"] as string), StringComparison.OrdinalIgnoreCase)))
                                            {
                                                KeyCode = "";
                                            }

                                            dt.Rows.Add(new object[] {
                                            item.Key,
                                            _serverName,
                                            dataFacilityEx.ToFacilityType(baseLic),
                                            dbVersion,
                                            item.Value,
                                            licNum,
                                            KeyCode,
                                            metric,
                                            false,
                                            "",
                                            ZendeLiaLicense.KeyCodeValidate(KeyCode, ZendeLiaLicense.ActualPackageType, ZendeLiaLicense.ActualReleaseMajor).ToString()
                                            });
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }

            // Patched license entries with no listed database are appended with no database name
            // or version and with Metric and Auditing off. These fields are overwritten in
            // patchList's own row before ImportRow copies it into dt.
            if (_dbType != DatabaseType.License && patchList != null)
            {
                foreach (DataRow r in patchList.Rows)
                {
                    if (!dt.AsEnumerable().Any(item => ((string)r["License"]).Equals((string)item["License"], StringComparison.OrdinalIgnoreCase)))
                    {
                        r[Name] = DBNull.Value;
                        r["DbVersion"] = DBNull.Value;
                        r["Metric"] = false;
                        r["Auditing"] = false;
                        r["Properties"] = "";
                        dt.ImportRow(r);
                    }
                }
            }
            // Marks every row as unchanged, so later grid edits are tracked against the list as
            // loaded.
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Sets the help keyword from the runtime class name. It locks every displayed column,
        /// disables adding and removing rows in the pick list, and binds the enum columns to their
        /// value lists. KeyCode is hidden.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            }

            if (grid.Columns.Count > 0)
            {
                foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dc in grid.Splits[0].DisplayColumns)
                {
                    dc.Locked = true;
                }

                if (dlgPickList != null)
                {
                    dlgPickList.c1TrueDBGrid1.ZendeLia_AllowAddRows = false;
                    dlgPickList.c1TrueDBGrid1.ZendeLia_AllowRemoveRows = false;
                }
                grid.SetValues("AppType", typeof(dataFacility.FacilityType));
                grid.SetValues("SqlDbType", typeof(DatabaseType));
                grid.Splits[0].DisplayColumns.Remove("KeyCode");
                // License lists hide Metric and Auditing. Other lists unlock the Auditing column,
                // whose cells are then locked or unlocked per row in grid_FetchCellProperties.
                // They also turn the locked Properties column into an owner-drawn, centered
                // button.
                if (_dbType == DatabaseType.License)
                {
                    grid.Splits[0].DisplayColumns.Remove("Metric");
                    grid.Splits[0].DisplayColumns.Remove("Auditing");
                }
                else
                {
                    grid.Splits[0].DisplayColumns["Auditing"].Locked = false;
                    grid.Splits[0].DisplayColumns["Properties"].Locked = true;
                    grid.Splits[0].DisplayColumns["Properties"].FilterButton = false;
                    grid.Splits[0].DisplayColumns["Properties"].Button = true;
                    grid.Splits[0].DisplayColumns["Properties"].Style.HorizontalAlignment = AlignHorzEnum.Center;
                    grid.Splits[0].DisplayColumns["Properties"].OwnerDraw = true;
                }

                // These run after the column changes above, with the saved layout loaded last.
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
            // Replaces the inherited remove handler with grid_OnRemoveSelectedRows2, so removing
            // rows deletes databases on the server instead of running the base behaviour.
            grid.OnRemoveSelectedRows -= grid_OnRemoveSelectedRows;
            grid.OnRemoveSelectedRows += grid_OnRemoveSelectedRows2;
        }

        /// <summary>
        /// Applies per-row rules to individual cells; every other column keeps the settings from
        /// grid_InitialLayout.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            switch (grid.Splits[0].DisplayColumns[e.Col].DataColumn.DataField)
            {
                case Name:
                    // License rows show their database name in italics.
                    e.Italicized = ((DatabaseType)(grid.Columns["SqlDbType"].CellValue(grid.DSRow(e.Row))) == DatabaseType.License);
                    break;
                case "Auditing":
                    // An Auditing cell stays editable only for a data row whose auditing is still
                    // off and whose KeyCode passes dataAudit.IsLicensed, so auditing can be
                    // switched on here but never switched off.
                    e.Locked = (DatabaseType)(grid.Columns["SqlDbType"].CellValue(grid.DSRow(e.Row))) == DatabaseType.Sample
                                    || (DatabaseType)(grid.Columns["SqlDbType"].CellValue(grid.DSRow(e.Row))) == DatabaseType.License
                                    || (bool)(grid.Columns["Auditing"].CellValue(grid.DSRow(e.Row)))
                                    || !dataAudit.IsLicensed(grid.Columns["KeyCode"].CellValue(grid.DSRow(e.Row)) as string);
                    break;
                case "Properties":
                    {
                        // The Properties button appears only on non-license rows, and the cell is
                        // always locked so the button is the only way to interact with it.
                        e.IncludeButton = ((DatabaseType)(grid.Columns["SqlDbType"].CellValue(grid.DSRow(e.Row))) != DatabaseType.License);
                        e.Locked = true;
                    }
                    break;
                default:
                    return;
            }
        }

        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // For an empty row, fills neutral defaults. Metric, Auditing and Properties are only
            // set when the list is not a License list, because License rows use DBNull in those
            // columns.
            if (e.MakeEmpty)
            {
                e.Row[Name] = "";
                e.Row["ServerName"] = "";
                e.Row["AppType"] = dataFacility.FacilityType.Unknown;
                e.Row["SqlDbType"] = DatabaseType.AnyData;
                e.Row["DbVersion"] = DBNull.Value;
                e.Row["License"] = "";
                e.Row["KeyCode"] = "";
                if (_dbType != DatabaseType.License)
                {
                    e.Row["Metric"] = false;
                    e.Row["Auditing"] = false;
                    e.Row["Properties"] = "";
                }
                return;
            }
            else
            {
                // Success starts false, so each early return reports the row as invalid.
                e.Success = false;
                if (string.IsNullOrEmpty(e.Row[Name] as string)
                || string.IsNullOrEmpty(e.Row["ServerName"] as string)
                || string.IsNullOrEmpty(e.Row["License"] as string)
                    )
                {
                    return;
                }

                string serverName = e.Row["ServerName"] as string;
                string dbName = e.Row[Name] as string;
                if (!string.IsNullOrEmpty(serverName) && !string.IsNullOrEmpty(dbName))
                {
                    // A row is rejected when a database with that name already exists on the given
                    // server; the message box appears only when ShowError is set.
                    if (Sql.DatabaseExists(serverName, dbName))
                    {
                        if (e.ShowError)
                        {
                            ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.dataDbName_Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        return;
                    }
                }

                e.Success = true;

                // Even a valid row is reported as unsuccessful when a save is requested.
                if (e.Save)
                {
                    e.Success = false;
                }
            }
        }

        /// <summary>
        /// Opens the utilities dialog for userVars.serverName and userVars.dbName, and only when
        /// both are non-empty.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            if (e.Column.DataColumn.DataField == "Properties" && !string.IsNullOrEmpty(userVars.serverName) && !string.IsNullOrEmpty(userVars.dbName))
            {
                using (frmDbUtilities dlg = new frmDbUtilities(userVars.serverName, userVars.dbName))
                {
                    FormEx.ShowDialog(dlg, grid.FindForm(), null);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with a count of the selected rows and a checkbox choosing whether
        /// database data is deleted too. Setting args.Tag to true makes ZendeLiaMessageBox_Delete
        /// enable that checkbox. That handler replaces Tag with the CheckBox, and its Checked state
        /// is read only after a Yes answer.
        /// </summary>
        private void grid_OnRemoveSelectedRows2(object sender, QuestionEventArgs e)
        {
            ZendeLiaMessageBoxEventArgs args = new ZendeLiaMessageBoxEventArgs();
            args.Tag = true;
            bool deleteData = false;
            if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete_Database, Text, grid.ZendeLia_SelectedRows.Count.ToString()),
                        null, MessageBoxButtons.YesNo, ZendeLiaMessageBox_Delete, args) == DialogResult.Yes)
            {
                if (args.Tag is CheckBox)
                {
                    deleteData = ((CheckBox)args.Tag).Checked;
                }
                // Response is set to true before deleting, so the rows are still treated as
                // removed if a deletion throws. The first failure stops the remaining deletions
                // and is shown through ErrorHandler.
                e.Response = true;
                try
                {
                    // Empties the Pervasive connection pools first, so that connections pooled
                    // during earlier listing are released before the databases are deleted.
                    PsqlConnection.ClearAllPools();
                    foreach (DataRowView r in grid.ZendeLia_SelectedRows)
                    {
                        new PervasiveDti().DeleteDbName(r.Row["ServerName"] as string, r.Row[Name] as string, deleteData);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.Show(Resources.err_DeleteFailed, ex);
                }
            }
            else
            {
                e.Response = false;
            }
        }

        /// <summary>
        /// Adds a checkbox to the message box toolbar, enabled when the incoming Tag is the boolean
        /// true. The CheckBox is then stored back into Tag so the caller can read the user's
        /// choice.
        /// </summary>
        private void ZendeLiaMessageBox_Delete(object sender, ZendeLiaMessageBoxEventArgs e)
        {
            CheckBox cb = new CheckBox();
            cb.Text = Resources.msg_Delete_Database_Data;
            if (e.Tag is bool)
            {
                cb.Enabled = (bool)e.Tag;
            }
            ToolStripControlHost cbh = new ToolStripControlHost(cb);
            e.ts_main.Items.Add(cbh);
            e.Tag = cb;
        }

        public override void PickList_InitGrid()
        {
            dlgPickList.StatusText = "Select a single License database from the list.";
        }

        /// <summary>
        /// The OK button is enabled only when a single row is selected. That row's KeyCode must
        /// validate as acceptable, and License rows can be picked only when this list is itself a
        /// License list.
        /// </summary>
        public override void PickList_CurrentSelectionChanged()
        {
            base.PickList_CurrentSelectionChanged();
            DataRowView drv = dlgPickList.c1TrueDBGrid1.ZendeLia_SingleCurrentSelectedRow;
            dlgPickList.zendeLiaBindingNavigator1.Items["btnOk"].Enabled = drv != null
                && (_dbType == DatabaseType.License || (DatabaseType)drv["SqlDbType"] != DatabaseType.License)
                && ZendeLiaLicense.KeyCodeValidate((string)drv["KeyCode"], ZendeLiaLicense.ActualPackageType, ZendeLiaLicense.ActualReleaseMajor).IsAcceptable;
        }

        /// <summary>
        /// True for exactly nine characters: three with no digits followed by six digits. For
        /// example, "ABC123456" is true and "AB1123456" is false.
        /// </summary>
        public static bool IsLicense(string dbName)
        {
            return dbName.Length == 9 && !dbName.Substring(0, 3).ContainsAny("0123456789".ToCharArray()) && dbName.Substring(3).ContainsOnlyDigits();
        }

        /// <summary>
        /// True when the part after the first three characters starts with "SAMPLE" and anything
        /// after position nine is all digits. For example, "ABCSAMPLE" and "ABCSAMPLE2" are true;
        /// the first three characters are not checked.
        /// </summary>
        public static bool IsSample(string dbName)
        {
            return dbName.Length >= 9 && dbName.Substring(3).StartsWith("SAMPLE") && (dbName.Length == 9 || dbName.Substring(9).ContainsOnlyDigits());
        }

        /// <summary>
        /// Converts a nine-character license database name into a license number by moving the
        /// prefix behind an underscore, e.g. "ABC123456" gives "123456_ABC". It returns null when
        /// the length is wrong or the last six characters are not all digits; the prefix itself is
        /// not checked.
        /// </summary>
        public static string DbLicenseNameToLicenseNum(string dbLicenseName)
        {
            if (!string.IsNullOrEmpty(dbLicenseName) && dbLicenseName.Length == 9)
            {
                if (string.IsNullOrEmpty(dbLicenseName.Substring(3).Trim("0123456789".ToCharArray())))
                {
                    return dbLicenseName.Substring(3) + "_" + dbLicenseName.Substring(0, 3);
                }
            }
            return null;
        }

        /// <summary>
        /// The inverse of DbLicenseNameToLicenseNum: a ten-character number with six digits, an
        /// underscore at index 6 and a three-character suffix, e.g. "123456_ABC" gives "ABC123456".
        /// Anything else returns null.
        /// </summary>
        public static string LicenseNumToDbLicenseName(string LicenseNum)
        {
            if (!string.IsNullOrEmpty(LicenseNum) && LicenseNum.Length == 10)
            {
                if (LicenseNum[6].Equals('_'))
                {
                    if (string.IsNullOrEmpty(LicenseNum.Substring(0, 6).Trim("0123456789".ToCharArray())))
                    {
                        return LicenseNum.Substring(7) + LicenseNum.Substring(0, 6);
                    }
                }
            }
            return null;
        }
    }
}
