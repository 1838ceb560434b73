/*
 * Lists, adds, edits and deletes discharge load records, each joined to a discharger account,
 * discharge type, hauler and facility, together with their child parameter rows in
 * DisLoadParameters. sqlContent feeds the main grid, and dt_Patch reshapes the loaded table. Add,
 * edit and delete requests from the grid open frmSepticHaulingAdd, which receives this object, or
 * call DeleteDischargeLoadInfo. Add, update and delete each run in one serializable transaction
 * and roll back on any failure, logging the error and showing a message box. After an add, _gotoID
 * and a one-shot AfterBusy handler select the new row once the grid refreshes. Cell edits are
 * trimmed in dt_ColumnChanging and saved at once in dt_ColumnChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;
using ZendeLia;

namespace ZendeLia
{
    public class dataDischargeLoadInfo : dataBaseClass
    {
        /// <summary>
        /// One parameter reading of a load. grid_SelectionEdit builds these from the parameter
        /// grid, and the add and update methods store only ParName and Value.
        /// </summary>
        public class DischargeParameter
        {
            /// <summary>
            /// grid_SelectionEdit sets this to the load's ID in edit and properties modes and
            /// leaves it null in add-similar mode.
            /// </summary>
            public int? DischargeParamID { get; set; }
            public string ParName { get; set; }
            public string ParDescription { get; set; }
            public int ParDecimal { get; set; }
            public string Units { get; set; }
            /// <summary>
            /// Stored with SqlDbType.Float.
            /// </summary>
            public float Value { get; set; }
        }

        /// <summary>
        /// Name also serves as the grid identifier when the grid constructor receives an empty ID.
        /// </summary>
        public const string Name = "DischargeLoadInfo";
        public const string _TableName = "DischargeLoadInfo";
        public override string BaseName => "DischargeLoadInfo";
        public override string TableName => "DischargeLoadInfo";

        /// <summary>
        /// Rows are identified by the single ID column.
        /// </summary>
        public override string[] TableKey => new[] { "ID" };

        /// <summary>
        /// Backed by a field that starts true, and both constructors set it to true again.
        /// </summary>
        public override bool AllowFacChange
        {
            get => _allowFacChange;
            set => _allowFacChange = value;
        }

        private bool _allowFacChange = true;
        /// <summary>
        /// -1 means no row is waiting to be selected. AddDischargeLoadInfo sets it to the new ID,
        /// and grid_ZendeLia_AfterBusy consumes it and resets it to -1.
        /// </summary>
        private int _gotoID = -1;
        /// <summary>
        /// When true, saving an add-similar row in grid_ZendeLia_VerifyDataRow also copies the
        /// source load's parameter rows. The flag is cleared after that copy.
        /// </summary>
        private bool IncludeParData;
        private bool DeleteData;
        /// <summary>
        /// The grid that lists the current load's parameters. It is assigned only by the grid
        /// constructor, read in grid_SelectionEdit, and refreshed after an edit dialog closes with
        /// OK.
        /// </summary>
        private ZendeLiaGrid _paramGrid;

        /// <summary>
        /// Constructor without grids. Neither grid nor _paramGrid is assigned here, so it suits
        /// callers that only use the add, update and delete methods.
        /// </summary>
        public dataDischargeLoadInfo(string strFacName)
        {
            AllowFacChange = true;
            FacName = strFacName;
        }

        /// <summary>
        /// Assigns the grid and its identifier before calling InitGrid, so InitGrid sees both. A
        /// null or empty ID falls back to Name.
        /// </summary>
        public dataDischargeLoadInfo(string strFacName, ZendeLiaGrid theGrid, ZendeLiaGrid paramGrid, string ID)
        {
            FacName = strFacName;
            AllowFacChange = true;
            _paramGrid = paramGrid;

            grid = theGrid;
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// Inner-joins every load to its discharger account, discharge type, hauler, facility and
        /// the current user's UserSecurity row for that facility, and exposes that row's
        /// Septic_Hauling value as Security. A load lacking any of these rows is not listed.
        /// DateTime is aliased '~Date' so dt_Patch can replace it with a typed Date column.
        /// </summary>
        public override string sqlContent(object o)
        {
            var theSql =
                dataFacility.FacilitySql(
                    "SELECT dli.ID, f.FacName, dli.Gallons, dli.Ph, dli.Ec, dli.Driver, dli.OperatorName, dli.DateTime '~Date', da.Name 'Discharger', da.Address 'DischargerAddress', dt.Name 'DischargeType', h.Name 'Hauler', h.Address 'HaulerAddress', us.Septic_Hauling Security FROM DischargeLoadInfo dli INNER JOIN DischargerAccount da ON da.ID = dli.DischargerAccountID INNER JOIN DischargeType dt ON dt.ID = dli.DischargeTypeID INNER JOIN Hauler h ON h.ID = dli.HaulerID INNER JOIN Facility f ON dli.FacDir = f.Directory INNER JOIN UserSecurity us ON dli.FacDir = us.FacDir AND us.UserName = '" +
                    StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'", FacName);            
            // The facility condition is added after FacilitySql has wrapped the query. An empty or
            // null FacName adds no facility condition here.
            if (!string.IsNullOrEmpty(FacName))
                theSql += " AND FacName = '" + StringEx.SqlSafe(FacName) + "'";
            return theSql;
        }

        public override void grid_ZendeLia_BeforeColUpdate(object sender, BeforeColUpdateEventArgs e)
        {
        }

        private void tm_TimeMenuEvent(object sender, TimeMenuArgs e)
        {
        }

        /// <summary>
        /// Inserts the load row and reads its new ID from OUTPUT INSERTED.id, then inserts one
        /// DisLoadParameters row per list entry under that ID. Every null optional argument is
        /// passed on as that column's value. Returns true only after the commit. On any failure it
        /// returns false after a rollback, a logged error and a message box.
        /// </summary>
        public bool AddDischargeLoadInfo(string facDir,int haulerID, int dischargerAccountID, int dischargeTypeID, List<DischargeParameter> parameters, DateTime? dateTime = null, string driver = null, string operatorName = null, decimal? gallons = null, decimal? ph = null, decimal? ec= null)
        {
            using (Sql sql = new Sql())
            {
                try
                {
                    // Every statement below runs on this one transaction, and every failure path
                    // rolls it back. A load therefore never stays saved without its parameters.
                    sql.BeginTransaction(IsolationLevel.Serializable);

                    string newInvoiceSql =
                        @"INSERT INTO DischargeLoadInfo (FacDir, HaulerID, DischargerAccountID, DischargeTypeID, DateTime, Driver, OperatorName, Gallons, Ph, Ec) OUTPUT INSERTED.id VALUES (@facDir, @haulerID, @dischargerAccountID, @dischargeTypeID, @dateTime, @driver, @operatorName, @gallons, @ph, @ec)";

                    var txt = new SqlParams(
                        new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@haulerID", haulerID, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dischargerAccountID", dischargerAccountID, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dischargeTypeID", dischargeTypeID, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dateTime", dateTime, SqlDbType.DateTime),
                        new ZendeLiaSqlParam("@driver", driver, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@operatorName", operatorName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@gallons", gallons, SqlDbType.Decimal),
                        new ZendeLiaSqlParam("@ph", ph, SqlDbType.Decimal),
                        new ZendeLiaSqlParam("@ec", ec, SqlDbType.Decimal));

                    // ExecuteScalar yields the inserted ID, and a null result is handled as a
                    // failed insert.
                    var routingId = sql.ExecuteScalar(dataFacility.FacilitySql(newInvoiceSql, facDir, sql), txt);

                    if (routingId != null)
                    {
                        // An empty list saves the load with no parameter rows. A null list throws
                        // here, and the catch block turns that into a rollback and false.
                        if (parameters.Count > 0)
                        {
                            foreach (var parameter in parameters)
                            {
                                string newDischargeLoadInfoSql =
                                    @"INSERT INTO DisLoadParameters (FacDir, DischargeLoadInfoID, ParName, Value) VALUES (@facDir, @dischargeLoadInfoID, @parName, @value)";

                                // The (int) cast needs the scalar to come back as a boxed int; any
                                // other type throws and reaches the catch block.
                                txt = new SqlParams(
                                    new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@dischargeLoadInfoID", (int)routingId, SqlDbType.Int),
                                    new ZendeLiaSqlParam("@parName", parameter.ParName, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@value", parameter.Value, SqlDbType.Float));

                                // A failed parameter insert also discards the load row inserted
                                // above.
                                if (!sql.Execute(dataFacility.FacilitySql(newDischargeLoadInfoSql, facDir, sql), txt))
                                {
                                    sql.RollbackTransaction();
                                    ErrorHandler.WriteError("An error occurred creating a new discharge load info parameters.");
                                    ZendeLiaMessageBox.Show("An error occurred creating a new discharge load info. Please check the log file for additional details.", "Add Discharge Type Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        sql.RollbackTransaction();
                        ErrorHandler.WriteError("An error occurred creating a new discharge load info.");
                        ZendeLiaMessageBox.Show("An error occurred creating a new discharge load info. Please check the log file for additional details.", "Add Discharge Type Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    // Set before commit; it is used only by grid_ZendeLia_AfterBusy once the caller
                    // refreshes the grid.
                    _gotoID = (int)routingId;

                    sql.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Catches exceptions from any statement or cast in the try block and undoes
                    // all of its work.
                    sql.RollbackTransaction();
                    ErrorHandler.WriteError($"An error occurred creating a new discharge load info:\n{ex}");
                    ZendeLiaMessageBox.Show("An error occurred creating a new discharge load info. Please check the log file for additional details.", "Add Discharge Type Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Subscribed in grid_SelectionEdit just before RefreshContent. It finds the row whose ID
        /// equals _gotoID in the binding source, selects it and resets the marker.
        /// </summary>
        private void grid_ZendeLia_AfterBusy(object sender, EventArgs e)
        {
            if (_gotoID != -1)
            {
                grid.SelectSingleRow(grid.IndexOf(((BindingSource)grid.DataSource).Find("ID", _gotoID)));
                _gotoID = -1;
            }

            // The handler removes itself on every run, even when no ID is pending, so each
            // subscription serves exactly one refresh.
            grid.ZendeLia_AfterBusy -= grid_ZendeLia_AfterBusy;
        }

        /// <summary>
        /// Overwrites every column of the load, so a null optional argument clears that column. It
        /// then replaces the parameters by deleting all DisLoadParameters rows for loadId and
        /// inserting the list again, all in one serializable transaction. Example: a load with
        /// parameters A and B, updated with the list [B, C], ends with rows B and C.
        /// </summary>
        public bool UpdateDischargeLoadInfo(string facDir, int loadId, int haulerID, int dischargerAccountID, int dischargeTypeID, List<DischargeParameter> parameters, DateTime? dateTime = null, string driver = null, string operatorName = null, decimal? gallons = null, decimal? ph = null, decimal? ec = null)
        {
            using (Sql sql = new Sql())
            {
                try
                {
                    sql.BeginTransaction(IsolationLevel.Serializable);

                    string newInvoiceSql =
                    @"UPDATE DischargeLoadInfo SET FacDir = @facDir, HaulerID = @haulerID, DischargerAccountID = @dischargerAccountID, DischargeTypeID = @dischargeTypeID, DateTime = @dateTime, Driver = @driver, OperatorName = @operatorName, Gallons = @gallons, Ph = @ph, Ec = @ec WHERE ID = @loadId";

                    var txt = new SqlParams(
                        new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@haulerID", haulerID, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dischargerAccountID", dischargerAccountID, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dischargeTypeID", dischargeTypeID, SqlDbType.Int),
                        new ZendeLiaSqlParam("@dateTime", dateTime, SqlDbType.DateTime),
                        new ZendeLiaSqlParam("@driver", driver, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@operatorName", operatorName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@gallons", gallons, SqlDbType.Decimal),
                        new ZendeLiaSqlParam("@ph", ph, SqlDbType.Decimal),
                        new ZendeLiaSqlParam("@ec", ec, SqlDbType.Decimal),
                        new ZendeLiaSqlParam("@loadId", loadId, SqlDbType.Int));

                    var success = sql.Execute(dataFacility.FacilitySql(newInvoiceSql, facDir, sql), txt);
                    if (success)
                    {
                        const string removeDischargeParamInfoSql = "DELETE FROM DisLoadParameters WHERE DischargeLoadInfoID = @id";
                        var removeDischargeParamInfoParam = new SqlParams(new ZendeLiaSqlParam("@id", loadId, SqlDbType.Int));

                        // Because of delete-then-insert, the list must hold every parameter the
                        // load should keep; anything left out is removed.
                        success = sql.Execute(removeDischargeParamInfoSql, removeDischargeParamInfoParam);

                        if (success)
                        {
                            // An empty list leaves the load with no parameter rows.
                            if (parameters.Count > 0)
                            {
                                foreach (var parameter in parameters)
                                {
                                    string newDischargeLoadInfoSql =
                                        @"INSERT INTO DisLoadParameters (FacDir, DischargeLoadInfoID, ParName, Value) VALUES (@facDir, @dischargeLoadInfoID, @parName, @value)";

                                    txt = new SqlParams(
                                        new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@dischargeLoadInfoID", loadId, SqlDbType.Int),
                                        new ZendeLiaSqlParam("@parName", parameter.ParName, SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@value", parameter.Value, SqlDbType.Float));

                                    // A failure here rolls back both the update and the delete, so
                                    // the old parameters survive.
                                    success = sql.Execute(dataFacility.FacilitySql(newDischargeLoadInfoSql, facDir, sql), txt);
                                    if (!success)
                                    {
                                        sql.RollbackTransaction();
                                        ErrorHandler.WriteError("An error occurred creating a new discharge load info parameters.");
                                        ZendeLiaMessageBox.Show("An error occurred creating a new discharge load info. Please check the log file for additional details.", "Update Discharge Load Info Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            sql.RollbackTransaction();
                            ErrorHandler.WriteError("An error occurred updating discharge load info.");
                            ZendeLiaMessageBox.Show("An error occurred updating discharge load info. Please check the log file for additional details.", "Update Discharge Load Info Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        sql.RollbackTransaction();
                        ErrorHandler.WriteError("An error occurred creating a new discharge load info.");
                        ZendeLiaMessageBox.Show("An error occurred creating a new discharge load info. Please check the log file for additional details.", "Update Discharge Load Info Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    sql.CommitTransaction();
                }
                catch (Exception ex)
                {
                    sql.RollbackTransaction();
                    ErrorHandler.WriteError($"An error occurred creating a new discharge load info:\n{ex}");
                    ZendeLiaMessageBox.Show("An error occurred creating a new discharge load info. Please check the log file for additional details.", "Update Discharge Load Info Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deletes the child parameter rows first and then the load row, in one serializable
        /// transaction. Children go first so no parameter row is left pointing at a removed load.
        /// Returns the final success value, and shows a message on any failure.
        /// </summary>
        public bool DeleteDischargeLoadInfo(int loadId)
        {
            var success = false;
            using (Sql sql = new Sql())
            {
                try
                {
                    sql.BeginTransaction(IsolationLevel.Serializable);

                    const string removeDischargeParamInfoSql = "DELETE FROM DisLoadParameters WHERE DischargeLoadInfoID = @loadId";
                    var removeDischargeParamInfoParam = new SqlParams(new ZendeLiaSqlParam("@loadId", loadId, SqlDbType.Int));

                    // If the parameter delete fails, the load delete is skipped and success stays
                    // false, which leads to the rollback below.
                    success = sql.Execute(removeDischargeParamInfoSql, removeDischargeParamInfoParam);

                    if (success)
                    {
                        const string removeDischargeLoadInfoSql = "DELETE FROM DischargeLoadInfo WHERE ID = @loadId";
                        var removeDischargeLoadInfoParam = new SqlParams(new ZendeLiaSqlParam("@loadId", loadId, SqlDbType.Int));
                        success = sql.Execute(removeDischargeLoadInfoSql, removeDischargeLoadInfoParam);
                    }
                }
                catch (Exception ex)
                {
                    // The exception path returns here, so the success check below does not roll
                    // back a second time.
                    sql.RollbackTransaction();
                    ErrorHandler.WriteError($"An error occurred deleting discharge load info:\n{ex}");
                    ZendeLiaMessageBox.Show("An error occurred deleting discharge load info. Please check the log file for additional details.", "Delete Discharge Load Info Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Commit or rollback is chosen from the final success value after both deletes
                // have been attempted.
                if (success)
                {
                    sql.CommitTransaction();
                }
                else
                {
                    sql.RollbackTransaction();
                    ErrorHandler.WriteError("An error occurred deleting discharge load info.");
                    ZendeLiaMessageBox.Show("An error occurred deleting discharge load info. Please check the log file for additional details.", "Delete Discharge Load Info Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return success;
            }
        }

        /// <summary>
        /// Validates a grid row and, when e.Save is set, stores it. Rows being emptied pass at once
        /// with Delete security. Any other row must name an existing facility, and the user must
        /// hold AddEdit Septic_Hauling rights there. Saving inserts through AddItem, copies
        /// parameters for add-similar when IncludeParData is set, then writes Identity into ID and
        /// refreshes the row.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            if (e.MakeEmpty)
            {
                e.Row["Security"] = SecurityType.Delete;
                e.Success = true;
                return;
            }

            // Success starts false so every early return below reports failure.
            e.Success = false;
            // FacDir is derived from the displayed facility name before it is checked.
            e.Row["FacDir"] = dataFacility.FacilityDir(e.Row["FacName"] as string);

            if (new dataFacility(FacName).ItemExists(e.Row["FacDir"]) == false)
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Every AddEdit bit must be present in the user's flags; a grant that shares only some
            // of those bits fails.
            if ((dataUserSecurity.GetSecurityType(e.Row["FacName"] as string, SecuritySection.Septic_Hauling) &
                SecurityType.AddEdit) != SecurityType.AddEdit)
            {
                if (e.ShowError)
                    ZendeLiaMessageBox.Show(Resources.err_Permission, null, MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning);
                return;
            }

            e.Success = true;

            if (e.Save)
            {
                // ID is zeroed before the insert and replaced from Identity once the insert
                // succeeds.
                e.Row["ID"] = 0;

                if (AddItem((string)e.Row["FacName"], e.Row) == false)
                {
                    if (e.ShowError)
                    {
                        ErrorHandler.Show(Resources.err_Database);
                    }
                    e.Success = false;
                    return;
                }

                if ((e.IsAddSimilar) && (IncludeParData))
                {
                    var orgDischargeLoadInfoID = int.MinValue;
                    // The source load is the grid's current selected row. With nothing selected,
                    // the save reports failure.
                    var source = (DataRowView)grid.ZendeLia_SelectedBindingSource.Current;
                    if (source == null)
                    {
                        e.Success = false;
                        return;
                    }

                    orgDischargeLoadInfoID = (int)source["ID"];                    

                    using (var sql = new Sql())
                    {
                        if ((sql != null) && (sql.ConnectionOpen))
                        {
                            // Reads every parameter row of the source load.
                            DataTable pTable = sql.ReadDataTable(@"SELECT * FROM DisLoadParameters WHERE DischargeLoadInfoID = @id",
                                                              new SqlParams("@id", orgDischargeLoadInfoID, SqlDbType.Int));

                            string newTruckSql =
                                @"INSERT INTO DisLoadParameters (FacDir, DischargeLoadInfoID, ParName, Value) VALUES (@facDir, @id, @parName, @value)";

                            foreach (DataRow row in pTable.Rows)
                            {
                                // Each copied row keeps its FacDir, name and value but points at
                                // Identity, the same value written below as the new row's ID.
                                var txt = new SqlParams(new ZendeLiaSqlParam("@facDir", row["FacDir"], SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@id", Identity, SqlDbType.Int),
                                                        new ZendeLiaSqlParam("@parName", row["ParName"], SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@value", row["Value"], SqlDbType.Float));
                                // A failed insert stops the copy; the error is only shown when
                                // errors are shown.
                                if (sql.Execute(newTruckSql, txt) == false)
                                {
                                    if (e.ShowError)
                                        ErrorHandler.Show(Resources.err_Database);
                                    e.Success = false;
                                    return;
                                }
                            }
                        }
                    }

                    // Cleared so a later add-similar copies parameters only if the flag is set
                    // again.
                    IncludeParData = false;
                }

                e.Row["ID"] = Identity;

                // A false result is reported to the user as the current display being unable to
                // show the new item.
                if (RefreshDataRow(e.Row["FacName"] as string, e.Row) == false)
                {
                    if (e.ShowError)
                        ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display",
                                               MessageBoxButtons.OK, MessageBoxIcon.Information);

                    e.Success = false;
                    return;
                }
            }
        }

        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
        }

        private void RightClick_GoTo(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For a ZendeLiaGrid sender, it sets e.Response to false and opens frmSepticHaulingAdd. In
        /// add mode the form opens blank. In add-similar, edit and properties modes it is filled
        /// from the selected row and from every row of _paramGrid. Any other sender instead updates
        /// the navigator's New and Delete buttons from the user's rights over the selected rows.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (sender is ZendeLiaGrid)
            {
                e.Response = false;
                if (e.Mode == MultiEdit.Mode.addMode)
                {
                    using (var addForm = new frmSepticHaulingAdd(FacName, this, e.Mode))
                    {
                        if (addForm.ShowDialog() == DialogResult.OK)
                        {
                            // Subscribed before the refresh so the handler can select the row
                            // whose ID AddDischargeLoadInfo stored in _gotoID.
                            this.grid.ZendeLia_AfterBusy += grid_ZendeLia_AfterBusy;
                            this.grid.RefreshContent(sender, e);
                        }
                    }
                }
                else if (e.Mode == MultiEdit.Mode.addSimilarMode || e.Mode == MultiEdit.Mode.editMode || e.Mode == MultiEdit.Mode.propertiesMode)
                {
                    //Get General Load Data
                    int loadID = (int)(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "ID"]);
                    // These lookups use "Facility Name" and "Operator Name", not the FacName and
                    // OperatorName names that sqlContent returns.
                    string facName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Facility Name"].ToString();
                    string hauler = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Hauler"].ToString();
                    string discharger = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Discharger"].ToString();
                    string dischargeType = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "DischargeType"].ToString();
                    string driver = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Driver"].ToString();
                    string operatorName = grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Operator Name"].ToString();
                    decimal? gallons = null;
                    decimal? ph = null;
                    int? ec = null;

                    // Each DBNull check leaves the optional value null instead of failing the
                    // cast.
                    if (!(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Gallons"] is DBNull))
                    {
                        gallons =
                            (decimal?)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Gallons"];
                    }

                    if (!(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Ph"] is DBNull))
                    {
                        ph = (decimal?)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Ph"];
                    }

                    if (!(grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Ec"] is DBNull))
                    {
                        ec = (int?)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Ec"];
                    }

                    // The Date column holds the TypedDateTime values built in dt_Patch.
                    var dateTime = new DateTime(((TypedDateTime)grid[grid.ZendeLia_SingleCurrentSelectedRowID, "Date"]).Value);

                    //Get Discharge Load Parameter Data
                    var parameters = new List<DischargeParameter>();
                    // Every row of _paramGrid becomes a parameter. float.Parse throws on an empty
                    // or non-numeric Value cell.
                    for (var i = 0; i < _paramGrid.RowCount; i++)
                    {
                        var param = new DischargeParameter();
                        param.ParName = _paramGrid[i, "Parameter"].ToString();
                        param.Units = _paramGrid[i, "Units"].ToString();
                        // The Decimal cell is unboxed as short and then widened to int.
                        param.ParDecimal = (short) _paramGrid[i, "Decimal"];
                        param.ParDescription = _paramGrid[i, "Description"].ToString();
                        param.Value = float.Parse(_paramGrid[i, "Value"].ToString());

                        // In edit and properties modes each parameter carries the load ID;
                        // add-similar leaves it null.
                        if ((e.Mode == MultiEdit.Mode.editMode) || (e.Mode == MultiEdit.Mode.propertiesMode))
                        {
                            param.DischargeParamID = loadID;
                        }

                        parameters.Add(param);
                    }

                    // loadID is passed in every one of these modes, including add-similar.
                    using (var addForm = new frmSepticHaulingAdd(facName, this, e.Mode, parameters,
                        dateTime, hauler, discharger, dischargeType, driver, operatorName, gallons, ph, ec, loadID))
                    {
                        if (addForm.ShowDialog() == DialogResult.OK)
                        {
                            this.grid.RefreshContent(sender, e);
                            // Both grids are refreshed, so the parameter grid shows the rows that
                            // were replaced.
                            _paramGrid.RefreshContent(sender, e);
                        }
                    }
                }
            }
            else
            {
                // Each button is enabled only if dataUserSecurity grants the required right over
                // the selected rows.
                grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(
                    grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.AddEdit,
                    SecuritySection.Septic_Hauling);

                grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(
                    grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), SecurityType.Delete,
                    SecuritySection.Septic_Hauling);
            }
        }

        private void includeCheckClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The prompt shows the number of selected rows, while the delete uses the ID of the single
        /// current selected row. e.Response gets the delete result, and stays false if the user
        /// declines.
        /// </summary>
        public override void grid_OnRemoveSelectedRows(object sender, QuestionEventArgs e)
        {
            var grid = (ZendeLiaGrid)sender;
            e.Response = false;
            var args = new ZendeLiaMessageBoxEventArgs();
            if (ZendeLiaMessageBox.Show(string.Format(Resources.msg_Delete, Text, grid.ZendeLia_SelectedRows.Count.ToString()),
                    null, MessageBoxButtons.YesNo, ZendeLiaMessageBox_Delete, args) != DialogResult.Yes) return;

            var response = DeleteDischargeLoadInfo((int)grid.ZendeLia_SingleCurrentSelectedRow["ID"]);


            e.Response = response;
        }

        /// <summary>
        /// Sets the help keyword from the class name, and stops early when the grid has no columns.
        /// It hides FacDir and locks the listed columns, maps Security to SecurityType, and applies
        /// column properties and header aliases. LoadLayout runs last, after these defaults.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, $@"{GetType().Name}.htm");
            }
            if (grid.Columns.Count <= 0) return;

            // FacDir stays in the table for saving but is hidden from view.
            grid.Splits[0].DisplayColumns.Remove("FacDir");

            grid.Splits[0].DisplayColumns["ID"].Locked = true;
            grid.Splits[0].DisplayColumns["FacName"].Locked = true;
            grid.Splits[0].DisplayColumns["Gallons"].Locked = true;
            grid.Splits[0].DisplayColumns["Driver"].Locked = true;
            grid.Splits[0].DisplayColumns["OperatorName"].Locked = true;
            grid.Splits[0].DisplayColumns["Date"].Locked = true;
            grid.Splits[0].DisplayColumns["Discharger"].Locked = true;
            grid.Splits[0].DisplayColumns["DischargerAddress"].Locked = true;
            grid.Splits[0].DisplayColumns["DischargeType"].Locked = true;
            grid.Splits[0].DisplayColumns["Hauler"].Locked = true;
            grid.Splits[0].DisplayColumns["HaulerAddress"].Locked = true;
            grid.Splits[0].DisplayColumns["Security"].Locked = true;

            grid.SetValues("Security", typeof(SecurityType));
            grid.SetColumnProperties();
            grid.AliasColumnHeaders();

            grid.LoadLayout();
        }

        private void print_ButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds an empty FacDir column capped at 8 characters and a typed Date column. It converts
        /// each raw ~Date value into a TypedDateTime and then drops ~Date. AcceptChanges afterwards
        /// leaves every row Unchanged, so the patch is not seen as pending edits.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            // A table with no columns is left as it is.
            if (dt.Columns.Count <= 0) return;
            dt.Columns.Add("FacDir").MaxLength = 8;

            dt.Columns.Add("Date", typeof(TypedDateTime));

            foreach (DataRow row in dt.Rows)
            {
                row["Date"] = new TypedDateTime(row["~Date"]);
            }
            dt.Columns.Remove("~Date");
            dt.AcceptChanges();
        }

        /// <summary>
        /// Ignores detached rows. A FacName change recomputes FacDir. OperatorName and Driver are
        /// trimmed and cut to the column's MaxLength; with MaxLength 5, "  abcdefg " becomes
        /// "abcdefg" and then "abcde". Other columns only get AsPossibleNull.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row.RowState == DataRowState.Detached) return;
            e.AsPossibleNull();
            var columnName = e.Column.ColumnName;
            if (!(columnName == "FacName")) {
                if (!(columnName == "OperatorName") && !(columnName == "Driver")) return;
            } else
            {
                e.Row["FacDir"] = dataFacility.FacilityDir(e.ProposedValue as string);
                return;
            }
            var newVal = e.ProposedValue.ToString();
            newVal = newVal.Trim();
            if (string.IsNullOrEmpty(newVal) == false && newVal.Length > e.Column.MaxLength)
            {
                e.ProposedValue = newVal.Substring(0, e.Column.MaxLength);
                return;
            }
            e.ProposedValue = newVal;
        }

        /// <summary>
        /// Saves each committed cell change at once through UpdateItem. Success accepts the row,
        /// and failure rejects it back to its last accepted values. Changes raised by a reject are
        /// skipped so a rollback is not saved again.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.IsRejectChanging()) return;
            if (e.Row.RowState == DataRowState.Detached) return;
            if (UpdateItem(e))
            {
                e.Row.AcceptChanges();
                return;
            }
            e.Row.RejectChanges();
        }

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
        }

        private void ZendeLiaMessageBox_Delete(object sender, ZendeLiaMessageBoxEventArgs e)
        {
        }

        /// <summary>
        /// Returns false for every argument. A load's parameter rows are removed inside
        /// DeleteDischargeLoadInfo instead.
        /// </summary>
        public override bool CascadeDelete(string strNameOrDirectory, DataRow Row) => false;
    }
}
