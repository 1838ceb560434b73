/*
 * Event handlers for a database utilities dialog. The DataPort sync, reporting and import
 * directory fields can each be set from a folder browser or by typing; the path is converted with
 * UriEx.TranslateToNetworkPath and then validated. Validation results are kept as text on
 * errorProvider, and DetermineOkButtonEnable reads that text back to decide whether OK is enabled,
 * so each path handler validates first and then updates the button. The rename tab is set up once,
 * the rename type combo configures the name fields, and the item picker points userVars at the
 * dialog's target database for the duration of the pick, recording the chosen facility in
 * _renameFacName and _renameFacDir.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using System.Security.Principal;
using ZendeLia.SharedResources.Properties;
using System.Data;

namespace ZendeLia
{
    public partial class frmDbUtilities
    {
        /// <summary>
        /// Opens a folder browser that starts at the current text. On OK, the chosen folder is
        /// converted to its network form and validated. A blank selection disables OK and returns
        /// early, which skips the final DetermineOkButtonEnable call. Cancel leaves the text
        /// unchanged but still re-evaluates the OK button.
        /// </summary>
        private void atbDataPortSyncPath_OnButtonClick(object sender, EventArgs e)
        {
            using (CenterWinDialog cwd = new CenterWinDialog(this))
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = "Select a directory for DataPort hot-sync";
                    fbd.SelectedPath = this.atbDataPortSyncPath.Text;
                    if (fbd.ShowDialog(this) == DialogResult.OK)
                    {
                        string filePath = fbd.SelectedPath.Trim();
                        if (string.IsNullOrWhiteSpace(filePath))
                        {
                            btnDBPropsOK.Enabled = false;
                            return;
                        }
                        else
                        {
                            // A rooted local or UNC path such as C:\Data parses as a file URI,
                            // which is the form TranslateToNetworkPath takes.
                            Uri uri = new Uri(filePath);
                            // Make sure the path is a network share or mapped to one so the directory will be accessible remotely
                            this.atbDataPortSyncPath.Text = UriEx.TranslateToNetworkPath(uri);
                            // Validation runs after the text is replaced, so Directory.Exists
                            // checks the translated path rather than the raw selection.
                            ValidateDataPortSyncPath();
                        }
                    }
                }
            }
            // Reached after both OK and Cancel, so the button always reflects the current error
            // text of all three paths.
            DetermineOkButtonEnable();
        }

        /// <summary>
        /// Typed text is normalized before validation so the existence check and the error icon
        /// apply to the final text. The button is updated last because it reads the errors that
        /// were just set.
        /// </summary>
        private void atbDataPortSyncPath_Validated(object sender, EventArgs e)
        {
            //Sanitize the directory once validated
            this.atbDataPortSyncPath.Text = GetValidDirectoryPath(this.atbDataPortSyncPath.Text.Trim());
            ValidateDataPortSyncPath();
            DetermineOkButtonEnable();
        }

        /// <summary>
        /// Same flow as the DataPort picker. Here, ValidateReportingPath may also query the
        /// database and show a message box.
        /// </summary>
        private void atbReportingPath_OnButtonClick(object sender, EventArgs e)
        {
            using (CenterWinDialog cwd = new CenterWinDialog(this))
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = "Select a directory for Reporting files";
                    fbd.SelectedPath = this.atbReportingPath.Text;
                    if (fbd.ShowDialog(this) == DialogResult.OK)
                    {
                        string filePath = fbd.SelectedPath.Trim();
                        if (string.IsNullOrWhiteSpace(filePath))
                        {
                            btnDBPropsOK.Enabled = false;
                            return;
                        }
                        else
                        {
                            Uri uri = new Uri(filePath);
                            // Translate the share path into a network path
                            this.atbReportingPath.Text = UriEx.TranslateToNetworkPath(uri);
                            ValidateReportingPath();
                        }
                    }
                }
            }
            DetermineOkButtonEnable();
        }

        /// <summary>
        /// Each time this field validates with a path that differs from the stored reporting path,
        /// the custom report check in ValidateReportingPath runs again.
        /// </summary>
        private void atbReportingPath_Validated(object sender, EventArgs e)
        {
            this.atbReportingPath.Text = GetValidDirectoryPath(this.atbReportingPath.Text.Trim());
            ValidateReportingPath();
            DetermineOkButtonEnable();
        }

        /// <summary>
        /// Same flow as the other two pickers, for the import directory.
        /// </summary>
        private void atbImportPath_OnButtonClick(object sender, EventArgs e)
        {
            using (CenterWinDialog cwd = new CenterWinDialog(this))
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = "Select a directory for import files";
                    fbd.SelectedPath = this.atbImportPath.Text;
                    if (fbd.ShowDialog(this) == DialogResult.OK)
                    {
                        string filePath = fbd.SelectedPath;
                        if (string.IsNullOrWhiteSpace(filePath))
                        {
                            btnDBPropsOK.Enabled = false;
                            return;
                        }
                        else
                        {
                            Uri uri = new Uri(filePath);
                            // make sure the path is a network share or mapped to one so the directory will be accessible remotely
                            this.atbImportPath.Text = UriEx.TranslateToNetworkPath(uri);
                            ValidateImportPath();
                        }
                    }
                }
            }
            DetermineOkButtonEnable();
        }

        private void atbImportPath_Validated(object sender, EventArgs e)
        {
            this.atbImportPath.Text = GetValidDirectoryPath(this.atbImportPath.Text.Trim());
            ValidateImportPath();
            DetermineOkButtonEnable();
        }

        /// <summary>
        /// Wired to the import extension fields. It re-checks the extensions only and leaves the OK
        /// button state alone.
        /// </summary>
        private void ImportExtPropertiesChange(object sender, EventArgs e)
        {
            ValidateExtensions();
        }

        /// <summary>
        /// Gives one of three outcomes: blank text sets "Required", a missing directory sets "Does
        /// not exist", and anything else clears the error. Because DetermineOkButtonEnable treats
        /// any non-empty error text as blocking, the first two outcomes disable OK.
        /// </summary>
        private void ValidateDataPortSyncPath()
        {
            if (string.IsNullOrWhiteSpace(this.atbDataPortSyncPath.Text))
            {
                this.errorProvider.SetError(this.atbDataPortSyncPath, "Required");
            }
            else if (!Directory.Exists(this.atbDataPortSyncPath.Text))
            {
                this.errorProvider.SetError(this.atbDataPortSyncPath, "Does not exist");
            }
            else
            {
                this.errorProvider.SetError(this.atbDataPortSyncPath, null);
            }
        }

        /// <summary>
        /// Has the same three error outcomes as the DataPort path, plus a warningProvider icon that
        /// never affects OK because only errorProvider is read there. Each branch clears the
        /// warning first, so a stale "Custom reports detected" disappears when the path changes.
        /// </summary>
        private void ValidateReportingPath()
        {
            if (string.IsNullOrWhiteSpace(this.atbReportingPath.Text))
            {
                this.errorProvider.SetError(this.atbReportingPath, "Required");
                this.warningProvider.SetError(this.atbReportingPath, null);
            }
            else if (!Directory.Exists(this.atbReportingPath.Text))
            {
                this.errorProvider.SetError(this.atbReportingPath, "Does not exist");
                this.warningProvider.SetError(this.atbReportingPath, null);
            }
            else
            {
                this.errorProvider.SetError(this.atbReportingPath, null);
                this.warningProvider.SetError(this.atbReportingPath, null);

                // Warn the user if they are about to change the storage location after some custom reports already exist
                if (!userVars.Storage.GetReportingPath().EqualsNoCase(atbReportingPath.Text))
                {
                    // Connects to the dialog's own _serverName and _dbName, not the connection
                    // values held in userVars.
                    using (Sql sqlGetUrl = new Sql(_serverName, _dbName))
                    {
                        // If the connection did not open, the scan is skipped and no warning is
                        // shown.
                        if (sqlGetUrl != null && sqlGetUrl.ConnectionOpen)
                        {
                            List<string> dirsWithCustomRpts = new List<string>();
                            // Each facility's Directory value names a subfolder under the current
                            // reporting root, and custom templates sit in its LST folder.
                            DataTable dt = sqlGetUrl.ReadDataTable("SELECT Directory FROM Facility");
                            foreach (DataRow row in dt.Rows)
                            {
                                // Rows whose Directory is not a string, such as a database null,
                                // are skipped.
                                if (row["Directory"] is string)
                                {
                                    // For example, with a stored root of \\server\Reports and a
                                    // Directory of F01, the folder checked is
                                    // \\server\Reports\F01\LST.
                                    string oldCustomReportDir = Path.Combine(userVars.Storage.GetReportingPath(), (string)row["Directory"], "LST");
                                    if (Directory.Exists(oldCustomReportDir))
                                    {
                                        // A facility counts only if at least one *.lst file sits
                                        // directly in that folder; subfolders are not searched.
                                        if (Directory.GetFiles(oldCustomReportDir, "*.lst", SearchOption.TopDirectoryOnly).Length > 0)
                                        {
                                            dirsWithCustomRpts.Add((string)row["Directory"]);
                                        }
                                    }
                                }
                            }
                            // One message is shown however many facilities matched; the list is
                            // used only for its count.
                            if (dirsWithCustomRpts.Count > 0)
                            {
                                string warningMsg = "Custom report templates exist for this database and will be copied to the new storage directory if you proceed.";
                                // An empty or null result from FindUncShare is taken to mean the
                                // chosen folder is not shared, and a second paragraph is appended
                                // to the warning.
                                if (string.IsNullOrEmpty(UriEx.FindUncShare(new Uri(this.atbReportingPath.Text), this)))
                                {
                                    warningMsg += "\n\nAlso, the selected directory does not appear to be shared, "
                                               + "meaning that if you proceed, all other users will be prevented from accessing existing custom reports.";
                                }
                                ZendeLiaMessageBox.Show(this, warningMsg,"Did not find a share", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // The warning icon stays on the field until the next validation of
                                // this path clears it.
                                this.warningProvider.SetError(this.atbReportingPath, "Custom reports detected");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same three outcomes as the DataPort path; blank or missing sets an error that disables
        /// OK.
        /// </summary>
        private void ValidateImportPath()
        {
            if (string.IsNullOrWhiteSpace(this.atbImportPath.Text))
            {
                this.errorProvider.SetError(this.atbImportPath, "Required");
            }
            else if (!Directory.Exists(this.atbImportPath.Text))
            {
                this.errorProvider.SetError(this.atbImportPath, "Does not exist");
            }
            else
            {
                this.errorProvider.SetError(this.atbImportPath, null);
            }
        }

        /// <summary>
        /// Each extension box is first checked for any of the characters \ / ? : * " &gt; &lt; |,
        /// and its error is set or cleared on its own. The two extensions are then compared to each
        /// other.
        /// </summary>
        private void ValidateExtensions()
        {
            // Clear any conflicting or invalid error text before we begin
            if (this.txtImportDataExt.Text.IndexOfAny("\\/?:*\"><|".ToCharArray()) >= 0)
            {
                this.errorProvider.SetError(this.txtImportDataExt, ZendeLia.SharedResources.Properties.Resources.err_ImportExtensionInvalid);
            }
            else
            {
                this.errorProvider.SetError(this.txtImportDataExt, null);
            }
            if (this.txtImportNotesExt.Text.IndexOfAny("\\/?:*\"><|".ToCharArray()) >= 0)
            {
                this.errorProvider.SetError(this.txtImportNotesExt, ZendeLia.SharedResources.Properties.Resources.err_ImportExtensionInvalid);
            }
            else
            {
                this.errorProvider.SetError(this.txtImportNotesExt, null);
            }
            // Extensions cannot match if specified
            string dataExt = this.txtImportDataExt.Text.Trim('.').Trim();
            string notesExt = this.txtImportNotesExt.Text.Trim('.').Trim();
            // The match error is placed only on the data extension box, and only when that box has
            // no character error. A blank value on either side skips the comparison.
            if (string.IsNullOrEmpty(this.errorProvider.GetError(this.txtImportDataExt)) &&      // if the extension is NOT invalid
                !string.IsNullOrWhiteSpace(dataExt) && !string.IsNullOrWhiteSpace(notesExt) &&
                dataExt.EqualsNoCase(notesExt))
            {
                this.errorProvider.SetError(this.txtImportDataExt, "Import extensions cannot match");
            }
        }

        /// <summary>
        /// Only the three directory errors decide the result. Extension errors and warningProvider
        /// icons do not change the OK button.
        /// </summary>
        private void DetermineOkButtonEnable()
        {
            btnDBPropsOK.Enabled = string.IsNullOrEmpty(errorProvider.GetError(atbDataPortSyncPath)) &&
                string.IsNullOrEmpty(errorProvider.GetError(atbReportingPath)) &&
                string.IsNullOrEmpty(errorProvider.GetError(atbImportPath));
        }

        /// <summary>
        /// Expect a path. Return empty if blank, the path as is if it is invalid or the directory does not exist, else the network path of the directory.
        /// * FYI, .NET Path methods all check silly things like >260chars and formatting that you can typically disable in .NET 4.6/4.5.2 using these steps:
        /// http://stackoverflow.com/questions/12067847/what-exactly-is-path-normalization (i.e. toggling a configuration switch)
        /// </summary>
        private string GetValidDirectoryPath(string DirPath)
        {
            // Blank input returns an empty string, which the following validation reports as
            // "Required".
            if (string.IsNullOrWhiteSpace(DirPath))
            {
                return string.Empty;
            }
            string TmpPath = DirPath;
            // The trailing backslash makes GetDirectoryName return the folder itself rather than
            // its parent: "C:\Data" becomes "C:\Data\", then "C:\Data".
            if (!TmpPath.EndsWith(@"\"))
            {
                TmpPath = TmpPath + @"\";
            }
            try
            {
                // An illegal path throws ArgumentException, and the typed text is returned
                // unchanged. A root such as "C:\" yields null and is caught by the check below.
                TmpPath = Path.GetDirectoryName(TmpPath);
            }
            catch (ArgumentException)
            {
                return DirPath;
            }
            // Existence is tested on the caller's text, not on TmpPath. A directory that does not
            // exist is returned unchanged so the validator can flag it.
            if (TmpPath == null || !Directory.Exists(DirPath))
            {
                return DirPath; //as is if null (e.g. entire URI was invalid such that no \ could be added) or not a valid path to begin with
            }
            // An existing directory gets the same network translation as a folder picked in the
            // browser.
            return UriEx.TranslateToNetworkPath(new Uri(TmpPath));
        }

        /// <summary>
        /// Changing any general database property re-enables OK without re-checking the path
        /// errors. A later path validation can disable it again.
        /// </summary>
        private void DbPropertiesChange(object sender, EventArgs e)
        {
            if (!this.btnDBPropsOK.Enabled)
            {
                this.btnDBPropsOK.Enabled = true;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires for user choices. OK is re-enabled only when an item is
        /// actually selected (index 0 or more).
        /// </summary>
        private void cmbLoggedDocs_DataView_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbLoggedDocs_DataView.SelectedIndex >= 0 && !this.btnDBPropsOK.Enabled)
            {
                this.btnDBPropsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the charts combo.
        /// </summary>
        private void cmbLoggedDocs_Chart_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbLoggedDocs_Charts.SelectedIndex >= 0 && !this.btnDBPropsOK.Enabled)
            {
                this.btnDBPropsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the report combo.
        /// </summary>
        private void cmbLoggedDocs_Report_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbLoggedDocs_Report.SelectedIndex >= 0 && !this.btnDBPropsOK.Enabled)
            {
                this.btnDBPropsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the sampling combo.
        /// </summary>
        private void cmbLoggedDocs_Sampling_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbLoggedDocs_Sampling.SelectedIndex >= 0 && !this.btnDBPropsOK.Enabled)
            {
                this.btnDBPropsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Setup runs once: after the combo has items, later calls do nothing. This also keeps the
        /// rename button from being added to the tool strip, or its Click handler attached, more
        /// than once.
        /// </summary>
        private void DbRename_Init()
        {
            if (this.cmbRenameType.Items.Count == 0)
            {
                this.btnRename.Name = "btnRename";
                this.btnRename.Image = ZendeLiaImaging.GetOffice2013Image16("Replace");
                this.btnRename.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btnRename.Alignment = ToolStripItemAlignment.Right;
                this.btnRename.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.btnRename.Click += _btnRename_Click;
                //
                // toolStripRename
                //
                this.toolStripRename.Items.Add(this.btnRename);
                this.toolStripRename.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

                // The wait cursor covers the setup and is reset to the default at the end of this
                // block.
                Cursor.Current = Cursors.WaitCursor;

                // The rename controls are usable only when _dbAdminAccess is true.
                tableLayoutPanel3.Enabled = _dbAdminAccess;

                btnRename.Text = Resources.frm_DbUtilities_TabDbRename;
                lblRename.Text = Resources.frm_DbUtilities_TabDbRename + ":";

                // The item order must match the DbRenameType values, because the handlers cast
                // SelectedIndex to that enum. The industry item is appended last, and only under a
                // PreTreatment license.
                cmbRenameType.Items.Add(Resources.dataLoc_Text);
                cmbRenameType.Items.Add(Resources.dataLP_Text);
                cmbRenameType.Items.Add(Resources.dataFacilityName_Text);
                cmbRenameType.Items.Add(Resources.dataFacilityDir_Text);
                cmbRenameType.Items.Add(Resources.dataFormula_Text);
                if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment)
                {
                    cmbRenameType.Items.Add(Resources.dataPreIndustry_Text);
                }
                cmbRenameType.SelectedIndex = 0;
                // Calling the handler directly configures the labels and lengths for the first
                // type, whether or not setting SelectedIndex above raised the event.
                cmbRenameType_SelectedIndexChanged(null, new EventArgs());

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Both text boxes are cleared first so a name from the previous type is not carried over.
        /// The item label, the new name label and the new name length limit are then set for the
        /// selected type. An index that matches no case leaves the labels as they were, and
        /// DbRenameValidate runs in every case.
        /// </summary>
        private void cmbRenameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            atbItemName.Text = "";
            txtNewName.Text = "";
            switch ((DbRenameType)cmbRenameType.SelectedIndex)
            {
                case DbRenameType.Loc:
                    lblItem.Text = Resources.dataLoc_Text + ":";
                    atbItemName.Enabled = true;
                    lblNewName.Visible = true;
                    lblNewName.Text = string.Format(Resources.frm_DbUtilities_TabDbRename_NewName, Resources.grd_Default_LocName);
                    txtNewName.Visible = true;
                    // Location names are limited to 16 characters.
                    txtNewName.MaxLength = 16;
                    break;
                case DbRenameType.LP:
                    lblItem.Text = Resources.dataLP_Text + ":";
                    atbItemName.Enabled = true;
                    lblNewName.Visible = true;
                    lblNewName.Text = string.Format(Resources.frm_DbUtilities_TabDbRename_NewName, Resources.grd_Default_ParName);
                    txtNewName.Visible = true;
                    txtNewName.MaxLength = 16;
                    break;
                case DbRenameType.FacName:
                    lblItem.Text = Resources.dataFacilityName_Text + ":";
                    atbItemName.Enabled = true;
                    lblNewName.Visible = true;
                    lblNewName.Text = string.Format(Resources.frm_DbUtilities_TabDbRename_NewName, Resources.dataFacility_Text);
                    txtNewName.Visible = true;
                    // Facility names are limited to 30 characters.
                    txtNewName.MaxLength = 30;
                    break;
                case DbRenameType.FacDir:
                    lblItem.Text = Resources.dataFacilityDir_Text + ":";
                    atbItemName.Enabled = true;
                    lblNewName.Visible = true;
                    lblNewName.Text = string.Format(Resources.frm_DbUtilities_TabDbRename_NewName, Resources.grd_Default_FacDir);
                    txtNewName.Visible = true;
                    // Facility directory names are limited to 3 characters, which matches the
                    // suffix the picker shows after the first underscore of Directory.
                    txtNewName.MaxLength = 3;
                    break;
                case DbRenameType.Formula:
                    lblItem.Text = Resources.dataFormula_Text + ":";
                    atbItemName.Enabled = true;
                    lblNewName.Visible = true;
                    lblNewName.Text = string.Format(Resources.frm_DbUtilities_TabDbRename_NewName, Resources.grd_Default_FormulaName);
                    txtNewName.Visible = true;
                    txtNewName.MaxLength = 30;
                    break;
                case DbRenameType.Industry:
                    lblItem.Text = Resources.dataPreIndustry_Text + ":";
                    atbItemName.Enabled = true;
                    lblNewName.Visible = true;
                    lblNewName.Text = string.Format(Resources.frm_DbUtilities_TabDbRename_NewName, Resources.grd_Default_PreIndustry);
                    txtNewName.Visible = true;
                    txtNewName.MaxLength = 16;
                    break;
            }
            DbRenameValidate(sender, e);
        }

        /// <summary>
        /// Opens the picker for the current rename type. Each branch saves userVars.serverName and
        /// dbName, points them at the dialog's target database, runs the picker, and then restores
        /// them. A null row means nothing was chosen, and the text and rename fields keep their
        /// earlier values.
        /// </summary>
        private void atbItemName_OnButtonClick(object sender, EventArgs e)
        {
            DbRenameType s = (DbRenameType)cmbRenameType.SelectedIndex;
            switch (s)
            {
                case DbRenameType.Loc:
                    // Temporarily switch the DB connection values so pickers open to the right database
                    string tmpServerName = userVars.serverName;
                    string tmpDbName = userVars.dbName;
                    userVars.serverName = _serverName;
                    userVars.dbName = _dbName;
                    // The picker is seeded with the current text. On a selection, the text becomes
                    // "Facility:Location" and the facility and its directory are recorded for the
                    // rename.
                    DataRow row = new dataLocation(null, (dataLocation.LocType)0).GetSelectedItem(this, atbItemName.Text);
                    if (row != null)
                    {
                        string lFac = row["FacName"] as string;
                        string lLoc = row["LocName"] as string;
                        atbItemName.Text = lFac + ":" + lLoc;
                        _renameFacName = lFac;
                        // The directory is looked up before userVars is restored.
                        _renameFacDir = dataFacility.FacilityDir(_renameFacName, null, null);
                    }
                    userVars.serverName = tmpServerName;
                    userVars.dbName = tmpDbName;
                    break;

                case DbRenameType.LP:
                    // Temporarily switch the DB connection values so pickers open to the right database
                    tmpServerName = userVars.serverName;
                    tmpDbName = userVars.dbName;
                    userVars.serverName = _serverName;
                    userVars.dbName = _dbName;
                    // A value with exactly three parts, such as "Plant:Inlet:pH", reopens the
                    // picker at that parameter. Any other count opens it unseeded.
                    string[] tmpPar = atbItemName.Text.Split(':');
                    DataRow rowLP = (tmpPar.Length == 3) ? new dataLP(null, (dataLocation.LocType)0).GetSelectedItem(this, tmpPar[0], tmpPar[1], tmpPar[2]) : new dataLP(null, (dataLocation.LocType)0).GetSelectedItem(this, null);
                    if (rowLP != null)
                    {
                        string lFac = rowLP["FacName"] as string;
                        string lLoc = rowLP["LocName"] as string;
                        string lPar = rowLP["ParName"] as string;
                        // The text and facility fields change only when all three names are
                        // non-empty.
                        if (!string.IsNullOrEmpty(lFac) && !string.IsNullOrEmpty(lLoc) && !string.IsNullOrEmpty(lPar))
                        {
                            atbItemName.Text = lFac + ":" + lLoc + ":" + lPar;
                            this._renameFacName = lFac;
                            this._renameFacDir = dataFacility.FacilityDir(_renameFacName, null, null);
                        }
                    }
                    userVars.serverName = tmpServerName;
                    userVars.dbName = tmpDbName;
                    break;

                case DbRenameType.FacName:
                    tmpServerName = userVars.serverName;
                    tmpDbName = userVars.dbName;
                    userVars.serverName = _serverName;
                    userVars.dbName = _dbName;
                    dataFacility dataFac = new dataFacility(null);
                    dataFac.IgnorePermission = true;
                    DataRow row2 = dataFac.GetSelectedItem(this, atbItemName.Text);
                    if (row2 != null)
                    {
                        this.atbItemName.Text = row2["FacName"] as string;
                        // Facility-level renames clear the facility fields so a previous location
                        // or formula pick does not carry over.
                        this._renameFacName = null;
                        this._renameFacDir = null;
                    }
                    userVars.serverName = tmpServerName;
                    userVars.dbName = tmpDbName;
                    break;

                case DbRenameType.FacDir:
                    tmpServerName = userVars.serverName;
                    tmpDbName = userVars.dbName;
                    userVars.serverName = _serverName;
                    userVars.dbName = _dbName;
                    dataFac = new dataFacility(null);
                    dataFac.IgnorePermission = true;
                    row = dataFac.GetSelectedItem(this, atbItemName.Text);
                    if (row != null)
                    {
                        string lDir = row["Directory"] as string;
                        if (!string.IsNullOrEmpty(lDir))
                        {
                            // IndexOf returns -1 when there is no underscore, so the whole
                            // directory is shown. "F_ABC" gives index 1, start 2, and the text
                            // "ABC".
                            int sDir = lDir.IndexOf('_') + 1;
                            atbItemName.Text = lDir.Substring(sDir);
                            this._renameFacName = null;
                            this._renameFacDir = null;
                        }
                    }
                    userVars.serverName = tmpServerName;
                    userVars.dbName = tmpDbName;
                    break;
                case DbRenameType.Formula:
                    // Temporarily switch the DB connection values so pickers open to the right database
                    tmpServerName = userVars.serverName;
                    tmpDbName = userVars.dbName;
                    userVars.serverName = _serverName;
                    userVars.dbName = _dbName;
                    // The formula picker is built with the current _renameFacName, which holds the
                    // facility from the last location, parameter, formula or industry pick, or
                    // null after a facility pick.
                    DataRow rowFormula = new dataFormula(_renameFacName).GetSelectedItem(this, atbItemName.Text);
                    if (rowFormula != null)
                    {
                        string lFac = rowFormula["FacName"] as string;
                        string lFormula = rowFormula["FormulaName"] as string;
                        atbItemName.Text = lFac + ":" + lFormula;
                        _renameFacName = lFac;
                        _renameFacDir = dataFacility.FacilityDir(_renameFacName, null, null);
                    }
                    userVars.serverName = tmpServerName;
                    userVars.dbName = tmpDbName;
                    break;

                case DbRenameType.Industry:
                    // Temporarily switch the DB connection values so pickers open to the right database
                    tmpServerName = userVars.serverName;
                    tmpDbName = userVars.dbName;
                    userVars.serverName = _serverName;
                    userVars.dbName = _dbName;
                    // Same scoping as the formula picker, using the facility currently held in
                    // _renameFacName.
                    DataRow rowIndustry = new dataPreIndustry(_renameFacName).GetSelectedItem(this, atbItemName.Text);
                    if (rowIndustry != null)
                    {
                        string lFac = rowIndustry["FacName"] as string;
                        string lIndustry = rowIndustry["IndustryName"] as string;
                        atbItemName.Text = lFac + ":" + lIndustry;
                        _renameFacName = lFac;
                        _renameFacDir = dataFacility.FacilityDir(_renameFacName, null, null);
                    }
                    userVars.serverName = tmpServerName;
                    userVars.dbName = tmpDbName;
                    break;
            }
            // Re-validates after every pick, including a cancelled one, so the rename state
            // matches the current text.
            DbRenameValidate(sender, e);
        }
    }
}
