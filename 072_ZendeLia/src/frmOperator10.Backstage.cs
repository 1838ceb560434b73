/*
 * Event handlers for the main ribbon form: closing, resizing, the backstage (application button)
 * pages and the dashboard ribbon commands. On closing, the form saves its window placement to the
 * current-user registry. It then saves the quick access toolbar layout, its position and the
 * ribbon minimized state through dataUserInfo. Last, it shuts down the DDE server, the sampling
 * form, the web listener and the clock timer. Backstage items hide the backstage content before
 * opening a dialog, a log file, a manual or a web page, choosing the file by the facility type
 * that AppSplit returns. The dashboard commands all forward to frmDashboard.Instance, where a view
 * ID of -1 marks a view that has not yet been saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;


using C1.C1Pdf;
using C1.Win.C1Chart;
using C1.Win.C1Chart.Extended;
using C1.Win.C1Command;
using C1.Win.C1Gauge;
using C1.Win.C1TrueDBGrid;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Handler;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;


using DTD = System.DateTime;
using TXT = System.String;
using TSP = System.TimeSpan;
using RES = ZendeLia.SharedResources.Properties.Resources;
using tmr = System.Windows.Forms.Timer;

namespace ZendeLia
{
    public partial class frmOperator10 : RibbonForm
        {
        #region Methods

        /// <summary>
        /// Runs when the form closes, including through bsbtnExit_ItemClick. The steps run in
        /// order: the registry save, the toolbar and ribbon settings, then shutting down secondary
        /// forms, the listener and the timer. Each risky group has its own try/catch, so a failure
        /// in one group is logged and the later steps still run.
        /// </summary>
        private void frmOperator10_FormClosing(object sender, FormClosingEventArgs e)
        {
            //
            //  Save the main Window position and size (if not min/max)
            //
            if (this.WindowState == FormWindowState.Minimized)
                FormEx.Restore(this);
            // The registry failure is caught and logged here, so the toolbar and ribbon settings
            // below are still saved even if the registry write fails.
            try
            {
                //append the current license to the end of the recently used list (if not already there)
                frmOptions.SaveRecentLicense();

                // The key name includes the result of AppSplit(""), so each application split
                // keeps its own MRU_ key under the current user.
                string regPath = string.Format(@"Software\ZendeLiaSoftware\Operator10{0}\MRU_", ZendeLiaLicense.AppSplit(""));
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath.ToString()))
                {
                    // CreateSubKey opens the key if it exists and creates it otherwise; the null
                    // check skips the write when no key is returned.
                    if (key != null)
                    {
                        //save the window position if not min/max
                        int ShowType = -1;                        
                        // The case values are standard Win32 show commands. For a maximized or
                        // minimized window, _restoreBounds is not touched here, so the saved
                        // rectangle is the last normal-state bounds recorded by
                        // frmOperator10_Resize.
                        switch (WindowState)
                        {
                            case FormWindowState.Normal:
                                // Captures the current bounds so the saved rectangle matches the
                                // window exactly as it is closed.
                                _restoreBounds = this.Bounds;
                                ShowType = 1;   // 0x00000001 - SW_SHOWNORMAL (show window)
                                break;
                            case FormWindowState.Minimized:
                                ShowType = 6;   // 0x00000006 - SW_SHOWMINNOACTIVE (show minimized no activate)
                                break;
                            case FormWindowState.Maximized:
                                ShowType = 3;   // 0x00000003 - SW_MAXIMIZE (show maximized)
                                break;
                        }

                        // leading -1 holds the special flags
                        string strPos = string.Format("-1,{0,0:D},{1,0:D},{2,0:D},{3,0:D},{4,0:D},{5,0:D},{6,0:D},{7,0:D},{8,0:D}",
                            ShowType,
                            -1,  // minimized x, y
                            -1,
                            -1,  // maximized x, y
                            -1,
                            _restoreBounds.Left,
                            _restoreBounds.Top,
                            _restoreBounds.Right,
                            _restoreBounds.Bottom);
                        // The fields are: the leading flag, ShowType, four -1 placeholders for the
                        // minimized and maximized x/y, then Left, Top, Right and Bottom. For
                        // example, a normal window at (100,50) sized 800x600 is saved as
                        // "-1,1,-1,-1,-1,-1,100,50,900,650".
                        key.SetValue("WindowPosition", strPos, RegistryValueKind.String);
                    }
                }
            }
            catch (Exception ex)
            {
                // send error logging information to the log file in EXE directory
                ErrorHandler.LastError = ex;
                // Only logged; closing is not cancelled.
                ErrorHandler.WriteError("Failed to save window position/size to the Registry:  " + ex.Message);
            }


            //
            //  Save the Quick Access Toolbars settings first
            //
            if (ribbon.Toolbar.ItemLinks.Count > 0)
            {
                //save menu if it has items here
                using (MemoryStream ms = new MemoryStream())
                {
                    // The toolbar layout is written into the memory stream and then read back as a
                    // string, so it can be stored as a single text value.
                    ribbon.Toolbar.SaveLayoutToStream(ms);
                    // Rewinds the stream after the save; without this the reader would start at
                    // the end and return an empty string, and nothing would be stored.
                    ms.Position = 0;
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        string qat = sr.ReadToEnd();
                        // An empty layout string leaves the stored value unchanged, while an empty
                        // toolbar (the else branch) stores null.
                        if (!string.IsNullOrEmpty(qat))
                        {
                            //save the quick access toolbar info to the database
                            dataUserInfo.SetItemData(dataUserInfo.Category.System,
                                "Operator10QAT", qat);
                        }
                    }
                }
            }
            else
            {
                // Stores null when the toolbar has no links, so the stored layout is cleared
                // instead of keeping an older one.
                dataUserInfo.SetItemData(dataUserInfo.Category.System,
                    "Operator10QAT", null);
            }
            //save the location of the toolbar (above or below the ribbon)
            dataUserInfo.SetItemData(dataUserInfo.Category.System,
                "Operator10QATPosition", (int)ribbon.ToolbarLocation);

            //save the ribbon minimized state
            dataUserInfo.SetItemData(dataUserInfo.Category.System,
                "Operator10RibbonMinimized", ribbon.Minimized);


            //
            //  Ensure all secondary forms are closed before closing main form
            //
            //      most of the main forms are dispose on close
            //      but we'll ensure a close first anyway
            //
            try
            {
                // dde server control
                if (_ddeServer != null)
                    _ddeServer.Dispose();

                // internal form dialog
                if (_frmSampling != null)
                    _frmSampling.Close();
            }
            catch (Exception ex)
            {
                // Failing to dispose the DDE server or close the sampling form is only logged, so
                // the listener shutdown below still runs.
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Error occurred closing secondary forms:  " + ex.Message);
            }

            //  the web listener process (or its parent process) may still be running so make
            //  one last attempt to shut it down if user does not close the application gracefully.
            try
            {
                // This call stays in its own try block, so a listener failure cannot stop the
                // clock timer from being stopped.
                ZendeLiaLicense.CloseListener();
            }
            catch (Exception ex)
            {
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Error occurred while stopping web listener process:  " + ex.Message);
            }
            // Stops and disposes the clock timer last, after all other shutdown work, so it does
            // not keep firing while the form is torn down.
            _clockTimer.Stop();
            _clockTimer.Dispose();
        }

        /// <summary>
        /// Records the bounds only while the window is in the normal state. A maximized or
        /// minimized window therefore leaves the last normal rectangle in _restoreBounds, which is
        /// the one the closing handler saves.
        /// </summary>
        private void frmOperator10_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
                _restoreBounds = this.Bounds;
        }

        /// <summary>
        /// Repaints the form and the ribbon before the base call, then repaints every form in
        /// _childForms afterward.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // Invalidates only the display rectangle and then calls Refresh, which repaints
            // synchronously instead of waiting for the next paint message.
            Invalidate(this.DisplayRectangle);
            Refresh();
            // The null-conditional calls let this override run even when the ribbon field is null.
            ribbon?.Invalidate(true);
            ribbon?.Refresh();

            // The base call raises the Resize event, so frmOperator10_Resize sees the new bounds
            // after the repaint above.
            base.OnResize(e);

            // Every registered child form is refreshed, so their contents are redrawn after the
            // main form has changed size.
            foreach (Form f in _childForms)
            {
                f.Refresh();
            }
        }

        /// <summary>
        /// Runs before the backstage opens. If the information tab is already selected, the labels
        /// are refreshed directly. Otherwise the tab is selected and the refresh is left to
        /// bsviewAppInfo_SelectedChanged.
        /// </summary>
        private void ribbon_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
        {
            if (bsviewAppInfo.Selected == false)
                bsviewAppInfo.Selected = true;
            else UpdateAppInfo();
        }

        /// <summary>
        /// Runs before the ribbon switches page, so the page's contents are up to date when it
        /// appears.
        /// </summary>
        private void ribbon_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
        {
            // The Tools page rebuilds its custom tools menu each time it is selected.
            if (e.Page == rpageTools)
            {
                BuildCustomToolsMenu();
            }
            else if (e.Page==rpageSupport)
            {
                // With no keycode, the Support page's license button shows the invalid-license
                // caption.
                if (string.IsNullOrEmpty(userVars.strKeyCode))
                    rbtnLicense.Caption = RES.frm_About_LicenseInvalid;
                else
                {
                    // Only the first six characters of the keycode go into the caption. For
                    // example, a keycode starting "ABC123" shows that prefix in the
                    // mnu_Support_License text.
                    string license = string.Format(RES.mnu_Support_License, userVars.strKeyCode.Substring(0, 6));
                    rbtnLicense.Caption = license;
                }
            }
        }

        #region Application Button Methods
        /// <summary>
        /// Refreshes the information labels only when the tab becomes selected, not when it is
        /// deselected.
        /// </summary>
        private void bsviewAppInfo_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected) UpdateAppInfo();
        }

        /// <summary>
        /// The backstage is hidden before the dialog opens, so the dialog is not covered by the
        /// backstage content.
        /// </summary>
        private void bsbtnOpenDatabase_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            ShowOpenDatabaseForm();
        }

        /// <summary>
        /// Only users whose UserSecurity access is Access can open the user security dialog.
        /// Everyone else gets an information message naming the section and the current user.
        /// </summary>
        private void bsbtnSecurity_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            if (dataUser.GetSecurityType(DBSecuritySection.UserSecurity) == DBAdminType.Access)
            {
                ribbon.HideApplicationButtonContentControl();
                using (frmUserSecurity frmSecurity = new frmUserSecurity())
                {
                    // After the modal dialog closes, the dashboard security is applied again, so
                    // any changes made in the dialog take effect in the open form.
                    FormEx.ShowDialog(frmSecurity, this, null);
                    ApplyDashboardSecurity();
                }
            }
            else
            {
                // The err_Security text is filled with the section name ("User Security") and the
                // logged-in user name.
                string msg = string.Format(
                    RES.err_Security, "User Security", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the options dialog modally.
        /// </summary>
        private void bsbtnOptions_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            using (frmOptions frm = new frmOptions())
            {
                FormEx.ShowDialog(frm, this, null);
                // Rebuilds the Tools menu after the dialog, so it reflects whatever the dialog
                // saved.
                BuildCustomToolsMenu();
            }
        }

        #region LOG FILES

        private void bsviewLogFiles_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
        }

        /// <summary>
        /// The log viewer is opened through BeginInvoke, so it runs after this click handler
        /// returns and the backstage has been hidden.
        /// </summary>
        private void rpinAppLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            this.BeginInvoke(new MethodInvoker(() => ErrorHandler.ShowLog()));
        }

        /// <summary>
        /// Opens sync.log from the DataPort sync folder with its associated program.
        /// </summary>
        private void rpinDataPortLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                // The folder comes from userVars.Storage. If the folder does not exist, the file
                // creation below throws and the catch reports it.
                string file = Path.Combine(userVars.Storage.GetDataPortSyncPath(), "sync.log");
                // An empty file is created when the log is missing, so the associated program
                // opens an empty log instead of failing on a missing file.
                if (!File.Exists(file))
                {
                    // make sure a blank file exists
                    File.CreateText(file).Close();
                }
                // The file is started through BeginInvoke, after the handler returns. Exceptions
                // from that later call happen outside this try block.
                this.BeginInvoke(new MethodInvoker(() => Process.Start(file)));
            }
            catch (Exception ex)
            {
                // The message is written with the full exception text to the error log, and a
                // shorter message is shown to the user.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"sync.log\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, "sync.log"), ex);
            }
        }

        /// <summary>
        /// Opens op10_dde.log from the OpcDde folder under userVars.appDataRoot. Unlike the other
        /// log handlers, it starts the file directly rather than through BeginInvoke, so a start
        /// failure is caught here.
        /// </summary>
        private void rpinOPCDDELog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                // Builds the path with two nested Path.Combine calls: appDataRoot, then OpcDde,
                // then the file name.
                string file = Path.Combine(Path.Combine(userVars.appDataRoot, "OpcDde"), "op10_dde.log");
                // An empty file is created when missing, so the shell always has a file to open.
                if (!File.Exists(file))
                {
                    // make sure a blank file exists
                    File.CreateText(file).Close();
                }
                // Process.Start with a file path opens it through the shell with the program
                // associated with .log files.
                Process.Start(file);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"op10_dde.log\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, "op10_dde.log"), ex);
            }
        }

        /// <summary>
        /// Opens import.log from the import folder; it works the same way as the sync log handler.
        /// </summary>
        private void rpinImportLog_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                // The import folder comes from userVars.Storage.GetImportPath().
                string file = Path.Combine(userVars.Storage.GetImportPath(), "import.log");
                // An empty file is created when missing, so the shell always has a file to open.
                if (!File.Exists(file))
                {
                    // make sure a blank file exists
                    File.CreateText(file).Close();
                }
                // The file is started through BeginInvoke, after this handler returns.
                this.BeginInvoke(new MethodInvoker(() => Process.Start(file)));
            }
            catch (Exception ex)
            {
                // The message is written with the full exception text to the error log, and a
                // shorter message is shown to the user.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"import.log\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, "import.log"), ex);
            }
        }

        /// <summary>
        /// Opens the install log that belongs to the facility type, from the application's startup
        /// folder.
        /// </summary>
        private void rpinInstallLog_ItemClick(object sender, RecentItemEventArgs e)
        {
            string file;
            // Water and PreTreatment have their own files. Any other facility type, including
            // WasteWater, uses WAS_InstallLog.log.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.Water: file = "WTR_InstallLog.log"; break;
                case dataFacility.FacilityType.PreTreatment: file = "PRE_InstallLog.log"; break;
                default: file = "WAS_InstallLog.log";  break;
            }
            // The file name is resolved against Application.StartupPath before the try block, so
            // the error message can show the full path.
            file = Path.Combine(Application.StartupPath, file);
            try
            {
                // An empty file is created when missing, so the shell always has a file to open.
                if (!File.Exists(file))
                {
                    File.CreateText(file).Close();
                }
                // The backstage is hidden only after the file exists; if creating the file throws,
                // the backstage stays open behind the error dialog.
                ribbon.HideApplicationButtonContentControl();
                // Opens the file with the program associated with .log files.
                Process.Start(file);
            }
            catch (Exception ex)
            {
                // The full path and exception text go to the error log; the user sees a titled
                // message with the path.
                ErrorHandler.WriteError(string.Format("Cannot open log file '{0}':\n{1}", file, ex.ToString()));
                ErrorHandler.Show("Cannot Open Log File",
                    string.Format("Unable to open the log file '{0}'.", file), ex);
            }
        }

        #endregion

        #region MANUALS

        private void bsviewManuals_SelectedChanged(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Opens the user manual that matches the facility type, from the Manuals folder next to
        /// the executable.
        /// </summary>
        private void rpinAppManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            string file;
            // Water and PreTreatment map to their own PDFs. Every other value falls back to
            // Wastewater.pdf.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.Water: file = "Water.pdf"; break;
                case dataFacility.FacilityType.PreTreatment: file = "Pretreatment.pdf"; break;
                default: file = "Wastewater.pdf"; break;
            }
            try
            {
                // The backstage is hidden before the PDF is started.
                ribbon.HideApplicationButtonContentControl();
                // The folder is taken from the executable's own directory, so the manuals are
                // found wherever the application is installed.
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(
                    Application.ExecutablePath), "Manuals"), file);

                //pass server and database name as an argument to the application
                string prms = string.Format("\"{0},{1}\"",
                    userVars.serverName, userVars.dbName);
                // The argument is one quoted string of server and database joined by a comma. For
                // example, server SRV1 and database Plant give "SRV1,Plant" in quotes.
                System.Diagnostics.Process.Start(path, prms);
            }
            catch (Exception ex)
            {
                // Both the log entry and the shown message name the manual file that failed.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"" + file + "\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, "\"" + file + "\""), ex);
            }
        }

        /// <summary>
        /// Opens DataPort.pdf from the Manuals folder; it works the same way as the application
        /// manual handler.
        /// </summary>
        private void rpinDataPortManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                // The path is the Manuals folder beside the executable plus DataPort.pdf.
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(
                    Application.ExecutablePath), "Manuals"), "DataPort.pdf");

                //pass server and database name as an argument to the application
                string prms = string.Format("\"{0},{1}\"",
                    userVars.serverName, userVars.dbName);
                // Passes the same quoted "server,database" argument as the other manual handlers.
                System.Diagnostics.Process.Start(path, prms);
            }
            catch (Exception ex)
            {
                // Both the log entry and the shown message name DataPort.pdf.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"DataPort.pdf\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, "\"DataPort.pdf\""), ex);

            }
        }

        /// <summary>
        /// Opens Designer.pdf from the Manuals folder, with the same argument and error handling as
        /// the other manuals.
        /// </summary>
        private void rpinReportDesignerManual_ItemClick(object sender, DevExpress.XtraBars.Ribbon.RecentItemEventArgs e)
        {
            try
            {
                // The backstage is hidden before the PDF is started.
                ribbon.HideApplicationButtonContentControl();
                // The path is the Manuals folder beside the executable plus Designer.pdf.
                string path = Path.Combine(Path.Combine(Path.GetDirectoryName(
                    Application.ExecutablePath), "Manuals"), "Designer.pdf");

                //pass server and database name as an argument to the application
                string prms = string.Format("\"{0},{1}\"",
                    userVars.serverName, userVars.dbName);
                // Passes the same quoted "server,database" argument as the other manual handlers.
                System.Diagnostics.Process.Start(path, prms);
            }
            catch (Exception ex)
            {
                // Both the log entry and the shown message name Designer.pdf.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"Designer.pdf\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, "\"Designer.pdf\""), ex);

            }
        }

        #endregion

        /// <summary>
        /// Opens help at the keyword that _help holds for this form. The null parent means the help
        /// window is not owned by this form.
        /// </summary>
        private void bsbtnHelp_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            // The help file comes from _help.HelpNamespace, and the keyword from
            // _help.GetHelpKeyword(this).
            Help.ShowHelp(null, _help.HelpNamespace, _help.GetHelpKeyword(this));
        }

        /// <summary>
        /// Shows the about box modally, owned by this form and using this form's icon.
        /// </summary>
        private void bsbtnAbout_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            using (AboutBox frm = new AboutBox())
            {
                // The using block disposes the about box after the modal dialog returns.
                FormEx.ShowDialog(frm, this, this.Icon);
            }
        }

        /// <summary>
        /// Opens the what's-new document for the facility type through the shell. The fallback web
        /// address is used for any type other than Water or PreTreatment.
        /// </summary>
        private void bsbtnWhatsNew_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            string file;
            // Water and PreTreatment have their own addresses; every other type uses the fallback.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.Water: file = @"https://www.vendor.example/Whats_New/WhatsNew_Water.pdf"; break;
                case dataFacility.FacilityType.PreTreatment: file = @"https://www.vendor.example/Whats_New/WhatsNew_Pretreatment.pdf"; break;
                default: file = @"https://www.vendor.example/Whats_New/WhatsNew_Wastewater.pdf"; break;
            }
            try
            {
                // Clears the selected backstage tab before hiding the backstage.
                backstageView.SelectedTab = null;
                ribbon.HideApplicationButtonContentControl();
                // Process.Start with a web address hands it to the shell, which opens it in the
                // default browser.
                Process.Start(file);
            }
            catch (Exception ex)
            {
                // The log and the shown message both include the address that failed to open.
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(RES.err_Open, "\"" + file + "\""), ex.ToString()));
                ErrorHandler.Show(string.Format(RES.err_Open, file), ex);
            }
        }

        /// <summary>
        /// Hides the backstage, then closes the form; the closing handler then saves all settings.
        /// </summary>
        private void bsbtnExit_ItemClick(object sender, DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            // Close raises FormClosing, which saves the window placement and toolbar settings
            // before the form closes.
            Close();
        }

        /// <summary>
        /// Fills the backstage information labels. Data comes from the About object, the keycode
        /// validation result and userVars.
        /// </summary>
        private void UpdateAppInfo()
        {
            //instance object fills in most of the information that is needed
            About about = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);

            //package type for the current app
            string expiration = "";
            // Stays None when AppSplit returns a type other than the three handled below.
            ZendeLiaLicense.PackageType packageType = ZendeLiaLicense.PackageType.None;
            // Maps the facility type to the license package type used to validate the keycode.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater: packageType = ZendeLiaLicense.PackageType.Wastewater; break;
                case dataFacility.FacilityType.Water: packageType = ZendeLiaLicense.PackageType.Water; break;
                case dataFacility.FacilityType.PreTreatment: packageType = ZendeLiaLicense.PackageType.Pretreatment; break;
            }

            // validate the keycode
            ZendeLiaLicense.KeyCodeMembers kvm = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, packageType);

            // load support expiration and set color based on validation result
            DateTime dateSupport = kvm.ExpirationDate;
            // dateExtra and validationType are pieces of a parenthesized suffix; the closing
            // parenthesis is added only when the suffix is finished below.
            string dateExtra = "";
            // Black is kept for Purchase licenses and for the Valid and Invalid results.
            Color localColor = Color.Black;
            // Purchase adds no suffix. Renewable and Evaluation open a parenthesis that is closed
            // further down.
            switch (kvm.ExpirationType)
            {
                // Normal purchase: no suffix is added.
                case ZendeLiaLicense.ExpirationType.Purchase:
                    // normal license
                    break;
                // Opens the "(Renewable" suffix.
                case ZendeLiaLicense.ExpirationType.Renewable:
                    dateExtra = " (Renewable";
                    break;
                // Opens the "(Evaluation" suffix.
                case ZendeLiaLicense.ExpirationType.Evaluation:
                    dateExtra = " (Evaluation";
                    break;
            }

            // Only Expired and Grace add text and change the color. Invalid and Valid leave the
            // date as it is.
            string validationType = "";
            switch (kvm.ValidationResult)
            {
                // Expired shows the date in red.
                case ZendeLiaLicense.KeyCodeValidation.Expired:
                    validationType = @"Expired)";
                    localColor = Color.Red;
                    break;
                // Grace shows the date in dark orange.
                case ZendeLiaLicense.KeyCodeValidation.Grace:
                    validationType = @"Grace)";
                    localColor = Color.DarkOrange;
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Invalid:
                case ZendeLiaLicense.KeyCodeValidation.Valid:
                    break;
            }

            // format support expiration dates for display
            expiration = dateSupport.ToString(userVars.dateFormat);
            // Worked results: Purchase and Valid show just the date. Purchase and Expired give
            // "date (Expired)". Renewable and Grace give "date (Renewable - Grace)". Evaluation
            // and Valid give "date (Evaluation)".
            if (!string.IsNullOrEmpty(dateExtra))
                expiration += dateExtra;
            if (!string.IsNullOrEmpty(validationType))
            {
                // With no license type text, the validation text opens its own parenthesis;
                // otherwise it follows the type after a dash.
                if (string.IsNullOrEmpty(dateExtra))
                    expiration += " (" + validationType;
                else
                    expiration += " - " + validationType;
            }
            else if (!string.IsNullOrEmpty(dateExtra))
            {
                // Closes the parenthesis opened by Renewable or Evaluation when there is no
                // validation text.
                expiration += ")";
            }

            //
            //  Populate the labels with the information...
            //
            string keyCode = (!string.IsNullOrEmpty(userVars.strKeyCode)) ? userVars.strKeyCode.Substring(0, 6) : "";

            // Shows only the first six characters of the keycode, or an empty string when there is
            // no keycode.
            lblLicenseData.Text = keyCode;
            lblLicenseData.ToolTip = "Keycode (click to change)";

            // support expiration
            lblSupportData.ForeColor = localColor;
            // The color chosen from the validation result is applied before the text.
            lblSupportData.Text = expiration;
            lblSupportData.ToolTip = "Support expiration for license #" + keyCode;

            // licensed features
            lblFeaturesData.Text = about.Other;
            lblFeaturesData.ToolTip = "Licensed features for Operator10";

            // user name
            lblCurrentUserData.Text = about.User;
            lblCurrentUserData.ToolTip = "Name of currently logged-in user";

            // application version
            lblVersionData.Text = about.Version;
            lblVersionData.ToolTip = "Installed version of Operator10";

            // application build number
            lblBuildNumberData.Text = about.BuildNumber;
            lblBuildNumberData.ToolTip = "Application build number used for debugging purposes.";

            // database engine and version
            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                {
                    // Pervasive reports one version, or two separated by a comma. The first is
                    // labeled as server and the second as local.
                    lblDBEngineData.ToolTip = "Pervasive Engine Version";
                    //Pervasive can report 1 or 2 comma-separated versions
                    string pervasiveVersion = about.DbEngineVersion;
                    if (!string.IsNullOrEmpty(pervasiveVersion))
                    {
                        // Splits the version string on commas; the number of entries decides the
                        // caption.
                        List<string> versions = pervasiveVersion.Split(',').ToList();
                        //once the database is connected, you should have 1 or 2 versions
                        if (versions.Count == 1)
                            lblDBEngine.Text = "Pervasive:";
                        else
                            lblDBEngine.Text = "Pervasive (server):";

                        // Names the version by its major and minor numbers. For example, 7.90
                        // gives "2000i (7.90)", 7.60 gives "2000" and 10.x gives "PSQL Summit
                        // v10". Majors above 11 show "(unknown)".
                        if (versions.Count > 0)
                        {
                            // System.Version needs at least a major and a minor part separated by
                            // a dot.
                            Version pVes = new Version(versions[0]);
                            if (pVes.Major < 7)
                                pervasiveVersion = "Btrieve";
                            else if (pVes.Major == 7 && pVes.Minor < 50)
                                pervasiveVersion = "SQL";
                            else if (pVes.Major == 7 && pVes.Minor >= 50 && pVes.Minor < 90)
                                pervasiveVersion = "2000";
                            else if (pVes.Major == 7 && pVes.Minor >= 90)
                                pervasiveVersion = "2000i";
                            else if (pVes.Major == 8)
                                pervasiveVersion = "SQL 8";
                            else if (pVes.Major == 9)
                                pervasiveVersion = "PSQL 9";
                            else if (pVes.Major == 10)
                                pervasiveVersion = "PSQL Summit v10";
                            else if (pVes.Major == 11)
                                pervasiveVersion = "PSQL 11";
                            else pervasiveVersion = "(unknown)";

                            // The display text is the name followed by the full version in
                            // parentheses.
                            lblDBEngineData.Text = string.Format("{0} ({1})", pervasiveVersion, pVes);
                        }
                        // When a second version is present, it overwrites both the caption and the
                        // text set from the first. The label then shows the local engine.
                        if (versions.Count > 1)
                        {
                            lblDBEngine.Text = "Pervasive(local):";
                            // The second (local) version is named with the same major/minor rules
                            // as the first.
                            Version pVes = new Version(versions[1]);
                            if (pVes.Major < 7)
                                pervasiveVersion = "Btrieve";
                            else if (pVes.Major == 7 && pVes.Minor < 50)
                                pervasiveVersion = "SQL";
                            else if (pVes.Major == 7 && pVes.Minor >= 50 && pVes.Minor < 90)
                                pervasiveVersion = "2000";
                            else if (pVes.Major == 7 && pVes.Minor >= 90)
                                pervasiveVersion = "2000i";
                            else if (pVes.Major == 8)
                                pervasiveVersion = "SQL 8";
                            else if (pVes.Major == 9)
                                pervasiveVersion = "PSQL 9";
                            else if (pVes.Major == 10)
                                pervasiveVersion = "PSQL Summit v10";
                            else if (pVes.Major == 11)
                                pervasiveVersion = "PSQL 11";
                            else pervasiveVersion = "(unknown)";

                            // Replaces the text written for the first version.
                            lblDBEngineData.Text = string.Format("{0} ({1})", pervasiveVersion, pVes);
                        }
                    }
                    else
                    {
                        // With no version string, the caption is plain and the data text is empty.
                        lblDBEngine.Text = "Pervasive:";
                        lblDBEngineData.Text = "";
                    }
                    // Ends the Pervasive case.
                    break;
                }
                case DBProviderType.SqlServer:
                {
                    // Sets the caption and tooltip for SQL Server; the text is only set when a
                    // version string exists.
                    lblDBEngine.Text = "Sql Server Version:";
                    lblDBEngineData.ToolTip = "Sql Server Engine Version";
                    // An empty version string leaves lblDBEngineData unchanged.
                    string sqlSvrVers = about.DbEngineVersion;
                    if (!string.IsNullOrEmpty(sqlSvrVers))
                    {
                        // convert engine version number to the Product Version (displayed by setup/uninstall)
                        try
                        {
                            // Parsing is inside try, so a malformed string shows "(unknown)"
                            // instead of throwing.
                            Version sqlVer = new Version(sqlSvrVers);
                            // "(unknown)" is set first, so a major version with no matching case
                            // keeps it. For example, 14.0 gives "(unknown) (14.0)".
                            sqlSvrVers = "(unknown)";
                            // Only majors 8 to 13 are mapped to product names.
                            switch (sqlVer.Major)
                            {
                                case 8: sqlSvrVers = "SQL Server 2000"; break;
                                case 9: sqlSvrVers = "SQL Server 2005"; break;
                                // Major 10 covers two products: a minor above 0 (for example
                                // 10.50) is 2008 R2, and 10.0 is 2008.
                                case 10:
                                    if (sqlVer.Minor > 0) sqlSvrVers = "SQL Server 2008 R2";
                                    else sqlSvrVers = "SQL Server 2008"; break;
                                case 11: sqlSvrVers = "SQL Server 2012"; break;
                                case 12: sqlSvrVers = "SQL Server 2014"; break;
                                case 13: sqlSvrVers = "SQL Server 2016"; break;
                            }
                            // The display text is the product name followed by the parsed engine
                            // version. For example, 11.0.3000.0 gives "SQL Server 2012
                            // (11.0.3000.0)".
                            lblDBEngineData.Text = string.Format("{0} ({1})", sqlSvrVers, sqlVer);
                        }
                        catch (Exception)
                        {
                            // Shown when the version string cannot be parsed.
                            lblDBEngineData.Text = "(unknown)";
                        }
                    }
                    // Ends the SQL Server case. Other provider types leave the engine labels as
                    // they were.
                    break;
                }
            }

            // database access
            bool linkForDB = (dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access);

            // The label shows server and database joined by a slash.
            lblServerDBData.Text = string.Format("{0}/{1}", userVars.serverName, userVars.dbName);
            // DBAdmin access changes only the tooltip text here.
            lblServerDBData.ToolTip = (!linkForDB) ? "Server/Database (no access)" :
                     "Server/Database (click to open Properties)";
        }
        #endregion

        /// <summary>
        /// Opens the dashboard view whose name matches the caption of the clicked link.
        /// </summary>
        private void viewLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (Sql Sql = new Sql())
            {
                // Does nothing when no open connection is available.
                if (Sql != null && Sql.ConnectionOpen)
                {
                    string SQL = @"SELECT ViewID FROM Views WHERE ViewName = @viewName";
                    // The view name is passed as a VarChar parameter rather than placed into the
                    // SQL text.
                    DataTable dt = Sql.ReadDataTable(SQL, new SqlParams("@viewName", e.Link.Caption, SqlDbType.VarChar));
                    // When several views share the name, the first row returned is opened. When
                    // none match, nothing happens.
                    if (dt.Rows.Count > 0)
                    {
                        OpenDashboardView((int)dt.Rows[0]["ViewID"]);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the view picker for the current facility name and opens the chosen view. The Views
        /// menu is rebuilt afterwards whether or not a view was chosen.
        /// </summary>
        private void viewList_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow result = new dataDashboardView(_FacName).GetSelectedItem(this, null);
            if (result != null) OpenDashboardView((int)result["ViewID"]);
            BuildViewsMenu();
        }

        /// <summary>
        /// Only users with Dashboard access can create a view. Others get the err_Security message
        /// with the section and user name.
        /// </summary>
        private void rbtnNewView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (dataUser.GetSecurityType(DBSecuritySection.Dashboard) == DBAdminType.Access)
            {
                // The ID -1 opens a new view that has not been saved; rbtnSave_ItemClick then
                // routes it to Save As.
                OpenDashboardView(-1);
            }
            else
            {
                string msg = string.Format(RES.err_Security, "Dashboard", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg);
            }
        }

        #region PAGE METHODS

        /// <summary>
        /// Adds a container page to the view that is open in the dashboard.
        /// </summary>
        private void rbtnAddViewPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDashboard.Instance.AddPageToView(ViewPageType.Container);
        }

        #endregion 

        #region CONTAINERS

        /// <summary>
        /// Adds a data container to the dashboard's current page.
        /// </summary>
        private void rbtnAddDataContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDashboard.Instance.AddContainerToPage(ContainerType.Data);
        }

        /// <summary>
        /// Adds a gauge container to the current page.
        /// </summary>
        private void rbtnAddGaugeContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDashboard.Instance.AddContainerToPage(ContainerType.Gauge);
        }

        /// <summary>
        /// Adds a chart container to the current page.
        /// </summary>
        private void rbtnAddChartContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDashboard.Instance.AddContainerToPage(ContainerType.Chart);
        }

        /// <summary>
        /// Adds an internal chart container to the current page.
        /// </summary>
        private void rbtnAddInternalChartContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDashboard.Instance.AddContainerToPage(ContainerType.InternalChart);
        }

        /// <summary>
        /// Adds a navigation container to the current page.
        /// </summary>
        private void rbtnAddNavigationContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmDashboard.Instance.AddContainerToPage(ContainerType.Navigator);
        }
        #endregion
        /// <summary>
        /// Edits the current dashboard page's background and hot-spot settings. Changes are copied
        /// back only when the dialog returns OK.
        /// </summary>
        private void rbtnPageOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZendeLiaViewPage Page = frmDashboard.Instance.GetCurrentPage();
            // Does nothing when the dashboard has no current page.
            if (Page != null)
            {
                using (frmDashboardPageOptions frm = new frmDashboardPageOptions(frmDashboard.Instance.GetViewName(), Page))
                {
                    // Cancel leaves the page unchanged.
                    if (FormEx.ShowDialog(frm, this, null) == DialogResult.OK)  
                    {
                        Page.PictureBox.Image = frm.BGImage;
                        Page.BackgroundImagePosition = frm.BGImagePosition;
                        // Color.Empty from the dialog means "keep the current color", so the page
                        // and its panel keep their existing backgrounds.
                        Page.BackgroundColor = frm.BGColor.Equals(Color.Empty) ? Page.BackgroundColor : frm.BGColor;
                        Page.Panel.BackColor = frm.BGColor.Equals(Color.Empty) ? Page.Panel.BackColor : frm.BGColor;
                        // The hot-spot color, line width and visibility are copied as they come
                        // from the dialog.
                        Page.HotSpotColor = frm.HotSpotColor;
                        Page.HotSpotLineWidth = frm.HotSpotLineWidth;
                        Page.HotSpotsVisible = frm.HotSpotsVisible;
                        // The image position is reapplied after the new image and position are
                        // set, then the page is marked dirty so it is saved with the view.
                        Page.AdjustBackgroundImagePosition();
                        Page.SetDirty(true);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing while the dashboard is hidden.
        /// </summary>
        private void rbtnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (frmDashboard.Instance.Visible)
            {
                // A view that has never been saved (ID -1) has no name yet, so Save As asks for
                // one.
                if (frmDashboard.Instance.GetViewID() == -1)
                {
                    rbtnSaveAs_ItemClick(sender, e);
                }
                else
                {
                    // Passing null saves the view under its existing identity.
                    frmDashboard.Instance.SaveView(null);
                }
            }
        }

        private void rbtnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // As the dashboard's close prompt saves a new view: a name not in use is asked, the
            // view is saved under it as a new view and the Views menu is rebuilt to list it.
            if (frmDashboard.Instance.Visible)
            {
                using (frmViewName name = new frmViewName())
                {
                    if (name.ShowDialog(this, null) == DialogResult.OK)
                    {
                        // Saves the view under the name entered in the dialog.
                        frmDashboard.Instance.SaveView(name.ViewName);
                        BuildViewsMenu();
                    }
                }
            }
        }

        #endregion
    }
}
