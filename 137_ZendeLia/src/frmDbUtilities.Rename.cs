/*
 * Validates and performs renames of locations, LP items, facility names, facility directories,
 * formulas and industries in the database given by _serverName and _dbName, and sets up the
 * table-properties grid. The click handler calls DbRenameValidate first and goes ahead only if
 * that left btnRename enabled. It then switches on the rename-type combo, opens a separate Sql
 * connection for each case, and adds a success or failure line to the rename status strip. The
 * fields _renameFacName and _renameFacDir are shared by both methods and are refreshed after
 * facility renames so that later renames target the new names. A facility directory rename moves a
 * folder on disk, rebuilds or renames that facility's tables and rewrites references inside one
 * serializable transaction, and moves the folder back by hand when anything fails. DbTables_Init
 * builds the grid's DataTable and bindings once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia {
    public partial class frmDbUtilities : ZendeLiaForm {
        /// <summary>
        /// Only an enabled btnRename lets a rename run, so validation is repeated here to guard
        /// against text that changed since it last ran. The switch works on the combo index, and
        /// every branch finishes by updating the status strip.
        /// </summary>
        private void _btnRename_Click(object sender, EventArgs e) {
            // DbRenameValidate starts by disabling the button, so the rest of this method is
            // skipped unless the current inputs pass its database checks.
            this.DbRenameValidate(sender, e);

            if (this.btnRename.Enabled) {
                this.SetStatus();

                // SelectedIndex is cast straight to DbRenameType, so the combo items must be in
                // the same order as the enum values. An index that matches no case skips the
                // switch and only revalidates.
                DbRenameType renameType = (DbRenameType)this.cmbRenameType.SelectedIndex;

                switch (renameType) {
                    case DbRenameType.Loc:
                        // C# switch sections share one scope, so this variable is declared here
                        // and only reassigned in the LP, Formula and Industry sections.
                        bool success = false;

                        // The connection is disposed at the end of the using block, so the status
                        // update below runs after it has closed.
                        using (Sql renameSql = new Sql(_serverName, _dbName, true)) {
                            if ((renameSql != null) && renameSql.ConnectionOpen) {
                                // A location item is colon-separated with exactly two parts, and
                                // only the second part (the location name) is passed on. For
                                // example "X:Outfall1" yields "Outfall1". Any other part count
                                // leaves success false.
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });

                                if (itemName.Length == 2) {
                                    dataLocation reLoc = new dataLocation(_renameFacName, dataLocation.LocType.All);
                                    // Rename receives the current facility name, the old location
                                    // name and the new name as entered.
                                    success = reLoc.Rename(renameSql, _renameFacName, itemName[1], this.txtNewName.Text);
                                }
                            }
                        }
                        if (success) {
                            // Results are appended after a newline, so messages from earlier
                            // renames stay visible in the strip.
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Success, this.atbItemName.Text, this.txtNewName.Text);
                            // Clearing both boxes makes the DbRenameValidate call at the end see
                            // empty text and leave the button disabled.
                            this.atbItemName.Text = "";
                            this.txtNewName.Text = "";
                        }
                        else {
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Fail, SharedResources.Properties.Resources.dataLoc_Text);
                        }
                        break;

                    case DbRenameType.LP:
                        // Reset because success may still hold true from an earlier use of the
                        // shared variable; the rename below only sets it when the item has three
                        // parts.
                        success = false;

                        using (Sql renameSql = new Sql(_serverName, _dbName, true)) {
                            if ((renameSql != null) && renameSql.ConnectionOpen) {
                                // An LP item has three colon-separated parts: the second is the
                                // location and the third is the parameter being renamed. For
                                // example "X:Loc1:pH" passes "Loc1" and "pH", and txtNewName
                                // becomes the new parameter name.
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });

                                if (itemName.Length == 3) {
                                    dataLP reLP = new dataLP(_renameFacName, dataLocation.LocType.All);
                                    success = reLP.Rename(renameSql, _renameFacName, itemName[1], itemName[2], this.txtNewName.Text);
                                }
                            }
                        }
                        if (success) {
                            this.SetStatus();

                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Success, this.atbItemName.Text, this.txtNewName.Text);
                            this.atbItemName.Text = "";
                            this.txtNewName.Text = "";
                        }
                        else {
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Fail, SharedResources.Properties.Resources.dataLoc_Text);
                        }
                        break;

                    case DbRenameType.FacName:
                        // The facility-name case uses the whole item text without splitting it,
                        // and it reports success or failure inside the using block while the
                        // connection is still open.
                        using (Sql renameSql = new Sql(_serverName, _dbName, true)) {
                            if ((renameSql != null) && renameSql.ConnectionOpen) {
                                dataFacility reFac = new dataFacility(_renameFacName);

                                // On success the facility name is read back from the database
                                // using _renameFacDir, so the field matches what was actually
                                // stored.
                                if (reFac.Rename(renameSql, _renameFacName, this.atbItemName.Text, this.txtNewName.Text)) {
                                    _renameFacName = dataFacility.FacilityName(_renameFacDir, renameSql);  // Update the property in case user renames it multiple times
                                    this.SetStatus();

                                    this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                        "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Success, this.atbItemName.Text, this.txtNewName.Text);

                                    // userVars.serverName and dbName are global settings. They are
                                    // pointed at this form's target database for a moment so that
                                    // dataUserInfo reads and writes the stored system FacName
                                    // there, and they are restored afterwards.
                                    string tempServer = userVars.serverName;
                                    string tempDb = userVars.dbName;
                                    userVars.serverName = _serverName;
                                    userVars.dbName = _dbName;
                                    string facName = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
                                    // The stored FacName is changed only when it equals the old
                                    // name exactly. If it names another facility or is missing, it
                                    // is left alone.
                                    if (facName != null && facName.Equals(this.atbItemName.Text)) {
                                        dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", this.txtNewName.Text);
                                    }

                                    userVars.serverName = tempServer;
                                    userVars.dbName = tempDb;

                                    this.atbItemName.Text = "";
                                    this.txtNewName.Text = "";
                                }
                                else {
                                    this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                        "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Fail, SharedResources.Properties.Resources.dataFacility_Text);
                                }
                            }
                        }
                        break;

                    case DbRenameType.FacDir:
                        // renamed starts true, and every later step ANDs its result into it. Once
                        // it becomes false, the remaining Execute calls are short-circuited and
                        // never sent.
                        bool renamed = true;

                        using (Sql renameSql = new Sql(_serverName, _dbName, true)) {
                            // All database changes in this case share one serializable
                            // transaction, which is committed or rolled back at the end based on
                            // renamed. Folder moves on disk are not part of the transaction, which
                            // is why the code moves folders back itself.
                            renameSql.BeginTransaction(IsolationLevel.Serializable);

                            // Folder and table prefixes are "DATA_" plus the SqlSafe, upper-cased
                            // text. For example "plant2" becomes "DATA_PLANT2".
                            string oldDir = "DATA_" + StringEx.SqlSafe(this.atbItemName.Text).ToUpper();
                            string newDir = "DATA_" + StringEx.SqlSafe(this.txtNewName.Text).ToUpper();
                            string dataPath = string.Empty;

                            if ((renameSql != null) && renameSql.ConnectionOpen) {
                                // Names that match after upper-casing, such as "Plant2" and
                                // "PLANT2", skip every step with renamed still true, so an empty
                                // transaction is committed and success is reported.
                                if (oldDir != newDir) {
                                    // For Pervasive, the database folder comes from the DTI
                                    // lookup. If that returns no path, the rename fails and
                                    // nothing on disk is touched.
                                    if (userVars.providerType == DBProviderType.Pervasive) { //v10.60 - handle Pervasive facility dir rename
                                        string tempDbPath = null;
                                        PervasiveDti dtiTemp = new PervasiveDti();
                                        dtiTemp.GetDbPath(this._serverName, this._dbName, ref tempDbPath);

                                        if (!String.IsNullOrEmpty(tempDbPath)) {
                                            // dataPath is set before the move so the rollback code
                                            // below knows which folder holds the facility
                                            // directory.
                                            dataPath = tempDbPath;
                                            try {
                                                // The folder is moved before the dictionary is
                                                // changed. Only IOException and
                                                // UnauthorizedAccessException are caught and
                                                // reported; any other exception leaves this method.
                                                Directory.Move(Path.Combine(tempDbPath, oldDir), Path.Combine(tempDbPath, newDir));
                                            }
                                            catch (IOException ex) {
                                                ZendeLiaMessageBox.Show("Failed to rename directory \"" + oldDir + "\" to \"" + newDir + "\":  " + ex.Message, SharedResources.Properties.Resources.dataFacilityDir_Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                renamed = false;
                                            }
                                            catch (UnauthorizedAccessException ex) {
                                                ZendeLiaMessageBox.Show("Failed to rename directory due to permissions error:  " + ex.Message, SharedResources.Properties.Resources.err_Permission, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                renamed = false;
                                            }

                                            if (renamed) {
                                                List<string> fileNames = new List<string>();
                                                // Lists the dictionary entries whose trimmed file
                                                // location ends in ".btr" or ".mkd", ignoring case,
                                                // ordered by name.
                                                string sql = "SELECT Xf$Name FROM X$File WHERE LOWER(RIGHT(RTRIM(Xf$Loc), 4)) = '.btr' OR LOWER(RIGHT(RTRIM(Xf$Loc), 4)) = '.mkd' ORDER BY Xf$Name";

                                                foreach (DataRow row in renameSql.ReadDataTable(sql).Rows) {
                                                    fileNames.Add(((string)row["Xf$Name"]).Trim());
                                                }

                                                // With no such entries, or if the owner statement
                                                // fails, the folder is moved back and the rename
                                                // fails. Otherwise the old definitions are dropped
                                                // and recreated under the new prefix.
                                                if (fileNames.Count > 0 && renameSql.Execute("SET OWNER = 'OWNER_NAME_PLACEHOLDER'")) {
                                                    foreach (string fileName in fileNames) {
                                                        if (fileName.StartsWith(oldDir, StringComparison.OrdinalIgnoreCase)) {
                                                            // Only entries whose names start with the old
                                                            // prefix, ignoring case, are dropped. The IN
                                                            // DICTIONARY form acts on the dictionary definition,
                                                            // so the definitions can be recreated against the
                                                            // moved files.
                                                            renamed = renamed && renameSql.Execute("DROP TABLE \"" + fileName + "\" IN DICTIONARY");
                                                        }
                                                    }

                                                    // CreateFacilityTables is called with the new prefix
                                                    // on the same connection, so the recreated
                                                    // definitions belong to the open transaction.
                                                    renamed = renamed && new DatabaseTables(null).CreateFacilityTables(renameSql, newDir, true);
                                                } else {
                                                    try {
                                                        // This undoes the earlier move, and renamed is set
                                                        // false whether or not the restore works. A failed
                                                        // restore is only shown to the user.
                                                        Directory.Move(Path.Combine(tempDbPath, newDir), Path.Combine(tempDbPath, oldDir));
                                                    }
                                                    catch (IOException ex) {
                                                        ZendeLiaMessageBox.Show("Failed to restore directory \"" + newDir + "\" to \"" + oldDir + "\":  " + ex.Message, SharedResources.Properties.Resources.dataFacilityDir_Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    catch (UnauthorizedAccessException ex) {
                                                        ZendeLiaMessageBox.Show("Failed to restore directory due to permissions error:  " + ex.Message, SharedResources.Properties.Resources.err_Permission, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    renamed = false;
                                                }
                                            }
                                        } else {
                                            // An empty database path from the DTI counts as a
                                            // failure and leads to rollback.
                                            renamed = false;
                                        }
                                    } else if (!String.IsNullOrWhiteSpace(userVars.StoragePath)) {
                                        // For other providers, the folder is the storage path
                                        // joined with the database name. If StoragePath is blank,
                                        // or this folder does not exist, the disk and table steps
                                        // are skipped and renamed stays true, so only the
                                        // bookkeeping updates below run.
                                        dataPath = Path.Combine(userVars.StoragePath, _dbName); //v10.60

                                        // Only attempt rename if the old path exists
                                        if (Directory.Exists(dataPath)) {
                                            try {
                                                Directory.Move(Path.Combine(dataPath, oldDir), Path.Combine(dataPath, newDir));
                                            }
                                            catch (IOException ex) {
                                                ZendeLiaMessageBox.Show("Failed to rename directory \"" + oldDir + "\" to \"" + newDir + "\":  " + ex.Message, SharedResources.Properties.Resources.dataFacilityDir_Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                renamed = false;
                                            }
                                            catch (UnauthorizedAccessException ex) {
                                                ZendeLiaMessageBox.Show("Failed to rename directory due to permissions error:  " + ex.Message, SharedResources.Properties.Resources.err_Permission, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                renamed = false;
                                            }

                                            if (renamed) {
                                                List<string> tableNames = new List<string>();

                                                // Tables are listed only for SQL Server. For any
                                                // other provider tableNames stays empty, so the else
                                                // branch moves the folder back and the rename fails.
                                                if (userVars.providerType == DBProviderType.SqlServer) {
                                                    string sql = "SELECT table_name FROM information_schema.tables ORDER BY table_name";

                                                    foreach (DataRow row in renameSql.ReadDataTable(sql).Rows) {
                                                        tableNames.Add((string)row["table_name"]);
                                                    }
                                                }

                                                if (tableNames.Count > 0) {
                                                    foreach (string tableName in tableNames) {
                                                        if (tableName.StartsWith(oldDir, StringComparison.OrdinalIgnoreCase)) {
                                                            // Each table whose name starts with the old prefix
                                                            // gets the new one. For example "DATA_A_Location"
                                                            // becomes "DATA_B_Location".
                                                            string newTableName = tableName.Replace(oldDir, newDir);

                                                            if (userVars.providerType == DBProviderType.SqlServer) {
                                                                // sp_rename renames each matching table in place
                                                                // inside the transaction, so its data is kept.
                                                                renamed = renamed && renameSql.Execute("sp_rename '" + tableName + "', '" + newTableName + "'");
                                                            }
                                                        }
                                                    }

                                                    // After renaming, CreateFacilityTables runs for the
                                                    // new prefix on the same connection and transaction.
                                                    renamed = renamed && new DatabaseTables(null).CreateFacilityTables(renameSql, newDir, true);
                                                } else {
                                                    try {
                                                        // The folder is moved back when the table list was
                                                        // empty, then renamed is cleared. Errors from the
                                                        // restore are only shown to the user.
                                                        Directory.Move(Path.Combine(dataPath, newDir), Path.Combine(dataPath, oldDir));
                                                    }
                                                    catch (IOException ex) {
                                                        ZendeLiaMessageBox.Show("Failed to restore directory \"" + newDir + "\" to \"" + oldDir + "\".\n\n" + ex.Message + "", SharedResources.Properties.Resources.dataFacilityDir_Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    catch (UnauthorizedAccessException ex) {
                                                        ZendeLiaMessageBox.Show("Failed to restore directory due to permissions error:\n\n" + ex.Message, SharedResources.Properties.Resources.err_Permission, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    renamed = false;
                                                }
                                            }
                                        }
                                    }

                                    if (renamed) {
                                        // Update the bookkeeping tables
                                        // Note that parameterized queries will not accept table or column names.
                                        SqlParams parameters = new SqlParams(new ZendeLiaSqlParam("@newDir", newDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@oldDir", oldDir, SqlDbType.VarChar));

                                        // Each bookkeeping table is updated only if it exists, so
                                        // a missing table is skipped and does not fail the rename.
                                        // The same two parameters are reused for every statement.
                                        if (renameSql.TableExists("Facility")) { renamed = renamed && renameSql.Execute("UPDATE Facility SET Directory = @newDir WHERE Directory = @oldDir", parameters); }
                                        if (renameSql.TableExists("LP")) { renamed = renamed && renameSql.Execute("UPDATE LP SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("SamplingLoc")) { renamed = renamed && renameSql.Execute("UPDATE SamplingLoc SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("UserSecurity")) { renamed = renamed && renameSql.Execute("UPDATE UserSecurity SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("LPSecurity")) { renamed = renamed && renameSql.Execute("UPDATE LPSecurity SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("BioAppLP")) { renamed = renamed && renameSql.Execute("UPDATE BioAppLP SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("ReportGroups")) { renamed = renamed && renameSql.Execute("UPDATE ReportGroups SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("Report")) { renamed = renamed && renameSql.Execute("UPDATE Report SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("Reports")) { renamed = renamed && renameSql.Execute("UPDATE Reports SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("DataView")) { renamed = renamed && renameSql.Execute("UPDATE DataView SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("DataViewColumn")) { renamed = renamed && renameSql.Execute("UPDATE DataViewColumn SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("Charts")) { renamed = renamed && renameSql.Execute("UPDATE Charts SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("Containers")) { renamed = renamed && renameSql.Execute("UPDATE Containers SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("LoggedDocs")) { renamed = renamed && renameSql.Execute("UPDATE LoggedDocs SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("OpcDdeLinks")) { renamed = renamed && renameSql.Execute("UPDATE OpcDdeLinks SET FacDir = @newDir WHERE FacDir = @oldDir", parameters); }
                                        if (renameSql.TableExists("DataNotes")) {
                                            renamed = renamed && renameSql.Execute("UPDATE DataNotes SET FacDir = @newDir WHERE FacDir = @oldDir", parameters);
                                        }

                                        // Chart files are rewritten only when every earlier step
                                        // succeeded. Each chart row is loaded from its file in the
                                        // charts folder, and rows without a file are skipped.
                                        if (renamed && renameSql.TableExists("Charts")) {
                                            foreach (DataRow row in renameSql.ReadDataTable("SELECT * FROM Charts").Rows) {
                                                string chartFilePath = Path.Combine(userVars.Storage.GetChartsPath(), ZendeLiaChart.GenerateChartFileName((int)row["ChartID"]));

                                                if (File.Exists(chartFilePath)) {
                                                    // The chart is built with NoUI and its control is
                                                    // created before its FacDir and series are read and
                                                    // changed. The using block disposes it after
                                                    // SaveChart.
                                                    using (ZendeLiaChart chart = new ZendeLiaChart((int)row["ChartID"], renameSql)) {
                                                        chart.NoUI = true;
                                                        chart.CreateControl();
                                                        // The chart and each of its series are compared to
                                                        // the old directory without regard to case and
                                                        // retargeted separately, because series can point at
                                                        // facilities other than the chart's own.
                                                        if (StringEx.EqualsNoCase(chart.FacDir, oldDir)) {
                                                            chart.FacDir = newDir;
                                                        }

                                                        foreach (ZendeLiaSeries series in chart.Series) {
                                                            if (StringEx.EqualsNoCase(series.FacDir, oldDir)) {
                                                                series.FacDir = newDir;
                                                            }
                                                        }
                                                        // A failed save clears renamed, so the remaining
                                                        // charts skip their save and the transaction is
                                                        // rolled back.
                                                        renamed = renamed && chart.SaveChart();
                                                    }
                                                }
                                            }

                                            // The Charts FacDir update runs again after the chart
                                            // files are saved, still inside the same transaction.
                                            renamed = renamed && renameSql.Execute("UPDATE Charts SET FacDir = @newDir WHERE FacDir = @oldDir", parameters);
                                        }
                                    }
                                }
                            }
                            else {
                                // If the connection did not open, the rename fails and the
                                // rollback path runs.
                                renamed = false;
                            }

                            if (renamed) {
                                renameSql.CommitTransaction();
                            } else {
                                renameSql.RollbackTransaction();

                                // dataPath holds the folder of the facility directory on either
                                // branch, so the directory is moved back here. The move runs only when the
                                // new folder exists and the old one does not, so a directory
                                // already restored above is not moved twice.
                                if (!String.IsNullOrEmpty(dataPath) && Directory.Exists(Path.Combine(dataPath, newDir)) && !Directory.Exists(Path.Combine(dataPath, oldDir))) {
                                    Directory.Move(Path.Combine(dataPath, newDir), Path.Combine(dataPath, oldDir));
                                }
                            }
                        }

                        // When the directory just renamed is the form's current facility
                        // directory, compared without regard to case, _renameFacDir is moved to
                        // the new name. _renameFacName is then reloaded on a new connection so
                        // later renames use the new names.
                        if (renamed) {
                            if (StringEx.EqualsNoCase(_renameFacDir, "DATA_" + StringEx.SqlSafe(this.atbItemName.Text).ToUpper())) { _renameFacDir = "DATA_" + StringEx.SqlSafe(this.txtNewName.Text).ToUpper(); }
                            using (Sql p = new Sql(_serverName, _dbName, true)) {
                                if ((p != null) && p.ConnectionOpen) {
                                    _renameFacName = dataFacility.FacilityName(_renameFacDir, p);
                                }
                            }
                            // Like the other branches, this reports success after the
                            // transaction's connection has been disposed.
                            this.SetStatus();
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Success, this.atbItemName.Text, this.txtNewName.Text);
                            this.atbItemName.Text = "";
                            this.txtNewName.Text = "";
                        }
                        else {
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Fail, SharedResources.Properties.Resources.dataFacility_Text);
                        }
                        break;

                    case DbRenameType.Formula:
                        // Reset because the directory case may have run before on the shared
                        // variable. Only a two-part item can set it true.
                        success = false;

                        using (Sql renameSql = new Sql(_serverName, _dbName, true)) {
                            if ((renameSql != null) && renameSql.ConnectionOpen) {
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });

                                if (itemName.Length == 2) {
                                    dataFormula reFormula = new dataFormula(_renameFacName);
                                    // Unlike the location case, formula renames pass the facility
                                    // directory rather than the facility name, and only the
                                    // formula name after the colon.
                                    success = reFormula.Rename(renameSql, _renameFacDir, itemName[1], this.txtNewName.Text);
                                }
                            }
                        }

                        if (success) {
                            this.SetStatus();

                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Success, this.atbItemName.Text, this.txtNewName.Text);
                            this.atbItemName.Text = "";
                            this.txtNewName.Text = "";
                        }
                        else {
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Fail, SharedResources.Properties.Resources.dataFormula_Text);
                        }
                        break;

                    case DbRenameType.Industry:
                        success = false;

                        using (Sql renameSql = new Sql(_serverName, _dbName, true)) {
                            if ((renameSql != null) && renameSql.ConnectionOpen) {
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });

                                if (itemName.Length == 2) {
                                    dataPreIndustry reIndustry = new dataPreIndustry(_renameFacName);
                                    // Like formulas, industry renames pass _renameFacDir along
                                    // with the second colon-separated part.
                                    success = reIndustry.Rename(renameSql, _renameFacDir, itemName[1], this.txtNewName.Text);
                                }
                            }
                        }
                        if (success) {
                            this.SetStatus();
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Success, this.atbItemName.Text, this.txtNewName.Text);
                            this.atbItemName.Text = "";
                            this.txtNewName.Text = "";
                        }
                        else {
                            this.toolStripRename.ZendeLia_StatusText = this.toolStripRename.ZendeLia_StatusText +
                                "\n" + String.Format(SharedResources.Properties.Resources.frm_DbRename_Fail, SharedResources.Properties.Resources.dataPreIndustry_Text);
                        }
                        break;
                }

                // Revalidating after the boxes were cleared leaves btnRename disabled until new
                // text is typed.
                this.DbRenameValidate(sender, e);
            }
        }

        /// <summary>
        /// Enables btnRename only when the old item exists in the target database and the new name
        /// does not. The button is disabled first, so every early return, unmatched type or failed
        /// check leaves it disabled. The click handler calls it before and after each rename.
        /// </summary>
        private void DbRenameValidate(object sender, EventArgs e) {
            this.btnRename.Enabled = false;
            // The new name is trimmed in place, so the database checks and the later rename both
            // use the trimmed text.
            this.txtNewName.Text = this.txtNewName.Text.Trim();
            // When called with a TextBox as sender and the type is facility directory, text in
            // that box with anything other than letters and digits returns at once with the button
            // disabled and no message shown.
            if (sender is TextBox) {
                TextBox txtBox = (TextBox)sender;
                char[] directory = "abcdefghjiklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray();
                if (this.cmbRenameType.SelectedIndex == (int)DbRenameType.FacDir && !StringEx.ContainsOnly(txtBox.Text, directory)) {
                    return;
                }
            }

            switch ((DbRenameType)this.cmbRenameType.SelectedIndex) {
                case DbRenameType.Loc:
                    // Before checking, the location name passes through StringEx.Replace with '-',
                    // ':', ',' and tab and an empty replacement set, and is then trimmed.
                    this.txtNewName.Text = StringEx.Replace(this.txtNewName.Text, "-:,\t".ToCharArray(), new char[0]).Trim();

                    if (!String.IsNullOrEmpty(this.atbItemName.Text) && !String.IsNullOrEmpty(this.txtNewName.Text)) {
                        using (Sql clSqlconn = new Sql(_serverName, _dbName, true)) {
                            if ((clSqlconn != null) && clSqlconn.ConnectionOpen) {
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });
                                // Table names cannot be parameters, so the facility prefix is
                                // formatted into the table name, for example
                                // "DATA_PLANT2_Location". Only the location name is bound as a
                                // parameter.
                                string locSql = String.Format("SELECT 1 FROM {0}_Location WHERE LocName = @locName", this._renameFacDir);

                                // All three conditions are needed: a two-part item, an old
                                // location that exists and a new name that is not yet used.
                                this.btnRename.Enabled = (itemName.Length == 2 && clSqlconn.ReadObject(locSql, new SqlParams("@locName", itemName[1], SqlDbType.VarChar)) != null &&
                                                          clSqlconn.ReadObject(locSql, new SqlParams("@locName", this.txtNewName.Text, SqlDbType.VarChar)) == null);
                            }
                        }
                    }
                    break;

                case DbRenameType.LP:
                    if (!String.IsNullOrEmpty(this.atbItemName.Text) && !String.IsNullOrEmpty(this.txtNewName.Text)) {
                        using (Sql lpSqlconn = new Sql(_serverName, _dbName, true)) {
                            if ((lpSqlconn != null) && lpSqlconn.ConnectionOpen) {
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });
                                // This break leaves the switch and not a loop, so the using block
                                // still disposes the connection and the button stays disabled.
                                if (itemName.Length != 3) {
                                    break;
                                }
                                string lpSql = "SELECT 1 FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                SqlParams lpParams = new SqlParams(new ZendeLiaSqlParam("@facDir", this._renameFacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@locName", itemName[1], SqlDbType.VarChar), new ZendeLiaSqlParam("@parName", itemName[2], SqlDbType.VarChar));

                                object currentParMatch = lpSqlconn.ReadObject(lpSql, lpParams);
                                // The parameter set is reused with only @parName changed, so the
                                // second query tests the new name under the same facility and
                                // location.
                                lpParams["@parName"].Value = this.txtNewName.Text;
                                object newParMatch = lpSqlconn.ReadObject(lpSql, lpParams);

                                this.btnRename.Enabled = (currentParMatch != null && newParMatch == null);
                            }
                        }
                    }
                    break;

                case DbRenameType.FacName:
                    if (!String.IsNullOrEmpty(this.atbItemName.Text) && !String.IsNullOrEmpty(this.txtNewName.Text)) {
                        using (Sql fSqlconn = new Sql(_serverName, _dbName, true)) {
                            if ((fSqlconn != null) && fSqlconn.ConnectionOpen) {
                                string facSql = "SELECT 1 FROM Facility WHERE FacName = @facName";

                                // Facility names are checked against the Facility table: the old
                                // name must exist and the new one must not.
                                this.btnRename.Enabled = (fSqlconn.ReadObject(facSql, new SqlParams("@facName", this.atbItemName.Text, SqlDbType.VarChar)) != null &&
                                                          fSqlconn.ReadObject(facSql, new SqlParams("@facName", this.txtNewName.Text, SqlDbType.VarChar)) == null);
                            }
                        }
                    }
                    break;

                case DbRenameType.FacDir:
                    if (!String.IsNullOrEmpty(this.atbItemName.Text) && !String.IsNullOrEmpty(this.txtNewName.Text)) {
                        // The new directory name must contain only ASCII letters and digits,
                        // because it becomes part of a folder name and of table names.
                        char[] allowedChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray();

                        if (StringEx.ContainsOnly(this.txtNewName.Text, allowedChars)) {
                            using (Sql fSqlconn = new Sql(_serverName, _dbName, true)) {
                                if ((fSqlconn != null) && fSqlconn.ConnectionOpen) {
                                    string facSql = "SELECT 1 FROM Facility WHERE Directory = @facDir";

                                    // Both lookups prefix "DATA_" to the text as typed, to match
                                    // the Directory column of Facility.
                                    this.btnRename.Enabled = (fSqlconn.ReadObject(facSql, new SqlParams("@facDir", "DATA_" + this.atbItemName.Text, SqlDbType.VarChar)) != null &&
                                                              fSqlconn.ReadObject(facSql, new SqlParams("@facDir", "DATA_" + this.txtNewName.Text, SqlDbType.VarChar)) == null);
                                }
                            }
                        } else {
                            // Bad characters show this message and return with the button
                            // disabled.
                            ZendeLiaMessageBox.Show(this, "Facility directory may contain only letters (upper or lower case) and numbers.", "Invalid Facility Directory", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    break;

                case DbRenameType.Formula:
                    if (!String.IsNullOrEmpty(this.atbItemName.Text) && !String.IsNullOrEmpty(this.txtNewName.Text)) {
                        using (Sql fSqlconn = new Sql(_serverName, _dbName, true)) {
                            if ((fSqlconn != null) && fSqlconn.ConnectionOpen) {
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });
                                // As with locations, the facility prefix is formatted into the
                                // formula table name, and the second colon-separated part is the
                                // formula name being looked up.
                                string fSql = String.Format("SELECT 1 FROM {0}_Formula WHERE FormulaName = @formulaName", this._renameFacDir);

                                this.btnRename.Enabled = (fSqlconn.ReadObject(fSql, new SqlParams("@formulaName", itemName[1], SqlDbType.VarChar)) != null &&
                                                          fSqlconn.ReadObject(fSql, new SqlParams("@formulaName", this.txtNewName.Text, SqlDbType.VarChar)) == null);
                            }
                        }
                    }
                    break;

                case DbRenameType.Industry:
                    if (!String.IsNullOrEmpty(this.atbItemName.Text) && !String.IsNullOrEmpty(this.txtNewName.Text)) {
                        using (Sql iSqlconn = new Sql(_serverName, _dbName, true)) {
                            if ((iSqlconn != null) && iSqlconn.ConnectionOpen) {
                                string[] itemName = this.atbItemName.Text.Split(new char[] { ':' });
                                // The industry lookup uses the facility's PreIndustry table and
                                // the second colon-separated part of the item name.
                                string industrySql = String.Format("SELECT 1 FROM {0}_PreIndustry WHERE IndustryName = @industryName", this._renameFacDir);

                                this.btnRename.Enabled = (iSqlconn.ReadObject(industrySql, new SqlParams("@industryName", itemName[1], SqlDbType.VarChar)) != null &&
                                                          iSqlconn.ReadObject(industrySql, new SqlParams("@industryName", this.txtNewName.Text, SqlDbType.VarChar)) == null);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs only while the grid has no columns, so once it has been bound, later calls do
        /// nothing. The wait cursor is shown during setup and reset at the end.
        /// </summary>
        private void DbTables_Init() {
            if (this.grdDbTables.Columns.Count == 0) {
                Cursor.Current = Cursors.WaitCursor;

                // Initialize independent DataTable.
                DataTable dt = new DataTable();

                dt.Columns.Add("TableName").MaxLength = int.MaxValue;  // Set to a value that won't clip any table names
                // The column types fix how values sort and format. FileSize and NumRecords are
                // 64-bit, and FileVersion is a double so it can be formatted in FormatText.
                dt.Columns.Add("FileSize", typeof(Int64));
                dt.Columns.Add("NumRecords", typeof(Int64));
                dt.Columns.Add("RecordLength", typeof(int));
                dt.Columns.Add("Variable", typeof(bool));
                dt.Columns.Add("NumIndexes", typeof(int));
                dt.Columns.Add("FileVersion", typeof(double));
                dt.Columns.Add("FileName").MaxLength = int.MaxValue;     // Set to a value that won't clip any file names
                dt.Columns.Add("DirectoryName").MaxLength = int.MaxValue; // Set to a value that won't clip any directory paths

                this.grdDbTables.ZendeLia_ID = "DbTableProperties";
                this.grdDbTables.Text = SharedResources.Properties.Resources.frm_DbUtilities_TabDbProperties;
                // The refresh handler is attached before the first direct call, so the same code
                // loads the rows now and on later refreshes.
                this.grdDbTables.OnRefreshContent += this.grdDbTables_OnRefreshContent;

                this.grdDbTables.ZendeLia_BindingSource.DataSource = dt;
                this.grdDbTables.SetDataBinding(grdDbTables.ZendeLia_BindingSource, null);
                // Called directly to fill the new, empty DataTable straight after binding.
                this.grdDbTables_OnRefreshContent(this.grdDbTables, new EventArgs());

                this.grdDbTables.FormatText += this.grdDbTables_FormatText;

                // With C1TrueDBGrid, the NumberFormat value "FormatText Event" hands these two
                // columns' display text to the FormatText handler attached above.
                this.grdDbTables.Columns["FileVersion"].NumberFormat = "FormatText Event";
                this.grdDbTables.Columns["FileSize"].NumberFormat = "FormatText Event";

                // Every display column in the first split is locked, so the properties grid is
                // read-only.
                foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dc in this.grdDbTables.Splits[0].DisplayColumns) {
                    dc.Locked = true;
                }

                this.grdDbTables.SetColumnProperties();
                this.grdDbTables.AliasColumnHeaders();

                // LoadLayout runs after column properties and header aliases are set, then an
                // initial row is selected.
                this.grdDbTables.LoadLayout();
                this.grdDbTables.SelectInitialRow();

                Cursor.Current = Cursors.Default;
            }
        }
    }
}
