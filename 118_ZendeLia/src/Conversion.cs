/*
 * Converts an existing installation's data into a new named database on a background thread while
 * a small window shows status text. The constructor stores the paths and key code and starts a
 * BackgroundWorker. Its DoWork copies files into the new data directory, builds and registers the
 * database in CreateDataDB, then runs a fixed sequence of ConversionFunctions steps. The shared
 * _Cancelled flag is set by the Cancel button and polled between steps. When the worker completes
 * with the flag set, the registered database name and the new directory are removed, and the form
 * closes in every case.
 */
using DevExpress.Utils.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The conversion starts as soon as an instance is constructed, so the caller only creates and
    /// shows it; the form closes itself when the worker completes.
    /// </summary>
    public class Conversion : Form
    {
        /// <summary>
        /// Lets setStatusText call itself again through Control.Invoke when it is reached from the
        /// worker thread.
        /// </summary>
        private delegate void delegateSetStatusText(string text);

        /// <summary>
        /// The new data directory is always built as _DataPath + _DBName by plain concatenation, so
        /// _DataPath must end with a separator. For example, "C:\Data\" and "Plant1" give
        /// "C:\Data\Plant1".
        /// </summary>
        private string _DBName;
        /// <summary>
        /// The existing installation whose data folders, .btr, .dat and op10.cfg files are copied
        /// from.
        /// </summary>
        private string _AppPath;
        private string _DataPath;
        /// <summary>
        /// Parsed by ZendeLiaLicense.KeyCodeValidate in CreateDataDB and written as Keycode into
        /// the copied op10.cfg.
        /// </summary>
        private string _KeyCode;


        /// <summary>
        /// Only DoWork and RunWorkerCompleted are wired. Cancellation goes through _Cancelled
        /// rather than the worker's own cancellation support.
        /// </summary>
        BackgroundWorker background = new BackgroundWorker();
        /// <summary>
        /// Written on the UI thread by RequestCancel and read on the worker thread before each
        /// step. A step that is already running is not interrupted, so cancelling takes effect only
        /// at the next check.
        /// </summary>
        public bool _Cancelled = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;


        /// <summary>
        /// The fields are assigned before RunWorkerAsync, so the worker sees all four values when
        /// it starts.
        /// </summary>
        public Conversion(string DBName,string LocalPath,string DataPath,string KeyCode)
        {



            InitializeComponent();


            _DBName = DBName;
            _AppPath = LocalPath;
            _DataPath =  DataPath;
            _KeyCode = KeyCode;

            CenterToScreen();


            background.DoWork += new DoWorkEventHandler(background_DoWork);
            background.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_RunWorkerCompleted);

            // The work begins here inside the constructor, before the caller shows the form.
            background.RunWorkerAsync();
        }





        /// <summary>
        /// Runs each stage in order, checking _Cancelled before each one. Returning early leaves
        /// the worker normally, and RunWorkerCompleted then cleans up only if the flag is set. A
        /// false result from CopyExistingData or CreateDataDB also ends the run without a further
        /// message here, because those methods report their own errors.
        /// </summary>
        void background_DoWork(object sender, DoWorkEventArgs e)
        {
          
            try
            {
                if (_Cancelled) return;


                setStatusText("Creating directories...");

                // CreateDirectory does nothing if the folder already exists, so a directory left
                // behind by an earlier run is reused.
                Directory.CreateDirectory(_DataPath + _DBName);
                if (_Cancelled) return;

                setStatusText("Copying files...");
                // CopyExistingData returns false only when cancelled; its other failures are shown
                // as warnings and the run continues.
                if (!CopyExistingData(_DataPath + _DBName, _KeyCode, _AppPath)) return;

                if (_Cancelled) return;
                setStatusText("Creating database...");
                // Metric and Auditing are passed as "0". CreateDataDB stores them as options and
                // also writes Metric into every facility's _Option table through Convert.ToInt32.
                if (!CreateDataDB(_DataPath + _DBName, _KeyCode, _DBName, "0", "0")) return;

                if (_Cancelled) return;
                setStatusText("Combining alpha code lists...");
                // From here on, every step targets ZendeLiaLicense.MachineName. CreateDataDB
                // instead uses the host of a UNC data path when one is present.
                ConversionFunctions.CombineAlphaLists(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Combining parameter lists...");
                ConversionFunctions.CombineParLists(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Converting toolbar table...");
                ConversionFunctions.ConvertToolbar(_DBName, ZendeLiaLicense.MachineName);
                if (_Cancelled) return;

                setStatusText("Converting formula table...");
                ConversionFunctions.ConvertFormula(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Converting sampling events...");
                ConversionFunctions.ConvertSamplingEvents(_DataPath + _DBName, _DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Converting reports...");
                ConversionFunctions.ConvertReportSource(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Deleting Location:Parameter duplicates...");
                // Duplicates are removed before ConvertLPs runs over the Location:Parameter data.
                ConversionFunctions.DeleteLPDuplicates(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Converting Location:Parameters...");
                ConversionFunctions.ConvertLPs(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Converting locations...");
                ConversionFunctions.ConvertLocations(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Converting parameters...");
                ConversionFunctions.ConvertParameters(_DataPath + _DBName, _DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;
                setStatusText("Cleaning up...");
                // The old LP tables are dropped only after every other conversion step has
                // finished.
                ConversionFunctions.DeleteOldLPTable(_DBName, ZendeLiaLicense.MachineName);

                if (_Cancelled) return;


                setStatusText("Finished.");
                // The success message is shown from inside DoWork, so RunWorkerCompleted, and with
                // it the closing of the form, waits until the user dismisses it.
                ZendeLiaMessageBox.Show(
                    this,
                    "The conversion utility has successfully completed.",
                    "Conversion complete",
                    MessageBoxButtons.OK, MessageBoxIcon.Information
                    );

            }
            catch (Exception)
            {
                // The exception is absorbed here, so RunWorkerCompleted sees no error. A failed
                // run that was not cancelled keeps its directory and registered database.
                ZendeLiaMessageBox.Show(
                    this,
                    "The conversion utility has encountered an unexpected error and cannot continue.",
                    "Unexpected error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
            }
        }

        #region Updater Helpers
        /// <summary>
        /// On the worker thread, Invoke blocks until the UI thread has run the same method; that
        /// second call takes the direct branch and sets the label.
        /// </summary>
        private void setStatusText(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetStatusText(setStatusText), new object[] { text });
                return;
            }
            lblLoading.Text = text;
        }
        #endregion

        /// <summary>
        /// Cleanup happens only when the user cancelled. The database name is unregistered through
        /// PervasiveDti and the new directory is deleted recursively, and then the form closes
        /// whether or not the run succeeded.
        /// </summary>
        void background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


            if (_Cancelled)
            {
                PervasiveDti dti = new PervasiveDti();
                dti.DeleteDbName(ZendeLiaLicense.MachineName, _DBName, true);

                if (Directory.Exists(_DataPath + _DBName))
                    Directory.Delete(_DataPath + _DBName, true);


            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            RequestCancel();
        }

        /// <summary>
        /// Asks for confirmation first. On Yes, the button is disabled so the question cannot be
        /// asked twice. The label is set directly because this runs on the UI thread, and the
        /// "Cancelling" text stays because the worker returns at its next check before calling
        /// setStatusText again.
        /// </summary>
        private void RequestCancel()
        {

            if (
                            ZendeLiaMessageBox.Show(this, "Cancelling will stop the conversion process.", "Cancel?",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                btnCancel.Enabled = false;
                _Cancelled = true;
                lblLoading.Text = "Cancelling the conversion...";
            }

        }

        /// <summary>
        /// Recursively mirrors SourceFolder into DestFolder, creating missing folders and
        /// overwriting existing files. The filter tests the whole lower-cased path, so any file
        /// whose path contains ".ddf" is skipped.
        /// </summary>
        private static void CopyFolder(string SourceFolder, string DestFolder)
        {
            if (!Directory.Exists(DestFolder))
                Directory.CreateDirectory(DestFolder);

            //Get all files in the directory
            string[] files = Directory.GetFiles(SourceFolder).Where(i => !i.ToLower().Contains(".ddf")).ToArray();

            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(DestFolder, name);

                // File.Copy without an overwrite flag throws when the target exists, which is why
                // an existing target is deleted first.
                if (!File.Exists(dest))
                {
                    File.Copy(file, dest);
                    continue;
                }

                File.Delete(dest);
                File.Copy(file, dest);
            }

            // Each subfolder is copied under the same name beneath DestFolder, to any depth.
            foreach (string folder in Directory.GetDirectories(SourceFolder))
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(DestFolder, name);
                CopyFolder(folder, dest);
            }
        }

        /// <summary>
        /// Copies into DataDir the top-level folders of ExistingDir whose names start with "data"
        /// in any case and do not contain "~~". For example, "DATA1" is copied, while "data~~old"
        /// and "Archive" are not. It then copies top-level files whose names contain .btr or .dat
        /// or equal op10.cfg, and writes Keycode into the copied op10.cfg. It returns false only
        /// when cancelled. Exceptions show a warning and still return true.
        /// </summary>
        private bool CopyExistingData(string DataDir, string Keycode, string ExistingDir)
        {

            if (_Cancelled) return false;
            try
            {
                DataDir = DataDir.FormatPath();
                ExistingDir = ExistingDir.FormatPath();

                Uri uriDataDir = new Uri(DataDir).FormatUri(DataDir);
                Uri uriExistingDir = new Uri(ExistingDir).FormatUri(ExistingDir);

                List<DirectoryInfo> folders =
                    new DirectoryInfo(uriExistingDir.LocalPath).GetDirectories()
                    .Where(i => !i.Name.Contains("~~") && i.Name.ToLower().StartsWith("data")).ToList();

                foreach (var folder in folders)
                {
                    // The destination is LocalPath plus the folder name, joined without an added
                    // separator.
                    CopyFolder(folder.FullName, uriDataDir.LocalPath + folder.Name);
                }

                List<FileInfo> files =
                    new DirectoryInfo(uriExistingDir.LocalPath).GetFiles().Where(i => i.Name.ToLower().Contains(".btr") || i.Name.ToLower() == "op10.cfg" || i.Name.ToLower().Contains(".dat")).ToList();

                if (_Cancelled) return false;

                foreach (var file in files)
                {
                    // op10.dat matches the ".dat" filter but is left out of the copy on purpose.
                    if (file.Name.ToLower() == "op10.dat") continue;
                    if (!File.Exists(uriDataDir.LocalPath + file.Name))
                    {
                        file.CopyTo(uriDataDir.LocalPath + file.Name);
                    }
                    else
                    {
                        File.Delete(uriDataDir.LocalPath + file.Name);
                        file.CopyTo(uriDataDir.LocalPath + file.Name);
                    }
                }


                if (_Cancelled) return false;

                // A failure to write the configuration file only warns; the conversion goes on.
                if (!WriteCfgFile(new FileInfo(uriDataDir.LocalPath + "op10.cfg"), Keycode))
                {
                    ZendeLiaMessageBox.Show(
                        this,
                        "The conversion utility failed to write to the copied configuration file.\nConversion will continue, but the application may be affected.",
                        "Error Writing to the Configuration File",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning

                        );
                }
            }
            catch (Exception)
            {
                ZendeLiaMessageBox.Show(
                    this,
                    "The conversion utility encountered an unexpected error while trying to\ncopy existing data.  Conversion will continue, but there may be residual effects.",
                    "Unexpected Error Copying Data"
                    );
            }
            return true;
        }

        /// <summary>
        /// Returns false for a null FileInfo or when the call throws. The result of
        /// WritePrivateProfileString itself is not examined, so true means only that no exception
        /// occurred.
        /// </summary>
        private static bool WriteCfgFile(FileInfo FileInfo, string KeyCode)
        {
            if (FileInfo != null)
            {
                try
                {
                    NativeMethods.WritePrivateProfileString("Options", "Keycode", KeyCode, FileInfo.FullName);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers DatabaseName over InstallDir and prepares the legacy tables through several
        /// separate connections. It then restructures the database, stores options and pulls
        /// settings from op10.cfg. Any exception shows its message and returns false, which stops
        /// DoWork. A cancellation between blocks also returns false, leaving the later cleanup to
        /// RunWorkerCompleted.
        /// </summary>
        private bool CreateDataDB(string InstallDir, string KeyCode, string DatabaseName, string Metric, string Auditing)
        {
            if (_Cancelled) return false;

            try
            {
                ZendeLiaLicense.KeyCodeMembers keycode = ZendeLiaLicense.KeyCodeValidate(KeyCode);


                InstallDir = InstallDir.FormatPath();
                Uri uriInstallDir = new Uri(InstallDir).FormatUri(InstallDir);

                // A UNC path such as "\\srv\Data\Plant1" yields Server "srv"; a local path has an
                // empty host and uses the machine name.
                string Server = string.IsNullOrEmpty(uriInstallDir.Host) ? ZendeLiaLicense.MachineName : uriInstallDir.Host;
                // For a Water key with license number 1234, this gives "WTR1234" for
                // RestructureDatabase, while the LicenseNum option stored later is "1234_WTR".
                string LicenseNum = DeterminePrefix(keycode.PackageType) + keycode.LicenseNum;


                PervasiveDti dti = new PervasiveDti();
                if (!dti.CreateDbName(Server, DatabaseName, uriInstallDir.LocalPath)) return false;

                DataTable dtLocs;

                // Legacy work runs only when COMPANY.BTR exists in the install directory.
                if (File.Exists(Path.Combine(uriInstallDir.LocalPath, "COMPANY.BTR")))
                {
                    using (Sql sql = new Sql(Server, DatabaseName, true))
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            // Turning off true-bit and true-null creation makes tables defined on
                            // this connection use the older column format without null indicators.
                            sql.Execute("SET TRUEBITCREATE=OFF");
                            sql.Execute("SET TRUENULLCREATE=OFF");

                            // Alpha is made at the conversion's era, before Update_2503 adds
                            // LastUpdated: CombineAlphaLists inserts its four columns.
                            new DatabaseTables().CreateTableDef(sql, "oldAlpha", null, true);
                            // Facility rows whose Directory has no matching folder under the
                            // install path are deleted, so the loops below touch only existing
                            // facility folders.
                            if (new DatabaseTables().CreateTableDef(sql, "Facility", null, true))
                            {
                                DataTable dt = sql.ReadDataTable("SELECT * FROM \"Facility\"");
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (!Directory.Exists(uriInstallDir.LocalPath + row["Directory"].ToString()))
                                        sql.Execute("DELETE FROM \"Facility\" WHERE Directory = '" + StringEx.SqlSafe(row["Directory"].ToString()) + "'");
                                }
                            }
                        }
                    }
                }

                if (_Cancelled) return false;

                // Renames each facility's rptsrc.btr and notes.btr to *old names before the
                // restructure. notesold.btr is read back into the facility's _Note table near the
                // end of this method.
                using (Sql sql = new Sql(Server, DatabaseName, true))
                {
                    if (sql != null && sql.ConnectionOpen && sql.TableExists("Facility"))
                    {
                        DataTable dt = sql.ReadDataTable("SELECT * FROM \"Facility\"");
                        foreach (DataRow row in dt.Rows)
                        {
                            if (File.Exists(uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\rptsrc.btr"))
                                File.Move(uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\rptsrc.btr", uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\rptsrcold.btr");

                            if (File.Exists(uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\notes.btr"))
                                File.Move(uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\notes.btr", uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\notesold.btr");

                        }
                    }
                }

                if (_Cancelled) return false;

                // Rebuilds each facility's SiteLimit table. The old bcolumn.btr is moved aside and
                // its dictionary entry dropped, and OldSiteLimit is defined over the moved file. A
                // new <Directory>_SiteLimit is then created over a fresh bcolumn.btr with three
                // indexes, the rows are copied across, and the temporary definition is dropped.
                using (Sql sql = new Sql(Server, DatabaseName, true))
                {
                    if (sql != null && sql.ConnectionOpen && sql.TableExists("Facility"))
                    {
                        DataTable dt = sql.ReadDataTable("SELECT * FROM \"Facility\"");
                        foreach (DataRow row in dt.Rows)
                        {
                            sql.Execute("SET TRUENULLCREATE=OFF");
                            if (File.Exists(uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\bcolumn.btr"))
                                File.Move(uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\bcolumn.btr", uriInstallDir.LocalPath + @"\" + row["Directory"] + @"\old_bcolumn.btr");

                            if (sql.TableExists(StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"))
                                sql.Execute("DROP TABLE \"" + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"" IN DICTIONARY");

                            // IN DICTIONARY only adds a definition over the already existing
                            // old_bcolumn.btr. The next statement omits it and so creates the new
                            // data file. Both column lists are identical, which lets the later
                            // INSERT ... SELECT * match columns by position.
                            sql.Execute("CREATE TABLE \"OldSiteLimit\" IN DICTIONARY USING '" + StringEx.SqlSafe(row["Directory"].ToString()) + @"\old_bcolumn.btr' (""Sort"" SMALLINT DEFAULT 0 , ""LocName"" VARCHAR(16) DEFAULT ''  CASE , ""ParName"" VARCHAR(16) DEFAULT ''  CASE , ""Include"" DOUBLE DEFAULT -1.7976931348623157E308 , ""reserved1"" BINARY(2) DEFAULT 0 , ""CalcType"" SMALLINT DEFAULT 0 , ""LimitType"" SMALLINT DEFAULT 0 , ""Agency"" SMALLINT DEFAULT 0 , ""Limit"" DOUBLE DEFAULT -1.7976931348623157E308 , ""WarnPercent"" DOUBLE DEFAULT -1.7976931348623157E308 , ""Description"" VARCHAR(60) DEFAULT ''  CASE , ""reserved2"" BINARY(43) DEFAULT 0)");
                            sql.Execute(@"CREATE TABLE """ + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"" USING '" + StringEx.SqlSafe(row["Directory"].ToString()) + @"\bcolumn.btr' (""Sort"" SMALLINT DEFAULT 0 , ""LocName"" VARCHAR(16) DEFAULT ''  CASE , ""ParName"" VARCHAR(16) DEFAULT ''  CASE , ""Include"" DOUBLE DEFAULT -1.7976931348623157E308 , ""reserved1"" BINARY(2) DEFAULT 0 , ""CalcType"" SMALLINT DEFAULT 0 , ""LimitType"" SMALLINT DEFAULT 0 , ""Agency"" SMALLINT DEFAULT 0 , ""Limit"" DOUBLE DEFAULT -1.7976931348623157E308 , ""WarnPercent"" DOUBLE DEFAULT -1.7976931348623157E308 , ""Description"" VARCHAR(60) DEFAULT ''  CASE , ""reserved2"" BINARY(43) DEFAULT 0)");
                            sql.Execute(@"CREATE UNIQUE INDEX ""Index__1"" ON """ + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit""(""Sort"")");
                            sql.Execute(@"CREATE INDEX ""Index__2"" ON """ + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit""(""LocName"",""ParName"")");
                            sql.Execute(@"CREATE INDEX ""Index__3"" ON """ + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit""(""Agency"",""LocName"",""ParName"")");

                            if (sql.TableExists("OldSiteLimit") && sql.TableExists(StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"))
                                sql.Execute(@"INSERT INTO """ + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"" SELECT * FROM ""OldSiteLimit""");
                            if (sql.TableExists("OldSiteLimit"))
                                sql.Execute("DROP TABLE \"OldSiteLimit\"");

                            if (sql.TableExists(StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"))
                                sql.Execute("UPDATE \"" + StringEx.SqlSafe(row["Directory"].ToString()) + @"_SiteLimit"" SET LimitType=ABS(CAST(LimitType as INTEGER)-1)");
                        }
                    }
                }


                // RestructureDatabase receives the prefixed license string, for example "WTR1234";
                // a false result aborts the conversion.
                if (!new DatabaseTables().RestructureDatabase(Server, LicenseNum, DatabaseName)) return false;

                using (Sql sql = new Sql(Server, DatabaseName, true))
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        if (!sql.TableExists(@"Options"))
                            new DatabaseTables().CreateTableDef(sql, @"Options", null, true);

                        // DbVersion comes from the key code's release number, so the stored
                        // version follows the key rather than the copied data.
                        Sql.SetOption(sql, "DbVersion", keycode.ReleaseNum.ToString());
                        Sql.SetOption(sql, "LicenseNum", keycode.LicenseNum + "_" + DeterminePrefix(keycode.PackageType));
                        Sql.SetOption(sql, "Metric", Metric);
                        Sql.SetOption(sql, "Auditing", Auditing);
                    }
                }


                // Collects, across all facilities, the locations not yet in StandardLoc. Merge on
                // a table without a primary key appends rows, so a name present in two facilities
                // appears twice here.
                dtLocs = new DataTable();

                if (File.Exists(Path.Combine(uriInstallDir.LocalPath, "COMPANY.BTR")))
                {
                    using (Sql sql = new Sql(Server, DatabaseName, true))
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            if (sql.TableExists("Facility"))
                            {

                                if (_Cancelled) return false;

                                foreach (DataRow tr in sql.ReadDataTable("SELECT * FROM \"Facility\" ORDER BY Directory").Rows)
                                {
                                    // A per-facility oldLP definition is created when missing, so
                                    // the two oldLP updates below have a table to run against.
                                    if (!sql.TableExists(tr["Directory"] + "_oldLP"))
                                        new DatabaseTables().CreateTableDef(sql, "oldLP", tr["Directory"].ToString(), true);

                                    dtLocs.Merge(sql.ReadDataTable("SELECT * FROM \"" + tr["Directory"].ToString() + "_Location\" WHERE LocName NOT IN (SELECT LocName FROM \"StandardLoc\")"));
                                    // For limit type 2, only the first 16 characters of Detail are
                                    // kept, padded back into the 32-byte binary field.
                                    sql.Execute("UPDATE \"" + tr["Directory"] + "_PreLimit\" SET Detail = CAST(LEFT(CAST(Detail AS CHAR(32)),16) AS BINARY(32)) WHERE LimitType = 2");
                                    // The order matters. First FormulaName is cleared wherever
                                    // Formula is 0, then Formula is zeroed wherever FormulaName is
                                    // empty. Afterwards Formula is 0 exactly when FormulaName is
                                    // empty.
                                    sql.Execute("UPDATE \"" + tr["Directory"] + "_oldLP\" SET FormulaName = '' WHERE Formula = 0");
                                    sql.Execute("UPDATE \"" + tr["Directory"] + "_oldLP\" SET Formula = 0 WHERE FormulaName = ''");
                                    // PRE sets every location to type 8, WTR sets every location
                                    // to 1, and WAS changes only type 8 to 1. ANT and ANY leave
                                    // LocType unchanged.
                                    if (DeterminePrefix(keycode.PackageType) == "PRE")
                                        sql.Execute("UPDATE \"" + tr["Directory"] + "_Location\" SET LocType = 8");
                                    else if (DeterminePrefix(keycode.PackageType) == "WTR")
                                        sql.Execute("UPDATE \"" + tr["Directory"] + "_Location\" SET LocType = 1");
                                    else if (DeterminePrefix(keycode.PackageType) == "WAS")
                                        sql.Execute("UPDATE \"" + tr["Directory"] + "_Location\" SET LocType = 1 WHERE LocType = 8");
                                }

                                if (_Cancelled) return false;

                                StringBuilder sbRet = new StringBuilder(255);
                                StringBuilder sbPar = new StringBuilder(255);

                                // GetPrivateProfileString returns the number of characters copied,
                                // so an option is stored only when op10.cfg has a non-empty value.
                                if (NativeMethods.GetPrivateProfileString("Options", "GMeanType", "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0)
                                    Sql.SetOption(sql, "GMeanType", sbRet.ToString());

                                sbRet = new StringBuilder(255);
                                if (NativeMethods.GetPrivateProfileString("Options", "StDevType", "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0)
                                    Sql.SetOption(sql, "StDevType", sbRet.ToString());

                                sbRet = new StringBuilder(255);
                                if (NativeMethods.GetPrivateProfileString("Options", "RoundingRule", "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0)
                                    Sql.SetOption(sql, "RoundingRule", sbRet.ToString());

                                sbRet = new StringBuilder(255);
                                string strTmp = string.Empty;
                                // Reads keys 1, 2, 3 and so on until the first missing or empty
                                // one, joining the values with commas and trimming the trailing
                                // comma. For example, entries 1=A and 2=B give "A,B". A fresh
                                // buffer is used on each pass.
                                for (int i = 1; NativeMethods.GetPrivateProfileString("Fecals", i.ToString(), "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0; i++)
                                {
                                    strTmp += sbRet + ",";
                                    sbRet = new StringBuilder(255);
                                }

                                if (strTmp.EndsWith(","))
                                    Sql.SetOption(sql, @"FecalParNames", strTmp.Substring(0, strTmp.Length - 1));

                                if (_Cancelled) return false;

                                sbRet = new StringBuilder(255);
                                strTmp = string.Empty;
                                // Each flow parameter name is followed by its FlowMGD factor, or
                                // "1" when that key is absent. For example, FlowPar 1=Flow with no
                                // FlowMGD 1 gives "Flow,1". ConUnit/ConMGL and BioUnit/BioMGKG
                                // below use the same pattern.
                                for (int i = 1; NativeMethods.GetPrivateProfileString("FlowPar", i.ToString(), "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0; i++)
                                {
                                    strTmp += sbRet + ",";
                                    if (NativeMethods.GetPrivateProfileString("FlowMGD", i.ToString(), "", sbPar, 255, uriInstallDir.LocalPath + "op10.cfg") > 0)
                                        strTmp += sbPar + ",";
                                    else
                                        strTmp += "1,";

                                    sbRet = new StringBuilder(255);
                                    sbPar = new StringBuilder(255);
                                }
                                if (strTmp != string.Empty)
                                    Sql.SetOption(sql, "FlowParNames", strTmp.Substring(0, strTmp.Length - 1));

                                if (_Cancelled) return false;

                                sbRet = new StringBuilder(255);
                                sbPar = new StringBuilder(255);
                                strTmp = string.Empty;
                                for (int i = 1; NativeMethods.GetPrivateProfileString("ConUnit", i.ToString(), "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0; i++)
                                {
                                    strTmp += sbRet + ",";
                                    if (NativeMethods.GetPrivateProfileString("ConMGL", i.ToString(), "", sbPar, 255, uriInstallDir.LocalPath + "op10.cfg") > 0)
                                        strTmp += sbPar + ",";
                                    else
                                        strTmp += "1,";

                                    sbRet = new StringBuilder(255);
                                    sbPar = new StringBuilder(255);
                                }
                                if (strTmp != string.Empty)
                                    Sql.SetOption(sql, "ConUnits", strTmp.Substring(0, strTmp.Length - 1));

                                if (_Cancelled) return false;

                                sbRet = new StringBuilder(255);
                                sbPar = new StringBuilder(255);
                                strTmp = string.Empty;
                                for (int i = 1; NativeMethods.GetPrivateProfileString("BioUnit", i.ToString(), "", sbRet, 255, uriInstallDir.LocalPath + "op10.cfg") > 0; i++)
                                {
                                    strTmp += sbRet + ",";
                                    if (NativeMethods.GetPrivateProfileString("BioMGKG", i.ToString(), "", sbPar, 255, uriInstallDir.LocalPath + "op10.cfg") > 0)
                                        strTmp += sbPar + ",";
                                    else
                                        strTmp += "1,";

                                    sbRet = new StringBuilder(255);
                                    sbPar = new StringBuilder(255);
                                }
                                if (strTmp != string.Empty)
                                    Sql.SetOption(sql, "BioUnits", strTmp.Substring(0, strTmp.Length - 1));
                            }

                            // These repeat the values already stored above and run only when
                            // COMPANY.BTR exists.
                            Sql.SetOption(sql, "Metric", Metric);
                            Sql.SetOption(sql, "Auditing", Auditing);


                            if (_Cancelled) return false;

                            // StandardLoc is queried again for each row, so a name that was
                            // inserted for one facility is found and skipped for the next.
                            foreach (DataRow tr in dtLocs.Rows)
                            {
                                DataTable dt = sql.ReadDataTable("SELECT * FROM \"StandardLoc\" WHERE LocName='" + StringEx.SqlSafe(tr["LocName"].ToString()) + "'");
                                if (dt.Rows.Count == 0)
                                    sql.Execute("INSERT INTO \"StandardLoc\" VALUES ('" + StringEx.SqlSafe(tr["LocName"].ToString()) + "','" + StringEx.SqlSafe(tr["Description"].ToString()) + "')");
                            }
                        }
                    }
                }

                if (_Cancelled) return false;

                // Runs for every facility whenever a Facility table exists, whether or not
                // COMPANY.BTR was found.
                using (Sql sql = new Sql(Server, DatabaseName, true))
                {

                    if (sql != null && sql.ConnectionOpen && sql.TableExists("Facility"))
                    {
                        if (_Cancelled) return false;

                        DataTable dt = sql.ReadDataTable("SELECT * FROM \"Facility\"");
                        foreach (DataRow tr in dt.Rows)
                        {
                            sql.Execute("UPDATE \"" + tr["Directory"] + "_Option\" SET Metric = " + Convert.ToInt32(Metric));
                            try
                            {
                                // Runs only if some type-2 row has Text2 not exactly 7 characters
                                // long. The temporary definition over ind_detl.btr exists just to
                                // fill Temp with Int1 through Int7 as text. Text2 is then set from
                                // Reserved3 cast to 7 characters. Errors are swallowed so that one
                                // facility cannot stop the rest.
                                if (sql.ReadDataTable("SELECT 1 FROM \"" + tr["Directory"] + "_PreInd2\" WHERE Type=2 AND LENGTH(Text2) <> 7").Rows.Count > 0)
                                {
                                    sql.Execute(@"CREATE TABLE ""tmpConversion"" IN DICTIONARY USING '" + StringEx.SqlSafe(tr["Directory"].ToString()) + @"\ind_detl.btr' (""Type"" SMALLINT DEFAULT '0',""IndustryName"" VARCHAR(16) CASE ,""Text1"" VARCHAR(60) CASE ,""Int1"" SMALLINT ,""Int2"" SMALLINT ,""Int3"" SMALLINT ,""Int4"" SMALLINT ,""Int5"" SMALLINT ,""Int6"" SMALLINT ,""Int7"" SMALLINT ,""Text2"" VARCHAR(16) CASE ,""reserved1"" BINARY(1) DEFAULT '0',""Double1"" DOUBLE DEFAULT '0',""Temp"" VARCHAR(7))");
                                    sql.Execute(@"UPDATE ""tmpConversion"" SET Temp = CONVERT(Int1,SQL_CHAR) + CONVERT(Int2,SQL_CHAR) + CONVERT(Int3,SQL_CHAR) + CONVERT(Int4,SQL_CHAR) + CONVERT(Int5,SQL_CHAR) + CONVERT(Int6,SQL_CHAR) + CONVERT(Int7,SQL_CHAR) WHERE Type=2");
                                    sql.Execute(@"DROP TABLE ""tmpConversion"" IN DICTIONARY");
                                    sql.Execute(@"UPDATE """ + tr["Directory"] + @"_PreInd2"" SET Text2 = CAST(Reserved3 AS CHAR(7)) WHERE Type=2");
                                }
                            }
                            catch { }

                            try
                            {
                                // Copies the renamed legacy notes into the facility's _Note table
                                // through a temporary NOTESOLD definition, which is dropped
                                // afterwards. Errors are ignored per facility.
                                if (File.Exists(uriInstallDir.LocalPath + @"\" + tr["Directory"] + @"\notesold.btr"))
                                {
                                    sql.Execute(@"SET TRUENULLCREATE=OFF");

                                    sql.Execute(string.Format(@"CREATE TABLE ""NOTESOLD"" IN DICTIONARY USING '{0}\notesold.btr'(""Sort"" SMALLINT DEFAULT 0 ,""DateTime"" VARCHAR(12) CASE ,""UserName"" VARCHAR(33) CASE ,""reserved1"" BINARY(1) DEFAULT 0 ,""Notes"" NOTE(7999))", StringEx.SqlSafe(tr["Directory"].ToString())));
                                    sql.Execute(string.Format(@"INSERT INTO ""{0}_Note"" SELECT * FROM ""NOTESOLD""", StringEx.SqlSafe(tr["Directory"].ToString())));
                                    sql.Execute(@"DROP TABLE ""NOTESOLD""");

                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeLiaMessageBox.Show(
                    this,
                    "Failed to create a new database:\n" + ex.Message,
                    "Database creation failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the package type to the three-letter prefix used in license strings and in the
        /// LocType choice; any unlisted package gives "ANY".
        /// </summary>
        private string DeterminePrefix(ZendeLiaLicense.PackageType Package)
        {
            switch (Package)
            {
                case ZendeLiaLicense.PackageType.Wastewater:
                    return @"WAS";
                case ZendeLiaLicense.PackageType.Water:
                    return @"WTR";
                case ZendeLiaLicense.PackageType.Pretreatment:
                    return @"PRE";
                case ZendeLiaLicense.PackageType.ANT:
                    return @"ANT";
                default:
                    return @"ANY";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The marquee progress bar animates without reflecting real progress. The window has no
        /// title-bar buttons, so the Cancel button is the user's way to stop the run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Conversion));
            this.lblLoading = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(12, 11);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(91, 13);
            this.lblLoading.TabIndex = 2;
            this.lblLoading.Text = "Converting data...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 35);
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(426, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Value = 50;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(366, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Conversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 66);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblLoading);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Conversion";
            this.Text = "Conversion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
