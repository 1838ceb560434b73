/*
 * Ribbon handlers on the database form act on the server tree's selected facility or database, and
 * a gate decides what to tell the user when a database update is pending. The handlers that touch
 * data first save the shared userVars server and database names and replace them with the tree
 * selection. They then do their work through Sql connections and the facility data classes, and
 * put the previous names back at the end. Any other code that reads userVars after a handler
 * finishes therefore sees the old values again. The update gate reads version and role facts for
 * the selected database and lists the enabled DBAdmin users. It then shows one message box, chosen
 * by a fixed order of checks, and returns that box's result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace ZendeLia
{
    public partial class frmDatabase : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Check states to determine if the no database updated has occurred,
        /// we have the DBAdmin Role and the license/db version is valid for updating.
        /// If so show a message box about updating the database.
        /// </summary>
        DialogResult CheckDBUpdateEligibilityAndMessage(bool isOpening)
        {
            // start off with NONE result to signify no message box has been created from this
            // method.
            DialogResult dialogResult = DialogResult.None;
            dialogResult = DialogResult.None;
            // Initialize MessageBox variables
            string caption = @"Database Update Required";
            string message = "";
            string dbName = zendeLiaServerTree.SelectedDatabase;
            // The DBInfo lookup supplies the database, license and application versions, the
            // license validation result and the current user's admin flag that every later check
            // reads.
            ZendeLiaServerTree.DBInfo dbInfo =
               ZendeLiaServerTree.GetDBInfo(zendeLiaServerTree.SelectedServer, dbName);
            //Perform required version checking
            bool isValidDBVersion =
                dbInfo.DbVersion > 0 && ((int)dbInfo.DbVersion <=
                                                             ZendeLiaLicense.ActualReleaseMajor);

            // Both version flags need a positive version no higher than the running release's
            // major number: with a release major of 6, a version of 5 or 6 passes while 0 or 7
            // fails. The license flag also fails when validation reports the wrong provider,
            // whatever its version.
            bool isValidLicSeats =
                 dbInfo.LicVersion > 0 && dbInfo.LicVersion <= ZendeLiaLicense.ActualReleaseMajor &&
                       dbInfo.Validation != ZendeLiaLicense.KeyCodeValidation.Wrong_Provider;

            // After consideration elect to disable the ability to perform a update from
            // these utilities, as the DB update can only be applied in one direction
            // once peformed the database is updated regardless of the install version.
            bool readyForUpgradeInThisApp = true;
            // The folder and extension are dropped and the name is matched exactly and
            // case-sensitively, so BackupUtility.exe yields BackupUtility and turns updating off,
            // while the main executable leaves it on. Every message branch before the one for this
            // flag also requires the flag, so each listed utility always ends on the
            // cannot-update-here message.
            switch (System.IO.Path.GetFileNameWithoutExtension(
                    Application.ExecutablePath))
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
                    readyForUpgradeInThisApp = false;
                    break;
            }

            // The names are gathered only so the non-admin message can say who is able to run the
            // update. The list stays empty when the connection does not open or the provider is
            // neither Pervasive nor SQL Server, and that sends a non-admin user to the no-admins
            // message.
            List<string> dbAdminUserNames = new List<string>();
            string dbAdminUsers;

            // This connection names the tree's selected server and database directly, not the
            // shared userVars values.
            using (Sql sql = new Sql(zendeLiaServerTree.SelectedServer,
                                          zendeLiaServerTree.SelectedDatabase))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    if (userVars.providerType == DBProviderType.Pervasive)
                    {
                        // Selects enabled users whose DBAdmin value is 7. The table name is
                        // double-quoted because User is a reserved word.
                        string dbAdminUserNamesSql = "SELECT UserName FROM \"User\" WHERE DBAdmin = 7 AND Enabled = 1";

                        using (DbDataReader sqlReader =
                            sql.ExecuteReader(dbAdminUserNamesSql))
                        {
                            if (sqlReader.HasRows)
                            {
                                while (sqlReader.Read())
                                {
                                    // The column position is looked up by name for each row, so
                                    // the result does not depend on column order.
                                    string userName = sqlReader.GetString(sqlReader.GetOrdinal("UserName"));
                                    dbAdminUserNames.Add(userName);
                                }
                            }
                        }
                    }
                    else if (userVars.providerType == DBProviderType.SqlServer)
                    {
                        // Same query as the Pervasive branch, with SQL Server bracket quoting for
                        // the reserved User table name.
                        string dbAdminUserNamesSql = @"SELECT UserName FROM [User] WHERE DBAdmin = 7 " +
                                        "AND Enabled = 1";

                        using (DbDataReader sqlReader =
                            sql.ExecuteReader(dbAdminUserNamesSql))
                        {
                            if (sqlReader.HasRows)
                            {
                                while (sqlReader.Read())
                                {
                                    string userName = sqlReader.GetString(sqlReader.GetOrdinal("UserName"));
                                    dbAdminUserNames.Add(userName);
                                }
                            }
                        }
                    }
                }
            }

            // Each name gets its own leading line break, so the names alpha and beta become a
            // break, alpha, a break, beta, which then follows the message text.
            dbAdminUsers = "";
            if (dbAdminUserNames.Count > 0)
            {
                foreach (string userName in dbAdminUserNames)
                {
                    dbAdminUsers += "\n" + userName;
                }
            }

            // If the user doesn't have the DBAdmin role
            if (!dbInfo.UserIsDBAdmin && dbAdminUserNames.Count >= 1 &&
                readyForUpgradeInThisApp)
            {
                //Build message
                message += "A database update is required, however you do not have the required " +
                           "DBAdmin role.\nPlease contact one of the following users that have the DBAdmin role and request" +
                           "\nthey perform the database update from their PC:\n " + dbAdminUsers;

                // The checks run in a fixed priority and the first match returns. A non-admin
                // hears about admin users before any version or license problem is reported. The
                // shown result is stored on the form's DialogResult property, and that property is
                // what gets returned.
                DialogResult = ZendeLiaMessageBox.Show(this,
                    message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            // If the user doesn't have the DBAdmin role and no other PC has the role
            if (!dbInfo.UserIsDBAdmin && dbAdminUserNames.Count == 0 && readyForUpgradeInThisApp)
            {
                //Build message

                message += "A database update is required, however you there are no users with the" +
                           "\nrequired DBAdmin role. Please contact ZendeLia Technical Support at 800-555-0100 for assistance.";

                // Reached only by a non-admin when the admin query produced no names, and that
                // includes the case where it could not run.
                DialogResult = ZendeLiaMessageBox.Show(this,
                    message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            // If the database is not valid
            if (!isValidDBVersion && readyForUpgradeInThisApp)
            {
                //Build message

                message += "A database update is required, however the selected database is" +
                           "\nnot valid. Please contact ZendeLia Technical Support at 800-555-0100" +
                           "\nfor assistance.";

                // Only a DBAdmin user gets this far in the main application, because both
                // non-admin cases have already returned. A database version of zero, or one above
                // the release major, lands here.
                DialogResult = ZendeLiaMessageBox.Show(this,
                    message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            // If the license is not valid
            if (!isValidLicSeats && readyForUpgradeInThisApp)
            {
                //Build message
                message += "A database update is required, however the license in use" +
                           "\nis not valid. Please contact ZendeLia Technical Support at" +
                           "\n800-555-0100 for assistance. ";

                // With the database version valid, a license version outside the range or a
                // wrong-provider validation lands here.
                DialogResult = ZendeLiaMessageBox.Show(this,
                   message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            // If the license version doesn't equal the app version
            if (dbInfo.LicVersion != dbInfo.AppVersion && readyForUpgradeInThisApp)
            {
                //Build message
                message += $"A database update is required, however the license version: {dbInfo.LicVersion}" +
                           $" does not match " +
                           "the application version: " + dbInfo.AppVersionString + ". Please contact " +
                           "ZendeLia Technical Support at\n800-555-0100 for assistance. ";

                // Compares the license and application versions for equality. For example, license
                // 6 with application 7 stops here even though both range checks passed.
                DialogResult = ZendeLiaMessageBox.Show(this,
                    message, caption, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            // Don't do any updates from this utility, typically used because the main app
            // updates the database along with the license
            if (!readyForUpgradeInThisApp)
            {
                //Build message
                message += "A database update is required, however the database cannot be updated" +
                           "\nfrom this application. Please open the main application to continue.";

                // Only the listed utility executables reach this point, because every earlier
                // branch requires updating to be allowed.
                DialogResult = ZendeLiaMessageBox.Show(this,
                     message, caption, MessageBoxButtons.OK,
                       MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            // In the main application every earlier condition is false by now, so all four
            // conditions hold here. This is the only branch that offers Yes/No, so Yes is the only
            // answer that signals consent to the one-way update.
            if (dbInfo.UserIsDBAdmin && isValidDBVersion && isValidLicSeats
                && readyForUpgradeInThisApp)
            {
                message += "A database update is required in order to open the application." +
                           "\nThe update only needs to be applied one time from one PC, and at" +
                           "\nthis time the database has not yet been updated." +
                           "\n\nWould you like to perform the database update now?";

                caption = "Database Update Required.\n\nPerform Update Now?";

                DialogResult = ZendeLiaMessageBox.Show(this,
                   message, caption, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk);
                return DialogResult;
            }

            return dialogResult;
        }

        private void rbtnUpdateKeycode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A keycode request is made only while a database node is selected.
            if (zendeLiaServerTree.DatabaseIsSelected)
            {
                DoKeycodeRequest();
            }
        }

        private void rbtnAddFacility_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) &&
                !string.IsNullOrEmpty(zendeLiaServerTree.SelectedDatabase))
            {
                // Needs both a server and a database name. The new facility is created in the
                // selected database.
                CallCreateFacilityForm(zendeLiaServerTree.SelectedDatabase);
            }
        }

        private void rbtnDeleteFacility_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs only when a server is selected and the selection is not a database node. The
            // facility to delete is taken from the tree's selected facility.
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) &&
                !zendeLiaServerTree.DatabaseIsSelected)
            {
                // The shared names are saved and replaced by the tree selection for the rest of
                // the handler, which builds its connection and facility object without naming a
                // server or database. The old names are put back whether or not the user confirms.
                string oldServerName = userVars.serverName;
                string oldDbName = userVars.dbName;
                userVars.serverName = zendeLiaServerTree.SelectedServer;
                userVars.dbName = zendeLiaServerTree.SelectedDatabase;

                if (ZendeLiaMessageBox.Show(this,
                    SharedResources.Properties.Resources.dataDbFac_DelFac_Title,
                    SharedResources.Properties.Resources.dataDbFac_DelFac_Info,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The wait cursor covers both the related-data delete and the Facility row
                    // delete, and it is reset on success or failure.
                    Cursor.Current = Cursors.WaitCursor;

                    string facName = zendeLiaServerTree.SelectedFacility;
                    dataFacility clsFacility = new dataFacility(facName);
                    // Related rows are deleted first and the Facility row only afterwards. If the
                    // cascade reports failure, the Facility row is left in place and a warning is
                    // shown.
                    if (clsFacility.CascadeDelete(facName))
                    {
                        using (Sql sql = new Sql())
                        {
                            if (sql != null && sql.ConnectionOpen)
                            {
                                if (sql.Execute("DELETE FROM Facility WHERE FacName = @facName",
                                    new SqlParams("@facName", facName, SqlDbType.VarChar)))
                                {
                                    // After the row delete succeeds, the facility cache is
                                    // cleared, the deletion is audited on the same connection and
                                    // the tree node is removed, in that order. If the connection
                                    // does not open, the Facility row stays and no message
                                    // appears.
                                    dataFacilityEx.CacheClear();
                                    dataAudit.WriteAudit("Delete", facName, "Delete Facility", facName, sql);
                                    zendeLiaServerTree.RemoveFacility(zendeLiaServerTree.SelectedDatabase, facName);
                                }
                                else
                                {
                                    ZendeLiaMessageBox.Show(this, "Failed to delete Facility record.", "Delete Failed",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                    else
                    {
                        ZendeLiaMessageBox.Show(this, "Failed to delete data in tables related to Facility.", "Delete Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    Cursor.Current = Cursors.Default;
                }

                userVars.dbName = oldDbName;
                userVars.serverName = oldServerName;
            }
        }

        private void rbtnFacilityProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same guard as the delete handler: a server must be selected and the selection must
            // not be a database node.
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) &&
                !zendeLiaServerTree.DatabaseIsSelected)
            {
                // The shared names are saved and restored as in the delete handler, around the
                // read, the edit dialog and the write-back.
                string oldServerName = userVars.serverName;
                string oldDbName = userVars.dbName;
                userVars.serverName = zendeLiaServerTree.SelectedServer;
                userVars.dbName = zendeLiaServerTree.SelectedDatabase;

                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Returns the facility's row plus a Security column that holds the current
                        // user's DBAdmin value. The user name goes through SqlSafe and is
                        // formatted into the text, while the facility name is bound as a
                        // parameter.
                        string selectSql = @"SELECT FacName, Directory, Address1, Address2, Address3, " +
                            "City, State, Zip, Country, Type, " +
                            @"(SELECT DBAdmin FROM ""User"" WHERE UserName = '{0}') AS ""Security""" +
                            @" FROM Facility WHERE FacName = @facName";
                        selectSql = string.Format(selectSql, ZendeLiaLicense.UserName.SqlSafe());
                        DataTable dt = sql.ReadDataTable(selectSql,
                                new SqlParams("@facName", zendeLiaServerTree.SelectedFacility, SqlDbType.VarChar));
                        // The HR type is read from a per-facility options table named after the
                        // Directory column plus _Option. For example, a Directory of FAC1 reads
                        // from FAC1_Option. The first row of the facility query supplies the
                        // Directory.
                        int hrType = sql.ReadInt(string.Format(@"SELECT HRType FROM ""{0}_Option""", dt.Rows[0]["Directory"]));

                        // The form and grid are never shown. They exist so InitGrid can set up the
                        // grid whose binding source holds the DataTable filled below, and
                        // BeginInit and EndInit bracket the grid's settings.
                        dataFacility clsFacility = new dataFacility(null);
                        ZendeLiaForm frm = new ZendeLiaForm();
                        ZendeLiaGrid allGrid = new ZendeLiaGrid();
                        allGrid.BeginInit();
                        frm.Controls.Add(allGrid);
                        allGrid.Text = SharedResources.Properties.Resources.dataFacility_Text;
                        allGrid.ZendeLia_AllowMultiSelect = false;
                        allGrid.ZendeLia_AllowRemoveRows = false;
                        allGrid.ZendeLia_ID = clsFacility.BaseName;
                        allGrid.EndInit();
                        clsFacility.grid = allGrid;
                        clsFacility.InitGrid(false);

                        DataRow myRow;
                        // The new row is filled by column name. Columns that also appear in the
                        // query result are copied, and HRType, which the query does not return,
                        // takes the value read from the options table.
                        myRow = ((DataTable)clsFacility.grid.ZendeLia_BindingSource.DataSource).NewRow();
                        foreach (DataColumn col in myRow.Table.Columns)
                        {
                            if (dt.Columns.Contains(col.ColumnName))
                                myRow[col.ColumnName] = dt.Rows[0][col.ColumnName];
                            if (col.ColumnName.Equals("HRType"))
                                myRow[col.ColumnName] = hrType;
                        }
                        ((DataTable)clsFacility.grid.ZendeLia_BindingSource.DataSource).Rows.Add(myRow);

                        // MultiEdit receives a one-item list holding that row's DataRowView and
                        // runs in edit mode, so the dialog edits just this row.
                        ArrayList currentRow = new ArrayList();
                        currentRow.Add(((DataTable)clsFacility.grid.ZendeLia_BindingSource.DataSource).DefaultView[0]);

                        using (MultiEdit frmMultiEdit = new MultiEdit(currentRow, MultiEdit.Mode.editMode, clsFacility.grid))
                        {
                            frmMultiEdit.Text = SharedResources.Properties.Resources.dataFacility_Text;
                            if (FormEx.ShowDialog(frmMultiEdit, this,
                                ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("properties")))
                                == DialogResult.OK)
                            {
                                // Only an OK result calls UpdateFacilityInfo, passing the selected
                                // database's info and the selected facility name.
                                UpdateFacilityInfo(zendeLiaServerTree.GetSelectedDBInfo(), zendeLiaServerTree.SelectedFacility);
                            }
                        }
                    }
                }

                userVars.serverName = oldServerName;
                userVars.dbName = oldDbName;
            }
        }

        private void rbtnFacilityImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Import needs only a server and a database, because it creates a new facility rather
            // than acting on a selected one.
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) &&
                !string.IsNullOrEmpty(zendeLiaServerTree.SelectedDatabase))
            {
                // The shared names are swapped and restored as in the other handlers, around the
                // whole import dialog.
                string oldServerName = userVars.serverName;
                string oldDbName = userVars.dbName;
                userVars.serverName = zendeLiaServerTree.SelectedServer;
                userVars.dbName = zendeLiaServerTree.SelectedDatabase;
                using (new CenterWinDialog(this))
                using (frmFacilityImportExport impForm = new frmFacilityImportExport(Icon, ""))
                {
                    // The options are hidden before the dialog opens. Any result other than Cancel
                    // is treated as a finished import.
                    impForm.HideOptions();
                    if (FormEx.ShowDialog(impForm, this) != DialogResult.Cancel)
                    {
                        // The database name is captured before the tree changes. The new node is
                        // added under the current node with the name the dialog reports, then the
                        // tree is collapsed, the node's parent expanded and the new facility
                        // selected.
                        string selectedDbName = zendeLiaServerTree.SelectedDatabase;
                        TreeNode node = zendeLiaServerTree.AddFacilityNode(zendeLiaServerTree.SelectedNode,
                                            impForm.NewFacName);
                        zendeLiaServerTree.CollapseAll();
                        node.Parent.Expand();
                        zendeLiaServerTree.SelectFacility(selectedDbName, impForm.NewFacName);
                    }
                }
                userVars.serverName = oldServerName;
                userVars.dbName = oldDbName;
            }
        }

        private void rbtnFacilityExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same guard as delete: a server must be selected and the selection must not be a
            // database node.
            if (!string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer) &&
                !zendeLiaServerTree.DatabaseIsSelected)
            {
                string oldServerName = userVars.serverName;
                string oldDbName = userVars.dbName;
                userVars.serverName = zendeLiaServerTree.SelectedServer;
                userVars.dbName = zendeLiaServerTree.SelectedDatabase;

                // For Pervasive, the data folder must be resolved first, and if that fails no
                // dialog appears. Other providers skip the lookup and open the save dialog with an
                // empty starting folder.
                string dataDir = "";
                if (userVars.providerType != DBProviderType.Pervasive ||
                    new PervasiveDti().GetDbPath(userVars.serverName, userVars.dbName, ref dataDir))
                {
                    string filePath = "";
                    using (new CenterWinDialog(this))
                    using (SaveFileDialog sfd = new SaveFileDialog())
                    {
                        sfd.DefaultExt = ".zip";
                        // The suggested name is the facility name, an underscore, today's date in
                        // yyyyMMdd form, and .zip.
                        string fileName = $"{zendeLiaServerTree.SelectedFacility}_{DateTime.Today:yyyyMMdd}.zip";
                        sfd.InitialDirectory = dataDir;
                        sfd.FileName = fileName;
                        sfd.Filter = "Zip Files (*.zip)|*.zip|All Files (*.*)|*.*";
                        sfd.Title = "Export facility to zip file";
                        if (sfd.ShowDialog(this) == DialogResult.OK)
                            filePath = sfd.FileName;
                    }

                    // filePath stays empty when the save dialog is cancelled, and that skips the
                    // export.
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        // The export runs inside the progress dialog with a marquee bar, which
                        // shows activity without a percentage. The result message is shown from
                        // within that callback.
                        ZendeLiaProgress.ShowDialog(this, null, (progress) =>
                        {
                            progress.Style = ProgressBarStyle.Marquee;
                            if (FacilityImportExport.ExportFacility(zendeLiaServerTree.SelectedFacility, filePath, null))
                            {
                                string message = $"Successfully exported facility '{zendeLiaServerTree.SelectedFacility}' to:\n{filePath}";
                                ZendeLiaMessageBox.Show(this, message, "Export Successful",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                string message = $"Export of facility '{zendeLiaServerTree.SelectedFacility}' failed.";
                                ZendeLiaMessageBox.Show(this, message, "Export Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        });
                    }
                }

                // The shared names are restored whether the export ran, was cancelled or stopped
                // at the Pervasive path lookup.
                userVars.serverName = oldServerName;
                userVars.dbName = oldDbName;
            }
        }

        private void rbtnRenameFacility_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
    }
}
