/*
 * Handles the ribbon buttons of the database-selection form. These buttons open, create (blank,
 * from a backup zip, or from the sample), delete, back up, restructure, migrate and re-point the
 * databases listed in the server tree. Almost every handler reads the current server and database
 * from zendeLiaServerTree, so the tree selection is the state they share. Handlers that change
 * what the tree should show either call SelectDatabase or RefreshTree, or replay
 * zendeLiaServerTree_AfterSelect with freshly read DBInfo so the info panels catch up. Database
 * work goes through the static Sql helper and DatabaseTables, and outcomes are reported through
 * ZendeLiaMessageBox; opening a database records NewServer and NewDatabase and closes the form
 * with OK.
 */
using ZendeLia.SharedResources.Properties;
using combit.ListLabel20;
using DevExpress.XtraBars;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TheArtOfDev.HtmlRenderer.Core;
using TheArtOfDev.HtmlRenderer.WinForms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmDatabase : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region event server list
        /// <summary>
        /// Runs when the tree switches to another server, where no database or facility is selected
        /// yet. Every button that acts on a selected database or facility is switched off, and of
        /// the buttons touched here only adding a database stays enabled.
        /// </summary>
        private void zendeLiaServerTree_ServerChanged(object sender, EventArgs e)
        {
            rbtnOpenDatabase.Enabled = false;
            rmenuAddDatabase.Enabled = true;
            rbtnUpdateKeycode.Enabled = false;
            rbtnDeleteDatabase.Enabled = false;
            rbtnAddFacility.Enabled = false;
            rbtnFacilityImport.Enabled = false;
            rbtnAddCurrentUser.Enabled = false;
            rbtnCreateBackup.Enabled = false;
            rbtnMigrate.Enabled = false;
            rbtnChangeConnection.Enabled = false;
            rbtnResetDatabase.Enabled = false;
            rbtnResetLicense.Enabled = false;
            rbtnDatabaseProperties.Enabled = false;
            rbtnFacilityProperties.Enabled = false;
            rbtnDeleteFacility.Enabled = false;
            rbtnFacilityExport.Enabled = false;

            // With an empty tree the two HTML panels are blanked, so details of the previously
            // shown database or facility don't stay on screen.
            if (zendeLiaServerTree.Count == 0)
            {
                htmlPanelDatabase.Text = "";
                htmlPanelFacility.Text = "";
            }
        }
        #endregion

        #region Button - Database Open
        /// <summary>
        /// Opens the selected database by storing it in NewServer and NewDatabase and closing with
        /// OK. If the stored DbVersion is below Resources.RequiredDbVersion, the bool overload of
        /// CheckDBUpdateEligibilityAndMessage first asks whether to update. Yes runs
        /// RestructureDatabase: on success the flow falls through to close with OK, and on failure
        /// a message appears and the form stays open. Any other answer closes the form with Cancel.
        /// </summary>
        private void rbtnOpenDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) && zendeLiaServerTree.SelectedNode != null)
            {
                NewServer = zendeLiaServerTree.SelectedServer;
                NewDatabase = zendeLiaServerTree.SelectedDatabase;
                
                // perform database update
                ZendeLiaServerTree.DBInfo dbInfo = ZendeLiaServerTree.GetDBInfo(NewServer, NewDatabase);
                // For example, DbVersion 20 against a required 21 enters the update path, while 21
                // or higher goes straight to closing with OK.
                if (dbInfo.DbVersion < Resources.RequiredDbVersion)
                {
                    if (CheckDBUpdateEligibilityAndMessage(true) == DialogResult.Yes)
                    {
                        DatabaseTables dt = new DatabaseTables(null);
                        // The restructure receives the license database name and the database name
                        // taken from the same DBInfo.
                        if (dt.RestructureDatabase(zendeLiaServerTree.SelectedServer, dbInfo.LicName, dbInfo.DbName))
                        { 
                            // Replaying AfterSelect refreshes the panels and button states for the
                            // current node, passing the dbInfo that was read before the
                            // restructure ran.
                            zendeLiaServerTree_AfterSelect(zendeLiaServerTree, new ZendeLiaServerTreeEventArgs(zendeLiaServerTree.SelectedNode, TreeViewAction.Unknown, dbInfo));
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this, "Attempt to update the database was unsuccessful.", "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }                    
                    }
                    else
                    {
                        // Declining the update cancels the whole open, so an outdated database is
                        // never handed back.
                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }
                   
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region Button - Database New | From Scratch
        /// <summary>
        /// Creates an empty database through CreateDatabase and, when it reports success, selects
        /// the new node in the tree. The path and license outputs are not used here.
        /// </summary>
        private void rbtnNewDB_ItemClick(object sender, ItemClickEventArgs e)
        {
            string newDbName;
            string newDbPath;
            string newDbLicense;

            if (CreateDatabase(out newDbName, out newDbPath, out newDbLicense))
            {
                zendeLiaServerTree.SelectDatabase(newDbName);
            }
        }
        #endregion

        #region Button - Database New | From Backup
        private void rbtnNewDBFromBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Raised while a restore from backup is in progress; it is cleared when the zip can't
            // be read and again after the dialog work finishes.
            _isNewDBFromBackup = true;

            using (CenterWinDialog cwd = new CenterWinDialog(this))
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.fileDialog_Filter_DatabaseBackup;
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                ofd.DefaultExt = "zip";

                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    // csm starts blank and its Value is passed unchanged to ProcessDatabaseBackup.
                    TypedData csm = TypedData.Blank;
                    string newDbName;
                    string newDbRoot;
                    string newDbLicense;
                    string newBackupFileName;

                    try
                    {
                        using (ZipFile zipBackupFile = ZipFile.Read(ofd.FileName))
                        {
                            // A zip without a comment is rejected as the wrong file type. So is
                            // any file when the int value of ZendeLiaLicense.AppSplit(false) is
                            // negative.
                            if (string.IsNullOrEmpty(zipBackupFile.Comment) || (int)ZendeLiaLicense.AppSplit(false) < 0)
                            {
                                ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, "Incompatible File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            
                            // Carriage returns are removed first, so CRLF and LF comments split
                            // alike. A comment with one non-empty line must equal "Operator10 XML
                            // Database Backup" exactly. A comment with two or more non-empty lines
                            // passes this check whatever it says.
                            string comment = zipBackupFile.Comment.Replace("\r", "");
                            if (comment.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length == 1 && !comment.Equals("Operator10 XML Database Backup")) 
                            {
                                ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, "Incompatible File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception while reading the archive, for example a file that is not
                        // a zip, ends up here. The flag is cleared, and the wrong-type message is
                        // shown with an error icon.
                        _isNewDBFromBackup = false;
                        ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, Resources.err_Continue, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The file name stays empty unless the provider is Pervasive, in which case
                    // GetDbPath fills it through the ref parameter for the new database.
                    newBackupFileName = "";
                    // newDbLicense is filled by the second out parameter. It is used below both
                    // for the restore and as the database from which License.StoragePath is read.
                    // When creation fails or is cancelled, nothing is restored.
                    if (CreateDatabase(out newDbName, out newDbLicense, out newDbRoot))
                    {
                        if (userVars.providerType == DBProviderType.Pervasive)
                            new PervasiveDti().GetDbPath(zendeLiaServerTree.SelectedServer, newDbName, ref newBackupFileName);
                    }
                    else
                    {
                        return;
                    }

                    // Restores the zip contents into the new database; its outcome is judged only
                    // by the existence check that follows.
                    ProcessDatabaseBackup(ofd.FileName, zendeLiaServerTree.SelectedServer, newDbName, newBackupFileName, csm.Value, newDbLicense);

                    // If the restore did not leave a database behind, the handler ends without
                    // selecting anything and shows no message here.
                    if (Sql.DatabaseExists(zendeLiaServerTree.SelectedServer, newDbName))
                    {
                        using (Sql sql = new Sql(zendeLiaServerTree.SelectedServer, newDbName))
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                //put the facilities in the tree.
                                string backupStoragePath = "";
                                // StoragePath is read from the license database. If that
                                // connection doesn't open, the path stays empty and the folders
                                // below are built relative to the current directory.
                                using (Sql sqlLic = new Sql(zendeLiaServerTree.SelectedServer, newDbLicense))
                                {
                                    if (sqlLic != null && sqlLic.ConnectionOpen)
                                        backupStoragePath = sqlLic.ReadString("SELECT StoragePath FROM License");
                                }

                                string backupDir = Path.Combine(backupStoragePath, newDbName);

                                // Every restored facility is added to the tree and gets XML and
                                // Export folders. For example, StoragePath D:\Data, database Plant
                                // and Directory F01 give D:\Data\Plant\F01\XML and
                                // D:\Data\Plant\F01\Export. CreateDirectory does nothing for
                                // folders that already exist.
                                foreach (DataRow dr in sql.ReadDataTable("SELECT FacName, Directory FROM Facility").Rows)
                                {
                                    zendeLiaServerTree.AddFacilityNode(newDbName, (string)dr["FacName"]);
                                    string currentDir = Path.Combine(backupDir, (string)dr["Directory"]);
                                    Directory.CreateDirectory(Path.Combine(currentDir, "XML"));
                                    Directory.CreateDirectory(Path.Combine(currentDir, "Export"));
                                }
                            }
                        }

                        // Selecting the new database last lets the tree show the facilities just
                        // added beneath it.
                        zendeLiaServerTree.SelectDatabase(newDbName);
                    }
                }
            }

            // Reached after the file dialog closes, including when the user cancelled it.
            _isNewDBFromBackup = false;
        }
        #endregion

        #region Button - Database New | From Sample
        private void rbtnNewSampleDB_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateSampleDatabase();
        }
        #endregion

        #region Button - Database Delete
        /// <summary>
        /// Deletes the selected database after a Yes/No confirmation. Success removes its node from
        /// the tree. A false result shows a message naming the database, and an exception is
        /// reported through ErrorHandler before the handler returns.
        /// </summary>
        private void rbtnDeleteDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (zendeLiaServerTree.DatabaseIsSelected && (ZendeLiaMessageBox.Show(this, Resources.dataDbFac_DelDB_Title, Resources.dataDbFac_DelDB_Info, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes))
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // The delete works from the tree's current server and database names, so the
                    // node removed afterwards is the same selected node.
                    if (Sql.DeleteDatabase(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase))
                    {
                        zendeLiaServerTree.RemoveSelectedNode();
                    }
                    else
                    {
                        string caption = string.Format("Could not delete '{0}'.", zendeLiaServerTree.SelectedDatabase);
                        ZendeLiaMessageBox.Show(this, "Operator10 could not delete the selected database.", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.Show(Resources.err_DeleteFailed, ex);
                    return;
                }
                 
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Button - Database Properties
        /// <summary>
        /// Shows the utilities dialog for the selected database. userVars.serverName and dbName are
        /// swapped to the selection for the duration of the modal dialog and put back afterwards.
        /// The tree is then refreshed, so changes made in the dialog show up.
        /// </summary>
        private void rbtnDatabaseProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) && !string.IsNullOrEmpty(zendeLiaServerTree.SelectedDatabase))
            {
                string oldserverName = userVars.serverName;
                string olddbName = userVars.dbName;
                userVars.serverName = zendeLiaServerTree.SelectedServer;
                userVars.dbName = zendeLiaServerTree.SelectedDatabase;

                using (frmDbUtilities properties = new frmDbUtilities(zendeLiaServerTree.SelectedServer,zendeLiaServerTree.SelectedDatabase))
                {
                    FormEx.ShowDialog(properties, this);
                }

                userVars.serverName = oldserverName;
                userVars.dbName = olddbName;
                //restore the database information.

                zendeLiaServerTree.RefreshTree();
            }
        }
        #endregion

        #region Button - Other Actions - Backup Database
        /// <summary>
        /// Offers two backup kinds through frmConfirmation. Button1 makes a provider-native backup
        /// with Sql.BackupDatabase into a chosen folder. Button2 writes an XML backup with
        /// Sql.BackupDatabaseXML behind a progress dialog. Both require a selected server and
        /// database and an existing folder, and they report a false result or an exception without
        /// closing the form.
        /// </summary>
        private void rbtnCreateBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            string server;
            string db;
            string backupPath;

            using (new CenterWinDialog(this))
            using (frmConfirmation backupoptions = new frmConfirmation(true, true, false, false))
            {
                string promptText = "Select one of the options below to create a database backup:";
                
                backupoptions.SetDescription(promptText);
                backupoptions.SetButton1(Resources.Backup_32x, "Recovery backup - creates a backup specific to the database provider.");
                backupoptions.SetButton2(ZendeLiaImaging.GetOffice2013Image32("export"), "Transfer backup - creates an XML format backup, useful for sharing data.");

                if (FormEx.ShowDialog(backupoptions, this, ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("checkbox"))) == DialogResult.OK)
                {
                    switch (backupoptions.ClickedButton)
                    {
                        case frmConfirmation.ConfirmationButton.Button1:
                            if (string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) || string.IsNullOrEmpty(zendeLiaServerTree.SelectedDatabase))
                            {
                                return;
                            }
                            try
                            {
                                using (CenterWinDialog cwd = new CenterWinDialog(this))
                                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                                {
                                    folderDlg.Description = "Select a destination for the Recovery backup";
                                    folderDlg.RootFolder = Environment.SpecialFolder.Desktop;
                                    folderDlg.ShowNewFolderButton = true;
                                    if (folderDlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(folderDlg.SelectedPath) && Directory.Exists(folderDlg.SelectedPath))
                                    {
                                        Cursor = Cursors.WaitCursor;
                                        
                                        // A local folder such as C:\Backups becomes a file URI
                                        // whose LocalPath gives back the Windows path. When
                                        // UriEx.FindUncShare finds a share for it, the share path
                                        // is used instead, while a path that is already UNC is
                                        // kept as is.
                                        Uri backupPathUri = new Uri(folderDlg.SelectedPath);
                                        string newBackupPath = backupPathUri.LocalPath;
                                        if (!backupPathUri.IsUnc)
                                        {
                                            string uncShare = UriEx.FindUncShare(backupPathUri);
                                            if (!string.IsNullOrEmpty(uncShare))
                                                newBackupPath = uncShare;
                                        }
                                        // The final bool argument is passed as true to both backup
                                        // calls; a false return is turned into the Backup Failed
                                        // message.
                                        if (!Sql.BackupDatabase(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase, newBackupPath, true))
                                        {
                                            ZendeLiaMessageBox.Show(this, "The attempt to backup the current database has failed.", "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                        Cursor = Cursors.Default;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.Show("An error occurred while attempting to backup the database.", "Backup attempt failed", ex);
                            }
                            break;

                        case frmConfirmation.ConfirmationButton.Button2:
                            if (string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) || string.IsNullOrEmpty(zendeLiaServerTree.SelectedDatabase))
                            {
                                return;
                            }
                            try
                            {
                                using (CenterWinDialog cwd = new CenterWinDialog(this))
                                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                                {
                                    folderDlg.Description = "Select a destination for the Transfer backup";
                                    folderDlg.RootFolder = Environment.SpecialFolder.Desktop;
                                    folderDlg.ShowNewFolderButton = true;
                                    if (folderDlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(folderDlg.SelectedPath) && Directory.Exists(folderDlg.SelectedPath))
                                    {
                                        Uri backupPathUri = new Uri(folderDlg.SelectedPath);
                                        backupPath = backupPathUri.LocalPath;
                                        if (!backupPathUri.IsUnc)
                                        {
                                            string uncShare = UriEx.FindUncShare(backupPathUri);
                                            if (!string.IsNullOrEmpty(uncShare))
                                                backupPath = uncShare;
                                        }
                                        // Server and database are copied into locals before the
                                        // progress dialog starts, so the delegate works on values
                                        // fixed at that moment rather than on the live tree
                                        // selection.
                                        server = zendeLiaServerTree.SelectedServer;
                                        db = zendeLiaServerTree.SelectedDatabase;
                                        ZendeLiaProgress.ShowDialog(this, null, delegate(ZendeLiaProgress progress)
                                        {
                                            if (!Sql.BackupDatabaseXML(server, db, backupPath, progress, true))
                                            {
                                                ZendeLiaMessageBox.Show(this, "The attempt to backup the current database has failed.", "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }
                                        });
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.Show("An error occurred while attempting to backup the database.", "Backup attempt failed", ex);
                            }
                            break;
                    }
                }
            }
            
        }
        #endregion

        #region Button - Other Actions - Add Current User to Database
        /// <summary>
        /// Adds the licensed user to the selected database as a full administrator, gated by
        /// frmZendeLiaPassword. The Password result only displays a message built from today's
        /// hourly date string and the entered password. Validated rewrites the user's User and
        /// UserSecurity rows. Any other result reports a wrong password.
        /// </summary>
        private void rbtnAddCurrentUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmZendeLiaPassword password = new frmZendeLiaPassword(Resources.dataDbFac_SecurityAdd))
            {
                if (FormEx.ShowDialog(password, this) == DialogResult.OK)
                {
                    switch (password.PasswordType)
                    {
                        case frmZendeLiaPassword.PasswordTypeEnum.Password:
                            {
                                ZendeLiaMessageBox.Show(this, string.Format(Resources.dataDbFac_SecurityAddPassword, DateTimeEx.ToStringHourly(DateTime.Today), password.Password));
                                break;
                            }
                        case frmZendeLiaPassword.PasswordTypeEnum.Validated:
                            {
                                bool success = false;
                                using (Sql sql = new Sql(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase))
                                {
                                    if (sql != null && sql.ConnectionOpen)
                                    {
                                        // One parameter set is reused for every statement:
                                        // @userName holds the license user name, and @facDir
                                        // starts empty and is overwritten for each facility row.
                                        SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@facDir", "", SqlDbType.VarChar), new ZendeLiaSqlParam("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar));
                                        // Deleting first keeps the insert from duplicating an
                                        // existing user. The && chain stops later statements from
                                        // running once one fails; for example, a failed User
                                        // insert makes success false, so no UserSecurity statement
                                        // executes.
                                        success = sql.Execute("DELETE FROM \"User\" WHERE UserName = @userName", parms);
                                        // The literal 7 fills DBAdmin, UserSecurity, AuditTrail,
                                        // Dashboard and Backup, and Enabled is set to 1.
                                        success = success && sql.Execute("INSERT INTO \"User\" (UserName, Description, DBAdmin, UserSecurity, AuditTrail, Position, Department, Region, Enabled, UserPassword, Dashboard, \"Backup\") VALUES (@userName,'',7,7,7,'','','',1,'',7,7)", parms);
                                        success = success && sql.Execute("DELETE FROM UserSecurity WHERE UserName = @userName", parms);
                                        // One UserSecurity row is written per facility directory,
                                        // with GroupID 0 and 7 in every permission column. The
                                        // loop breaks on the first failed insert.
                                        foreach (DataRow dr in sql.ReadDataTable("SELECT Directory FROM Facility").Rows)
                                        {
                                            string insertStatement = "INSERT INTO UserSecurity " +
                                                                        "(FacDir, UserName, GroupID, LocationParameter, ProcessSetup, ProcessHistory, " +
                                                                            "Formula, Chemical, DataViews, ReportUI, ReportSetup, Charts, " +
                                                                            "SamplingEvents, Operator10Notes, OpcDde, Dataport, LockedData, " +
                                                                            "Calculate, Import, Bio_OwnerList, Bio_Applications, Pre_LimitsSurcharges, Pre_IndustryList, Pre_EventJournal, " +
                                                                            "LPSetupDataDefault, Septic_Hauling" +
                                                                        ") " +
                                                                        "VALUES (@facDir,@userName,0,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7,7)";
                                            parms["@facDir"].Value = dr["Directory"];
                                            success = success && sql.Execute(insertStatement, parms);
                                            if (!success) break;
                                        }
                                    }
                                }
                                // On success, AfterSelect is replayed with freshly read DBInfo so
                                // the panels and buttons reflect the new rights. If the connection
                                // never opened, success is still false and the failure message is
                                // shown.
                                if (success)
                                {
                                    ZendeLiaMessageBox.Show(this, string.Format(Resources.dataDbFac_SecurityAddSuccess, Resources.grd_Default_UserName, ZendeLiaLicense.UserName));
                                    ZendeLiaServerTree.DBInfo dbInfo = ZendeLiaServerTree.GetDBInfo(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase);
                                    zendeLiaServerTree_AfterSelect(zendeLiaServerTree, new ZendeLiaServerTreeEventArgs(zendeLiaServerTree.SelectedNode, TreeViewAction.Unknown, dbInfo));
                                }
                                else
                                    ZendeLiaMessageBox.Show(this, string.Format("Failed to add the user '{0}'.", ZendeLiaLicense.UserName), "User Add Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                break;
                            }
                        default:
                            {
                                ZendeLiaMessageBox.Show(this, "The password you entered is incorrect.\nPlease try again or contact ZendeLia technical support for assistance.", "Password is incorrect", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                    }
                }
            }
        }
        #endregion

        #region Button - Other Actions - Restructure Database
        /// <summary>
        /// Restructures the selected database after confirmation and reports the result either way.
        /// On success, UpdateDatabaseInfo receives the DBInfo that was read before the restructure.
        /// </summary>
        private void rbtnResetDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) && zendeLiaServerTree.DatabaseIsSelected)
            {
                ZendeLiaServerTree.DBInfo dbInfo = zendeLiaServerTree.GetSelectedDBInfo();

                if (ZendeLiaMessageBox.Show(this, string.Format(Resources.msg_Reset_Database, dbInfo.DbName), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DatabaseTables dt = new DatabaseTables(null);
                    bool success = dt.RestructureDatabase(zendeLiaServerTree.SelectedServer, dbInfo.LicName, dbInfo.DbName);
                    ZendeLiaMessageBox.Show(this, string.Format("Restructure of database '{0}' {1}.", dbInfo.DbName, success ? "was successful" : "failed"), "Restructure " + (success ? "Successful" : "Failed"), MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                    if (success)
                        UpdateDatabaseInfo(dbInfo);
                }
            }
        }
        #endregion

        #region Button - Other Actions - Restructure License
        /// <summary>
        /// Rebuilds the license tables in the license database named by the selection's DBInfo.
        /// When that connection doesn't open, nothing happens and no message is shown.
        /// </summary>
        private void rbtnResetLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) && zendeLiaServerTree.DatabaseIsSelected)
            {
                ZendeLiaServerTree.DBInfo dbInfo = zendeLiaServerTree.GetSelectedDBInfo();

                if (ZendeLiaMessageBox.Show(this, string.Format(Resources.msg_Reset_License, dbInfo.LicName), null, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    using (Sql sql = new Sql(zendeLiaServerTree.SelectedServer, dbInfo.LicName))
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            DatabaseTables dt = new DatabaseTables(null);
                            bool success = dt.CreateLicenseTables(sql);
                            ZendeLiaMessageBox.Show(this, string.Format("Restructure of license database '{0}' {1}.", dbInfo.LicName, success ? "was successful" : "failed"), "Restructure " + (success ? "Successful" : "Failed"), MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }
        #endregion

        #region Button - Other Actions - Create New License
        /// <summary>
        /// Opens the license-creation dialog for the selected server. Its result is not checked and
        /// the tree is not refreshed afterwards.
        /// </summary>
        private void rbtnCreateLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmCreateLicense cl = new frmCreateLicense(zendeLiaServerTree.SelectedServer, false))
            {
                FormEx.ShowDialog(cl, this);
            }
        }
        #endregion

        #region Button - Other Actions - Migrate Database
        /// <summary>
        /// Migrates the selected database to another provider using a keycode. The current user
        /// must hold the DBAdmin security type Access. The entered keycode is validated against the
        /// running package and major release. A keycode that is acceptable, or that fails only with
        /// Wrong_Provider, and that names Pervasive or SqlServer opens frmDBMigrate; other results
        /// show the keycode's ToString text.
        /// </summary>
        private void rbtnMigrate_ItemClick(object sender, ItemClickEventArgs e)
        {
            //verify access
            if (string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) || string.IsNullOrEmpty(zendeLiaServerTree.SelectedDatabase))
            {
                ZendeLiaMessageBox.Show(this, "You must first select a database from the list.", "No Database Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (dataUser.GetSecurityType(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase, ZendeLiaLicense.UserName, DBSecuritySection.DBAdmin) == DBAdminType.Access)
            {
                using (frmKeycode kc = new frmKeycode(this, false, false))
                {
                    // The keycode dialog is prefilled with the keycode stored for the selected
                    // database.
                    kc.CurrentKeycode = zendeLiaServerTree.GetSelectedDBInfo().Keycode;
                    if (FormEx.ShowDialog(kc, this) == DialogResult.OK)
                    {
                        //validation
                        ZendeLiaLicense.KeyCodeMembers keyCodeMembers = ZendeLia.ZendeLiaLicense.KeyCodeValidate(kc.Keycode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
                        // Running on SqlServer with a keycode that also names SqlServer is
                        // refused. For example, Pervasive moving to SqlServer continues, but
                        // SqlServer to SqlServer stops here.
                        if (userVars.providerType == DBProviderType.SqlServer && keyCodeMembers.ProviderType == DBProviderType.SqlServer)
                        {
                            ZendeLiaMessageBox.Show(this, Resources.err_Continue, "Unable to migrate SQL -> SQL", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        if (keyCodeMembers.IsAcceptable || keyCodeMembers.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Wrong_Provider)
                        {
                            if (keyCodeMembers.ProviderType == DBProviderType.Pervasive || keyCodeMembers.ProviderType == DBProviderType.SqlServer)
                            {
                                using (frmDBMigrate dbm = new frmDBMigrate(kc.Keycode))
                                {
                                    // _migrationCompleted records whether the migration dialog
                                    // ended with OK. The title is then refreshed and the tree
                                    // re-selects the server now held in userVars.serverName.
                                    _migrationCompleted = FormEx.ShowDialog(dbm, this) == DialogResult.OK;
                                    SetTitleText();

                                    zendeLiaServerTree.SetSelectedServer(userVars.serverName);
                                }
                            }
                            else
                            {
                                ZendeLiaMessageBox.Show(this, Resources.err_Continue, keyCodeMembers.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            ZendeLiaMessageBox.Show(this, Resources.err_Continue, keyCodeMembers.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                ZendeLiaMessageBox.Show(this, "Security for current user does not allow access to change keycodes.", "No Access", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Button - Other Actions - Change Database Connection
        /// <summary>
        /// Switches provider and server through frmSwitchProvider, keeping the change only if
        /// Sql.TestConnection succeeds. Otherwise it warns, naming the server and the provider's
        /// description.
        /// </summary>
        private void rbtnChangeConnection_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmSwitchProvider sp = new frmSwitchProvider(zendeLiaServerTree.SelectedServer))
            {
                if (FormEx.ShowDialog(sp, this) == DialogResult.OK)
                {
                    //verify connection
                    if (Sql.TestConnection(sp.ProviderType, sp.ServerName))
                    {
                        // After a good test the global provider type changes, the title is
                        // refreshed, and the tree moves to the new server and its first database.
                        userVars.providerType = sp.ProviderType;
                        SetTitleText();

                        zendeLiaServerTree.SetSelectedServer(sp.ServerName);
                        zendeLiaServerTree.SelectFirstDatabase();
                        // When the new server has no database to select, the open-target and
                        // global names are reset. The server is kept, the database becomes null or
                        // empty, and UpdateDatabaseInfo gets null so the info display is cleared.
                        if (string.IsNullOrWhiteSpace(zendeLiaServerTree.SelectedDatabase))
                        {
                            userVars.serverName = NewServer = sp.ServerName;
                            NewDatabase = null;

                            userVars.dbName = "";
                            UpdateDatabaseInfo(null);
                            return;
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(this, string.Format("Cannot connect to the database engine.  Please verify that the server '{0}' is available.", sp.ServerName), "Cannot Connect to " + EnumEx.GetDescription(sp.ProviderType), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        #endregion

        #region Housekeeping Method - Check Database and User Eligibility
        /// <summary>
        /// The update-required link shows the information-only version of the eligibility message.
        /// </summary>
        private void rbtnUpdateRequired_LinkClick(object sender, ItemClickEventArgs e)
        {
            CheckDBUpdateEligibilityAndMessage();
        }

        /// <summary>
        /// Explains in a single information box why the selected database can or cannot be updated
        /// now. Version and license eligibility come from DBInfo, and whether the running
        /// executable is allowed to update is decided by its name. The enabled DBAdmin users listed
        /// are read straight from the User table.
        /// </summary>
        private void CheckDBUpdateEligibilityAndMessage()
        {
            string caption = "Database Update Required";
            string message = "";

            string selectedDB = zendeLiaServerTree.SelectedDatabase;
            ZendeLiaServerTree.DBInfo dbInfo = ZendeLiaServerTree.GetDBInfo(zendeLiaServerTree.SelectedServer, selectedDB);

            // Both checks need a positive version no higher than the running release major. For
            // example, with release 10, DbVersion 10 is eligible, while 11 or 0 is not. The
            // license check also fails on a Wrong_Provider validation.
            bool eligibleVersion = dbInfo.DbVersion > 0 && (!((int)dbInfo.DbVersion > ZendeLiaLicense.ActualReleaseMajor));
            bool eligibleLicense = dbInfo.LicVersion > 0 && dbInfo.LicVersion <= ZendeLiaLicense.ActualReleaseMajor && (!(dbInfo.Validation == ZendeLiaLicense.KeyCodeValidation.Wrong_Provider));

            bool updateRequired = true;
            // The executable's file name, without extension, is compared case-sensitively against
            // the listed utilities. Any match means the update cannot be done from this program.
            string current_Application = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            switch (current_Application)
            {
                case "ZendeLiaAutoUpdate":
                case "CalculateUtility":
                case "BackupUtility":
                case "ImportUtility":
                case "CheckVersionUtility":
                case "ConversionUtility":
                case "eDVViewer":
                case "KeycodeDeliveryPrompt":
                case "OpcDdeInterface":
                case "UnhandledExceptionManager":
                        updateRequired = false;
                        break;
            }

            // Collects enabled users whose DBAdmin value is 7. If the connection doesn't open, the
            // list stays empty, which leads a non-admin user to the message saying there are no
            // DBAdmin users.
            List<string> usersWithDBAdmin = new List<string>();
            using (Sql s = new Sql(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase))
            {
                if (s != null && s.ConnectionOpen)
                {
                    string query = "SELECT UserName FROM [User] WHERE DBAdmin = 7 AND Enabled = 1";
                    using (DbDataReader reader = s.ExecuteReader(query))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                string user = reader.GetString(reader.GetOrdinal("UserName"));
                                usersWithDBAdmin.Add(user);
                            }
                        }
                    }
                }
            }
            string usersWithDBAdmin_QueryOutput = "";
            if (usersWithDBAdmin.Count > 0)
            {
                foreach (string user in usersWithDBAdmin)
                {
                    // Each name is prefixed with a newline, so users userA and userB give
                    // "\nuserA\nuserB", one name per line under the message text.
                    usersWithDBAdmin_QueryOutput += ("\n" + user);
                }
            }

            // Branches are tested in order and the first match wins. With updateRequired, a
            // non-admin user gets one of the first two messages, depending on whether any DBAdmin
            // users exist. An admin gets the version, license or version-mismatch message, or
            // otherwise the instruction to click Open Database. Without updateRequired, the
            // "cannot be updated from this application" branch is reached, so message is never
            // left empty.
            if ((!dbInfo.UserIsDBAdmin) && !(usersWithDBAdmin.Count < 1) && updateRequired)
                message += "A database update is required, however you do not have the required DBAdmin role.\nPlease contact one of the following users that have the DBAdmin role and request\nthey perform the database update from their PC:\n " + usersWithDBAdmin_QueryOutput;

            else if ((!dbInfo.UserIsDBAdmin && usersWithDBAdmin.Count == 0) && updateRequired)
                message += "A database update is required, however you there are no users with the\nrequired DBAdmin role. Please contact ZendeLia Technical Support at 800-555-0100 for assistance.";

            else if (!eligibleVersion && updateRequired)
                message += "A database update is required, however the selected database is\nnot valid. Please contact ZendeLia Technical Support at 800-555-0100\nfor assistance.";

            else if (!eligibleLicense && updateRequired)
                message += "A database update is required, however the license in use\nis not valid. Please contact ZendeLia Technical Support at\n800-555-0100 for assistance. ";

            else if (!(dbInfo.LicVersion == dbInfo.AppVersion) && updateRequired)
                message += string.Format("A database update is required, however the license version: {0} does not match ", dbInfo.LicVersion) +
                        "the application version: " + dbInfo.AppVersionString + ". Please contact ZendeLia Technical Support at\n800-555-0100 for assistance. ";

            else if (!updateRequired)
                message += "A database update is required, however the database cannot be updated\nfrom this application. Please open the main application to continue.";

            else if (dbInfo.UserIsDBAdmin && eligibleVersion && eligibleLicense && updateRequired)
                message += "A database update is required in order to open the application.\nThe update only needs to be applied one time from one PC, and at\nthis time, the database has not yet been updated. Please click the\nlarge button labeled Open Database in the top-left area of the\nOpen Database window when you are ready to continue.";

            // The text is shown only as information; nothing is returned and no update is started
            // from here.
            ZendeLiaMessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
