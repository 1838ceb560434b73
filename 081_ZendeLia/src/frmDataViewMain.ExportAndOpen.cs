/*
 * Handles the main window's ribbon commands and creates or opens data view child windows. The
 * commands export the active data view, store the eDV return email address, open the support and
 * web pages, start a support email, check for updates and run a version utility. Export handlers
 * read the active child's grid date range, optionally show an export options dialog, get a save
 * path from GetSaveNameAndPath and pass everything to that child's ExportDataView. Support
 * handlers build license, product and version text from ZendeLiaLicense and hand a URL or mailto
 * link to Process.Start, logging and showing any failure. OpenDataView and NewDataView choose a
 * new child's window state from the existing children, and both record the view as recent once it
 * is shown.
 */
using ZendeLia.SharedResources.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmDataViewMain : RibbonForm
    {
        #region - Events -

        /// <summary>
        /// CSV is the only export that passes the dialog's text formatting choices through: column
        /// headers, quoting of data and non-data, symbols for LT/GT/ND values, and summaries.
        /// </summary>
        private void rbtnExportCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no open child there is nothing to export, so the click is ignored. The casts
            // below require every MDI child to be a frmDataView.
            if (ActiveMdiChild == null) return;
            // The grid's dates only seed the options dialog. The range actually exported is
            // whatever the user leaves in frm.StartDate and frm.EndDate.
            DateTime dateStart = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.StartDate.ToDateTime();
            DateTime dateEnd = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.EndDate.ToDateTime();
            using (frmDVExportOptions frm = new frmDVExportOptions(DVExportType.CSV, dateStart, dateEnd))
            {
                // Any result other than OK ends the command before a file name is asked for.
                DialogResult result = frm.ShowDialog(this.FindForm(), null);
                if (result == DialogResult.OK)
                {
                    // The save path is requested only after the options are confirmed, so
                    // cancelling the save step never reaches the options dialog again.
                    string exportFilename = GetSaveNameAndPath(DVExportType.CSV);
                    ((frmDataView)ActiveMdiChild).ExportDataView(
                        exportFilename,
                        frm.StartDate,
                        frm.EndDate,
                        frm.TextColumnHeaders,
                        frm.TextDataInQuotes,
                        frm.TextNonDataInQuotes,
                        frm.TextLTGTNDWithSymbol,
                        frm.TextSummaries,
                        DVExportType.CSV);
                }
            }
        }

        /// <summary>
        /// Excel export follows the CSV flow, but only the dialog's dates are used. All five text
        /// formatting flags are passed as false.
        /// </summary>
        private void rbtnExportExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild == null) return;
            DateTime dateStart = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.StartDate.ToDateTime();
            DateTime dateEnd = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.EndDate.ToDateTime();
            using (frmDVExportOptions frm = new frmDVExportOptions(DVExportType.Excel, dateStart, dateEnd))
            {
                DialogResult result = frm.ShowDialog(this.FindForm(), null);
                if (result == DialogResult.OK)
                {
                    string exportFilename = GetSaveNameAndPath(DVExportType.Excel);
                    ((frmDataView)ActiveMdiChild).ExportDataView(
                        exportFilename,
                        frm.StartDate,
                        frm.EndDate,
                        false,
                        false,
                        false,
                        false,
                        false,
                        DVExportType.Excel);
                }
            }
        }

        /// <summary>
        /// XML export shows no options dialog. It exports the grid's current start and end dates
        /// directly after asking for a file name.
        /// </summary>
        private void rbtnExportXML_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild == null) return;
            DateTime dateStart = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.StartDate.ToDateTime();
            DateTime dateEnd = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.EndDate.ToDateTime();

            string exportFilename = GetSaveNameAndPath(DVExportType.XMLText);
            ((frmDataView)ActiveMdiChild).ExportDataView(
                exportFilename,
                dateStart,
                dateEnd,
                false,
                false,
                false,
                false,
                false,
                DVExportType.XMLText);
        }

        private void rbtnExportEDV_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild == null) return;
            DateTime dateStart = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.StartDate.ToDateTime();
            DateTime dateEnd = ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.EndDate.ToDateTime();
            // The eDV options dialog is opened with the eDVXML type, and the export type is
            // settled only after it closes.
            using (frmDVExportOptions frm = new frmDVExportOptions(DVExportType.eDVXML, dateStart, dateEnd))
            {
                DialogResult result = frm.ShowDialog(this.FindForm(), null);
                if (result == DialogResult.OK)
                {
                    // The template checkbox decides the export type. The same value goes to
                    // GetSaveNameAndPath and to ExportDataView, so the save step and the export
                    // agree.
                    DVExportType exportType = (frm.ExportAsTemplate) ? DVExportType.eDVXMLTemplate : DVExportType.eDVXML;
                    string exportFilename = GetSaveNameAndPath(exportType);
                    ((frmDataView)ActiveMdiChild).ExportDataView(
                        exportFilename,
                        frm.StartDate,
                        frm.EndDate,
                        false,
                        false,
                        false,
                        false,
                        false,
                        exportType);
                }
            }
        }

        /// <summary>
        /// Reads the stored eDV return address from the current user's Options registry key, lets
        /// the user edit it, and writes a non-empty entry back to both the registry and userVars.
        /// </summary>
        private void rbtnSetEDVEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmRequestName frm = new frmRequestName(this, 254))
            {
                // OpenSubKey opens the key read-only and returns null when the key does not exist
                // yet. In that case the dialog starts with no original name shown.
                using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\ZendeLiaSoftware\{0}\Options", ZendeLiaLicense.AppSplit("Operator10"))))
                {
                    if (subKey != null)
                    {
                        frm.OriginalName = subKey.GetValue("eDV_Address", null) as string;
                        frm.ShowOriginalName = true;
                        subKey.Close();
                    }
                }
                frm.StatusText = "Return email address for eDV documents";
                frm.Text = "Set Email";
                if (frm.ShowDialog(this, null) == DialogResult.OK)
                {
                    // An empty entry leaves both the stored address and userVars unchanged.
                    if (!string.IsNullOrEmpty(frm.EnteredName))
                    {
                        // CreateSubKey opens the key for writing and creates it first if it is
                        // missing, so the first save works on a machine with no Options key.
                        using (RegistryKey subKey = Registry.CurrentUser.CreateSubKey(string.Format(@"Software\ZendeLiaSoftware\{0}\Options", ZendeLiaLicense.AppSplit("Operator10"))))
                        {
                            if (subKey != null)
                            {
                                subKey.SetValue("eDV_Address", frm.EnteredName, RegistryValueKind.String);
                                // The in-memory address is updated only inside the
                                // successful-write branch, which keeps it matching the registry
                                // value.
                                userVars.eDVEmailAddress = frm.EnteredName;
                                subKey.Close();
                            }
                        }
                    }
                }
            }
        }

        private void ribbon_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
        {
            // The license caption is rebuilt each time the Support page is about to be selected,
            // so it reflects the current key code.
            if (e.Page == this.rpageSupport)
            {
                // Without a key code the invalid-license text is shown; otherwise the caption
                // shows the key code's first six characters.
                if (string.IsNullOrEmpty(userVars.strKeyCode))
                    rbtnLicense.Caption = Resources.frm_About_LicenseInvalid;
                else
                    rbtnLicense.Caption = string.Format(Resources.mnu_Support_License, userVars.strKeyCode.Substring(0, 6));
            }
        }

        private void rbtnGo2Tech_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Failures to launch the browser are caught inside supportMenu_GoToWebPage. This
                // handler catches anything thrown before that point.
                this.supportMenu_GoToWebPage(Resources.app_support_portal_url);
            }
            catch (Exception exception)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_support_portal_url), exception.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_support_portal_url), exception);
            }
        }

        private void rbtnEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Spaces are written as %20 because the whole string is passed to the shell as one
            // mailto link.
            string strTemp = "mailto:<support@vendor.example>?subject=Support%20Message&body=%20%20%20...%20insert%20message%20here ...";
            string strLicense = null;
            string strAppName = null;
            string strAppVer = null;
            if (!string.IsNullOrEmpty(userVars.strKeyCode))
                strLicense = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            ZendeLiaLicense.KeyCodeMembers keyMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Any);
            // A user-count suffix is added unless validation returns Invalid. A count of 0xFF
            // (255) is shown as "(unlimited)", and a count of 5 appends " (5)".
            if (keyMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                if (keyMembers.UserCount == 0xFF)
                    strLicense += " (unlimited)";
                else
                    strLicense += " (" + keyMembers.UserCount.ToString() + ")";
            }
            // The product name comes from the facility type. Any type other than these three
            // leaves it null.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    strAppName = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    strAppName = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    strAppName = Resources.app_TypePRE;
                    break;
            }
            // The version is joined as Version.Major.Minor, so values 10, 2 and 3 give "10.2.3".
            strAppVer = ZendeLiaLicense.ActualVersion.ToString() + '.' + ZendeLiaLicense.ActualReleaseMajor.ToString() + '.' + ZendeLiaLicense.ActualReleaseMinor.ToString();
            // %0D encodes a carriage return, which puts the heading and each item on its own line
            // in the mail body. Each value goes through WebSafe before being appended.
            strTemp += "%0D%0DApplication Information:%0DLicense: " + StringEx.WebSafe(strLicense) + "%0DProduct: " + StringEx.WebSafe(strAppName) + "%0DVersion: " + StringEx.WebSafe(strAppVer);
            try
            {
                // Process.Start on a mailto link opens the system's default mail handler. Any
                // failure is logged and then shown to the user.
                Process.Start(strTemp);
            }
            catch (Exception exception)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_Email), exception.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Email), exception);
            }
        }

        private void rbtnWebsite_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.supportMenu_GoToWebPage(Resources.app_website_url);
            }
            catch (Exception exception)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_website_url), exception.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_website_url), exception);
            }
        }

        /// <summary>
        /// Gathers the same license, product and version text as the support email, appends it to
        /// the given page as query fields, and opens the result with the shell.
        /// </summary>
        private void supportMenu_GoToWebPage(string WebPage)
        {
            string appLicense = null;
            string appType = null;
            string appVer = null;
            if (!string.IsNullOrEmpty(userVars.strKeyCode))
                appLicense = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            ZendeLiaLicense.KeyCodeMembers keyMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Any);
            if (keyMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                // 255 again means unlimited. The interpolation keeps whatever license text came
                // before, even when that text is null.
                if (keyMembers.UserCount == 0xFF)
                    appLicense = $"{appLicense} (unlimited)";
                else
                    appLicense = $"{appLicense} ({keyMembers.UserCount.ToString()})";
            }
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    appType = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    appType = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    appType = Resources.app_TypePRE;
                    break;
            }
            appVer = ZendeLiaLicense.ActualVersion.ToString() + '.' + ZendeLiaLicense.ActualReleaseMajor.ToString() + '.' + ZendeLiaLicense.ActualReleaseMinor.ToString();

            // For example, with page P, license L (5), product T and version 10.2.3, the link
            // becomes P?CField2=L (5)&CField3=T&CField4=10.2.3, with each value passed through
            // WebSafe.
            string link = string.Format("{0}?CField2={1}&CField3={2}&CField4={3}", WebPage, appLicense.WebSafe(), appType.WebSafe(), appVer.WebSafe());
            try
            {
                Process.Start(link);
            }
            catch (Exception exception)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, Resources.app_Browser), exception.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Browser), exception);
            }
        }

        private void rbtnLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZendeLiaLicense.NewKeyCode();
        }

        /// <summary>
        /// Picks the updater application type from the facility type and starts AutoUpdater with
        /// the update list, the key code and fixed options.
        /// </summary>
        private void rbtnUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            string updateFilePath = "https://updates.vendor.example/AutoUpdate.xml";
            // This default is kept when the facility type matches none of the cases.
            AutoUpdater.AppType updaterApp = AutoUpdater.AppType.Operator10;
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    updaterApp = AutoUpdater.AppType.Operator10WAS;
                    break;
                case dataFacility.FacilityType.Water:
                    updaterApp = AutoUpdater.AppType.Operator10WTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    updaterApp = AutoUpdater.AppType.Operator10PRE;
                    break;
            }
            // Only exactly Ctrl+Shift, with no Alt, held at click time switches to
            // OP10UpdateInfo.xml in the startup folder. If that file is absent, the remote list is
            // still used.
            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                string testPath = Path.Combine(Application.StartupPath, "OP10UpdateInfo.xml");
                if (File.Exists(testPath))
                {
                    updateFilePath = testPath;
                }
            }
            if (!string.IsNullOrEmpty(updateFilePath))
            {
                AutoUpdater.DoUpdate(updateFilePath, updaterApp, userVars.strKeyCode, true, true, 1, AutoUpdater.RemindLaterFormat.Days);
            }
        }

        private void rbtnFileVersions_ItemClick(object sender, ItemClickEventArgs e)
        {
            string versionsUtilName = "CheckVersionUtility.exe";
            // The utility is expected next to the running executable. A launch failure shows its
            // name in quotes and logs it unquoted.
            string versionsUtilPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), versionsUtilName);
            try
            {
                Process.Start(versionsUtilPath);
            }
            catch (Exception exception)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(Resources.err_Open, versionsUtilName), exception.Message));
                ErrorHandler.Show(string.Format(Resources.err_Open, string.Format(@"""{0}""", versionsUtilName)), exception);
            }

        }
        #endregion

        #region - Methods -
        /// <summary>
        /// The picker returns the row to open, or null with CreatingNew set when the user asks for
        /// a new view. Cancelling does neither, but security is still reapplied to the controls in
        /// every case.
        /// </summary>
        private void SelectDataViewToOpen()
        {
            dataDataView dataDV = new dataDataView();
            DataRow selectedDV = dataDV.GetSelectedItem(this, null);
            if (selectedDV != null)
            {
                // The row's DataViewID column must hold an int for this unboxing cast to succeed.
                OpenDataView((int)selectedDV["DataViewID"]);
            }
            else if (dataDV.CreatingNew == true)
            {
                NewDataView();
                // After the new-view dialog, the main form is brought forward and activated again.
                BringToFront();
                Activate();
            }
            ApplySecurityToControls();
        }

        private void OpenDataView(int DVID)
        {
            string dvName = "";

            // The view's name is read by its ID. If the connection is not open, dvName stays
            // empty, and the duplicate check and new window use that empty name.
            using (Sql sql = new Sql())
            {
                if ((sql != null) && (sql.ConnectionOpen == true))
                {
                    dvName = sql.ReadString("SELECT DVName FROM DataView WHERE DataViewID = @dvID", 
                        new SqlParams("@dvID", DVID, SqlDbType.Int));
                }
            }

            // See if dataview is already open
            Form foundForm = this.MdiChildren.FirstOrDefault(x => x.Text.Equals(dvName));
            // Open views are matched by window caption equal to the name. Reopening a view that is
            // already open only activates its window.
            if (foundForm != null)
            {
                foundForm.Activate();
                return;
            }

            try
            {
                frmDataView frmDV = new frmDataView(dvName);
                frmDV.Disposed += dataView_Disposed;
                // With no children the new view is maximized. With one child it copies that
                // child's state, except that Minimized becomes Normal. With more children it is
                // maximized when any child is maximized, and Normal otherwise.
                if (this.MdiChildren.Length == 0)
                {
                    frmDV.WindowState = FormWindowState.Maximized;
                }
                else if (this.MdiChildren.Length == 1)
                {
                    frmDV.WindowState = (this.MdiChildren[0].WindowState == FormWindowState.Minimized) ?
                        FormWindowState.Normal : this.MdiChildren[0].WindowState;
                }
                else
                {
                    bool foundMaximized = MdiChildren.Count(i => i.WindowState == FormWindowState.Maximized) > 0;
                    frmDV.WindowState = foundMaximized ? FormWindowState.Maximized : FormWindowState.Normal;
                }
                frmDV.MdiParent = this;
                frmDV.Show();
                // The recent-list entry is added by the grid's DataViewID when the form's Shown
                // event fires.
                frmDV.Shown += (s, e) => 
                {
                    AddRecentEntry(frmDV.zendeLiaDataGrid.DataViewID);
                };
            }
            catch (Exception exception)
            {
                // The full exception text goes to the log, while the dialog shows a short message
                // with the exception attached.
                ErrorHandler.WriteError($"Error opening DataView '{dvName}' - {exception}");
                ErrorHandler.Show($"Error opening DataView '{dvName}'", "Cannot Open DataView", exception);
            }
        }

        /// <summary>
        /// Builds an unsaved view from the quick-view dialog: a fixed column 0, one column per
        /// selected FLP, date defaults for the chosen view type, and the same window state rules as
        /// opening a view.
        /// </summary>
        private void NewDataView()
        {
            using (frmQuickDV frm = new frmQuickDV(_facName))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    frmDataView frmDV = new frmDataView(null);
                    frmDV.zendeLiaDataGrid.DataViewType = frm.DVType;
                    frmDV.MdiParent = this;
                    frmDV.Disposed += dataView_Disposed;

                    DataViewColumns dvCols = new DataViewColumns();
                    // Column 0 is a string column named Column000 with an empty header, and it is
                    // always added before the FLP columns.
                    DVColumn dvCol = new DVColumn(0, "Column000", typeof(string), "", null, 100, DVColumn.JustificationEnum.Left, "",
                        Color.Transparent, true, "", "", "", "", false, "", 0, 0, 0, default(DVColumnSummaryOptions), false, false, false, false, false, false,
                        false, false, false, false, false, false, "", true);
                    dvCols.AddColumn(dvCol);

                    int colNo = 1;
                    // FLP columns are numbered from 1. The D3 format pads the name, so the third
                    // FLP becomes Column003.
                    foreach (FLP flp in frm.SelectedFLPs)
                    {
                        // The header is four lines: facility, location, parameter and units,
                        // separated by CRLF.
                        string colHeader = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", flp.FacName, flp.LocName, flp.ParName, flp.Units);
                        // A formula name is stored only when the FLP has a formula, and the limits
                        // and decimal places come from the FLP.
                        dvCol = new DVColumn(colNo, string.Format("Column{0:D3}", colNo), typeof(object), colHeader, null, 100, DVColumn.JustificationEnum.Left, "",
                            Color.Transparent, true, dataFacility.FacilityDir(flp.FacName), flp.FacName, flp.LocName, flp.ParName,
                            flp.HasFormula, (flp.HasFormula) ? flp.FormulaName : "", flp.Decimal, flp.UpperLimit, flp.LowerLimit,
                            default(DVColumnSummaryOptions), true, true, true, true, false, false, false, false, false, false, false, false, "", true);
                        dvCol.LocType = flp.LocType;
                        dvCol.IsProtectedLP = flp.Protected;
                        // For BioSolid locations the column is never hourly, and the FLP's
                        // HourlyType value is cast into UseAsType instead of HourlyType.
                        if (dvCol.LocType == dataLocation.LocType.BioSolid)    // YESNO locations
                        {
                            dvCol.IsHourly = false;
                            dvCol.UseAsType = (dataLP.UseAsType)flp.HourlyType;
                        }
                        else
                        {
                            dvCol.IsHourly = flp.IsHourly;
                            dvCol.HourlyType = flp.HourlyType;
                        }
                        dvCols.AddColumn(dvCol);
                        colNo += 1;
                    }

                    frmDV.DVColumns = dvCols;

                    // Each view type sets its own display range index, date range and date format.
                    // Any other type keeps the grid's existing values.
                    switch (frm.DVType)
                    {
                        case DataViewType.Hourly:
                            // An hourly view shows 24 periods, and its start and end are both
                            // today.
                            frmDV.zendeLiaDataGrid.Periods = 24;
                            frmDV.zendeLiaDataGrid.DVDisplayRangeIndex = 0;           // Today
                            frmDV.zendeLiaDataGrid.StartDate = DateTime.Today.ToYYYYMMDDHHMM();
                            frmDV.zendeLiaDataGrid.EndDate = DateTime.Today.ToYYYYMMDDHHMM();
                            frmDV.zendeLiaDataGrid.DateFormat = "HH:mm";      // default to hour/minute for hourly DV
                            break;
                        case DataViewType.Daily:
                            frmDV.zendeLiaDataGrid.DVDisplayRangeIndex = 2;           // This month
                            frmDV.zendeLiaDataGrid.StartDate = DateTime.Today.FirstOfMonth().ToYYYYMMDDHHMM();
                            frmDV.zendeLiaDataGrid.EndDate = DateTime.Today.LastOfMonth().ToYYYYMMDDHHMM();
                            frmDV.zendeLiaDataGrid.DateFormat = "d";          // default to M/d/yyyy for daily DV
                            break;
                        case DataViewType.Summary:
                            frmDV.zendeLiaDataGrid.DVDisplayRangeIndex = 3;           // This year
                            frmDV.zendeLiaDataGrid.StartDate = DateTime.Today.FirstOfYear().ToYYYYMMDDHHMM();
                            frmDV.zendeLiaDataGrid.EndDate = DateTime.Today.LastOfYear().ToYYYYMMDDHHMM();
                            frmDV.zendeLiaDataGrid.DateFormat = "Y";          // default to yyyy MMMM for monthly DV
                            break;
                        default:
                            break;
                    }

                    // Size the form according to child window state.
                    if (this.MdiChildren.Length == 0)
                    {
                        frmDV.WindowState = FormWindowState.Maximized;
                    }
                    else if (this.MdiChildren.Length == 1)
                    {
                        // Here a lone child's state is copied as is, including Minimized.
                        frmDV.WindowState = this.MdiChildren[0].WindowState;
                    }
                    else
                    {
                        bool foundMaximized = MdiChildren.Count(i => i.WindowState == FormWindowState.Maximized) > 0;
                        frmDV.WindowState = foundMaximized ? FormWindowState.Maximized : FormWindowState.Normal;
                    }

                    // overwrite size/state if maximized views setting not checked
                    if (!_dvMaxViews)
                    {
                        // When _dvMaxViews is off, the view takes 75% of the client area, with the
                        // ribbon height subtracted from the height. For example, a 1200x900 client
                        // area with a 150-pixel ribbon gives 900x562, because Convert.ToInt32
                        // rounds 562.5 to the even value 562.
                        frmDV.Width = Convert.ToInt32(this.ClientRectangle.Width * 0.75);
                        frmDV.Height = Convert.ToInt32((this.ClientRectangle.Height - ribbon.Height) * 0.75);
                        frmDV.StartPosition = FormStartPosition.CenterScreen;
                    }

                    // The new form is added to _childForms before it is shown.
                    _childForms.Add(frmDV);
                    frmDV.Show();
                    frmDV.Shown += (s, e) =>
                    {
                        AddRecentEntry(frmDV.zendeLiaDataGrid.DataViewID);
                    };
                    ApplySecurityToControls();
                    // The hourly-interval menu caption follows the active child after the new view
                    // is shown. When the active child is not hourly, the menu is disabled.
                    if (this.ActiveMdiChild != null && ((frmDataView)this.ActiveMdiChild).IsHourly())
                        rmenuHourlyInterval.Caption = ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.GetHourlyInterval().GetDescription();
                    else
                        rmenuHourlyInterval.Enabled = false;
                }
            }
        }

        /// <summary>
        /// _suppressRefresh is true only while the ribbon start date editor's value is assigned, so
        /// anything that reacts to the value during that assignment sees the flag set.
        /// </summary>
        public void SetStartDate(DateTime StartDate)
        {
            _suppressRefresh = true;
            rdateStart.EditValue = StartDate;
            _suppressRefresh = false;
        }

        /// <summary>
        /// Same pattern as SetStartDate, applied to the end date editor.
        /// </summary>
        public void SetEndDate(DateTime EndDate)
        {
            _suppressRefresh = true;
            rdateEnd.EditValue = EndDate;
            _suppressRefresh = false;
        }

        public void SetIntermittent(bool isIntermittent)
        {
            rchkIntermittent.Checked = isIntermittent;
        }

        /// <summary>
        /// The menu is enabled and its caption refreshed only when the active child is hourly.
        /// Otherwise, including when no child is open, the menu is disabled.
        /// </summary>
        public void SetHourlyInterval()
        {
            if (this.ActiveMdiChild != null && ((frmDataView)this.ActiveMdiChild).IsHourly())
            {
                rmenuHourlyInterval.Enabled = true;
                rmenuHourlyInterval.Caption = ((frmDataView)this.ActiveMdiChild).zendeLiaDataGrid.GetHourlyInterval().GetDescription();
            }
            else
                rmenuHourlyInterval.Enabled = false;
        }
        #endregion
    }
}
