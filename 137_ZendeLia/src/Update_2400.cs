/*
 * Upgrades one connected database, and its companion License database, to the 24.00 layout, and
 * logs its steps to an UpdateLog. DoUpdate is the only entry point. It runs the private steps in a
 * fixed order, runs each one only while all earlier ones succeeded, and posts a status line to the
 * optional progress object before each. ModifyAndCreateTables changes columns and recreates the
 * new tables first, so the later conversions can write into them. These cover storage folders,
 * templates, OPC/DDE links, facility states, the DataView MRU, charts, reports and HotSpots. All
 * steps share the Sql connection, the License database name and the _renamedCharts map, and a
 * failure makes DoUpdate try to undo the column renames and new tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Drawing;
using C1.Win.C1Chart;
using TaskScheduler;

namespace ZendeLia
{
    public sealed partial class Update_2400
    {
        /// <summary>
        /// Name of the License database that ModifyAndCreateTables and CreateStorageDirectories
        /// open on the same server as _sql; the constructor refuses a blank value.
        /// </summary>
        private string _dbLicenseName = "";
        /// <summary>
        /// Format string for progress messages. Each status line passes RequiredDbVersion as
        /// argument {0} and appends the step text, so with the default empty string only a newline
        /// and the step text show.
        /// </summary>
        private string _strProgress = "";
        /// <summary>
        /// Open connection to the database being updated. Every step reads and writes through it,
        /// and its ServerName, DatabaseName and DbPath also feed the License connection, the
        /// registry key and the storage paths.
        /// </summary>
        private Sql _sql = null;
        /// <summary>
        /// Optional progress display; every use is guarded by a null check, so the update runs the
        /// same without one.
        /// </summary>
        private ZendeLiaProgress _progress = null;
        /// <summary>
        /// Receives the information, warning and error lines from every step; it is set once by the
        /// constructor and never null afterwards.
        /// </summary>
        private UpdateLog _logFile = null;
        /// <summary>
        /// Maps a facility directory to a map from old chart name to new chart name. LegacyReports
        /// reads it to rewrite the chart names stored in each report's tGraph record, so entries
        /// must be in place before LegacyReports runs; a facility or chart with no entry keeps its
        /// name.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> _renamedCharts = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// A call with three arguments binds to this overload rather than the one below, because C#
        /// prefers a candidate that needs no defaulted optional parameters; it forwards an empty
        /// progress format and no progress object.
        /// </summary>
        public Update_2400(Sql sql, UpdateLog logFile, string dbLicenseName) : this(sql, logFile, dbLicenseName, "", null) { }
        /// <summary>
        /// Stores the collaborators after checking them; nothing is read from the database here. A
        /// blank strProgress or a null progress leaves the field defaults in place.
        /// </summary>
        public Update_2400(Sql sql, UpdateLog logFile, string dbLicenseName, string strProgress = "", ZendeLiaProgress progress = null)
        {
            // The connection must already be open: every step runs SQL at once, and nothing in
            // this class opens the main connection.
            if (sql == null || !sql.ConnectionOpen)
                throw new ArgumentNullException("sql", "Sql object must be valid and connected.");
            if (logFile == null)
                throw new ArgumentNullException("logFile", "UpdateLog object cannot be null.");
            // The license name must be non-blank because it is used to open a second connection to
            // the License database.
            if (string.IsNullOrWhiteSpace(dbLicenseName))
                throw new ArgumentException("License name cannot be null or empty.", "dbLicenceName");
            _sql = sql;
            _dbLicenseName = dbLicenseName;
            if (!string.IsNullOrWhiteSpace(strProgress))
                _strProgress = strProgress;
            if (progress != null)
                _progress = progress;
            _logFile = logFile;
        }

        /// <summary>
        /// Carry out the steps to update the database for release 24.00
        /// </summary>
        public bool DoUpdate()
        {
            // Each step runs only while every earlier step has succeeded. The order matters: the
            // tables and columns made in ModifyAndCreateTables are used by the later steps, and
            // HotSpots are updated last because their links are looked up in the tables that the
            // chart and report conversions fill.
            bool bResult = true;
            string strSql = "";
            // Header and footer bracket the log for this database whatever the outcome, because
            // the footer is written after both the success branch and the rollback branch.
            _logFile.WriteHeader("Begin release 24.00 database update for '" + _sql.DatabaseName + "'");
            if (bResult)
            {
                // string.Format fills {0} in _strProgress with RequiredDbVersion; the same pattern
                // comes before every step below.
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nModifying table structures in preparation for update...";
                // If this returns false, none of the data conversions below run, and the rollback
                // branch at the end tries to restore the renamed security columns.
                bResult = bResult && ModifyAndCreateTables();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nModifying License table structure...";
                // Sets the storage root in the License table and in Options, creates the folder
                // tree under it and copies document files; a root that is missing or cannot be
                // reached stops the update here.
                bResult = bResult && CreateStorageDirectories();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nModifying CustomTemplates table structure...";
                // Rebuilds CustomTemplates through a temporary table; a database without a
                // CustomTemplates table passes this step unchanged.
                bResult = bResult && CustomTemplates();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nUpdating Parameter table records...";
                // LIKE '~%' matches every ParName that starts with a tilde, such as '~tmp' but not
                // 'a~b'. Deleting nothing still counts as success as long as Execute returns true.
                bResult = bResult && _sql.Execute("DELETE FROM Parameter WHERE ParName LIKE '~%'");
                if (bResult)
                    _logFile.WriteInformation("Removed all parameters with internal-like names from the Parameter table.");
                else
                    _logFile.WriteError("Failed to remove records with internal-like names from the Parameter table.");
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nModify DataNotes to set default UserName...";
                // The empty or NULL UserName values have to be filled before ModifyAndCreateTables
                // makes the column NOT NULL, so that step fills them first, and this pass finds
                // nothing left to change.
                bResult = bResult && _sql.Execute("UPDATE DataNotes SET UserName = 'user' WHERE UserName = '' OR UserName IS NULL");
                if (bResult)
                    _logFile.WriteInformation("Updated DataNotes table to correct empty UserName entries.");
                else
                    _logFile.WriteError("Failed to correct empty UserName entries in DataNotes table.");
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nConverting legacy OPC/DDE links...";
                // Runs after ModifyAndCreateTables because it fills the OpcDdeLinks table created
                // there; it reads the legacy Interface and TriggerSchedule tables.
                bResult = bResult && LegacyOpcDdeLinks();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nRemove extension dots in Options...";
                // Both extension options are stored without dots at their ends from here on.
                // Trim('.') strips dots only at the ends, before whitespace is trimmed, so '.csv'
                // becomes 'csv' and '..dat.' becomes 'dat', while 'a.b' is written back as 'a.b'.
                // A value with no dot is neither changed nor written.
                string tempVal = Sql.GetOptionString("ImportDataExt", _sql);
                if (!string.IsNullOrEmpty(tempVal) && tempVal.Contains("."))
                {
                    tempVal = tempVal.Trim('.').Trim();
                    bResult = bResult && Sql.SetOption(_sql, "ImportDataExt", tempVal);
                }

                tempVal = Sql.GetOptionString("ImportNotesExt", _sql);
                if (!string.IsNullOrEmpty(tempVal) && tempVal.Contains("."))
                {
                    tempVal = tempVal.Trim('.').Trim();
                    bResult = bResult && Sql.SetOption(_sql, "ImportNotesExt", tempVal);
                }

                if (bResult)
                    _logFile.WriteInformation("Removed extension dots from Options fields 'ImportDataExt' and 'ImportNotesExt'.");
                else
                    _logFile.WriteError("Error attempting to remove extension dots from Options fields 'ImportDataExt' and 'ImportNotesExt': " + _sql.LastError);
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nFix DataView FacDir values...";
                // A missing DataView table makes this step, and so the whole update, fail. Only
                // zero-length FacDir values become NULL; NULLs and non-empty directories are left
                // as they are.
                bResult = bResult && _sql.TableExists("DataView");
                bResult = bResult && _sql.Execute("UPDATE DataView SET FacDir = NULL WHERE FacDir IS NOT NULL AND LENGTH(FacDir) = 0");
                if (bResult)
                    _logFile.WriteInformation("Updated DataView table for empty FacDir entries.");
                else
                    _logFile.WriteError("Error correcting empty FacDir entries in DataView: " + _sql.LastError);
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nCorrect ParDecimal values to be within range...";
                bResult = bResult && _sql.TableExists("LP");
                // Clamps ParDecimal into the range 0 to 10: -2 becomes 0, 14 becomes 10, and
                // values already inside are untouched. Both statements use the quoted table name
                // LP.
                bResult = bResult && _sql.Execute("UPDATE \"LP\" SET ParDecimal = 0 WHERE ParDecimal < 0");
                bResult = bResult && _sql.Execute("UPDATE \"LP\" SET ParDecimal = 10 WHERE ParDecimal > 10");
                if (bResult)
                    _logFile.WriteInformation("Normalized ParDecimal values in LP table.");
                else
                    _logFile.WriteError("Error normalizing ParDecimal values into range in LP: " + _sql.LastError);
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nCorrect Chart container names...";
                bResult = bResult && _sql.TableExists("Containers");
                // Only containers of ContType 0 named exactly 'Graph' are renamed to 'Chart';
                // other types and other names are left alone.
                strSql = "UPDATE Containers SET ContName = 'Chart' WHERE ContType = 0 AND ContName = 'Graph'";
                bResult = bResult && _sql.Execute(strSql);
                if (bResult)
                    _logFile.WriteInformation("Updated ContName field in Containers table for charts.");
                else
                    _logFile.WriteError("Error updating ContName field in Containers table for charts: " + _sql.LastError);
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nCorrect Operator10Notes group security setting...";
                // Unlike the DataView step, a missing SecurityGroup table is not an error: the
                // step is skipped and bResult stays true.
                if (_sql.TableExists("SecurityGroup"))
                {
                    // Every group with Operator10Notes = 1 is reset to 0; other values are
                    // untouched. ModifyAndCreateTables added this column with DEFAULT 0 when it
                    // was missing.
                    bResult = bResult && _sql.Execute("UPDATE SecurityGroup SET Operator10Notes = 0 WHERE Operator10Notes = 1");
                    if (bResult)
                        _logFile.WriteInformation("Updated Operator10Notes field values in SecurityGroup table.");
                    else
                        _logFile.WriteError("Error updating Operator10Notes field values in SecurityGroup table: " + _sql.LastError);
                }
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nUpdate Facility table structure...";
                // Must run before the end of DoUpdate drops Facility.ReportState, because it
                // derives State values from that column.
                bResult = bResult && FacilityState();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nUpdate DataViewQAT item list in UserInfo...";
                // Reads the quick-access list from the System category of UserInfo; anything other
                // than a non-empty string is skipped without error.
                object userInfo = dataUserInfo.GetItemData(dataUserInfo.Category.System, "DataViewQAT");
                if (userInfo is string && !string.IsNullOrEmpty(userInfo as string))
                {
                    // Changes the list separator from comma to semicolon, so 'Edit,Print,Save'
                    // becomes 'Edit;Print;Save'. A value that has already been converted has no
                    // commas left, so a second run writes the same value back.
                    string qatVal = ((string)userInfo).Replace(',', ';');
                    bResult = bResult && dataUserInfo.SetItemData(dataUserInfo.Category.System, "DataViewQAT", qatVal);
                    if (bResult)
                        _logFile.WriteInformation("Updated DataViewQAT data in UserInfo table.");
                    else
                        _logFile.WriteError("Error updating DataViewQAT data in UserInfo table: " + _sql.LastError);
                }
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nConvert DataView MRUs to DB storage...";
                // Moves the per-user registry list of recently used DataViews into UserInfo; a
                // missing registry key counts as success.
                bResult = bResult && DataViewMRU();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nCharts conversion...";
                // Runs before LegacyReports, which looks up renamed chart names in _renamedCharts
                // when it rewrites the chart lists inside reports.
                bResult = bResult && LegacyCharts();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nReport conversion...verify status";
                // Needs the Reports, ReportGroups and ReportGroupLinks tables created by
                // ModifyAndCreateTables; it empties them and refills them from each facility's
                // legacy report tables.
                bResult = bResult && LegacyReports();
            }
            if (bResult)
            {
                if (_progress != null)
                    _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nUpdate HotSpots table structure...";
                // Resolves each hotspot's text link to a record ID in DataView, Charts or
                // ReportGroups and writes it into the HotSpotLinkID column that
                // ModifyAndCreateTables added.
                bResult = bResult && UpdateHotSpotsTable();
            }

            if (bResult)
            {
                // ReportState is dropped only on success, because FacilityState reads it during
                // the update and the rollback branch re-adds it when it is gone. A failed drop is
                // logged and does not change the result.
                if (_sql.FieldExists("Facility", "ReportState"))
                {
                    if (_sql.Execute("ALTER TABLE Facility DROP ReportState"))
                        _logFile.WriteInformation("Dropped ReportState field from Facility table.");
                    else
                        _logFile.WriteError("Failed to drop ReportState field from Facility table (non-fatal).");
                }

                _logFile.WriteInformation("Update to 11.24 was successful.");
            }
            else
            {
                // The rollback is best effort: each undo is tried on its own, errors are only
                // logged, and DoUpdate still returns false. Nothing here touches the License
                // database, the Options values, the OpcDdeLinks or CustomTemplates tables, the
                // storage folders or rows already converted.
                _logFile.WriteWarning("Update to 11.24 was unsuccessful.");
                _logFile.WriteInformation("Attempting to restore original table structures");
                if (_sql.FieldExists("SecurityGroup", "Operator10Notes"))
                {
                    if (!_sql.Execute("ALTER TABLE SecurityGroup DROP Operator10Notes"))
                        _logFile.WriteError("Failed to remove Operator10Notes field from SecurityGroup table.");
                }
                // Mirrors the Graphing-to-Charts rename from ModifyAndCreateTables. If neither
                // column exists, Graphing is added back with default 0; if only Graphing exists,
                // nothing changes.
                if (_sql.FieldExists("SecurityGroup", "Charts"))
                {
                    if (!_sql.Execute("ALTER TABLE SecurityGroup RENAME Charts TO Graphing"))
                        _logFile.WriteError("Failed to rename Charts field to Graphing in SecurityGroup table.");
                }
                else if (!_sql.FieldExists("SecurityGroup", "Graphing"))
                {
                    if (!_sql.Execute("ALTER TABLE SecurityGroup ADD Graphing INTEGER DEFAULT 0"))
                        _logFile.WriteError("Failed to add Graphing field to SecurityGroup table.");
                }
                // ReportSetup only exists because ModifyAndCreateTables added it, so it is dropped
                // here, and ReportUI is then renamed back to Reports.
                if (_sql.FieldExists("SecurityGroup", "ReportSetup"))
                {
                    if (!_sql.Execute("ALTER TABLE SecurityGroup DROP ReportSetup"))
                        _logFile.WriteError("Failed to drop ReportSetup field from SecurityGroup table.");
                }
                if (_sql.FieldExists("SecurityGroup", "ReportUI"))
                {
                    if (!_sql.Execute("ALTER TABLE SecurityGroup RENAME ReportUI TO Reports"))
                        _logFile.WriteError("Failed to rename ReportUI field to Reports in SecurityGroup table.");
                }

                // The same undo sequence as for SecurityGroup, applied to the per-user
                // UserSecurity table.
                if (_sql.FieldExists("UserSecurity", "Charts"))
                {
                    if (!_sql.Execute("ALTER TABLE UserSecurity RENAME Charts TO Graphing"))
                        _logFile.WriteError("Failed to rename Charts field to Graphing in UserSecurity table.");
                }
                else if (!_sql.FieldExists("UserSecurity", "Graphing"))
                {
                    if (!_sql.Execute("ALTER TABLE UserSecurity ADD Graphing INTEGER DEFAULT 0"))
                        _logFile.WriteError("Failed to add Graphing field to UserSecurity table.");
                }
                if (_sql.FieldExists("UserSecurity", "ReportSetup"))
                {
                    if (!_sql.Execute("ALTER TABLE UserSecurity DROP ReportSetup"))
                        _logFile.WriteError("Failed to drop ReportSetup field from UserSecurity table.");
                }
                if (_sql.FieldExists("UserSecurity", "ReportUI"))
                {
                    if (!_sql.Execute("ALTER TABLE UserSecurity RENAME ReportUI TO Reports"))
                        _logFile.WriteError("Failed to rename ReportUI field to Reports in UserSecurity table.");
                }

                // Restores the earlier DataNotes column definitions; UserName values that were
                // filled with 'user' keep that value.
                if (_sql.FieldExists("DataNotes", "UserName"))
                {
                    if (!_sql.Execute("ALTER TABLE DataNotes ALTER COLUMN UserName VARCHAR(30) DEFAULT ''"))
                        _logFile.WriteError("Failed to alter UserName field in DataNotes table.");
                }
                if (_sql.FieldExists("DataNotes", "NoteText"))
                {
                    if (!_sql.Execute("ALTER TABLE DataNotes ALTER COLUMN NoteText LONGVARCHAR NOT NULL"))
                        _logFile.WriteError("Failed to alter NoteText field in DataNotes table.");
                }

                if (_sql.FieldExists("OperatorLog", "LogDateTime"))
                {
                    if (!_sql.Execute("ALTER TABLE OperatorLog ALTER COLUMN LogDateTime VARCHAR(12) NOT NULL"))
                        _logFile.WriteError("Failed to alter LogDateTime field in OperatorLog table.");
                }
                if (_sql.FieldExists("OperatorLog", "UserName"))
                {
                    if (!_sql.Execute("ALTER TABLE OperatorLog ALTER COLUMN UserName VARCHAR(50) NOT NULL"))
                        _logFile.WriteError("Failed to alter UserName field in OperatorLog table.");
                }
                if (_sql.FieldExists("OperatorLog", "NoteText"))
                {
                    if (!_sql.Execute("ALTER TABLE OperatorLog ALTER COLUMN NoteText LONGVARCHAR NOT NULL"))
                        _logFile.WriteError("Failed to alter NoteText field in OperatorLog table.");
                }

                // Sets Facility.State back to VARCHAR(20) from the 50 characters set in
                // ModifyAndCreateTables, and re-adds the two-character ReportState column if it
                // has been dropped.
                if (_sql.FieldExists("Facility", "State"))
                {
                    if (!_sql.Execute("ALTER TABLE Facility ALTER COLUMN State VARCHAR(20) DEFAULT '' CASE"))
                        _logFile.WriteError("Failed to alter State field in Facility table.");
                }
                if (!_sql.FieldExists("Facility", "ReportState"))
                {
                    if (!_sql.Execute("ALTER TABLE Facility ADD ReportState VARCHAR(2) DEFAULT '' CASE"))
                        _logFile.WriteError("Failed to restore ReportState field to Facility table.");
                }

                // Undoes the HotSpotLink rename and removes the HotSpotLinkID column that was
                // added for the update.
                if (_sql.FieldExists("HotSpots", "HotSpotLinkText"))
                {
                    if (!_sql.Execute("ALTER TABLE HotSpots RENAME COLUMN HotSpotLinkText TO HotSpotLink"))
                        _logFile.WriteError("Failed to rename HotSpotLinkText field in HotSpots table.");
                }
                if (_sql.FieldExists("HotSpots", "HotSpotLinkID"))
                {
                    if (!_sql.Execute("ALTER TABLE HotSpots DROP HotSpotLinkID"))
                        _logFile.WriteError("Failed to drop HotSpotLinkID field from HotSpots table.");
                }
                
                // Drops the four tables that ModifyAndCreateTables created; these drops are not
                // logged either way.
                if (_sql.TableExists("Charts"))
                    _sql.Execute("DROP TABLE Charts");
                if (_sql.TableExists("Reports"))
                    _sql.Execute("DROP TABLE Reports");
                if (_sql.TableExists("ReportGroups"))
                    _sql.Execute("DROP TABLE ReportGroups");
                if (_sql.TableExists("ReportGroupLinks"))
                    _sql.Execute("DROP TABLE ReportGroupLinks");
            }


            _logFile.WriteFooter("End release 24.00 database update for '" + _sql.DatabaseName + "'");
            return bResult;
        }

        /// <summary>
        /// Create all new tables required for this update and alter any tables that we can in preparation for the update...performing these first allows
        /// us to find out if the database user has permission to modify the database before we process a whole bunch of records.
        /// </summary>
        /// <returns>TRUE on success, otherwise FALSE if there were problems altering tables.</returns>
        private bool ModifyAndCreateTables()
        {
            // Each block below runs only while bResult is true, so the first failed ALTER stops
            // all later changes and returns false; changes already made stay in place for
            // DoUpdate's rollback.
            bool bResult = true;

            _logFile.WriteInformation("Beginning table modifications in preparation for update...");

            if (bResult)
            {
                // The column is added only when missing, so a rerun after a partial update passes
                // this step.
                if (!_sql.FieldExists("SecurityGroup", "Operator10Notes"))
                {
                    bResult = _sql.Execute("ALTER TABLE SecurityGroup ADD Operator10Notes INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added Operator10Notes field to SecurityGroup table.");
                    else
                        _logFile.WriteError("Failed to add Operator10Notes field to SecurityGroup table.");
                }
                else
                {
                    _logFile.WriteInformation("Field Operator10Notes already exists in SecurityGroup table...nothing to do.");
                }
            }
            if (bResult)
            {
                // Renames the legacy Graphing permission column to Charts. An existing Charts
                // column is dropped first so the rename cannot collide, which means its values are
                // lost and Graphing's values win. With neither column, Charts is added with
                // default 0; with only Charts, nothing happens.
                if (_sql.FieldExists("SecurityGroup", "Graphing"))
                {
                    if (_sql.FieldExists("SecurityGroup", "Charts"))
                        bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup DROP Charts");

                    bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup RENAME COLUMN Graphing TO Charts");
                    if (bResult)
                        _logFile.WriteInformation("Renamed Graphing field to charts in SecurityGroup table.");
                    else
                        _logFile.WriteError("Failed to rename Graphing field to Charts in SecurityGroup table (possible failure to drop Charts field).");
                }
                else if (!_sql.FieldExists("SecurityGroup", "Charts"))
                {
                    bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup ADD Charts INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added Charts field to SecurityGroup table (this means the Graphing field was missing).");
                    else
                        _logFile.WriteError("Failed to add Charts field to SecurityGroup table (Graphing field was missing).");
                }
            }
            if (bResult)
            {
                // Same rule for Reports to ReportUI: an existing ReportUI is dropped before the
                // rename, a table with neither column gets a new ReportUI with default 0, and a
                // lone ReportUI is kept.
                if (_sql.FieldExists("SecurityGroup", "Reports"))
                {
                    if (_sql.FieldExists("SecurityGroup", "ReportUI"))
                        bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup DROP ReportUI");

                    bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup RENAME COLUMN Reports TO ReportUI");
                    if (bResult)
                        _logFile.WriteInformation("Renamed Reports to ReportUI in SecurityGroup table.");
                    else
                        _logFile.WriteError("Failed to rename Reports to ReportUI in SecurityGroup table (possible failure to drop ReportUI field).");
                }
                else if (!_sql.FieldExists("SecurityGroup", "ReportUI"))
                {
                    bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup ADD ReportUI INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added ReportUI field to SecurityGroup table (this means the Reports field was missing).");
                    else
                        _logFile.WriteError("Failed to add ReportUI field to SecurityGroup table (Reports field was missing).");
                }
            }
            if (bResult)
            {
                // A newly added ReportSetup column is filled from each row's ReportUI value, so a
                // row with ReportUI = 1 starts with ReportSetup = 1. An existing ReportSetup
                // column is left as it is.
                if (!_sql.FieldExists("SecurityGroup", "ReportSetup"))
                {
                    bResult = bResult && _sql.Execute("ALTER TABLE SecurityGroup ADD ReportSetup INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added field ReportSetup to SecurityGroup table.");
                    else
                        _logFile.WriteError("Failed to add ReportSetup field to SecurityGroup table.");
                    // ReportUI must exist for the copy. The block above guarantees this once it
                    // succeeds, so a missing column here ends the method with false.
                    bResult = bResult && _sql.FieldExists("SecurityGroup", "ReportUI");
                    if (bResult)
                    {
                        bResult = bResult && _sql.Execute("UPDATE SecurityGroup SET ReportSetup = ReportUI");
                        if (bResult)
                            _logFile.WriteInformation("Updated values for ReportSetup field to match ReportUI in SecurityGroup table.");
                        else
                            _logFile.WriteError("Failed to update values for ReportSetup field in SecurityGroup table.");
                    }
                    else
                    {
                        _logFile.WriteError("Could not update values of ReportSetup field in SecurityGroup table, the field ReportUI does not exist.");
                    }
                }
                else
                {
                    _logFile.WriteInformation("Field ReportSetup already exists in SecurityGroup table...nothing to do.");
                }
            }
            if (bResult)
            {
                // The same Graphing, Reports and ReportSetup changes are repeated for the per-user
                // UserSecurity table.
                if (_sql.FieldExists("UserSecurity", "Graphing"))
                {
                    if (_sql.FieldExists("UserSecurity", "Charts"))
                        bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity DROP Charts");

                    bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity RENAME COLUMN Graphing TO Charts");
                    if (bResult)
                        _logFile.WriteInformation("Renamed Graphing field to charts in UserSecurity table.");
                    else
                        _logFile.WriteError("Failed to rename Graphing field to Charts in UserSecurity table (possible failure to drop Charts field).");
                }
                else if (!_sql.FieldExists("UserSecurity", "Charts"))
                {
                    bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity ADD Charts INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added Charts field to UserSecurity table (this means the Graphing field was missing).");
                    else
                        _logFile.WriteError("Failed to add Charts field to UserSecurity table (Graphing field was missing).");
                }
            }
            if (bResult)
            {
                if (_sql.FieldExists("UserSecurity", "Reports"))
                {
                    if (_sql.FieldExists("UserSecurity", "ReportUI"))
                        bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity DROP ReportUI");

                    bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity RENAME COLUMN Reports TO ReportUI");
                    if (bResult)
                        _logFile.WriteInformation("Renamed Reports to ReportUI in UserSecurity table.");
                    else
                        _logFile.WriteError("Failed to rename Reports to ReportUI in UserSecurity table (possible failure to drop ReportUI field).");
                }
                else if (!_sql.FieldExists("UserSecurity", "ReportUI"))
                {
                    bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity ADD ReportUI INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added ReportUI field to UserSecurity table (this means the Reports field was missing).");
                    else
                        _logFile.WriteError("Failed to add ReportUI field to UserSecurity table (Reports field was missing).");
                }
            }
            if (bResult)
            {
                if (!_sql.FieldExists("UserSecurity", "ReportSetup"))
                {
                    bResult = bResult && _sql.Execute("ALTER TABLE UserSecurity ADD ReportSetup INTEGER DEFAULT 0");
                    if (bResult)
                        _logFile.WriteInformation("Added field ReportSetup to UserSecurity table.");
                    else
                        _logFile.WriteError("Failed to add ReportSetup field to UserSecurity table.");
                    bResult = bResult && _sql.FieldExists("UserSecurity", "ReportUI");
                    if (bResult)
                    {
                        bResult = bResult && _sql.Execute("UPDATE UserSecurity SET ReportSetup = ReportUI");
                        if (bResult)
                            _logFile.WriteInformation("Updated values for ReportSetup field to match ReportUI in UserSecurity table.");
                        else
                            _logFile.WriteError("Failed to update values for ReportSetup field in UserSecurity table.");
                    }
                    else
                    {
                        _logFile.WriteError("Could not update values of ReportSetup field in UserSecurity table, the field ReportUI does not exist.");
                    }
                }
                else
                {
                    _logFile.WriteInformation("Field ReportSetup already exists in UserSecurity table...nothing to do.");
                }
            }
            if (bResult)
            {
                // Blank or NULL user names are filled with 'user' first, because making the column
                // NOT NULL can fail while such rows exist.
                bResult = bResult && _sql.Execute("UPDATE DataNotes SET UserName = 'user' WHERE UserName = '' OR UserName IS NULL");
                bResult = bResult && _sql.Execute("ALTER TABLE DataNotes ALTER COLUMN UserName VARCHAR(30) NOT NULL CASE");
                if (bResult)
                    _logFile.WriteInformation("Altered UserName field in DataNotes table.");
                else
                    _logFile.WriteError("Failed to alter UserName field in DataNotes table.");
                bResult = bResult && _sql.Execute("ALTER TABLE DataNotes ALTER COLUMN NoteText LONGVARCHAR CASE");
                if (bResult)
                    _logFile.WriteInformation("Altered NoteText field in DataNotes table.");
                else
                    _logFile.WriteError("Failed to alter NoteText field in DataNotes table.");
            }
            if (bResult)
            {
                // A missing OperatorLog table is a failure, unlike the optional tables in
                // DoUpdate, so the update stops and rolls back.
                bResult = bResult && _sql.TableExists("OperatorLog");
                if (bResult)
                {
                    if (_sql.FieldExists("OperatorLog", "DateTime"))
                    {
                        // The old column DateTime is quoted so that the parser reads it as a
                        // column name. It is renamed to LogDateTime and then altered to
                        // VARCHAR(12); if it is absent, LogDateTime is added unless it already
                        // exists.
                        bResult = bResult && _sql.Execute(@"ALTER TABLE OperatorLog RENAME COLUMN ""DateTime"" TO LogDateTime");
                        if (bResult)
                            _logFile.WriteInformation("Renamed DateTime field to LogDateTime in OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to rename DateTime field to LogDateTime in OperatorLog table.");

                        bResult = bResult && _sql.Execute("ALTER TABLE OperatorLog ALTER COLUMN LogDateTime VARCHAR(12) CASE");
                        if (bResult)
                            _logFile.WriteInformation("Altered LogDateTime field in OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to alter LogDateTime field OperatorLog table.");
                    }
                    else if (!_sql.FieldExists("OperatorLog", "LogDateTime"))
                    {
                        bResult = bResult && _sql.Execute("ALTER TABLE OperatorLog ADD LogDateTime VARCHAR(12) CASE");
                        if (bResult)
                            _logFile.WriteInformation("Added LogDateTime field to OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to add LogDateTime field to OperatorLog table.");
                    }
                    else
                    {
                        _logFile.WriteInformation("Field DateTime does not exist and LogDateTime already exists...nothing to do.");
                    }

                    // When bResult is already false, the else branch executes nothing because of
                    // the &&, but it still writes its error line.
                    if (bResult && _sql.FieldExists("OperatorLog", "UserName"))
                    {
                        bResult = bResult && _sql.Execute("ALTER TABLE OperatorLog ALTER COLUMN UserName VARCHAR(50) CASE");
                        if (bResult)
                            _logFile.WriteInformation("Altered UserName field in OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to alter UserName field in OperatorLog table.");
                    }
                    else
                    {
                        bResult = bResult && _sql.Execute("ALTER TABLE OperatorLog ADD UserName VARCHAR(50) NOT NULL");
                        if (bResult)
                            _logFile.WriteInformation("Added UserName field to OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to add UserName field to OperatorLog table.");
                    }

                    if (bResult && _sql.FieldExists("OperatorLog", "NoteText"))
                    {
                        bResult = bResult && _sql.Execute("ALTER TABLE OperatorLog ALTER COLUMN NoteText LONGVARCHAR CASE");
                        if (bResult)
                            _logFile.WriteInformation("Altered NoteText field in OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to alter NoteText field in OperatorLog table.");
                    }
                    else
                    {
                        bResult = bResult && _sql.Execute("ALTER TABLE OperatorLog ADD NoteText LONGVARCHAR NOT NULL");
                        if (bResult)
                            _logFile.WriteInformation("Added NoteText field to OperatorLog table.");
                        else
                            _logFile.WriteError("Failed to add NoteText field to OperatorLog table.");
                    }
                }
                else
                {
                    _logFile.WriteError("Unable to alter OperatorLog table because it does not exist.");
                }
            }
            if (bResult)
            {
                // Widens Facility.State to 50 characters; this runs unconditionally and expects
                // the column to exist.
                bResult = bResult && _sql.Execute("ALTER TABLE Facility ALTER COLUMN State VARCHAR(50) DEFAULT '' CASE");
                if (bResult)
                    _logFile.WriteInformation("Altered State field in Facility table.");
                else
                    _logFile.WriteError("Failed to alter State field in Facility table.");
            }
            // HotSpotLink is renamed to HotSpotLinkText and a HotSpotLinkID column is added, which
            // UpdateHotSpotsTable fills later. If HotSpotLink is already gone, neither change is
            // made.
            if (bResult && _sql.FieldExists("HotSpots", "HotSpotLink"))
            {
                bResult = bResult && _sql.Execute("ALTER TABLE HotSpots RENAME COLUMN HotSpotLink TO HotSpotLinkText");
                if (bResult)
                    _logFile.WriteInformation("Renamed field HotSpotLink to HotSpotLinkText in HotSpots table.");
                else
                    _logFile.WriteError("Failed to rename HotSpotLink field in HotSpots table.");

                bResult = bResult && _sql.Execute("ALTER TABLE HotSpots ADD HotSpotLinkID INTEGER DEFAULT 0");
                if (bResult)
                    _logFile.WriteInformation("Added field HotSpotLinkID to HotSpots table.");
                else
                    _logFile.WriteError("Failed to add field HotSpotLinkID to HotSpots table.");
            }
            // Find the correct path from the associated database and edit the License table...this punts on several fronts but should work out okay. Besides...tables have already been altered at this point 
            // so there is no fallback to having nothing.
            if (bResult)
            {
                // The License database is a separate connection on the same server, disposed at
                // the end of the using block. None of its changes is reversed by DoUpdate's
                // rollback.
                using (Sql license = new Sql(_sql.ServerName, _dbLicenseName, true))
                {
                    // ConnectionOpen decides whether the License changes are attempted; a closed
                    // connection fails the method with a logged error.
                    bResult = bResult && (license != null && license.ConnectionOpen);
                    if (bResult)
                    {
                        // UseLoginPrompt is removed when present; when it is absent, that is only
                        // logged.
                        if (license.FieldExists("License", "UseLoginPrompt"))
                        {
                            bResult = bResult && license.Execute("ALTER TABLE License DROP UseLoginPrompt");
                            if (bResult)
                                _logFile.WriteInformation("Dropped field UseLoginPrompt from License table.");
                            else
                                _logFile.WriteError("Failed to drop UseLoginPrompt from License table.");
                        }
                        else
                        {
                            _logFile.WriteInformation("Field UseLoginPrompt does not exist in License table.");
                        }

                        if (bResult)
                        {
                            // IsMigrating is added as a BIT defaulting to 0, and only when it is
                            // missing.
                            if (!license.FieldExists("License", "IsMigrating"))
                            {
                                bResult = bResult && license.Execute("ALTER TABLE License ADD IsMigrating BIT DEFAULT 0");
                                if (bResult)
                                    _logFile.WriteInformation("Altered field UseLoginPrompt in License table.");
                                else
                                    _logFile.WriteError("Failed to alter UseLoginPrompt in License table.");
                            }
                            else
                            {
                                _logFile.WriteInformation("Field IsMigrating already exists in License table...nothing to do.");
                            }
                        }
                        if (bResult)
                        {
                            if (!license.FieldExists("License", "StoragePath"))
                            {
                                // StoragePath holds up to 280 characters and receives the storage
                                // root that CreateStorageDirectories writes.
                                bResult = bResult && license.Execute(@"ALTER TABLE ""License"" ADD ""StoragePath"" VARCHAR(280)");
                                if (bResult)
                                    _logFile.WriteInformation("Altered StoragePath field in License table.");
                                else
                                    _logFile.WriteError("Failed to alter StoragePath field in License table.");
                            }
                            else
                            {
                                _logFile.WriteInformation("Field StoragePath already exists in License table...nothing to do.");
                            }
                        }
                    }
                    else
                    {
                        _logFile.WriteError("Failed to make License modifications because a connection to the database could not be established.");
                    }
                }
            }
            if (bResult)
            {
                // Each new table is dropped if present and then created from its definition, so a
                // rerun starts from empty tables. Drop results are ignored; only the
                // CreateTableDef results decide success.
                DatabaseTables dt = new DatabaseTables();
                if (_sql.TableExists("OpcDdeLinks"))
                    _sql.Execute("DROP TABLE OpcDdeLinks");
                bResult = bResult && dt.CreateTableDef(_sql, "OpcDdeLinks", "", true);
                if (bResult)
                    _logFile.WriteInformation("Created OpcDdeLinks table.");
                else
                    _logFile.WriteError("Failed to create OpcDdeLinks table.");

                if (_sql.TableExists("Charts"))
                    _sql.Execute("DROP TABLE Charts");
                bResult = bResult && dt.CreateTableDef(_sql, "Charts", "", true);
                if (bResult)
                    _logFile.WriteInformation("Created Charts table.");
                else
                    _logFile.WriteError("Failed to create Charts table.");

                if (_sql.TableExists("Reports"))
                    _sql.Execute("DROP TABLE Reports");
                bResult = bResult && dt.CreateTableDef(_sql, "Reports", "", true);
                if (bResult)
                    _logFile.WriteInformation("Created Reports table.");
                else
                    _logFile.WriteError("Failed to create Reports table.");

                if (_sql.TableExists("ReportGroups"))
                    _sql.Execute("DROP TABLE ReportGroups");
                bResult = bResult && dt.CreateTableDef(_sql, "ReportGroups", "", true);
                if (bResult)
                    _logFile.WriteInformation("Created ReportGroups table.");
                else
                    _logFile.WriteError("Failed to create ReportGroups table.");

                if (_sql.TableExists("ReportGroupLinks"))
                    _sql.Execute("DROP TABLE ReportGroupLinks");
                bResult = bResult && dt.CreateTableDef(_sql, "ReportGroupLinks", "", true);
                if (bResult)
                    _logFile.WriteInformation("Created ReportGroupLinks table.");
                else
                    _logFile.WriteError("Failed to create ReportGroupLinks table.");

                // Containers goes to CreateTableDef without a prior DROP TABLE, so this method
                // does not remove its rows; DoUpdate later renames its 'Graph' containers.
                bResult = bResult && dt.CreateTableDef(_sql, "Containers", "", true);
            }

            return bResult;
        }

        /// <summary>
        /// Find the storage path and stuff it in the License table.  This also requires that the main storage folders are created, which is
        /// done here as well...also move the logged docs and journal docs (if any) to their new storage paths so that they are where
        /// they need to be when the files are first accessed.  If storage paths cannot be created, or subfolders can't be created, then 
        /// we don't really validate how the user chose their storage path.  To do so now would require a lot of extra effort, both to find 
        /// out if a particular path is acceptable from here and then to also pass that info back to the update app to let the user modify
        /// their choice now...we could have just left the old storage stuff in place and let the user do that with more visibility using 
        /// that other system...the update system in that case being more generic in terms of function.
        /// </summary>
        private bool CreateStorageDirectories()
        {
            bool bResult = true;
            // Opens the License database on the same server; the folder it lives in becomes the
            // storage root for this database.
            using (Sql license = new Sql(_sql.ServerName, _dbLicenseName, true))
            {
                bResult = bResult && license != null && license.ConnectionOpen;
                if (bResult)
                {
                    // The storage root is DbPath with its last backslash-separated segment
                    // removed, so 'D:\Data\Lic' gives 'D:\Data'. A DbPath with no backslash makes
                    // LastIndexOf return -1 and Substring throw, and no try block here catches
                    // that.
                    string path = license.DbPath.Substring(0, license.DbPath.LastIndexOf('\\'));
                    // The root must already exist: it is never created here, and a missing root
                    // fails the step with the path logged.
                    bResult = Directory.Exists(path);
                    if (bResult)
                    {
                        // userVars.StoragePath is set before the License update, so it holds the
                        // root even if that UPDATE fails.
                        userVars.StoragePath = path;
                        // Every License row gets the same StoragePath, because the UPDATE has no
                        // WHERE clause.
                        bResult = bResult && license.Execute("UPDATE \"License\" SET StoragePath = @path", new SqlParams("@path", path, SqlDbType.NText));
                        if (bResult)
                        {
                            try
                            {
                                // Each database gets its own subfolder named after DatabaseName,
                                // so root 'D:\Data' and database 'PLANT' give 'D:\Data\PLANT'.
                                // From here on, path means this subfolder.
                                path = Path.Combine(path, _sql.DatabaseName);
                                Directory.CreateDirectory(path);
                                bResult = Directory.Exists(path);
                            }
                            catch (Exception ex)
                            {
                                bResult = false;
                                _logFile.WriteError(string.Format("Failed to create top-level storage directory '{0}':\n{1}", path, ex));
                            }
                            if (bResult)
                            {
                                // The same subfolder becomes the DataPort sync, import and
                                // reporting path in Options; the first SetOption that fails stops
                                // the others.
                                bResult = bResult && Sql.SetOption(_sql, "DataPortSyncPath", path);
                                if (!bResult)
                                    _logFile.WriteError("Failed to set DataPortSyncPath to Options table.");
                                bResult = bResult && Sql.SetOption(_sql, "ImportPath", path);
                                if (!bResult)
                                    _logFile.WriteError("Failed to set ImportPath to Options table.");
                                bResult = bResult && Sql.SetOption(_sql, "ReportingPath", path);
                                if (!bResult)
                                    _logFile.WriteError("Failed to set ReportingPath to Options table.");

                                if (bResult)  // Now create the reports directories for all facilities
                                {
                                    // Each facility gets Directory, Directory\XML and
                                    // Directory\Export under the subfolder. A failure on one
                                    // facility is logged and the loop goes on, so one run can log
                                    // several errors while the step still fails. A NULL Directory
                                    // makes the string cast throw, which is caught as a failure.
                                    foreach (DataRow dr in _sql.ReadDataTable("SELECT Directory FROM Facility").Rows)
                                    {
                                        try
                                        {
                                            string facDir = (string)dr["Directory"];
                                            string facPath = Path.Combine(path, facDir);
                                            Directory.CreateDirectory(facPath);
                                            Directory.CreateDirectory(Path.Combine(facPath, @"XML"));
                                            Directory.CreateDirectory(Path.Combine(facPath, @"Export"));
                                        }
                                        catch (Exception ex)
                                        {
                                            bResult = false;
                                            _logFile.WriteError("Error creating storage directories (XML and Export for reporting files:\n" + ex);
                                        }
                                    }
                                    // CreateDirectory does nothing when a folder already exists,
                                    // so each of these calls also succeeds on a database that
                                    // already has the folder.
                                    if (bResult)  // Create other document paths...note that in all cases these may already exist from other setups
                                    {
                                        // loggedPath and journalPath are set below and used as the
                                        // copy targets further on; Images and Charts are only
                                        // created.
                                        string loggedPath = @"", journalPath = @"", tempPath = @"";
                                        if (bResult)
                                        {
                                            try
                                            {
                                                loggedPath = Path.Combine(path, @"LoggedDocs");
                                                Directory.CreateDirectory(loggedPath);
                                            }
                                            catch (Exception ex)
                                            {
                                                bResult = false;
                                                _logFile.WriteError("Error creating LoggedDocs storage directory:\n" + ex);
                                            }
                                        }
                                        if (bResult)
                                        {
                                            try
                                            {
                                                journalPath = Path.Combine(path, @"JournalDocs");
                                                Directory.CreateDirectory(journalPath);
                                            }
                                            catch (Exception ex)
                                            {
                                                bResult = false;
                                                _logFile.WriteError("Error creating JournalDocs storage directory:\n" + ex);
                                            }
                                        }
                                        if (bResult)
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(Path.Combine(path, @"Images"));
                                            }
                                            catch (Exception ex)
                                            {
                                                bResult = false;
                                                _logFile.WriteError("Error creating Images storage directory:\n" + ex);
                                            }
                                        }
                                        if (bResult)
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(Path.Combine(path, @"Charts"));
                                            }
                                            catch (Exception ex)
                                            {
                                                bResult = false;
                                                _logFile.WriteError("Error creating Charts storage directory:\n" + ex);
                                            }
                                        }

                                        if (bResult)
                                        {
                                            // Move the logged docs if there are any to the correct directory...if the directory exists, copy from old to new...this is rather odd because the logged docs directory
                                            // already exists and is set when Operator10 is installed!
                                            if (!_sql.DbPath.EqualsNoCase(path))
                                            {
                                                // Move all files from the old log docs path to the new place...this should work even if there were no documents
                                                List<string> copied = new List<string>();
                                                // Files are copied, not moved, so the originals
                                                // under the database's DbPath stay. File.Copy
                                                // overwrites a file of the same name, and only names
                                                // that did not exist before are recorded in copied.
                                                try
                                                {
                                                    // A missing old LoggedDocs folder means there is
                                                    // nothing to copy, which counts as success. GetFiles
                                                    // lists only the top folder, so subfolders are not
                                                    // copied.
                                                    tempPath = Path.Combine(_sql.DbPath, "LoggedDocs");
                                                    if (Directory.Exists(tempPath))
                                                    {
                                                        DirectoryInfo di = new DirectoryInfo(tempPath);
                                                        foreach (FileInfo fi in di.GetFiles("*.*"))
                                                        {
                                                            string fileName = Path.Combine(loggedPath, fi.Name);
                                                            // The existence test must come before the copy;
                                                            // after it, every name exists and could no longer be
                                                            // told apart from a file that was there before.
                                                            if (!File.Exists(fileName)) copied.Add(fileName);
                                                            File.Copy(fi.FullName, fileName, true);
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    bResult = false;
                                                    _logFile.WriteError("Error occurred while copying Logged Docs to new storage path:\n" + ex);
                                                    // The documents this pass copied in are removed
                                                    // (documents already there stay), so that a failed
                                                    // copy does not leave a half-filled LoggedDocs
                                                    // folder. An error from the delete is logged.
                                                    try
                                                    {
                                                        foreach (string f in copied) File.Delete(f);     // Don't leave this directory in an incomplete state just in case it mattered in the future
                                                    }
                                                    catch (Exception exDel)
                                                    {
                                                        _logFile.WriteError("Error removing LoggedDocs storage directory:\n" + exDel);
                                                    }
                                                }
                                                if (bResult)
                                                    _logFile.WriteInformation("Successfully copied Logged Docs to new storage location.");
                                                else
                                                    _logFile.WriteError("Failure during copy of Logged Docs to new storage location.");
                                            }
                                            else
                                            {
                                                _logFile.WriteInformation("Storage paths match, so no need to copy documents.");
                                            }
                                        }
                                        if (bResult)
                                        {
                                            // Move the journal docs if there are any to the correct directory...if the directory exists, copy from old to new...this is rather odd because the journal docs directory
                                            // already exists and is set when Operator10 is installed!
                                            if (!_sql.DbPath.EqualsNoCase(path))
                                            {
                                                // Move all files from the old journal docs path to the new place...this should work even if there were no documents
                                                List<string> copied = new List<string>();
                                                try
                                                {
                                                    tempPath = Path.Combine(_sql.DbPath, "JournalDocs");
                                                    if (Directory.Exists(tempPath))
                                                    {
                                                        DirectoryInfo di = new DirectoryInfo(tempPath);
                                                        foreach (FileInfo fi in di.GetFiles("*.*"))
                                                        {
                                                            string fileName = Path.Combine(journalPath, fi.Name);
                                                            if (!File.Exists(fileName)) copied.Add(fileName);
                                                            File.Copy(fi.FullName, fileName, true);
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    bResult = false;
                                                    _logFile.WriteError("Error occurred while copying Journal Docs to new storage path:\n" + ex);
                                                    // As with LoggedDocs, files that were overwritten
                                                    // stay overwritten; only names this pass created are
                                                    // removed.
                                                    try
                                                    {
                                                        foreach (string f in copied) File.Delete(f);    // Don't leave this directory in an incomplete state just in case it mattered in the future
                                                    }
                                                    catch (Exception exDel)
                                                    {
                                                        _logFile.WriteError("Error removing JournalDocs storage directory:\n" + exDel);
                                                    }
                                                }
                                                if (bResult)
                                                    _logFile.WriteInformation("Successfully copied Journal Docs to new storage location.");
                                                else
                                                    _logFile.WriteError("Failure during copy of Journal Docs to new storage location.");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    _logFile.WriteError("Failed to create main storage directories.");
                                }
                            }
                        }
                        else
                        {
                            _logFile.WriteError("Failed to set StoragePath in License table.");
                        }
                    }
                    else
                    {
                        _logFile.WriteError("Desired storage path does not exist or is inaccessible:  " + path);
                    }
                }
                else
                {
                    _logFile.WriteError(string.Format("Could not establish a connection to License database '{0}': {1}", _dbLicenseName, license.LastError));
                }
            }
            if (bResult)
            {
                _logFile.WriteInformation("Created storage directories and set StoragePath in License table.");
            }

            return bResult;
        }

        /// <summary>
        /// Replace the Facility reference in the HotSpotLinkText with an ID based on the Facility that HotSpotLinkText pointed to, also correct space issues.
        /// </summary>
        private bool UpdateHotSpotsTable( )
        {
            string strSql = "";
            bool bResult = true;
            DataTable dt;
            // All hotspots are read into memory first and updated one at a time by HotSpotID. The
            // loop stops at the first failed UPDATE, and earlier rows keep their new values.
            dt = _sql.ReadDataTable("SELECT HotSpotID, HotSpotType, HotSpotLinkText FROM HotSpots");
            foreach (DataRow dr in dt.Rows)
            {
                // A NULL or blank link text is skipped, so that hotspot keeps the HotSpotLinkID
                // default of 0 it got when the column was added.
                string link = dr["HotSpotLinkText"] as string;
                if (!string.IsNullOrWhiteSpace(link))
                {
                    string tempFac = "";
                    SqlParams par;
                    int linkID = 0;
                    // A link of the form 'facility|name' is split at the first bar: the facility
                    // part is turned into a facility directory and the rest becomes the new link
                    // text. For example, 'North Plant|Daily Set' leaves 'Daily Set' plus a
                    // directory for 'North Plant'. Text without a bar keeps tempFac empty.
                    if (link.Contains("|"))
                    {
                        tempFac = dataFacility.FacilityDir(link.Substring(0, link.IndexOf('|')), _sql);
                        link = link.Substring(link.IndexOf('|') + 1);
                    }

                    // The ID lookup depends on the hotspot type, and only the ReportSet lookup
                    // uses the facility directory. Any other type keeps linkID 0 but still has its
                    // text rewritten.
                    switch ((HotSpotType)(int)dr["HotSpotType"])
                    {
                        case HotSpotType.DataView:
                            strSql = "SELECT DataViewID FROM DataView WHERE DVName = @dvName";
                            linkID = _sql.ReadInt(strSql, new SqlParams("@dvName", link, SqlDbType.NText));
                            break;
                        // Charts is filled by LegacyCharts, which runs before this step but
                        // converts no legacy charts, so chart links resolve to 0 here.
                        case HotSpotType.Chart:
                            strSql = "SELECT ChartID FROM Charts WHERE ChartName = @chartName";
                            linkID = _sql.ReadInt(strSql, new SqlParams("@chartName", link, SqlDbType.NText));
                            break;
                        case HotSpotType.ReportSet:
                            strSql = "SELECT GroupID FROM ReportGroups WHERE FacDir = @facDir AND GroupName = @groupName";
                            par = new SqlParams(new ZendeLiaSqlParam("@facDir", tempFac, SqlDbType.NText), new ZendeLiaSqlParam("@groupName", link, SqlDbType.NText));
                            linkID = _sql.ReadInt(strSql, par);
                            break;
                    }

                    // The text without the facility prefix is written back together with the ID,
                    // so the prefix is removed even when no ID was found.
                    strSql = "UPDATE HotSpots SET HotSpotLinkID = @linkID, HotSpotLinkText = @linkText WHERE HotSpotID = @hsID";
                    par = new SqlParams(new ZendeLiaSqlParam("@linkID", linkID, SqlDbType.Int), new ZendeLiaSqlParam("@linkText", link, SqlDbType.NText), new ZendeLiaSqlParam("@hsID", (int)dr["HotSpotID"], SqlDbType.Int));
                    bResult = bResult && _sql.Execute(strSql, par);
                    if (!bResult)
                    {
                        _logFile.WriteError("Error occurred while updating HotSpots: " + _sql.LastError);
                        break;
                    }
                }
            }
            if (bResult)
                _logFile.WriteInformation("Updated HotSpots table to replace Facility references with record IDs.");
            return bResult;
        }

        /// <summary>
        /// The CustomTemplates table got the wrong field name in the Properties field...it should have been TemplateData...make a copy of the records,
        /// drop the table and then create a new one and put the data into it.
        /// </summary>
        private bool CustomTemplates()
        {
            bool bResult = true;
            string strSql = "";
            // A temporary table left over from an earlier attempt is dropped first, so the CREATE
            // below does not collide with it.
            if (_sql.TableExists("tmpCustomTemplates"))
                _sql.Execute("DROP TABLE tmpCustomTemplates");
            if (_sql.TableExists("CustomTemplates"))
            {
                // The temporary table gets the corrected column layout, its own data file and a
                // unique index on TemplateName; a duplicate name in the old table therefore makes
                // the copy fail.
                strSql = "CREATE TABLE tmpCustomTemplates using 'tmpCustomTemplates.btr'(TemplateID IDENTITY,TemplateName VARCHAR(50) NOT NULL,TemplateData LONGVARCHAR NOT NULL,Properties LONGVARBINARY);CREATE UNIQUE INDEX Index__1 ON tmpCustomTemplates(TemplateName)";
                bResult = bResult && _sql.Execute(strSql);
                if (bResult)
                {
                    strSql = "SELECT TemplateID, TemplateName, TemplateData FROM CustomTemplates";
                    foreach (DataRow dr in _sql.ReadDataTable(strSql).Rows)
                    {
                        // TemplateID is inserted explicitly so existing IDs carry over; Properties
                        // is not copied and stays NULL in every row.
                        strSql = "INSERT INTO tmpCustomTemplates (TemplateID, TemplateName, TemplateData) VALUES (@templateID, @templateName, @templateData)";
                        SqlParams sp = new SqlParams(
                            new ZendeLiaSqlParam("@templateID", dr["TemplateID"], SqlDbType.Int),
                            new ZendeLiaSqlParam("@templateName", dr["TemplateName"], SqlDbType.NText),
                            new ZendeLiaSqlParam("@templateData", dr["TemplateData"], SqlDbType.NText));
                        bResult = bResult && _sql.Execute(strSql, sp);
                        if (!bResult)
                        {
                            _logFile.WriteError("Error occurred while updating CustomTemplates: " + _sql.LastError);
                            break;
                        }
                    }
                    // The old table is dropped, and the temporary one renamed into its place, only
                    // after every row has copied.
                    if (bResult)
                    {
                        if (_sql.TableExists("CustomTemplates"))
                        {
                            bResult = bResult && _sql.Execute("DROP TABLE CustomTemplates");
                            if (bResult)
                                _logFile.WriteInformation("Dropped table CustomTemplates.");
                            else
                                _logFile.WriteError("Failed to drop table CustomTemplates.");
                        }
                        bResult = bResult && _sql.Execute("ALTER TABLE RENAME tmpCustomTemplates TO CustomTemplates");
                        if (bResult)
                            _logFile.WriteInformation("Renamed table tmpCustomTemplates to CustomTemplates.");
                        else
                            _logFile.WriteError("Failed to rename table tmpCustomTemplates to CustomTemplates.");
                    }
                    else
                    {
                        // After a failed copy, the partial temporary table is removed and the
                        // original CustomTemplates stays as it was.
                        if (_sql.TableExists("CustomTemplates"))
                            _sql.Execute("DROP TABLE tmpCustomTemplates");
                    }
                }
                else
                {
                    _logFile.WriteError("Failed to create table tmpCustomTemplates.");
                }
            }
            if (bResult)
                _logFile.WriteInformation("Reconstructed CustomTemplates data into new table to correct Properties field.");
            return bResult;
        }

        /// <summary>
        /// Convert Interface table records and related trigger schedule records into the new table format.  Note that we cannot convert this into a job or backup/restore the
        /// job because that involves moving a file around.  So that leaves reconstructing a job from its component pieces.  There are some usage issues with OPC and DDE links,
        /// but those don't exactly relate to the change of the Schedule from a jobID field to the job binary.
        /// </summary>
        private bool LegacyOpcDdeLinks()
        {
            string strSql = "";
            // The target table is emptied first, so each run rebuilds OpcDdeLinks from Interface
            // alone.
            bool bResult = _sql.Execute("DELETE FROM OpcDdeLinks");

            if (bResult)
            {
                // Read the legacy interface table and write it out in the new format.
                strSql = "SELECT GroupID, NextTime, LinkName, FacName, LocName, ParName, DDE_OPC, SaveDataType, Service, Topic, Item, Enabled, ID, LastRun, LastData, LastDataType FROM Interface";

                // All Interface rows are read in one query; a link with any blank key field is
                // skipped silently and not carried into OpcDdeLinks.
                foreach (DataRow dr in _sql.ReadDataTable(strSql).Rows)
                {
                    string linkName = dr["LinkName"].ToString();
                    // The legacy facility name is turned into a facility directory, and a blank
                    // result gets the link skipped by the check below. Service is not one of the
                    // required fields.
                    string facDir = dataFacility.FacilityDir(dr["FacName"].ToString(), _sql);
                    string locName = dr["LocName"].ToString();
                    string parName = dr["ParName"].ToString();
                    string service = dr["Service"].ToString();
                    string topic = dr["Topic"].ToString();
                    string item = dr["Item"].ToString();

                    // Don't convert if any key field is empty!
                    if (!string.IsNullOrWhiteSpace(linkName)
                        && !string.IsNullOrWhiteSpace(facDir)
                        && !string.IsNullOrWhiteSpace(locName)
                        && !string.IsNullOrWhiteSpace(parName)
                        && !string.IsNullOrWhiteSpace(topic)
                        && !string.IsNullOrWhiteSpace(item))
                    {
                        // The legacy link ID selects this link's TriggerSchedule rows through
                        // TriggerID.
                        int iLinkID = (int)dr["ID"];
                        // Now reconstruct the trigger schedule table into a byte array
                        strSql = "SELECT BeginYear, BeginMonth, BeginDay, EndYear, EndMonth, EndDay, StartHour, StartMinute, MinutesDuration, MinutesInterval, Flags, TriggerType, TriggerType1, TriggerType2, TriggerType3, TriggerType4, RandomMinutesInt FROM TriggerSchedule WHERE TriggerID = @linkID";
                        // The same temporary path serves every link, and the file is deleted once
                        // a link's bytes have been read, before the next link builds its own.
                        string tempPath = Path.Combine(Path.GetTempPath(), "ddeconvert.job"); // It *must* have the .job file type...I don't know if it matters where it is kept or why
                        // The schedule starts as a single zero byte and keeps that value when
                        // CreateTask returns null, so such a link is still inserted.
                        byte[] job = { 0 };

                        using (ScheduledTasks tasks = new ScheduledTasks())
                        {
                            // Make up a task with a dummy program that is never run, this is where we stuff in all of our schedules
                            TaskScheduler.Task t;
                            try
                            {
                                // A failure to create the task ends the whole conversion, not just
                                // this link: the break leaves the outer foreach after the using
                                // block disposes the task set.
                                t = tasks.CreateTask(tempPath); // This will never be executed
                            }
                            catch (Exception ex)
                            {
                                bResult = false;
                                _logFile.WriteError(string.Format("Error processing schedule in OPC/DDE link '{0}':\n{1}", linkName, ex));
                                break;
                            }

                            // A null task skips trigger building, and job keeps its one-byte
                            // default.
                            if (t != null)
                            {
                                // Each trigger row of this link adds one trigger to the same task,
                                // so a link with three schedule rows gets a job with three
                                // triggers.
                                foreach (DataRow sched in _sql.ReadDataTable(strSql, new SqlParams("@linkID", iLinkID, SqlDbType.Int)).Rows)
                                {
                                    // The four 16-bit TriggerType1 to TriggerType4 values are
                                    // packed into one 64-bit value with TriggerType1 in the lowest
                                    // bits, and the pinned bytes are read back as a TriggerUnion.
                                    // On a little-endian machine, TriggerType1 fills the first two
                                    // bytes. The cast through ushort stops sign extension, so a
                                    // stored -1 becomes 0xFFFF in its own slot. For example, 2, 0,
                                    // 0, 0 gives 2.
                                    try
                                    {
                                        // Convert the record into native structures...most of these were copied from TaskSchedSetupUIForm
                                        GCHandle trig = GCHandle.Alloc((long)((long)(ushort)(short)sched["TriggerType1"] | (long)(ushort)(short)sched["TriggerType2"] << 16 | (long)(ushort)(short)sched["TriggerType3"] << 32 | (long)(ushort)(short)sched["TriggerType4"] << 48), GCHandleType.Pinned);
                                        NativeMethods.TriggerUnion tout = (NativeMethods.TriggerUnion)Marshal.PtrToStructure(trig.AddrOfPinnedObject(), typeof(NativeMethods.TriggerUnion));
                                        trig.Free();

                                        // TriggerType picks which member of the union holds the
                                        // settings. Only the five time-based types listed add a
                                        // trigger; any other value adds nothing and raises no
                                        // error.
                                        NativeMethods.TaskTriggerType t1 = (NativeMethods.TaskTriggerType)(int)sched["TriggerType"];
                                        switch (t1)
                                        {
                                            case NativeMethods.TaskTriggerType.TimeTriggerOnce:
                                                // A run-once trigger gets only the begin date, so it
                                                // fires at midnight; StartHour and StartMinute are
                                                // not passed.
                                                t.Triggers.Add(new TaskScheduler.RunOnceTrigger(new DateTime((int)(short)sched["BeginYear"], (int)(short)sched["BeginMonth"], (int)(short)sched["BeginDay"])));
                                                break;
                                            case NativeMethods.TaskTriggerType.TimeTriggerDaily:
                                                // Hours, minutes and intervals are unboxed as short,
                                                // so the TriggerSchedule columns must arrive as
                                                // 16-bit integers; any other type throws and fails
                                                // the conversion.
                                                t.Triggers.Add(new TaskScheduler.DailyTrigger((short)sched["StartHour"], (short)sched["StartMinute"], (short)tout.dailyTrigger.DaysInterval));
                                                break;
                                            case NativeMethods.TaskTriggerType.TimeTriggerMonthlyDate:
                                                // Each set bit of DaysOfTheMonth stands for one day,
                                                // bit 0 for day 1, and the day numbers are what gets
                                                // passed to MonthlyTrigger. For example a value of 5
                                                // gives {1,3}.
                                                int[] days = Enumerable.Range(1, 31).Where(d => (((long)tout.monthDateTrigger.DaysOfTheMonth >> (d - 1)) & 1) != 0).ToArray();
                                                t.Triggers.Add(new TaskScheduler.MonthlyTrigger((short)sched["StartHour"], (short)sched["StartMinute"], (int[])days, (TaskScheduler.MonthsOfTheYear)(short)tout.monthDateTrigger.Months));
                                                break;
                                            case NativeMethods.TaskTriggerType.TimeTriggerMonthlyDOW:
                                                // The days of the week, the weeks and the months are
                                                // cast from the union's fields straight to the
                                                // library's flag enums, with no range check.
                                                t.Triggers.Add(new TaskScheduler.MonthlyDOWTrigger((short)sched["StartHour"], (short)sched["StartMinute"], (TaskScheduler.DaysOfTheWeek)(short)tout.monthDOWTrigger.DaysOfTheWeek, (TaskScheduler.WhichWeek)(short)tout.monthDOWTrigger.WhichWeeks, (TaskScheduler.MonthsOfTheYear)(short)tout.monthDOWTrigger.Months));
                                                break;
                                            case NativeMethods.TaskTriggerType.TimeTriggerWeekly:
                                                t.Triggers.Add(new TaskScheduler.WeeklyTrigger((short)sched["StartHour"], (short)sched["StartMinute"], (TaskScheduler.DaysOfTheWeek)(short)tout.weeklyTrigger.DaysOfTheWeek, (short)tout.weeklyTrigger.WeeksInterval));
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        bResult = false;
                                        _logFile.WriteError(string.Format("Error processing schedule triggers for OPC/DDE link '{0}':\n{1}", linkName, ex));
                                        break;
                                    }
                                }

                                // The task is saved only when all triggers were added; the saved
                                // job is then read back from tempPath as the Schedule blob.
                                if (bResult)
                                {
                                    // Persist the job and dump the character array into the variable
                                    t.Save();
                                    // The whole file is read into job with one Read call sized by
                                    // the file length.
                                    using (FileStream fs = new FileStream(tempPath, FileMode.Open, FileAccess.Read))
                                    {
                                        job = new byte[fs.Length];
                                        fs.Read(job, 0, (int)fs.Length);
                                    }
                                }
                            }
                        }

                        // A trigger failure has already set bResult false, so the conversion stops
                        // here before this link is inserted.
                        if (!bResult)
                            break;

                        File.Delete(tempPath);  // We have the job data in the job array byte buffer
                        strSql = "INSERT INTO OpcDdeLinks (LinkName, Enabled, FacDir, LocName, ParName, SaveDataType1, SaveDataType2, IsOpcLink, Service, Topic, Item, GroupID, Schedule, LastAttempt, LastAttemptSuccess, LastAttemptValue, LastAttemptType) VALUES (@linkName, @enabled, @facDir, @locName, @parName, @saveDataType1, @saveDataType2, @isOpcLink, @service, @topic, @item, @groupID, @schedule, @lastAttempt, @lastAttemptSuccess, @lastAttemptValue, @lastAttemptType)";
                        // TypedData wraps the last stored value: whether it is blank sets
                        // LastAttemptSuccess, and its Value is stored as a float.
                        var val = new TypedData(dr["LastData"]);

                        // The legacy SaveDataType packs two numbers, the save mode in the high
                        // nibble and the format in the low nibble. For example, 19 gives mode 1,
                        // format 3, and 33 gives mode 2, format 1. Values without a case, such as
                        // 2 or 22, leave both at 0.
                        int saveMode = 0;
                        int saveFormat = 0;
                        // The cast to sbyte unboxes, so the column must arrive as a signed byte or
                        // the row throws.
                        switch ((sbyte)dr["SaveDataType"])
                        {
                            case 0:
                                saveMode = 0;
                                saveFormat = 0;
                                break;
                            case 1:
                                saveMode = 0;
                                saveFormat = 1;
                                break;
                            case 16:
                                saveMode = 1;
                                saveFormat = 0;
                                break;
                            case 17:
                                saveMode = 1;
                                saveFormat = 1;
                                break;
                            case 18:
                                saveMode = 1;
                                saveFormat = 2;
                                break;
                            case 19:
                                saveMode = 1;
                                saveFormat = 3;
                                break;
                            case 20:
                                saveMode = 1;
                                saveFormat = 4;
                                break;
                            case 21:
                                saveMode = 1;
                                saveFormat = 5;
                                break;
                            case 32:
                                saveMode = 2;
                                saveFormat = 0;
                                break;
                            case 33:
                                saveMode = 2;
                                saveFormat = 1;
                                break;
                            case 34:
                                saveMode = 2;
                                saveFormat = 2;
                                break;
                            case 35:
                                saveMode = 2;
                                saveFormat = 3;
                                break;
                            case 36:
                                saveMode = 2;
                                saveFormat = 4;
                                break;
                            case 37:
                                saveMode = 2;
                                saveFormat = 5;
                                break;
                        }

                        DateTime? lastRun;
                        // A stored LastRun of 0 becomes a NULL LastAttempt; any other value is
                        // converted with ToDateTime. The unboxing cast needs the column to arrive
                        // as a long.
                        if ((long)dr["LastRun"] == 0)
                            lastRun = null;
                        else
                            lastRun = ((long)dr["LastRun"]).ToDateTime();

                        // Enabled and DDE_OPC are passed on as bits just as they are read, with
                        // DDE_OPC becoming IsOpcLink; GroupID and LastDataType are unboxed as
                        // short and widened to int.
                        SqlParams sp = new SqlParams(
                            new ZendeLiaSqlParam("@linkName", linkName, SqlDbType.NText),
                            new ZendeLiaSqlParam("@enabled", dr["Enabled"], SqlDbType.Bit),
                            new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NText),
                            new ZendeLiaSqlParam("@locName", locName, SqlDbType.NText),
                            new ZendeLiaSqlParam("@parName", parName, SqlDbType.NText),
                            new ZendeLiaSqlParam("@saveDataType1", saveMode, SqlDbType.Int),
                            new ZendeLiaSqlParam("@saveDataType2", saveFormat, SqlDbType.Int),
                            new ZendeLiaSqlParam("@isOpcLink", dr["DDE_OPC"], SqlDbType.Bit),
                            new ZendeLiaSqlParam("@service", service, SqlDbType.NText),
                            new ZendeLiaSqlParam("@topic", topic, SqlDbType.NText),
                            new ZendeLiaSqlParam("@item", item, SqlDbType.NText),
                            new ZendeLiaSqlParam("@groupID", (int)(short)dr["GroupID"], SqlDbType.Int),
                            new ZendeLiaSqlParam("@schedule", job, SqlDbType.VarBinary, true),
                            new ZendeLiaSqlParam("@lastAttempt", lastRun, SqlDbType.DateTime),
                            new ZendeLiaSqlParam("@lastAttemptSuccess", !val.IsBlank(), SqlDbType.Bit),
                            new ZendeLiaSqlParam("@lastAttemptValue", val.Value, SqlDbType.Float),
                            new ZendeLiaSqlParam("@lastAttemptType", (int)(short)dr["LastDataType"], SqlDbType.Int)
                            );
                        // The first failed insert stops the conversion; links inserted before it
                        // remain in the table.
                        bResult = bResult && _sql.Execute(strSql, sp);
                        if (!bResult)
                        {
                            _logFile.WriteError("Failed to insert link into OpcDdeInterface table: " + _sql.LastError);
                            break;
                        }
                    }
                }
            }

            if (bResult)
            {
                _logFile.WriteInformation("Converted OPC/DDE links from Interface table into new OpcDdeLinks table.");
            }
            return bResult;
        }

        /// <summary>
        /// In going to states, the FacilitySetup table ReportState values are really redundant, replace with State
        /// </summary>
        private bool FacilityState()
        {
            string strSql = "";
            // bResult starts as whether Facility exists. The loop runs only when both the State
            // and ReportState columns exist; otherwise that first value is returned.
            bool bResult = _sql.TableExists("Facility");
            if (_sql.FieldExists("Facility", "State") && _sql.FieldExists("Facility", "ReportState"))
            {
                foreach (DataRow dr in _sql.ReadDataTable("SELECT Directory, State, ReportState FROM Facility").Rows)
                {
                    string state = dr["State"] as string;
                    string stateAbbrev = dr["ReportState"] as string;
                    // Only facilities with a blank State and a non-blank ReportState change; a
                    // State that is already set is never overwritten.
                    if (string.IsNullOrWhiteSpace(state))
                    {
                        if (!string.IsNullOrWhiteSpace(stateAbbrev))
                        {
                            // The abbreviation's index in GlobalVars.StatesAbbrev selects the full
                            // name at the same index in GlobalVars.States, so the two arrays must
                            // stay parallel. An abbreviation that is not found gives -1, and that
                            // facility is left alone.
                            int stateIndex = StringArrayEx.IndexOf(GlobalVars.StatesAbbrev, stateAbbrev, false);
                            if (stateIndex >= 0)
                            {
                                strSql = "UPDATE Facility SET State = @state WHERE Directory = @facDir";
                                SqlParams sp = new SqlParams(new ZendeLiaSqlParam("@state", GlobalVars.States[stateIndex], SqlDbType.NText), new ZendeLiaSqlParam("@facDir", dr["Directory"], SqlDbType.NText));
                                // A failed UPDATE stops the loop and is logged once after it; rows
                                // already updated keep their new State.
                                bResult = _sql.Execute(strSql, sp);
                                if (!bResult)
                                    break;

                            }
                        }
                    }
                }
                if (!bResult)
                {
                    _logFile.WriteError("Error updating State values in Facility table: " + _sql.LastError);
                }
            }
            if (bResult)
                _logFile.WriteInformation("Updated State values in Facility table.");
            return bResult;
        }

        /// <summary>
        /// Convert the DataView MRU list from registry to UserInfo storage.
        /// </summary>
        private bool DataViewMRU()
        {
            bool bResult = true;
            try
            {
                // The registry key is specific to the server and database, joined with a bar,
                // under the current user's hive; the result of ZendeLiaLicense.AppSplit becomes
                // part of the key path.
                string serverKey = _sql.ServerName + "|" + _sql.DatabaseName;
                string regKey = @"Software\ZendeLiaSoftware\Operator10" + ZendeLiaLicense.AppSplit("") + @"\MRU_\DataView\" + serverKey;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKey))
                {
                    if (key != null)
                    {
                        // Every registry value is taken as one DataView name, whatever the value
                        // is called. A name that matches no DataView, giving an ID of 0 or less,
                        // is dropped, and each match is pushed with the same date, one month
                        // before today.
                        Stack<Tuple<int, DateTime>> mru = new Stack<Tuple<int, DateTime>>();
                        foreach (string valName in key.GetValueNames())
                        {
                            // GetValue defaults to an empty string, so a value that cannot be
                            // found is skipped like a blank one; non-string values are skipped as
                            // well.
                            object dvName = key.GetValue(valName, "");
                            if (dvName is string && !string.IsNullOrEmpty(dvName as string))
                            {
                                string dvVal = (string)dvName;
                                string strSql = "SELECT DataViewID FROM DataView WHERE DVName = @dvName";
                                int dvID = _sql.ReadInt(strSql, new SqlParams("@dvName", dvVal, SqlDbType.NText));
                                if (dvID > 0)
                                {
                                    mru.Push(new Tuple<int, DateTime>(dvID, DateTime.Today.AddMonths(-1)));
                                }
                            }
                        }
                        // UserInfo is written only when at least one name matched; the registry
                        // key is left in place either way.
                        if (mru.Count > 0)
                        {
                            dataUserInfo.SetItemData(dataUserInfo.Category.System, "RecentDataViews", mru);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed registry read or query, fails this step and with
                // it the update.
                bResult = false;
                _logFile.WriteError("Error moving recent DataViews to UserInfo storage:\n" + ex);
            }

            if (bResult)
                _logFile.WriteInformation("Moved DataView MRU list from the Registry to UserInfo table.");

            return bResult;
        }

        /// <summary>
        /// Legacy reports are in a set of tables based on facility directory, this method is intended to read those tables, convert them and write them out to the new reports
        /// system in the single main database.  However, this means that reports coming from 10.xx servers will not read as they have prior to 10.93(?) when the report format
        /// was re-vamped.  This isn't much of a problem moving forward, but it does mean that old reports will appear hoPLsed and in some cases won't be usable.  The source for 
        /// the old reporting system has been moved to Common/Legacy/Deprecated in the main codebase, but it will never be used again in that project.  It still needs to be accessible
        /// here to convert reports.
        /// </summary>
        private bool LegacyReports()
        {
            bool bResult = true;
            string strSql = "";
            // The global userVars server and database point at the database being updated while
            // reports are converted; the earlier values are restored before both return
            // statements.
            string tempServer = userVars.serverName;
            string tempDb = userVars.dbName;

            userVars.serverName = _sql.ServerName;
            userVars.dbName = _sql.DatabaseName;

            // Storage is initialized only after userVars points at this database.
            userVars.Storage.Initialize();
            // The three target tables must exist and are emptied, so a rerun does not duplicate
            // reports. A missing table fails the step, but all three checks still run and log.
            if (_sql.TableExists("Reports"))
                bResult = bResult && _sql.Execute("DELETE FROM Reports");
            else
            {
                bResult = false;
                _logFile.WriteError("Could not convert reports because the table 'Reports' does not exist.");
            }
            if (_sql.TableExists("ReportGroups"))
                bResult = bResult && _sql.Execute("DELETE FROM ReportGroups");
            else
            {
                bResult = false;
                _logFile.WriteError("Could not convert report groups because the table 'ReportGroups' does not exist.");
            }
            if (_sql.TableExists("ReportGroupLinks"))
                bResult = bResult && _sql.Execute("DELETE FROM ReportGroupLinks");
            else
            {
                bResult = false;
                _logFile.WriteError("Could not convert report-group links because the table 'ReportGroupLinks' does not exist.");
            }
            // ReportsIncluded is dropped when present and not recreated in this method.
            if (_sql.TableExists("ReportsIncluded"))
                bResult = bResult && _sql.Execute("DROP TABLE ReportsIncluded");

            // Get the list of images in the library...just in case some old stuff was converted to use them.  16x16 is what has been used in the past
            List<string> images = new List<string>();
            // The 16x16 image names turn legacy icon numbers into image names; an empty list fails
            // the step as well.
            bResult = bResult && QuareRen.QuareRen.GetAllImageNames(new Size(16, 16), out images);
            bResult = bResult && images.Count > 0;

            if (!bResult)
            {
                _logFile.WriteError("Failed to fetch the list of application images for QuareRen to be used for reports conversion.");
                userVars.serverName = tempServer;
                userVars.dbName = tempDb;
                return bResult;
            }

            // Here create a Folder for each Facility
            if (_progress != null)
                _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nReport conversion...creating report Folders using Facilities";
            if (bResult)
            {
                // Phase one creates one top-level folder per facility, with ParentGroupID 0, named
                // after the facility and holding its directory and the ButtonFace colour in HTML
                // form. A facility is skipped when it lacks either legacy table or when a group
                // with its name already exists anywhere.
                foreach (DataRow dr in _sql.ReadDataTable("SELECT FacName, Directory FROM Facility ORDER BY FacName").Rows)
                {
                    string facDir = dr["Directory"] as string;
                    if (_sql.TableExists(facDir + "_ReportTree") && _sql.TableExists(facDir + "_RptSrc") && _sql.ReadInt("SELECT COUNT(*) FROM ReportGroups WHERE GroupName = @groupName", new SqlParams("@groupName", dr["FacName"], SqlDbType.NText)) == 0)
                    {
                        strSql = "INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName, BGColor) VALUES (0, @facDir, @groupName, NULL, NULL, @bgColor)";
                        SqlParams sp = new SqlParams(
                            new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NText),
                            new ZendeLiaSqlParam("@groupName", dr["FacName"], SqlDbType.NText),
                            new ZendeLiaSqlParam("@bgColor", ColorTranslator.ToHtml(SystemColors.ButtonFace), SqlDbType.NText));
                        if (!_sql.Execute(strSql, sp))
                        {
                            bResult = false;
                            _logFile.WriteError(string.Format("Failed to insert facility '{0}' as a new Folder in reporting.", dr["FacName"]));
                            break;
                        }
                    }
                }
            }

            // ReportSets are based on ReportGroups, which were saved in facility tables and really were just a einfo category...these need to be converted into ReportSets...
            // meaning that NULLs are not possible as they aren't pointed to by any other type of report...categories have that nuance, but ReportSets do not!
            if (_progress != null)
                _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nReport conversion...converting report groups into ReportSets";
            if (bResult)
            {
                // Phase two turns each legacy group header row, where PageName is '-', into a
                // child of its facility's top-level folder. A group that already exists with the
                // same directory and name is not inserted again.
                foreach (DataRow dr in _sql.ReadDataTable("SELECT FacName, Directory FROM Facility ORDER BY FacName").Rows)
                {
                    string facDir = dr["Directory"] as string;
                    string facName = dr["FacName"] as string;
                    if (!string.IsNullOrWhiteSpace(facDir) && !string.IsNullOrWhiteSpace(facName))
                    {
                        bool validFac = true;
                        if (!_sql.TableExists(facDir + "_ReportTree"))
                        {
                            validFac = false;
                            _logFile.WriteError(string.Format("Failure converting report groups, Facility '{0}' has no ReportTree table.", facName));
                        }
                        if (!_sql.TableExists(facDir + "_RptSrc"))
                        {
                            validFac = false;
                            _logFile.WriteError(string.Format("Failure converting report groups, Facility '{0}' has no RptSrc table.", facName));
                        }

                        if (validFac)
                        {
                            // The parent is found by facility name among the top-level groups; 0
                            // means phase one skipped or failed for this facility, which stops the
                            // conversion.
                            int parentGroup = _sql.ReadInt("SELECT GroupID FROM ReportGroups WHERE GroupName = @groupName AND ParentGroupID = 0", new SqlParams("@groupName", facName, SqlDbType.NText));
                            if (parentGroup > 0)
                            {
                                strSql = string.Format("SELECT ReportGroup, Icon FROM {0}_ReportTree WHERE ReportGroup != '-' AND PageName = '-' ORDER BY ReportGroup", facDir);
                                foreach (DataRow groupRec in _sql.ReadDataTable(strSql).Rows)
                                {
                                    SqlParams sp = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NText), new ZendeLiaSqlParam("@groupName", groupRec["ReportGroup"], SqlDbType.NText));
                                    if (_sql.ReadInt("SELECT COUNT(*) FROM ReportGroups WHERE FacDir = @facDir AND GroupName = @groupName", sp) == 0)
                                    {
                                        strSql = "INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName) VALUES (@parentID, @facDir, @groupName, NULL, @iconName)";
                                        string imageName = "ZendeLia_A";
                                        // A NULL icon is read as -1; the unboxing cast expects an
                                        // int column.
                                        int tempImage = groupRec["Icon"] is DBNull ? -1 : (int)groupRec["Icon"];
                                        // Icon 0 and icons outside the range 1 to 499 keep the
                                        // default image, as does an index of at least
                                        // images.Count. The last four characters are cut
                                        // off as the ".png" extension.
                                        if (tempImage > 0 && tempImage < 500 && tempImage < images.Count)
                                            imageName = images[tempImage].Substring(0, images[tempImage].Length - 4);   // Strip the .png extension
                                        sp = new SqlParams(
                                            new ZendeLiaSqlParam("@parentID", parentGroup, SqlDbType.Int),
                                            new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NText),
                                            new ZendeLiaSqlParam("@groupName", groupRec["ReportGroup"], SqlDbType.NText),
                                            new ZendeLiaSqlParam("@iconName", imageName ?? "", SqlDbType.NText));

                                        // A failed insert is logged and the rest of this
                                        // facility's groups are still tried; the loop then stops
                                        // after this facility.
                                        if (!_sql.Execute(strSql, sp))
                                        {
                                            bResult = false;
                                            _logFile.WriteError(string.Format("Failed to insert report group '{0}' during report conversion.", groupRec["ReportGroup"]));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bResult = false;
                                _logFile.WriteError(string.Format("Failed to convert report groups for facility '{0}' because it did not get created as a Category.", facName));
                            }
                        }

                        if (!bResult)
                            break;
                    }
                }
            }


            // Now we need to read the ReportTree in facility tables and re-build all of the reports from the RptSrc table, inserting the reports into the Reports table...this needs to be done
            // before the report groups are re-created, because we'll need the real Report ID to create the joined records in the ReportGroupLinks table.
            if (_progress != null)
                _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nReport conversion...converting individual reports";
            if (bResult)
            {
                foreach (DataRow dr in _sql.ReadDataTable("SELECT FacName, Directory FROM Facility ORDER BY FacName").Rows)
                {
                    string facName = dr["FacName"] as string;
                    string facDir = dr["Directory"] as string;

                    // Phase three rebuilds each distinct page name other than '-' in a facility's
                    // report tree as one new-style report.
                    strSql = string.Format("SELECT DISTINCT PageName FROM {0}_ReportTree WHERE PageName != '-' ORDER BY PageName", facDir);
                    DataTable dtPage = _sql.ReadDataTable(strSql);
                    if (dtPage.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtPage.Rows.Count; i++)
                        {
                            string page = dtPage.Rows[i]["PageName"] as string;
                            if (!string.IsNullOrEmpty(page))
                            {
                                // Strategy: Identify the editor from the tDefaultEditor parameter, get the report class instance, initialize it, loop through the parameter records it refers to, save it to the Reports table in the new database
                                string tableName = facDir + "_RptSrc";
                                // The tDefaultEditor record names the legacy editor; a read error
                                // or a blank value fails the whole conversion.
                                strSql = string.Format("SELECT Value FROM {0} WHERE ReportSource = @pageName AND Name = 'tDefaultEditor'", tableName);
                                string oldEditor = _sql.ReadString(strSql, new SqlParams("@pageName", page, SqlDbType.NText)); // At this point in legacy reporting, there could be only string
                                if (_sql.LastError != null || string.IsNullOrWhiteSpace(oldEditor))
                                {
                                    bResult = false;
                                    _logFile.WriteError(string.Format("Error attempting to read the editor value from '{0}' for report '{1}': {2}", tableName, page, _sql.LastError));
                                }

                                if (bResult)
                                {
                                    // GetNewEditor maps the legacy editor to its replacement. An
                                    // empty result only skips this page with a warning, while a
                                    // mapped editor that cannot be instantiated is an error.
                                    string newEditor = ReportHelpers.GetNewEditor(oldEditor);
                                    if (!string.IsNullOrEmpty(newEditor))
                                    {
                                        baseReport report = baseReport.GetReportInstance(newEditor);
                                        if (report != null)
                                        {
                                            // Every RptSrc record of the page is copied as strings
                                            // into an in-memory collection, which the chart-name
                                            // rewrite and ConvertReport then work on; the legacy
                                            // table itself is not changed.
                                            RptSrcRecColl rptRecs = new RptSrcRecColl();
                                            strSql = string.Format("SELECT Name, Type, Format, Value FROM {0}_RptSrc WHERE ReportSource = @pageName", facDir);
                                            foreach (DataRow dr2 in _sql.ReadDataTable(strSql, new SqlParams("@pageName", page, SqlDbType.NText)).Rows)
                                            {
                                                var recCopy = new RptSrcRec(dr2["Name"].ToString(), dr2["Type"].ToString(), dr2["Format"].ToString(), dr2["Value"].ToString());
                                                rptRecs.Add(recCopy);
                                            }


                                            report.AssignedFacility = facName;      // This must be the new facility name since we have to convert to the new Facility code naming scheme
                                            report.Init(int.MinValue);      // We're doing things 'by-hand' here, so there is no database reference...was set above to be a 'new' report
                                            report.ReportName = page;
                                            // Check for legacy charts that might have been renamed for a facility to avoid name conflicts and update the RptSrc records that containg the chart names
                                            StringBuilder rvalue = new StringBuilder();
                                            // tGraph holds a comma-separated chart list. Each name
                                            // found in _renamedCharts for this facility is
                                            // replaced with its new name, and empty entries are
                                            // dropped, so 'Flow,,Level' with Flow mapped to Flow2
                                            // becomes 'Flow2,Level'.
                                            RptSrcRec rec = rptRecs.GetRecByName("tGraph");
                                            if (rec != null)
                                            {
                                                foreach (string c in rec.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                                {
                                                    if (rvalue.Length > 0)
                                                        rvalue.Append(",");
                                                    string temp = c;
                                                    if (_renamedCharts.ContainsKey(facDir) && _renamedCharts[facDir].ContainsKey(c))
                                                        temp = _renamedCharts[facDir][c];
                                                    rvalue.Append(temp);
                                                }
                                                rec.Value = rvalue.ToString();
                                            }
                                            // The report is saved only when ConvertReport
                                            // succeeds; a false result writes no record and no log
                                            // line, and bResult is unchanged.
                                            if (report.ConvertReport(facName, rptRecs))
                                                report.SaveReportSource();
                                        }
                                        else
                                        {
                                            bResult = false;
                                            _logFile.WriteError("Failed to instantiate new editor '" + newEditor + "' for report page '" + page + "' in facility '" + facName + "'.");
                                        }
                                    }
                                    else
                                    {
                                        _logFile.WriteWarning("Skipping report '" + page + "' in facility '" + facName + "' because a new editor for report '" + oldEditor + "' is not available.");
                                    }
                                }
                            }
                        }
                    }
                    // After a page fails, the remaining pages of this facility do nothing, and the
                    // loop stops once the facility is done.
                    if (!bResult)
                        break;
                }
            }

            // Now correlate the ReportTree record to ReportsTable record for each facility
            if (_progress != null)
                _progress.Status = string.Format(_strProgress, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion) + "\nStep:  24.00\nReport conversion...create report-group links";
            if (bResult)
            {
                // Phase four links each converted report to its group, reading rows per facility
                // in group and page order and matching reports by directory and page name in the
                // new Reports table.
                foreach (DataRow dr in _sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                {
                    string facDir = dr["Directory"] as string;
                    string facTable = facDir + "_ReportTree";
                    int sortOrder = 0;
                    string prevGroup = "";
                    // The Export column is optional in the legacy tree; without it, every link
                    // gets ReportAction.Export.
                    bool hasExport = _sql.FieldExists(facTable, "Export");
                    if (hasExport)
                        strSql = string.Format(@"SELECT ReportGroup, PageName, Icon, Export FROM {0}_ReportTree WHERE ReportGroup != '-' AND PageName != '-' ORDER BY ReportGroup, PageName", facDir);
                    else
                        strSql = string.Format(@"SELECT ReportGroup, PageName, Icon FROM {0}_ReportTree WHERE ReportGroup != '-' AND PageName != '-' ORDER BY ReportGroup, PageName", facDir);
                    // Rows with '-' in either column are header rows and are left out.
                    DataTable dtReports = _sql.ReadDataTable(strSql);
                    foreach (DataRow rptDr in dtReports.Rows)
                    {
                        strSql = "SELECT ReportID FROM Reports WHERE FacDir = @facDir AND ReportName = @pageName";
                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NText), new ZendeLiaSqlParam("@pageName", rptDr["PageName"], SqlDbType.NText));
                        int reportID = _sql.ReadInt(strSql, sqlParams);
                        if (reportID > 0)
                        {
                            // Compute a sort order value for this report
                            if (!prevGroup.Equals(rptDr["ReportGroup"].ToString()))
                            {
                                // SortOrder starts again at 0 for each new group and counts up
                                // within it: group A with pages P1 and P2, then group B with P3,
                                // gives 0, 1 and 0. Pages without a converted report are passed
                                // over before this point, so they take no number.
                                prevGroup = (string)rptDr["ReportGroup"];
                                sortOrder = 0;
                            }
                            else
                            {
                                sortOrder++;
                            }

                            // Find out what we need to do if this report is clicked...reference the ReportTable and a RptSrcRecord to determine the report class, then if it supports printing to the browser or not
                            strSql = "SELECT GroupID FROM ReportGroups WHERE FacDir = @facDir AND GroupName = @groupName";
                            SqlParams sqlParams2 = new SqlParams(new ZendeLiaSqlParam("@facDir", facDir, SqlDbType.NText), new ZendeLiaSqlParam("@groupName", rptDr["ReportGroup"], SqlDbType.NText));
                            // Looks up the group that phase two created, by directory and group
                            // name.
                            int grpID = _sql.ReadInt(strSql, sqlParams2);

                            if (reportID >= 1 && grpID >= 1)  // We might get a report ID, but no group ID if the report was not converted (no editor available for it)
                            {
                                // reportDisplay starts as the Export flag. When the page's editor
                                // maps to a class that can be instantiated, it is replaced by that
                                // class's CanExport. True stores ReportAction.Print and false
                                // stores ReportAction.Export; the cast needs a non-NULL Export
                                // value.
                                bool reportDisplay = false;
                                if (hasExport)
                                {
                                    reportDisplay = (bool)rptDr["Export"];
                                    if (reportDisplay) // Should we attempt to display in the browser? If not, the default should remain PLViewer/HTML
                                    {
                                        string strSql2 = string.Format("SELECT Value FROM {0}_RptSrc WHERE ReportSource = @pageName AND Name = 'tDefaultEditor'", facDir);
                                        string editor = _sql.ReadString(strSql2, new SqlParams("@pageName", rptDr["PageName"], SqlDbType.NText));
                                        if (!string.IsNullOrEmpty(editor))
                                        {
                                            string newEditor = ReportHelpers.GetNewEditor(editor);
                                            if (!string.IsNullOrEmpty(newEditor))
                                            {
                                                baseReport report = baseReport.GetReportInstance(newEditor);
                                                if (report != null)
                                                {
                                                    reportDisplay = report.CanExport;       // CanExport is same as CanPrintToHTML...truth table, see ZendeLia.Reporting.baseReport.cs
                                                }
                                            }
                                        }
                                    }
                                }

                                strSql = "INSERT INTO ReportGroupLinks (GroupID, ReportID, SortOrder, Action) VALUES (@groupID, @reportID, @sort, @action)";
                                sqlParams2 = new SqlParams(
                                    new ZendeLiaSqlParam("@groupID", grpID, SqlDbType.Int),
                                    new ZendeLiaSqlParam("@reportID", reportID, SqlDbType.Int),
                                    new ZendeLiaSqlParam("@sort", sortOrder, SqlDbType.Int),
                                    new ZendeLiaSqlParam("@action", reportDisplay ? (int)ReportAction.Print : (int)ReportAction.Export, SqlDbType.Int));
                                // A failed link insert is logged but does not fail the step.
                                if (!_sql.Execute(strSql, sqlParams2))
                                {
                                    _logFile.WriteError(string.Format("Failed to create ReportGroupLink for group '{0}' and page '{1}'.", rptDr["ReportGroup"], rptDr["PageName"]));
                                }
                            }
                        }
                        else
                        {
                            _logFile.WriteWarning(string.Format("Unable to create ReportGroupLink for group '{0}' and page '{1}' (report wasn't found in new table...was there not a new editor for it?).", rptDr["ReportGroup"], rptDr["PageName"]));
                        }
                    }
                }
            }
            // Restores the earlier globals on the normal path, whether or not the phases
            // succeeded.
            userVars.serverName = tempServer;
            userVars.dbName = tempDb;
            if (bResult)
                _logFile.WriteInformation("Converted legacy reports to .NET Reporting.");

            return bResult;
        }
    }
}
