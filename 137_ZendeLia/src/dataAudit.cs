/*
 * Reads and writes an audit table. The instance side fills a pick-list grid with audit rows for a
 * month range picked on a range bar, then turns the text date columns into typed ones. The static
 * WriteAudit overloads insert one row per event, but only when IsActive says auditing is on.
 * IsActive reads a flag cached in dataAuditEx for one server/database pair. Enabling auditing sets
 * the Options flag, clears that cache and seeds the table with rows copied from each facility's
 * data. RebuildFacilityDataFromAuditing replays those 'Data Access' rows back into facility data.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Grid and pick-list source for audit rows, plus static helpers for writing, licensing and
    /// enabling the audit trail.
    /// </summary>
    public class dataAudit : dataBaseClass
    {
        public const string Name = "Audit";
        /// <summary>
        /// Lower bound of the listed range, inclusive. It starts at the first of the current month;
        /// System.DateTime.MinValue means no lower bound.
        /// </summary>
        public DateTime DateTime = DateTimeEx.FirstOfMonth(System.DateTime.Now);
        /// <summary>
        /// Upper bound, exclusive. Left unset it equals System.DateTime.MinValue, which sqlContent
        /// treats as no upper bound.
        /// </summary>
        public DateTime PriorTo;

        public override string BaseName { get { return Name; } }
        public override string TableName { get { return Name; } }
        public override string[] TableKey { get { return new string[] { "ID" }; } }
        /// <summary>
        /// Packs the two bounds in the order sqlContent reads them: index 0 is the lower bound,
        /// index 1 the upper.
        /// </summary>
        public override object Argument { get { return new DateTime[] { DateTime, PriorTo }; } }
        /// <summary>
        /// Gives null when there is no extra text; otherwise the text is put on a new line.
        /// </summary>
        public override string PickListText { get { return (string.IsNullOrEmpty(AdditionalText)) ? null : ("\n" + AdditionalText); } }

        /// <summary>
        /// Backed by a plain field, so facility changes are refused until a caller sets it to true.
        /// </summary>
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }
        private bool _allowFacChange;

        public dataAudit(string strFacName)
        { FacName = strFacName; }

        /// <summary>
        /// An empty ID falls back to "Audit" as the grid's identifier. The grid's identifier and
        /// caption are set before InitGrid runs.
        /// </summary>
        public dataAudit(string strFacName, ZendeLiaGrid theGrid, string ID)
        {
            FacName = strFacName;
            this.grid = theGrid;
            this.grid.ZendeLia_ID = (string.IsNullOrEmpty(ID)) ? Name : ID;
            this.grid.Text = Text;
            InitGrid();
        }

        public override string sqlContent(object o)
        {
            // Rows show only when bit 1 of the current user's AuditTrail value is set; otherwise
            // the query returns nothing. Both date columns are aliased with a leading '~' so
            // dt_Patch can rebuild them under their plain names as typed columns.
            string sql = "SELECT ID, DateTime AS '~DateTime', FacilityID, UserName, AppName, Workstation, Action, Description, Reason, Data_DateTime AS '~Data_DateTime', Data_LocName, Data_ParName, Data_Value, Data_PreviousValue FROM Audit WHERE DateTime IS NOT NULL AND (SELECT AuditTrail FROM \"User\" WHERE UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "') & 1 = 1";

            // Any argument other than a two-element DateTime array leaves the query without date
            // bounds.
            if (o is DateTime[] && ((DateTime[])o).Length == 2)
            {
                DateTime dt;

                dt = ((DateTime[])o)[0];
                // A MinValue bound is skipped. For example, 1 March and 1 April give every row in
                // March: ">=" keeps 1 March 00:00:00 and "<" drops 1 April. Dates use the
                // invariant culture so the literal does not depend on the machine's locale.
                if (dt != System.DateTime.MinValue)
                    sql += " AND DateTime >= '" + ((DateTime[])o)[0].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";

                dt = ((DateTime[])o)[1];
                if (dt != System.DateTime.MinValue)
                    sql += " AND DateTime < '" + ((DateTime[])o)[1].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
            }

            // Newest rows come first, so the row cap below drops the oldest ones.
            sql += " ORDER BY DateTime DESC";

            return StringEx.SqlSelectTop(sql, 100000);
        }

        /// <summary>
        /// Replaces the two '~' text date columns from sqlContent with TypedDateTime columns named
        /// DateTime and Data_DateTime.
        /// </summary>
        public override void dt_Patch(DataTable dt, object o)
        {
            DataRow dr;

            // A table with no columns is left as it is; the removals below would fail on it.
            if (dt.Columns.Count > 0)
            {
                dt.Columns.Add("DateTime", typeof(TypedDateTime));
                dt.Columns.Add("Data_DateTime", typeof(TypedDateTime));

                // Each row's text dates are copied into the new typed columns before the text
                // columns are removed.
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    dr = dt.Rows[r];
                    try
                    {
                        // One millisecond is added to the parsed audit time. A null or unparsable
                        // value throws, and the catch below swallows it.
                        dr["DateTime"] = new TypedDateTime(System.DateTime.Parse(dr["~DateTime"] as string).AddMilliseconds(1));    // allow for rounding errors during SQL -> Grid conversion
                        dr["Data_DateTime"] = new TypedDateTime(dr["~Data_DateTime"]);
                    }
                    catch { }
                }

                // The '~' columns are removed only after every row has been copied.
                dt.Columns.Remove("~DateTime");
                dt.Columns.Remove("~Data_DateTime");
            }
        }

        #region Audit Trail Interface
        /// <summary>
        /// Every overload funnels into the eleven-argument version below. Missing values are passed
        /// as null, and ForceAudit defaults to false.
        /// </summary>
        public static bool WriteAudit(string strAction, string strDescription)
        { return WriteAudit(strAction, strDescription, null, null, null, null, null, null, null, null, false); }

        public static bool WriteAudit(string strAction, string strDescription, string strReason)
        { return WriteAudit(strAction, strDescription, strReason, null, null, null, null, null, null, null, false); }

        /// <summary>
        /// The last two data values are optional, so location and parameter can be logged without a
        /// value.
        /// </summary>
        public static bool WriteAudit(string strAction, string strDescription, string strReason, string strData_Facility, string strData_DateTime, string strData_LocName, string strData_ParName, string strData_Value = null, string strData_PreviousValue = null)
        { return WriteAudit(strAction, strDescription, strReason, strData_Facility, strData_DateTime, strData_LocName, strData_ParName, strData_Value, strData_PreviousValue, null, false); }

        /// <summary>
        /// Passing an Sql object writes through that connection instead of a fresh default one.
        /// </summary>
        public static bool WriteAudit(string strAction, string strDescription, string strReason, Sql sql)
        { return WriteAudit(strAction, strDescription, strReason, null, null, null, null, null, null, sql, false); }

        public static bool WriteAudit(string strAction, string strDescription, string strReason, Sql sql, bool ForceAudit)
        { return WriteAudit(strAction, strDescription, strReason, null, null, null, null, null, null, sql, ForceAudit); }

        public static bool WriteAudit(string strAction, string strDescription, string strReason, string strData_Facility, Sql sql)
        { return WriteAudit(strAction, strDescription, strReason, strData_Facility, null, null, null, null, null, sql, false); }

        public static bool WriteAudit(string strAction, string strDescription, string strReason, string strData_Facility, Sql sql, bool ForceAudit)
        { return WriteAudit(strAction, strDescription, strReason, strData_Facility, null, null, null, null, null, sql, ForceAudit); }

        public static bool WriteAudit(string strAction, string strDescription, string strReason, string strData_Facility, string strData_DateTime, string strData_LocName, string strData_ParName, string strData_Value, string strData_PreviousValue, Sql sql)
        { return WriteAudit(strAction, strDescription, strReason, strData_Facility, strData_DateTime, strData_LocName, strData_ParName, strData_Value, strData_PreviousValue, sql, false); }

        /// <summary>
        /// Inserts one audit row and returns the result of the insert. When auditing is inactive
        /// and not forced, it returns true without writing anything.
        /// </summary>
        public static bool WriteAudit(string strAction, string strDescription, string strReason, string strData_Facility, string strData_DateTime, string strData_LocName, string strData_ParName, string strData_Value, string strData_PreviousValue, Sql sql, bool ForceAudit)
        {
            string strDateTime, strFacID;
            Sql sqlDefault;
            SqlParams pg;

            if (!ForceAudit)
            {
                // The conditional operator binds looser than &&, so the test is (sql != null &&
                // the connection differs from userVars). In that case the given server and
                // database are checked; otherwise the default IsActive is used.
                if (sql != null && (string.IsNullOrEmpty(userVars.serverName) || !userVars.serverName.Equals(sql.ServerName) || string.IsNullOrEmpty(userVars.dbName) || !userVars.dbName.Equals(sql.DatabaseName)) ? !IsActive(sql.ServerName, sql.DatabaseName) : !IsActive())
                    return true;
            }

            // A fresh default connection is made only when the caller gave none. The finally block
            // disposes only that one, so a caller's Sql stays open.
            sqlDefault = sql ?? new Sql();
            try
            {
                // Second precision in the invariant "yyyy/MM/dd HH:mm:ss" format, the same layout
                // sqlContent uses for its bounds.
                strDateTime = System.DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                strFacID = "";
                if (!string.IsNullOrEmpty(strData_Facility))
                {
                    // A three-character value is taken as the facility ID itself. Anything else is
                    // looked up as a facility name or directory through FacilityDir.
                    strFacID = (strData_Facility.Length == 3) ? strData_Facility : dataFacility.FacilityDir(strData_Facility, sqlDefault);
                }
                // A value longer than five characters loses its first five. With the trim below, a
                // nine-character directory keeps characters six to eight.
                if (!string.IsNullOrEmpty(strFacID) && strFacID.Length > 5)
                    strFacID = strFacID.Substring(5);

                // ensure no more than 3 characters
                if (!string.IsNullOrEmpty(strFacID) && strFacID.Length > 3)
                    strFacID = strFacID.Substring(0, 3);

                // Null or empty inputs become "", so every parameter below carries a non-null
                // value.
                if (string.IsNullOrEmpty(strAction)) strAction = "";
                if (string.IsNullOrEmpty(strDescription)) strDescription = "";
                if (string.IsNullOrEmpty(strReason)) strReason = "";
                if (string.IsNullOrEmpty(strData_DateTime)) strData_DateTime = "";
                if (string.IsNullOrEmpty(strData_LocName)) strData_LocName = "";
                if (string.IsNullOrEmpty(strData_ParName)) strData_ParName = "";
                if (string.IsNullOrEmpty(strData_Value)) strData_Value = "";
                if (string.IsNullOrEmpty(strData_PreviousValue)) strData_PreviousValue = "";

                // User and workstation come from ZendeLiaLicense, and @app is the running
                // executable's file name without its path.
                pg = new SqlParams(new ZendeLiaSqlParam[] {
                    new ZendeLiaSqlParam("@date", strDateTime),
                    new ZendeLiaSqlParam("@facID", strFacID),
                    new ZendeLiaSqlParam("@user", ZendeLiaLicense.UserName),
                    new ZendeLiaSqlParam("@app", new FileInfo(Application.ExecutablePath).Name),
                    new ZendeLiaSqlParam("@workstation", ZendeLiaLicense.MachineName),
                    new ZendeLiaSqlParam("@action", strAction),
                    new ZendeLiaSqlParam("@description", strDescription),
                    new ZendeLiaSqlParam("@reason", strReason),
                    new ZendeLiaSqlParam("@dataDate", strData_DateTime),
                    new ZendeLiaSqlParam("@dataLoc", strData_LocName),
                    new ZendeLiaSqlParam("@dataPar", strData_ParName),
                    new ZendeLiaSqlParam("@dataValue", strData_Value),
                    new ZendeLiaSqlParam("@dataPrev", strData_PreviousValue) });

                return sqlDefault.Execute(
                    "INSERT INTO Audit (DateTime, FacilityID, UserName, AppName, Workstation, Action, Description, Reason, Data_DateTime, Data_LocName, Data_ParName, Data_Value, Data_PreviousValue) " +
                    "VALUES (@date, @facID, @user, @app, @workstation, @action, @description, @reason, @dataDate, @dataLoc, @dataPar, @dataValue, @dataPrev)", pg);
            }
            finally
            {
                if (sql == null && sqlDefault != null)
                    sqlDefault.Dispose();
            }
        }
        #endregion

        #region PickList Interface
        /// <summary>
        /// After the base setup, sets the status text and a help keyword of "&lt;type
        /// name&gt;.htm". It also attaches the Shown handler that adds the range bar and turns off
        /// row editing. When the grid has no form yet, all of these are skipped.
        /// </summary>
        public override void PickList_InitGrid()
        {
            base.PickList_InitGrid();
            dlgPickList.StatusText = @"Review Audit Trail records by selecting the desired date range.";

            // Some events still need to be intercepted for this window, however.
            frmPickList f = (frmPickList)grid.FindForm();
            if (f != null)
            {
                f.help.SetHelpKeyword(grid, GetType().Name + @".htm");
                f.Shown += new EventHandler(p_Shown);
                f.c1TrueDBGrid1.ZendeLia_AllowEditRows = false;
            }
        }

        /// <summary>
        /// Adds the month range bar to the pick-list toolbar once the form is first shown.
        /// </summary>
        private void p_Shown(object sender, EventArgs e)
        {
            frmPickList f;
            ZendeLiaRangeBar rb;

            f = (frmPickList)sender;
            if (f != null)
            {
                f.zendeLiaToolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                f.zendeLiaToolStrip1.AutoSize = true;

                // The ticks run 0 to 13. Tick 0 ("<<") means no start and tick 13 (">>") means no
                // end. Ticks 1 to 12 are labelled with the twelve months ending in the current
                // month: tick i shows the month i-12 months from now, so tick 12 is this month.
                rb = new ZendeLiaRangeBar { Name = "preFilter", Width = 300 };
                rb.TickFrequency = 1;
                rb.Minimum = 0;
                rb.Maximum = 13;
                rb.Value2 = 13;
                // A start of 12 and an end of 13 select this month onward, which matches the
                // defaults of DateTime and PriorTo.
                rb.Value1 = 12;
                rb.Font = new System.Drawing.Font(rb.Font.FontFamily, (float)(rb.Font.Size * 0.8));
                rb.TickLabels.Add(0, "<<");
                for (int i = 1; i < 13; i++)
                    rb.TickLabels.Add(i, System.DateTime.Now.AddMonths(i - 12).ToString("MMM"));
                rb.TickLabels.Add(13, ">>");
                // With AutoSize off, the height is raised by the label height so the month labels
                // are not clipped.
                rb.AutoSize = false;
                rb.Height += rb.TickLabelHeight;

                rb.ValueChanged += new EventHandler(b_ValueChanged);
                f.zendeLiaToolStrip1.Items.Add(new ToolStripControlHost(rb) { Alignment = ToolStripItemAlignment.Right });
            }
        }

        /// <summary>
        /// Turns the range bar's positions into DateTime and PriorTo and reloads the grid. Only
        /// Delayed value-change events do this; other ones are ignored.
        /// </summary>
        private void b_ValueChanged(object sender, EventArgs e)
        {
            ZendeLiaRangeBar b;

            b = (ZendeLiaRangeBar)sender;
            if (e is ValueChangedEventArgs && ((ValueChangedEventArgs)e).Type == ZendeLiaRangeBar.ItemType.Delayed)
            {
                int i, j;

                i = ((ValueChangedEventArgs)e).Value1;
                j = ((ValueChangedEventArgs)e).Value2;

                // Tick 0 removes the lower bound. Any other tick i starts at the first of the
                // month i-12 months from now, the month shown on that tick.
                if (i == 0)
                    DateTime = System.DateTime.MinValue;
                else
                    DateTime = DateTimeEx.FirstOfMonth(System.DateTime.Now).AddMonths(i - 12);

                // Tick 13 removes the upper bound. Any other tick j ends before the first of its
                // month, so that month is excluded. For example, ticks 10 and 12 list the two full
                // months before the current one.
                if (j == 13)
                    PriorTo = System.DateTime.MinValue;
                else
                    PriorTo = DateTimeEx.FirstOfMonth(System.DateTime.Now).AddMonths(j - 12);

                grid.RefreshContent(sender, e);
            }
        }
        #endregion

        #region Function: IsActive
        /// <summary>
        /// Served from the dataAuditEx cache for the default connection, so repeated calls do not
        /// query each time.
        /// </summary>
        public static bool IsActive()
        { return dataAuditEx.CacheIsActive(); }

        public static bool IsActive(string ServerName, string DatabaseName)
        { return dataAuditEx.CacheIsActive(ServerName, DatabaseName); }

        /// <summary>
        /// Opens the named database, then its license database, whose name comes from
        /// dbLicenseNameFromDbName. It validates the KeyCode read there. Missing names or a
        /// connection that fails to open give false.
        /// </summary>
        public static bool IsLicensed(string ServerName, string DatabaseName)
        {
            Sql sql, sqlLicense;

            if (string.IsNullOrEmpty(ServerName) || string.IsNullOrEmpty(DatabaseName))
                return false;

            using (sql = new Sql(ServerName, DatabaseName, true))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    using (sqlLicense = new Sql(ServerName, sql.dbLicenseNameFromDbName, true))
                    {
                        if (sql != null && sql.ConnectionOpen)
                            return IsLicensed(sqlLicense.ReadString("SELECT KeyCode FROM License"));
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The key must be acceptable for the running package type and major release and must carry
        /// Feature4.
        /// </summary>
        public static bool IsLicensed(string KeyCode)
        {
            ZendeLiaLicense.KeyCodeMembers k = ZendeLiaLicense.KeyCodeValidate(KeyCode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
            return (k.IsAcceptable && k.Feature4) ? true : false;
        }
        #endregion

        #region Function: EnableAuditing
        /// <summary>
        /// Replays the audited 'Data Access' values for FacName into the facility's data in audit
        /// order. It returns false if the Auditing option is off, the facility is not found, there
        /// are no rows, or any update fails. Without a FacName it throws before any prompt.
        /// </summary>
        public bool RebuildFacilityDataFromAuditing(string serverName, string dbName, bool prompt)
        {
            bool success = false;

            if (string.IsNullOrEmpty(FacName))
                throw new NullReferenceException();

            if (!prompt || ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.dataAudit_Rebuild, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bool exists;
                Sql sql;

                Cursor.Current = Cursors.WaitCursor;
                using (sql = new Sql(serverName, dbName, false))
                {
                    exists = false;
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Rebuilding only goes ahead when the Auditing option reads true on this
                        // database.
                        exists = sql.ReadBoolean("SELECT Value FROM Options WHERE OptionName = 'Auditing'");
                    }

                    if (exists)
                    {
                        string strFacDir, strFacID;
                        DataTable dt;

                        strFacDir = dataFacility.FacilityDir(FacName, sql);
                        if (!string.IsNullOrEmpty(strFacDir))
                        {
                            // The facility ID is the directory without its first five characters,
                            // the same rule WriteAudit applies.
                            strFacID = strFacDir.Substring(5);

                            // Rows are ordered by audit time and then ID, so later changes to the
                            // same item are applied last and win.
                            dt = sql.ReadDataTable("SELECT Data_DateTime,Data_LocName,Data_ParName,Data_Value,Data_PreviousValue FROM Audit WHERE Description = 'Data Access' AND FacilityID = '" + StringEx.SqlSafe(strFacID) + "' ORDER BY DateTime,ID");
                            foreach (DataRow dr in dt.Rows)
                            {
                                success = dataData.UpdateItem(strFacDir, (string)dr["Data_LocName"], (string)dr["Data_ParName"], new System.DateTime(((TypedDateTime)dr["Data_DateTime"]).Value), new TypedData((string)dr["Data_Value"]), sql, false);
                                // Stops at the first failed update; success stays false and later
                                // rows are not applied.
                                if (!success)
                                    break;
                            }
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// With no facility given, seeding covers every facility.
        /// </summary>
        public static bool EnableAuditing(string serverName, string dbName, bool prompt)
        { return EnableAuditing(serverName, dbName, prompt, null); }

        /// <summary>
        /// Sets the Auditing option to '1' and returns whether that worked. Only when the option
        /// was not already on are the facility rows seeded into the audit trail. A connection that
        /// fails to open returns false.
        /// </summary>
        public static bool EnableAuditing(string serverName, string dbName, bool prompt, string strNameOrDirectory)
        {
            bool success = false;

            // Do a very quick check of whether this site already uses auditing, and ask
            // the user to choose whether to activate it or not.
            if (!prompt || ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.dataAudit_EnableAuditing, null, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bool was;
                Sql sql;

                Cursor.Current = Cursors.WaitCursor;
                using (sql = new Sql(serverName, dbName, false))
                {
                    was = false;
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // The previous value is read first, so switching the option on again does
                        // not seed a second time.
                        was = sql.ReadBoolean(@"SELECT Value FROM Options WHERE OptionName = 'Auditing'");

                        // Updates the option row when it exists and inserts it otherwise, so this
                        // works on databases that never had the option.
                        if (sql.ReadObject(@"SELECT 1 FROM Options WHERE OptionName = 'Auditing'") != null)
                            success = sql.Execute(@"UPDATE Options SET Value = '1' WHERE OptionName = 'Auditing'");
                        else
                            success = sql.Execute(@"INSERT INTO Options(OptionName, Value) VALUES ('Auditing', '1')");
                    }

                    if (success && !was)
                        success = AddToAuditTrail(sql, strNameOrDirectory);
                }
                Cursor.Current = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// Seeds the audit table inside a progress dialog. Each facility gets one 'Initialize' row
        /// and one 'Data Access' row per row of its &lt;directory&gt;_Data table, all with the same
        /// timestamp. The delegate updates the captured success value that is returned.
        /// </summary>
        public static bool AddToAuditTrail(Sql sql, string strNameOrDirectory)
        {
            bool success = true;

            // IsActive is read through the 10-second cache, so the cache is cleared first and a
            // value cached just before enabling cannot skip the seeding.
            dataAuditEx.CacheClear();
            // Returns false when auditing is still not active for this database, for example when
            // the license lacks the feature.
            if (!IsActive(sql.ServerName, sql.DatabaseName))
                return false;

            ZendeLiaProgress.ShowDialog(null, null,
                delegate (ZendeLiaProgress progress)
                {
                    List<string> lstFac = new List<string>();

                    // An empty name or directory means every directory in the Facility table;
                    // otherwise only the resolved one is seeded.
                    if (string.IsNullOrEmpty(strNameOrDirectory))
                    {
                        DataTable dt = sql.ReadDataTable(@"SELECT Directory FROM Facility");
                        foreach (DataRow dr in dt.Rows)
                            lstFac.Add(dr["Directory"] as string);
                    }
                    else
                        lstFac.Add(dataFacility.FacilityDir(strNameOrDirectory, sql));

                    // A single timestamp is shared by every seeded row, so a cancel can remove
                    // them all with one delete by DateTime.
                    string strDateTime = System.DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    string strMachineName = ZendeLiaLicense.MachineName;
                    string strProgramName = new FileInfo(Application.ExecutablePath).Name;
                    string strProgress = SharedResources.Properties.Resources.msg_Progress_ProcessingOf;

                    int p_fac = 1;
                    int p_max = 0;
                    foreach (string strFacDir in lstFac)
                    {
                        if (!progress.Continue)
                            break;

                        // Empty directories are skipped and do not advance the facility counter
                        // shown in the status.
                        if (!string.IsNullOrEmpty(strFacDir))
                        {
                            p_max = 0;

                            progress.Status = string.Format(strProgress, strFacDir, p_fac, lstFac.Count);
                            string strFacID = strFacDir.Substring(5);

                            string sqlInitialize = "INSERT INTO Audit (DateTime, FacilityID, UserName, AppName, Workstation, Action, Description, Reason, Data_DateTime, Data_LocName, Data_ParName, Data_Value, Data_PreviousValue) VALUES (@date, @facid, @user, @app, @workst, 'Sync Audit', 'Initialize', '', '', '', '', '', '')";
                            SqlParams sp = new SqlParams(new ZendeLiaSqlParam[] {
                new ZendeLiaSqlParam("@date", strDateTime),
                new ZendeLiaSqlParam("@facid", strFacID),
                new ZendeLiaSqlParam("@user", ZendeLiaLicense.UserName),
                new ZendeLiaSqlParam("@app", strProgramName),
                new ZendeLiaSqlParam("@workst", strMachineName)
              });
                            // success is combined with &=, so one failed insert keeps it false for
                            // the rest of the run.
                            success &= sql.Execute(sqlInitialize, sp);

                            string sqlData = "INSERT INTO Audit (DateTime, FacilityID, UserName, AppName, Workstation, Action, Description, Reason, Data_DateTime, Data_LocName, Data_ParName, Data_Value, Data_PreviousValue) VALUES (@date, @facid, @user, @app, @workst, 'Sync Audit', 'Data Access', '', @dataDate, @dataLoc, @dataPar, @dataValue, '')";
                            // The same parameter set is reused: four data parameters are added
                            // once, and only their values change for each row.
                            sp.Add(@"@dataDate", null);
                            sp.Add(@"@dataLoc", null);
                            sp.Add(@"@dataPar", null);
                            sp.Add(@"@dataValue", null);

                            DataTable dt = sql.ReadDataTable(string.Format(@"SELECT DateTime, LocName, ParName, Value, Type FROM {0}_Data", strFacDir));
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (!success)
                                    break;

                                if (!progress.Continue)
                                    break;

                                sp[@"@dataDate"].Value = dr["DateTime"];
                                sp[@"@dataLoc"].Value = dr["LocName"];
                                sp[@"@dataPar"].Value = dr["ParName"];
                                // The value and its type are joined into one string, which
                                // RebuildFacilityDataFromAuditing later turns back into TypedData.
                                sp[@"@dataValue"].Value = new TypedData(dr["Value"], dr["Type"]).ToStringFull();

                                success &= sql.Execute(sqlData, sp);

                                // Percent done for this facility. With 250 rows, each row adds
                                // 0.4, so row 125 shows 50. A table with no rows never reaches
                                // this division.
                                progress.Progress = Convert.ToInt32(++p_max / (dt.Rows.Count / 100f));
                            }
                            p_fac++;
                        }
                    }

                    // On cancel, the seeded rows are removed by their shared timestamp, the
                    // Auditing option is deleted and false is returned.
                    if (!progress.Continue)
                    {
                        sql.Execute("DELETE FROM Audit WHERE DateTime = @date", new SqlParams(@"@date", strDateTime));
                        // Unable to invalidate the license ahead of time (i.e. after starting ZendeLia 
                        // but before executing this code), because ValidateLicense is run once upon 
                        // loading the DLL.  This effectively defeats the "enable auditing" license
                        // protocol, but at the cost of having to re-boot ZendeLia.  This is a 
                        // client-server issue that is only likely to crop up from folks who are
                        // playing around and trying to figure out how Audit Trail works.
                        sql.Execute(@"DELETE FROM Options WHERE OptionName = 'Auditing'");
                        success = false;
                    }
                });

            return success;
        }
        #endregion
    }
    #region Extended Class
    /// <summary>
    /// A process-wide cache of whether auditing is active. It holds one flag for one
    /// server/database pair.
    /// </summary>
    public static class dataAuditEx
    {
        /// <summary>
        /// How long a cached flag stays valid with no call, counted in seconds.
        /// </summary>
        const double dCacheSeconds = 10;

        /// <summary>
        /// Forgets the flag so the next CacheIsActive call reads it afresh, and restarts the timer.
        /// </summary>
        public static void CacheClear()
        {
            bAuditing = null;
            dtCache = System.DateTime.Now;
        }

        public static bool CacheIsActive()
        { return CacheIsActive(null, null); }

        /// <summary>
        /// Every call within the window restarts it, so the flag is reread only after more than ten
        /// seconds pass between two calls. With calls at 0, 8 and 16 seconds, the flag read at 0 is
        /// still used at 16.
        /// </summary>
        public static bool CacheIsActive(string ServerName, string DatabaseName)
        {
            if ((System.DateTime.Now - dtCache).TotalSeconds > dCacheSeconds)
                CacheClear();
            else
                dtCache = System.DateTime.Now;

            // The cached flag belongs to one server and database; a call for another one reads
            // the answer afresh.
            if (!bAuditing.HasValue || sCacheKey != ServerName + "|" + DatabaseName)
            {
                // Calls with no names share the key "|", so the default connection has its own
                // cache entry.
                sCacheKey = ServerName + "|" + DatabaseName;
                // With both names, the option is read from that database and the license through
                // IsLicensed. Otherwise the default connection's option and userVars.AuditLicense
                // are used.
                if (!string.IsNullOrEmpty(ServerName) && !string.IsNullOrEmpty(DatabaseName))
                    bAuditing = Sql.GetOptionInt32(userVars.providerType, ServerName, DatabaseName, "Auditing") != 0 && dataAudit.IsLicensed(ServerName, DatabaseName);
                else
                    bAuditing = Sql.GetOptionInt32("Auditing") != 0 && userVars.AuditLicense;
            }

            return bAuditing.Value;
        }

        /// <summary>
        /// Null means unknown and forces a read on the next call.
        /// </summary>
        static bool? bAuditing = null;
        static string sCacheKey = null;
        /// <summary>
        /// Starts at type load, so the first call falls inside the window but still reads because
        /// the flag is null.
        /// </summary>
        static DateTime dtCache = System.DateTime.Now;
    }
    #endregion
}
