/*
 * Creates, drops and upgrades the application's tables through an Sql connection, supporting SQL
 * Server and Pervasive. RestructureDatabase is the entry point: it reads DbVersion from Options
 * and decides whether to stop, continue, or upgrade. An upgrade passes its state through instance
 * fields to UpdateDVSettings, which runs under a progress dialog. It then calls the Create helpers
 * for the shared tables and for each facility directory. Every helper chains its steps with &&, so
 * the first failure skips all later steps and makes the whole call return false.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class DatabaseTables
    {
        /// <summary>
        /// Only names that have a row in CreateTable are dropped; any other name returns false.
        /// Provider types other than SqlServer and Pervasive also return false.
        /// </summary>
        public bool DropTableDef(Sql sql, string tableName, string prefixName = null)
        {
            bool success = false;
            if (CreateTable.Select("TableName = '" + tableName + "'").Length == 0)
                return success;
            // A prefix and an underscore go in front of the name, so prefix "North" with "Data"
            // gives "North_Data"; a null or empty prefix leaves the name unchanged.
            string actualName = (string.IsNullOrEmpty(prefixName) ? "" : prefixName + "_") + tableName;
            switch (userVars.providerType)
            {
                case DBProviderType.SqlServer:
                    // Any ] inside the name is doubled so the bracketed identifier stays valid.
                    success = sql.Execute(string.Format(@"DROP TABLE [{0}]", actualName.Replace("]", "]]")));
                    break;
                case DBProviderType.Pervasive:
                    // The Pervasive dictionary is checked first, so a table that is already gone
                    // counts as a success instead of a failed DROP.
                    if (sql.ReadObject(string.Format(@"SELECT 1 FROM X$File WHERE Xf$Name = '{0}'", actualName.Replace("'", "''"))) != null)
                        success = sql.Execute(string.Format(@"DROP TABLE ""{0}"" IN DICTIONARY", actualName.Replace("\"", "\"\"")));
                    else
                        success = true;
                    break;
            }
            return success;
        }

        /// <summary>
        /// License tables get no prefix. Only License and Seat have their owner set, and each one
        /// right after it is created.
        /// </summary>
        public bool CreateLicenseTables(Sql sql)
        {
            bool success = true;
            success = success && CreateTableDef(sql, "License", null, true);
            success = success && sql.SetOwner("License", true);
            success = success && CreateTableDef(sql, "Seat", null, true);
            success = success && sql.SetOwner("Seat", true);
            success = success && CreateTableDef(sql, "StockPar", null, true);
            success = success && CreateTableDef(sql, "StandardLoc", null, true);
            success = success && CreateTableDef(sql, "InternalFormula", null, true);
            success = success && CreateTableDef(sql, "NAICS", null, true);
            success = success && CreateTableDef(sql, "Parameter_e", null, true);
            success = success && CreateTableDef(sql, "Parameter_m", null, true);
            return success;
        }

        /// <summary>
        /// These are per-facility table names that get the facility directory as a prefix.
        /// DropFacilityTables drops the same sixteen names, so a name added here also has to be
        /// added there.
        /// </summary>
        public static readonly string[] FacilityTableList = new string[]
        {
            "BioApp", "BioSite", "Chemical", "Data", "Formula", "Location", "Nitrogen", "Option", "PreInd2", "PreIndustry", "PreLimit",
            "Process", "Section", "SectionHist", "SiteLimit", "SiteOwner",
        };

        /// <summary>
        /// These shared tables are created without a prefix and in this order.
        /// </summary>
        public static readonly string[] DatabaseTableList = new string[]
        {
            "Options", "Alpha", "Audit", "BioAppLP", "ContainerNavData", "Containers", "ContainerSizes", "CustomTemplates", "DataNotes", "DataView",
            "DataViewColumn", "Facility", "Charts", "HotSpots", "Interface", "InternalFormula", "JournalActions", "JournalActionTypes", "JournalEvents",
            "JournalEventTypes", "JournalTemplates", "JournalUsers", "LoggedDocs", "LP", "LPSecurity", "NAICS", "OpcDdeLinks", "OperatorLog", "Parameter",
            "ProcessCalc", "ProcessCalcM", "ReportGroupLinks", "ReportGroups", "Reports", "SamplingLoc", "SamplingMPar", "SamplingMulti", "SamplingPar", "Schedules",
            "SecurityGroup", "StandardLoc", "StockFormula", "StockPar", "Sync", "User", "UserInfo", "UserSecurity", "ViewPages", "Views", "Hauler",
            "DischargerAccount", "DischargeType", "DischargeLoadInfo", "DisLoadParameters"
        };

        /// <summary>
        /// AddDefaultRecords is passed unchanged to each CreateTableDef call. Once one call fails,
        /// the remaining tables and the owner changes are skipped.
        /// </summary>
        public bool CreateDatabaseTables(Sql sql, bool AddDefaultRecords = true)
        {
            bool success = true;

            foreach (string tableName in DatabaseTableList)
                success = success && CreateTableDef(sql, tableName, "", AddDefaultRecords);

            // The owner is set on seven of the shared tables, and only after all of them have been
            // created.
            success = success && sql.SetOwner("Options", true);
            success = success && sql.SetOwner("Audit", true);
            success = success && sql.SetOwner("LPSecurity", true);
            success = success && sql.SetOwner("OperatorLog", true);
            success = success && sql.SetOwner("SecurityGroup", true);
            success = success && sql.SetOwner("User", true);
            success = success && sql.SetOwner("UserSecurity", true);
            return success;
        }

        public bool CreateFacilityTables(Sql sql, string directory, bool AddDefaultRecords = true)
        {
            bool success = true;
            foreach (string tableName in FacilityTableList)
                success = success && CreateTableDef(sql, tableName, directory, AddDefaultRecords);

            // The owner names use the same directory-plus-underscore form that DropTableDef
            // builds, so directory "North" targets "North_Data" and "North_Option".
            success = success && sql.SetOwner(directory + "_Data", true);
            success = success && sql.SetOwner(directory + "_Option", true);

            return success;
        }

        /// <summary>
        /// Adds AFTER UPDATE triggers that set LastUpdated to the current UTC time on the updated
        /// rows, matched to the inserted pseudo-table by ID.
        /// </summary>
        public bool PatchPre2016DB(Sql sql)
        {
            bool success = false;

            if (sql.TableExists("Alpha"))
                success = sql.Execute("CREATE TRIGGER trg_Alpha_Update ON Alpha AFTER UPDATE AS " +
                    "BEGIN SET NOCOUNT ON; UPDATE Alpha SET LastUpdated = SYSUTCDATETIME() FROM Alpha INNER JOIN inserted i ON Alpha.ID = i.ID; END;");
            // When Alpha does not exist, success is still false, so the method returns before it
            // looks at LP.
            if (!success)
                return false;
            
            // A missing LP table leaves success true from the Alpha step.
            if (success && sql.TableExists("LP"))
                success = sql.Execute("CREATE TRIGGER trg_LP_Update ON LP AFTER UPDATE AS " +
                    "BEGIN SET NOCOUNT ON; UPDATE LP SET LastUpdated = SYSUTCDATETIME() FROM LP INNER JOIN inserted i ON LP.ID = i.ID; END;");


            return success;
        }

        /// <summary>
        /// Tables are dropped in list order. A failure stops the loop, so the later tables stay in
        /// place.
        /// </summary>
        public bool DropFacilityTables(Sql sql, string directory)
        {
            bool success = true;
            success = success && DropTableDef(sql, "BioApp", directory);
            success = success && DropTableDef(sql, "BioSite", directory);
            success = success && DropTableDef(sql, "Chemical", directory);
            success = success && DropTableDef(sql, "Data", directory);
            success = success && DropTableDef(sql, "Formula", directory);
            success = success && DropTableDef(sql, "Location", directory);
            success = success && DropTableDef(sql, "Nitrogen", directory);
            success = success && DropTableDef(sql, "Option", directory);
            success = success && DropTableDef(sql, "PreInd2", directory);
            success = success && DropTableDef(sql, "PreIndustry", directory);
            success = success && DropTableDef(sql, "PreLimit", directory);
            success = success && DropTableDef(sql, "Process", directory);
            success = success && DropTableDef(sql, "Section", directory);
            success = success && DropTableDef(sql, "SectionHist", directory);
            success = success && DropTableDef(sql, "SiteLimit", directory);
            success = success && DropTableDef(sql, "SiteOwner", directory);
            return success;
        }

        /// <summary>
        /// Same as the full overload with AllowBackup false, so the backup prompt never appears.
        /// </summary>
        public bool RestructureDatabase(string serverName, string dbLicenseName, string dbName)
        {
            return RestructureDatabase(serverName, dbLicenseName, dbName, false);
        }

        public bool RestructureDatabase(string serverName, string dbLicenseName, string dbName, bool AllowBackup)
        {
            // Shows the wait cursor while the connection, upgrade and table creation run. The
            // cursor is reset to default at the end.
            Cursor.Current = Cursors.WaitCursor;

            bool success = false;
            using (Sql sql = new Sql(serverName, dbName, true))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    // An Options table means an existing database whose version must be checked.
                    // Without it, the database is treated as new.
                    if (sql.TableExists("Options"))
                    {
                        string sqlString = "";
                        string dbVersion = sql.ReadString("SELECT Value FROM Options WHERE OptionName = 'DbVersion'");
                        double DbVersion = TypedData.Blank.Value;
                        // If DbVersion is not numeric, TryParse fails and success stays false, so
                        // no tables are created.
                        if (double.TryParse(dbVersion, out DbVersion))
                        {
                            // When the stored version matches the required one, the method goes
                            // straight to the create steps below.
                            if (DbVersion == Resources.RequiredDbVersion)
                            {
                                success = true;
                            }
                            else if (DbVersion > Resources.RequiredDbVersion)
                            {
                                // A database newer than this program requires is left untouched
                                // and the method reports failure.
                                ZendeLiaMessageBox.Show(Resources.err_DatabaseVersion, "Database Version", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                success = false;
                            }
                            else if (DbVersion < Resources.RequiredDbVersion && DbVersion >= 0)
                            {
                                // The backup prompt appears only when the caller allowed it.
                                // Declining it continues the upgrade without a backup.
                                if (AllowBackup)
                                {
                                    if (ZendeLiaMessageBox.Show(string.Format("Would you like to backup the database '{0}' before it is upgraded?", dbName),
                                        "Backup Before Conversion?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        string dirPath = "";
                                        var dti = new PervasiveDti();
                                        // The backup needs a directory path from GetDbPath. An
                                        // empty path counts as not found.
                                        if (dti.GetDbPath(serverName, dbName, ref dirPath) && !string.IsNullOrEmpty(dirPath))
                                        {
                                            // A failed backup only shows a warning, and the
                                            // upgrade still goes ahead.
                                            if (!Sql.BackupDatabase(serverName, dbName, dirPath, true))
                                                ZendeLiaMessageBox.Show("The attempt to backup the current database has failed.",
                                                    "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            if (ZendeLiaMessageBox.Show(string.Format("Unable to determine a path for the database '{0}'.  Would you like to cancel database conversion?", dbName),
                                        "Cannot Backup - Cancel Conversion?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                            {
                                                // Cancelling here returns false before any upgrade
                                                // or table creation.
                                                return false;
                                            }
                                        }
                                    }
                                }
                                success = true;
                                // UpdateDVSettings runs inside the progress dialog callback, so
                                // its inputs go through these fields. Its outcome comes back
                                // through this.success, which is read again once the dialog
                                // closes.
                                this.sql = sql; this.serverName = serverName; this.dbName = dbName; this.dbLicenseName = dbLicenseName;
                                this.DbVersion = DbVersion; this.success = success;
                                ZendeLiaProgress.ShowDialog(null, null, progress => UpdateDVSettings(progress));
                                success = this.success;
                            }
                        }
                        // Both the matching-version case and a successful upgrade reach this
                        // point, and both create the shared and facility tables.
                        if (success)
                        {
                            // The license database name is set on the connection before any tables
                            // are created.
                            sql.dbLicenseNameFromDbName = dbLicenseName;
                            success = CreateDatabaseTables(sql, true);
                            // Each Directory value in Facility is passed as the prefix for that
                            // facility's table set. After a failure, the later rows are still read
                            // but their tables are skipped.
                            foreach (DataRow row in sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                                success = success && CreateFacilityTables(sql, (string)row["Directory"], true);
                        }
                    }
                    else
                    {
                        // For a new database, all tables are created first, and DbVersion is
                        // written only if every step succeeded. For example, a failed facility
                        // table leaves no DbVersion option behind.
                        sql.dbLicenseNameFromDbName = dbLicenseName;
                        success = CreateDatabaseTables(sql, true);
                        foreach (DataRow row in sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                            success = success && CreateFacilityTables(sql, (string)row["Directory"], true);
                        success = success && Sql.SetOption(sql, "DbVersion", Resources.RequiredDbVersion.ToString());
                    }
                }
            }
            // The cursor is reset before the result is returned, whatever the outcome.
            Cursor.Current = Cursors.Default;
            return success;
        }
    }
}
