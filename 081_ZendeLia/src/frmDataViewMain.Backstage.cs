/*
 * Handles the main form's backstage (application menu) and ribbon actions: switching database,
 * options, logged documents, log and manual shortcuts, help, about, what's-new, exit, the license
 * and engine info panel, and the ribbon date-range editors. Backstage tab handlers act only when
 * their tab becomes selected, and they hide the backstage before doing anything. Actions that open
 * an external file or close the form are queued with BeginInvoke so they run after the backstage
 * has closed. The date handlers copy the ribbon's start and end dates into the active
 * frmDataView's grid and refresh it, unless the shared _suppressRefresh flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace ZendeLia
{
    public partial class frmDataViewMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Form Event handlers

        #region Ribbon event handlers

        #region Database Backstage View 

        /// <summary>
        /// Lets the user pick another provider, server or database through frmDatabase, and
        /// reconnects only when something actually changed. On OK with a change it closes all child
        /// windows, stores the new server and database, and reruns the startup and license check.
        /// On cancel it restores the previous values.
        /// </summary>
        private void bsviewOpenDatabase_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            // SelectedChanged is raised both when a tab gains and when it loses selection, so the
            // handler only acts on the gain.
            if (((BackstageViewTabItem)sender).Selected)
            {
                // The backstage is closed first so the modal dialog opens over the main form
                // rather than inside the backstage content.
                ribbon.HideApplicationButtonContentControl();
                // The three values are captured before the dialog opens; they are used both to
                // detect a change afterwards and to roll back if the dialog is cancelled or the
                // startup check fails.
                DBProviderType prevProvider = userVars.providerType;
                string prevServer = userVars.serverName;
                string prevDatabase = userVars.dbName;
                using (frmDatabase db = new frmDatabase())
                {
                    if (db.ShowDialog(this, null) == DialogResult.OK)
                    {
                        // A blank NewServer or NewDatabase never counts as a change, and names are
                        // compared ignoring case. For example, changing the server from "srv1" to
                        // "SRV1" with the same provider and database does nothing, while changing
                        // only the provider always triggers a reconnect.
                        if (userVars.providerType != prevProvider || (!string.IsNullOrWhiteSpace(db.NewServer) && !db.NewServer.Equals(prevServer, StringComparison.OrdinalIgnoreCase)) || (!string.IsNullOrWhiteSpace(db.NewDatabase) && !db.NewDatabase.Equals(prevDatabase, StringComparison.OrdinalIgnoreCase)))
                        {
                            // Every open child window is closed before the new server and database
                            // are stored and the startup check runs.
                            foreach (Form f in MdiChildren)
                            {
                                f.Close();
                            }
                            userVars.serverName = db.NewServer;
                            userVars.dbName = db.NewDatabase;
                            // The new names are written to the registry before AppStartup runs, so
                            // a failed check below restores only the in-memory values.
                            userVars.WriteRegistry();
                            // When AppStartup returns false, the previous provider, server and
                            // database are put back in userVars.
                            if (!ZendeLiaLicense.AppStartup(this, true, true, false))
                            {
                                userVars.providerType = prevProvider;
                                userVars.serverName = prevServer;
                                userVars.dbName = prevDatabase;
                            }
                            // _facName is cleared whether or not the startup check succeeded;
                            // bsviewLoggedDocuments passes this field to frmLoggedDocuments.
                            _facName = null;
                        }
                    }
                    else
                    {
                        // put these back in, in case one of them was changed in frmDatabase
                        userVars.providerType = prevProvider;
                        userVars.serverName = prevServer;
                        userVars.dbName = prevDatabase;
                    }
                }
                // Runs after every dialog outcome (OK with or without a change, or cancel) so
                // ribbon controls reflect the user's rights for the current connection.
                ApplySecurityToControls(false);
            }
        }
        /// <summary>
        /// Shows the options dialog modally, then makes every open data view re-read its grid
        /// settings, whatever the dialog result was.
        /// </summary>
        private void bsviewOptions_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                ribbon.HideApplicationButtonContentControl();
                using (frmOptions opts = new frmOptions())
                {
                    opts.ShowDialog(this, null);
                }
                // Only children of type frmDataView are touched; other MDI children are skipped by
                // OfType.
                foreach (frmDataView dataView in this.MdiChildren.OfType<frmDataView>())
                {
                    // this will cause the grid to refresh its data to display report templates in the correct format (wrap text).
                    dataView.zendeLiaDataGrid.FetchReadDataSettings();
                }
            }
        }
        /// <summary>
        /// Opens the logged documents list for the DataView document type, filtered by _facName,
        /// which is null right after a database change.
        /// </summary>
        private void bsviewLoggedDocuments_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                ribbon.HideApplicationButtonContentControl();
                using (frmLoggedDocuments tbl = new frmLoggedDocuments(_facName, LoggedDocType.DataView))
                {
                    tbl.ShowDialog(this, null);
                }
            }
        }

        #endregion

        #region Recent pane item click event handlers

        /// <summary>
        /// Shows the application log through ErrorHandler once the backstage has finished closing.
        /// </summary>
        private void rpinAppLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
            this.BeginInvoke(new MethodInvoker(() => { ErrorHandler.ShowLog(); }));
        }
        /// <summary>
        /// Opens the DataPort sync log with the shell's default program, first creating an empty
        /// file if none exists so there is always something to open.
        /// </summary>
        private void rpinDataPortLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            try
            {
                // The folder comes from userVars.Storage; only the file name "sync.log" is fixed
                // here.
                string logFile = Path.Combine(userVars.Storage.GetDataPortSyncPath(), "sync.log");
                if (!File.Exists(logFile))
                {
                    // CreateText returns an open writer; closing it at once leaves a zero-length
                    // file and releases the handle before the viewer tries to open it.
                    File.CreateText(logFile).Close();   // create an empty log file
                }
                // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                this.BeginInvoke(new MethodInvoker(() => { Process.Start(logFile); }));
            }
            catch (Exception err)
            {
                // The logged message quotes the file name and includes the full exception text,
                // while the message shown to the user uses the bare name.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"sync.log\""), err.ToString()));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "sync.log"), err);
            }
        }
        /// <summary>
        /// Opens the OPC/DDE log under the application data root, creating its folder and an empty
        /// file when the file is missing.
        /// </summary>
        private void rpinOPCDDELog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            try
            {
                string logFile = Path.Combine(Path.Combine(userVars.appDataRoot, "OpcDde"), "op10_dde.log");
                if (!File.Exists(logFile))
                {
                    // The OpcDde folder is created first because File.CreateText throws when the
                    // target directory does not exist; CreateDirectory does nothing if the folder
                    // is already there.
                    Directory.CreateDirectory(Path.GetDirectoryName(logFile));
                    File.CreateText(logFile).Close();   // create an empty log file
                }
                // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                this.BeginInvoke(new MethodInvoker(() => { Process.Start(logFile); }));
            }
            catch (Exception err)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"op10_dde.log\""), err.ToString()));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "op10_dde.log"), err);
            }
        }
        /// <summary>
        /// Opens the import log from the storage import path, creating an empty file when it is
        /// missing, the same way as the sync log.
        /// </summary>
        private void rpinImportLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            try
            {
                string logFile = Path.Combine(userVars.Storage.GetImportPath(), "import.log");
                if (!File.Exists(logFile))
                {
                    File.CreateText(logFile).Close();   // create an empty log file
                }
                // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                this.BeginInvoke(new MethodInvoker(() => { Process.Start(logFile); }));
            }
            catch (Exception err)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"import.log\""), err.ToString()));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "import.log"), err);
            }
        }
        /// <summary>
        /// Opens the installer log that matches the licensed application split. Unlike the other
        /// logs, a missing file is not created; the user is told instead.
        /// </summary>
        private void rpinInstallLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            // logFile starts empty so the catch block can still format its messages if the failure
            // happens before the path is built.
            string logFile = "";

            ribbon.HideApplicationButtonContentControl();
            try
            {
                string fileName;
                // Water and PreTreatment have their own file names; every other split, including
                // wastewater, falls to the default name.
                switch (ZendeLiaLicense.AppSplit())
                {
                    case dataFacility.FacilityType.Water:
                        fileName = "WTR_InstallLog.log";
                        break;
                    case dataFacility.FacilityType.PreTreatment:
                        fileName = "PRE_InstallLog.log";
                        break;
                    default:
                        fileName = "WAS_InstallLog.log";
                        break;
                }
                // The log is looked for in the application's startup folder.
                logFile = Path.Combine(Application.StartupPath, fileName);
                if (File.Exists(logFile))
                {
                    // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                    this.BeginInvoke(new MethodInvoker(() => { Process.Start(logFile); }));
                }
                else
                {
                    ZendeLiaMessageBox.Show(this, "No installation log file was found in the application directory.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                ErrorHandler.WriteError(string.Format("Cannot open log file '{0}':\n{1}", logFile, err.ToString()));
                ErrorHandler.Show("Cannot Open Log File", string.Format("Unable to open the log file '{0}'.", logFile), err);
            }
        }
        /// <summary>
        /// Opens the PDF manual that matches the licensed split from the Manuals folder beside the
        /// executable, passing the current server and database as one argument.
        /// </summary>
        private void rpinAppManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            // docName is initialised so the error messages in the catch block have a value even if
            // AppSplit throws.
            string docName = "";
            ribbon.HideApplicationButtonContentControl();
            try
            {
                // Any split other than Water and PreTreatment opens the wastewater manual.
                switch (ZendeLiaLicense.AppSplit())
                {
                    case dataFacility.FacilityType.Water:
                        docName = "Water.pdf"; break;
                    case dataFacility.FacilityType.PreTreatment:
                        docName = "Pretreatment.pdf"; break;
                    default:
                        docName = "Wastewater.pdf"; break;
                }
                // The folder is derived from the executable's path, so the manuals must sit in a
                // Manuals subfolder next to it.
                string filename = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), docName);
                if (File.Exists(filename))
                {
                    // Server and database are joined by a comma and wrapped in quotes as a single
                    // argument; for example server SRV1 and database Plant give "SRV1,Plant"
                    // including the quotes.
                    string args = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
                    // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                    this.BeginInvoke(new MethodInvoker(() => { Process.Start(filename, args); }));
                }
                else
                {
                    ZendeLiaMessageBox.Show(this, "Could not find the file \"" + docName + "\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"" + docName + "\""), err.ToString()));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"" + docName + "\""), err);
            }
        }
        /// <summary>
        /// Opens the DataPort manual from the Manuals folder with the same server/database
        /// argument, or reports that the file is missing.
        /// </summary>
        private void rpinDataPortManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            try
            {
                string filename = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), "DataPort.pdf");
                if (File.Exists(filename))
                {
                    string args = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
                    // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                    this.BeginInvoke(new MethodInvoker(() => { Process.Start(filename, args); }));
                }
                else
                {
                    ZendeLiaMessageBox.Show(this, "Could not find the file \"DataPort.pdf\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"DataPort.pdf\""), err.ToString()));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"DataPort.pdf\""), err);
            }
        }
        /// <summary>
        /// Opens the report designer manual in the same way as the other manuals; here the
        /// backstage is hidden inside the try block.
        /// </summary>
        private void rpinReportDesignerManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                string filename = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), "Designer.pdf");
                if (File.Exists(filename))
                {
                    string args = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
                    // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                    this.BeginInvoke(new MethodInvoker(() => { Process.Start(filename, args); }));
                }
                else
                {
                    ZendeLiaMessageBox.Show(this, "Could not find the file \"Designer.pdf\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"Designer.pdf\""), err.ToString()));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"Designer.pdf\""), err);
            }
        }

        #endregion

        #region Help Backstage View handlers

        /// <summary>
        /// Opens the help file for the main form through the form's help provider, after the
        /// backstage has closed.
        /// </summary>
        private void bsviewHelp_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                ribbon.HideApplicationButtonContentControl();

                // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // The keyword is looked up for this form, so help opens on the topic assigned
                    // to the main window.
                    Help.ShowHelp(null, _help.HelpNamespace, _help.GetHelpKeyword(this));
                }));
            }
        }
        /// <summary>
        /// Shows the About box modally with the form's icon; no BeginInvoke is used because the
        /// dialog is modal and takes over the UI.
        /// </summary>
        private void bsviewAbout_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                ribbon.HideApplicationButtonContentControl();
                using (AboutBox about = new AboutBox())
                {
                    about.ShowDialog(this, this.Icon);
                }
            }
        }
        /// <summary>
        /// Opens the what's-new document for the licensed split in the default browser, after the
        /// backstage has closed.
        /// </summary>
        private void bsviewWhatsNew_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                ribbon.HideApplicationButtonContentControl();
                // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    string whatsNewUrl = "";
                    // The switch has no default branch, so a split other than the three listed
                    // leaves the address empty and nothing is opened.
                    switch (ZendeLiaLicense.AppSplit())
                    {
                        case dataFacility.FacilityType.WasteWater: whatsNewUrl = "https://www.vendor.example/Whats_New/WhatsNew_Wastewater.pdf"; break;
                        case dataFacility.FacilityType.Water: whatsNewUrl = "https://www.vendor.example/Whats_New/WhatsNew_Water.pdf"; break;
                        case dataFacility.FacilityType.PreTreatment: whatsNewUrl = "https://www.vendor.example/Whats_New/WhatsNew_Pretreatment.pdf"; break;
                    }
                    if (!string.IsNullOrEmpty(whatsNewUrl))
                    {
                        try
                        {
                            Process.Start(whatsNewUrl);
                        }
                        catch (Exception err)
                        {
                            // Unlike the other handlers, only the exception message, not the full
                            // exception text, is written to the log here.
                            ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"" + whatsNewUrl + "\""), err.Message));
                            ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, whatsNewUrl), err);
                        }
                    }
                }));
            }
        }

        #endregion

        #region Exit Backstage View handler

        /// <summary>
        /// Closes the application from the backstage Exit tab, but only after each child has been
        /// asked about unsaved changes.
        /// </summary>
        private void bsviewExit_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                ribbon.HideApplicationButtonContentControl();

                // .BeginInvoke is used here instead of Call so ShowApplicationButtonContentControl can function, otherwise it opens right back up immediately
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // ask each child form if for any changes to save
                    if (DoSaveAllForClose())
                    {
                        // close the child forms then the main form
                        foreach (Form c in this.MdiChildren)
                        {
                            ((frmDataView)c).Close();
                        }

                        // The main form is closed only after all children have been closed; if
                        // DoSaveAllForClose returns false, nothing is closed and the application
                        // keeps running.
                        this.Close();
                    }
                }));
            }
        }

        #endregion


        /// <summary>
        /// Fills the backstage information panel: keycode prefix, support expiry, licensed
        /// features, user, version, database engine and server/database. The support color and text
        /// come from validating the stored keycode for the DataView package; the engine text
        /// depends on the provider type.
        /// </summary>
        private void UpdateAppInfo()
        {
            About about = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);
            string supportExpMsg = "";
            // The keycode is validated against the DataView package; the result supplies the
            // expiry date, the expiration type and the validation state used below.
            ZendeLiaLicense.KeyCodeMembers keyCodeMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.DataView);
            DateTime keyCodeExpDate = keyCodeMembers.ExpirationDate;
            string licenseTypeMsg = "";
            Color supportColor = Color.Black;
            // Purchase licenses add no type text; Renewable and Evaluation start a parenthesised
            // suffix that is closed further down.
            switch (keyCodeMembers.ExpirationType)
            {
                case ZendeLiaLicense.ExpirationType.Purchase: break;
                case ZendeLiaLicense.ExpirationType.Renewable: licenseTypeMsg = " (Renewable"; break;
                case ZendeLiaLicense.ExpirationType.Evaluation: licenseTypeMsg = " (Evaluation"; break;
            }

            string sExpMsg = "";
            // Only Expired and Grace add a status and change the color (red and dark orange);
            // Valid and Invalid keep black text with no status.
            switch (keyCodeMembers.ValidationResult)
            {
                case ZendeLiaLicense.KeyCodeValidation.Expired:
                    sExpMsg = "Expired)";
                    supportColor = Color.Red;
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Grace:
                    sExpMsg = "Grace)";
                    supportColor = Color.DarkOrange;
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Invalid:
                case ZendeLiaLicense.KeyCodeValidation.Valid:
                    break;
            }

            // The suffix pieces are combined so the parentheses always balance. With the date
            // shown as D: Renewable + Expired gives "D (Renewable - Expired)", Purchase + Grace
            // gives "D (Grace)", Evaluation + Valid gives "D (Evaluation)", and Purchase + Valid
            // gives just "D".
            supportExpMsg = keyCodeExpDate.ToString(userVars.dateFormat);
            if (!string.IsNullOrEmpty(licenseTypeMsg))
                supportExpMsg += licenseTypeMsg;
            if (!string.IsNullOrEmpty(sExpMsg))
            {
                if (string.IsNullOrEmpty(licenseTypeMsg))
                    supportExpMsg += " (" + sExpMsg;
                else
                    supportExpMsg += " - " + sExpMsg;
            }
            else if (!string.IsNullOrEmpty(licenseTypeMsg))
            {
                supportExpMsg += ")";
            }

            // Only the first six characters of the keycode are displayed; an empty keycode shows
            // nothing.
            string strKeyCodeDataPart = !string.IsNullOrEmpty(userVars.strKeyCode) ? userVars.strKeyCode.Substring(0, 6) : "";
            lblLicenseData.Text = strKeyCodeDataPart;
            lblLicenseData.ToolTip = "Keycode (click to change)";
            lblSupportData.ForeColor = supportColor;
            lblSupportData.Text = supportExpMsg;
            lblSupportData.ToolTip = "Support expiration for license #" + strKeyCodeDataPart;
            lblFeaturesData.Text = about.Other;
            lblFeaturesData.ToolTip = "Licensed features for DataView";

            lblCurrentUserData.Text = about.User;
            lblCurrentUserData.ToolTip = "Name of currently logged-in user";
            lblVersionData.Text = about.Version;
            lblVersionData.ToolTip = "Installed version of DataView";

            // Only the two provider types below set the engine labels; any other provider leaves
            // them as they were.
            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    lblDBEngineData.ToolTip = "Pervasive Engine Version";

                    // Get the engine version and format the return value as appropriate; note
                    // that v9 databases default to v8 engines, so it's important to check
                    // that the engine handles v8 and higher properly
                    string strEngine = about.DbEngineVersion;
                    // DbEngineVersion may hold one version, or two separated by a comma; with two,
                    // the first is the server engine and the second the local engine.
                    if (!string.IsNullOrEmpty(strEngine))
                    {
                        // There could be two engines - server and custom
                        List<string> engines = new List<string>(strEngine.Split(','));
                        // With one engine the plain label is used; with two, the server label is
                        // set first and is replaced by the local label further down.
                        if (engines.Count == 1)
                        {
                            // One engine displayed
                            lblDBEngine.Text = "Pervasive:";
                        }
                        else
                        {
                            // Server plus client engines displayed
                            lblDBEngine.Text = "Pervasive (server):";
                        }

                        if (engines.Count > 0)
                        {
                            // The version text is parsed with System.Version and the major/minor
                            // numbers select a display name. For example, "7.94" has Major 7 and
                            // Minor 94, which matches the Minor >= 90 branch and shows "2000i
                            // (7.94)".
                            Version v = new Version(engines[0]);      // Major.Minor - Build
                            if (v.Major < 7)
                                strEngine = "Btrieve";
                            else if (v.Major == 7 && v.Minor < 50)
                                strEngine = "SQL";
                            else if (v.Major == 7 && v.Minor >= 50 && v.Minor < 90)
                                strEngine = "2000";
                            else if (v.Major == 7 && v.Minor >= 90)
                                strEngine = "2000i";
                            else if (v.Major == 8)
                                strEngine = "SQL 8";
                            else if (v.Major == 9)
                                strEngine = "PSQL 9";
                            else if (v.Major == 10)
                                strEngine = "PSQL Summit v10";
                            else if (v.Major == 11)
                                strEngine = "PSQL 11";
                            else
                                strEngine = "(unknown)";

                            lblDBEngineData.Text = string.Format("{0} ({1})", strEngine, v);
                        }
                        // When a second engine is present, its label and version overwrite the
                        // server values set above, so only the local engine remains on screen.
                        if (engines.Count > 1)
                        {
                            // Change displayed info to the second version, which is the "local" version
                            lblDBEngine.Text = "Pervasive(local):";
                            Version v = new Version(engines[1]);      // Major.Minor - Build

                            if (v.Major < 7)
                                strEngine = "Btrieve";
                            else if (v.Major == 7 && v.Minor < 50)
                                strEngine = "SQL";
                            else if (v.Major == 7 && v.Minor >= 50 && v.Minor < 90)
                                strEngine = "2000";
                            else if (v.Major == 7 && v.Minor >= 90)
                                strEngine = "2000i";
                            else if (v.Major == 8)
                                strEngine = "SQL 8";
                            else if (v.Major == 9)
                                strEngine = "PSQL 9";
                            else if (v.Major == 10)
                                strEngine = "PSQL Summit v10";
                            else if (v.Major == 11)
                                strEngine = "PSQL 11";
                            else
                                strEngine = "(unknown)";

                            lblDBEngineData.Text = string.Format("{0} ({1})", strEngine, v);
                        }
                    }
                    else
                    {
                        // An empty engine version still resets the label and clears any text left
                        // from an earlier call.
                        lblDBEngine.Text = "Pervasive:";
                        lblDBEngineData.Text = "";
                    }
                    break;

                case DBProviderType.SqlServer:
                    lblDBEngine.Text = "Sql Server Version:";
                    lblDBEngineData.ToolTip = "Sql Server Engine Version";

                    // Get the engine version and format the return value as appropriate
                    string strSqlEngine = about.DbEngineVersion;
                    // The whole version string is parsed; a format that Version cannot read ends
                    // in the catch block, which shows "(unknown)".
                    if (!string.IsNullOrEmpty(strSqlEngine))
                    {
                        try
                        {
                            Version v = new Version(strSqlEngine);      // Major.Minor - Build
                            // "(unknown)" is preset so any major version not listed in the switch
                            // keeps it while still showing the raw version in parentheses.
                            strSqlEngine = "(unknown)";
                            switch (v.Major)
                            {
                                case 8: strSqlEngine = "SQL Server 2000"; break;
                                case 9: strSqlEngine = "SQL Server 2005"; break;
                                // Major 10 is split by the minor number: 10.0 and 10.50 give
                                // different names because any minor above zero selects the R2
                                // name.
                                case 10: strSqlEngine = v.Minor > 0 ? "SQL Server 2008 R2" : "SQL Server 2008"; break;
                                case 11: strSqlEngine = "SQL Server 2012"; break;
                                case 12: strSqlEngine = "SQL Server 2014"; break;
                                case 13: strSqlEngine = "SQL Server 2016"; break;
                            }
                            lblDBEngineData.Text = string.Format("{0} ({1})", strSqlEngine, v);
                        }
                        catch (Exception)
                        {
                            lblDBEngineData.Text = "(unknown)";
                            // suppress
                        }
                    }
                    break;
            }

            // Only users with Access to the DBAdmin section get the "click to open Properties"
            // hint; lblServerDBData_Click applies the same check before opening the utilities
            // dialog.
            bool isAdminUser = dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access;
            lblServerDBData.Text = string.Format("{0}/{1}", userVars.serverName, userVars.dbName);
            lblServerDBData.ToolTip = "Server/Database" + (isAdminUser ? " (click to open Properties)" : " (no access)");
        }
        
        /// <summary>
        /// Refreshes the information panel only when NewKeyCode reports that a new keycode was
        /// entered.
        /// </summary>
        private void lblLicenseData_Click(object sender, EventArgs e)
        {
            if (ZendeLiaLicense.NewKeyCode())
            {
                UpdateAppInfo();
            }
        }
        /// <summary>
        /// Opens the database utilities dialog for the current server and database, and only for
        /// users with Access to the DBAdmin section; others get no response.
        /// </summary>
        private void lblServerDBData_Click(object sender, EventArgs e)
        {
            if (dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access)
            {
                using (frmDbUtilities dbu = new frmDbUtilities(userVars.serverName, userVars.dbName))
                {
                    dbu.ShowDialog(this, null);
                }
            }
        }

        #endregion

        #region Toolbar events
        /// <summary>
        /// Ribbon Open and New buttons hand off to the form's data view selection and creation
        /// methods.
        /// </summary>
        private void rbtnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectDataViewToOpen();
        }
        private void rbtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewDataView();
        }
        /// <summary>
        /// Opens the properties dialog on the data view tab for the active child; with no active
        /// child the click is ignored.
        /// </summary>
        private void rbtnProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild != null)
                ((frmDataView)this.ActiveMdiChild).ShowProperties(frmAllProperties.AllPropertiesTab.DataViewProperties);
        }

        #region Date range interaction

        /// <summary>
        /// Applies a new start date from the ribbon to the active data view's grid and refreshes
        /// it. With a custom range the end comes from the end editor; otherwise start and end are
        /// recomputed by the grid's GetDateRange.
        /// </summary>
        private void rdateStart_EditValueChanged(object sender, EventArgs e)
        {
            // _suppressRefresh lets other code change the editors without reloading the grid.
            if (_suppressRefresh) return;

            frmDataView frm = (frmDataView)this.ActiveMdiChild;
            if (frm != null)
            {
                // DateTime.MinValue stands for an empty editor and causes no change.
                if ((DateTime)rdateStart.EditValue != DateTime.MinValue)
                {
                    DateTime start = (DateTime)rdateStart.EditValue;
                    // StartDate is written once from the raw editor value and written again below
                    // after the range and the hourly adjustment are applied.
                    frm.zendeLiaDataGrid.StartDate = start.ToYYYYMMDDHHMM();
                    // start is always local; GetDateRange returns local as well
                    DateTime end;
                    // For non-custom ranges both start and end are replaced by GetDateRange's
                    // output, so the editor's start value is not used directly from here on.
                    if (frm.zendeLiaDataGrid.IsCustomRange()) end = (DateTime)rdateEnd.EditValue;
                    else frm.zendeLiaDataGrid.GetDateRange(false, out start, out end);

                    // Data view 0 needs time added to dates since time represents date/time
                    if (frm.zendeLiaDataGrid.DataViewType == DataViewType.Hourly)
                    {
                        // Hourly views get one extra millisecond on both ends; for example
                        // 08:00:00.000 becomes 08:00:00.001 before it is converted to the grid's
                        // string form.
                        start = start.AddMilliseconds(1);
                        end = end.AddMilliseconds(1);
                    }

                    // String actually also converts to UTC
                    frm.zendeLiaDataGrid.StartDate = start.ToYYYYMMDDHHMM();
                    frm.zendeLiaDataGrid.EndDate = end.ToYYYYMMDDHHMM();

                    // Skipping the date change calendar, so refresh here
                    frm.zendeLiaDataGrid.RefreshDataView();
                }
            }
        }

        /// <summary>
        /// Handles Ctrl+V and Shift+Insert in the date editors so pasted text is parsed through
        /// TypedDateTime instead of the editor's own paste.
        /// </summary>
        private void rdateStart_KeyDown(object sender, KeyEventArgs e)
        {
            DateEdit de = sender as DateEdit;
            if (de == null) return;

            // Only these two paste shortcuts are handled; every other key goes to the editor
            // unchanged.
            if ((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift))
            {
                try
                {
                    string text = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Have to convert to get rid of min/max possible values
                        DateTime paste = new DateTime(new TypedDateTime(text).Value);
                        // A parse that yields MinValue leaves the key alone, so the editor's
                        // normal paste still runs; any exception is swallowed with the same
                        // result.
                        if (paste != DateTime.MinValue)
                        {
                            de.EditValue = paste;
                            // SuppressKeyPress stops the editor from pasting the raw text over the
                            // value just set.
                            e.SuppressKeyPress = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // suppress
                }
            }
        }

        /// <summary>
        /// Replaces the date editor's built-in dropdown with frmCalendar, placed just below the
        /// ribbon edit link, and writes the chosen range back to the grid and both editors.
        /// </summary>
        private void rdateStart_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The built-in popup is always cancelled, even when no data view is active.
            e.Cancel = true;
            frmDataView frm = this.ActiveMdiChild as frmDataView;
            if (frm != null)
            {
                // The calendar opens on the grid's current range, converted from its stored string
                // form.
                DateTime start = frm.zendeLiaDataGrid.StartDate.ToDateTime();
                DateTime end = frm.zendeLiaDataGrid.EndDate.ToDateTime();

                // The link's screen bounds are read through the non-public LinkViewInfo property
                // of BarItemLink, since the calendar needs the position of the ribbon item itself.
                BarLinkViewInfo linkInfo = (typeof(BarItemLink)
                                                        .GetProperty("LinkViewInfo", BindingFlags.NonPublic | BindingFlags.Instance)
                                                        .GetValue(ribbon.Manager.ActiveEditItemLink, null)) as BarLinkViewInfo;
                // Bounds are relative to the ribbon, so they are converted to screen coordinates
                // for the dialog position.
                Point linkScreenLocation = ribbon.PointToScreen(linkInfo.Bounds.Location);

                // Normal DatePlus bottom left, adjust to start right under the date edit control
                // Additional margin spacing is to properly position when moving ribbon up/down and switching between workspace and separate windows tabs
                Point menuLocation =
                    new Point(linkScreenLocation.X + (linkInfo.Bounds.Width - ribbon.Manager.ActiveEditItemLink.Width) - (ribbon.Margin.Left + ribbon.Margin.Right), linkScreenLocation.Y + linkInfo.Bounds.Height);

                // The active in-place editor is closed before the modal calendar opens.
                if (ribbon.Manager.ActiveEditItemLink != null) ribbon.Manager.ActiveEditItemLink.HideEditor();

                // The calendar is told whether the grid uses a custom range, together with the
                // current start and end and the computed screen position.
                using (frmCalendar dpcal = new frmCalendar(frm.zendeLiaDataGrid.IsCustomRange(), start, end, menuLocation, false))
                {
                    if (dpcal.ShowDialog(this, null) == DialogResult.OK)
                    {
                        // Moved these out of the calendar so we have control over the selection

                        // Data view 0 needs time added to dates since time represents date/time
                        if (frm.zendeLiaDataGrid.DataViewType == DataViewType.Hourly)
                        {
                            // Hourly views store the start and end through FromDateTime with the
                            // time arguments shown, while other views store the calendar dates as
                            // they are.
                            frm.zendeLiaDataGrid.StartDate = dpcal.StartDate.FromDateTime(0, 0, 0, 1).ToYYYYMMDDHHMM();
                            frm.zendeLiaDataGrid.EndDate = dpcal.EndDate.FromDateTime(23, 59, 59, 1).ToYYYYMMDDHHMM();
                        }
                        else
                        {
                            frm.zendeLiaDataGrid.StartDate = dpcal.StartDate.ToYYYYMMDDHHMM();
                            frm.zendeLiaDataGrid.EndDate = dpcal.EndDate.ToYYYYMMDDHHMM();
                        }

                        // Both ribbon editors are updated to show the chosen range.
                        rdateStart.EditValue = dpcal.StartDate;
                        rdateEnd.EditValue = dpcal.EndDate;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a new end date from the ribbon to the active data view's grid and refreshes it,
        /// reusing the start editor's value as the start.
        /// </summary>
        private void rdateEnd_EditValueChanged(object sender, EventArgs e)
        {
            // As with the start editor, _suppressRefresh skips the update entirely.
            if (_suppressRefresh) return;

            frmDataView frm = (frmDataView)this.ActiveMdiChild;
            if (frm != null)
            {
                if ((DateTime)rdateEnd.EditValue != DateTime.MinValue)
                {
                    // use the same start date as local when setting UTC
                    DateTime start = (DateTime)rdateStart.EditValue;
                    // end is only a placeholder; one of the two branches below always assigns it.
                    DateTime end = default(DateTime);

                    // The start editor's value is written to the grid before the end is worked
                    // out; for non-custom ranges GetDateRange then supplies both values, but only
                    // the end is written below.
                    frm.zendeLiaDataGrid.StartDate = start.ToYYYYMMDDHHMM();

                    // start/end are local
                    if (frm.zendeLiaDataGrid.IsCustomRange()) end = (DateTime)rdateEnd.EditValue;
                    else frm.zendeLiaDataGrid.GetDateRange(false, out start, out end);

                    // String actually also converts to UTC
                    frm.zendeLiaDataGrid.EndDate = end.ToYYYYMMDDHHMM();

                    // The editor is reset to the end actually stored, so for non-custom ranges it
                    // shows the computed end rather than the typed one.
                    rdateEnd.EditValue = end;

                    // Skipping the date change calendar, so refresh here
                    frm.zendeLiaDataGrid.RefreshDataView();
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
