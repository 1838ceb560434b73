/*
 * Brings a database to release 25.03 in up to eight steps, with separate SQL for the Pervasive and
 * SQL Server providers, chosen by userVars.providerType. The steps clean and constrain
 * User.UserName, add Septic_Hauling permission columns and the septic hauling tables, and give LP,
 * Alpha and Facility an identity ID, with LastUpdated tracking for LP and Alpha. Each step runs
 * only if every earlier one succeeded. A failure is logged and skips the rest, while earlier steps
 * stay applied. DoUpdate writes the log header and footer around the work and returns the success
 * flag.
 */
using ZendeLia;
using ZendeLia.Calculation;
using ZendeLia.SharedResources.Properties;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ZendeLia.OP10_Net.Database_Updates
{
    /// <summary>
    /// The Update class, which performs an update from one release to another.
    /// </summary>
    public sealed class Update_2503   // USE THE SAME CLASS NAME FOR ALL Update_XXXX CONSTRUCTS!
    {
        /// <summary>
        /// Requires an open connection and a log; a closed connection is also rejected with
        /// ArgumentNullException. A blank strProgress keeps the empty default format, and a null
        /// progress means no status text is shown.
        /// </summary>
        public Update_2503(Sql sql, UpdateLog logFile, string strProgress = "", ZendeLiaProgress progress = null)
        {
            if (sql == null || !sql.ConnectionOpen)
            {
                throw new ArgumentNullException("sql", "Sql object must be valid and connected.");
            }

            this._logFile = logFile ?? throw new ArgumentNullException("logFile", "UpdateLog object cannot be null.");

            this._sql = sql;
            if (!string.IsNullOrWhiteSpace(strProgress))
            {
                this._strProgress = strProgress;
            }
            if (progress != null)
            {
                this._progress = progress;
            }
        }

        // This constructor has been added for backwards compatibility 
        public Update_2503(Sql sql, UpdateLog logFile) : this(sql, logFile, "", null) { }

        /// <summary>
        /// The step order carries dependencies. Duplicate and empty names must be gone before
        /// UserName becomes NOT NULL and unique. Referenced septic tables exist before the tables
        /// whose foreign keys point at them. ID is added before the trigger that joins on it.
        /// </summary>
        public bool DoUpdate() // ONE METHOD MUST BE NAMED DoUpdate
        {
            bool success = true;
            // StoragePath is placed in the common application data folder, under
            // ZendeLia\Operator10 followed by the application name from ZendeLiaLicense.AppSplit.
            userVars.StoragePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"ZendeLia\Operator10\" + ZendeLiaLicense.AppSplit().ToStringAppName()); // init userVars.StoragePath

            this._logFile.WriteHeader($"Begin release 25.03 database update for '{_sql.DatabaseName}'"); // SAVE THIS LINE!

            #region -- Main Update Code --
            // success gates every step. Once it is false no later step runs, and nothing done
            // earlier is undone.
            if (success) // ALWAYS START WITH if (success)...
            {  // ...STEP 1
                if (this._progress != null)
                {
                    // _strProgress is a format string whose {0} receives
                    // Resources.RequiredDbVersion; with the default empty string, only the step
                    // text appears.
                    this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                        + "\nStep:  25.03\nRemoving duplicate usernames from User table...";
                }

                // Parsed before the provider check, outside any try, and read only by SQL Server
                // steps 6 and 7. A server version string that Version cannot parse throws out of
                // DoUpdate with no footer written.
                Version verOrigin = new Version(Sql.GetSqlVersion(_sql.ServerName));


                // On the Pervasive path, identifiers are double-quoted and new tables are created
                // with USING to name their .btr files.
                if (userVars.providerType == DBProviderType.Pervasive)
                {
                    try
                    {
                        // This keeps the rows whose UserName occurs exactly once, and one row of
                        // each repeated name. If "bob" appears twice, one of his rows is kept
                        // after the table is refilled.
                        this._sql.Execute(@"SELECT u1.* INTO ""#temptable"" FROM ""User"" u1 WHERE u1.""UserName"" IN (SELECT u2.""UserName"" FROM ""User"" u2 GROUP BY u2.UserName HAVING COUNT(*) = 1)"); // Can't use @ in Btrieve, can only use single "" around the whole table name, including user ""data""
                        // Each name that occurs more than once adds a single TOP 1 row to the
                        // temporary table.
                        foreach (DataRow row in this._sql.ReadDataTable(@"SELECT ""UserName"" FROM ""User"" GROUP BY ""UserName"" HAVING COUNT(*) > 1").Rows)
                            this._sql.Execute(@"INSERT INTO ""#temptable"" SELECT TOP 1 * FROM ""User"" WHERE ""UserName"" = @name", new SqlParams("@name", row["UserName"], SqlDbType.VarChar));
                        // User is emptied only once the temporary table holds the kept rows.
                        // Dropping the temporary table afterwards lets step 3 create it again
                        // under the same name.
                        this._sql.Execute(@"DELETE FROM ""User""");
                        this._sql.Execute(@"INSERT INTO ""User"" SELECT * FROM ""#temptable""");
                        this._sql.Execute(@"DROP TABLE ""#temptable""");
                    }
                    catch (Exception ex)
                    {
                        // A failure here leaves success false, so steps 2 to 8 are skipped; the
                        // exception text goes to the log.
                        this._logFile.WriteError(String.Format("Error occured when removing duplicate usernames from the User table:\n{0}", ex));
                        success = false;
                    }

                    if (success) //...STEP 2
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nRemoving null or empty usernames from the User table...";
                        }
                        try
                        {
                            // Runs before step 3 so that no null UserName is copied back into the
                            // NOT NULL column.
                            this._sql.Execute(@"DELETE FROM ""User"" WHERE ""UserName"" IS NULL OR ""UserName"" = '' ");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error when removing null or empty usernames from User table:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 3
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nAltering the User table UserName column, setting as NOT NULL...";
                        }
                        try
                        {
                            // The column is redefined while User is empty: rows are copied to
                            // #temptable, the table is emptied, UserName becomes VARCHAR(30) NOT
                            // NULL, and the rows are copied back. If a statement fails, later ones
                            // in this step do not run, and rows copied so far stay in #temptable.
                            this._sql.Execute(@"SELECT u1.* INTO ""#temptable"" FROM ""User"" u1");
                            this._sql.Execute(@"DELETE FROM ""User""");
                            this._sql.Execute("ALTER TABLE \"User\" MODIFY \"UserName\" VARCHAR(30) NOT NULL");
                            this._sql.Execute(@"INSERT INTO ""User"" SELECT * FROM ""#temptable""");
                            this._sql.Execute(@"DROP TABLE ""#temptable""");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while altering user table UserName column to VARCHAR(30) NOT NULL:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 4
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nAdding unique constraint to User table UserName column...";
                        }
                        try
                        {
                            // The unique index is named idx_UserName. Step 1 has left at most one
                            // row per name for it to accept.
                            this._sql.Execute("CREATE UNIQUE INDEX idx_UserName ON \"User\"(UserName);");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while adding unique constraint to User table UserName column:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 5
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nCreating Septic Hauling tables...";
                        }
                        try
                        {
                            // Both permission tables get Septic_Hauling with default 0. On this
                            // path no group or user is given any other value.
                            this._sql.Execute("ALTER TABLE \"SecurityGroup\" ADD \"Septic_Hauling\" INTEGER DEFAULT 0");
                            this._sql.Execute("ALTER TABLE \"UserSecurity\" ADD \"Septic_Hauling\" INTEGER DEFAULT 0");
                            // Hauler, DischargerAccount and DischargeType come first because
                            // DischargeLoadInfo references all three. DisLoadParameters references
                            // DischargeLoadInfo, so it is created last.
                            this._sql.Execute("CREATE TABLE Hauler USING 'Hauler.btr' (ID IDENTITY PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, Name VARCHAR(255) NOT NULL, Address VARCHAR(500))");
                            this._sql.Execute("CREATE TABLE DischargerAccount USING 'DischargerAccount.btr' (ID IDENTITY PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, Name VARCHAR(255) NOT NULL, Address VARCHAR(500))");
                            this._sql.Execute("CREATE TABLE DischargeType USING 'DischargeType.btr' (ID IDENTITY PRIMARY KEY, Name VARCHAR(100) NOT NULL)");
                            this._sql.Execute("CREATE TABLE DischargeLoadInfo USING 'DischargeLoadInfo.btr' (ID IDENTITY PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, HaulerID INTEGER NOT NULL, DischargerAccountID INTEGER NOT NULL, DischargeTypeID INTEGER NOT NULL, DateTime DATETIME DEFAULT NOW() NOT NULL, Driver VARCHAR(255), OperatorName VARCHAR(255), Gallons DECIMAL(10, 2), Ph DECIMAL(4, 2), Ec INTEGER, CONSTRAINT FK_DLI_Hauler FOREIGN KEY(HaulerID) REFERENCES Hauler(ID), CONSTRAINT FK_DLI_DisAccount FOREIGN KEY(DischargerAccountID) REFERENCES DischargerAccount(ID), CONSTRAINT FK_DLI_DisType FOREIGN KEY(DischargeTypeID) REFERENCES DischargeType(ID))");
                            this._sql.Execute("CREATE TABLE DisLoadParameters USING 'DisLoadParameters.btr' (ID IDENTITY PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, DischargeLoadInfoID INTEGER NOT NULL, ParName VARCHAR(16) NOT NULL, Value FLOAT NOT NULL, CONSTRAINT FK_DLP_DLI FOREIGN KEY(DischargeLoadInfoID) REFERENCES DischargeLoadInfo(ID))");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while creating septic hauling tables:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 6
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nUpdating LP Table...";
                        }
                        try
                        {
                            // LP gets an identity primary key and a LastUpdated column defaulting
                            // to NOW(). No trigger is added on this path, so LastUpdated holds the
                            // value set on insert unless something else writes it.
                            this._sql.Execute("ALTER TABLE \"LP\" ADD \"ID\" IDENTITY PRIMARY KEY");
                            this._sql.Execute("ALTER TABLE \"LP\" ADD \"LastUpdated\" DATETIME DEFAULT NOW() NOT NULL");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while updating LP table:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 7
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nUpdating Alpha Table...";
                        }
                        try
                        {
                            // Same change as step 6, applied to Alpha.
                            this._sql.Execute("ALTER TABLE \"Alpha\" ADD \"ID\" IDENTITY PRIMARY KEY");
                            this._sql.Execute("ALTER TABLE \"Alpha\" ADD \"LastUpdated\" DATETIME DEFAULT NOW() NOT NULL");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while updating Alpha table:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 8
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nUpdating Facility Table...";
                        }
                        try
                        {
                            // Facility gets only the identity key, with no LastUpdated column.
                            this._sql.Execute("ALTER TABLE \"Facility\" ADD \"ID\" IDENTITY PRIMARY KEY");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while updating Facility table:\n{0}", ex));
                            success = false;
                        }
                    }
                }
                else if (userVars.providerType == DBProviderType.SqlServer)
                {
                    // The SQL Server path runs the same eight steps in T-SQL. Step 5 adds
                    // permission values by group name, and steps 6 and 7 choose their change
                    // tracking by server version.
                    try // ...STEP 1
                    {
                        // ROW_NUMBER numbers the rows inside each UserName group in no fixed
                        // order, and every row after the first is deleted. Exactly one arbitrary
                        // row per name survives, as on the Btrieve path.
                        this._sql.Execute(@"WITH CTE AS (
                                          SELECT UserName,
                                          ROW_NUMBER() OVER (PARTITION BY UserName ORDER BY (SELECT NULL)) AS RowNum
                                          FROM [User]
                        )
                        DELETE FROM CTE
                        WHERE RowNum > 1");
                    }
                    catch (Exception ex)
                    {
                        this._logFile.WriteError(String.Format("Error occured when removing duplicate usernames from the User table:\n{0}", ex));
                        success = false;
                    }

                    if (success) //...STEP 2
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nRemoving null or empty usernames from the User table...";
                        }
                        try
                        {
                            // Qualified with the dbo schema; like the Pervasive step, it runs
                            // before UserName becomes NOT NULL.
                            this._sql.Execute(@"DELETE FROM dbo.[User] WHERE UserName IS NULL OR UserName = ''");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error when removing null or empty usernames from User table:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 3
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nAltering the User table UserName column, setting as NOT NULL...";
                        }
                        try
                        {
                            // The column is changed in place, so no temporary copy of User is made
                            // on this path.
                            this._sql.Execute("ALTER TABLE [User] ALTER COLUMN UserName VARCHAR(30) NOT NULL");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while altering user table UserName column to VARCHAR(30) NOT NULL:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 4
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nAdding unique constraint to User table UserName column...";
                        }
                        try
                        {
                            // The unique constraint is named UserName, the same as the column it
                            // covers.
                            this._sql.Execute(@"ALTER TABLE [User] ADD CONSTRAINT UserName UNIQUE (UserName)");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while adding unique constraint to User table UserName column:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 5
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nCreating Septic Hauling tables...";
                        }
                        try
                        {
                            // WITH VALUES stores the default 0 in every existing row instead of
                            // leaving those rows NULL.
                            this._sql.Execute("ALTER TABLE SecurityGroup ADD Septic_Hauling INTEGER DEFAULT 0 WITH VALUES");
                            // Groups whose GroupName contains Full anywhere get 7, and those
                            // containing Restricted get 1. A name containing both ends at 1
                            // because the Restricted update runs second; all other groups keep 0.
                            this._sql.Execute("UPDATE SecurityGroup SET Septic_Hauling = 7 WHERE GroupName LIKE '%Full%' ");
                            this._sql.Execute("UPDATE SecurityGroup SET Septic_Hauling = 1 WHERE GroupName LIKE '%Restricted%' ");
                            this._sql.Execute("ALTER TABLE UserSecurity ADD Septic_Hauling INTEGER DEFAULT 0 WITH VALUES");
                            // User rows follow their group. The subquery yields the GroupIDs of
                            // matching groups that have users, rows with GroupID 0 also get 7, and
                            // the Restricted update runs last, so it wins where both match.
                            this._sql.Execute("UPDATE UserSecurity SET UserSecurity.Septic_Hauling = 7 WHERE UserSecurity.GroupID IN ( SELECT us.GroupID FROM SecurityGroup sg INNER JOIN UserSecurity us ON sg.GroupID = us.GroupID WHERE sg.GroupName LIKE '%Full%')");
                            this._sql.Execute("UPDATE UserSecurity SET UserSecurity.Septic_Hauling = 7 WHERE GroupID = 0");
                            this._sql.Execute("UPDATE UserSecurity SET UserSecurity.Septic_Hauling = 1 WHERE UserSecurity.GroupID IN ( SELECT us.GroupID FROM SecurityGroup sg INNER JOIN UserSecurity us ON sg.GroupID = us.GroupID WHERE sg.GroupName LIKE '%Restricted%')");

                            // Names and addresses are NVARCHAR here, and DischargeType also
                            // carries FacDir. Creation order follows the foreign keys, as on the
                            // Pervasive path.
                            this._sql.Execute("CREATE TABLE Hauler (ID INT IDENTITY(1, 1) PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, Name NVARCHAR(255) NOT NULL, Address NVARCHAR(500) NULL)");
                            this._sql.Execute("CREATE TABLE DischargerAccount (ID INT IDENTITY(1, 1) PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, Name NVARCHAR(255) NOT NULL, Address NVARCHAR(500) NULL)");
                            this._sql.Execute("CREATE TABLE DischargeType (ID INT IDENTITY(1, 1) PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, Name NVARCHAR(100) NOT NULL)");
                            this._sql.Execute("CREATE TABLE DischargeLoadInfo (ID INT IDENTITY(1, 1) PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, HaulerID INT NOT NULL, DischargerAccountID INT NOT NULL, DischargeTypeID INT NOT NULL, DateTime DATETIME NOT NULL DEFAULT GETDATE(), Driver NVARCHAR(255) NULL, OperatorName NVARCHAR(255) NULL, Gallons DECIMAL(10, 2), Ph DECIMAL(4, 2), Ec INT, CONSTRAINT FK_DLI_Hauler FOREIGN KEY(HaulerID) REFERENCES Hauler(ID), CONSTRAINT FK_DLI_DisAccount FOREIGN KEY(DischargerAccountID) REFERENCES DischargerAccount(ID), CONSTRAINT FK_DLI_DisType FOREIGN KEY(DischargeTypeID) REFERENCES DischargeType(ID))");
                            this._sql.Execute("CREATE TABLE DisLoadParameters (ID INT IDENTITY(1, 1) PRIMARY KEY, FacDir VARCHAR(8) NOT NULL, DischargeLoadInfoID INT NOT NULL, ParName VARCHAR(16) NOT NULL, Value FLOAT NOT NULL, CONSTRAINT FK_DLP_DLI FOREIGN KEY(DischargeLoadInfoID) REFERENCES DischargeLoadInfo(ID))");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while creating septic hauling tables:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 6
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nUpdating LP Table...";
                        }
                        try
                        {
                            // ID is added first because the older-server trigger joins the
                            // inserted rows to LP on ID.
                            this._sql.Execute("ALTER TABLE LP ADD ID INT IDENTITY(1,1) PRIMARY KEY");
                            // On servers with major version 13 or higher, LastUpdated becomes the
                            // ROW START and SysEndTime the ROW END of a SYSTEM_TIME period, both
                            // generated by the server. Only the period is declared; no statement
                            // here turns system versioning on.
                            if (verOrigin.Major >= 13)
                            {
                                this._sql.Execute("ALTER TABLE LP ADD LastUpdated DATETIME2 GENERATED ALWAYS AS ROW START NOT NULL DEFAULT SYSUTCDATETIME(), SysEndTime DATETIME2 GENERATED ALWAYS AS ROW END NOT NULL DEFAULT '9999-12-31 23:59:59.9999999', PERIOD FOR SYSTEM_TIME (LastUpdated, SysEndTime)");
                            }
                            else
                            {
                                // Older servers get the same two columns as ordinary defaults. An
                                // AFTER UPDATE trigger resets LastUpdated to the current UTC time
                                // for each updated row, while SysEndTime keeps its default.
                                this._sql.Execute("ALTER TABLE LP ADD LastUpdated DATETIME2 NOT NULL DEFAULT SYSUTCDATETIME(), SysEndTime DATETIME2 NOT NULL DEFAULT '9999-12-31 23:59:59.9999999'");
                                this._sql.Execute("CREATE TRIGGER trg_LP_Update ON LP AFTER UPDATE AS BEGIN SET NOCOUNT ON; UPDATE LP SET LastUpdated = SYSUTCDATETIME() FROM LP INNER JOIN inserted i ON LP.ID = i.ID; END;");
                            }
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while updating LP table:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 7
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nUpdating Alpha Table...";
                        }
                        try
                        {
                            // Same as step 6, applied to Alpha, with its own trigger
                            // trg_Alpha_Update on older servers.
                            this._sql.Execute("ALTER TABLE Alpha ADD ID INT IDENTITY(1,1) PRIMARY KEY");
                            if (verOrigin.Major >= 13)
                            {
                                this._sql.Execute("ALTER TABLE Alpha ADD LastUpdated DATETIME2 GENERATED ALWAYS AS ROW START NOT NULL DEFAULT SYSUTCDATETIME(), SysEndTime DATETIME2 GENERATED ALWAYS AS ROW END NOT NULL DEFAULT '9999-12-31 23:59:59.9999999', PERIOD FOR SYSTEM_TIME (LastUpdated, SysEndTime)");
                            }
                            else
                            {
                                this._sql.Execute("ALTER TABLE Alpha ADD LastUpdated DATETIME2 NOT NULL DEFAULT SYSUTCDATETIME(), SysEndTime DATETIME2 NOT NULL DEFAULT '9999-12-31 23:59:59.9999999'");
                                this._sql.Execute("CREATE TRIGGER trg_Alpha_Update ON Alpha AFTER UPDATE AS BEGIN SET NOCOUNT ON; UPDATE Alpha SET LastUpdated = SYSUTCDATETIME() FROM Alpha INNER JOIN inserted i ON Alpha.ID = i.ID; END;");
                            }
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while updating Alpha table:\n{0}", ex));
                            success = false;
                        }
                    }

                    if (success) // ...STEP 8
                    {
                        if (this._progress != null)
                        {
                            this._progress.Status = String.Format(this._strProgress, Resources.RequiredDbVersion)
                                + "\nStep:  25.03\nUpdating Facility Table...";
                        }
                        try
                        {
                            // Facility gets only the identity key, with no tracking columns.
                            this._sql.Execute("ALTER TABLE Facility ADD ID INT IDENTITY(1,1) PRIMARY KEY");
                        }
                        catch (Exception ex)
                        {
                            this._logFile.WriteError(String.Format("Error while updating Facility table:\n{0}", ex));
                            success = false;
                        }
                    }
                }
            }
            #endregion

            // A provider type other than Pervasive or SqlServer runs no step and leaves success
            // true, so it is logged as successful.
            if (success)
            {
                this._logFile.WriteInformation("Database update to 25.03 was successful.");
            }
            else
            {
                this._logFile.WriteWarning("Database update to 25.03 was unsuccessful.");
            }

            this._logFile.WriteFooter($"End release 25.03 database update for '{_sql.DatabaseName}'"); // SAVE THIS LINE!

            return success;
        }

        /// <summary>
        /// Connection used for every statement. The constructor checks that it is open, and nothing
        /// in this class closes it.
        /// </summary>
        private Sql _sql;
        /// <summary>
        /// Optional; when it is null, status text is never set.
        /// </summary>
        private ZendeLiaProgress _progress;
        /// <summary>
        /// Format string for status lines, empty unless the constructor received a non-blank value.
        /// </summary>
        private string _strProgress = "";
        private UpdateLog _logFile;
    }
}
