/*
 * Brings a database forward one release at a time, from the version in DbVersion up to 25.03. Each
 * release is a guarded block that runs only while the shared success flag is still true and
 * DbVersion is below that release. When a block succeeds it raises DbVersion, so a later run skips
 * finished work. When it fails it shows a warning, and because success stays false every later
 * block is skipped. Releases up to 22.00 are written inline against the main connection this.sql,
 * with short-lived connections to the license and sample databases; from 23.00 on each release is
 * delegated to its own update class, and all of those share one UpdateLog. The required version is
 * written to the options table at the very end, and only if every step succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZendeLia;
using ZendeLia.OP10_Net.Database_Updates;

namespace ZendeLia
{
    public partial class DatabaseTables
    {
        /// <summary>
        /// Runs every pending release step and reports through progress, which must not be null
        /// because its properties are set at once. Nothing happens unless this.success is already
        /// true on entry, since every guard starts with it. DbVersion rises one release at a time,
        /// so a run that stops part-way leaves DbVersion at the last finished release, and a later
        /// call resumes from there. Sub-steps that only log exceptions can let a release be
        /// recorded even when part of its work did not happen.
        /// </summary>
        internal void UpdateDVSettings(ZendeLiaProgress progress)
        {
            // Composite format used by every status line. {0:0.00} prints the required version
            // with two decimals when that value is numeric, so 22 shows as 22.00. Each step
            // appends its own newline-separated detail, so the dialog shows the target release on
            // the first line and the current step below it.
            string Status = "Updating database to release {0:0.00}";

            // Cancelling is turned off for the whole run, because the steps drop and recreate
            // tables and move files on disk, and nothing in this method rolls those changes back.
            progress.AllowCancel = false;
            // Marquee style shows activity without a percentage; this method only ever sets status
            // text on the dialog, never a progress value.
            progress.Style = ProgressBarStyle.Marquee;

            #region RestructureDatabase()

            #region 19.00

            // Uses <= where later steps use <, so a database already at 19.00 enters this block
            // again. The block does no schema work and only records 19.00 as the version, as its
            // status text says; because the guard already requires success, rewriting the same
            // value is harmless.
            if (this.success && this.DbVersion <= 19.00)
            {
                // String.Concat joins the formatted first line with this step's text; every later
                // status update in this method builds its text the same way.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nSkipping 19.00");

                if (this.success)
                    this.DbVersion = 19.00;
                else
                    ZendeLiaMessageBox.Show("Database update to version 19.00 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 19.00 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 19.01

            // 19.01 does two independent jobs. It rebuilds the Facility definition inside the
            // PRESAMPLE sample database, and it rebuilds the three indexes on every facility's
            // _Note table in the main database. Both feed this.success through a short-circuiting
            // &&, so after one statement fails the remaining statements of this release are not
            // sent, while exceptions are only logged.
            if (this.success && this.DbVersion < 19.01)
            {
                // First status line of 19.01, shown before the sample databases are listed.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  19.01\nPRESAMPLE table fix");

                // Lists the sample-type databases on this server. Only the entry equal to
                // PRESAMPLE is opened; Equals compares with case sensitivity, so a name with
                // different casing is left alone.
                List<string> plList = Sql.GetDatabaseNamesList(this.serverName, DatabaseType.Sample);

                foreach (string item in plList)
                {
                    if (item.Equals("PRESAMPLE"))
                    {
                        try
                        {
                            // A separate connection scoped to the sample database. The using block
                            // disposes it before the loop moves on, so it never outlives this
                            // iteration.
                            using (Sql presampleSql = new Sql(this.serverName, item, true))
                            {
                                // When the connection did not open, nothing is executed and
                                // this.success is unchanged, so 19.01 can still be recorded
                                // without the PRESAMPLE rebuild having happened.
                                if (presampleSql != null && presampleSql.ConnectionOpen)
                                {
                                    // The dictionary definition is dropped first so that
                                    // CreateTableDef can write a fresh Facility definition under
                                    // the same name. If the drop returns false, the && skips the
                                    // create and the release is marked failed.
                                    this.success = this.success && presampleSql.Execute("DROP TABLE \"Facility\" IN DICTIONARY");

                                    // CreateTableDef is passed the sample connection, so the new
                                    // definition is written into PRESAMPLE and not into the main
                                    // database.
                                    this.success = this.success && this.CreateTableDef(presampleSql, "Facility", null, true);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the sample database are only logged; success keeps
                            // whatever value it had when the exception was thrown.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.01 [fix for Facility table in PRESAMPLE]:  {0}", ex.Message));
                        }
                    }
                }

                // The second half of 19.01 works on the main connection. It runs even if the
                // PRESAMPLE half failed, but once success is false the && stops its statements
                // from being sent.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  19.01\nNotes table index fix");

                // Runs the Facility query once to check that rows exist and again to iterate them.
                // An absent or empty Facility table skips the index rebuild entirely and leaves
                // success unchanged.
                if (this.sql.TableExists("Facility") && this.sql.ReadDataTable("SELECT * FROM \"Facility\"").Rows.Count > 0)
                {
                    foreach (DataRow dr in sql.ReadDataTable("SELECT * FROM \"Facility\"").Rows)
                    {
                        // Each facility's Directory value names its notes table: Directory
                        // followed by _Note, passed through StringEx.SqlSafe before it is spliced
                        // into SQL. Facilities without such a table are skipped.
                        if (this.sql.TableExists(String.Concat(StringEx.SqlSafe(dr["Directory"].ToString()),"_Note")))
                        {
                            // This local string named sql hides the field of the same name for the
                            // rest of the block, which is why the execute call below has to say
                            // this.sql. The batch drops Index_1 to Index_3 and then recreates all
                            // three.
                            string sql = "DROP INDEX \"" + StringEx.SqlSafe(dr["Directory"].ToString()) + "_Note\".\"Index_1\";";
                            sql += "DROP INDEX \"" + StringEx.SqlSafe(dr["Directory"].ToString()) + "_Note\".\"Index_2\";";
                            sql += "DROP INDEX \"" + StringEx.SqlSafe(dr["Directory"].ToString()) + "_Note\".\"Index_3\";";
                            // Index_1 is rebuilt on Sort only.
                            sql += "CREATE INDEX \"Index_1\" ON \"" + StringEx.SqlSafe(dr["Directory"].ToString()) + "_Note\"(\"Sort\");";
                            // Index_2 is unique over the DateTime and UserName pair, so two notes
                            // sharing both values stop this CREATE from succeeding.
                            sql += "CREATE UNIQUE INDEX \"Index_2\" ON \"" + StringEx.SqlSafe(dr["Directory"].ToString()) + "_Note\"(\"DateTime\", \"UserName\");";
                            // Index_3 covers DateTime alone. It is the last statement of the batch
                            // and has no trailing semicolon.
                            sql += "CREATE INDEX \"Index_3\" ON \"" + StringEx.SqlSafe(dr["Directory"].ToString()) + "_Note\"(\"DateTime\")";

                            try
                            {
                                // ExecuteMultiple receives the whole semicolon-separated batch as
                                // one string. Its boolean result is folded into this.success; once
                                // that is false, later facilities are skipped by the
                                // short-circuit.
                                this.success = this.success && this.sql.ExecuteMultiple(sql);
                            }
                            catch (Exception ex)
                            {
                                // The log line repeats the SqlSafe form of Directory so the
                                // failing facility can be identified; success is not changed.
                                ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.01 [fix for index in {0}_Note table]:  {1}", StringEx.SqlSafe(dr["Directory"].ToString()), ex.Message));
                            }
                        }
                    }
                }

                // Final status for 19.01. It is shown whether or not the release succeeded,
                // because the outcome is only decided on the next line.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  19.01\nFinished.");

                // Common ending of every inline release. On success, DbVersion moves to this
                // release so a rerun skips it. On failure a warning box invites a rerun, and
                // because success stays false every later guard in this method is false as well.
                if (this.success)
                    this.DbVersion = 19.01;
                else
                    ZendeLiaMessageBox.Show("Database update to version 19.01 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 19.01 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 19.02

            // 19.02 inverts the LimitType flag of every facility's SiteLimit data table. Applying
            // the inversion twice restores the original value, so only the DbVersion guard keeps
            // it to a single pass.
            if (this.success && this.DbVersion < 19.02)
            {
                // Status line for the SiteLimit flag step.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  19.02\nSiteLimit flag reversal");

                // Without a Facility table no SiteLimit table is touched, and 19.02 is still
                // recorded as done.
                if (this.sql.TableExists("Facility"))
                {
                    foreach (DataRow dr in this.sql.ReadDataTable("SELECT * FROM \"Facility\"").Rows)
                    {
                        // Directory is read without SqlSafe here; it is cleaned only where the
                        // table name is built.
                        string directory = dr["Directory"].ToString();
                        // Takes everything after the first underscore. For Directory DATA_001,
                        // IndexOf('_') is 4 and the length is 8, so Substring(5, 3) gives 001 and
                        // the table checked is Data_001_SiteLimit. With no underscore, IndexOf
                        // returns -1, the start becomes 0, and the whole Directory is used.
                        string location = directory.Substring(directory.IndexOf('_') + 1, directory.Length - directory.IndexOf('_') - 1);

                        // Facilities without a matching SiteLimit table are skipped silently.
                        if (this.sql.TableExists("Data_" + StringEx.SqlSafe(location) + "_SiteLimit"))
                        {
                            try
                            {
                                // The CAST to INTEGER followed by ABS(x - 1) swaps 0 and 1: 0
                                // gives ABS(-1) = 1 and 1 gives ABS(0) = 0. Every row is
                                // rewritten, and any other value changes too; for example 2
                                // becomes 1, and that value is not restored by a second pass.
                                this.success = this.success && this.sql.Execute("UPDATE \"Data_" + StringEx.SqlSafe(location) + "_SiteLimit\" SET LimitType=ABS(CAST(LimitType as " +
                                    "INTEGER)-1)");
                            }
                            catch (Exception ex)
                            {
                                // Only logged. A table that throws leaves success untouched, and
                                // the loop continues with the next facility.
                                ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.02 [fix for SiteLimit upper/lower flag]:  {0}", ex.Message));
                            }
                        }
                    }
                }

                // 19.02 is recorded only if every UPDATE that ran returned true.
                if (this.success)
                    this.DbVersion = 19.02;
                else
                    ZendeLiaMessageBox.Show("Database update to version 19.02 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 19.02 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 19.03

            // 19.03 adds what the login feature reads: the User, UserInfo and UserSecurity tables
            // in the main database, a UserPassword column on User, and a UseLoginPrompt column on
            // License in the license database.
            if (this.success && this.DbVersion < 19.03)
            {
                // Status line for the login-support step.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  19.03\nAdding User Login support");

                //-- Create new tables --

                if (!this.sql.TableExists("User"))
                    new DatabaseTables(null).CreateTableDef(this.sql, "User", null, true);

                // CreateTableDef is called on a throwaway DatabaseTables built with null, writing
                // into this.sql. Its return value is ignored, so a table that could not be created
                // does not fail 19.03; only the ALTER statements further down can fail it.
                if (!this.sql.TableExists("UserInfo"))
                    new DatabaseTables(null).CreateTableDef(this.sql, "UserInfo", null, true);

                // Each table is created only when absent, so rerunning 19.03 leaves existing
                // tables and their rows in place.
                if (!this.sql.TableExists("UserSecurity"))
                    new DatabaseTables(null).CreateTableDef(this.sql, "UserSecurity", null, true);

                //-- Add fields to existing tables --

                if (!this.sql.FieldExists("User", "UserPassword"))
                {
                    // The try covers both the owner statement and the ALTER, so an exception from
                    // either is logged instead of leaving the method.
                    try
                    {
                        // The ALTER is sent only after the session owner statement returns true.
                        // If that statement returns false, the column is silently not added and
                        // success is not affected.
                        if (this.sql.Execute("SET OWNER='OWNER_PASSWORD'"))
                        {
                            // The column starts as VARCHAR(30). 20.00 later replaces its contents
                            // with encrypted text, and 22.00 widens it to VARCHAR(255).
                            this.success = this.success && this.sql.Execute("ALTER TABLE \"User\" ADD UserPassword VARCHAR(30)");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only logged; success stays as it was.
                        ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.03 [adding UserPassword field to table User]:  {0}", ex.Message));
                    }
                }

                // A second connection, to the license database named by dbLicenseName. This local
                // sql hides the field inside the using block, so every statement here targets the
                // license database and not the main one.
                using (Sql sql = new Sql(this.serverName, this.dbLicenseName, true))
                {
                    // The column is added only when License exists and does not already have
                    // UseLoginPrompt, which makes the step safe to repeat.
                    if (sql != null && sql.ConnectionOpen && sql.TableExists("License") && !sql.FieldExists("License", "UseLoginPrompt"))
                    {
                        try
                        {
                            // Same owner-statement gate as for User, but sent on the license
                            // connection.
                            if (sql.Execute("SET OWNER='OWNER_PASSWORD'"))
                            {
                                // The column is declared NOT NULL with a default of 0. 20.00 later
                                // reads it back and copies it into the main database as the
                                // UserLogin option.
                                this.success = this.success && sql.Execute("ALTER TABLE \"License\" ADD UseLoginPrompt BIT DEFAULT '0' NOT NULL");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only logged; success stays as it was.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.03 [adding UseLoginPrompt field to table License]:  {0}", ex.Message));
                        }
                    }
                }

                // 19.03 is recorded unless one of the two ALTER statements returned false.
                if (this.success)
                    this.DbVersion = 19.03;
                else
                    ZendeLiaMessageBox.Show("Database update to version 19.03 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 19.03 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 19.04

            // 19.04 renames a BOD parameter in three places. In the main database, Parameter rows
            // named Bod 5 Day are renamed; in the license database, Parameter_e and Parameter_m
            // rows named Bod 5 are renamed. Each rename also rewrites Description to BOD 5 Day.
            if (this.success && this.DbVersion < 19.04)
            {
                // The status line shows only the step number for 19.04.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  19.04");

                // A missing Parameter table skips the main-database rename without failing the
                // release.
                if (this.sql.TableExists("Parameter"))
                {
                    try
                    {
                        // Counts the rows already named BOD 5. The rename runs only when that
                        // count is 0, so an existing BOD 5 row is never joined by a renamed one.
                        int bodCount = this.sql.ReadInt("SELECT COUNT(*) FROM \"Parameter\" WHERE ParName = 'BOD 5'");

                        if (bodCount == 0)
                        {
                            // The UPDATE may match any number of rows, including none; only a
                            // false return fails the release.
                            this.success = this.success && this.sql.Execute("UPDATE \"Parameter\" SET ParName = 'BOD 5', Description = 'BOD 5 Day' WHERE ParName = 'Bod 5 Day'");
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.04 [fixing BOD par name in Parameter]:  {0}", ex.Message));
                    }
                }

                // Reopens the license database with the third constructor argument set to true, as
                // in 19.03. Both table checks below share this one connection.
                using (Sql sql = new Sql(this.serverName, this.dbLicenseName, true))
                {
                    // If the connection is not open, both license tables are skipped and success
                    // is unaffected.
                    if (sql != null && sql.ConnectionOpen && sql.TableExists("Parameter_e"))
                    {
                        try
                        {
                            // The same guard as in the main database: nothing is renamed when
                            // Parameter_e already has a BOD 5 row.
                            int bodCount = sql.ReadInt("SELECT COUNT(*) FROM \"Parameter_e\" WHERE ParName = 'BOD 5'");

                            if (bodCount == 0)
                            {
                                // The license tables match Bod 5, whereas the main Parameter table
                                // matched Bod 5 Day.
                                this.success = this.success && sql.Execute("UPDATE \"Parameter_e\" SET ParName = 'BOD 5', Description = 'BOD 5 Day' WHERE ParName = 'Bod 5'");
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.04 [fixing BOD par name in Parameter_3]:  {0}", ex.Message));
                        }
                    }

                    // Parameter_m is handled exactly like Parameter_e but with its own count
                    // check, so one table can be renamed while the other already had a BOD 5 row.
                    if (sql != null && sql.ConnectionOpen && sql.TableExists("Parameter_m"))
                    {
                        try
                        {
                            int bodCount = sql.ReadInt("SELECT COUNT(*) FROM \"Parameter_m\" WHERE ParName = 'BOD 5'");

                            if (bodCount == 0)
                            {
                                this.success = this.success && sql.Execute("UPDATE \"Parameter_m\" SET ParName = 'BOD 5', Description = 'BOD 5 Day' WHERE ParName = 'Bod 5'");
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 19.04 [fixing BOD par name in Parameter_m]:  {0}", ex.Message));
                        }
                    }
                }

                // 19.04 is recorded unless one of the three UPDATE statements returned false.
                if (this.success)
                    this.DbVersion = 19.04;
                else
                    ZendeLiaMessageBox.Show("Database update to version 19.04 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 19.04 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 20.00

            // 20.00 is the largest inline release. It first copies the login flag from License
            // into the options table. Then, only when the database folder can be found, it moves
            // the document-prompt settings from op10.cfg into options, re-registers Options under
            // a new file name, shortens sampling column names, rebuilds and encrypts User, removes
            // two security columns, renames a parameter, and converts each facility's desktop
            // data. The JrnlField index rebuild at the end runs either way.
            if (this.success && this.DbVersion < 20.00)
            {
                // Status line for copying the UseLoginPrompt flag.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nRelocate UseLoginPrompt flag");

                // Set to true once the CFG value has been parsed. While it is false, the four
                // prompt options are written as Never after the CFG block.
                bool promptTypesConverted = false;

                // Opens the license database with false as the third argument, unlike the true
                // used in 19.03 and 19.04. The value read here is written through this.sql, the
                // main connection, not through this local connection.
                using (Sql sql = new Sql(this.serverName, this.dbLicenseName, false))
                {
                    // If License is missing or the connection did not open, the UserLogin option
                    // is not written at all.
                    if (sql != null && sql.ConnectionOpen && sql.TableExists("License"))
                    {
                        try
                        {
                            // ReadBoolean reads UseLoginPrompt from the License query, and the
                            // option UserLogin is stored as the text 1 or 0. SetOption's result is
                            // not checked, so this copy cannot fail the release.
                            if (sql.ReadBoolean("SELECT \"UseLoginPrompt\" FROM \"License\""))
                                Sql.SetOption(this.sql, "UserLogin", "1");
                            else
                                Sql.SetOption(this.sql, "UserLogin", "0");
                        }
                        catch (Exception ex)
                        {
                            // Only logged; success stays as it was.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [cloning UseLoginPrompt from License to Options]:  {0}", ex.Message));
                        }
                    }
                }

                // Filled through ref by GetDbPath.
                string dbDirectory = String.Empty;

                // When GetDbPath returns false, every sub-step inside this if is skipped. Only the
                // license copy above and the JrnlField index rebuild below still run, and the
                // release can still be recorded as done.
                if (new PervasiveDti().GetDbPath(this.serverName, this.dbName, ref dbDirectory))
                {
                    #region Get rid of logged document prompts in CFG

                    // Status line for the step that moves the prompt settings out of the CFG file.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nCreate DocumentPromptType storage");

                    try
                    {
                        // The CFG file is expected directly in the database folder under the name
                        // op10.cfg. When it is absent, the Never defaults below are stored
                        // instead.
                        string cfgFile = String.Format(@"{0}\{1}", dbDirectory, "op10.cfg");

                        if (System.IO.File.Exists(cfgFile))
                        {
                            // Both the buffer capacity and the size passed to
                            // GetPrivateProfileString are 255 characters.
                            StringBuilder sb = new StringBuilder(255);

                            // GetPrivateProfileString copies the DocumentPromptType value from the
                            // Options section of the file into sb and returns the number of
                            // characters copied. A missing key copies the default 0, so the call
                            // still returns 1 and the conversion goes ahead with every 4-bit group
                            // set to 0, which maps to Never.
                            if (NativeMethods.GetPrivateProfileString("Options", "DocumentPromptType", "0", sb, 255, cfgFile) > 0)
                            {
                                // Receives the parsed value; it keeps all four prompt settings
                                // packed in one integer.
                                int tempForGetPrivateProfileString = 0;

                                // A value that is not a number fails TryParse, leaves
                                // promptTypesConverted false, and falls through to the Never
                                // defaults.
                                if (Int32.TryParse(sb.ToString(), out tempForGetPrivateProfileString))
                                {
                                    // 0xF keeps the low four bits. The value packs one prompt
                                    // setting per 4-bit group: DataView in bits 0-3, Chart in 4-7,
                                    // Report in 8-11 and Sampling in 12-15. In each group, 2 means
                                    // Prompt, 1 means Always and anything else means Never. For
                                    // example, 289 is 0x121: DataView 1 gives Always, Chart 2
                                    // gives Prompt, Report 1 gives Always and Sampling 0 gives
                                    // Never.
                                    int promptType = 0xF;

                                    // type holds one 4-bit group at a time and is reused for each
                                    // of the four settings.
                                    int type = tempForGetPrivateProfileString & promptType;
                                    // Each setting is stored in the in-memory
                                    // userVars.DocumentLogType and also, as the enum's integer
                                    // value, in the options table under the matching
                                    // LoggedDocumentsOptionLabels name, so the running session
                                    // holds the same values that are written to the database.
                                    userVars.DocumentLogType.DataView = type == 2 ? LoggedDocumentsLogType.Prompt : type == 1 ? LoggedDocumentsLogType.Always : LoggedDocumentsLogType.Never;
                                    Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptDataView.ToString(), ((int)userVars.DocumentLogType.DataView).ToString());

                                    // Shifting right by 4 moves the Chart group into the low bits
                                    // before the same 0xF mask is applied.
                                    type = (tempForGetPrivateProfileString >> 4) & promptType;
                                    userVars.DocumentLogType.Chart = type == 2 ? LoggedDocumentsLogType.Prompt : type == 1 ? LoggedDocumentsLogType.Always : LoggedDocumentsLogType.Never;
                                    Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptChart.ToString(), ((int)userVars.DocumentLogType.Chart).ToString());

                                    // A shift of 8 brings the Report group down into the low bits.
                                    type = (tempForGetPrivateProfileString >> 8) & promptType;
                                    userVars.DocumentLogType.Report = type == 2 ? LoggedDocumentsLogType.Prompt : type == 1 ? LoggedDocumentsLogType.Always : LoggedDocumentsLogType.Never;
                                    Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptReport.ToString(), ((int)userVars.DocumentLogType.Report).ToString());

                                    // A shift of 12 brings the Sampling group down. Any bits above
                                    // bit 15 are never examined.
                                    type = (tempForGetPrivateProfileString >> 12) & promptType;
                                    userVars.DocumentLogType.Sampling = type == 2 ? LoggedDocumentsLogType.Prompt : type == 1 ? LoggedDocumentsLogType.Always : LoggedDocumentsLogType.Never;
                                    Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptSampling.ToString(), ((int)userVars.DocumentLogType.Sampling).ToString());

                                    // Marks that all four options were written, so the Never
                                    // defaults below are not applied on top of them.
                                    promptTypesConverted = true;
                                }
                            }
                        }

                        // Reached when the file is missing, the read returns 0 characters, or the
                        // value is not an integer. Each of the four options is then written as
                        // Never.
                        if (!promptTypesConverted)
                        {
                            // The defaults are stored as the integer value of
                            // LoggedDocumentsLogType.Never, the same form the parsed path writes.
                            Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptDataView.ToString(), ((int)LoggedDocumentsLogType.Never).ToString());
                            Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptChart.ToString(), ((int)LoggedDocumentsLogType.Never).ToString());
                            Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptReport.ToString(), ((int)LoggedDocumentsLogType.Never).ToString());
                            Sql.SetOption(this.sql, LoggedDocumentsOptionLabels.DocPromptSampling.ToString(), ((int)LoggedDocumentsLogType.Never).ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while moving the CFG settings is only logged, so 20.00 can
                        // still succeed with the options not written.
                        ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [moving DocumentPromptType flags from CFG to Options]:  {0}", ex.Message));
                    }

                    #endregion

                    #region Rename Options to lower-case

                    // The Options table's data file is renamed from Options.mkd to Options.btr in
                    // three retried phases: drop the dictionary entry, move the file, then
                    // recreate the definition. Afterwards, success depends on the table and the
                    // new file both being present.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nRename Options.mkd table");

                    // Both paths are built from the folder returned by GetDbPath, joined with a
                    // literal backslash.
                    string oldFile = String.Format(@"{0}\{1}", dbDirectory, "Options.mkd");
                    string newFile = String.Format(@"{0}\{1}", dbDirectory, "Options.btr");

                    // Runs only when the table is registered and the old file is still present, so
                    // a database whose Options table already uses the new file is left alone.
                    if (this.sql.TableExists("Options") && System.IO.File.Exists(oldFile))
                    {
                        try
                        {
                            // Each of the three loops makes at most five tries with a 500 ms pause
                            // after each, about 2.5 seconds in the worst case, and stops as soon
                            // as the expected state is seen.
                            for (int i = 0; i < 5; i++)
                            {
                                // The DROP result is ignored; only TableExists decides whether
                                // another try is needed.
                                this.sql.Execute("DROP TABLE \"Options\" IN DICTIONARY");

                                // The pause comes before the check, so even a successful first try
                                // waits 500 ms.
                                System.Threading.Thread.Sleep(500);

                                if (!this.sql.TableExists("Options"))
                                    break;
                            }

                            // The file move is retried in the same way, once the dictionary entry
                            // is gone.
                            for (int i = 0; i < 5; i++)
                            {
                                try
                                {
                                    // File.Move throws IOException when the target already exists
                                    // or the source cannot be moved. The first such exception ends
                                    // the retry loop and leaves the final check to decide the
                                    // outcome; any other exception type reaches the outer catch
                                    // and fails the step.
                                    System.IO.File.Move(oldFile, newFile);
                                }
                                catch (System.IO.IOException)
                                {
                                    // Breaking out here does not mark failure by itself; the final
                                    // check does that if the new file is missing.
                                    break;
                                }

                                System.Threading.Thread.Sleep(500);

                                // The move counts as done when the old name is gone and the new
                                // one exists; otherwise another try follows after the pause.
                                if (!System.IO.File.Exists(oldFile) && System.IO.File.Exists(newFile))
                                    break;
                            }

                            // The definition is recreated only after the file has been moved, so
                            // the new entry is created while Options.btr is in place.
                            for (int i = 0; i < 5; i++)
                            {
                                // If CreateTableDef returns false, the step fails at once. If it
                                // returns true but the table is still not visible, another try
                                // follows after the pause.
                                if (!new DatabaseTables(null).CreateTableDef(this.sql, "Options", null, true))
                                {
                                    this.success = false;
                                    break;
                                }

                                // The pause gives the new entry time to show up before TableExists
                                // is asked.
                                System.Threading.Thread.Sleep(500);

                                if (this.sql.TableExists("Options"))
                                    break;
                            }

                            // Final check of both halves: the table must be registered again and
                            // Options.btr must exist, otherwise 20.00 is marked failed.
                            if (!this.sql.TableExists("Options") || !System.IO.File.Exists(newFile))
                                this.success = false;
                        }
                        catch (Exception ex)
                        {
                            // Unlike most sub-steps of 20.00, an exception while renaming Options
                            // fails the whole release, since by then the dictionary entry may
                            // already be gone.
                            this.success = false;

                            // The exception message is logged together with a description of the
                            // rename.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [renaming Options table from Options.mkd to Options.btr]:  {0}", ex.Message));
                        }
                    }

                    #endregion

                    #region Adjust field names in Sampling tables

                    // Shortens six SamplingLoc and six SamplingPar column names. Each rename runs
                    // only when the old name exists and the new one does not, so a rerun does
                    // nothing. Execute results are ignored and exceptions only logged, so none of
                    // these renames can fail 20.00.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nAdjust Sampling field name lengths");

                    if (this.sql.TableExists("SamplingLoc"))
                    {
                        try
                        {
                            // If the old and new names both exist, neither is touched and both
                            // columns remain.
                            if (this.sql.FieldExists("SamplingLoc", "CollectionMethod") && !this.sql.FieldExists("SamplingLoc", "CollectMeth"))
                            {
                                // RENAME COLUMN keeps the data under the new name; the renames are
                                // applied one after another, so an exception part-way leaves the
                                // earlier ones done.
                                this.sql.Execute("ALTER TABLE \"SamplingLoc\" RENAME COLUMN CollectionMethod TO CollectMeth");
                            }

                            if (this.sql.FieldExists("SamplingLoc", "SamplePointID") && !this.sql.FieldExists("SamplingLoc", "SampPointID"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingLoc\" RENAME COLUMN SamplePointID TO SampPointID");
                            }

                            if (this.sql.FieldExists("SamplingLoc", "SamplePointType") && !this.sql.FieldExists("SamplingLoc", "SampPointType"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingLoc\" RENAME COLUMN SamplePointType TO SampPointType");
                            }

                            if (this.sql.FieldExists("SamplingLoc", "CollectorPhone") && !this.sql.FieldExists("SamplingLoc", "CollPhone"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingLoc\" RENAME COLUMN CollectorPhone TO CollPhone");
                            }

                            if (this.sql.FieldExists("SamplingLoc", "SamplingTime") && !this.sql.FieldExists("SamplingLoc", "SampTime"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingLoc\" RENAME COLUMN SamplingTime TO SampTime");
                            }

                            if (this.sql.FieldExists("SamplingLoc", "SampleLocType") && !this.sql.FieldExists("SamplingLoc", "SampLocType"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingLoc\" RENAME COLUMN SampleLocType TO SampLocType");
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [fixing SamplingLoc field names]:  {0}", ex.Message));
                        }
                    }

                    // SamplingPar follows the same pattern, with its own try, so a failure in
                    // SamplingLoc does not stop these renames.
                    if (this.sql.TableExists("SamplingPar"))
                    {
                        try
                        {
                            // Each check pairs the long name with its shortened form.
                            if (this.sql.FieldExists("SamplingPar", "DataQualityReason") && !this.sql.FieldExists("SamplingPar", "DataQualReas"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingPar\" RENAME COLUMN DataQualityReason TO DataQualReas");
                            }

                            if (this.sql.FieldExists("SamplingPar", "DataQualityResults") && !this.sql.FieldExists("SamplingPar", "DataQualReslt"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingPar\" RENAME COLUMN DataQualityResults TO DataQualReslt");
                            }

                            if (this.sql.FieldExists("SamplingPar", "AnalysisStartDate") && !this.sql.FieldExists("SamplingPar", "AnalStartDate"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingPar\" RENAME COLUMN AnalysisStartDate TO AnalStartDate");
                            }

                            if (this.sql.FieldExists("SamplingPar", "AnalysisStartTime") && !this.sql.FieldExists("SamplingPar", "AnalStartTime"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingPar\" RENAME COLUMN AnalysisStartTime TO AnalStartTime");
                            }

                            if (this.sql.FieldExists("SamplingPar", "AnalysisCompDate") && !this.sql.FieldExists("SamplingPar", "AnalCompDate"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingPar\" RENAME COLUMN AnalysisCompDate TO AnalCompDate");
                            }

                            if (this.sql.FieldExists("SamplingPar", "AnalysisCompTime") && !this.sql.FieldExists("SamplingPar", "AnalCompTime"))
                            {
                                this.sql.Execute("ALTER TABLE \"SamplingPar\" RENAME COLUMN AnalysisCompTime TO AnalCompTime");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only logged; success stays as it was.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [fixing SamplingPar field names]:  {0}", ex.Message));
                        }
                    }

                    #endregion

                    #region Re-create User table record structure

                    // Rebuilds User with a new record layout while keeping its rows. The
                    // dictionary entry is dropped, the data file is renamed to User2.btr, and a
                    // User2 table is defined over that file with the old column list. Then a new
                    // User table is created, the rows are copied across with two extra values, and
                    // User2 is dropped.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nCreate new User table structure");

                    // Requires both the registered table and User.btr in the database folder. If
                    // either is missing, this sub-step is skipped without failing the release.
                    if (this.sql.TableExists("User") && System.IO.File.Exists(System.IO.Path.Combine(dbDirectory, "User.btr")))
                    {
                        try
                        {
                            // The data file must survive the drop, because the next statement
                            // moves User.btr.
                            if (this.sql.Execute("DROP TABLE \"User\" IN DICTIONARY"))
                            {
                                //Rename the "User.btr" file to "User2.btr" to enable re-creation of table from new record structure.
                                System.IO.File.Move(System.IO.Path.Combine(dbDirectory, "User.btr"), System.IO.Path.Combine(dbDirectory, "User2.btr"));
                                //Continue only if User.btr was renamed to User2.btr.
                                if (System.IO.File.Exists(System.IO.Path.Combine(dbDirectory, "User2.btr")))
                                {
                                    // USING 'user2.btr' binds the new User2 definition to the
                                    // renamed file, and the column list describes the old record
                                    // layout so that its existing rows can be read. UserName is
                                    // the primary key, and the string columns default to empty
                                    // strings.
                                    if (this.sql.Execute("CREATE TABLE \"User2\" USING 'user2.btr' ( \"UserName\" VARCHAR(30) DEFAULT ''  CASE , \"Description\" VARCHAR(30) DEFAULT ''  CASE , " +
                                       "\"DBAdmin\" INTEGER DEFAULT 0 , \"UserSecurity\" INTEGER DEFAULT 0 , \"AuditTrail\" INTEGER DEFAULT 0 , " +
                                         "\"Position\" VARCHAR(30) DEFAULT ''  CASE , \"Department\" VARCHAR(30) DEFAULT ''  CASE , \"Region\" VARCHAR(30) DEFAULT ''  CASE , " +
                                         "\"Enabled\" BIT DEFAULT 1 NOT NULL , \"UserPassword\" VARCHAR(30) DEFAULT ''  CASE , PRIMARY KEY(\"UserName\") );"))
                                    {
                                        // A new DatabaseTables(null) writes the current User
                                        // definition into this.sql; the copy goes ahead only if
                                        // that returns true.
                                        if (new DatabaseTables(null).CreateTableDef(this.sql, "User", null, true))
                                        {
                                            // Empties the newly created User table before copying,
                                            // so afterwards it holds only the rows read from
                                            // User2.
                                            if (this.sql.Execute("DELETE FROM \"User\""))
                                            {
                                                // All User2 rows are read into memory before the
                                                // first insert.
                                                DataTable userTable = this.sql.ReadDataTable("SELECT * FROM \"User2\"");

                                                foreach (DataRow dr in userTable.Rows)
                                                {
                                                    // VALUES is positional, so the new User table must
                                                    // list the ten copied columns first, in this order,
                                                    // followed by two more columns that every copied
                                                    // user gets as 7. Null strings become empty strings,
                                                    // and the integer columns are passed as read.
                                                    // Enabled is cast to bool, which relies on User2
                                                    // declaring it NOT NULL. Insert results are ignored.
                                                    this.sql.Execute("INSERT INTO \"User\" VALUES (@userName, @description, @dbAdmin, @userSecurity, @auditTrail, " +
                                                        "@position, @department, @region, @enabled, @userPassword, 7, 7)",
                                                        new SqlParams(new ZendeLiaSqlParam("@userName", (object)((dr["UserName"] as string) ?? String.Empty), SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@description", (object)((dr["Description"] as string) ?? String.Empty), SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@dbAdmin", dr["DBAdmin"], SqlDbType.Int),
                                                            new ZendeLiaSqlParam("@userSecurity", dr["UserSecurity"], SqlDbType.Int),
                                                            new ZendeLiaSqlParam("@auditTrail", dr["AuditTrail"], SqlDbType.Int),
                                                            new ZendeLiaSqlParam("@position", (object)((dr["Position"] as string) ?? String.Empty), SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@department", (object)((dr["Department"] as string) ?? String.Empty), SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@region", (object)((dr["Region"] as string) ?? String.Empty), SqlDbType.VarChar),
                                                            new ZendeLiaSqlParam("@enabled", (object)((bool)dr["Enabled"] ? 1 : 0), SqlDbType.Bit),
                                                            new ZendeLiaSqlParam("@userPassword", (object)((dr["UserPassword"] as string) ?? String.Empty), SqlDbType.VarChar)));
                                                }
                                            }
                                        }
                                    }

                                    // User2 is dropped whether the copy succeeded or not, as long
                                    // as the file move went through.
                                    this.sql.Execute("DROP TABLE \"User2\"");
                                }

                                // The step fails when User could not be recreated after its
                                // dictionary entry was dropped.
                                if (!this.sql.TableExists("User"))
                                    this.success = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception anywhere in the rebuild fails 20.00. By then User may
                            // already be unregistered or empty, with the rows still in User2.btr.
                            this.success = false;

                            // The exception message is logged together with a description of this
                            // sub-step.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [fixing User table record structure]:  {0}", ex.Message));
                        }
                    }

                    #endregion

                    #region Encrypt passwords

                    // Encrypts every non-empty UserPassword in place with
                    // UserPassEncrypt.EncryptString and GlobalVars.Operator10PasswordKey. Values
                    // are not checked for being already encrypted, so this relies on the release
                    // guard to run once per successful 20.00. Execute results are ignored, and
                    // there is no try here, so an exception leaves this method.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nEncrypting UserPassword data");

                    // The COUNT check skips the read when User is empty.
                    if (this.sql.TableExists("User") && this.sql.ReadInt("SELECT COUNT(*) FROM \"User\"") > 0)
                    {
                        // Rows with a null password are excluded by the query; empty ones are
                        // excluded by the check below.
                        DataTable userTable = this.sql.ReadDataTable("SELECT UserName, UserPassword FROM \"User\" WHERE UserPassword IS NOT NULL");

                        foreach (DataRow dr in userTable.Rows)
                        {
                            // The as cast gives null for a value that is not a string, and such
                            // rows are skipped like empty ones.
                            string password = dr["UserPassword"] as string;

                            if (!String.IsNullOrEmpty(password))
                            {
                                // Each row is matched on its UserName text, and the encrypted
                                // value replaces the plain one.
                                this.sql.Execute("UPDATE \"User\" SET UserPassword = @password WHERE UserName = @userName",
                                    new SqlParams(new ZendeLiaSqlParam("@password", (object)UserPassEncrypt.EncryptString(password, GlobalVars.Operator10PasswordKey), SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@userName", (object)dr["UserName"].ToString(), SqlDbType.VarChar)));
                            }
                        }
                    }

                    #endregion

                    #region Remove Desktop and Backup security settings

                    // Drops the Desktop and Backup columns from UserSecurity and SecurityGroup
                    // where they exist. The existence checks make a rerun harmless, and failures
                    // are only logged.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nRemove Backup and Desktop security fields");

                    if (this.sql.TableExists("UserSecurity"))
                    {
                        try
                        {
                            // Each column is dropped only if it is still present.
                            if (this.sql.FieldExists("UserSecurity", "Desktop"))
                            {
                                this.sql.Execute("ALTER TABLE \"UserSecurity\" DROP \"Desktop\"");
                            }

                            if (this.sql.FieldExists("UserSecurity", "Backup"))
                            {
                                this.sql.Execute("ALTER TABLE \"UserSecurity\" DROP \"Backup\"");
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [remove Desktop and Backup fields from UserSecurity]:  {0}", ex.Message));
                        }
                    }

                    // SecurityGroup gets the same two drops inside its own try.
                    if (this.sql.TableExists("SecurityGroup"))
                    {
                        try
                        {
                            if (this.sql.FieldExists("SecurityGroup", "Desktop"))
                            {
                                this.sql.Execute("ALTER TABLE \"SecurityGroup\" DROP \"Desktop\"");
                            }

                            if (this.sql.FieldExists("SecurityGroup", "Backup"))
                            {
                                this.sql.Execute("ALTER TABLE \"SecurityGroup\" DROP \"Backup\"");
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [remove Desktop and Backup fields from SecurityGroup]:  {0}", ex.Message));
                        }
                    }

                    #endregion

                    #region Fix Dissolved Oxygen parameter name

                    // Renames Dissolved Oxyg to Diss Oxygen, using the same kind of guard as the
                    // BOD rename in 19.04.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nFix Dissolved Oxygen parameter name");

                    if (this.sql.TableExists("Parameter"))
                    {
                        try
                        {
                            // The rename is skipped when any Diss Oxygen row already exists.
                            int oxygenCount = this.sql.ReadInt("SELECT COUNT(*) FROM \"Parameter\" WHERE ParName = 'Diss Oxygen'");

                            if (oxygenCount == 0)
                            {
                                // The UPDATE result is not checked, so this rename cannot fail
                                // 20.00.
                                this.sql.Execute("UPDATE \"Parameter\" SET ParName = 'Diss Oxygen' WHERE ParName = 'Dissolved Oxyg'");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only logged; success stays as it was.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [rename 'Dissolved Oxyg' parameter to 'Diss Oxygen' in Parameter]:  {0}", ex.Message));
                        }
                    }

                    #endregion

                    #region Convert C++ Desktop to .NET Dashboard

                    // Converts each facility's desktop data. For every facility, in FacName order,
                    // it copies the _Document table into LoggedDocs and copies _DataView and
                    // _DVColumn into DataView and DataViewColumn. It then turns the _Appear tabs
                    // and _Icon icons into a View with ViewPages and HotSpots, and points users at
                    // the new view. The whole loop runs only when Facility exists.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nConvert C++ desktop to .NET dashboard");

                    // The LoggedDocs table is created first, and its result is folded into
                    // success.
                    if (this.sql.TableExists("Facility"))
                    {
                        try
                        {
                            //-- Create tables --

                            if (!this.sql.TableExists("LoggedDocs"))
                                this.success = this.success && new DatabaseTables(null).CreateTableDef(this.sql, "LoggedDocs", null, true);

                            //-- Transfer and Adjust Data --

                            List<string> viewList = new List<string>();

                            // viewList, declared just above, collects every view this loop creates
                            // across all facilities; the user-layout part points a user at a view
                            // only if that view is in the list.
                            foreach (DataRow dr in this.sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY FacName").Rows)
                            {
                                #region Logged Documents

                                // The status text is reset on every facility pass, so the dialog
                                // cycles through the same three step names once per facility.
                                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nConvert Logged Documents");

                                try
                                {
                                    // The per-facility log table is Directory followed by
                                    // _Document. Each of its rows becomes one LoggedDocs row
                                    // tagged with the facility's Directory in FacDir.
                                    string tableName = String.Format("{0}_Document", dr["Directory"]);

                                    if (this.sql.TableExists(tableName))
                                    {
                                        DataTable logTable = new DataTable();

                                        // The INSERT text is kept in the field this.sqlString and
                                        // reused for every row; only the parameters change.
                                        this.sqlString = "INSERT INTO \"LoggedDocs\" (FacDir, DateLogged, Description, FileName, Type, UserName, Comment) " +
                                            "VALUES (@facDir, @dateLogged, @description, @fileName, @type, @userName, @comment)";

                                        // The table name is used as read, without SqlSafe.
                                        logTable = this.sql.ReadDataTable(String.Format("SELECT * FROM \"{0}\"", tableName));

                                        foreach (DataRow drLog in logTable.Rows)
                                        {
                                            // DateTime is passed as VarChar into DateLogged. The
                                            // other columns are passed through as read, DBNull
                                            // included.
                                            SqlParams sParams = new SqlParams(new ZendeLiaSqlParam("@facDir", dr["Directory"], SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@dateLogged", drLog["DateTime"], SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@description", drLog["Description"], SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@fileName", drLog["FileName"], SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@type", drLog["Type"], SqlDbType.Int),
                                                new ZendeLiaSqlParam("@userName", drLog["UserName"], SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@comment", drLog["Comment"], SqlDbType.VarChar));

                                            // Insert results are ignored; only an exception,
                                            // caught below, fails the release.
                                            this.sql.Execute(this.sqlString, sParams);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The exception message is logged together with a description
                                    // of this part.
                                    ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [conversion of Logged Documents]:  {0}", ex.Message));

                                    // Unlike the DataView and view conversions that follow, a
                                    // failure converting logged documents sets success to false.
                                    this.success = false;
                                }

                                #endregion

                                #region DataViews

                                // Status line for the DataView conversion of this facility.
                                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nConvert DataViews");

                                // Maps FacName followed by the original DataView name to the
                                // unique name the converted DataView receives; for example,
                                // FacName Plant and DVName Flow give the key PlantFlow. The map is
                                // created fresh for each facility, so the HotSpot conversion can
                                // only resolve links to DataViews of the same facility.
                                var facDvIdMap = new Dictionary<string, string>();

                                try
                                {
                                    //-- Create tables --

                                    if (!this.sql.TableExists("DataView"))
                                        new DatabaseTables(null).CreateTableDef(this.sql, "DataView", null, true);

                                    // DataView and DataViewColumn are created when missing. Their
                                    // results are not checked, so a failed creation only shows up
                                    // later as failed inserts.
                                    if (!this.sql.TableExists("DataViewColumn"))
                                        new DatabaseTables(null).CreateTableDef(this.sql, "DataViewColumn", null, true);

                                    //-- Transfer Data --

                                    //-- Get DataView data from DataView table --
                                    DataTable dvTable = new DataTable();
                                    // colTable is replaced for each DataView by that DataView's
                                    // own columns.
                                    DataTable colTable = new DataTable();
                                    string facDir = dr["Directory"].ToString();
                                    // Existence is checked on Directory followed by _DataView.
                                    string tableName = String.Format("{0}_DataView", StringEx.SqlSafe(facDir));

                                    if (this.sql.TableExists(tableName))
                                    {
                                        dvTable = this.sql.ReadDataTable(String.Format("SELECT * FROM \"{0}_DataView\" ", facDir));

                                        // A facility with an empty _DataView table contributes
                                        // nothing to the map.
                                        if (dvTable.Rows.Count > 0)
                                        {
                                            foreach (DataRow drDV in dvTable.Rows)
                                            {
                                                // Each DataView has its own try, so one failing
                                                // DataView does not stop the others.
                                                try
                                                {
                                                    // Saves the current ShowErrors value in quiet and
                                                    // turns error display off while this DataView
                                                    // converts, so failing statements do not raise
                                                    // dialogs. The saved value is written back at the
                                                    // end of the try.
                                                    bool quiet = this.sql.ShowErrors;

                                                    if (quiet)
                                                        this.sql.ShowErrors = false;

                                                    // Rows without a DVName are skipped.
                                                    string dvNameOrg = drDV["DVName"] as string;

                                                    if (String.IsNullOrEmpty(dvNameOrg))
                                                        continue;

                                                    // StringEx.Replace is given the characters - . / \ ,
                                                    // ? and tab with an empty replacement list, which
                                                    // clears them out of the name. The 22.00 step
                                                    // applies the same cleaning to DataViews created
                                                    // afterwards.
                                                    string dvName = StringEx.Replace(dvNameOrg, new string[] { "-", ".", "/", "\\", ",", "?", "\t" }, new string[] { });
                                                    // namelessDataViewName holds the candidate name
                                                    // during the search for a free one.
                                                    string namelessDataViewName = dvName;
                                                    int attempts = 1;

                                                    // Looks for a free name in DataView, which holds the
                                                    // DataViews of every facility converted so far. The
                                                    // cleaned name is tried first, then suffixes (01) to
                                                    // (99). For a 28-character base, base plus ' (01)'
                                                    // is 33 characters, which is over 30, so the first
                                                    // 25 characters are kept and the suffix appended,
                                                    // giving exactly 30. If (99) is also taken, attempts
                                                    // reaches 100 and the name becomes null.
                                                    while (this.sql.ReadInt("SELECT COUNT(*) FROM DataView WHERE DVName = @dvName", new SqlParams("@dvName", namelessDataViewName, SqlDbType.VarChar)) > 0)
                                                    {
                                                        if (attempts > 99)
                                                        {
                                                            namelessDataViewName = null;

                                                            break;
                                                        }

                                                        // D2 pads the counter to two digits, so the 3rd
                                                        // attempt gives ' (03)'.
                                                        string attemptString = String.Format(" ({0:D2})", attempts);

                                                        namelessDataViewName = dvName + attemptString;

                                                        // Truncation applies only when the combined name
                                                        // would exceed 30 characters; a base of 25 or fewer
                                                        // characters never reaches this branch.
                                                        if (namelessDataViewName.Length > 30)
                                                            namelessDataViewName = String.Concat(dvName.Substring(0, 25), attemptString);

                                                        attempts++;
                                                    }

                                                    // A null name means no free name was found, and this
                                                    // DataView is skipped entirely, columns included.
                                                    if (!String.IsNullOrEmpty(namelessDataViewName))
                                                    {
                                                        dvName = namelessDataViewName;

                                                        // The key uses the original, uncleaned name, because
                                                        // icons refer to DataViews through the ExecName
                                                        // stored in the old _Icon table.
                                                        facDvIdMap.Add(String.Format("{0}{1}", dr["FacName"], dvNameOrg), dvName);

                                                        // Columns are read from Directory followed by
                                                        // _DVColumn, matched on the original name and
                                                        // ordered by Sort. That order becomes the Order
                                                        // values 1, 2, 3 and so on of the new columns.
                                                        colTable = this.sql.ReadDataTable(String.Format("SELECT * FROM \"{0}_DVColumn\" WHERE DVName = @dvName ORDER BY Sort", facDir),
                                                            new SqlParams("@dvName", dvNameOrg, SqlDbType.VarChar));

                                                        // A DataView without columns is not inserted,
                                                        // although its name was already recorded in the map.
                                                        if (colTable.Rows.Count > 0)
                                                        {
                                                            // These three flags decide the Inverted and
                                                            // Intermittent bits of the new DataView, and whether
                                                            // the start formula is relative.
                                                            bool isInverted = false;
                                                            bool isIntermittent = false;
                                                            bool isFindPeak = false;

                                                            // oldType stays -1 unless DVType is a non-null
                                                            // SByte. -1 matches no case in the switch, so
                                                            // newType stays -1 as well.
                                                            int oldType = -1;
                                                            int newType = -1;

                                                            if (!(drDV["DVType"] is DBNull) && drDV["DVType"] is SByte)
                                                                oldType = (SByte)drDV["DVType"];

                                                            // periods stays -1 unless the column is a non-null
                                                            // Int16.
                                                            int periods = -1;
                                                            int newPeriods = 0;

                                                            if (!(drDV["Periods"] is DBNull) && drDV["Periods"] is Int16)
                                                                periods = (int)(Int16)drDV["Periods"];

                                                            // Date holds the old start-date formula.
                                                            string dateFormula = drDV["Date"].ToString();

                                                            // An empty value, or the word invalid in any case
                                                            // and with surrounding spaces, becomes twelve zeros,
                                                            // which the cases below treat as having no fixed
                                                            // date. A leading - or + marks a relative formula
                                                            // and sets isFindPeak.
                                                            if (String.IsNullOrEmpty(dateFormula) || dateFormula.Trim().Equals("invalid", StringComparison.OrdinalIgnoreCase))
                                                                dateFormula = "000000000000";
                                                            else if (dateFormula[0] == '-' || dateFormula[0] == '+')
                                                                isFindPeak = true;

                                                            // Both start with the empty string. Whatever a case
                                                            // leaves in dateStart decides the offset.
                                                            string dateStart = string.Empty;
                                                            string dateEnd = string.Empty;

                                                            // Maps the old type number to the new type, period
                                                            // count and the Inverted and Intermittent flags. Of
                                                            // the date values worked out in the cases, only
                                                            // dateStart is read after the switch, where its
                                                            // prefix picks the start-up offset. Old type 0
                                                            // becomes Hourly keeping its periods, 1 and 2 Daily
                                                            // inverted, 3 and 5 Daily, 4 Summary, and 6 Hourly
                                                            // with 24 periods; types 5 and 6 are intermittent.
                                                            switch (oldType)
                                                            {
                                                                case 0:
                                                                    {
                                                                        // Hourly keeps the old period count, which is -1
                                                                        // when the column was not an Int16.
                                                                        newType = (int)DataViewType.Hourly;
                                                                        newPeriods = periods;
                                                                        isInverted = false;
                                                                        isIntermittent = false;

                                                                        if (isFindPeak)
                                                                        {
                                                                            // A relative formula is kept as dateStart as
                                                                            // written, so a formula starting -1 later selects
                                                                            // the previous-period offset.
                                                                            dateStart = dateFormula;
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            // +0 selects the current-period offset when the
                                                                            // insert chooses one.
                                                                            dateStart = "+0";
                                                                        }
                                                                        else
                                                                        {
                                                                            DateTime dateBegin = StringEx.ToDateTime(dateFormula, true);

                                                                            // An absolute date gives a start at midnight on that
                                                                            // day. The formatted text begins with the year
                                                                            // digits, so neither offset prefix matches and the
                                                                            // DataView is set to prompt for its start.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(dateBegin.Year, dateBegin.Month, dateBegin.Day, 0, 0, 0, 1));
                                                                            string dateFinish = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(dateBegin.Year, dateBegin.Month, dateBegin.Day, 23, 59, 0, 1));
                                                                        }

                                                                        break;
                                                                    }
                                                                case 1:
                                                                    {
                                                                        // Old type 1 becomes Daily with 0 periods and
                                                                        // Inverted set.
                                                                        newType = (int)DataViewType.Daily;
                                                                        newPeriods = 0;
                                                                        isInverted = true;
                                                                        isIntermittent = false;

                                                                        if (isFindPeak)
                                                                        {
                                                                            dateStart = dateFormula;
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            dateStart = "+0";
                                                                        }
                                                                        else
                                                                        {
                                                                            bool hourlyToo = false;

                                                                            // The absolute form parses the formula with false as
                                                                            // the second argument.
                                                                            DateTime day = StringEx.ToDateTime(dateFormula, hourlyToo);
                                                                            // Start and end are both that day at midnight, and
                                                                            // the offset again becomes Prompt.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(day.Year, day.Month, day.Day));
                                                                            dateEnd = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(day.Year, day.Month, day.Day));
                                                                        }

                                                                        break;
                                                                    }
                                                                case 2:
                                                                    {
                                                                        // Old type 2 is also Daily and inverted. Its
                                                                        // relative formulas are worked out with a 6-day
                                                                        // span.
                                                                        newType = (int)DataViewType.Daily;
                                                                        newPeriods = 0;
                                                                        isInverted = true;
                                                                        isIntermittent = false;

                                                                        if (isFindPeak)
                                                                        {
                                                                            // The relative formula is kept as dateStart
                                                                            // unchanged; the arithmetic below only builds a
                                                                            // local end text.
                                                                            dateStart = dateFormula;

                                                                            int addedDays = 0;
                                                                            // Splits a relative formula on m or M. -1m splits
                                                                            // into -1 and an empty part, length 2, while -3
                                                                            // contains no m and stays a single part. The first
                                                                            // part is trimmed of d and m, parsed, and 6 is
                                                                            // added, so -1m gives 5 and the end text +5m, and -3
                                                                            // gives 3 and +3.
                                                                            string[] components = dateFormula.Split(new char[] { 'm', 'M' });

                                                                            // An empty first part, as in m1, is treated as 0.
                                                                            if (String.IsNullOrEmpty(components[0]))
                                                                                components[0] = "0";

                                                                            addedDays = 0;
                                                                            // TryParse sets addedDays to 0 when it fails, so an
                                                                            // unparsable part counts as 0.
                                                                            Int32.TryParse(components[0].Trim(new char[] { 'd', 'm', 'D', 'M' }), out addedDays);
                                                                            addedDays = addedDays + 6;

                                                                            if (components.Length == 2)
                                                                            {
                                                                                // A negative total keeps its own minus sign, and a
                                                                                // non-negative one gets a leading +.
                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}m", addedDays) : String.Format("+{0}m", addedDays);
                                                                            }
                                                                            else if (components.Length == 1)
                                                                            {
                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}", addedDays) : String.Format("+{0}", addedDays);
                                                                            }
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            // No fixed date: the DataView starts at the current
                                                                            // period.
                                                                            dateStart = "+0";
                                                                        }
                                                                        else
                                                                        {
                                                                            bool hourlyToo = false;
                                                                            DateTime day = StringEx.ToDateTime(dateFormula, hourlyToo);

                                                                            // The start is the parsed day at midnight. The end
                                                                            // six days later is computed, but the offset depends
                                                                            // on dateStart alone, which gives Prompt.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(day.Year, day.Month, day.Day));

                                                                            day = day.AddDays(6);

                                                                            string dateFinish = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(day.Year, day.Month, day.Day));
                                                                        }

                                                                        break;
                                                                    }
                                                                case 3:
                                                                    {
                                                                        // Old type 3 becomes Daily but not inverted.
                                                                        // Relative formulas use a month span: 1 is added in
                                                                        // the m form and 30 days in the day form.
                                                                        newType = (int)DataViewType.Daily;
                                                                        newPeriods = 0;
                                                                        isInverted = false;
                                                                        isIntermittent = false;

                                                                        if (isFindPeak)
                                                                        {
                                                                            dateStart = dateFormula;

                                                                            int addedDays = 0;
                                                                            string[] components = dateFormula.Split(new char[] { 'm', 'M' });

                                                                            if (String.IsNullOrEmpty(components[0]))
                                                                                components[0] = "0";

                                                                            addedDays = 0;
                                                                            Int32.TryParse(components[0].Trim(new char[] { 'd', 'm', 'D', 'M' }), out addedDays);

                                                                            if (components.Length == 2)
                                                                            {
                                                                                // In the m form, 1 is added to the parsed count.
                                                                                addedDays = addedDays + 1;

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}m", addedDays) : String.Format("+{0}m", addedDays);
                                                                            }
                                                                            else if (components.Length == 1)
                                                                            {
                                                                                // In the day form, 30 days are added.
                                                                                addedDays = addedDays + 30;

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}", addedDays) : String.Format("+{0}", addedDays);
                                                                            }
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            // With no fixed date both strings are empty. An
                                                                            // empty dateStart matches neither prefix, so this
                                                                            // DataView gets the Prompt offset.
                                                                            dateStart = String.Empty;

                                                                            dateEnd = String.Empty;
                                                                        }
                                                                        else
                                                                        {
                                                                            bool hourlyToo = false;
                                                                            DateTime month = StringEx.ToDateTime(dateFormula, hourlyToo);

                                                                            // The start is the first day of the parsed month.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(month.Year, month.Month, 1));

                                                                            // LastOfMonth supplies the number of the last day of
                                                                            // that month for the end.
                                                                            string dateFinish = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(month.Year, month.Month,
                                                                                DateTimeEx.LastOfMonth(month).Day));
                                                                        }

                                                                        break;
                                                                    }
                                                                case 4:
                                                                    {
                                                                        // Old type 4 becomes Summary. Relative forms add 11
                                                                        // in the m form or 365 days in the day form.
                                                                        newType = (int)DataViewType.Summary;
                                                                        newPeriods = 0;
                                                                        isInverted = false;
                                                                        isIntermittent = false;

                                                                        if (isFindPeak)
                                                                        {
                                                                            dateStart = dateFormula;

                                                                            int addedDays = 0;
                                                                            string[] components = dateFormula.Split(new char[] { 'm', 'M' });

                                                                            if (String.IsNullOrEmpty(components[0]))
                                                                                components[0] = "0";

                                                                            addedDays = 0;
                                                                            Int32.TryParse(components[0].Trim(new char[] { 'd', 'm', 'D', 'M' }), out addedDays);

                                                                            if (components.Length == 2)
                                                                            {
                                                                                addedDays = addedDays + 11;

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}m", addedDays) : String.Format("+{0}m", addedDays);
                                                                            }
                                                                            else if (components.Length == 1)
                                                                            {
                                                                                addedDays = addedDays + 365;

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}", addedDays) : String.Format("+{0}", addedDays);
                                                                            }
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            // No fixed date: the Summary starts at the current
                                                                            // period.
                                                                            dateStart = "+0";
                                                                        }
                                                                        else
                                                                        {
                                                                            bool hourlyToo = false;
                                                                            DateTime month = StringEx.ToDateTime(dateFormula, hourlyToo);

                                                                            // The start is the first day of the parsed month,
                                                                            // and the end is taken eleven months later.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(month.Year, month.Month, 1));

                                                                            DateTime newMonth = month.AddMonths(11);

                                                                            string dateFinish = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(month.Year, newMonth.Month,
                                                                                DateTimeEx.LastOfMonth(month.AddMonths(11)).Day));
                                                                        }

                                                                        break;
                                                                    }
                                                                case 5:
                                                                    {
                                                                        // Old type 5 becomes Daily and intermittent, with 0
                                                                        // periods stored.
                                                                        newType = (int)DataViewType.Daily;
                                                                        newPeriods = 0;
                                                                        isInverted = false;
                                                                        isIntermittent = true;

                                                                        if (isFindPeak)
                                                                        {
                                                                            // periods is reduced by one before it is used in the
                                                                            // relative-formula arithmetic. This only affects
                                                                            // this case, because the inserted period count is
                                                                            // newPeriods, which is 0.
                                                                            periods--;
                                                                            dateStart = dateFormula;

                                                                            int addedDays = 0;
                                                                            // addedPeriods receives the number after the m.
                                                                            int addedPeriods = 0;
                                                                            string[] components = dateFormula.Split(new char[] { 'm', 'M' });

                                                                            if (String.IsNullOrEmpty(components[0]))
                                                                                components[0] = "0";

                                                                            addedDays = 0;
                                                                            Int32.TryParse(components[0].Trim(new char[] { 'd', 'm', 'D', 'M' }), out addedDays);

                                                                            if (components.Length == 2)
                                                                            {
                                                                                // An empty second part, as in -2m, counts as 0
                                                                                // periods.
                                                                                if (components[1] == "")
                                                                                    components[1] = "0";

                                                                                addedPeriods = 0;
                                                                                Int32.TryParse(components[1], out addedPeriods);

                                                                                // Adds the reduced periods to the day part. For -2m3
                                                                                // with old periods 4, reduced to 3, addedDays
                                                                                // becomes 1 and addedPeriods stays 3, so dateEnd
                                                                                // becomes +3.
                                                                                addedDays = addedDays + periods;

                                                                                dateEnd = string.Empty;

                                                                                // A zero period count leaves dateEnd empty; a
                                                                                // positive count gets a leading +.
                                                                                if (addedPeriods > 0)
                                                                                    dateEnd = String.Format("+{0}", addedPeriods);
                                                                                else if (addedPeriods < 0)
                                                                                    dateEnd = String.Format("{0}", addedPeriods);

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}m{1}", addedDays, addedPeriods) :
                                                                                    String.Format("+{0}m{1}", addedDays, addedPeriods);
                                                                            }
                                                                            else if (components.Length == 1)
                                                                            {
                                                                                // In the day form, each period counts as 30 days.
                                                                                addedDays = addedDays + (periods * 30);

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}", addedDays) : String.Format("+{0}", addedDays);
                                                                            }
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            // No fixed date: dateStart is empty, so this
                                                                            // DataView also gets the Prompt offset.
                                                                            dateStart = String.Empty;

                                                                            string dateFinish = String.Format("+{0}m", periods);
                                                                        }
                                                                        else
                                                                        {
                                                                            bool hourlyToo = false;
                                                                            DateTime month = StringEx.ToDateTime(dateFormula, hourlyToo);

                                                                            // The start is the first day of the parsed month.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(month.Year, month.Month, 1));

                                                                            DateTime newMonth = month.AddMonths(periods);

                                                                            string dateFinish = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(month.Year, newMonth.Month,
                                                                                DateTimeEx.LastOfMonth(month.AddMonths(periods)).Day));
                                                                        }

                                                                        break;
                                                                    }
                                                                case 6:
                                                                    {
                                                                        // Old type 6 becomes Hourly with 24 periods and
                                                                        // Intermittent set.
                                                                        newType = (int)DataViewType.Hourly;
                                                                        newPeriods = 24;
                                                                        isInverted = false;
                                                                        isIntermittent = true;

                                                                        int subtractedDays = 0;

                                                                        // subtractedDays depends on the old period count.
                                                                        // Values 1 to 6 give periods minus 1, so 3 gives 2;
                                                                        // 7 gives 14; 8 gives 30; any other value, including
                                                                        // -1, leaves 0.
                                                                        switch (periods)
                                                                        {
                                                                            case 1:
                                                                            case 2:
                                                                            case 3:
                                                                            case 4:
                                                                            case 5:
                                                                            case 6:
                                                                                subtractedDays = periods - 1;
                                                                                break;
                                                                            case 7:
                                                                                subtractedDays = 14;
                                                                                break;
                                                                            case 8:
                                                                                subtractedDays = 30;
                                                                                break;
                                                                        }

                                                                        if (isFindPeak)
                                                                        {
                                                                            // The relative formula is again kept as dateStart.
                                                                            dateStart = dateFormula;

                                                                            int addedDays = 0;
                                                                            int addedPeriods = 0;
                                                                            string[] components = dateFormula.Split(new char[] { 'm', 'M' });

                                                                            if (String.IsNullOrEmpty(components[0]))
                                                                                components[0] = "0";

                                                                            addedDays = 0;
                                                                            Int32.TryParse(components[0].Trim(new char[] { 'd', 'm', 'D', 'M' }), out addedDays);

                                                                            if (components.Length == 2)
                                                                            {
                                                                                if (components[1] == "")
                                                                                    components[1] = "0";

                                                                                addedPeriods = 0;
                                                                                Int32.TryParse(components[1], out addedPeriods);

                                                                                // In the m form, the old period count is added to
                                                                                // the parsed period count before dateEnd is built.
                                                                                addedPeriods = addedPeriods + periods;

                                                                                dateEnd = string.Empty;

                                                                                if (addedPeriods > 0)
                                                                                    dateEnd = String.Format("+{0}", addedPeriods);
                                                                                else if (addedPeriods < 0)
                                                                                    dateEnd = String.Format("{0}", addedPeriods);

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}m{1}", addedDays, addedPeriods) :
                                                                                    String.Format("+{0}m{1}", addedDays, addedPeriods);
                                                                            }
                                                                            else if (components.Length == 1)
                                                                            {
                                                                                // In the day form, subtractedDays is added to the
                                                                                // parsed days.
                                                                                addedDays = addedDays + subtractedDays;

                                                                                string dateEndString = (addedDays < 0) ? String.Format("{0}", addedDays) : String.Format("+{0}", addedDays);
                                                                            }
                                                                        }
                                                                        else if (dateFormula == "000000000000")
                                                                        {
                                                                            // No fixed date: the DataView starts at the current
                                                                            // period.
                                                                            dateStart = "+0";

                                                                            // The end is subtractedDays later; for example, old
                                                                            // periods 7 give +14.
                                                                            dateEnd = String.Format("+{0}", subtractedDays);
                                                                        }
                                                                        else
                                                                        {
                                                                            // The absolute form parses with true as the second
                                                                            // argument, as old type 0 does.
                                                                            bool hourlyToo = true;
                                                                            DateTime day = StringEx.ToDateTime(dateFormula, hourlyToo);

                                                                            day.AddDays(subtractedDays);

                                                                            // The start is midnight of the parsed day. The text
                                                                            // begins with the year digits, so the offset becomes
                                                                            // Prompt.
                                                                            dateStart = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(day.Year, day.Month, day.Day, 0, 0, 0, 1));

                                                                            string dateFinish = DateTimeEx.ToYYYYMMDDHHMM(new DateTime(day.Year, day.Month, day.Day, 23, 59, 59, 1));
                                                                        }

                                                                        break;
                                                                    }
                                                            }

                                                            // dvFont stays empty if the screen font cannot be
                                                            // built. The empty string is then stored as the
                                                            // caption, date and data font.
                                                            string dvFont = "";

                                                            try
                                                            {
                                                                // The stored size is divided by 10 with integer
                                                                // division, so 95 gives 9 and 100 gives 10. The cast
                                                                // needs ScreenFontSize to hold an Int32; otherwise
                                                                // it throws and the catch below logs it.
                                                                using (Font tempFont = new Font(drDV["ScreenFontName"].ToString(), (int)drDV["ScreenFontSize"] / 10))
                                                                {
                                                                    // The Font type converter produces the font's text
                                                                    // form, which is what the VarChar font columns
                                                                    // store.
                                                                    if (tempFont != null)
                                                                        dvFont = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(tempFont);
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // Only logged; the DataView is still inserted with
                                                                // the empty font text.
                                                                ErrorHandler.WriteError(String.Format("Error in DataView Conversion (screen font):  {0}", ex.Message));
                                                            }

                                                            // Pins the raw byte array from reservedPrintData and
                                                            // reads a DVPrintDetail structure from its first
                                                            // bytes with Marshal.PtrToStructure. The array must
                                                            // be at least as long as that structure. A DBNull
                                                            // value makes the byte[] cast throw, and the
                                                            // per-DataView handler logs it.
                                                            var gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(((byte[])drDV["reservedPrintData"]), System.Runtime.InteropServices.GCHandleType.Pinned);
                                                            DVPrintDetail dvPrint = (DVPrintDetail)System.Runtime.InteropServices.Marshal.PtrToStructure(gcHandle.AddrOfPinnedObject(), typeof(DVPrintDetail));
                                                            // The RichTextBox serves only as an RTF reader. Each
                                                            // header and footer string is assigned as Rtf and
                                                            // read back as plain Text, with \n widened to \r\n.
                                                            RichTextBox rtBox = new RichTextBox();

                                                            try
                                                            {
                                                                // Text that is not valid RTF makes the Rtf setter
                                                                // throw; the catch then stores that position as an
                                                                // empty string. The other five positions follow the
                                                                // same pattern.
                                                                rtBox.Rtf = dvPrint.HeaderLeft;
                                                                dvPrint.HeaderLeft = rtBox.Text.Replace("\n", "\r\n");
                                                            }
                                                            catch
                                                            {
                                                                dvPrint.HeaderLeft = String.Empty;
                                                            }

                                                            try
                                                            {
                                                                rtBox.Rtf = dvPrint.HeaderCenter;
                                                                dvPrint.HeaderCenter = rtBox.Text.Replace("\n", "\r\n");
                                                            }
                                                            catch
                                                            {
                                                                dvPrint.HeaderCenter = String.Empty;
                                                            }

                                                            try
                                                            {
                                                                rtBox.Rtf = dvPrint.HeaderRight;
                                                                dvPrint.HeaderRight = rtBox.Text.Replace("\n", "\r\n");
                                                            }
                                                            catch
                                                            {
                                                                dvPrint.HeaderRight = String.Empty;
                                                            }

                                                            try
                                                            {
                                                                rtBox.Rtf = dvPrint.FooterLeft;
                                                                dvPrint.FooterLeft = rtBox.Text.Replace("\n", "\r\n");
                                                            }
                                                            catch
                                                            {
                                                                dvPrint.FooterLeft = String.Empty;
                                                            }

                                                            try
                                                            {
                                                                rtBox.Rtf = dvPrint.FooterCenter;
                                                                dvPrint.FooterCenter = rtBox.Text.Replace("\n", "\r\n");
                                                            }
                                                            catch
                                                            {
                                                                dvPrint.FooterCenter = String.Empty;
                                                            }

                                                            try
                                                            {
                                                                rtBox.Rtf = dvPrint.FooterRight;
                                                                dvPrint.FooterRight = rtBox.Text.Replace("\n", "\r\n");
                                                            }
                                                            catch
                                                            {
                                                                dvPrint.FooterRight = String.Empty;
                                                            }

                                                            // dvPrintFont stays empty if the print font cannot
                                                            // be built, and the empty string is then stored for
                                                            // every header and footer font.
                                                            string dvPrintFont = "";

                                                            try
                                                            {
                                                                FontStyle tempStyle = FontStyle.Regular;

                                                                // The bold and italic flags combine into one
                                                                // FontStyle; with neither set, the style is Regular.
                                                                if (dvPrint.FontBold && dvPrint.FontItalic)
                                                                    tempStyle = FontStyle.Bold | FontStyle.Italic;
                                                                else if (dvPrint.FontBold)
                                                                    tempStyle = FontStyle.Bold;
                                                                else if (dvPrint.FontItalic)
                                                                    tempStyle = FontStyle.Italic;

                                                                // FontSize is divided by 10 in the same way as the
                                                                // screen font size.
                                                                using (Font dvFont2 = new Font(dvPrint.FontName, dvPrint.FontSize / 10, tempStyle))
                                                                {
                                                                    if (dvFont2 != null)
                                                                        dvPrintFont = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(dvFont2);
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                // Only logged; the DataView is still inserted.
                                                                ErrorHandler.WriteError(String.Format("Error in DataView conversion (print font):  {0}", ex.Message));
                                                            }

                                                            bool isProtected = false;

                                                            // Protected is cast straight to bool, so a DBNull
                                                            // value throws into the per-DataView handler and the
                                                            // DataView is not inserted.
                                                            isProtected = (bool)drDV["Protected"];

                                                            string dateFormat = "";

                                                            // The raw newType number picks a standard .NET date
                                                            // format string: 0 gives g (short date with short
                                                            // time), 1 gives d (short date) and 2 gives Y (year
                                                            // and month). A newType of -1 leaves the format
                                                            // empty.
                                                            switch (newType)
                                                            {
                                                                case 0:
                                                                    dateFormat = "g";

                                                                    break;
                                                                case 1:
                                                                    dateFormat = "d";

                                                                    break;
                                                                case 2:
                                                                    dateFormat = "Y";

                                                                    break;
                                                            }

                                                            // Besides the parameters, the insert fixes several
                                                            // display defaults: RowStriping 1, RowHeight -1,
                                                            // CaptionHeight 100, the name, type and date-range
                                                            // captions shown, every summary row shown,
                                                            // FullColumnColor 0, GroupHeaders 1 and Percent
                                                            // 100.0.
                                                            string sqlString = "INSERT INTO \"DataView\" (DVName, FacDir, Protected, DVType, DisplayRangeIndex, OffsetIndex, Periods, " +
                                                                "Intermittent, Inverted, RowStriping, RowHeight, CaptionHeight, CaptionFont, ShowDVName, ShowDVType, ShowDateRange, " +
                                                                "DateFormat, DateFont, DataFont, FullColumnColor, ShowSum, ShowAvg, ShowMax, ShowMin, ShowCount, ShowGMean, ShowStdDev, " +
                                                                "GridLines, Summaries, GroupHeaders, Worksheet, Landscape, Color, \"Percent\", HeaderFirstPageOnly, HeaderLeft, " +
                                                                "HeaderLeftFont, HeaderCenter, HeaderCenterFont, HeaderRight, HeaderRightFont, HeaderDateRange, HeaderPrintDate, " +
                                                                "FooterLastPageOnly, FooterLeft, FooterLeftFont, FooterCenter, FooterCenterFont, FooterRight, " +
                                                                "FooterRightFont, Header2Font, Footer2Font, PageNumber) VALUES (@dvName, @facDir, @isProtected, @dvType, " +
                                                                "@displayRangeIndex, @offset, @periods, @intermittent, @inverted, 1, -1, 100, @captionFont, 1, 1, 1, @dateFormat, @dateFont, " +
                                                                "@dataFont, 0, 1, 1, 1, 1, 1, 1, 1, @gridLines, @printSummaries, 1, @printWorksheet, @printLandscape, @printColor, " +
                                                                "100.0, @headerFirstPage, @headerLeft, @headerLeftFont, @headerCenter, @headerCenterFont, @headerRight, @headerRightFont, " +
                                                                "@headerDateRange, @headerPrintDate, @footerLastPageOnly, @footerLeft, @footerLeftFont, @footerCenter, @footerCenterFont, " +
                                                                "@footerRight, @footerRightFont, @header2Font, @footer2Font, @pageNumber)";
                                                            // The first four parameters go to the constructor;
                                                            // the rest are added afterwards in the order they
                                                            // appear in the statement text.
                                                            SqlParams sqlParams = new SqlParams(
                                                                new ZendeLiaSqlParam("@dvName", (object)dvName, SqlDbType.VarChar),
                                                                new ZendeLiaSqlParam("@facDir", (object)facDir, SqlDbType.VarChar),
                                                                new ZendeLiaSqlParam("@isProtected", (object)(isProtected ? 1 : 0), SqlDbType.Bit),
                                                                new ZendeLiaSqlParam("@dvType", (object)newType, SqlDbType.Int));

                                                            // Each new type gets its default display range:
                                                            // Hourly one day, Daily one month and Summary twelve
                                                            // months. A type outside these three adds no
                                                            // @displayRangeIndex parameter.
                                                            switch ((DataViewType)newType)
                                                            {
                                                                case DataViewType.Hourly:
                                                                    sqlParams.Add("@displayRangeIndex", (object)(int)DVHourlyRange.OneDay, SqlDbType.Int);
                                                                    break;
                                                                case DataViewType.Daily:
                                                                    sqlParams.Add("@displayRangeIndex", (object)(int)DVDailyRange.OneMonth, SqlDbType.Int);
                                                                    break;
                                                                case DataViewType.Summary:
                                                                    sqlParams.Add("@displayRangeIndex", (object)(int)DVSummaryRange.TwelveMonth, SqlDbType.Int);
                                                                    break;
                                                            }

                                                            // The offset comes only from dateStart's prefix.
                                                            // Text starting with -1 selects PreviousPeriod, +0
                                                            // selects CurrentPeriod, and anything else,
                                                            // including an empty string or an absolute date,
                                                            // selects Prompt. StartsWith compares text, so -12
                                                            // also counts as PreviousPeriod.
                                                            if (dateStart.StartsWith("-1"))
                                                                sqlParams.Add("@offset", (object)(int)DVStartupOffset.PreviousPeriod, SqlDbType.Int);
                                                            else if (dateStart.StartsWith("+0"))
                                                                sqlParams.Add("@offset", (object)(int)DVStartupOffset.CurrentPeriod, SqlDbType.Int);
                                                            else
                                                                sqlParams.Add("@offset", (object)(int)DVStartupOffset.Prompt, SqlDbType.Int);

                                                            // The stored period count is newPeriods, not the
                                                            // decoded periods value used in the date arithmetic.
                                                            sqlParams.Add("@periods", (object)newPeriods, SqlDbType.Int);
                                                            sqlParams.Add("@intermittent", (object)(isIntermittent ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@inverted", (object)(isInverted ? 1 : 0), SqlDbType.Bit);
                                                            // The single screen font text serves as caption,
                                                            // date and data font, and the single print font
                                                            // serves every header and footer position as well as
                                                            // Header2Font and Footer2Font.
                                                            sqlParams.Add("@captionFont", (object)dvFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@dateFormat", (object)dateFormat, SqlDbType.VarChar);
                                                            sqlParams.Add("@dateFont", (object)dvFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@dataFont", (object)dvFont, SqlDbType.VarChar);
                                                            // Print flags from the structure are stored as 1 or
                                                            // 0 bits.
                                                            sqlParams.Add("@gridLines", (object)(dvPrint.GridLines ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@printSummaries", (object)(dvPrint.Summaries ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@printWorksheet", (object)(dvPrint.Worksheet ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@printLandscape", (object)(dvPrint.Landscape ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@printColor", (object)(dvPrint.inColor ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@headerFirstPage", (object)(dvPrint.HeaderFirstPageOnly ? 1 : 0), SqlDbType.Bit);
                                                            // The header and footer texts are the plain-text
                                                            // forms produced above, or empty strings.
                                                            sqlParams.Add("@headerLeft", dvPrint.HeaderLeft, SqlDbType.VarChar);
                                                            sqlParams.Add("@headerLeftFont", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@headerCenter", dvPrint.HeaderCenter, SqlDbType.VarChar);
                                                            sqlParams.Add("@headerCenterFont", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@headerRight", dvPrint.HeaderRight, SqlDbType.VarChar);
                                                            sqlParams.Add("@headerRightFont", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@headerDateRange", (object)(dvPrint.HeaderDateRange ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@headerPrintDate", (object)(dvPrint.HeaderPrintDate ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@footerLastPageOnly", (object)(dvPrint.FooterLastPageOnly ? 1 : 0), SqlDbType.Bit);
                                                            sqlParams.Add("@footerLeft", dvPrint.FooterLeft, SqlDbType.VarChar);
                                                            sqlParams.Add("@footerLeftFont", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@footerCenter", dvPrint.FooterCenter, SqlDbType.VarChar);
                                                            sqlParams.Add("@footerCenterFont", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@footerRight", dvPrint.FooterRight, SqlDbType.VarChar);
                                                            sqlParams.Add("@footerRightFont", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@header2Font", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@footer2Font", (object)dvPrintFont, SqlDbType.VarChar);
                                                            sqlParams.Add("@pageNumber", (object)(dvPrint.PageNumber ? 1 : 0), SqlDbType.Bit);

                                                            // Columns are added only after the DataView row is
                                                            // inserted and its identity is read back. A failed
                                                            // insert, or an identity that is not an Int32,
                                                            // leaves the DataView without columns and does not
                                                            // change success.
                                                            if (this.sql.Execute(sqlString, sqlParams))
                                                            {
                                                                // sql here is the field this.sql, so the identity is
                                                                // read on the same connection that performed the
                                                                // insert.
                                                                object index = sql.ReadObject(GlobalVars.IdentitySQL);

                                                                if (index != null && index is Int32)
                                                                {
                                                                    int newId = (int)index;
                                                                    // dvCount numbers the columns from 1, in the Sort
                                                                    // order of the read.
                                                                    int dvCount = 1;

                                                                    //-- Get DataView data from DataViewColumn table --

                                                                    foreach (DataRow drTable in colTable.Rows)
                                                                    {
                                                                        // Options is an Int16 bit field, decoded from the
                                                                        // highest flag down by subtracting each power of two
                                                                        // that still fits: 1 sum, 2 avg, 4 max, 8 min, 16
                                                                        // count, 32 formula, 64 gmean, 128 standard
                                                                        // deviation, 256 and 512 the continuous 7-day max
                                                                        // and min, 1024 and 2048 the 7-day first max and
                                                                        // min. For values 0 to 4095 this equals testing each
                                                                        // bit; for example, 22 = 16 + 4 + 2 sets count, max
                                                                        // and avg. A negative value sets none.
                                                                        int options = (int)(Int16)drTable["Options"];
                                                                        bool sum = false;
                                                                        bool avg = false;
                                                                        bool max = false;
                                                                        bool min = false;
                                                                        bool count = false;
                                                                        bool useFormula = false;
                                                                        bool sdtDev = false;
                                                                        bool gmean = false;
                                                                        bool max7DayContinuous = false;
                                                                        bool min7DayContinuous = false;
                                                                        bool max7Day1st = false;
                                                                        bool min7Day1st = false;

                                                                        if (options - 2048 >= 0)
                                                                        {
                                                                            min7Day1st = true;
                                                                            options = options - 2048;
                                                                        }

                                                                        if (options - 1024 >= 0)
                                                                        {
                                                                            max7Day1st = true;
                                                                            options = options - 1024;
                                                                        }

                                                                        if (options - 512 >= 0)
                                                                        {
                                                                            min7DayContinuous = true;
                                                                            options = options - 512;
                                                                        }

                                                                        if (options - 256 >= 0)
                                                                        {
                                                                            max7DayContinuous = true;
                                                                            options = options - 256;
                                                                        }

                                                                        if (options - 128 >= 0)
                                                                        {
                                                                            sdtDev = true;
                                                                            options = options - 128;
                                                                        }

                                                                        if (options - 64 >= 0)
                                                                        {
                                                                            gmean = true;
                                                                            options = options - 64;
                                                                        }

                                                                        if (options - 32 >= 0)
                                                                        {
                                                                            useFormula = true;
                                                                            options = options - 32;
                                                                        }

                                                                        if (options - 16 >= 0)
                                                                        {
                                                                            count = true;
                                                                            options = options - 16;
                                                                        }

                                                                        if (options - 8 >= 0)
                                                                        {
                                                                            min = true;
                                                                            options = options - 8;
                                                                        }

                                                                        if (options - 4 >= 0)
                                                                        {
                                                                            max = true;
                                                                            options = options - 4;
                                                                        }

                                                                        if (options - 2 >= 0)
                                                                        {
                                                                            avg = true;
                                                                            options = options - 2;
                                                                        }

                                                                        // The last test leaves options at 0 for any value
                                                                        // from 0 to 4095.
                                                                        if (options - 1 >= 0)
                                                                        {
                                                                            sum = true;
                                                                            options--;
                                                                        }

                                                                        // Formula is read as text; DBNull becomes an empty
                                                                        // string.
                                                                        string formula = drTable["Formula"].ToString();

                                                                        // An empty formula clears the formula flag, even if
                                                                        // bit 32 was set.
                                                                        if (String.IsNullOrEmpty(formula))
                                                                        {
                                                                            useFormula = false;
                                                                        }
                                                                        else if (formula[0] == '~' && formula[1] == '~')
                                                                        {
                                                                            // A formula starting with ~~ is a numbered built-in
                                                                            // and is replaced by its ~ name; the mapping covers
                                                                            // ~~1 to ~~25, with minima at 1-7, averages at 8-14,
                                                                            // maxima at 15-21, then sum and three lower-limit
                                                                            // variants. Formulas that do not start with ~~ are
                                                                            // copied unchanged.
                                                                            switch (formula)
                                                                            {
                                                                                case "~~1":
                                                                                    formula = "~Minimum";
                                                                                    break;
                                                                                case "~~2":
                                                                                    formula = "~Min Weekly Avg (Continuous)";
                                                                                    break;
                                                                                case "~~3":
                                                                                    formula = "~Min Weekly Avg (Sat Rule)";
                                                                                    break;
                                                                                case "~~4":
                                                                                    formula = "~Min Weekly Avg (Wed Rule)";
                                                                                    break;
                                                                                case "~~5":
                                                                                    formula = "~Min Weekly Avg (1st of Month)";
                                                                                    break;
                                                                                case "~~6":
                                                                                    formula = "~Min Weekly Avg (Full Weeks)";
                                                                                    break;
                                                                                case "~~7":
                                                                                    formula = "~Minimum (Hourly Values)";
                                                                                    break;
                                                                                case "~~8":
                                                                                    formula = "~Average";
                                                                                    break;
                                                                                case "~~9":
                                                                                    formula = "~Avg Weekly Avg (Continuous)";
                                                                                    break;
                                                                                case "~~10":
                                                                                    formula = "~Avg Weekly Avg (Sat Rule)";
                                                                                    break;
                                                                                case "~~11":
                                                                                    formula = "~Avg Weekly Avg (Wed Rule)";
                                                                                    break;
                                                                                case "~~12":
                                                                                    formula = "~Avg Weekly Avg (1st of Month)";
                                                                                    break;
                                                                                case "~~13":
                                                                                    formula = "~Avg Weekly Avg (Full Weeks)";
                                                                                    break;
                                                                                case "~~14":
                                                                                    formula = "~Average (Hourly Values)";
                                                                                    break;
                                                                                case "~~15":
                                                                                    formula = "~Maximum";
                                                                                    break;
                                                                                case "~~16":
                                                                                    formula = "~Max Weekly Avg (Continuous)";
                                                                                    break;
                                                                                case "~~17":
                                                                                    formula = "~Max Weekly Avg (Sat Rule)";
                                                                                    break;
                                                                                case "~~18":
                                                                                    formula = "~Max Weekly Avg (Wed Rule)";
                                                                                    break;
                                                                                case "~~19":
                                                                                    formula = "~Max Weekly Avg (1st of Month)";
                                                                                    break;
                                                                                case "~~20":
                                                                                    formula = "~Max Weekly Avg (Full Weeks)";
                                                                                    break;
                                                                                case "~~21":
                                                                                    formula = "~Maximum (Hourly Values)";
                                                                                    break;
                                                                                case "~~22":
                                                                                    formula = "~Sum";
                                                                                    break;
                                                                                case "~~23":
                                                                                    formula = "~Average (Lower Limit)";
                                                                                    break;
                                                                                case "~~24":
                                                                                    formula = "~Average (Hourly Lower Limit)";
                                                                                    break;
                                                                                case "~~25":
                                                                                    formula = "~Avg % Removal (Lower Limit)";
                                                                                    break;
                                                                                // Any other ~~ number becomes an empty string, while
                                                                                // useFormula keeps its decoded value.
                                                                                default:
                                                                                    formula = String.Empty;
                                                                                    break;
                                                                            }
                                                                        }
                                                                        
                                                                        // ColumnWidth must be an Int16.
                                                                        int colWidth = (int)(Int16)drTable["ColumnWidth"];

                                                                        // Widths 1 to 100 are multiplied by 8, so 12 becomes
                                                                        // 96; zero, negative or larger widths become 100.
                                                                        if (colWidth > 0 && colWidth <= 100)
                                                                            colWidth = colWidth * 8;
                                                                        else
                                                                            colWidth = 100;
 
                                                                        // The column insert also fixes Justification 0,
                                                                        // DataDisplayFormat 'n' and YearlySumType 1.
                                                                        string dvColSql = "INSERT INTO \"DataViewColumn\" (DataViewID, \"Order\", FacDir, LocName, ParName, Header, " +
                                                                            "ColDecimal, ColumnWidth, Justification, DataDisplayFormat, YearlySumType, \"Sum\", " +
                                                                             "\"Avg\", \"Max\", \"Min\", \"Count\", GMean, StdDev, Max7DayCont, Min7DayCont, Max7Day1st, Min7Day1st, " +
                                                                            "UseFormula, FormulaText) VALUES (@dvID, @order, @facDir, @locName, @parName, @header, @colDecimal, @colWidth, " +
                                                                            "0, 'n', 1, @sum, @avg, @max, @min, @count, @gmean, @stdDev, @max7DayCont, @min7DayCont, @max7Day1st, @min7Day1st, " +
                                                                            "@useFormula, @strFormula)";
                                                                        // Location, parameter, header and decimals are
                                                                        // passed through as read; the flags go in as 1 or 0
                                                                        // bits.
                                                                        SqlParams sqlColParams = new SqlParams(
                                                                            new ZendeLiaSqlParam("@dvID", (object)newId, SqlDbType.Int),
                                                                            new ZendeLiaSqlParam("@order", (object)dvCount, SqlDbType.Int),
                                                                            new ZendeLiaSqlParam("@facDir", (object)facDir, SqlDbType.VarChar),
                                                                            new ZendeLiaSqlParam("@locName", drTable["LocName"], SqlDbType.VarChar),
                                                                            new ZendeLiaSqlParam("@parName", drTable["ParName"], SqlDbType.VarChar),
                                                                            new ZendeLiaSqlParam("@header", drTable["Header"], SqlDbType.VarChar),
                                                                            new ZendeLiaSqlParam("@colDecimal", drTable["ColDecimal"], SqlDbType.Int),
                                                                            new ZendeLiaSqlParam("@colWidth", (object)colWidth, SqlDbType.Int),
                                                                            new ZendeLiaSqlParam("@sum", (object)(sum ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@avg", (object)(avg ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@max", (object)(max ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@min", (object)(min ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@count", (object)(count ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@gmean", (object)(gmean ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@stdDev", (object)(sdtDev ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@max7DayCont", (object)(max7DayContinuous ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@min7DayCont", (object)(min7DayContinuous ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@max7Day1st", (object)(max7Day1st ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@min7Day1st", (object)(min7Day1st ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@useFormula", (object)(useFormula ? 1 : 0), SqlDbType.Bit),
                                                                            new ZendeLiaSqlParam("@strFormula", formula, SqlDbType.VarChar));
                                                                        // Column inserts are the only DataView writes folded
                                                                        // into success, so a failed column fails 20.00 while
                                                                        // a failed DataView insert does not.
                                                                        this.success = this.success && this.sql.Execute(dvColSql, sqlColParams);

                                                                        // Order increases only after an insert was
                                                                        // attempted, so the numbering has no gaps even when
                                                                        // an insert fails.
                                                                        dvCount++;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Restores the ShowErrors value that was saved
                                                    // before this DataView.
                                                    this.sql.ShowErrors = quiet;
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Exceptions for one DataView are logged, and the
                                                    // loop moves on to the next one.
                                                    ErrorHandler.WriteError(String.Format("Error in DataView conversion (overall):  {0}", ex.Message));
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure reading the facility's DataView tables ends the
                                    // DataView part for that facility only. Neither handler
                                    // changes success.
                                    ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [conversion of DataViews]:  {0}", ex.Message));
                                }

                                #endregion

                                #region Views and HotSpots

                                // facPath is the facility's subfolder of the database folder; page
                                // background bitmaps are looked up there.
                                string facPath = System.IO.Path.Combine(dbDirectory, dr["Directory"].ToString());

                                // Empty tables stand in when _Appear or _Icon is absent, so the
                                // later row checks simply find nothing.
                                DataTable dtPages = new DataTable();
                                DataTable dtIcons = new DataTable();

                                if (this.sql.TableExists(String.Format("{0}_Appear", dr["Directory"])))
                                {
                                    // Reads the facility's _Appear table when it exists.
                                    dtPages = this.sql.ReadDataTable(String.Format("SELECT * FROM \"{0}_Appear\" ", StringEx.SqlSafe(dr["Directory"].ToString())));
                                }

                                if (this.sql.TableExists(String.Format("{0}_Icon", dr["Directory"])))
                                {
                                    // Icons are read ordered by IconName, which sets the grid
                                    // order within each tab.
                                    dtIcons = this.sql.ReadDataTable(String.Format("SELECT * FROM \"{0}_Icon\" ORDER BY IconName ASC", StringEx.SqlSafe(dr["Directory"].ToString())));
                                }

                                // Views, pages, hotspots and the user-layout step all run only
                                // when _Appear has rows.
                                if (dtPages.Rows.Count > 0)
                                {
                                    // Three maps keyed by tab index 0 to 9: the page name, the
                                    // Win32 background colour, and the ViewPages id assigned when
                                    // the page is inserted. Being dictionaries, they expect a
                                    // single _Appear row; a second row would hit a duplicate key
                                    // and end this part in its catch.
                                    Dictionary<int, string> tabLabelList = new Dictionary<int, string>();
                                    Dictionary<int, int> tabBackgroundList = new Dictionary<int, int>();
                                    Dictionary<int, int> pageIdDictionary = new Dictionary<int, int>();

                                    //-- Create table --

                                    bool tableSuccess = true;

                                    // Views and ViewPages are created when missing. If either
                                    // fails, the page transfer is skipped, but the HotSpots part
                                    // is still attempted.
                                    if (!this.sql.TableExists("Views"))
                                        tableSuccess = tableSuccess && new DatabaseTables(null).CreateTableDef(this.sql, "Views", null, true);

                                    if (!this.sql.TableExists("ViewPages"))
                                        tableSuccess = tableSuccess && new DatabaseTables(null).CreateTableDef(this.sql, "ViewPages", null, true);

                                    //-- Transfer Data --

                                    if (tableSuccess)
                                    {
                                        try
                                        {
                                            foreach (DataRow drPages in dtPages.Rows)
                                            {
                                                // Ten tab slots map to the columns TabLabel01 to
                                                // TabLabel10 and BackgroundColor01 to
                                                // BackgroundColor10.
                                                for (int i = 0; i < 10; i++)
                                                {
                                                    // i + 1 formatted with 00 gives the two-digit
                                                    // suffix, so i = 2 reads TabLabel03.
                                                    string columnName = String.Concat("TabLabel", (i + 1).ToString("00"));

                                                    // A labelled tab keeps its label as the page name.
                                                    // An unlabelled tab with at least one icon uses the
                                                    // column name itself, such as TabLabel03, and an
                                                    // unlabelled tab without icons gets no page.
                                                    if (!String.IsNullOrEmpty(drPages[columnName].ToString()))
                                                        tabLabelList.Add(i, drPages[columnName].ToString());
                                                    else if (dtIcons.Select("TabNumber = " + i).Length > 0)
                                                        tabLabelList.Add(i, columnName);

                                                    // A background colour is recorded for every slot,
                                                    // even slots that get no page.
                                                    columnName = String.Concat("BackgroundColor", (i + 1).ToString("00"));

                                                    // The cast requires BackgroundColor to hold an
                                                    // Int32.
                                                    tabBackgroundList.Add(i, (int)drPages[columnName]);
                                                }
                                            }

                                            // Each facility gets one view, named FacName followed
                                            // by View.
                                            string viewName = String.Format("{0}View", dr["FacName"].ToString());

                                            // If a view with that name already exists, the
                                            // facility's pages are not added and the name is not
                                            // put into viewList.
                                            if (this.sql.ReadInt("SELECT ViewID FROM \"Views\" WHERE ViewName = @viewName", new SqlParams("@viewName", (object)viewName, SqlDbType.VarChar)) < 1)
                                            {
                                                if (this.sql.Execute("INSERT INTO \"Views\" (ViewName) VALUES (@viewName)", new SqlParams("@viewName", (object)viewName, SqlDbType.VarChar)))
                                                {
                                                    // Only views inserted by this run enter viewList.
                                                    viewList.Add(viewName);

                                                    // The new view's identity, read back right after the
                                                    // insert, becomes the ViewID of each page.
                                                    object index = this.sql.ReadObject(GlobalVars.IdentitySQL);

                                                    if (index != null && index is Int32)
                                                    {
                                                        foreach (KeyValuePair<int, string> pageList in tabLabelList)
                                                        {
                                                            // Pages default to black. A recorded background
                                                            // colour is converted from its Win32 COLORREF form
                                                            // and stored as an ARGB integer.
                                                            Color bgColor = Color.Black;

                                                            if (tabBackgroundList.ContainsKey(pageList.Key))
                                                                bgColor = System.Drawing.ColorTranslator.FromWin32(tabBackgroundList[pageList.Key]);

                                                            // The field sqlString is reused for the page check
                                                            // and for the insert that may follow.
                                                            sqlString = "SELECT ViewPageID FROM \"ViewPages\" WHERE ViewID = @viewID AND PageName = @pageName";

                                                            SqlParams pageParams = new SqlParams(
                                                                new ZendeLiaSqlParam("@viewID", (object)(int)index, SqlDbType.Int),
                                                                new ZendeLiaSqlParam("@pageName", (object)pageList.Value, SqlDbType.VarChar));

                                                            // A page is inserted only if this view does not
                                                            // already have a page with that name.
                                                            if (this.sql.ReadInt(sqlString, pageParams) < 1)
                                                            {
                                                                // The tab's background bitmap is named backgrnd.bm
                                                                // followed by the tab index, for example
                                                                // backgrnd.bm3 for index 3.
                                                                string tabIcon = System.IO.Path.Combine(facPath, String.Concat("backgrnd.bm", pageList.Key.ToString()));
                                                                sqlString = "INSERT INTO \"ViewPages\" (ViewID, PageName, PageType, PageOrder, HotSpotColor, HotSpotLineWidth, HotSpotsVisible) " +
                                                                    "VALUES (@viewID, @pageName, 1, @pageOrder, @hsColor, 1, 1)";

                                                                // With a bitmap, the page is inserted with the tab's
                                                                // colour and the image is then loaded and stored in
                                                                // NavImage. Without one, the page is inserted with
                                                                // black.
                                                                if (System.IO.File.Exists(tabIcon))
                                                                {
                                                                    pageParams = new SqlParams(new ZendeLiaSqlParam("@viewID", (object)(int)index, SqlDbType.Int),
                                                                        new ZendeLiaSqlParam("@pageName", (object)pageList.Value, SqlDbType.VarChar),
                                                                        new ZendeLiaSqlParam("@pageOrder", (object)pageList.Key, SqlDbType.Int),
                                                                        new ZendeLiaSqlParam("@hsColor", (object)bgColor.ToArgb(), SqlDbType.VarChar));

                                                                    // PageType is written as 1, HotSpotLineWidth as 1
                                                                    // and HotSpotsVisible as 1.
                                                                    if (this.sql.Execute(sqlString, pageParams))
                                                                    {
                                                                        object pageIndex = this.sql.ReadObject(GlobalVars.IdentitySQL);

                                                                        if (pageIndex is Int32)
                                                                        {
                                                                            // The map from tab index to page id is what places
                                                                            // each icon on its page.
                                                                            pageIdDictionary.Add(pageList.Key, (int)pageIndex);

                                                                            // Error display is turned off around the image
                                                                            // update and afterwards set to true, regardless of
                                                                            // its earlier value.
                                                                            this.sql.ShowErrors = false;

                                                                            try
                                                                            {
                                                                                // Image.FromFile throws OutOfMemoryException for a
                                                                                // file that is not a valid image. That is the only
                                                                                // exception caught here, and the page then stays
                                                                                // without a NavImage.
                                                                                using (Image icon = Image.FromFile(tabIcon))
                                                                                {
                                                                                    if (icon != null)
                                                                                    {
                                                                                        sqlString = "UPDATE \"ViewPages\" SET NavImage = @image WHERE ViewPageID = @pageID";

                                                                                        SqlParams iconParams = new SqlParams(new ZendeLiaSqlParam("@pageID", (object)(int)pageIndex, SqlDbType.Int),
                                                                                            new ZendeLiaSqlParam("@image", (object)icon, SqlDbType.VarBinary, true));

                                                                                        // The result of the image update is not checked.
                                                                                        this.sql.Execute(sqlString, iconParams);
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch (OutOfMemoryException ex)
                                                                            {
                                                                                ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [conversion of desktop icons to hotspots]:  {0}", ex.Message));
                                                                            }

                                                                            this.sql.ShowErrors = true;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Without a bitmap, the page is stored with black as
                                                                    // its hotspot colour.
                                                                    pageParams = new SqlParams(new ZendeLiaSqlParam("@viewID", (object)(int)index, SqlDbType.Int),
                                                                        new ZendeLiaSqlParam("@pageName", (object)pageList.Value, SqlDbType.VarChar),
                                                                        new ZendeLiaSqlParam("@pageOrder", (object)pageList.Key, SqlDbType.Int),
                                                                        new ZendeLiaSqlParam("@hsColor", (object)Color.Black.ToArgb(), SqlDbType.VarChar));

                                                                    if (this.sql.Execute(sqlString, pageParams))
                                                                    {
                                                                        object pageIndex = this.sql.ReadObject(GlobalVars.IdentitySQL);

                                                                        // Only an Int32 identity is recorded; otherwise
                                                                        // icons for that tab cannot find a page and are
                                                                        // dropped.
                                                                        if (pageIndex != null && pageIndex is Int32)
                                                                            pageIdDictionary.Add(pageList.Key, (int)pageIndex);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Only logged; success stays as it was.
                                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [conversion of desktop tabs to Views]:  {0}", ex.Message));
                                        }
                                    }

                                    // tableSuccess is reset so that a failure creating Views does
                                    // not stop HotSpots from being created.
                                    tableSuccess = true;

                                    if (!this.sql.TableExists("HotSpots"))
                                        tableSuccess = tableSuccess && new DatabaseTables(null).CreateTableDef(this.sql, "HotSpots", null, true);

                                    // If HotSpots could not be created, no icons are converted,
                                    // but the user-layout step still runs.
                                    if (tableSuccess)
                                    {
                                        try
                                        {
                                            // A facility without icons gets pages but no hotspots.
                                            if (dtIcons.Rows.Count > 0)
                                            {
                                                // Icons are laid out on a separate grid for each
                                                // tab. The first icon in a tab sits at 1,1, and each
                                                // next one moves x by 80. Once x has passed 300, the
                                                // next icon wraps to x 1 and y grows by 67. So x
                                                // runs 1, 81, 161, 241, 321, and the sixth icon goes
                                                // to 1,68, giving five icons per row.
                                                int positionY = 1;
                                                int positionX = 1;
                                                int positionTab0x = 1;
                                                int positionTab0y = 1;
                                                int positionTab1x = 1;
                                                int positionTab1y = 1;
                                                int positionTab2x = 1;
                                                int positionTab2y = 1;
                                                int positionTab3x = 1;
                                                int positionTab3y = 1;
                                                int positionTab4x = 1;
                                                int positionTab4y = 1;
                                                int positionTab5x = 1;
                                                int positionTab5y = 1;
                                                int positionTab6x = 1;
                                                int positionTab6y = 1;
                                                int positionTab7x = 1;
                                                int positionTab7y = 1;
                                                int positionTab8x = 1;
                                                int positionTab8y = 1;
                                                int positionTab9x = 1;
                                                int positionTab9y = 1;
                                                // The firstTabIcon flags let a tab's first icon keep
                                                // the starting position 1,1 instead of moving.
                                                bool firstTabIcon0 = true;
                                                bool firstTabIcon1 = true;
                                                bool firstTabIcon2 = true;
                                                bool firstTabIcon3 = true;
                                                bool firstTabIcon4 = true;
                                                bool firstTabIcon5 = true;
                                                bool firstTabIcon6 = true;
                                                bool firstTabIcon7 = true;
                                                bool firstTabIcon8 = true;
                                                bool firstTabIcon9 = true;

                                                // Loads the shared image library at 32 by 32 pixels;
                                                // icon numbers index into it below.
                                                ZendeLia.QuareRen.ZendeLiaImageContainer imageLibrary = new ZendeLia.QuareRen.ZendeLiaImageContainer();
                                                ZendeLia.QuareRen.QuareRen.GetAllImages(new Size(32, 32), out imageLibrary);

                                                foreach (DataRow drIcons in dtIcons.Rows)
                                                {
                                                    try
                                                    {
                                                        // An icon needs a non-blank name, a non-blank
                                                        // ExecName and at least one page; any other icon is
                                                        // skipped.
                                                        if (!String.IsNullOrWhiteSpace(drIcons["IconName"] as string) && !String.IsNullOrWhiteSpace(drIcons["ExecName"] as string) && pageIdDictionary.Count > 0)
                                                        {
                                                            // TabNumber must be a short. A value outside 0 to 9
                                                            // matches no case and keeps the position of the
                                                            // previous icon.
                                                            switch ((short)drIcons["TabNumber"])
                                                            {
                                                                case 0:

                                                                    // Every tab case repeats this logic with its own
                                                                    // pair of counters.
                                                                    if (firstTabIcon0)
                                                                        firstTabIcon0 = false;
                                                                    else if (positionTab0x > 300)
                                                                    {
                                                                        positionTab0x = 1;
                                                                        positionTab0y = positionTab0y + 67;
                                                                    }
                                                                    else
                                                                        positionTab0x = positionTab0x + 80;

                                                                    // The tab's current position is copied into the
                                                                    // shared variables used by the insert.
                                                                    positionX = positionTab0x;
                                                                    positionY = positionTab0y;

                                                                    break;

                                                                case 1:

                                                                    if (firstTabIcon1)
                                                                        firstTabIcon1 = false;
                                                                    else if (positionTab1x > 300)
                                                                    {
                                                                        positionTab1x = 1;
                                                                        positionTab1y = positionTab1y + 67;
                                                                    }
                                                                    else
                                                                        positionTab1x = positionTab1x + 80;

                                                                    positionX = positionTab1x;
                                                                    positionY = positionTab1y;

                                                                    break;

                                                                case 2:

                                                                    if (firstTabIcon2)
                                                                        firstTabIcon2 = false;
                                                                    else if (positionTab2x > 300)
                                                                    {
                                                                        positionTab2x = 1;
                                                                        positionTab2y = positionTab2y + 67;
                                                                    }
                                                                    else
                                                                        positionTab2x = positionTab2x + 80;

                                                                    positionX = positionTab2x;
                                                                    positionY = positionTab2y;

                                                                    break;

                                                                case 3:

                                                                    if (firstTabIcon3)
                                                                        firstTabIcon3 = false;
                                                                    else if (positionTab3x > 300)
                                                                    {
                                                                        positionTab3x = 1;
                                                                        positionTab3y = positionTab3y + 67;
                                                                    }
                                                                    else
                                                                        positionTab3x = positionTab3x + 80;

                                                                    positionX = positionTab3x;
                                                                    positionY = positionTab3y;

                                                                    break;

                                                                case 4:

                                                                    if (firstTabIcon4)
                                                                        firstTabIcon4 = false;
                                                                    else if (positionTab4x > 300)
                                                                    {
                                                                        positionTab4x = 1;
                                                                        positionTab4y = positionTab4y + 67;
                                                                    }
                                                                    else
                                                                        positionTab4x = positionTab4x + 80;

                                                                    positionX = positionTab4x;
                                                                    positionY = positionTab4y;

                                                                    break;

                                                                case 5:

                                                                    if (firstTabIcon5)
                                                                        firstTabIcon5 = false;
                                                                    else if (positionTab5x > 300)
                                                                    {
                                                                        positionTab5x = 1;
                                                                        positionTab5y = positionTab5y + 67;
                                                                    }
                                                                    else
                                                                        positionTab5x = positionTab5x + 80;

                                                                    positionX = positionTab5x;
                                                                    positionY = positionTab5y;

                                                                    break;

                                                                case 6:

                                                                    if (firstTabIcon6)
                                                                        firstTabIcon6 = false;
                                                                    else if (positionTab6x > 300)
                                                                    {
                                                                        positionTab6x = 1;
                                                                        positionTab6y = positionTab6y + 67;
                                                                    }
                                                                    else
                                                                        positionTab6x = positionTab6x + 80;

                                                                    positionX = positionTab6x;
                                                                    positionY = positionTab6y;

                                                                    break;

                                                                case 7:

                                                                    if (firstTabIcon7)
                                                                        firstTabIcon7 = false;
                                                                    else if (positionTab7x > 300)
                                                                    {
                                                                        positionTab7x = 1;
                                                                        positionTab7y = positionTab7y + 67;
                                                                    }
                                                                    else
                                                                        positionTab7x = positionTab7x + 80;

                                                                    positionX = positionTab7x;
                                                                    positionY = positionTab7y;

                                                                    break;

                                                                case 8:

                                                                    if (firstTabIcon8)
                                                                        firstTabIcon8 = false;
                                                                    else if (positionTab8x > 300)
                                                                    {
                                                                        positionTab8x = 1;
                                                                        positionTab8y = positionTab8y + 67;
                                                                    }
                                                                    else
                                                                        positionTab8x = positionTab8x + 80;

                                                                    positionX = positionTab8x;
                                                                    positionY = positionTab8y;

                                                                    break;

                                                                case 9:

                                                                    if (firstTabIcon9)
                                                                        firstTabIcon9 = false;
                                                                    else if (positionTab9x > 300)
                                                                    {
                                                                        positionTab9x = 1;
                                                                        positionTab9y = positionTab9y + 67;
                                                                    }
                                                                    else
                                                                        positionTab9x = positionTab9x + 80;

                                                                    positionX = positionTab9x;
                                                                    positionY = positionTab9y;

                                                                    break;
                                                            }

                                                            // A tab without a page makes this lookup throw
                                                            // KeyNotFoundException. The empty catch below
                                                            // absorbs it, so the icon is dropped.
                                                            int pageId = pageIdDictionary[(short)drIcons["TabNumber"]];
                                                            // Default image name, used when the icon number does
                                                            // not select a library image.
                                                            string iconFile = "ZendeLia_A";
                                                            int iconId = (short)drIcons["IconNumber"];
                                                            int workingIconId = 0;

                                                            // The thousands digit of IconNumber selects the kind
                                                            // of hotspot and the remainder selects the image.
                                                            // For 2015, workingIconId is 15 and the kind is 2;
                                                            // for 7 they are 7 and 0.
                                                            if (iconId >= 3000)
                                                                workingIconId = iconId - 3000;
                                                            else if (iconId >= 2000)
                                                                workingIconId = iconId - 2000;
                                                            else if (iconId >= 1000)
                                                                workingIconId = iconId - 1000;
                                                            else
                                                                workingIconId = iconId;

                                                            // Remainders from 1 to 499 take an image from the
                                                            // library; other remainders keep the default name.
                                                            if (workingIconId > 0 && workingIconId < 500)
                                                            {
                                                                iconFile = imageLibrary[workingIconId].ImageName;
                                                                // The last four characters, the extension, are
                                                                // removed from the library image name.
                                                                iconFile = iconFile.Substring(0, iconFile.Length - 4);
                                                            }

                                                            // Integer division gives the kind from 0 up.
                                                            int newIconNum = iconId / 1000;

                                                            // Kinds 2 and 3 swap places, so 2015 becomes kind 3
                                                            // and 3015 becomes kind 2; kinds 0 and 1 stay as
                                                            // they are.
                                                            if (newIconNum == 2)
                                                                newIconNum = 3;
                                                            else if (newIconNum == 3)
                                                                newIconNum = 2;

                                                            // The NoIcon and NoLabel flags are inverted into the
                                                            // two show flags.
                                                            bool iconVisible = !(bool)drIcons["NoIcon"];
                                                            bool iconLabelVisible = !(bool)drIcons["NoLabel"];
                                                            string execName = "";
                                                            // Built in the same FacName-plus-name form as the
                                                            // keys of facDvIdMap.
                                                            string execkey = String.Format("{0}{1}", dr["FacName"], drIcons["ExecName"] as string);

                                                            // Kind 0 links to a DataView. The link becomes that
                                                            // DataView's new name; an icon whose DataView was
                                                            // not converted is skipped by continue.
                                                            if (newIconNum == 0)
                                                            {
                                                                if (facDvIdMap.ContainsKey(execkey))
                                                                    execName = facDvIdMap[execkey];
                                                                else
                                                                    continue;
                                                            }
                                                            else
                                                                execName = drIcons["ExecName"].ToString();

                                                            // The link column is HotSpotLinkText where that
                                                            // field exists and HotSpotLink otherwise; 22.00
                                                            // makes the same choice.
                                                            string hotSpotLink = this.sql.FieldExists("Hotspots", "HotSpotLinkText") ? "HotSpotLinkText" : "HotSpotLink";
                                                            // Width and height are fixed at 64 and 77, and
                                                            // HotSpotImageSize at 0.
                                                            sqlString = String.Format("INSERT INTO \"HotSpots\" (ViewPageID, HotSpotDesc, HotSpotType, {0}, HotSpotPosX, HotSpotPosY, " +
                                                                "HotSpotWidth, HotSpotHeight, HotSpotImage, HotSpotImageSize, HotSpotShowDesc, HotSpotShowImage) VALUES (@pageID, " +
                                                                "@iconName, @hsType, @exeName, @hsWidth, @hsHeight, 64, 77, @icoName, 0, @showDesc, @showImg)", hotSpotLink);
                                                            // The page id comes from the tab's entry in
                                                            // pageIdDictionary; the grid values and flags fill
                                                            // the rest.
                                                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@pageID", (object)pageId, SqlDbType.Int),
                                                                new ZendeLiaSqlParam("@iconName", drIcons["IconName"], SqlDbType.VarChar),
                                                                new ZendeLiaSqlParam("@hsType", (object)newIconNum, SqlDbType.Int),
                                                                new ZendeLiaSqlParam("@exeName", (object)execName, SqlDbType.VarChar),
                                                                new ZendeLiaSqlParam("@hsWidth", (object)positionY, SqlDbType.Int),
                                                                new ZendeLiaSqlParam("@hsHeight", (object)positionX, SqlDbType.Int),
                                                                new ZendeLiaSqlParam("@icoName", (object)iconFile, SqlDbType.VarChar),
                                                                new ZendeLiaSqlParam("@showDesc", (object)(iconLabelVisible ? 1 : 0), SqlDbType.Bit),
                                                                new ZendeLiaSqlParam("@showImg", (object)(iconVisible ? 1 : 0), SqlDbType.Bit));

                                                            // The insert result is ignored. Any exception for
                                                            // one icon is swallowed by the empty catch, and the
                                                            // next icon is processed.
                                                            this.sql.Execute(sqlString, sqlParams);
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Only logged; success stays as it was.
                                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [conversion of desktop icons to HotSpots]:  {0}", ex.Message));
                                        }
                                    }

                                    //-- Transfer User Layout --

                                    try
                                    {
                                        // Runs once for every facility that had _Appear rows, and
                                        // each time goes over all users.
                                        Dictionary<string, string> userViewList = new Dictionary<string, string>();

                                        // Selects the users that have at least one row in the
                                        // System category.
                                        this.sqlString = "SELECT UserName FROM \"UserInfo\" WHERE Category = @category";

                                        foreach (DataRow userRow in this.sql.ReadDataTable(this.sqlString, new SqlParams("@category", dataUserInfo.Category.System.ToString(), SqlDbType.VarChar)).Rows)
                                        {
                                            // Each user's FacName item is read through
                                            // DeserializeObject.
                                            this.sqlString = "SELECT ItemData FROM \"UserInfo\" WHERE UserName = @userName AND Category = @category AND ItemName = 'FacName'";

                                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@userName", userRow["UserName"], SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@category", dataUserInfo.Category.System.ToString(), SqlDbType.VarChar));

                                            // Only a string result maps the user to a view.
                                            object temp = this.sql.DeserializeObject(this.sqlString, sqlParams);

                                            if (temp != null && temp is string)
                                            {
                                                // The view name is built the same way as when the
                                                // view was created: the facility name followed by
                                                // View.
                                                string viewName = String.Format("{0}View", temp as string);

                                                // The indexer overwrites instead of adding, so a
                                                // repeated user name keeps its last mapping.
                                                userViewList[userRow["UserName"].ToString()] = viewName;
                                            }
                                        }

                                        // Users are pointed at a view only if it was created in
                                        // this run.
                                        if (userViewList.Count > 0 && viewList.Count > 0)
                                        {
                                            foreach (KeyValuePair<string, string> userRow in userViewList)
                                            {
                                                if (viewList.Contains(userRow.Value))
                                                {
                                                    string userName = userRow.Key;
                                                    string viewName = userRow.Value;

                                                    this.sqlString = "SELECT 1 FROM \"UserInfo\" WHERE UserName = @userName AND Category = @category AND ItemName = 'LastOpenedView'";
                                                    // One parameter set serves the existence check, the
                                                    // UPDATE and the INSERT; the SELECT simply does not
                                                    // use @viewName.
                                                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@userName", (object)userName, SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@category", (object)dataUserInfo.Category.System.ToString(), SqlDbType.VarChar),
                                                        new ZendeLiaSqlParam("@viewName", (object)viewName, SqlDbType.VarChar, true));

                                                    // A non-null result means the user already has a
                                                    // LastOpenedView item, which is updated; otherwise a
                                                    // new one is inserted.
                                                    if (this.sql.ReadObject(this.sqlString, sqlParams) != null)
                                                    {
                                                        this.sqlString = "UPDATE \"UserInfo\" SET ItemData = @viewName WHERE UserName = @userName AND Category = @category AND ItemName = 'LastOpenedView'";
                                                        this.sql.Execute(this.sqlString, sqlParams);
                                                    }
                                                    else
                                                    {
                                                        this.sqlString = "INSERT INTO \"UserInfo\" (\"UserName\", Category, ItemName, ItemData) VALUES (@userName, @category, " +
                                                            "'LastOpenedView', @viewName)";
                                                        this.sql.Execute(this.sqlString, sqlParams);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Only logged; success stays as it was.
                                        ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [setting last user facility in UserInfo]:  {0}", ex.Message));
                                    }
                                }

                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches anything thrown outside the inner handlers, including the
                            // Facility read; it is only logged.
                            ErrorHandler.WriteError(String.Format("General error in RestructureDatabase() for update 20.00 [conversion of desktop tabs and icons, logged docs, dataviews]:  {0}", ex.Message));
                        }
                    }

                    #endregion
                }

                #region Remove extra index in JrnlField tables

                // Rebuilds Index__2 on every facility's JrnlField table as an index on Type and
                // FieldName. Results are ignored and exceptions logged, so this part cannot set
                // success to false.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.00\nFix Index__2 in table JrnlField");

                // Facility is read here without an existence check.
                DataTable dtDir = this.sql.ReadDataTable("SELECT Directory FROM \"Facility\"");

                foreach (DataRow dr in dtDir.Rows)
                {
                    // Rows with a null Directory are skipped.
                    if (!(dr["Directory"] is DBNull))
                    {
                        string tableName = String.Format("{0}_JrnlField", dr["Directory"]);

                        if (this.sql.TableExists(tableName))
                        {
                            try
                            {
                                // The CREATE runs only after a successful DROP, so a table without
                                // that index keeps its current indexes unchanged.
                                if (this.sql.Execute(String.Format("DROP INDEX \"{0}\".\"Index__2\"", tableName)))
                                {
                                    this.sql.Execute(String.Format("CREATE INDEX \"Index__2\" ON \"{0}\"(\"Type\",\"FieldName\")", tableName));
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only logged; success stays as it was.
                                ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.00 [fixing {0}.Index__2 for Beta users]:  {1}", tableName, ex.Message));
                            }
                        }
                    }
                }

                #endregion

                // 20.00 is recorded only if no sub-step that feeds success reported a failure.
                if (this.success)
                    this.DbVersion = 20.00;
                else
                    ZendeLiaMessageBox.Show("Database update to version 20.00 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 20.00 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 20.01

            // 20.01 rebuilds UserInfo so that CreateTableDef can lay it out again with the current
            // definition. Every row is held in memory across the drop.
            if (this.success && this.DbVersion < 20.01)
            {
                // Status line for the UserInfo rebuild.
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  20.01\nIncrease field size ItemName in table UserInfo");

                string dbDirectory = null;

                // Without the database folder this release does nothing and is still recorded as
                // done.
                if (new PervasiveDti().GetDbPath(this.serverName, this.dbName, ref dbDirectory))
                {
                    string filePath = System.IO.Path.Combine(dbDirectory, "UserInfo.btr");

                    // The data file UserInfo.btr must be in the database folder. It is deleted
                    // after the drop so that CreateTableDef can create a new one.
                    if (this.sql.TableExists("UserInfo") && System.IO.File.Exists(filePath))
                    {
                        try
                        {
                            Dictionary<string, object> userInfoValues = new Dictionary<string, object>();

                            // Only the three key columns are read here; each ItemData is fetched
                            // separately below.
                            DataTable userInfoItems = this.sql.ReadDataTable("SELECT UserName, Category, ItemName FROM UserInfo");

                            //Store the max length of the "ItemName" field to prevent fetch exceptions if data is too long.
                            int newItemNameLength = userInfoItems.Columns["ItemName"].MaxLength;

                            // Every ItemData is read back row by row through DeserializeObject,
                            // matched on the three key columns, before anything is dropped.
                            foreach (DataRow dr in userInfoItems.Rows)
                            {
                                sqlString = "SELECT ItemData FROM UserInfo WHERE UserName = @userName AND Category = @category AND ItemName = @itemName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@userName", dr["UserName"], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@category", dr["Category"], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@itemName", dr["ItemName"], SqlDbType.VarChar));

                                object userInfoData = this.sql.DeserializeObject(sqlString, sqlParams);

                                // Rows are keyed by UserName, Category and ItemName joined with
                                // commas, such as admin,System,FacName, and split on commas again
                                // when reinserted, so none of the three values may contain a
                                // comma. A duplicate key throws here, before the drop, and is only
                                // logged.
                                userInfoValues.Add(String.Format("{0},{1},{2}", dr["UserName"], dr["Category"], dr["ItemName"]), userInfoData);
                            }

                            // Only a successful DROP leads to deleting the file and recreating the
                            // table. A failed DROP marks 20.01 failed and leaves the table as it
                            // was.
                            if (this.sql.Execute("DROP TABLE \"UserInfo\""))
                            {
                                //Delete existing btr file so it can be re-created.
                                System.IO.File.Delete(filePath);

                                // The definition is recreated through a throwaway
                                // DatabaseTables(null), as elsewhere in this method.
                                if (new DatabaseTables(null).CreateTableDef(this.sql, "UserInfo", null, true))
                                {
                                    foreach (var userInfo in userInfoValues)
                                    {
                                        // Split gives exactly three parts when no value contains a
                                        // comma.
                                        string[] key = userInfo.Key.Split(',');
                                        // ItemName is cut to the MaxLength the column reported
                                        // when it was read before the rebuild. With a limit of 20,
                                        // for example, a 25-character name keeps its first 20
                                        // characters.
                                        string itemName = (key[2].Length > newItemNameLength) ? key[2].Substring(0, newItemNameLength) : key[2];

                                        //Re-insert User info data rows.
                                        sqlString = "INSERT INTO UserInfo (UserName, Category, ItemName, ItemData) VALUES (@userName, @category, " +
                                            "@itemName, @itemData)";
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@userName", (object)key[0], SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@category", (object)key[1], SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@itemName", (object)itemName, SqlDbType.VarChar));

                                        // A null ItemData is written by replacing the @itemData
                                        // placeholder with the literal NULL.
                                        if (userInfo.Value == null)
                                        {
                                            sqlString = sqlString.Replace("@itemData", "NULL");

                                            this.sql.Execute(sqlString, sqlParams);
                                        }
                                        else
                                        {
                                            // Otherwise the value is added as a VarBinary
                                            // parameter with the extra flag set. Insert results
                                            // are not checked.
                                            sqlParams.Add("@itemData", userInfo.Value, SqlDbType.VarBinary, true);

                                            this.sql.Execute(sqlString, sqlParams);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reaching this point means the old table and its file are
                                    // already gone and the saved rows could not be written back,
                                    // so the failure is shown as an error as well as logged.
                                    this.success = false;
                                    ErrorHandler.WriteError("Error in RestructureDatabase() for update 20.01:  failed to create new UserInfo table, conversion cannot continue.");
                                    ErrorHandler.Show("Failed to create table UserInfo with increased ItemName field length.  The original UserInfo table has already been deleted.  Therefore, " +
                                        "it is likely that your database is in a compromised state.  Please contact ZendeLia technical support for assistance.",
                                        "Error in RestructureDatabase()", null);
                                }
                            }
                            else
                            {
                                // A failed DROP leaves the table and its data untouched.
                                this.success = false;
                                ErrorHandler.WriteError("Error in RestructureDatabase() for update 20.01:  failed to drop UserInfo table, conversion cannot continue.");
                                ErrorHandler.Show("Failed to delete table UserInfo in preparation for increasing ItemName field length.", "Error in RestructureDatabase()", null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception anywhere in the rebuild is only logged and leaves
                            // success unchanged.
                            ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 20.01 [increase UserInfo field 'ItemName' length]:  {0}", ex.Message));
                        }
                    }
                }

                // 20.01 is recorded unless the drop or the recreate failed.
                if (this.success)
                    this.DbVersion = 20.01;
                else
                    ZendeLiaMessageBox.Show("Database update to version 20.01 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 20.01 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 21.00

            // 21.00 adds DataView layout columns and merges two page-fit flags into
            // PageScalingOption. It also resets the ViewPages types, adds two background columns,
            // and normalises numeric values in each facility's _Chemical table.
            if (this.success && this.DbVersion < 21d)
            {
                progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  21.00\nAdd GroupHeaderHeight and DateColumnWidth fields to table DataView");

                if (this.sql.TableExists("DataView"))
                {
                    try
                    {
                        // All DataView schema changes require the session owner statement to
                        // succeed first; if it does not, only a log line is written and success is
                        // unchanged.
                        if (this.sql.Execute("SET OWNER = 'OWNER_PASSWORD'"))
                        {
                            // Each added column is guarded by FieldExists, so a rerun adds nothing
                            // twice.
                            if (!this.sql.FieldExists("DataView", "GroupHeaderHeight"))
                                this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD GroupHeaderHeight INTEGER DEFAULT -1");

                            if (!this.sql.FieldExists("DataView", "DateColumnWidth"))
                                this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD DateColumnWidth INTEGER DEFAULT -1");

                            // Rows holding -1, the new column's default, get 140. This UPDATE runs
                            // only while everything so far has succeeded, and its result is not
                            // checked.
                            if (this.success)
                                this.sql.Execute("UPDATE \"DataView\" SET DateColumnWidth = 140 WHERE DateColumnWidth = -1");

                            if (!this.sql.FieldExists("DataView", "PageScalingOption"))
                                this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD PageScalingOption INTEGER DEFAULT 0");

                            if (!this.sql.FieldExists("DataView", "UseWholePeriods"))
                                this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD UseWholePeriods BIT DEFAULT 0");

                            // Merges the two old flags into PageScalingOption before dropping
                            // them. FitToPageWidth true gives PageScalingOption.FitToPageWidth;
                            // otherwise CenterPageHorz true gives PageScalingOption.FitToPage;
                            // otherwise continue leaves the row at the default 0. When both flags
                            // are true, FitToPageWidth wins.
                            if (this.success && this.sql.FieldExists("DataView", "FitToPageWidth") && this.sql.FieldExists("DataView", "CenterPageHorz"))
                            {
                                foreach (DataRow dr in this.sql.ReadDataTable("SELECT DataViewID, FitToPageWidth, CenterPageHorz FROM \"DataView\"").Rows)
                                {
                                    int pageScalingOption = 0;

                                    if (!(dr["FitToPageWidth"] is DBNull) && (bool)dr["FitToPageWidth"])
                                        pageScalingOption = (int)PageScalingOption.FitToPageWidth;
                                    else if (!(dr["CenterPageHorz"] is DBNull) && (bool)dr["CenterPageHorz"])
                                        pageScalingOption = (int)PageScalingOption.FitToPage;
                                    else
                                        continue;

                                    // The UPDATE is built by concatenating the two integers into
                                    // the SQL text.
                                    this.success = this.success && this.sql.Execute("UPDATE \"DataView\" SET PageScalingOption = " + pageScalingOption.ToString() + " WHERE DataViewID = " + dr["DataViewID"]);

                                    // The first failed UPDATE stops the loop, and the old columns
                                    // are then kept.
                                    if (!this.success)
                                        break;
                                }

                                // The old columns are dropped only after every row has been
                                // converted.
                                if (this.success)
                                {
                                    this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP FitToPageWidth");
                                    this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP CenterPageHorz");
                                }
                            }
                        }
                        else
                        {
                            // Only logged; the owner statement failing does not fail 21.00.
                            ErrorHandler.WriteError("Error in RestructureDatabase() for update 21.00:  unable to set Owner password to database session.");
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.WriteError(String.Format("Error in RestructureDatabase() for update 21.00 [adding GroupHeaderHeight, DateColumnWidth, and PageScalingOption fields to " +
                            "table DataView and removing FitToPageWidth and CenterPageHorz]:  {0}", ex.Message));
                    }
                }
                else
                {
                    // A missing DataView table is logged but does not fail 21.00.
                    ErrorHandler.WriteError("Error in RestructureDatabase() for update 21.00 [adding GroupHeaderHeight, DateColumnWidth, and PageScalingOption fields to " +
                        "table DataView and removing FitToPageWidth and CenterPageHorz]:  table DataView does not exist.");
                }

                if (this.sql.TableExists("ViewPages"))
                {
                    // Every page's PageType becomes 0, replacing the 1 written when pages were
                    // created in 20.00.
                    this.success = this.success && this.sql.Execute("UPDATE \"ViewPages\" SET PageType = 0");

                    // BGColor and BGImagePosition are added when missing.
                    if (!this.sql.FieldExists("ViewPages", "BGColor"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"ViewPages\" ADD BGColor INTEGER");

                    if (!this.sql.FieldExists("ViewPages", "BGImagePosition"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"ViewPages\" ADD BGImagePosition INTEGER DEFAULT 0");
                }

                if (this.sql.TableExists("Facility"))
                {
                    foreach (DataRow dr in this.sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                    {
                        string dirName = String.Format("{0}_Chemical", dr["Directory"]);

                        // Each facility's chemical table is Directory followed by _Chemical.
                        if (this.sql.TableExists(dirName))
                        {
                            // Sort values are collected first, so that each row can then be read
                            // column by column.
                            List<int> chemIds = new List<int>();

                            try
                            {
                                this.sqlString = "SELECT Sort FROM \"" + dirName + "\"";

                                foreach (DataRow chemRow in this.sql.ReadDataTable(this.sqlString).Rows)
                                {
                                    // Sort must be an Int16.
                                    chemIds.Add((int)(Int16)chemRow["Sort"]);
                                }

                                // Error display is turned off while probing, because a failed read
                                // is the signal that triggers the rewrite. The finally block turns
                                // display back on even if a statement throws.
                                this.sql.ShowErrors = false;

                                foreach (int id in chemIds)
                                {
                                    // Each of seven numeric columns is read for one row. If
                                    // LastError is set afterwards, that value is overwritten with
                                    // -1.7976931348623157E308, which is double.MinValue.
                                    object errorCheck = this.sql.ReadObject("SELECT Percent FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET Percent = -1.7976931348623157E308 WHERE Sort = " + id);

                                    // Cost, SpecGravity and BioCarryover1 to 4 repeat the same
                                    // read-then-overwrite check.
                                    errorCheck = this.sql.ReadObject("SELECT Cost FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET Cost = -1.7976931348623157E308 WHERE Sort = " + id);

                                    errorCheck = this.sql.ReadObject("SELECT SpecGravity FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET SpecGravity = -1.7976931348623157E308 WHERE Sort = " + id);

                                    errorCheck = this.sql.ReadObject("SELECT BioCarryover1 FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover1 = -1.7976931348623157E308 WHERE Sort = " + id);

                                    errorCheck = this.sql.ReadObject("SELECT BioCarryover2 FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover2 = -1.7976931348623157E308 WHERE Sort = " + id);

                                    errorCheck = this.sql.ReadObject("SELECT BioCarryover3 FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover3 = -1.7976931348623157E308 WHERE Sort = " + id);

                                    errorCheck = this.sql.ReadObject("SELECT BioCarryover4 FROM \"" + dirName + "\" WHERE Sort = " + id);
                                    if (this.sql.LastError != null)
                                        this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover4 = -1.7976931348623157E308 WHERE Sort = " + id);
                                }

                                // After the per-row probe, every negative value in the seven
                                // columns is set to the same minimum. Each value then ends up
                                // null, non-negative, or double.MinValue.
                                this.sql.Execute("UPDATE \"" + dirName + "\" SET Percent = -1.7976931348623157E308 WHERE Percent < 0");

                                this.sql.Execute("UPDATE \"" + dirName + "\" SET Cost = -1.7976931348623157E308 WHERE Cost < 0");

                                this.sql.Execute("UPDATE \"" + dirName + "\" SET SpecGravity = -1.7976931348623157E308 WHERE SpecGravity < 0");

                                this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover1 = -1.7976931348623157E308 WHERE BioCarryover1 < 0");

                                this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover2 = -1.7976931348623157E308 WHERE BioCarryover2 < 0");

                                this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover3 = -1.7976931348623157E308 WHERE BioCarryover3 < 0");

                                // None of these UPDATE results are checked, so the chemical step
                                // cannot fail 21.00.
                                this.sql.Execute("UPDATE \"" + dirName + "\" SET BioCarryover4 = -1.7976931348623157E308 WHERE BioCarryover4 < 0");
                            }
                            finally
                            {
                                // Error display is set to true, not back to any earlier value.
                                this.sql.ShowErrors = true;
                            }
                        }
                    }
                }

                // 21.00 is recorded unless a DataView or ViewPages statement reported a failure.
                if (this.success)
                    this.DbVersion = 21d;
                else
                    ZendeLiaMessageBox.Show("Database update to version 21.00 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 21.00 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            #endregion

            #region 22.00

            // 22.00 groups many sub-steps, most of them entered only while success is still true.
            // They rename Containers columns, clean DataView names, reset Note and Process values,
            // widen the password column, and move logged documents into one folder. They also
            // change the DataView schema and fonts, trim trailing whitespace, prefix hotspot links
            // with a facility, copy the metric option, and enlarge a saved form size.
            if (this.success && this.DbVersion < 22d)
            {
                #region Preliminary "Get Stuff Ready"

                string dbDirectory = "";
                // The path is fetched without checking the result. An empty dbDirectory is
                // detected later by the logged-documents step, which then fails the release.
                new PervasiveDti().GetDbPath(this.serverName, this.dbName, ref dbDirectory);

                List<string> facDirList = new List<string>();

                if (this.sql.TableExists("Facility"))
                {
                    // Get list of valid facilities.
                    foreach (DataRow dr in this.sql.ReadDataTable("SELECT DISTINCT Directory FROM \"Facility\"").Rows)
                    {
                        // Directories are upper-cased so the comparisons against the upper-cased
                        // file paths below match whatever case was stored.
                        facDirList.Add(dr["Directory"].ToString().ToUpper());
                    }
                }

                #endregion

                #region Update Container Tables

                // The Containers renames run even when success is already false, since this first
                // check does not test it.
                if (this.sql.TableExists("Containers"))
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nRename fields in Containers table");

                    // Each Nav-prefixed column is renamed to the shorter name. If neither form
                    // exists, the short column is added with default 0.
                    if (this.sql.FieldExists("Containers", "NavDisplayStyle"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"Containers\" RENAME COLUMN NavDisplayStyle TO DisplayStyle");
                    else if (!this.sql.FieldExists("Containers", "DisplayStyle"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"Containers\" ADD DisplayStyle INTEGER DEFAULT 0");

                    if (this.sql.FieldExists("Containers", "NavSortColumn"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"Containers\" RENAME COLUMN NavSortColumn TO SortColumn");
                    else if (!this.sql.FieldExists("Containers", "SortColumn"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"Containers\" ADD SortColumn INTEGER DEFAULT 0");

                    if (this.sql.FieldExists("Containers", "NavSortOrder"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"Containers\" RENAME COLUMN NavSortOrder TO SortOrder");
                    else if (!this.sql.FieldExists("Containers", "SortOrder"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"Containers\" ADD SortOrder INTEGER DEFAULT 0");
                }

                if (this.success && this.sql.TableExists("DataView"))
                {
                    // Status line for cleaning DataView names.
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nRemove invalid characters from DataView names");

                    //-- Fix Invalid DataView names due to special characters, avoid name mismatches when executing HotSpot and LoggedDoc actions. --

                    bool succeeded = true;

                    //- dataViewMap is a snapshot of the data before it gets modified, it will allow for faster name resolution. -
                    var dataViewMap = new Dictionary<string, string>();

                    // Cleans every DataView name with the same character list and free-name search
                    // used in 20.00.
                    foreach (DataRow dr in this.sql.ReadDataTable("SELECT DataViewID, DVName FROM \"DataView\"").Rows)
                    {
                        // DVName is read as text for each row.
                        string dvNameOrg = dr["DVName"] as string;
                        string dvName = StringEx.Replace(dvNameOrg, new string[] { "-", ".", "/", "\\", ",", "?", "\t" }, new string[] { });

                        //-- If dvName has changed due to fix above, determine a unique variant and update database. --
                        if (!dvNameOrg.Equals(dvName))
                        {
                            // The same free-name search as in 20.00: the cleaned name first, then
                            // suffixes (01) to (99), cut to 30 characters, and null when none is
                            // free.
                            string namelessDataViewName = dvName;
                            int attempts = 1;

                            // The search cannot hit the row's own current name, since that differs
                            // from the cleaned one.
                            while (this.sql.ReadInt("SELECT COUNT(*) FROM DataView WHERE DVName = @dvName", new SqlParams("@dvName", namelessDataViewName, SqlDbType.VarChar)) > 0)
                            {
                                if (attempts > 99)
                                {
                                    namelessDataViewName = null;

                                    break;
                                }

                                string attemptString = String.Format(" ({0:D2})", attempts);

                                namelessDataViewName = dvName + attemptString;

                                if (namelessDataViewName.Length > 30)
                                    namelessDataViewName = String.Concat(dvName.Substring(0, 25), attemptString);

                                attempts++;
                            }

                            //-- If we have a unique name name that satisfies DataView requirements, update the database. --

                            if (!String.IsNullOrEmpty(namelessDataViewName))
                            {
                                // The map records the old name even if the UPDATE below is not
                                // sent.
                                dataViewMap.Add(dvNameOrg, namelessDataViewName);

                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@dvName", (object)namelessDataViewName, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@dvID", dr["DataViewID"], SqlDbType.Int));

                                // succeeded short-circuits like success: after the first failed
                                // UPDATE, no further names are written, although the loop keeps
                                // building the map.
                                succeeded = succeeded && this.sql.Execute("UPDATE \"DataView\" SET DVName = @dvName WHERE DataViewID = @dvID", sqlParams);
                            }
                        }
                    }

                    // Rename failures reach success only here, after the loop.
                    this.success = this.success && succeeded;

                    //-- Update HotSpot and LoggedDocument names to comply with updated DataView names. --
                    if (this.success && dataViewMap.Count > 0)
                    {
                        // Link updates run only if every rename succeeded and at least one name
                        // changed.
                        if (this.sql.TableExists("HotSpots"))
                        {
                            // Only DataView-type hotspots are examined; a link equal to an old
                            // name is replaced with the new one.
                            string hotSpotLink = this.sql.FieldExists("HotSpots", "HotSpotLinkText") ? "HotSpotLinkText" : "HotSpotLink";
                            sqlString = String.Format("SELECT HotSpotID, {0} FROM \"HotSpots\" WHERE HotSpotType = @hsType", hotSpotLink);

                            foreach (DataRow dr in this.sql.ReadDataTable(sqlString, new SqlParams("@hsType", (int)HotSpotType.DataView, SqlDbType.Int)).Rows)
                            {
                                string dvName = dr[hotSpotLink] as string;

                                if (dataViewMap.ContainsKey(dvName))
                                {
                                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@hsLink", (object)dataViewMap[dvName], SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@hsID", dr["HotSpotID"], SqlDbType.Int));

                                    this.success = this.success && this.sql.Execute(String.Format("UPDATE \"HotSpots\" SET {0} = @hsLink WHERE HotSpotID = @hsID", hotSpotLink), sqlParams);
                                }
                            }
                        }

                        if (this.sql.TableExists("LoggedDocs"))
                        {
                            // Logged documents of the DataView type store the DataView name in
                            // Description; matching ones are renamed the same way.
                            sqlString = "SELECT DocID, Description FROM \"LoggedDocs\" WHERE Type = @docType";

                            foreach (DataRow dr in this.sql.ReadDataTable(sqlString, new SqlParams("@docType", (int)LoggedDocType.DataView, SqlDbType.Int)).Rows)
                            {
                                string dvName = dr["Description"] as string;

                                if (dataViewMap.ContainsKey(dvName))
                                {
                                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@docDesc", (object)dataViewMap[dvName], SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@docID", dr["DocID"], SqlDbType.Int));

                                    this.success = this.success && this.sql.Execute("UPDATE \"LoggedDocs\" SET Description = @docDesc WHERE DocID = @docID", sqlParams);
                                }
                            }
                        }
                    }
                }

                #endregion
                #region Fix for accidentally incrementing Sort field in Notes tables

                // Every facility's _Note table gets Sort set to 0 wherever it is above 1; the
                // values 0 and 1 stay as they are.
                if (this.success)
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nFix protected field (Sort) in Notes table");

                    foreach (DataRow dr in this.sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                    {
                        string tableName = String.Format("{0}_Note", dr["Directory"]);

                        if (this.sql.TableExists(tableName))
                        {
                            // The table name goes into the SQL without quotes.
                            sqlString = String.Format("UPDATE {0} SET Sort = 0 WHERE Sort > 1", tableName);

                            this.success = this.success && this.sql.Execute(sqlString);
                        }
                    }
                }

                #endregion
                #region Fix process mode values (were mislabled in 21.x)

                if (this.success)
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nFix incorrectly offset Process Type values");

                    // AppSplit reports the licensed facility type; only Water and PreTreatment
                    // shift their values.
                    dataFacility.FacilityType mode = ZendeLiaLicense.AppSplit(false);

                    if (mode == dataFacility.FacilityType.Water || mode == dataFacility.FacilityType.PreTreatment)
                    {
                        // Water subtracts 7 and PreTreatment subtracts 6 from every ProcessType at
                        // or above that offset, so for Water 9 becomes 2 while 5 is unchanged.
                        // Running it again would shift the values again, so only the release guard
                        // limits it to once.
                        int offsetNumber = mode == dataFacility.FacilityType.Water ? 7 : 6;

                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                        {
                            string tableName = String.Format("{0}_Process", dr["Directory"]);

                            if (this.sql.TableExists(tableName))
                            {
                                sqlString = String.Format("UPDATE {0} SET ProcessType = (ProcessType - @offset) WHERE ProcessType >= @offset", tableName);

                                this.success = this.success && this.sql.Execute(sqlString, new SqlParams("@offset", (object)offsetNumber, SqlDbType.Int));
                            }
                        }
                    }
                }

                #endregion
                #region Make User.UserPassword field bigger

                if (this.success)
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nIncrease password field size");

                    if(this.sql.TableExists("User") && this.sql.FieldExists("User", "UserPassword"))
                    {
                        // Widens UserPassword from the VARCHAR(30) used since 19.03 to
                        // VARCHAR(255).
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"User\" ALTER COLUMN \"UserPassword\" VARCHAR(255)");
                    }
                }

                #endregion
                #region Remove path from LoggedDocs and associated files

                if (this.success && this.sql.TableExists("LoggedDocs"))
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nRemove path from logged docs");

                    // FacDir becomes a nullable VARCHAR(8), the same length as the directory names
                    // checked below, such as DATA_001, so documents without a facility can hold
                    // NULL.
                    this.success = this.success && this.sql.Execute("ALTER TABLE \"LoggedDocs\" ALTER FacDir VARCHAR(8) NULL CASE");

                    if (this.success)
                    {
                        // Without a database folder nothing can be moved, so the release fails
                        // here.
                        if (String.IsNullOrEmpty(dbDirectory))
                        {
                            this.success = false;
                        }
                        else if(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dbDirectory, dataLoggedDocs.LoggedDocsFolder)).Exists)
                        {
                            //Store list of invalid doc ids to remove from DB.
                            List<int> invalidIds = new List<int>();
                            // Set when a move is refused for lack of permission. It is checked at
                            // the top of the next row, which marks the release failed and stops
                            // the loop.
                            bool breakAndFail = false;

                            foreach (DataRow dr in this.sql.ReadDataTable("SELECT DocID, FacDir, FileName FROM \"LoggedDocs\"").Rows)
                            {
                                if (breakAndFail)
                                {
                                    //Log error message in exception handler when assignment variable originally changes.
                                    this.success = false;
                                    break;
                                }

                                // DocID is cast to Int32.
                                int docId = (int)dr["DocID"];
                                // FileName is trimmed and upper-cased, so every path comparison
                                // below works in upper case and the file names written back are
                                // upper case.
                                string docFileName = dr["FileName"].ToString().Trim().ToUpper();

                                // Rows without a file name are collected for deletion.
                                if (String.IsNullOrEmpty(docFileName))
                                {
                                    invalidIds.Add(docId);

                                    continue;
                                }

                                bool hasPath = false;
                                string newFacDir = null;
                                // Looks for a facility folder in the stored path. For
                                // ...\DATA_007\DOC\A.PDF, indexPos points at DATA_ and the next
                                // backslash ends the name, so newFacDir is DATA_007.
                                int indexPos = docFileName.IndexOf("DATA_");

                                if (indexPos >= 0)
                                {
                                    hasPath = true;

                                    int copyTo = docFileName.IndexOf('\\', indexPos);

                                    if (copyTo > indexPos)
                                    {
                                        newFacDir = docFileName.Substring(indexPos, copyTo - indexPos);

                                        // A folder name that is not a known facility is resolved
                                        // by searching each facility's DOC folder for the file
                                        // name; the first facility holding it wins and replaces
                                        // the folder in the stored path.
                                        if (!facDirList.Contains(newFacDir))
                                        {
                                            string guessFacDir = null;
                                            string docFile = System.IO.Path.GetFileName(docFileName);

                                            //Search path in log for a valid facility ID or DOC Folder.
                                            //Windows folder naturally ignores case.
                                            foreach (string facDir in facDirList)
                                            {
                                                string docPath = System.IO.Path.Combine(dbDirectory, System.IO.Path.Combine(facDir, "DOC"));

                                                if (System.IO.Directory.Exists(docPath) && System.IO.File.Exists(System.IO.Path.Combine(docPath, docFile)))
                                                {
                                                    guessFacDir = facDir;

                                                    break;
                                                }
                                            }

                                            // If no DOC folder holds the file, a database with a
                                            // single facility assigns that facility. With several
                                            // facilities, the path is treated as carrying no
                                            // facility.
                                            if (guessFacDir == null)
                                            {
                                                if (facDirList.Count == 1)
                                                {
                                                    docFileName = docFileName.Replace(newFacDir, facDirList[0]);
                                                    newFacDir = facDirList[0];
                                                }
                                                else
                                                {
                                                    hasPath = false;
                                                    newFacDir = null;
                                                }
                                            }
                                            else
                                            {
                                                docFileName = docFileName.Replace(newFacDir, guessFacDir);
                                                newFacDir = guessFacDir;
                                            }
                                        }
                                    }
                                }

                                //If we couldn't update the FacDir with a found value, try to use the FacDir from the database.
                                if (newFacDir == null)
                                {
                                    // Falls back to the stored FacDir, accepted only when it
                                    // starts with DATA_, is eight characters long and is a known
                                    // facility.
                                    string facDir = dr["FacDir"].ToString().ToUpper();

                                    if (facDir.StartsWith("DATA_") && facDir.Length == 8 && facDirList.Contains(facDir))
                                        newFacDir = facDir;
                                }

                                // Rows with a facility path get their FacDir updated and then go
                                // on to the file move. Rows without one are settled here and skip
                                // the move.
                                if (hasPath)
                                {
                                    //Update database record
                                    var sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", (object)newFacDir, SqlDbType.VarChar),
                                        new ZendeLiaSqlParam("@docID", (object)docId, SqlDbType.Int));

                                    this.sql.Execute("UPDATE \"LoggedDocs\" SET FacDir = @facDir WHERE DocID = @docID", sqlParams);
                                }
                                else
                                {
                                    // Without a path but with a valid stored FacDir, the row is
                                    // left unchanged.
                                    if (newFacDir != null)
                                        continue;

                                    //If there is only one facility then the file probably belongs to that one, update FacDir column.
                                    if (facDirList.Count == 1)
                                    {
                                        var sqlParams = new SqlParams(new ZendeLiaSqlParam("@facDir", (object)facDirList[0], SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@docID", (object)docId, SqlDbType.Int));
                                        this.sql.Execute("UPDATE \"LoggedDocs\" SET FacDir = @facDir WHERE DocID = @docID", sqlParams);

                                        continue;
                                    }

                                    //There is more than one facility and the filename contained no facility info which indicates that the file is important by itself.
                                    //We should unlink the file from all facilities.
                                    this.sql.Execute("UPDATE \"LoggedDocs\" SET FacDir = NULL WHERE DocID = @docID", new SqlParams("@docID", (object)docId, SqlDbType.Int));

                                    continue;
                                }

                                // The bare file name is compared with the stored value to see
                                // whether a folder was stored with it.
                                string fileName = System.IO.Path.GetFileName(docFileName);

                                // When the stored value includes a folder, the file is looked for
                                // in the facility's DOC subfolder under the database folder, not
                                // at the stored location.
                                if (!fileName.Equals(docFileName, StringComparison.OrdinalIgnoreCase))
                                {
                                    //Path is stored with the file name, move the file to the logged documents folder and keep the file name only.
                                    string docFilePath = System.IO.Path.Combine(dbDirectory, newFacDir + "\\DOC\\" + fileName);

                                    // A missing file makes the row invalid, and it is deleted
                                    // along with the others.
                                    if (System.IO.File.Exists(docFilePath))
                                    {
                                        //Create a unique file name.
                                        int counter = 0;
                                        // Picks a free name in the shared folder: the plain name
                                        // first, then NAME (01).PDF to (99) with two digits, (100)
                                        // to (999) with three, and four digits beyond that.
                                        string orgFileName = System.IO.Path.GetFileName(docFileName);
                                        string tryName = orgFileName;
                                        string newDocFilePath = System.IO.Path.Combine(dbDirectory, System.IO.Path.Combine(dataLoggedDocs.LoggedDocsFolder, tryName));

                                        //Append counter enhancement starting at 1 so last duplicate will have the largest counter.
                                        while (System.IO.File.Exists(newDocFilePath))
                                        {
                                            counter++;

                                            if (counter < 100)
                                                tryName = String.Format("{0} ({1:D2}){2}", System.IO.Path.GetFileNameWithoutExtension(orgFileName), counter, System.IO.Path.GetExtension(orgFileName));
                                            else if (counter > 99 && counter < 1000)
                                                tryName = String.Format("{0} ({1:D3}){2}", System.IO.Path.GetFileNameWithoutExtension(orgFileName), counter, System.IO.Path.GetExtension(orgFileName));
                                            else
                                                tryName = String.Format("{0} ({1:D4}){2}", System.IO.Path.GetFileNameWithoutExtension(orgFileName), counter, System.IO.Path.GetExtension(orgFileName));

                                            newDocFilePath = System.IO.Path.Combine(dbDirectory, System.IO.Path.Combine(dataLoggedDocs.LoggedDocsFolder, tryName));
                                        }

                                        try
                                        {
                                            // A permission error fails the release at the next
                                            // row. Unsupported path formats and any other
                                            // exception only skip this document, leaving its row
                                            // with the updated FacDir but the old file name.
                                            System.IO.File.Move(docFilePath, newDocFilePath);
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex is UnauthorizedAccessException)
			                                {
                                                ErrorHandler.WriteError("Insufficient permission to move logged document file: " + ex.ToString());
                                                breakAndFail = true;
				                            }
                                            else if (ex is NotSupportedException)
                                            {
                                                ErrorHandler.WriteError("Logged document file format is of an invalid type, cannot move: " + ex.ToString());
                                            }

                                            continue;
                                        }

                                        var sqlParams = new SqlParams(
                                            new ZendeLiaSqlParam("@facDir", (object)newFacDir, SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@fileName", (object)tryName, SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@docID", (object)docId, SqlDbType.Int));
                                        // The row is rewritten only when the file exists at the
                                        // new path. The stored FileName becomes the bare new name
                                        // without any folder.
                                        this.success = this.success && System.IO.File.Exists(newDocFilePath) && this.sql.Execute("UPDATE \"LoggedDocs\" SET FacDir = @facDir, FileName = @fileName WHERE DocID = @docID", sqlParams);
                                    }
                                    else
                                        invalidIds.Add((int)dr["DocID"]);
                                }
                            }

                            // Remove invalid records from DB.
                            if (invalidIds.Count > 0)
                            {
                                // Invalid ids are joined with commas, so 4, 9 and 12 give 4,9,12,
                                // and are removed with one DELETE ... IN statement.
                                string idString = "";

                                foreach (int id in invalidIds)
                                {
                                    if (!String.IsNullOrEmpty(idString))
                                        idString += ",";

                                    idString += id.ToString();
                                }

                                this.success = this.success && this.sql.Execute("DELETE FROM \"LoggedDocs\" WHERE DocID IN (" + idString + ")");
                            }

                            // Delete empty log folders
                            foreach (string facDir in facDirList)
                            {
                                // A facility's DOC folder is deleted only when it and its
                                // subfolders contain no files.
                                string facDocPath = System.IO.Path.Combine(dbDirectory, System.IO.Path.Combine(facDir, "DOC"));

                                if (System.IO.Directory.Exists(facDocPath))
                                {
                                    try
                                    {
                                        if (System.IO.Directory.GetFiles(facDocPath, "*.*", System.IO.SearchOption.AllDirectories).Length == 0)
                                        {
                                            System.IO.Directory.Delete(facDocPath, true);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Permission and IO errors are logged; other exception
                                        // types are swallowed.
                                        if (ex is UnauthorizedAccessException)
                                            ErrorHandler.WriteError(String.Format("Cannot delete folder '{0}' due to insufficient permissions.", facDocPath));
                                        else if (ex is System.IO.IOException)
                                            ErrorHandler.WriteError(String.Format("IO Error when attempting to delete folder '{0}'.", facDocPath));
                                    }
                                }
                            }
                        }
                        else
                            this.success = false;
                    }
                }

                #endregion
                #region Remove unnecessary DataView fields

                // Drops five obsolete DataView columns and adds the newer ones when missing.
                if (this.success && this.sql.TableExists("DataView"))
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nModify DataView tables");

                    if (this.sql.FieldExists("DataView", "StartDate"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP StartDate");

                    if (this.sql.FieldExists("DataView", "EndDate"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP EndDate");

                    if (this.sql.FieldExists("DataView", "UseWholePeriods"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP UseWholePeriods");

                    // GroupHeaderHeight is dropped here and added again further down with default
                    // 20, replacing the column that 21.00 added with default -1.
                    if (this.sql.FieldExists("DataView", "GroupHeaderHeight"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP GroupHeaderHeight");

                    if (this.sql.FieldExists("DataView", "DraftQuality"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" DROP DraftQuality");

                    if (!this.sql.FieldExists("DataView", "InfoCellFont"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD InfoCellFont VARCHAR (255) CASE");

                    if (!this.sql.FieldExists("DataView", "InfoCellFontColor"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD InfoCellFontColor VARCHAR (30)");

                    if (!this.sql.FieldExists("DataView", "HideColumnIcons"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD HideColumnIcons BIT DEFAULT 0");

                    if (!this.sql.FieldExists("DataView", "HideLimitCellIcon"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD HideLimitCellIcon BIT DEFAULT 0");

                    if (!this.sql.FieldExists("DataView", "HideDataNoteCellIcon"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD HideDataNoteCellIcon BIT DEFAULT 0");

                    if (!this.sql.FieldExists("DataView", "DisplayRangeIndex"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD DisplayRangeIndex INTEGER DEFAULT 0");

                    if (!this.sql.FieldExists("DataView", "OffsetIndex"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD OffsetIndex INTEGER DEFAULT 0");

                    if (!this.sql.FieldExists("DataView", "FirstDayOfWeek"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD FirstDayOfWeek INTEGER DEFAULT 0");

                    // This check finds the column gone, because it was dropped above, so it is
                    // always added back.
                    if (!this.sql.FieldExists("DataView", "GroupHeaderHeight"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD GroupHeaderHeight INTEGER DEFAULT 20");

                    if (!this.sql.FieldExists("DataView", "GroupHeaderFont"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD GroupHeaderFont VARCHAR(255) CASE");

                    if (!this.sql.FieldExists("DataView", "GroupHeaderFontColor"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD GroupHeaderFontColor VARCHAR(30)");

                    if (!this.sql.FieldExists("DataView", "ShowInfoCellLabel"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD ShowInfoCellLabel BIT DEFAULT 0");

                    if (!this.sql.FieldExists("DataView", "InfoCellLabel"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD InfoCellLabel VARCHAR(50)");

                    if (!this.sql.FieldExists("DataView", "DateDisplayFont"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD DateDisplayFont VARCHAR(255)");

                    if (!this.sql.FieldExists("DataView", "DateDisplayColor"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataView\" ADD DateDisplayColor VARCHAR(30)");

                    if (this.success)
                    {
                        // Selects DataViewID followed by thirteen font columns.
                        this.sqlString = "SELECT DataViewID, CaptionFont, DateFont, DataFont, HeaderLeftFont, HeaderCenterFont, HeaderRightFont, FooterLeftFont, " +
                            "FooterCenterFont, FooterRightFont, Header2Font, Footer2Font, InfoCellFont, GroupHeaderFont FROM \"DataView\"";

                        foreach (DataRow dr in this.sql.ReadDataTable(this.sqlString).Rows)
                        {
                            //-- Convert fonts in preparation for schema change that will expect a point size float value as opposed to the current integer value --

                            for (int i = 1; i < dr.ItemArray.Length; i++)
                            {
                                // Every non-empty font column after DataViewID, which sits at
                                // index 0, is parsed with the Font converter.
                                if (!String.IsNullOrEmpty(dr[i] as string))
                                {
                                    using (Font tempFont = (Font)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(dr[i] as string))
                                    {
                                        // Sizes above 20 that are multiples of 10 are divided by
                                        // 10, so 90pt becomes 9pt and 100pt becomes 10pt, while
                                        // 20pt and 25pt stay. Only changed columns are written,
                                        // each with its own UPDATE keyed on DataViewID.
                                        if (tempFont.SizeInPoints > 20 && tempFont.SizeInPoints % 10 == 0)
                                        {
                                            Font newFont = new Font(tempFont.FontFamily, tempFont.SizeInPoints / 10, tempFont.Style);

                                            // The column name comes from the result set, so the
                                            // same UPDATE text works for all thirteen font
                                            // columns.
                                            this.sqlString = String.Format("UPDATE \"DataView\" SET \"{0}\" = @value WHERE DataViewID = @dvID", dr.Table.Columns[i].ColumnName);
                                            var sqlParams = new SqlParams(new ZendeLiaSqlParam("@value", (object)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(newFont), SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@dvID", dr[0], SqlDbType.Int));

                                            this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                                        }
                                    }
                                }
                            }
                        }

                        if (this.success && this.sql.FieldExists("DataView", "DisplayRangeIndex") && this.sql.FieldExists("DataView", "OffsetIndex"))
                        {
                            //-- DataViews are initially restructured to have the offset set to DataViewOffset.Find_Peak, however this yields the same results of the Most_Recent option

                            this.sqlString = "UPDATE \"DataView\" SET DisplayRangeIndex = @rangeIndex, OffsetIndex = @offsetIndex WHERE DVType = @dvType";

                            // Set hourly with range of day and offset of most recent

                            var sqlParams = new SqlParams(new ZendeLiaSqlParam("@rangeIndex", (object)(int)DVHourlyRange.OneDay, SqlDbType.Int),
                                new ZendeLiaSqlParam("@offsetIndex", (object)(int)DVStartupOffset.CurrentPeriod, SqlDbType.Int),
                                new ZendeLiaSqlParam("@dvType", (object)(int)DataViewType.Hourly, SqlDbType.Int));

                            // One UPDATE text runs three times with the same parameter set: Hourly
                            // gets OneDay, Daily gets OneMonth and Summary gets TwelveMonth, all
                            // with CurrentPeriod. This replaces the offsets chosen during the
                            // 20.00 conversion.
                            this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);

                            // Set daily with range of month and offset of most recent

                            sqlParams["@rangeIndex"].Value = (int)DVDailyRange.OneMonth;
                            // The parameters are changed in place through the SqlParams indexer
                            // before the next run.
                            sqlParams["@offsetIndex"].Value = (int)DVStartupOffset.CurrentPeriod;
                            sqlParams["@dvType"].Value = (int)DataViewType.Daily;

                            this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);

                            // Set summary with range of year and offset of most recent

                            sqlParams["@rangeIndex"].Value = (int)DVSummaryRange.TwelveMonth;
                            sqlParams["@offsetIndex"].Value = (int)DVStartupOffset.CurrentPeriod;
                            sqlParams["@dvType"].Value = (int)DataViewType.Summary;

                            this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                        }
                        else
                            this.success = false;
                    }
                }

                #endregion
                #region Remove obsolete DataView column fields

                // FormatString is removed, and DataDisplayFormat is added with an empty default
                // when missing.
                if (this.success && this.sql.TableExists("DataViewColumn"))
                {
                    if (this.sql.FieldExists("DataViewColumn", "FormatString"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataViewColumn\" DROP FormatString");

                    if (!this.sql.FieldExists("DataViewColumn", "DataDisplayFormat"))
                        this.success = this.success && this.sql.Execute("ALTER TABLE \"DataViewColumn\" ADD DataDisplayFormat VARCHAR(50) DEFAULT '' CASE");
                }

                #endregion
                #region Remove trailing whitespace in facility-modifiable tables

                // Trailing whitespace in parameter names and descriptions kept otherwise compatible parameters from matching,
                // which showed DataView columns as wildcards (*). It is trimmed in every table that holds parameter names.

                if (success)
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nRemove trailing whitespace in Parameter names");

                    // The whole-table scans get four times the usual command timeout. Afterwards
                    // the timeout is set back to userVars.DatabaseTimeout, not to whatever value
                    // it had before.
                    this.sql.CommandTimeout = userVars.DatabaseTimeout * 4;

                    // Global Tables

                    if (this.success && this.sql.TableExists("Parameter", true))
                    {
                        // The LIKE filter narrows the candidates, and the TrimEnd length check
                        // decides. Each UPDATE matches on the old name, so every row sharing that
                        // name is trimmed at once and later duplicates then match nothing.
                        // Description is trimmed together with ParName.
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName, Description FROM \"Parameter\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t' OR Description LIKE '% ' OR Description LIKE '%\\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();
                            string parDesc = dr["Description"].ToString();

                            if ((parName.Length != parName.TrimEnd().Length) || (parDesc.Length != parDesc.TrimEnd().Length))
                            {
                                this.sqlString = "UPDATE Parameter SET ParName = @newParName, Description = @parDesc WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(
                                    new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parDesc", (object)dr["Description"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                            }
                        }
                    }

                    // StockPar, LP and Sync follow the same pattern; Sync keeps its description in
                    // ParDesc.
                    if (this.success && this.sql.TableExists("StockPar", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName, Description FROM StockPar WHERE ParName LIKE '% ' OR ParName LIKE '%\t' OR Description LIKE '% ' OR Description LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();
                            string parDesc = dr["Description"].ToString();

                            if ((parName.Length != parName.TrimEnd().Length) || (parDesc.Length != parDesc.TrimEnd().Length))
                            {
                                this.sqlString = "UPDATE StockPar SET ParName = @newParName, Description = @parDesc WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(
                                    new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parDesc", (object)dr["Description"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("LP", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName, Description FROM LP WHERE ParName LIKE '% ' OR ParName LIKE '%\t' OR Description LIKE '% ' OR Description LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();
                            string parDesc = dr["Description"].ToString();

                            if ((parName.Length != parName.TrimEnd().Length) || (parDesc.Length != parDesc.TrimEnd().Length))
                            {
                                sqlString = "UPDATE LP SET ParName = @newParName, Description = @parDesc WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parDesc", (object)dr["Description"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("Sync", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName, ParDesc FROM Sync WHERE ParName LIKE '% ' OR ParName LIKE '%\t' OR ParDesc LIKE '% ' OR ParDesc LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();
                            string parDesc = dr["ParDesc"].ToString();

                            if ((parName.Length != parName.TrimEnd().Length) || (parDesc.Length != parDesc.TrimEnd().Length))
                            {
                                sqlString = "UPDATE Sync SET ParName = @newParName, ParDesc = @parDesc WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parDesc", (object)dr["ParDesc"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    // Tables that hold only a parameter name trim ParName alone.
                    if (this.success && this.sql.TableExists("DataViewColumn", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM DataViewColumn WHERE ParName LIKE '% ' OR ParName LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE DataViewColumn SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("SamplingPar", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM SamplingPar WHERE ParName LIKE '% ' OR ParName LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE SamplingPar SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("Interface", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM \"Interface\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE Interface SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("LPSecurity", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM LPSecurity WHERE ParName LIKE '% ' OR ParName LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE LPSecurity SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("BioAppLP", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM BioAppLP WHERE ParName LIKE '% ' OR ParName LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE BioAppLP SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("Containers", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM \"Containers\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE Containers SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success && this.sql.TableExists("OpcDdeLinks", true))
                    {
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT ParName FROM OpcDdeLinks WHERE ParName LIKE '% ' OR ParName LIKE '%\t'").Rows)
                        {
                            string parName = dr["ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                sqlString = "UPDATE OpcDdeLinks SET ParName = @newParName WHERE ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                            }
                        }
                    }

                    // Facility Tables

                    if (this.success && this.sql.TableExists("Audit", true))
                    {
                        // Audit stores the parameter name in Data_ParName.
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT Data_ParName FROM \"Audit\" WHERE Data_ParName LIKE '% ' OR Data_ParName LIKE '%\\t'").Rows)
                        {
                            string parName = dr["Data_ParName"].ToString();

                            if (parName.Length != parName.TrimEnd().Length)
                            {
                                this.sqlString = "UPDATE Audit SET Data_ParName = @newParName WHERE Data_ParName = @oldParName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)dr["Data_ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@oldParName", dr["Data_ParName"], SqlDbType.VarChar));
                                this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                            }
                        }
                    }

                    if (this.success)
                    {
                        // Per-facility tables are found by their Directory prefix: _Chemical,
                        // _Data, _Graph, _PreLimit, _SiteLimit and _Nitrogen.
                        foreach (DataRow dr in this.sql.ReadDataTable("SELECT Directory FROM \"Facility\"").Rows)
                        {
                            string facDir = dr["Directory"] as string;

                            if (this.success && this.sql.TableExists(facDir + "_Chemical", true))
                            {
                                foreach (DataRow result in this.sql.ReadDataTable("SELECT ParName FROM \"" + facDir + "_Chemical\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t'").Rows)
                                {
                                    string parName = result["ParName"].ToString();

                                    if (parName.Length != parName.TrimEnd().Length)
                                    {
                                        this.sqlString = "UPDATE \"" + facDir + "_Chemical\" SET ParName = @newParName WHERE ParName = @oldParName";
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)result["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@oldParName", result["ParName"], SqlDbType.VarChar));
                                        this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                                    }
                                }
                            }

                            if (this.success && this.sql.TableExists(facDir + "_Data", true))
                            {
                                foreach (DataRow result in this.sql.ReadDataTable("SELECT ParName FROM \"" + facDir + "_Data\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t'").Rows)
                                {
                                    string parName = result["ParName"].ToString();

                                    if (parName.Length != parName.TrimEnd().Length)
                                    {
                                        sqlString = "UPDATE \"" + facDir + "_Data\" SET ParName = @newParName WHERE ParName = @oldParName";
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)result["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@oldParName", result["ParName"], SqlDbType.VarChar));
                                        this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                                    }
                                }
                            }

                            if (this.success && this.sql.TableExists(facDir + "_Graph", true))
                            {
                                // _Graph holds eight parameter columns, LP1_ParName to
                                // LP8_ParName. Each is scanned and trimmed separately, with the
                                // column name placed directly into the SQL.
                                string[] lpNames = new string[] { "LP1_ParName", "LP2_ParName", "LP3_ParName", "LP4_ParName", "LP5_ParName", "LP6_ParName", "LP7_ParName", "LP8_ParName" };

                                foreach (var item in lpNames)
                                {
                                    foreach (DataRow result in this.sql.ReadDataTable(String.Format("SELECT {1} FROM \"{0}_Graph\" WHERE {1} LIKE '% ' OR {1} LIKE '%\\t'", facDir, item)).Rows)
                                    {
                                        string parName = result[item].ToString();

                                        if (parName.Length != parName.TrimEnd().Length)
                                        {
                                            this.sqlString = "UPDATE \"" + facDir + "_Graph\" SET " + item + " = @field1 WHERE " + item + " = @field2";
                                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@field1", (object)result[item].ToString().TrimEnd(), SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@field2", result[item], SqlDbType.VarChar));

                                            this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                                        }
                                    }
                                }
                            }

                            if (this.success && this.sql.TableExists(facDir + "_PreLimit", true))
                            {
                                foreach (DataRow result in this.sql.ReadDataTable("SELECT ParName FROM \"" + facDir + "_PreLimit\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t'").Rows)
                                {
                                    string parName = result["ParName"].ToString();

                                    if (parName.Length != parName.TrimEnd().Length)
                                    {
                                        sqlString = "UPDATE \"" + facDir + "_PreLimit\" SET ParName = @newParName WHERE ParName = @oldParName";
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)result["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@oldParName", result["ParName"], SqlDbType.VarChar));
                                        this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                                    }
                                }
                            }

                            if (this.success && this.sql.TableExists(facDir + "_SiteLimit", true))
                            {
                                foreach (DataRow result in this.sql.ReadDataTable("SELECT ParName FROM \"" + facDir + "_SiteLimit\" WHERE ParName LIKE '% ' OR ParName LIKE '%\\t'").Rows)
                                {
                                    string parName = result["ParName"].ToString();

                                    if (parName.Length != parName.TrimEnd().Length)
                                    {
                                        sqlString = "UPDATE \"" + facDir + "_SiteLimit\" SET ParName = @newParName WHERE ParName = @oldParName";
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@newParName", (object)result["ParName"].ToString().TrimEnd(), SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@oldParName", result["ParName"], SqlDbType.VarChar));
                                        this.success = this.success && this.sql.Execute(sqlString, sqlParams);
                                    }
                                }
                            }

                            if (this.success && this.sql.TableExists(facDir + "_Nitrogen", true))
                            {
                                // _Nitrogen has seven parameter columns, handled the same way.
                                string[] lpNames = new string[] { "AmmoniaNitro_ParName", "TKNAdd_ParName", "Nitrate_ParName", "Nitrite_ParName", "Add_ParName", "TKN_ParName", "Ammonia_ParName" };

                                foreach (var item in lpNames)
                                {
                                    foreach (DataRow result in this.sql.ReadDataTable(String.Format("SELECT {1} FROM \"{0}_Nitrogen\" WHERE {1} LIKE '% ' OR {1} LIKE '%\\t'", facDir, item)).Rows)
                                    {
                                        string parName = result[item].ToString();

                                        if (parName.Length != parName.TrimEnd().Length)
                                        {
                                            this.sqlString = String.Format("UPDATE \"{0}_Nitrogen\" SET {1} = @field1 WHERE {1} = @field2", facDir, item);
                                            SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@field1", (object)result[item].ToString().TrimEnd(), SqlDbType.VarChar),
                                                new ZendeLiaSqlParam("@field2", result[item], SqlDbType.VarChar));

                                            this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Restores the normal timeout once every table has been scanned.
                    this.sql.CommandTimeout = userVars.DatabaseTimeout;
                }

                #endregion
                #region Determine 'correct' facility for HotSpots with missing link

                // Prefixes the links of hotspot types 1 and 2 with the facility that owns the
                // target, in the form FACDIR|name.
                if (this.success && this.sql.TableExists("HotSpots"))
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nDetermine facility for HotSpots");

                    string hotSpotLink = this.sql.FieldExists("HotSpots", "HotSpotLinkText") ? "HotSpotLinkText" : "HotSpotLink";
                    sqlString = String.Format("SELECT HotSpotID, HotSpotType, {0} FROM \"HotSpots\" WHERE HotSpotType = 1 OR HotSpotType = 2", hotSpotLink);

                    foreach (DataRow dr in this.sql.ReadDataTable(sqlString).Rows)
                    {
                        // A failed UPDATE ends the loop at the next row.
                        if (!this.success)
                            break;

                        // With a single facility, every such link gets that facility's prefix.
                        if (facDirList.Count == 1)
                        {
                            // For facility DATA_001 and link Influent the result is
                            // DATA_001|Influent; the facDirList values are upper case.
                            string facHotSpot = facDirList[0] + '|' + dr[hotSpotLink];

                            var sqlParams = new SqlParams(new ZendeLiaSqlParam("@hsLink", (object)facHotSpot, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@hsID", dr["HotSpotID"], SqlDbType.Int));

                            this.success = this.success && this.sql.Execute(String.Format("UPDATE \"HotSpots\" SET {0} = @hsLink WHERE HotSpotID = @hsID", hotSpotLink), sqlParams);
                        }
                        else
                        {
                            // With several facilities, a link is prefixed only when exactly one
                            // facility has a match; zero matches or more than one leave it
                            // unchanged.
                            bool oneFound = false;
                            string facFound = "";
                            // HotSpotType must be an Int32 to cast. The Chart type searches _Graph
                            // by GraphName; other types search _ReportTree by ReportGroup and skip
                            // facilities without that table.
                            HotSpotType type = (HotSpotType)(int)dr["HotSpotType"];

                            foreach (string facDir in facDirList)
                            {
                                if (type == HotSpotType.Chart)
                                    sqlString = "SELECT COUNT(*) FROM \"" + facDir + "_Graph\" WHERE GraphName = @hsLink";
                                else
                                {
                                    if (!this.sql.TableExists(facDir + "_ReportTree"))
                                        continue;

                                    sqlString = "SELECT COUNT(DISTINCT ReportGroup) FROM \"" + facDir + "_ReportTree\" WHERE ReportGroup = @hsLink";
                                }

                                if (this.sql.ReadInt(sqlString, new SqlParams("@hsLink", dr[hotSpotLink], SqlDbType.VarChar)) > 0)
                                {
                                    if (!oneFound)
                                    {
                                        oneFound = true;
                                        facFound = facDir;
                                    }
                                    else
                                    {
                                        // A second matching facility makes the link ambiguous, so
                                        // the search stops and the link is left as it was.
                                        oneFound = false;
                                        facFound = "";
                                        break;
                                    }
                                }
                            }

                            if (oneFound)
                            {
                                string facHotSpot = facFound + '|' + dr[hotSpotLink];

                                var sqlParams = new SqlParams(new ZendeLiaSqlParam("@hsLink", (object)facHotSpot, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@hsID", dr["HotSpotID"], SqlDbType.Int));

                                this.success = this.success && this.sql.Execute(String.Format("UPDATE \"HotSpots\" SET {0} = @hsLink WHERE HotSpotID = @hsID", hotSpotLink), sqlParams);
                            }
                        }
                    }
                }

                #endregion
                #region Covert metric option to database facility

                if (this.success)
                {
                    foreach (string facDir in facDirList)
                    {
                        string optionsProcessTable = String.Concat(facDir, "_Option");

                        if (this.sql.TableExists(optionsProcessTable))
                        {
                            // Update faciity metric option.
                            sqlString = String.Format("UPDATE \"{0}\" SET Metric = @metric", optionsProcessTable);
                            // The global Metric option is read with GetOptionBoolean on every
                            // facility pass and written to that facility's _Option table, so all
                            // facilities get the same value.
                            bool metricOption = Sql.GetOptionBoolean(userVars.providerType, this.serverName, this.dbName, "Metric");

                            this.success = this.success && this.sql.Execute(sqlString, new SqlParams("@metric", (object)metricOption, SqlDbType.Bit));
                        }
                    }
                }

                #endregion
                #region Convert ProcessSetup form size

                // Each user's saved frmProcessSetup layout is visited, by reading the user names
                // from User.
                if (this.success && this.sql.TableExists("UserInfo"))
                {
                    foreach (DataRow userRow in this.sql.ReadDataTable("SELECT \"UserName\" FROM \"User\"").Rows)
                    {
                        string userName = userRow["UserName"] as string;

                        if (!String.IsNullOrEmpty(userName))
                        {
                            this.sqlString = "SELECT ItemData FROM UserInfo WHERE \"UserName\" = @userName AND Category = 'FormLayout' AND ItemName = 'frmProcessSetup'";

                            foreach (DataRow dr in this.sql.ReadDataTable(this.sqlString, new SqlParams("@userName", (object)userName, SqlDbType.VarChar)).Rows)
                            {
                                object result = dr["ItemData"];

                                // The row is changed only when ItemData comes back as a
                                // three-element array with a string first and a FormWindowState
                                // second.
                                if (result is object[] && ((object[])result).Length == 3 && ((object[])result)[0] is string && ((object[])result)[1] is FormWindowState)
                                {
                                    //Each record starts with 3 sets of data:
                                    //Index: 0: Normal size position and size.
                                    //Index: 1: Window State - Maximized, Minimized, or Normal.
                                    //Index: 2: Always stored with a value of zero.
                                    object[] data = (object[])result;
                                    // The first element is x,y,width,height text.
                                    string[] forms = ((string)data[0]).Split(',');

                                    int formWidth, formHeight;

                                    // Width below 790 and height below 585 are raised to those
                                    // minimums, so 10,20,640,480 becomes 10,20,790,585.
                                    if (forms.Length == 4 && Int32.TryParse(forms[2], out formWidth) && Int32.TryParse(forms[3], out formHeight))
                                    {
                                        if (formWidth < 790)
                                            formWidth = 790;

                                        if (formHeight < 585)
                                            formHeight = 585;

                                        forms[2] = formWidth.ToString();
                                        forms[3] = formHeight.ToString();

                                        // The joined text replaces the first element, and the
                                        // whole array is written back as VarBinary.
                                        data[0] = String.Join(",", forms);

                                        this.sqlString = "UPDATE UserInfo SET ItemData = @itemData WHERE UserName = @userName AND Category = 'FormLayout' AND ItemName = 'frmProcessSetup'";
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam("@itemData", (object)data, SqlDbType.VarBinary),
                                            new ZendeLiaSqlParam("@userName", (object)userName, SqlDbType.VarChar));
                                        this.success = this.success && this.sql.Execute(this.sqlString, sqlParams);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                if (this.success)
                {
                    progress.Status = String.Concat(String.Format(Status, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion), "\nStep:  22.00\nReport conversion finished.");

                    // 22.00 is recorded only after its last sub-step has succeeded.
                    this.DbVersion = 22d;
                }
                else
                {
                    // On failure, the status line is replaced with a failure summary naming the
                    // required version.
                    progress.Status = String.Format("Updating database to version {0:0.00} failed.\nFinished with errors.", ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion);

                    ZendeLiaMessageBox.Show("Database update to version 22.00 is incomplete.  You may re-run the update at any time.\n\nFor assistance, contact ZendeLia technical support at 1-800-555-0100.",
                        "Database Update to 22.00 Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            #endregion

            // The update log path is the license database's StoragePath combined with this
            // database's name. An empty StoragePath leaves the path empty, and UpdateLog receives
            // it as it is.
            string logFilePath = "";

            // This local sql is a license connection opened with false as its third argument,
            // separate from the field this.sql that the update classes use.
            using (Sql sql = new Sql(this.serverName, this.dbLicenseName, false))
            {
                string dbPath = sql.ReadString("SELECT StoragePath FROM License");

                if (!String.IsNullOrEmpty(dbPath))
                    logFilePath = System.IO.Path.Combine(dbPath, this.dbName);
            }

            // One UpdateLog is shared by every delegated update from 23.00 on and is disposed
            // after the last one has run.
            using (var updateLog = new UpdateLog(logFilePath))
            {
                #region 23.00 Update

                if (this.success && this.DbVersion < 23d)
                {
                    // From 23.00 on, each release is a separate class given this.sql, the log, the
                    // status format and the progress dialog. DoUpdate's result replaces success,
                    // which the guard has already required to be true.
                    this.success = new Update_2300(this.sql, updateLog, Status, progress).DoUpdate();

                    // Upon success, set DB version, otherwise show a WARNING
                    if (this.success)
                        this.DbVersion = 23d;
                    else
                    {
                        // The warning is shown inside a CenterWinDialog built from
                        // Application.OpenForms[0], so at least one form must be open; indexing an
                        // empty collection throws.
                        using (var centeredDialog = new CenterWinDialog(Application.OpenForms[0]))
                        {
                            ZendeLiaMessageBox.Show("Database update to release 23.00 was unsuccessful, consult the log file for more information.\nYou may re-run the update at any time.  For assistance, contact ZendeLia technical support at 1-800-555-0100.",
                                "Database update to release 23.00 failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                #endregion
                #region 24.00 Update

                if (this.success && this.DbVersion < 24d)
                {
                    // Update_2400 also receives the license database name.
                    this.success = new Update_2400(this.sql, updateLog, this.dbLicenseName, Status, progress).DoUpdate();

                    // Upon success, set DB version, otherwise show a WARNING
                    if (this.success)
                        this.DbVersion = 24d;
                    else
                    {
                        using (var centeredDialog = new CenterWinDialog(Application.OpenForms[0]))
                        {
                            ZendeLiaMessageBox.Show("Database update to release 24.00 was unsuccessful, consult the log file for more information.\nYou may re-run the update at any time.  For assistance, contact ZendeLia technical support at 1-800-555-0100.",
                                "Database update to release 24.00 failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                #endregion

                #region 24.01 Update

                // Versions compare as doubles, so 24.01 runs after 24.00 and before 25.01.
                if (this.success && this.DbVersion < 24.01)
                {
                    this.success = new Update_2401(this.sql, updateLog, Status, progress).DoUpdate();

                    // Upon success, set DB version, otherwise show a WARNING
                    if (this.success)
                        this.DbVersion = 24.01;
                    else
                    {
                        using (var centeredDialog = new CenterWinDialog(Application.OpenForms[0]))
                        {
                            ZendeLiaMessageBox.Show("Database update to release 24.01 was unsuccessful, consult the log file for more information.\nYou may re-run the update at any time.  For assistance, contact ZendeLia technical support at 1-800-555-0100.",
                                "Database update to release 24.01 failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                #endregion
                #region 25.01 Update

                if (this.success && this.DbVersion < 25.01)
                {
                    // 25.01 follows the same pattern, without the shared comment.
                    this.success = new Update_2501(this.sql, updateLog, Status, progress).DoUpdate();

                    if (this.success)
                        this.DbVersion = 25.01;
                    else
                    {
                        using (var centeredDialog = new CenterWinDialog(Application.OpenForms[0]))
                        {
                            ZendeLiaMessageBox.Show("Database update to release 25.01 was unsuccessful, consult the log file for more information.\nYou may re-run the update at any time.  For assistance, contact ZendeLia technical support at 1-800-555-0100.",
                                "Database update to release 25.01 failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                #endregion
                #region 25.02 Update

                if (this.success && this.DbVersion < 25.02)
                {
                    // 25.02 follows the same pattern.
                    this.success = new Update_2502(this.sql, updateLog, Status, progress).DoUpdate();

                    if (this.success)
                        this.DbVersion = 25.02;
                    else
                    {
                        using (var centeredDialog = new CenterWinDialog(Application.OpenForms[0]))
                        {
                            ZendeLiaMessageBox.Show("Database update to release 25.02 was unsuccessful, consult the log file for more information.\nYou may re-run the update at any time.  For assistance, contact ZendeLia technical support at 1-800-555-0100.",
                                "Database update to release 25.02 failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                #endregion
                #region 25.03 Update

                if (this.success && this.DbVersion < 25.03)
                {
                    // 25.03 is the last step; its class is named with its full namespace.
                    this.success = new ZendeLia.OP10_Net.Database_Updates.Update_2503(this.sql, updateLog, Status, progress).DoUpdate();

                    if (this.success)
                        this.DbVersion = 25.03;
                    else
                    {
                        using (var centeredDialog = new CenterWinDialog(Application.OpenForms[0]))
                        {
                            ZendeLiaMessageBox.Show("Database update to release 25.03 was unsuccessful, consult the log file for more information.\nYou may re-run the update at any time.  For assistance, contact ZendeLia technical support at 1-800-555-0100.",
                                "Database update to release 25.03 failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                #endregion
            }

            // Writes the required version into the DbVersion option only when every step
            // succeeded; otherwise the && skips the write and the stored option keeps its old
            // value. The text written is the ToString of RequiredDbVersion, not of this.DbVersion.
            this.success = this.success && Sql.SetOption(this.sql, "DbVersion", ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion.ToString());

            #endregion
        }
    }
}
