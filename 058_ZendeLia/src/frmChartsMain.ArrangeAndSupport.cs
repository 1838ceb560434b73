/*
 * Hosts the MDI chart windows: it arranges them, runs the support and update menu actions, creates
 * or opens charts, switches databases, enables ribbon items and saves everything on close-all.
 * NewChart and OpenChart create a frmChart and make it a child of this form. They hook
 * mdiChild_FormClosing, add the chart to _mdiChildren and then call ApplySecurityToControls. That
 * method reads _mdiChildren and ActiveMdiChild to decide which ribbon items are enabled. Close All
 * first calls DoSaveAllForClose, which clears each chart's Dirty flag so no chart prompts again
 * while it closes. Settings shared across methods live in userVars, and _facName feeds the
 * quick-chart dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class frmChartsMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        //////////////////////////////////////////////////
        // My Helper Methods of Encapsulated Functionality
        //////////////////////////////////////////////////

        String RequestFileName(String Description, String Extension)
        {
            // Removes leading and trailing dots, so ".pdf" and "pdf" both become "pdf" for the
            // default file name and filter; DefaultExt still gets the raw argument.
            String fileExtension = Extension.Trim(new char[] {'.'});
            // Stays empty when the user cancels, so callers must treat "" as no file chosen.
            String returnValue = "";

            using (new CenterWinDialog(this))
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = false;
                    dlg.CheckPathExists = true;
                    dlg.CreatePrompt = false;
                    dlg.DefaultExt = Extension;
                    // Requires the active MDI child to be a frmChart; with no active child or
                    // another form type this line throws.
                    dlg.FileName = ((frmChart)ActiveMdiChild).Chart.ChartName + "." + fileExtension;
                    // Example: Description "PDF File" and Extension ".pdf" give the filter "PDF
                    // File (*.pdf)|*.pdf".
                    dlg.Filter = String.Format("{0} (*.{1})|*.{1}", Description, fileExtension);
                    dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    dlg.OverwritePrompt = true;
                    dlg.ShowHelp = false;
                    dlg.SupportMultiDottedExtensions = false;
                    dlg.Title = "Save chart to " + Description;
                    // Passing this as owner makes the dialog modal to the main form.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        returnValue = dlg.FileName;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Runs every time the Arrange menu opens, so enablement follows the children's current
        /// window states; normal and maximized windows count as windows, minimized ones as icons.
        /// </summary>
        private void rmenuArrange_Popup(object sender, EventArgs e)
        {
            int iconCount = 0;
            int windowCount = 0;

            foreach (Form child in MdiChildren)
            {
                if (child.WindowState == FormWindowState.Normal || child.WindowState == FormWindowState.Maximized)
                {
                    ++windowCount;
                }
                if (child.WindowState == FormWindowState.Minimized)
                {
                    ++iconCount;
                }
            }

            // Layout commands are enabled only when more than one child is open; e.g. two children
            // with one minimized gives windowCount 1 and iconCount 1, so every item is enabled.
            rbtnCascade.Enabled = (MdiChildren.Length > 1);
            rbtnTileHorz.Enabled = (MdiChildren.Length > 1);
            rbtnTileVert.Enabled = (MdiChildren.Length > 1);
            rbtnArrangeIcons.Enabled = (MdiChildren.Length > 1);
            // Minimize All needs at least one visible window and Restore All needs at least one
            // minimized child.
            rbtnMinimizeAll.Enabled = (windowCount > 0);
            rbtnRestoreAll.Enabled = (iconCount > 0);
        }

        private void rbtnCascade_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void rbtnTileHorz_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void rbtnTileVert_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void rbtnArrangeIcons_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void rbtnMinimizeAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                child.WindowState = FormWindowState.Minimized;
            }
        }

        private void rbtnRestoreAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (Form child in MdiChildren)
            {
                // Maximized children are also set back to Normal, not only minimized ones.
                child.WindowState = FormWindowState.Normal;
            }
        }

        private void rbtnCloseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A false result means the user cancelled, so no child is closed. MdiChildren returns
            // an array snapshot, so closing children inside the loop does not disturb the
            // iteration, and each Close raises mdiChild_FormClosing.
            if (DoSaveAllForClose())
            {
                foreach (Form child in MdiChildren)
                {
                    child.Close();
                }
            }
        }

        #region support menu

        private void rbtnGo2Tech_ItemClick(object sender, ItemClickEventArgs e)
        {   // go to support site
            try
            {
                // supportMenu_GoToWebPage reports its own Process.Start failures with the browser
                // text; this handler reports anything else with the portal address.
                supportMenu_GoToWebPage(Resources.app_support_portal_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_support_portal_url), ex.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_support_portal_url), ex);
            }
        }

        private void rbtnEmail_ItemClick(object sender, ItemClickEventArgs e)
        {   // send support email
            // Base mailto URI; the application details are appended to the body part below.
            string toPage = "mailto:<support@vendor.example>?subject=Support%20Message&body=%20%20%20...%20insert%20message%20here ...";   // put mailto here
            string keycode = "";
            string appName = "";
            string appVersion = "";
            // Only the first six characters of the key code go to AppSplit, so a non-empty key
            // code is expected to have at least six characters.
            if (!String.IsNullOrEmpty(userVars.strKeyCode))
            {
                keycode = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            }
            // Validation runs even for an empty key code, and its result decides whether a
            // user-count suffix is appended.
            ZendeLiaLicense.KeyCodeMembers keyCodeMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Any, 0);
            if (keyCodeMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                // A user count of 255 is shown as "(unlimited)"; any other count is shown as a
                // number, e.g. 5 appends " (5)".
                if (keyCodeMembers.UserCount == 255)
                {
                    keycode = keycode + " (unlimited)";
                }
                else
                {
                    keycode = keycode + " (" + keyCodeMembers.UserCount.ToString() + ")";
                }
            }
            // Facility types other than the three listed leave appName empty.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    appName = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    appName = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    appName = Resources.app_TypePRE;
                    break;
                default:
                    break;
            }
            // Builds a dotted version string, e.g. version 10, major 2 and minor 1 give "10.2.1".
            appVersion = ZendeLiaLicense.ActualVersion.ToString() + "." + ZendeLiaLicense.ActualReleaseMajor.ToString() + "." + ZendeLiaLicense.ActualReleaseMinor.ToString();
            // %0D is a percent-encoded carriage return, which gives line breaks in the message
            // body; each value passes through WebSafe before it is appended to the URI.
            toPage = toPage + "%0D%0DApplication Information:" +
                    "%0DLicense: " + keycode.WebSafe() +
                    "%0DProduct: " + appName.WebSafe() +
                    "%0DVersion: " + appVersion.WebSafe();

            try
            {
                // Process.Start on a mailto URI hands it to the shell's default mail handler.
                Process.Start(toPage);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_Email), ex.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Email), ex);
            }
        }

        private void rbtnWebsite_ItemClick(object sender, ItemClickEventArgs e)
        {   // go to home page
            try
            {
                supportMenu_GoToWebPage(Resources.app_website_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_website_url), ex.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_website_url), ex);
            }
        }
        /// <summary>
        /// Shared by the portal and website handlers; opens the address with the shell's default
        /// handler and logs failures with ErrorHandler.WriteError before showing them.
        /// </summary>
        private void supportMenu_GoToWebPage(string WebPage)
        {
            try
            {
                Process.Start(WebPage);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_Browser), ex.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Browser), ex);
            }
        }

        #endregion

        private void rbtnLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZendeLiaLicense.NewKeyCode();
        }

        private void rbtnUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Default online update manifest; the Ctrl+Shift check below can replace it with a
            // local file.
            string updateFilePath = "https://updates.vendor.example/AutoUpdate.xml";
            // EXE_Unknown is kept when the facility type matches none of the cases.
            AutoUpdater.AppType appType = AutoUpdater.AppType.EXE_Unknown;
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    appType = AutoUpdater.AppType.EXE_WAS;
                    break;
                case dataFacility.FacilityType.Water:
                    appType = AutoUpdater.AppType.EXE_WTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    appType = AutoUpdater.AppType.EXE_PRE;
                    break;
                default:
                    break;
            }
            // The modifier mask must equal exactly Ctrl+Shift, so adding Alt skips the override.
            // If OP10UpdateInfo.xml is missing from the startup folder, the online manifest is
            // still used.
            if (ModifierKeys == (Keys.Control | Keys.Shift))
            {
                string updatePath = Path.Combine(Application.StartupPath, "OP10UpdateInfo.xml");
                if (File.Exists(updatePath))
                {
                    updateFilePath = updatePath;
                }
            }
            if (!string.IsNullOrEmpty(updateFilePath))
            {
                AutoUpdater.DoUpdate(updateFilePath, appType, userVars.strKeyCode, true, true, 1, AutoUpdater.RemindLaterFormat.Days);
            }
        }

        private void rbtnFileVersions_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The utility is looked up in the executable's own folder; a missing file surfaces
                // as an exception caught below.
                Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "CheckVersionUtility.exe"));
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, "CheckVersionUtility.exe"), ex.Message));
                // The displayed message quotes the file name, while the log entry above uses it
                // bare.
                ErrorHandler.Show(string.Format(Resources.err_Open, @"""CheckVersionUtility.exe"""), ex);
            }
        }

        /// <summary>
        /// Shows the quick-chart dialog for _facName. On OK it builds a frmChart with the chosen
        /// data type, default range and one series per selected FLP, then registers it as an MDI
        /// child.
        /// </summary>
        public void NewChart()
        {
            using (frmQuickChart dlgQuickChart = new frmQuickChart(_facName))
            {
                if (dlgQuickChart.ShowDialog(this, null) == DialogResult.OK)
                {
                    frmChart child = new frmChart();
                    child.Chart.ChartDataType = dlgQuickChart.ChartDataType;
                    // Hourly charts cover today from 0,0,0 to 23,59,59, while Daily and XYScatter
                    // share the current-month range. Any other data type keeps the frmChart
                    // defaults.
                    switch (dlgQuickChart.ChartDataType)   // defaults based on type of quick chart
                    {
                        case ChartDataType.Hourly:   // today
                            child.Chart.HourlyInterval = ChartHourlyInterval.Hourly;
                            child.Chart.DisplayRangeIndex = (int)ChartHourlyRange.OneDay;
                            child.Chart.StartDate = DateTime.Today.FromDateTime(0,0,0);
                            child.Chart.EndDate = DateTime.Today.FromDateTime(23,59,59);
                            break;
                        case ChartDataType.Daily:   // this month
                        case ChartDataType.XYScatter:
                            child.Chart.DisplayRangeIndex = (int)ChartDailyRange.OneMonth;
                            child.Chart.StartDate = DateTime.Today.FirstOfMonth();
                            child.Chart.EndDate = DateTime.Today.LastOfMonth();
                            break;
                        case ChartDataType.Monthly:   // this year
                            child.Chart.DisplayRangeIndex = (int)ChartMonthlyRange.TwelveMonth;
                            child.Chart.StartDate = DateTime.Today.FirstOfYear();
                            child.Chart.EndDate = DateTime.Today.LastOfYear();
                            break;
                        case ChartDataType.Yearly:   // last 12 months
                            child.Chart.DisplayRangeIndex = (int)ChartYearlyRange.OneYear;
                            child.Chart.StartDate = DateTime.Today.FirstOfYear();
                            child.Chart.EndDate = DateTime.Today.LastOfYear();
                            break;
                    }
                    // Now get the selected FLP references to add to the series
                    foreach (FLP facReference in dlgQuickChart.SelectedFLPs)
                    {
                        child.Chart.AddSeries(facReference);
                    }
                    // MdiParent is set before Show so the chart opens inside this form. The
                    // FormClosing hook keeps _mdiChildren in sync, and the chart is added to the
                    // list before ApplySecurityToControls so the ribbon counts it.
                    child.MdiParent = this;
                    child.FormClosing += mdiChild_FormClosing; ;
                    _mdiChildren.Add(child);
                    child.Show();
                    ApplySecurityToControls(false);
                }
            }
        }

        private void OpenChart(int ChartID)
        {
            // The constructor that takes a chart ID loads a stored chart; registration then
            // follows the same steps as NewChart.
            frmChart child = new frmChart(ChartID);
            child.MdiParent = this;
            child.FormClosing += mdiChild_FormClosing; ;
            child.Show();
            _mdiChildren.Add(child);
            ApplySecurityToControls(false);
        }

        /// <summary>
        /// Drops the closing child from _mdiChildren and refreshes ribbon enablement so the
        /// Arrange, Switch and Close All items follow the remaining count.
        /// </summary>
        private void mdiChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mdiChildren.Contains((Form)sender))
            {
                _mdiChildren.Remove((Form)sender);
            }
            ApplySecurityToControls(false);
        }

        private void ShowOpenDatabaseForm()
        {
            About dlgAbout;
            // The current provider, server and database are captured because frmDatabase can
            // change userVars.providerType, and both outcomes below may need to restore them.
            DBProviderType currentProvider = userVars.providerType;
            string currentDBServer = userVars.serverName;
            string currentDBName = userVars.dbName;

            using (frmDatabase dlg = new frmDatabase())
            {   // allows to set OLEDB vs SQL server access
                if (dlg.ShowDialog(this, null) == DialogResult.OK)
                {
                    // Reconnects only when the provider changed, or when a non-blank new server or
                    // database name differs ignoring case; e.g. "SQL01" against "sql01" counts as
                    // unchanged, and blank names never trigger it.
                    if (userVars.providerType != currentProvider || 
                       ((!String.IsNullOrWhiteSpace(dlg.NewServer) && !dlg.NewServer.Equals(currentDBServer, StringComparison.OrdinalIgnoreCase)) ||
                        (!String.IsNullOrWhiteSpace(dlg.NewDatabase) && !dlg.NewDatabase.Equals(currentDBName, StringComparison.OrdinalIgnoreCase))))
                    {
                        // Every chart is closed so none stays open against the previous
                        // connection.
                        foreach (Form childForm in this.MdiChildren)
                        {   // close all open forms
                            childForm.Close();
                        }
                        userVars.serverName = dlg.NewServer;
                        userVars.dbName = dlg.NewDatabase;
                        // The new names are written to the registry before AppStartup is called.
                        userVars.WriteRegistry();
                        // When AppStartup returns false, the three captured values are restored in
                        // memory.
                        if (!ZendeLiaLicense.AppStartup(this, true, true, false))
                        {   // drop back to original DB if this returns false
                            userVars.providerType = currentProvider;
                            userVars.serverName = currentDBServer;
                            userVars.dbName = currentDBName;
                        }
                        dlgAbout = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);
                        string numSeats = dlgAbout.Seats;
                        numSeats = string.Format(PrivateResources.GetResourceString("|.frm_About_Seats_Text"), numSeats);
                        // Cleared after a database switch, so the next NewChart passes null to
                        // frmQuickChart.
                        _facName = null;
                    }
                }
                else
                {   // reset database provider to original
                    // Cancelling restores the captured values, undoing any provider change the
                    // dialog made.
                    userVars.providerType = currentProvider;
                    userVars.serverName = currentDBServer;
                    userVars.dbName = currentDBName;
                }
            }
        }

        public void SetDates(DateTime StartDate, DateTime EndDate)
        {
            // Only the ribbon editors' values are set here; no chart is touched.
            rdateStartDate.EditValue = StartDate;
            rdateEndDate.EditValue = EndDate;
        }

        public void ApplySecurityToControls(bool hasDataPermission)
        {   // applies the security settings to the controls on the current form
            // An active child counts only while _mdiChildren is non-empty, and any active MDI
            // child is assumed to be a frmChart.
            frmChart activeChild = (ActiveMdiChild != null && _mdiChildren.Count > 0) ? (frmChart)ActiveMdiChild : null;
            string facDir = (activeChild != null) ? activeChild.Chart.FacDir : "";
            // Without a facility directory (no active chart, or a chart with an empty FacDir) the
            // level is set to SecurityType.Delete instead of being looked up. Otherwise it is read
            // for the Charts section of that directory.
            int moduleSecurity = String.IsNullOrEmpty(facDir) ? (int)SecurityType.Delete : (int)dataUserSecurity.GetSecurityType(facDir, SecuritySection.Charts);
            rbtnOpen.Enabled = true;
            // Compares enum values as integers, so a higher SecurityType value grants at least
            // AddEdit rights.
            bool hasEditPrivs = (moduleSecurity >= (int)SecurityType.AddEdit);
            // Properties, Save and Save As need both an active chart and edit rights; with no
            // chart they stay disabled whatever the level is.
            bool hasActiveFormAndEditPrivs = (activeChild != null && hasEditPrivs);
            rbtnNew.Enabled = true;
            rbtnProperties.Enabled = hasActiveFormAndEditPrivs;
            rbtnSave.Enabled = hasActiveFormAndEditPrivs;
            rbtnSaveAs.Enabled = hasActiveFormAndEditPrivs;
            rdateStartDate.Enabled = (activeChild != null);
            rdateEndDate.Enabled = (activeChild != null);
            // Both buttons of the date button editor are disabled when the active chart uses a
            // custom range.
            repositoryItemButtonEdit.Buttons[0].Enabled = (activeChild != null) && (!activeChild.Chart.IsCustomRange());
            repositoryItemButtonEdit.Buttons[1].Enabled = (activeChild != null) && (!activeChild.Chart.IsCustomRange());
            rmenuDisplayRange.Enabled = (activeChild != null);
            // The hourly interval menu applies only to hourly charts.
            rmenuHourlyInterval.Enabled = (activeChild != null) && (activeChild.Chart.ChartDataType == ChartDataType.Hourly);
            rbtnRefresh.Enabled = (activeChild != null);
            rmenuChartType.Enabled = (activeChild != null);
            rmenuExport.Enabled = (activeChild != null);
            rbtnChangePalette.Enabled = (activeChild != null);
            rbtnChangeAppearance.Enabled = (activeChild != null);
            rbtnShowCrosshair.Enabled = (activeChild != null);
            rbtnResetZoom.Enabled = (activeChild != null);
            rmenuPrint.Enabled = (activeChild != null);
            rmenuCopyTo.Enabled = (activeChild != null);
            // These items depend on the tracked child count rather than on the active child.
            rmenuArrange.Enabled = (_mdiChildren.Count > 0);
            rmenuSwitch.Enabled = (_mdiChildren.Count > 0);
            rbtnCloseAll.Enabled = (_mdiChildren.Count > 0);
        }

        /// <summary>
        /// Clears and rebuilds the display-range dropdown from the enum that matches the chart
        /// type. Each button's caption is the enum value's description, and its Tag holds the enum
        /// as an int for rmenuDisplayRange_ItemClicked. Without the Clear, repeated calls would
        /// pile up items.
        /// </summary>
        public void CreateDisplayRangeMenu(ChartDataType chartType)
        {
            rmenuDisplayRange.ItemLinks.Clear();
            switch (chartType)
            {
                case ChartDataType.Hourly:
                    // Enum.GetValues returns the values in ascending numeric order, which fixes
                    // each button's position in the list.
                    foreach (ChartHourlyRange dateRange in (ChartHourlyRange[])Enum.GetValues(typeof(ChartHourlyRange)))
                    {
                        BarButtonItem btnRange = new BarButtonItem(ribbon.Manager, EnumEx.GetDescription(dateRange));
                        btnRange.ItemClick += rmenuDisplayRange_ItemClicked;
                        btnRange.Tag = (int)dateRange;
                        rmenuDisplayRange.ItemLinks.Add(btnRange);
                    }
                    break;
                case ChartDataType.Daily:
                case ChartDataType.XYScatter:
                    foreach (ChartDailyRange dateRange in (ChartDailyRange[])Enum.GetValues(typeof(ChartDailyRange)))
                    {
                        BarButtonItem btnRange = new BarButtonItem(ribbon.Manager, EnumEx.GetDescription(dateRange));
                        btnRange.ItemClick += rmenuDisplayRange_ItemClicked;
                        btnRange.Tag = (int)dateRange;
                        rmenuDisplayRange.ItemLinks.Add(btnRange);
                    }
                    break;
                case ChartDataType.Monthly:
                    foreach (ChartMonthlyRange dateRange in (ChartMonthlyRange[])Enum.GetValues(typeof(ChartMonthlyRange)))
                    {
                        BarButtonItem btnRange = new BarButtonItem(ribbon.Manager, EnumEx.GetDescription(dateRange));
                        btnRange.ItemClick += rmenuDisplayRange_ItemClicked;
                        btnRange.Tag = (int)dateRange;
                        rmenuDisplayRange.ItemLinks.Add(btnRange);
                    }
                    break;
                case ChartDataType.Yearly:
                    foreach (ChartYearlyRange dateRange in (ChartYearlyRange[])Enum.GetValues(typeof(ChartYearlyRange)))
                    {
                        BarButtonItem btnRange = new BarButtonItem(ribbon.Manager, EnumEx.GetDescription(dateRange));
                        btnRange.ItemClick += rmenuDisplayRange_ItemClicked;
                        btnRange.Tag = (int)dateRange;
                        rmenuDisplayRange.ItemLinks.Add(btnRange);
                    }
                    break;
                default:
                    break;
            }
            if (ActiveMdiChild is frmChart)
            {
                // DisplayRangeIndex is used as a position in the rebuilt list, so it must be
                // smaller than the number of items added above.
                rmenuDisplayRange.Caption = ((BarButtonItem)rmenuDisplayRange.ItemLinks[((frmChart)ActiveMdiChild).Chart.DisplayRangeIndex].Item).Caption;
            }
        }

        /// <summary>
        /// Returns true when closing may go ahead and false when the user cancels. Charts with ID
        /// -1 cannot be saved here and are only warned about; stored charts go into a SaveItemList
        /// along with their Dirty flag.
        /// </summary>
        private bool DoSaveAllForClose()
        {   // a Yes or No indicates save, no cancels close
            SaveItemList saveItems = new SaveItemList();
            List<frmChart> unsavedCharts = new List<frmChart>();
            // build list of charts
            foreach (frmChart openChart in this.MdiChildren.OfType<frmChart>())
            {
                // A ChartID of -1 marks a chart that has never been stored.
                if (openChart.Chart.ChartID == -1)
                {
                    unsavedCharts.Add(openChart);
                }
                else
                {
                    saveItems.AddItem(openChart.Chart.ChartID, openChart.Chart.ChartName, "", openChart.Chart.Dirty, true);
                }
            }
            // if 0 on unsaved list the question what to do with unsaved charts ealier than this
            if (saveItems.UnsavedCount == 0 && unsavedCharts.Count > 0)
            {   // ask if want to close anyway
                string warningText = String.Format("There are {0} new charts open that have not been saved.\nThese must be saved individually.", unsavedCharts.Count);
                DialogResult closeAnswer = ZendeLiaMessageBox.Show(this,
                                                                 "Do you wish to discard them and close?",
                                                                 warningText,
                                                                 MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Warning,
                                                                 true);
                if (closeAnswer == DialogResult.Yes)
                {   // clear dirty so won't ask later
                    foreach (frmChart openChart in this.MdiChildren.OfType<frmChart>())
                    {
                        openChart.Chart.Dirty=false;
                    }
                }
                // Yes lets the close proceed after discarding the new charts; No cancels it.
                return (closeAnswer == DialogResult.Yes);
            }
            else if (saveItems.UnsavedCount > 0)
            {
                using (frmCloseAll dlgCloseAll = new frmCloseAll(saveItems))
                {
                    dlgCloseAll.InfoText = "Select the charts you wish to save";
                    if (unsavedCharts.Count > 0)
                    {
                        // The warning appears only when new charts are open alongside the stored
                        // ones.
                        dlgCloseAll.ShowWarning = true;
                        dlgCloseAll.WarningText = string.Format("There are {0} charts open that will not be saved automatically and must be saved individually.", unsavedCharts.Count);
                    }
                    switch (dlgCloseAll.ShowDialog(this, this.Icon))
                    {
                        case DialogResult.Yes:   // save the saveable ones and close the rest
                            foreach (frmChart chart in this.MdiChildren.OfType<frmChart>())
                            {   // only save the ones checked
                                // The Any check guards the ID indexer, so charts missing from the
                                // list, such as new ones with ID -1, are never looked up and never
                                // saved.
                                if (dlgCloseAll.ItemList.Any(x => x.ID.Equals(chart.Chart.ChartID)) &&
                                    dlgCloseAll.ItemList[chart.Chart.ChartID].DoSave)
                                {
                                    chart.Chart.SaveChart();
                                }
                                chart.Chart.Dirty = false;   // so stop asking to save
                            }
                            break;
                        case DialogResult.No:   // discard changes and close
                            foreach (frmChart chart in this.MdiChildren.OfType<frmChart>())
                            {   // don't save
                                chart.Chart.Dirty = false;   // so stop asking to save
                            }
                            break;
                        case DialogResult.Cancel:
                            // Only Cancel stops the close; Yes and No fall through to return true.
                            return false;   // don't do anything
                    }
                }
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed before the base form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
