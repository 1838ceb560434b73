/*
 * Builds the Support menu item and its dropdown in one of two modes, chosen by whether error text
 * was passed in. Normal mode offers license, release, version check, the Go2tech page, web site,
 * email and error log; error mode drops the license, release and email entries and turns the web
 * entry into an error report carrying the error details. When seat validation reports expired
 * support, every entry is disabled. The dropdown's Opening handler refreshes the license and
 * release labels, the error-log state and a debug submenu each time it opens. The web and email
 * handlers build a query or mailto string from the key code, facility type and version, then pass
 * it to Process.Start.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using System.Linq;
using System.ComponentModel;
using System.Drawing;

namespace ZendeLia
{
    public class SupportMenu : ToolStripMenuItem
    {
        /// <summary>
        /// A non-empty value switches the menu into error mode through FromError; _LastError
        /// supplies optional extra detail for the report.
        /// </summary>
        private readonly string _LastErrorText;
        private readonly object _LastError;

        public bool FromError => !string.IsNullOrEmpty(_LastErrorText);

        public SupportMenu(string LastErrorText, object LastError)
        {
            Name = "mnuSupport";
            _LastErrorText = LastErrorText;
            _LastError = LastError;
            var menu = new ContextMenuStrip();
            // License
            if (!FromError)
            {
                // License, release and version items exist only in normal mode, so code elsewhere
                // checks ContainsKey before touching them.
                var license = menu.Items.Add(Resources.grd_Default_License);
                license.Name = "smLicense";
                license.Click += smEventLicense;
                // Release
                var release = menu.Items.Add(Resources.mnu_Support_Release);
                release.Name = "smRelease";
                release.Click += smEventRelease;
                // Versions
                var versions = menu.Items.Add(Resources.mnu_Support_CheckVer);
                versions.Name = "smVersions";
                versions.Click += smEventVersions;
            }
            // 2Tech
            var go2Tech = menu.Items.Add(Resources.mnu_Support_Go2tech);
            // Go2tech, smWeb and smErrorLog are added in both modes, which is why the enabling
            // code below indexes them without ContainsKey.
            go2Tech.Name = "smGo2tech";
            go2Tech.Click += smEventGo2tech;
            // Web
            if (FromError)
            {
                // Error mode reuses the smWeb name and smEventWeb handler under the send-error
                // label, so the report goes to the same page with error fields added.
                var webSite = menu.Items.Add(Resources.mnu_Support_SendError);
                webSite.Name = "smWeb";
                webSite.Click += smEventWeb;
            }
            else
            {
                var webSite = menu.Items.Add(string.Format(Resources.mnu_Support_Website, Resources.mnu_Support_WebAddress));
                webSite.Name = "smWeb";
                webSite.Click += smEventWeb;
                // Email
                var email = menu.Items.Add(string.Format(Resources.mnu_Support_Email, Resources.mnu_Support_EmailAddress));
                email.Name = "smEmail";
                email.Click += smEventEmail;
            }
            // Error Log
            var log = menu.Items.Add(Resources.mnu_Support_ErrorLog);
            log.Name = "smErrorLog";
            log.Click += smErrorLog;
            // Non-transparent items
            foreach (ToolStripItem i in menu.Items)
            {
                // Fuchsia pixels in each item's image are drawn as transparent.
                i.ImageTransparentColor = Color.FromName("Fuchsia");
            }
            DropDown = menu;
            // Computed once here; the Opening handler rechecks it only for the error log.
            var isExpired = (userVars.SeatValidationResult == ZendeLiaLicense.SeatValidation.Support_Expired);
            // UpdatableMenu
            Text = isExpired ? Resources.mnu_SupportExpired : Resources.mnu_Support;
            // SubMenu
            if (DropDown.Items.ContainsKey("smLicense")) DropDown.Items["smLicense"].Enabled = !isExpired;
            if (DropDown.Items.ContainsKey("smRelease")) DropDown.Items["smRelease"].Enabled = !isExpired;
            if (DropDown.Items.ContainsKey("smVersions")) DropDown.Items["smVersions"].Enabled = !isExpired;
            DropDown.Items["smGo2tech"].Enabled = !isExpired;
            DropDown.Items["smWeb"].Enabled = !isExpired;
            if (DropDown.Items.ContainsKey("smEmail")) DropDown.Items["smEmail"].Enabled = !isExpired;
            // The log item also needs ErrorHandler.LogExists, since there may be nothing to show.
            DropDown.Items["smErrorLog"].Enabled = !isExpired && ErrorHandler.LogExists;
            // Hook it up
            DropDown.Opening += DropDown_Opening;
        }

        public ToolStripDropDownButton AsButton()
        {
            // The existing items are copied to an array first because adding them to the new
            // button's dropdown changes the collection they are enumerated from.
            var retval = new ToolStripDropDownButton(Text, null, DropDownItems.Cast<ToolStripItem>().ToArray());
            // The same Opening handler is attached, and it tells this button apart by the type of
            // its sender.
            retval.DropDownOpening += DropDown_Opening;
            return retval;
        }

        private void smEventLicense(object sender, EventArgs e)
        {
            ZendeLiaLicense.NewKeyCode();
        }

        private void smEventRelease(object sender, EventArgs e)
        {
            // Full Release
            var relstr = "" + ZendeLiaLicense.ActualReleaseMajor + "." + ZendeLiaLicense.ActualReleaseMinor;
            try
            {
                // Opens the download page with the installed major.minor release, made URL-safe,
                // as a query value; failure to start is reported through ErrorHandler.
                Process.Start("https://www.vendor.example/download.php?CField4=" + relstr.WebSafe());
            } catch (Exception x)
            {
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Browser), x);
            }
        }

        private void smEventVersions(object sender, EventArgs e)
        {
            // Check Versions - CheckVer.exe
            try
            {
                // Expects checkver.exe in the folder of the running executable.
                Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "checkver.exe");
            }
            catch (Exception x)
            {
                ErrorHandler.Show(string.Format(Resources.err_Open, "\"checkver.exe\""), x);
            }
        }

        private void smEventGo2tech(object sender, EventArgs e)
        {
            smGoToWebPage(Resources.app_support_portal_url);
        }

        private void smEventWeb(object sender, EventArgs e)
        {
            smGoToWebPage(Resources.app_website_url);
        }

        private void smGoToWebPage(string WebPage)
        {
            string Thisproduct = null;
            string Thistype = null;
            string ThisVer = null;

            // Uses the first six characters of the key code, so a non-empty key must be at least
            // six long; an empty key leaves the product null.
            if (!string.IsNullOrEmpty(userVars.strKeyCode)) Thisproduct = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            // Validation runs even when the key is empty, so the user count can still be appended.
            ZendeLiaLicense.KeyCodeMembers results = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Any);
            if (results.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                // A count of 255 is shown as unlimited; otherwise a count of 5 on a null product
                // gives " (5)", because C# concatenation treats null as empty.
                if (results.UserCount == 255)
                    Thisproduct += " (unlimited)";
                else
                    Thisproduct += " (" + results.UserCount + ")";
            }
            // Facility types other than these three leave Thistype null.
            switch (ZendeLiaLicense.AppSplit())
            {
                case dataFacility.FacilityType.WasteWater:
                    Thistype = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    Thistype = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    Thistype = Resources.app_TypePRE;
                    break;
            }
            // Version, major and minor without padding, unlike the padded labels in
            // DropDown_Opening.
            ThisVer = "" + ZendeLiaLicense.ActualVersion + "." + ZendeLiaLicense.ActualReleaseMajor + "." + ZendeLiaLicense.ActualReleaseMinor;

            // Product, type and version go in as query fields CField2 through CField4, each made
            // URL-safe.
            string goTo = WebPage + "?CField2=" + Thisproduct.WebSafe() + "&CField3=" + Thistype.WebSafe()
                + "&CField4=" + ThisVer.WebSafe();
            if (FromError)
            {
                if (!string.IsNullOrEmpty(_LastErrorText))
                    goTo += "&LastError=" + _LastErrorText.WebSafe();
                // For an exception the detail is its message, source and stack trace, each
                // followed by a newline; any other non-null object contributes its ToString.
                if (_LastError is Exception)
                {
                    string moreError = null;
                    moreError += ((Exception)_LastError).Message + "\n";
                    moreError += ((Exception)_LastError).Source + "\n";
                    moreError += ((Exception)_LastError).StackTrace + "\n";
                    goTo += "&LastErrorDetail=" + moreError.WebSafe();
                }
                else
                {
                    if (_LastError != null)
                        goTo += "&LastErrorDetail=" + _LastError.ToString().WebSafe();
                }
            }
            try
            {
                // A failure to start is shown through ErrorHandler under the browser label rather
                // than thrown.
                Process.Start(goTo);
            }
            catch (Exception x)
            {
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Browser), x);
            }
        }

        private void smEventEmail(object sender, EventArgs e)
        {
            // The body starts with a placeholder line, and the application details below follow
            // it.
            string goTo = "mailto:<support@vendor.example>?subject=Support%20Message&body=%20%20%20...%20insert%20message%20here ...";

            string Thisproduct = null;
            string Thistype = null;
            string ThisVer = null;

            if (!string.IsNullOrEmpty(userVars.strKeyCode)) Thisproduct = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            ZendeLiaLicense.KeyCodeMembers results = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Any);
            if (results.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                if (results.UserCount == 255)
                    Thisproduct += " (unlimited)";
                else
                    Thisproduct += " (" + results.UserCount + ")";
            }
            switch (ZendeLiaLicense.AppSplit())
            {
                case dataFacility.FacilityType.WasteWater:
                    Thistype = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    Thistype = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    Thistype = Resources.app_TypePRE;
                    break;
            }
            ThisVer = "" + ZendeLiaLicense.ActualVersion + "." + ZendeLiaLicense.ActualReleaseMajor + "." + ZendeLiaLicense.ActualReleaseMinor;

            // %0D adds the line breaks inside the mailto body; the values are made URL-safe but
            // the labels are written already encoded.
            goTo = goTo + "%0D%0DApplication Information:" + "%0DLicense: " + Thisproduct.WebSafe() + "%0DProduct: " + Thistype.WebSafe()
                + "%0DVersion: " + ThisVer.WebSafe();
            // The error fields follow the same exception-or-ToString rule as smGoToWebPage.
            if (FromError)
            {
                if (!string.IsNullOrEmpty(_LastErrorText))
                    goTo += "%0DLastError= " + _LastErrorText.WebSafe();
                if (_LastError is Exception)
                {
                    string moreError = null;
                    moreError += ((Exception)_LastError).Message + "\n";
                    moreError += ((Exception)_LastError).Source + "\n";
                    moreError += ((Exception)_LastError).StackTrace + "\n";
                    goTo += "%0DLastErrorDetail= " + moreError.WebSafe();
                }
                else
                {
                    if (_LastError != null)
                        goTo += "%0DLastErrorDetail= " + _LastError.ToString().WebSafe();
                }
            }
            try
            {
                Process.Start(goTo);
            }
            catch (Exception x)
            {
                // Start failures are reported under the email label.
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Email), x);
            }
        }

        private void smErrorLog(object sender, EventArgs e)
        {
            ErrorHandler.ShowLog();
        }

        private void DropDown_Opening(object sender, EventArgs e)
        {
            // The handler serves both this menu's dropdown and the button made by AsButton, so it
            // picks the dropdown that belongs to the sender.
            ToolStripDropDown dd = null;
            if (sender is ToolStripDropDownButton)
                dd = ((ToolStripDropDownButton)sender).DropDown;
            else
                dd = DropDown;
            if (dd.Items.ContainsKey("smErrorLog"))
            {
                // Checked again on each opening because the error log can come into existence
                // after the menu is built.
                var isValid = (userVars.SeatValidationResult != ZendeLiaLicense.SeatValidation.Support_Expired);
                dd.Items["smErrorLog"].Enabled = isValid && ErrorHandler.LogExists;
            }
            if (dd.Items.ContainsKey("smLicense"))
            {
                // Shows the first six key characters, or the invalid-license text when there is no
                // key.
                var mems = string.IsNullOrEmpty(userVars.strKeyCode) ? Resources.frm_About_LicenseInvalid
                    : string.Format(Resources.mnu_Support_License, userVars.strKeyCode.Substring(0, 6));
                dd.Items["smLicense"].Text = mems;
                // Equal versions give the current-version label in 0.00.0000 form, so version 3,
                // major 2, minor 15 reads "3.02.0015"; smRelease always exists here because it is
                // added together with smLicense.
                if (ZendeLiaLicense.ActualVersion == ZendeLiaLicense.AvailableVersion
                    && ZendeLiaLicense.ActualReleaseMajor == ZendeLiaLicense.AvailableReleaseMajor
                    && ZendeLiaLicense.ActualReleaseMinor == ZendeLiaLicense.AvailableReleaseMinor)
                    dd.Items["smRelease"].Text = string.Format(Resources.mnu_Support_Current, ZendeLiaLicense.ActualVersion.ToString("0") + "."
                        + ZendeLiaLicense.ActualReleaseMajor.ToString("00") + "." + ZendeLiaLicense.ActualReleaseMinor.ToString("0000"));
                else
                    if (ZendeLiaLicense.ActualVersion == ZendeLiaLicense.AvailableVersion
                        && (ZendeLiaLicense.ActualReleaseMajor < ZendeLiaLicense.AvailableReleaseMajor
                            || (ZendeLiaLicense.ActualReleaseMajor == ZendeLiaLicense.AvailableReleaseMajor
                            && ZendeLiaLicense.ActualReleaseMinor < ZendeLiaLicense.AvailableReleaseMinor)))
                    dd.Items["smRelease"].Text = string.Format(Resources.mnu_Support_Available, ZendeLiaLicense.AvailableVersion.ToString("0") + "."
                        + ZendeLiaLicense.AvailableReleaseMajor.ToString("00") + "." + ZendeLiaLicense.AvailableReleaseMinor.ToString("0000"));
                else
                    if (ZendeLiaLicense.ActualVersion < ZendeLiaLicense.AvailableVersion)
                        dd.Items["smRelease"].Text = string.Format(Resources.mnu_Support_Version, ZendeLiaLicense.AvailableVersion.ToString("0") + "."
                            + ZendeLiaLicense.AvailableReleaseMajor.ToString("00"));
                else
                    dd.Items["smRelease"].Text = Resources.mnu_Support_NA;
            }
            // The debug submenu is added once while debug mode is on and removed when it is turned
            // off; error-mode menus never get it.
            if (!FromError && userVars.ModeDebug && !dd.Items.ContainsKey("smDebug"))
            {
                var items = new ContextMenuStrip();
                items.Items.Add("Reset current user's saved settings", null, resetUserSettings);
                dd.Items.Add(new ToolStripMenuItem(Resources.frm_About_ModeDebug) { Name = "smDebug", DropDown = items });
            }
            else
                if (!FromError && !userVars.ModeDebug && dd.Items.ContainsKey("smDebug"))
                    dd.Items.RemoveByKey("smDebug");
        }

        private void resetUserSettings(object sender, EventArgs e)
        {
            using (var cn = new Sql())
            {
                if (cn != null && cn.ConnectionOpen)
                {
                    // Deletes the saved UserInfo rows for the licensed user name, passed as a
                    // parameter; nothing happens if the connection doesn't open.
                    cn.Execute("DELETE FROM UserInfo WHERE UserName = @userName", new SqlParams("@userName", ZendeLiaLicense.UserName, SqlDbType.VarChar));
                }
            }
        }
    }
}
