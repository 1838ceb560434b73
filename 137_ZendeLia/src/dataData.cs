/*
 * Reads, edits and validates the stored values of one location and parameter pair for a facility,
 * and drives the grid that shows them. A constructor or the All Data checkbox builds a WHERE
 * filter into _strSql, using SetRangedSQL for named ranges. sqlContent and sqlContentOrderBy hand
 * that filter out for fetching, and dt_Patch turns each fetched table's raw columns into typed
 * DateTime, Result and LockedData columns. Edits reach the database through dt_ColumnChanged,
 * dt_RowDeleting and grid_ZendeLia_VerifyDataRow, which all funnel into the static UpdateItem; it
 * inserts, updates or deletes one row and writes an audit entry. The grid handlers share _LocName,
 * _ParName and the one-way _Unprotected flag to decide which cells, buttons and menu items are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    /// <summary>
    /// Instances built with a location and parameter show that pair's values. The static members
    /// instead take an explicit facility, location, parameter and timestamp.
    /// </summary>
    public class dataData : dataBaseClass
    {

        /// <summary>
        /// Selects the timestamp filter that SetRangedSQL builds. Custom uses both _startDate and
        /// _endDate, and the other values use _startDate only. Unknown has no case there, so
        /// _strSql keeps whatever it held. DeleteItem accepts only Exact, Daily, Hourly and AllDay.
        /// </summary>
        public enum Range { Exact, Daily, Hourly, AllDay, MonthDaily, MonthHourly, AllMonth, Review, Custom, Unknown }

        /// <summary>
        /// Returned by BaseName, and used as the grid ID by the grid constructor when no ID is
        /// passed.
        /// </summary>
        public const string Name = "Data";
        public override string BaseName
        {
            get
            {
                return Name;
            }
        }
        /// <summary>
        /// Starts with a condition no row meets, so a fetch made before any range is chosen yields
        /// an empty table that still carries the query's columns.
        /// </summary>
        private string _strSql = _strSqlSelect + " AND 1=0";
        /// <summary>
        /// Stays null unless the Custom constructor, the Review or Custom case of SetRangedSQL, or
        /// chkbxAllData_CheckedChanged sets a newest-first order.
        /// </summary>
        private string _strSqlOrderBy;
        /// <summary>
        /// Location and parameter of the shown pair, used in the range filters and in the LP
        /// lookups of the grid handlers. The grid constructor leaves both null.
        /// </summary>
        private string _LocName;
        private string _ParName;
        /// <summary>
        /// Current range. grid_InitialLayout reads it to add the All Data checkbox only for Custom,
        /// and chkbxAllData_CheckedChanged reads it to rebuild the filter when that box is
        /// unchecked.
        /// </summary>
        private Range _range = Range.Unknown;
        public Range DataRange
        {
            get
            {
                return _range;
            }
            set
            {
                _range = value;
            }
        }

        /// <summary>
        /// Each constructor sets this to true only when it received no facility name, so the
        /// facility can be changed exactly when none was fixed.
        /// </summary>
        private bool _allowFacChange = true;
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
        /// <summary>
        /// {0} is replaced with the facility directory, so a directory D1 gives the table D1Data,
        /// the same name the queries in this class build.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "{0}Data";
            }
        }
        /// <summary>
        /// The three columns that identify one stored value. RefreshDataRow adds one equality per
        /// key to find the row again.
        /// </summary>
        public override string[] TableKey
        {
            get
            {
                return new string[] { "LocName", "ParName", "DateTime" };
            }
        }
        public override string PseudoIncrement
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Once btnUnprotect_Click sets this, it stays true for this instance. While true, the LP
        /// Protected flag no longer locks Result cells, the edit item or the delete button, and
        /// frmAddData receives the flag as well.
        /// </summary>
        private bool _Unprotected;
        /// <summary>
        /// _startDate serves every range. _endDate is used only by the Custom filter and
        /// chkbxAllData_CheckedChanged, and stays at default(DateTime) when the single-date
        /// constructor is used.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;

        /// <summary>
        /// Shared select that later code extends with " AND ..." clauses on the outer theTable
        /// columns; {0} is the facility directory and {1} the facility name, filled by
        /// dataFacility.FacilitySql. DateTime and Value come out as ~DateTime and ~Result so
        /// dt_Patch can add typed columns under the plain names. Security is the user's per-LP
        /// level or, without one, the UserSecurity default masked to its low three bits. The Option
        /// table in the FROM list supplies DataLock to every row. As a static initializer, it reads
        /// the user name once, when the type is first initialized.
        /// </summary>
        private static string _strSqlSelect = "SELECT * FROM (SELECT '{1}' as FacName, t1.LocName, t1.ParName, DateTime AS \"~DateTime\", Value AS \"~Result\", CAST(Type AS INTEGER) AS Type, CAST(t2.ParDecimal AS INTEGER) AS ParDecimal, t2.LowerLimit, t2.UpperLimit, t2.Protected, COALESCE(t4.\"Level\", t3.LPSetupDataDefault & 7) AS \"Security\", t3.UserName, DataLock FROM {0}Data AS t1 INNER JOIN LP AS t2 ON t1.LocName = t2.LocName AND t1.ParName = t2.ParName AND '{0}' = t2.FacDir INNER JOIN UserSecurity AS t3 ON '{0}' = t3.FacDir LEFT OUTER JOIN LPSecurity AS t4 ON t1.LocName = t4.LocName AND t1.ParName = t4.ParName AND '{0}' = t4.FacDir AND t4.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "', \"{0}Option\") AS theTable WHERE UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "'";


        /// <summary>
        /// Builds the filter for one of the named ranges around dtDate. SetRangedSQL must run last
        /// because it reads _LocName, _ParName, _startDate and _range.
        /// </summary>
        public dataData(string strFacName, string strLocName, string strParName, DateTime dtDate, Range DataRange)
        {
            FacName = strFacName;
            _allowFacChange = string.IsNullOrEmpty(FacName);
            _LocName = strLocName;
            _ParName = strParName;
            _startDate = dtDate;
            _range = DataRange;
            SetRangedSQL();
        }

        /// <summary>
        /// Custom range in which the end date counts as a whole day: the upper bound is dtEndDate
        /// plus one day, compared with &lt;. For an end of March 5 at midnight, values up to but
        /// not including March 6 at midnight are shown. The lower bound keeps dtStartDate's time of
        /// day, and results come newest first.
        /// </summary>
        public dataData(string strFacName, string strLocName, string strParName, DateTime dtStartDate, DateTime dtEndDate)
        {
            FacName = strFacName;
            _allowFacChange = string.IsNullOrEmpty(FacName);
            _LocName = strLocName;
            _ParName = strParName;
            _startDate = dtStartDate;
            _endDate = dtEndDate;
            _range = Range.Custom;
            _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(strLocName) + "' AND ParName = '" + StringEx.SqlSafe(strParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(dtStartDate) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(dtEndDate.AddDays(1)) + "'";
            _strSqlOrderBy = " ORDER BY \"~DateTime\" DESC";
        }

        /// <summary>
        /// Binds an existing grid instead of a location and parameter, so _strSql keeps its
        /// empty-result default and _range stays Unknown.
        /// </summary>
        public dataData(string strFacName, ZendeLiaGrid theGrid, string strSql, string ID)
        {
            FacName = strFacName;
            _allowFacChange = string.IsNullOrEmpty(FacName);
            grid = theGrid;
            // The grid is identified by the given ID, or by Name when none is given.
            grid.ZendeLia_ID = string.IsNullOrEmpty(ID) ? Name : ID;
            grid.Text = Text;
            InitGrid();
        }

        /// <summary>
        /// Fills the {0} and {1} placeholders of the current filter from FacName; the argument is
        /// not used.
        /// </summary>
        public override string sqlContent(object o)
        {
            return dataFacility.FacilitySql(_strSql, FacName, null);
        }

        public override string sqlContentOrderBy(object o)
        {
            return _strSqlOrderBy;
        }

        /// <summary>
        /// Reshapes a freshly fetched table. It adds typed DateTime and Result columns and a
        /// LockedData flag built from the raw ~DateTime, ~Result, Type, ParDecimal and DataLock
        /// values, then drops the raw columns. A table with no columns is left alone. It can run
        /// only once per table, because a second pass would find DateTime already present and
        /// ~DateTime gone.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            if (dt.Columns.Count > 0)
            {
                // These columns come from the query and are made writable so that code such as the
                // ParName button handler can write FacName into rows.
                dt.Columns["FacName"].ReadOnly = false;
                dt.Columns["Type"].ReadOnly = false;
                dt.Columns.Add("DateTime", typeof(TypedDateTime));
                // The blank default means rows added later in the grid start with an empty result,
                // which grid_ZendeLia_VerifyDataRow rejects until a value is entered.
                dt.Columns.Add("Result", typeof(TypedData)).DefaultValue = TypedData.Blank;
                dt.Columns.Add("LockedData", typeof(bool));
                foreach (DataRow row in dt.Rows)
                {
                    row["DateTime"] = new TypedDateTime(row["~DateTime"]);
                    // True when the row's date falls before the facility's lock date. With
                    // DataLock on March 1, a value at February 28 23:00 is locked and one at March
                    // 1 00:00 is not.
                    row["LockedData"] = ((TypedDateTime)row["DateTime"]).Date < new TypedDate(row["DataLock"]);
                    // The decimal count is applied when ParDecimal gives a usable value. Any
                    // failure falls back to the two-argument TypedData, which has no decimal
                    // count.
                    try
                    {
                        row["Result"] = new TypedData(row["~Result"], row["Type"], row["ParDecimal"]);
                    }
                    catch
                    {
                        row["Result"] = new TypedData(row["~Result"], row["Type"]);
                    }
                }
                // The raw columns are removed only after every row has been converted, because the
                // loop reads them.
                dt.Columns.Remove("~DateTime");
                dt.Columns.Remove("DataLock");
                dt.Columns.Remove("~Result");
                dt.Columns.Remove("Type");
                dt.Columns.Remove("UserName");
            }
        }

        /// <summary>
        /// Handle events before the data row is updated in the database table.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Detached rows are skipped. Text typed into Result is upper-cased before it is
            // stored, so "nd" is saved as "ND".
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (e.Column.ColumnName == "Result" && e.ProposedValue is string)
                {
                    e.ProposedValue = e.ProposedValue.ToString().ToUpper();
                }
            }
        }

        /// <summary>
        /// Handle events after the data row is updated in the database table.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Changes raised while RejectChanges below restores a value are ignored, so the
            // rollback is not written back to the database.
            if (e.IsRejectChanging())
            {
                return;
            }
            if (e.Row.RowState != DataRowState.Detached)
            {
                if (e.Column.ColumnName == "Result")
                {
                    // A Result edit is written at once through the audited UpdateItem. The LP
                    // limits are read only after a successful write, so the limit message reports
                    // on a value that is already stored.
                    if (UpdateItem((string)e.Row["FacName"], (string)e.Row["LocName"], (string)e.Row["ParName"], new DateTime(((TypedDateTime)e.Row["DateTime"]).Value), (TypedData)e.Row[e.Column]))
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                string strSql = "SELECT LowerLimit FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                SqlParams sqlParams = new SqlParams(
                                        new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(e.Row["FacName"] as string, sql), SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@locName", e.Row["LocName"], SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@parName", e.Row["ParName"], SqlDbType.VarChar)
                                );
                                // A NULL or missing limit gives a blank TypedData, which turns off
                                // that side of the check. The same parameters serve both limit
                                // queries.
                                TypedData low = new TypedData(sql.ReadObject(strSql, sqlParams));
                                strSql = "SELECT UpperLimit FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                TypedData high = new TypedData(sql.ReadObject(strSql, sqlParams));
                                // A value below a non-blank lower limit, or above a non-blank
                                // upper limit, shows one message naming both limits.
                                if (((!low.IsBlank() && ((TypedData)e.Row[e.Column] < low)) ||
                                        (!high.IsBlank() && ((TypedData)e.Row[e.Column] > high))))
                                {
                                    ZendeLiaMessageBox.Show(string.Format("Value {0} is outside the limit range of {1}-{2}", e.Row[e.Column].ToString(), low, high), "Outside Limits", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if ((!low.IsBlank() && ((TypedData)e.Row[e.Column] < low)))
                                {
                                    ZendeLiaMessageBox.Show(string.Format("Value {0} exceeds lower limit of {1}", e.Row[e.Column].ToString(), low), "Lower Limit Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if ((!high.IsBlank() && ((TypedData)e.Row[e.Column] > high)))
                                {
                                    ZendeLiaMessageBox.Show(string.Format("Value {0} exceeds upper limit of {1}", e.Row[e.Column].ToString(), high), "Upper Limit Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        // The database already holds the new value, so the row is marked
                        // unchanged. On failure, RejectChanges restores the value shown before the
                        // edit.
                        e.Row.AcceptChanges();
                    }
                    else
                    {
                        e.Row.RejectChanges();
                    }
                }
                else if (e.Column.ColumnName.StartsWith("~") || UpdateItem(e.Row["FacName"] as string, e))
                {
                    // Columns whose names start with ~ are accepted without a write. Any other
                    // column is accepted only when the base UpdateItem overload succeeds, and is
                    // rolled back otherwise.
                    e.Row.AcceptChanges();
                }
                else
                {
                    e.Row.RejectChanges();
                }
            }
        }

        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row.RowState != DataRowState.Detached)
            {
                // Deletion writes a blank value for the row's key, which UpdateItem turns into a
                // DELETE with an audit entry. A failed write only shows an error; the row is still
                // removed from the table.
                if (!UpdateItem((string)e.Row["FacName"], (string)e.Row["LocName"], (string)e.Row["ParName"], new DateTime(((TypedDateTime)e.Row["DateTime"]).Value), TypedData.Blank, true))
                {
                    ErrorHandler.Show(Resources.err_Database);
                }
            }
        }

        /// <summary>
        /// Sets up the grid once it is laid out. It locks the key and derived columns, hides the
        /// parameter decimals and limits, and shows Security by its LPSecurityType names. With a
        /// navigator attached, it adds the Unprotect button only when the LP is protected and the
        /// user has data entry rights on it, and the All Data checkbox only for a Custom range.
        /// </summary>
        public override void grid_InitialLayout()
        {
            if (grid.FindForm() is ZendeLiaForm)
            {
                ((ZendeLiaForm)grid.FindForm()).help.SetHelpKeyword(grid, string.Format("{0}.htm", GetType().Name));
            }
            // Row editing is turned off here. Adding is turned back on only in association mode,
            // where grid_SelectionEdit opens frmAddData instead of using the grid's new row.
            grid.ZendeLia_AllowEditRows = false;
            if (grid.Columns.Count > 0)
            {
                grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                grid.Splits[0].DisplayColumns["LocName"].Locked = true;
                grid.Splits[0].DisplayColumns["ParName"].Locked = true;
                grid.Splits[0].DisplayColumns["DateTime"].Locked = true;
                grid.Splits[0].DisplayColumns["Security"].Locked = true;
                grid.Splits[0].DisplayColumns["Protected"].Locked = true;
                grid.Splits[0].DisplayColumns["LockedData"].Locked = true;
                grid.Splits[0].DisplayColumns.Remove("ParDecimal");
                grid.Splits[0].DisplayColumns.Remove("LowerLimit");
                grid.Splits[0].DisplayColumns.Remove("UpperLimit");
                grid.SetValues("Security", typeof(LPSecurityType));
                grid.SetColumnProperties();
                grid.AliasColumnHeaders();
                grid.LoadLayout();
            }
            if (Association)
            {
                grid.ZendeLia_AllowAddRows = true;
            }
            if (grid.AttachedNavigator != null)
            {
                bool isprotected = false;
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // LP protected status
                        string strSql = "SELECT \"Protected\" FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                        SqlParams sqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(FacName, sql), SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@locName", _LocName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@parName", _ParName, SqlDbType.VarChar)
                        );
                        // ReadBoolean returns the LP's Protected flag. The parameters built here
                        // are reused for the level queries once @userName is added.
                        isprotected = sql.ReadBoolean(strSql, sqlParams);
                        // LP security
                        strSql = "SELECT \"Level\" FROM LPSecurity AS t1 LEFT OUTER JOIN LP AS t2 ON t1.FacDir = t2.FacDir AND t1.LocName = t2.LocName AND t1.ParName = t2.ParName WHERE t1.UserName = @userName AND t1.FacDir = @facDir AND t1.LocName = @locName AND t1.ParName = @parName";
                        sqlParams.Add("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar);
                        // Int32.MinValue is the value read when the user has no LPSecurity row for
                        // this LP.
                        int level = sql.ReadInt(strSql, sqlParams);
                        if (level == Int32.MinValue)
                        {
                            // if the LP does not have security setup or the user is not included in the security list
                            // then get the default user setting
                            strSql = "SELECT LPSetupDataDefault FROM UserSecurity WHERE FacDir = @facDir AND UserName = @userName";
                            // The grid query keeps only the low three bits of LPSetupDataDefault,
                            // but here the full default is used before the DataEntry flag is
                            // tested.
                            level = sql.ReadInt(strSql, sqlParams);
                        }
                        // only protected data with data entry rights gets the unprotect button
                        isprotected = isprotected && level.ContainsFlag(LPSecurityType.DataEntry);
                    }
                }
                // button to remove protection
                if (isprotected)
                {
                    // Clicking runs btnUnprotect_Click, which disables this button after its first
                    // use.
                    ToolStripButton button = new ToolStripButton(Resources.dataData_Unprotect, Resources.DV_ProtectedLP_16x, btnUnprotect_Click, "btnUnprotect");
                    button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    button.Overflow = ToolStripItemOverflow.Never;
                    button.Text = "Unprotect Data";
                    dlgPickList.zendeLiaBindingNavigator1.Items.Add(button);
                }
                // checkbox to override DataRange
                if (_range == Range.Custom)
                {
                    // Toggling runs chkbxAllData_CheckedChanged, which swaps the filter between
                    // all of the pair's values and the custom range.
                    CheckBox chkbox = new CheckBox()
                    {
                        Name = "chkbxAllData",
                        Text = "All Data"
                    };
                    chkbox.CheckedChanged += new EventHandler(chkbxAllData_CheckedChanged);
                    ToolStripControlHost host = new ToolStripControlHost(chkbox);
                    dlgPickList.zendeLiaBindingNavigator1.Items.Add(host);
                }
            }
        }

        /// <summary>
        /// Acts only in association mode and handles two cases. From a toolbar item in edit mode,
        /// it recomputes whether the edit item and the delete button are enabled. From the grid in
        /// add mode, it refuses the grid's own new row, opens frmAddData instead, and refreshes the
        /// grid when values were added.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e)
        {
            if (Association)
            {
                if (sender is ToolStripItem)
                {
                    // only if we're editing existing data
                    if (e.Mode == MultiEdit.Mode.editMode)
                    {
                        using (Sql sql = new Sql())
                        {
                            bool isprotected = false;
                            if (sql != null && sql.ConnectionOpen)
                            {
                                string strSql = "SELECT \"Protected\" FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                SqlParams sqlParams = new SqlParams(
                                        new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(FacName, sql), SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@locName", _LocName, SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@parName", _ParName, SqlDbType.VarChar)
                                );
                                // protect or security will disable edit button
                                isprotected = !_Unprotected && sql.ReadBoolean(strSql, sqlParams);
                            }
                            // The edit item is enabled only when the LP is not protected (or has
                            // been unprotected) and the user's security on the LP includes
                            // DataEntry.
                            grid.AttachedNavigator.Items["zendeLiaBindingAssocItem"].Enabled = !(isprotected ||
                                    !dataLPUser.GetSecurityType(FacName, _LocName, _ParName).ContainsFlag(LPSecurityType.DataEntry));
                        }
                        // Delete requires every selected row to be neither protected (unless
                        // unprotected) nor dated before the lock date, and the user must have
                        // DataEntry permission over the whole selection. An empty selection
                        // disables it.
                        if (grid.ZendeLia_SelectedRows.Count > 0)
                        {
                            // check protected or security for all
                            grid.AttachedNavigator.DelItem.Enabled = !grid.ZendeLia_SelectedRows.OfType<DataRowView>().Any(
                                r => (!_Unprotected && (bool)r["Protected"]) || (bool)r["LockedData"]) && dataUserSecurity.HasPermissionFromGrid(
                                        grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList(), LPSecurityType.DataEntry, SecuritySection.LPSetupDataDefault);
                        }
                        else
                        {
                            grid.AttachedNavigator.DelItem.Enabled = false;
                        }
                    }
                }
                else if (sender is ZendeLiaGrid && e.Mode == MultiEdit.Mode.addMode)
                {
                    // The grid's built-in new row is refused; values are added through the dialog
                    // instead.
                    e.Response = false;
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            string strSql;
                            string facDir = dataFacility.FacilityDir(FacName, sql);
                            strSql = "SELECT Hourly FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                            SqlParams sqlParams = new SqlParams(
                                    new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@locName", _LocName, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parName", _ParName, SqlDbType.VarChar)
                            );
                            // The dialog asks for hours when the LP is hourly, except for BioSite
                            // locations, which always get daily entry.
                            bool hourly = sql.ReadBoolean(strSql, sqlParams);
                            // The location table name uses the facility directory as a prefix, so
                            // directory D1 reads D1_Location.
                            strSql = "SELECT CAST(LocType AS INTEGER) AS \"LocType\" FROM " + facDir + "_Location WHERE LocName = @locName";
                            if (sql.ReadInt(strSql, new SqlParams("@locName", _LocName, SqlDbType.VarChar)) == (int)dataLocation.LocType.BioSite)
                            {
                                hourly = false;
                            }
                            using (frmAddData addForm = new frmAddData(_Unprotected, hourly))
                            {
                                addForm.FacName = FacName;
                                addForm.LocName = _LocName;
                                addForm.ParName = _ParName;
                                FormEx.ShowDialog(addForm, grid.FindForm(), null);
                                // The grid reloads only if the dialog reports that values were
                                // added.
                                if (addForm.AddedValues)
                                {
                                    grid.RefreshBegin();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets per-cell state while the grid draws. A row whose Security lacks DataEntry is locked
        /// and cannot be selected. A Result cell is also locked when its LP is protected and not
        /// unprotected, or when its date is before the lock date, and it is marked in error when
        /// the value lies outside the row's limits. For the current column, it attaches a
        /// right-click menu whose Tag carries what RightClick_GoTo or RightClick_Alpha need.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e)
        {
            C1TrueDBGrid theGrid = sender as C1TrueDBGrid;
            C1DisplayColumn col = theGrid.Splits[0].DisplayColumns[e.Col];
            if (!((LPSecurityType)C1TrueDBGridEx.DataRow(theGrid, e.Row)["Security"]).ContainsFlag(LPSecurityType.DataEntry))
            {
                e.RowLocked = true;
                e.Locked = true;
                e.TextLocked = true;
                e.RowUnselectable = true;
            }
            if (col.DataColumn.DataField == "Result")
            {
                bool security = ((LPSecurityType)theGrid.Columns["Security"].CellValue(C1TrueDBGridEx.DSRow(theGrid, e.Row))).ContainsFlag(LPSecurityType.DataEntry);
                // _Unprotected overrides the Protected flag for every row at once.
                bool isprotected = !_Unprotected && (bool)theGrid.Columns["Protected"].CellValue(C1TrueDBGridEx.DSRow(theGrid, e.Row));
                e.Locked = isprotected ||
                        !security || (bool)theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "LockedData"];
                // Any exception from the limit comparison leaves the cell unmarked instead of
                // failing the draw.
                try
                {
                    e.Errored = ((TypedData)theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "Result"]).ExceedsLimits(
                            theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "LowerLimit"], theGrid[C1TrueDBGridEx.DSRow(theGrid, e.Row), "UpperLimit"]);
                }
                catch
                {
                    e.Errored = false;
                }
            }
            // Bring up right-click menu.
            if (e.Col == theGrid.Col)
            {
                // Menus are built only for the cell in the grid's current column.
                switch (col.DataColumn.DataField)
                {
                    case "LocName":
                        if (!String.IsNullOrEmpty(col.DataColumn.CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row))))
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem(
                                    String.Format(Resources.mnu_Edit, Resources.grd_Default_LocName + " \'" + col.DataColumn.CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)) + "\'"),
                                    null, RightClick_GoTo);
                            item.Name = col.DataColumn.DataField;
                            // Tag layout for LocName is grid, facility name, location name;
                            // RightClick_GoTo reads entries 0 to 2.
                            item.Tag = new object[] { theGrid, theGrid.Columns["FacName"].CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)), col.DataColumn.CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)) };
                            e.CellMenu = new ToolStripMenuItem[] { item };
                        }
                        break;
                    case "ParName":
                        if (!String.IsNullOrEmpty(col.DataColumn.CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row))))
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem(
                                    String.Format(Resources.mnu_Edit, Resources.grd_Default_LPName + " \'" + theGrid.Columns["LocName"].CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)) + ":" + col.DataColumn.CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)) + "\'"),
                                    null, RightClick_GoTo);
                            item.Name = "LP";
                            // Tag layout for LP is grid, facility name, location name, parameter
                            // name; RightClick_GoTo reads entries 0 to 3.
                            item.Tag = new object[] { theGrid, 
                                theGrid.Columns["FacName"].CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)),
                                theGrid.Columns["LocName"].CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row)),
                                col.DataColumn.CellText(C1TrueDBGridEx.DSRow(theGrid, e.Row))
                            };
                            e.CellMenu = new ToolStripMenuItem[] { item };
                        }
                        break;
                    case "Result":
                        ToolStripMenuItem alpha = new ToolStripMenuItem(Resources.dataAlpha_Text, null, RightClick_Alpha);
                        alpha.Tag = theGrid;
                        // The alpha code picker is enabled only when both the cell and the split
                        // can be edited.
                        alpha.Enabled = !e.Locked && !theGrid.Splits[0].Locked;
                        e.CellMenu = new ToolStripMenuItem[] { alpha };
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the cell buttons of the DateTime and ParName columns. row is the data row at the
        /// binding source's current position.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e)
        {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            DataRow row = ((DataRowView)((BindingSource)((C1.Win.C1TrueDBGrid.BaseGrid.Frame)grid).DataSource).Current).Row;
            switch (e.Column.DataColumn.DataField)
            {
                case "DateTime":
                    // Bring up calendar window
                    using (Calendar frm = new Calendar())
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                // A time of day can be picked only when the LP's Hourly flag reads
                                // as true. A NULL or missing flag leaves the calendar type
                                // unchanged.
                                string strSql = dataFacility.FacilitySql("SELECT Hourly FROM LP WHERE FacDir = '{0}' AND LocName = @locName AND ParName = @parName", FacName, sql);
                                SqlParams sqlParams = new SqlParams(
                                        new ZendeLiaSqlParam("@locName", _LocName, SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@parName", _ParName, SqlDbType.VarChar)
                                );
                                object obj = sql.ReadObject(strSql, sqlParams);
                                if (obj is bool && (bool)obj)
                                {
                                    frm.Type = Calendar.DateType.DateOrDateTime;
                                }
                            }
                        }
                        // An empty cell leaves the calendar at its own starting date. The picked
                        // value is written back only when the dialog returns OK.
                        if (!(e.Column.DataColumn.Value is DBNull))
                        {
                            frm.DateTime = new DateTime(((TypedDateTime)e.Column.DataColumn.Value).Value);
                        }
                        if (FormEx.ShowDialog(frm, grid.FindForm(), null) == DialogResult.OK)
                        {
                            e.Column.DataColumn.Value = new TypedDateTime(frm.DateTime);
                        }
                    }
                    break;
                case "ParName":
                    // Bring up L:P dialog
                    MultiEdit frmEdit = (MultiEdit)grid.FindForm();
                    dataLP theLP = new dataLP(FacName, dataLocation.LocType.All);
                    // The LP picker is preselected with the names from an earlier multi-selection,
                    // if there is one.
                    DataRow[] rows = theLP.GetSelectedItems(frmEdit, frmEdit.dtSelect != null ? frmEdit.dtSelect.AsEnumerable().Select(i => new object[] { i["ParName"].ToString() }).ToArray() : null);
                    // Several picked LPs are kept on the form in dtSelect, trimmed to the three
                    // key columns, and the row's names are blanked. One picked LP is copied into
                    // the row and clears dtSelect. Picking none changes nothing.
                    if (rows.Length > 1)
                    {
                        // Multiple in select.
                        frmEdit.dtSelect = rows[0].Table.Clone();
                        foreach (DataRow r in rows)
                        {
                            frmEdit.dtSelect.ImportRow(r);
                        }
                        frmEdit.dtSelect.RemoveColumnsExcept(new string[] { "FacName", "LocName", "ParName" });
                        row["FacName"] = "";
                        row["LocName"] = "";
                        e.Column.DataColumn.Value = "";
                    }
                    else if (rows.Length == 1)
                    {
                        // Single in select.
                        frmEdit.dtSelect = null;
                        row["FacName"] = rows[0]["FacName"];
                        row["LocName"] = rows[0]["LocName"];
                        e.Column.DataColumn.Value = rows[0]["ParName"];
                    }
                    break;
            }
        }

        /// <summary>
        /// Validates a grid row and saves it when asked. A row being created only gets a blank date
        /// and DataEntry security, so its Result cell is not locked. Otherwise the checks run in a
        /// fixed order: facility, non-blank date, date not before the lock date, DataEntry
        /// security, location, LP, no existing value at the same key, and non-blank result. The
        /// first failure returns with Success false and shows its message only when ShowError is
        /// set.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e)
        {
            // If new row - allow to save to workspace.
            if (e.MakeEmpty)
            {
                e.Row["DateTime"] = TypedDateTime.Blank;
                e.Row["Security"] = LPSecurityType.DataEntry;
                e.Success = true;
                return;
            }
            // Default response.
            e.Success = false;
            // Get variables.
            string facDir = dataFacility.FacilityDir(e.Row["FacName"] as string);
            // Check facility database for facility name.
            dataFacility theFacility = new dataFacility(FacName);
            // facDir comes from the row's FacName, while the lookup objects here and below are
            // created for this instance's FacName.
            if (!theFacility.ItemExists(new object[] { facDir }))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_FacName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // Check database fields.
            TypedDateTime dt = new TypedDateTime(e.Row["DateTime"]);
            if (dt.IsBlank())
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_DateTime), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // check data lock
            if (dataFacility.IsLockedData(e.Row["FacName"] as string, dt.Date))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_DateTime), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            if (!dataLPUser.GetSecurityType(facDir, e.Row["LocName"] as string, e.Row["ParName"] as string).ContainsFlag(LPSecurityType.DataEntry))
            {
                if (e.ShowError)
                {
                    dataUserSecurity.ShowError();
                }
                return;
            }
            // Check Locations table for Location name.
            dataLocation theLocation = new dataLocation(FacName, dataLocation.LocType.All);
            if (!theLocation.ItemExists(facDir, e.Row["LocName"]))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_LocName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // Check L:P table for LP name.
            dataLP theLP = new dataLP(FacName, dataLocation.LocType.All);
            if (!theLP.ItemExists(new object[] { facDir, e.Row["LocName"], e.Row["ParName"] }))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_LPName), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // Check for duplicate of LocName, ParName, DateTime.
            if (ItemExists(facDir, e.Row["LocName"], e.Row["ParName"], DateTimeEx.ToYYYYMMDDHHMM(new DateTime(((TypedDateTime)e.Row["DateTime"]).Value))))
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_AlreadyExists, Text), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // Check Result for value.
            if (new TypedData(e.Row["Result"]).IsBlank())
            {
                if (e.ShowError)
                {
                    ZendeLiaMessageBox.Show(string.Format(Resources.err_InvalidItem, Resources.grd_Default_Result), null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }
            // Record is valid.
            e.Success = true;
            // Saving writes through AddItem and then reloads the row through the current filter.
            // If the filter does not return the new value, for example because its date is outside
            // the shown range, Success is false even though the value is already stored.
            if (e.Save)
            {
                // Update record.
                if (!AddItem(e.Row["FacName"] as string, e.Row))
                {
                    if (e.ShowError)
                    {
                        ErrorHandler.Show(Resources.err_Database);
                    }
                    e.Success = false;
                    return;
                }
                // Refresh row, if not showing all data.
                if (!RefreshDataRow(e.Row["FacName"] as string, e.Row))
                {
                    if (e.ShowError)
                    {
                        ZendeLiaMessageBox.Show(string.Format("Current display prevents showing the new {0}", Text), "Cannot Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    e.Success = false;
                    return;
                }
            }
        }

        public override void PickList_InitGrid()
        {
            dlgPickList.StatusText = "Add new, or modify existing, Data for L:P by selecting single or multiple entries.";
        }

        /// <summary>
        /// Refresh the single DataRow after it has been updated in the database table.
        /// </summary>
        /// <returns>bool success</returns>
        public override bool RefreshDataRow(string strNameOrDirectory, DataRow row)
        {
            // Reloads one row's values through the query the grid uses (SqlSuper when set),
            // narrowed to the row's key. The first read supplies the column types used to turn key
            // values into SQL. The second read is capped at two rows so that exactly one match can
            // be told apart from none or several. Only a single match is patched by dt_Patch and
            // copied into the row; every other outcome returns false.
            string sql = (SqlSuper != null) ? SqlSuper : sqlContent(Argument);
            using (Sql theSql = new Sql())
            {
                if (theSql != null && theSql.ConnectionOpen)
                {
                    DataTable dt = theSql.ReadDataTable(dataFacility.FacilitySql(sql, strNameOrDirectory, theSql), true);
                    // The DateTime key is formatted like the stored timestamps. The other keys
                    // become a comparison through ToSqlString, using the column type from the
                    // first read.
                    for (int i = 0; i < TableKey.Length; i++)
                    {
                        if (TableKey[i].Suffix() == "DateTime")
                        {
                            sql += " AND " + TableKey[i] + " = '" + DateTimeEx.ToYYYYMMDDHHMM(new DateTime(((TypedDateTime)row["DateTime"]).Value)) + "'";
                        }
                        else
                        {
                            sql += " AND " + TableKey[i] + " " + new System.Data.DataColumnChangeEventArgs(null, dt.Columns[TableKey[i].Suffix()], row[TableKey[i].Suffix()]).ToSqlString("=");
                        }
                    }
                    dt = theSql.ReadDataTable(dataFacility.FacilitySql(sql.SqlSelectTop(2), strNameOrDirectory, theSql));
                    if (dt.Rows.Count == 1)
                    {
                        dt_Patch(dt, Argument);
                        row.ItemArray = dt.Rows[0].ItemArray;
                        return true;
                    }
                }
            }
            return false;
        }

        /* ***********************
         * Grid specific methods *
         * ***********************
         */

        private void RightClick_GoTo(object sender, EventArgs e) {
            // Opens the location or LP editor named by the menu item's Name, and reloads the grid
            // when the editor reports a change. The Tag arrays are built in
            // grid_FetchCellProperties.
            if (sender is ToolStripMenuItem
                    && ((ToolStripMenuItem)sender).Tag is object[])
            {
                C1TrueDBGrid theGrid = (C1TrueDBGrid)(((object[])((ToolStripMenuItem)sender).Tag)[0]);
                string tag = ((ToolStripMenuItem)sender).Name;
                switch (tag)
                {
                    case "LocName":
                        dataLocation theLoc = new dataLocation((string)((object[])((ToolStripMenuItem)sender).Tag)[1], dataLocation.LocType.All);
                        if (theLoc.GoToEdit((string)((object[])((ToolStripMenuItem)sender).Tag)[1], ((object[])((ToolStripMenuItem)sender).Tag)[2]))
                        {
                            if (theGrid is ZendeLiaGrid)
                            {
                                ((ZendeLiaGrid)theGrid).RefreshContent(theGrid, new EventArgs());
                            }
                        }
                        break;
                    case "LP":
                        dataLP theLP = new dataLP((string)((object[])((ToolStripMenuItem)sender).Tag)[1], dataLocation.LocType.All);
                        // The facility name from Tag[1] is passed both as the name and as the
                        // second argument.
                        if (theLP.GoToEdit((string)((object[])((ToolStripMenuItem)sender).Tag)[1], ((object[])((ToolStripMenuItem)sender).Tag)[1],
                                (string)((object[])((ToolStripMenuItem)sender).Tag)[2], (string)((object[])((ToolStripMenuItem)sender).Tag)[3]))
                        {
                            if (theGrid is ZendeLiaGrid)
                            {
                                ((ZendeLiaGrid)theGrid).RefreshContent(theGrid, new EventArgs());
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the chosen AlphaName into the grid's current cell; cancelling the picker changes
        /// nothing.
        /// </summary>
        private void RightClick_Alpha(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is C1TrueDBGrid)
            {
                C1TrueDBGrid theGrid = (C1TrueDBGrid)((ToolStripMenuItem)sender).Tag;
                dataAlphaCode theAlpha = new dataAlphaCode(FacName);
                DataRow aRow = theAlpha.GetSelectedItem();
                if (aRow != null)
                {
                    theGrid[C1TrueDBGridEx.DSRow(theGrid), C1TrueDBGridEx.DSCol(theGrid)] = aRow["AlphaName"];
                }
            }
        }

        /// <summary>
        /// One-way switch: after the first click, the button stays disabled and _Unprotected stays
        /// true. Calling grid_SelectionEdit as if the navigator's edit item were clicked recomputes
        /// the edit and delete buttons right away.
        /// </summary>
        private void btnUnprotect_Click(object sender, EventArgs e)
        {
            // visual and functional disable of protect toggle
            if (!_Unprotected)
            {
                _Unprotected = true;
                ((ToolStripButton)sender).Enabled = false;

                grid_SelectionEdit(grid.AttachedNavigator.EditItem, new SelectionEditEventArgs(MultiEdit.Mode.editMode, false));
                ZendeLiaMessageBox.Show(Resources.pkl_LP_Unprotect);
            }
        }

        /// <summary>
        /// Rebuilds the filter and reloads the grid. Checked shows every value of the pair, newest
        /// first. Unchecked restores a named range through SetRangedSQL; with Unknown, a missing
        /// start or end date falls back to Review, and two set dates give a custom span. Both
        /// branches refresh the status text after setting AdditionalText.
        /// </summary>
        private void chkbxAllData_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" +
                        StringEx.SqlSafe(_ParName) + "'";
                _strSqlOrderBy = " ORDER BY \"~DateTime\" DESC";
                AdditionalText = string.Format("Location: {0}\nParameter: {1}\nRange: All Data", _LocName, _ParName);
                dlgPickList.zendeLiaToolStrip1.ZendeLia_StatusText = PickListText;
            }
            else
            {
                if (_range != Range.Unknown)
                {
                    // SetRangedSQL sets _strSqlOrderBy only for Review and Custom, so for other
                    // ranges the newest-first order set while the box was checked remains.
                    SetRangedSQL();
                    AdditionalText = string.Format("Location: {0}\nParameter: {1}", _LocName, _ParName);
                }
                else
                {
                    if (_startDate == default(DateTime) || _endDate == default(DateTime))
                    {
                        _range = Range.Review;
                        SetRangedSQL();
                        AdditionalText = string.Format("Location: {0}\nParameter: {1}", _LocName, _ParName);
                    }
                    else
                    {
                        // Unlike the Custom constructor, this span excludes the end date itself:
                        // the upper bound is _endDate, not _endDate plus one day.
                        _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" +
                                StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(_startDate) +
                                "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(_endDate) + "'";
                        _strSqlOrderBy = " ORDER BY \"~DateTime\" DESC";
                        AdditionalText = string.Format("Location: {0}\nParameter: {1}\nRange: {2} - {3}", _LocName, _ParName, _startDate.ToString(userVars.dateFormat), _endDate.ToString(userVars.dateFormat));
                    }
                }
                dlgPickList.zendeLiaToolStrip1.ZendeLia_StatusText = PickListText;
            }
            grid.RefreshBegin();
        }

        /// <summary>
        /// Prefills the first row of a MultiEdit form's table with this instance's location and
        /// parameter, so that table must already hold at least one row.
        /// </summary>
        void frm_OnMultiEditInit(object sender, EventArgs e)
        {
            MultiEdit frm = (MultiEdit)sender;
            frm.tbl.Rows[0]["LocName"] = _LocName;
            frm.tbl.Rows[0]["ParName"] = _ParName;
        }
        /// <summary>
        /// Builds _strSql for the current _range from _LocName, _ParName and _startDate. The
        /// timestamp bounds compare formatted text, so before and after follow text order. Unknown
        /// has no case and leaves _strSql as it was.
        /// </summary>
        private void SetRangedSQL()
        {
            switch (_range)
            {
                case Range.Exact:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" = '" + DateTimeEx.ToYYYYMMDDHHMM(_startDate) + "'";
                    break;
                // Daily matches only the single value stored at the day's non-hourly timestamp.
                case Range.Daily:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" = '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.ToDateTimeNonHourly(_startDate)) + "'";
                    break;
                // Hourly uses a strict greater-than on the day's non-hourly timestamp, so it lists
                // the day's other values but not the daily one. AllDay below uses >= and includes
                // it.
                case Range.Hourly:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" > '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.ToDateTimeNonHourly(_startDate)) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.ToDateTimeNonHourly(_startDate).AddDays(1)) + "'";
                    break;
                case Range.AllDay:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.ToDateTimeNonHourly(_startDate)) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.ToDateTimeNonHourly(_startDate).AddDays(1)) + "'";
                    break;
                // MonthDaily keeps the month's rows whose timestamp text ends in 0000, MonthHourly
                // keeps the rest, and AllMonth keeps both. If FirstOfMonth gives March 1, the span
                // runs up to but not including April 1.
                case Range.MonthDaily:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(_startDate)) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(_startDate).AddMonths(1)) + "' AND RIGHT(\"~DateTime\",4) = '0000'";
                    break;
                case Range.MonthHourly:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(_startDate)) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(_startDate).AddMonths(1)) + "' AND RIGHT(\"~DateTime\",4) <> '0000'";
                    break;
                case Range.AllMonth:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(_startDate)) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.FirstOfMonth(_startDate).AddMonths(1)) + "'";
                    break;
                // Review and Custom also set newest-first order; the other cases leave
                // _strSqlOrderBy unchanged.
                case Range.Review:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "'";
                    _strSqlOrderBy = " ORDER BY \"~DateTime\" DESC";
                    break;
                case Range.Custom:
                    _strSql = _strSqlSelect + " AND LocName = '" + StringEx.SqlSafe(_LocName) + "' AND ParName = '" + StringEx.SqlSafe(_ParName) + "' AND \"~DateTime\" >= '" + DateTimeEx.ToYYYYMMDDHHMM(_startDate) + "' AND \"~DateTime\" < '" + DateTimeEx.ToYYYYMMDDHHMM(_endDate.AddDays(1)) + "'";
                    _strSqlOrderBy = " ORDER BY \"~DateTime\" DESC";
                    break;
            }
        }

        /// <summary>
        /// Adds an item to the current database table.
        /// </summary>
        /// <param name="strNameOrDirectory">The str name or directory.</param>
        /// <param name="Row">The row.</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns>
        public override bool AddItem(string strNameOrDirectory, DataRow Row, object o, string oName)
        {
            // Goes through the audited UpdateItem, which updates the stored value instead of
            // inserting when one already exists at the key.
            return UpdateItem(strNameOrDirectory, Row["LocName"] as string, Row["ParName"] as string, new DateTime(((TypedDateTime)Row["DateTime"]).Value), (TypedData)Row["Result"]);
        }

        /// <summary>
        /// Opens its own connection and returns false without writing when the connection cannot be
        /// opened.
        /// </summary>
        public static bool UpdateItems(DataTable dt)
        {
            bool ret = true;
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    ret = UpdateItems(dt, sql);
                }
                else
                {
                    return false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes rows in table order and stops at the first failure; rows already written stay in
        /// place. An empty table returns true. The facility comes from FacName when that column
        /// exists, otherwise from FacDir.
        /// </summary>
        public static bool UpdateItems(DataTable dt, Sql sql)
        {
            bool ret = true;
            bool hasFn = dt.Columns.Contains("FacName");
            foreach (DataRow row in dt.Rows)
            {
                ret = UpdateItem(hasFn ? (string)row["FacName"] : (string)row["FacDir"], (string)row["LocName"], (string)row["ParName"], new DateTime(((TypedDateTime)row["DateTime"]).Value), (TypedData)row["Result"], sql);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Audited write on a new connection.
        /// </summary>
        public static bool UpdateItem(string strNameOrDirectory, string strLocName, string strParName, DateTime Date, TypedData Data)
        {
            return UpdateItem(strNameOrDirectory, strLocName, strParName, Date, Data, true);
        }

        /// <summary>
        /// Returns false when no connection can be opened.
        /// </summary>
        public static bool UpdateItem(string strNameOrDirectory, string strLocName, string strParName, DateTime Date, TypedData Data, bool AllowWriteAudit)
        {
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    return UpdateItem(strNameOrDirectory, strLocName, strParName, Date, Data, sql, AllowWriteAudit);
                }
            }
            return false;
        }

        /// <summary>
        /// Audited write on the caller's connection.
        /// </summary>
        public static bool UpdateItem(string strNameOrDirectory, string strLocName, string strParName, DateTime Date, TypedData Data, Sql sql)
        {
            return UpdateItem(strNameOrDirectory, strLocName, strParName, Date, Data, sql, true);
        }

        /// <summary>
        /// Writes one value: a blank Data deletes the stored value, and any other value is inserted
        /// or updated. The old value is read first so the audit entry can hold both old and new. An
        /// audit entry is written only when AllowWriteAudit is set and a statement ran and
        /// succeeded, so the no-op cases leave no audit trace.
        /// </summary>
        public static bool UpdateItem(string strNameOrDirectory, string strLocName, string strParName, DateTime Date, TypedData Data, Sql sql, bool AllowWriteAudit)
        {
            bool bRtnVal = false;
            string action = null;
            dataFacility.FacilityName(strNameOrDirectory, sql);
            string facDir = dataFacility.FacilityDir(strNameOrDirectory, sql);
            // data lock check
            TypedDate dataLock = new TypedDate(sql.ReadString("SELECT DataLock FROM \"" + facDir + "_Option\""));
            TypedDate theDate = new TypedDate(Date);
            // Dates before the facility's lock date from its Option table are not written, yet
            // still return true.
            if (theDate < dataLock)
            {
                return true;
            }
            // get outdated data for audit
            string strSql = dataFacility.FacilitySql("SELECT Value, CAST(Type AS INTEGER) AS Type FROM \"{0}Data\" WHERE LocName = @loc AND ParName = @par AND DateTime = @date", facDir, sql);
            SqlParams sqlParams = new SqlParams(
                    new ZendeLiaSqlParam("@loc", strLocName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@par", strParName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@date", DateTimeEx.ToYYYYMMDDHHMM(Date), SqlDbType.VarChar)
            );
            DataTable dtSql = sql.ReadDataTable(strSql, sqlParams);
            // When no row exists, the old value recorded for the audit is blank.
            TypedData oldData = dtSql.Rows.Count > 0 ? new TypedData(dtSql.Rows[0]["Value"], dtSql.Rows[0]["Type"]) : TypedData.Blank;
            // Write the data to the table, and add to history.
            if (Data.IsBlank())
            {
                if (dtSql.Rows.Count > 0)
                {
                    // run delete query
                    action = "Data Delete";
                    strSql = dataFacility.FacilitySql("DELETE FROM \"{0}Data\" WHERE LocName = @loc AND ParName = @par AND DateTime = @date", facDir, sql);
                    bRtnVal = sql.Execute(strSql, sqlParams);
                }
                else
                {
                    // Deleting a value that does not exist counts as success.
                    bRtnVal = true;
                }
            }
            else
            {
                if (dtSql.Rows.Count > 0)
                {
                    // check for SQL bug
                    bool dataIsSame = Data == oldData;
                    // When the typed values differ but share a type and match as text, the stored
                    // float is compared directly in the database; a match means no update is
                    // needed.
                    if (!dataIsSame && Data.Type == oldData.Type)
                    {
                        if (Data.Value.ToString().Equals(oldData.ToString()))
                        {
                            strSql = dataFacility.FacilitySql("SELECT 1 FROM \"{0}Data\" WHERE LocName = @loc AND ParName = @par AND DateTime = @date AND Value = @value", facDir, sql);
                            sqlParams.Add("@value", Data.Value, SqlDbType.Float);
                            dataIsSame = sql.ReadObject(strSql, sqlParams) != null;
                        }
                    }
                    if (!dataIsSame)
                    {
                        // run update query
                        action = "Data Update";
                        strSql = dataFacility.FacilitySql("UPDATE \"{0}Data\" SET Type = @type, Value = @value WHERE LocName = @loc AND ParName = @par AND DateTime = @date", facDir, sql);
                        sqlParams.Add("@type", (int)Data.Type, SqlDbType.Int);
                        // @value may already be present from the comparison query above.
                        if (!sqlParams.Contains("@value"))
                        {
                            sqlParams.Add("@value", Data.Value, SqlDbType.Float);
                        }
                        bRtnVal = sql.Execute(strSql, sqlParams);
                    }
                    else
                    {
                        bRtnVal = true;
                    }
                }
                else
                {
                    // run the insert query
                    action = "Data Insert";
                    // Insert for a key that has no value yet.
                    strSql = dataFacility.FacilitySql("INSERT INTO \"{0}Data\" (Type, LocName, ParName, DateTime, Value) VALUES (@type, @loc, @par, @date, @value)", facDir, sql);
                    sqlParams.Add("@type", (int)Data.Type, SqlDbType.Int);
                    sqlParams.Add("@value", Data.Value, SqlDbType.Float);
                    bRtnVal = sql.Execute(strSql, sqlParams);
                }
            }
            if (AllowWriteAudit && bRtnVal && !string.IsNullOrEmpty(action))
            {
                // audit trail
                dataAudit.WriteAudit(action, "Data Access", null, facDir, DateTimeEx.ToYYYYMMDDHHMM(Date), strLocName, strParName, Data.ToStringFull(), oldData.ToStringFull(), sql);
            }
            return bRtnVal;
        }

        /// <summary>
        /// Blanks values through the audited UpdateItem on one connection. Exact removes the value
        /// at Date. Daily, Hourly and AllDay fetch the rows that a temporary dataData with the same
        /// range would show and blank each one, stopping at the first failure; no rows counts as
        /// success. Any other range throws NotImplementedException, and a connection that cannot be
        /// opened returns false.
        /// </summary>
        public static bool DeleteItem(string strNameOrDirectory, string strLocName, string strParName, DateTime Date, Range DataRange)
        {
            bool bRtnVal = false;

            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    switch (DataRange)
                    {
                        case Range.Exact:
                            bRtnVal = dataData.UpdateItem(strNameOrDirectory, strLocName, strParName, Date, TypedData.Blank, sql);
                            break;

                        case Range.Daily:
                        case Range.Hourly:
                        case Range.AllDay:
                            bRtnVal = true;
                            foreach (DataRow row in new dataData(dataFacility.FacilityName(strNameOrDirectory, sql), strLocName, strParName, Date, DataRange).FetchRawData().Rows)
                            {
                                // Each raw row's ~DateTime text is parsed back into a DateTime to
                                // form the key.
                                bRtnVal = dataData.UpdateItem(strNameOrDirectory, strLocName, strParName, StringEx.ToDateTime((string)row["~DateTime"]), TypedData.Blank, sql);
                                if (!bRtnVal)
                                {
                                    break;
                                }
                            }
                            break;

                        default:
                            throw new NotImplementedException("Unsupported data range");
                    }
                }
            }
            return bRtnVal;
        }

        /// <summary>
        /// Reads one stored value at the exact key, on the caller's connection or, when sql is
        /// null, on a new connection. Any result other than exactly one row gives Blank. An
        /// exception is logged, shown to the user, and also gives Blank.
        /// </summary>
        public static TypedData GetSingleValue(string strNameOrDirectory, string strLocName, string strParName, DateTime Date, Sql sql)
        {
            TypedData data = TypedData.Blank;
            try
            {
                Sql theSql = sql;
                if (theSql == null)
                {
                    theSql = new Sql();
                }
                if (theSql != null && theSql.ConnectionOpen)
                {
                    string str = dataFacility.FacilitySql("SELECT Type, Value FROM {0}Data WHERE LocName = @locName AND ParName = @parName AND DateTime = @dateTime", strNameOrDirectory, theSql);
                    SqlParams sqlParams = new SqlParams(
                            new ZendeLiaSqlParam("@locName", strLocName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@parName", strParName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@dateTime", DateTimeEx.ToYYYYMMDDHHMM(Date), SqlDbType.VarChar)
                    );
                    DataTable dt = theSql.ReadDataTable(str, sqlParams);
                    if (dt.Rows.Count == 1)
                        data = new TypedData(dt.Rows[0]["Value"], dt.Rows[0]["Type"]);
                }
                // Only a connection created here is disposed; a connection passed in by the caller
                // stays open.
                if (sql == null && theSql != null)
                {
                    theSql.Dispose();
                }
            }
            catch (Exception e)
            {
                ErrorHandler.WriteError(string.Format("Error in dataData::GetSingleValue():  {0}", e.Message));
                ErrorHandler.Show("Error retrieving data value from the database.", "Database Error", e);
            }

            return data;
        }

    }
}
