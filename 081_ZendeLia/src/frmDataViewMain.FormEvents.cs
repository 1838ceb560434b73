/*
 * Starts and shuts down the main MDI window that hosts data-view child forms: the Load handler
 * reads command-line arguments and the Registry, runs license and seat checks (creating a missing
 * license database if the user agrees), then restores window bounds, ribbon layout and the clock.
 * Shown opens any data view requested on the command line, and FormClosing writes the window
 * position, toolbar layout and recent list back for the next Load to read. Launching with any
 * argument counts as a start from the main menu, which skips the keycode read, update check,
 * splash screen and license notices. The overrides keep the ribbon in step with the active child,
 * track the last normal-state bounds, and handle a custom open-view message and system commands.
 * Any fatal failure during startup ends the process through Environment.Exit rather than by
 * closing the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.LookAndFeel;
using C1.Win.C1FlexGrid;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ApplicationService;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Security.Cryptography;
using System.Data;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.EditorActionService;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public partial class frmDataViewMain : RibbonForm
    {
        #region FORM ROUTINES

        private void frmDataViewMain_Load(object sender, EventArgs e)
        {
            // Only the three listed package types set a caption; any other type keeps the title
            // the form already has.
            switch (ZendeLiaLicense.ActualPackageType)
            {
                case ZendeLiaLicense.PackageType.Wastewater:
                    this.Text = "Operator10® DataView - Wastewater";
                    break;
                case ZendeLiaLicense.PackageType.Water:
                    this.Text = "Operator10® DataView - Water";
                    break;
                case ZendeLiaLicense.PackageType.Pretreatment:
                    this.Text = "Operator10® Pretreatment DataView";
                    break;
            }

            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("grid"));
            _help.SetHelpKeyword(this, "DataView.htm");

            //  check the command line
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable path, so any extra argument, numeric or not, marks the
            // launch as coming from the main menu.
            _didAppStartup = (args.Length > 1);
            if (args.Length > 1 && !string.IsNullOrEmpty(args[1]))
            {
                // A non-numeric first argument leaves _startupDVID at its default, so Shown opens
                // nothing; for "app.exe 42 jsmith" the id is 42 and the user is jsmith.
                if (int.TryParse(args[1], out int result))
                {
                    _startupDVID = result;
                }
            }

            //  get information from the Registry
            userVars.ReadRegistry();

            // The optional second argument replaces the license user name and is recorded as a
            // login for the server and database just read from the Registry, so ReadRegistry must
            // run first.
            if (args.Length > 2 && !string.IsNullOrEmpty(args[2]))
            {
                //  if the username was supplied, use it
                ZendeLiaLicense.UserName = args[2];
                userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, args[2]);
            }

            if (_didAppStartup == false)
            {   //  didn't start from main menu, so read keycode and check for updates now
                // Stays empty if the license database cannot be opened or holds no keycode; the
                // update check below still runs with the empty value.
                string strKeyCode = "";

                using (Sql sqlLic = new Sql(userVars.serverName, userVars.dbLicenseName, true))
                {
                    if (sqlLic != null && sqlLic.ConnectionOpen)
                    {
                        strKeyCode = sqlLic.ReadString("SELECT KeyCode FROM License");
                        if (string.IsNullOrEmpty(strKeyCode) == false)
                        {
                            userVars.strKeyCode = strKeyCode;
                        }
                    }
                }

                // Defaults to checking, so a missing CheckForUpdates value means updates are
                // checked; any stored value other than "1" turns the check off.
                bool fCheckNow = true;

                //  get the registry subkey for this "environment"
                string strPathOpt = $"Software\\ZendeLiaSoftware\\Operator10{ ZendeLiaLicense.AppSplit("") }\\Options";

                // CreateSubKey opens the Options key or creates it when it does not exist yet, so
                // a first run still reaches the default.
                using (RegistryKey regKeyOpt = Registry.CurrentUser.CreateSubKey(strPathOpt))
                {
                    if (regKeyOpt != null)
                    {
                        object objCheckUpdates = regKeyOpt.GetValue("CheckForUpdates", null);

                        if (objCheckUpdates != null)
                        {
                            fCheckNow = objCheckUpdates.ToString().Equals("1");
                        }
                    }
                }

                if (fCheckNow)
                {
                    AutoUpdater.AppType autoApp = AutoUpdater.AppType.NONE;
                    // Maps the facility type to an updater application type; an unmatched type
                    // leaves NONE.
                    switch (ZendeLiaLicense.AppSplit(false))
                    {
                        case dataFacility.FacilityType.WasteWater:
                            {   //  Operator10 WW
                                autoApp = AutoUpdater.AppType.OP10_WW;
                                break;
                            }
                        case dataFacility.FacilityType.Water:
                            {   //  Operator10 W
                                autoApp = AutoUpdater.AppType.OP10_WTR;
                                break;
                            }
                        case dataFacility.FacilityType.PreTreatment:
                            {   //  Operator10 P
                                autoApp = AutoUpdater.AppType.OP10_PRETREAT;
                                break;
                            }
                    }
                    // Runs only for a standalone launch, with the keycode read above.
                    AutoUpdater.DoUpdate("https://updates.example/AutoUpdate.xml", autoApp, strKeyCode, false, true, 1, AutoUpdater.RemindLaterFormat.Days);
                }
            }

            //  display the splash screen
            if (_didAppStartup == false)
            {
                // Shown closes the splash under the same condition, so the two checks must stay in
                // step.
                frmSplashScreen.ShowSplashScreen();
            }

            //  DataView is either running...
            //  - as an app from the main menu
            //  - as app startup
            if (_didAppStartup)
            {   //  update the username
                // A menu launch has no user argument here, so the user name already held by the
                // license class is recorded as the login.
                userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, ZendeLiaLicense.UserName);
            }

            try
            {
                //  perform application verifications
                if (userVars.SendDebugOutput) { Trace.WriteLine("DataView - AppStartup()"); }
                // AppStartup shows its own error messages, so a false result exits at once with no
                // further message.
                if (ZendeLiaLicense.AppStartup(this, true, true, false) == false)
                {   //  AppStartup displays error messages - just close the app
                    Environment.Exit(0);
                }

                // A seat violation is fatal; other seat results let startup go on.
                if (userVars.SeatValidationResult == ZendeLiaLicense.SeatValidation.Violation)
                {
                    if (userVars.SendDebugOutput) { Trace.WriteLine("DataView - Operator10 seat violation (exiting)"); }

                    ZendeLiaMessageBox.Show(this, "The number of licensed seats has been violated for an extended period of time.  DataView will now exit.\n\nPlease contact ZendeLia Technical Support at 1-800-555-0199 for assistance.", SharedResources.Properties.Resources.frm_About_LicenseSeats, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }
                //
                bool fSupportValid = (userVars.SeatValidationResult != ZendeLiaLicense.SeatValidation.Support_Expired);
                // An expired-support result only relabels the support ribbon page and disables the
                // two support buttons; the program keeps running.
                rpageSupport.Text = (fSupportValid ? SharedResources.Properties.Resources.mnu_Support : SharedResources.Properties.Resources.mnu_SupportExpired);
                rbtnFileVersions.Enabled = fSupportValid;
                rbtnGo2Tech.Enabled = fSupportValid;
                //
                //  loop to obtain and store a valid keycode
                //
                bool fNewKeyCode = false;
                // The application-split text without leading underscores becomes the prefix of a
                // license database name created further down.
                string strAppSplit = ZendeLiaLicense.AppSplit("").TrimStart('_');
                // Built as major.minor.release, for example 10.2 plus a release resource "5" gives
                // "10.2.5"; it is used only in the license notices.
                string strVersion = $"{ Assembly.GetExecutingAssembly().GetName().Version.Major }.{ Assembly.GetExecutingAssembly().GetName().Version.Minor }.{ SharedResources.Properties.Resources.Operator10Release }";

                // The loop repeats only when the user enters a new evaluation keycode (the
                // continue below); every other path breaks out or exits the process.
                while (true)
                {
                    string strActiveLicense = null;

                    using (Sql sqlInfo = new Sql())
                    {
                        if (sqlInfo != null && sqlInfo.ConnectionOpen)
                        {
                            // Asks the main database which license database it names; an unopened
                            // connection leaves the name null and ends the program just below.
                            strActiveLicense = sqlInfo.dbLicenseNameFromDbName;
                        }
                    }

                    if (string.IsNullOrEmpty(strActiveLicense))
                    {   //  error - didn't find a valid keycode database - exit app
                        if (userVars.SendDebugOutput) { Trace.WriteLine($"DataView - the database '{userVars.dbName}' does not reference a license database (exiting)"); }
                        ZendeLiaMessageBox.Show(this, $"The database '{userVars.dbName}' does not reference a license database.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.", "Cannot Open Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(0);
                    }

                    // The third argument here is false, unlike the keycode read at the top of
                    // Load, which passes true.
                    using (Sql sqlLicense = new Sql(userVars.serverName, strActiveLicense, false))
                    {   //  attached to the **POSSIBLE** License database
                        if (sqlLicense != null && sqlLicense.ConnectionOpen)
                        {
                            string strKeyCode = sqlLicense.ReadString("SELECT KeyCode FROM License");
                            // An empty KeyCode column in a reachable license database is fatal.
                            if (string.IsNullOrEmpty(strKeyCode))
                            {   //  the license database does not contain a keycode - hmmm
                                if (userVars.SendDebugOutput) { Trace.WriteLine($"DataView - the license database '{strActiveLicense}' does not contain a keycode."); }
                                ZendeLiaMessageBox.Show(this, $"The license database '{strActiveLicense}' does not contain a keycode.", "Cannot Find Keycode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Environment.Exit(0);
                            }

                            // Validation is against the installed package type and release major,
                            // so a keycode for another package or major release is not acceptable.
                            ZendeLiaLicense.KeyCodeMembers keyCode = ZendeLiaLicense.KeyCodeValidate(strKeyCode, ZendeLiaLicense.ActualPackageType, ZendeLiaLicense.ActualReleaseMajor);
                            if (keyCode.IsAcceptable)
                            {
                                // License notices appear only for a standalone launch; a menu
                                // launch accepts the keycode silently.
                                if (_didAppStartup == false)
                                {
                                    switch (keyCode.ExpirationType)
                                    {
                                        case ZendeLiaLicense.ExpirationType.Evaluation:
                                            {
                                                ZendeLiaMessageBox.Show(this, $"This evaluation copy of Operator10 {strVersion} will expire on {keyCode.ExpirationDate.ToShortDateString()}.", "Operator10 Evaluation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                break;
                                            }
                                        case ZendeLiaLicense.ExpirationType.License:
                                            {
                                                // An expired License keycode still counts as
                                                // acceptable: the user is told and startup
                                                // continues.
                                                if (keyCode.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Expired)
                                                {
                                                    string strExp;
                                                    if (userVars.migrationState)
                                                    {
                                                        strExp = $"Your license of Operator10 {strVersion} is in a migration state and expired on {keyCode.ExpirationDate.ToShortDateString()}.\n\nYou must contact ZendeLia Software at 1-800-555-0199 to rectify this situation.";
                                                    }
                                                    else
                                                    {
                                                        strExp = $"Your license of Operator10 {strVersion} expired on {keyCode.ExpirationDate.ToShortDateString()}.\n\nPlease contact ZendeLia Software at 1-800-555-0199 to renew the license.";
                                                    }
                                                    ZendeLiaMessageBox.Show(this, strExp, "License Has Expired", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else
                                                {
                                                    // Warns only while today lies between the value
                                                    // FirstOfMonth returns for the expiration date and
                                                    // the expiration date itself; outside that window
                                                    // nothing is shown.
                                                    if (DateTime.Today >= keyCode.ExpirationDate.FirstOfMonth() && DateTime.Today <= keyCode.ExpirationDate)
                                                    {
                                                        string strExp;
                                                        if (userVars.migrationState)
                                                        {
                                                            strExp = $"Your license of Operator10 {strVersion} is in a migration state and will expire on {keyCode.ExpirationDate.ToShortDateString()}.\nYou must complete the database migration process before that date to prevent a lock-out.\n\nYou may contact ZendeLia Software at 1-800-555-0199 to renew the license.";
                                                        }
                                                        else
                                                        {
                                                            strExp = $"Your license of Operator10 {strVersion} will expire on {keyCode.ExpirationDate.ToShortDateString()}.\n\nPlease contact ZendeLia Software at 1-800-555-0199 to renew the license.";
                                                        }
                                                        ZendeLiaMessageBox.Show(this, strExp, "Operator10 License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                                break;
                                            }
                                        case ZendeLiaLicense.ExpirationType.Purchase:
                                            {
                                                // The thank-you note appears only after a new
                                                // keycode was entered through the retry path in this
                                                // run, which sets fNewKeyCode before continuing.
                                                if (fNewKeyCode && keyCode.ExpirationType == ZendeLiaLicense.ExpirationType.Purchase)
                                                {
                                                    ZendeLiaMessageBox.Show(this, $"Thank you for your purchase of Operator10!\n\nYour support will expire on {keyCode.ExpirationDate.ToShortDateString()}.", "Operator10 Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                break;
                                            }
                                    }
                                }
                                //
                                //  done - exit the loop
                                //
                                break;
                            }
                            else
                            {
                                if (keyCode.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Invalid)
                                {   //  keycode was not accepted
                                    if (keyCode.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
                                    {
                                        // The caption is a resource format string with the
                                        // expiration date as its only argument.
                                        if (ZendeLiaMessageBox.Show(this, "Please contact ZendeLia Software at 1-800-555-0199 for assistance.\n\nClicking 'Yes' will prompt for a new keycode.\nClicking 'No' will cause Operator10 to close.", string.Format(PrivateResources.GetResourceString("|.frm_About_LicenseEvaluation"), keyCode.ExpirationDate.ToShortDateString()), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            // NewKeyCode returning false ends the program; true
                                            // loops back to re-read and re-validate the keycode
                                            // from the license database.
                                            if (ZendeLiaLicense.NewKeyCode() == false)
                                            {   //  OK - they went to request a new keycode
                                                Environment.Exit(0);
                                                break;
                                            }
                                            else
                                            {   //  got a new keycode - do the loop again
                                                fNewKeyCode = true;
                                                continue;
                                            }
                                        }
                                        else
                                        {   //  exit Operator10
                                            Environment.Exit(0);
                                        }
                                    }
                                    else
                                    {   //  1 = License, 2 = SupportRenewal
                                        // Any non-evaluation keycode judged Invalid gets the
                                        // expired message and ends the program.
                                        ZendeLiaMessageBox.Show(this, $"Your license has expired.  Please contact ZendeLia Software at 1-800-555-0199 for assistance.", "License Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        Environment.Exit(0);
                                    }
                                }
                            }
                        }
                        else
                        {   //  could not open the license database!?
                            string strKeyCode = "";
                            // The list of existing license databases decides between offering to
                            // create the named one and reporting that it exists but could not be
                            // opened.
                            List<string> databases = Sql.GetDatabaseNamesList(DatabaseType.License);
                            //  check if, for some reason, the licence db isn't present
                            if (databases.Contains(strActiveLicense) == false)
                            {
                                string strMessage = $"The database '{userVars.dbName}' references the license '{strActiveLicense}', but that license does not exist.\n\nDo you wish to enter a keycode and have the license created?";
                                if (ZendeLiaMessageBox.Show(this, strMessage, "License Does Not Exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    //  get a new keycode
                                    strKeyCode = new NewKeyCode().GetKeyCode(null);
                                    // Cancelling or entering nothing in the keycode dialog ends
                                    // the program.
                                    if (string.IsNullOrEmpty(strKeyCode))
                                    {
                                        Environment.Exit(0);
                                    }

                                    //  the license is based upon the first six digits of the keycode parsed string
                                    strActiveLicense = $"{ strAppSplit }{ strKeyCode.Substring(0, 6) }";

                                    //  find the data path for the main database
                                    string strPath = "";
                                    if (new PervasiveDti().GetDbPath(userVars.serverName, userVars.dbName, ref strPath))
                                    {
                                        // Trailing backslashes are trimmed before finding the last
                                        // separator, so for "C:\Data\Plant\" the index is 7 and
                                        // the substring below is "C:\Data", which gives the path
                                        // "C:\DataLicense".
                                        int pos_path = strPath.Trim('\\').LastIndexOf('\\');
                                        if (pos_path > 0)
                                        {
                                            string pathLicdb = $"{ strPath.Substring(0, pos_path) }License";
                                            // An existing database with the new name is reused;
                                            // otherwise it is created at that path, and failing
                                            // both ends the program.
                                            if (databases.Contains(strActiveLicense) || new PervasiveDti().CreateDbName(userVars.serverName, strActiveLicense, pathLicdb))
                                            {
                                                //  success
                                            }
                                            else
                                            {
                                                ZendeLiaMessageBox.Show(this, $"Failed to create the license database '{strActiveLicense}'.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.", "Database Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                Environment.Exit(0);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Environment.Exit(0);
                                }
                            }
                            else
                            {
                                ZendeLiaMessageBox.Show(this, $"The database '{userVars.dbName}' references license '{strActiveLicense}', but Operator10 could not open it.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.", "Failed to Open License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Environment.Exit(0);
                            }

                            // Reopens by the possibly new name, so the same steps serve a database
                            // created just above; if this open fails nothing more happens here and
                            // the loop ends.
                            using (Sql sqlLic = new Sql(userVars.serverName, strActiveLicense, false))
                            {
                                if (sqlLic != null && sqlLic.ConnectionOpen)
                                {   //  create the License and Seat tables (or just Seat table) if...
                                    //   - the tables don't exist
                                    //   - or, those two table's structures match those defined in DatabaseTables.cs
                                    bool fSucceeded = true;
                                    DatabaseTables tblLicense = new DatabaseTables();
                                    // Both table definitions must succeed before any keycode is
                                    // written.
                                    if (tblLicense.CreateTableDef(sqlLic, "License", null, true) && tblLicense.CreateTableDef(sqlLic, "Seat", null, true))
                                    {
                                        int iRows = sqlLic.ReadDataTable("SELECT * FROM License").Rows.Count;
                                        SqlParams spKeyCode = new SqlParams("@keyCode", strKeyCode, SqlDbType.VarChar);
                                        // Each branch leaves exactly one License row holding the
                                        // entered keycode: one row is updated, none gets an
                                        // insert, and two or more are deleted and replaced by one.
                                        if (iRows == 1)
                                        {   //  the license table exists, but is inconsistent
                                            // Because of the && chaining, a failed statement turns
                                            // fSucceeded false and skips every statement after it.
                                            fSucceeded = (fSucceeded && sqlLic.Execute("UPDATE License SET KeyCode = @keyCode", spKeyCode));
                                        }
                                        else if (iRows == 0)
                                        {   //  the license table is empty - best case scenario - just write the keycode
                                            fSucceeded = (fSucceeded && sqlLic.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)", spKeyCode));
                                        }
                                        else
                                        {   //  the license table has too many rows
                                            fSucceeded = (fSucceeded && sqlLic.Execute("DELETE FROM License"));
                                            fSucceeded = (fSucceeded && sqlLic.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)", spKeyCode));
                                        }
                                        //  try to apply the keycode that was entered
                                        if (fSucceeded)
                                        {
                                            // Writing the row is not enough; the keycode must also
                                            // be applied, and if that fails the newly named
                                            // database is removed before exiting.
                                            if (ZendeLiaLicense.ApplyKeyCode(strKeyCode))
                                            {
                                                fSucceeded = true;
                                                ZendeLiaMessageBox.Show(this, $"Successfully created license database '{ strActiveLicense }'.", "License Creation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {   //  failed to apply the keycode
                                                // The list is read again because the earlier one was
                                                // taken before the database could have been created.
                                                databases = Sql.GetDatabaseNamesList(DatabaseType.License);
                                                if (databases.Contains(strActiveLicense))
                                                {   //  try to delete the default license database
                                                    new PervasiveDti().DeleteDbName(userVars.serverName, strActiveLicense, true);
                                                }
                                                ZendeLiaMessageBox.Show(this, $"Failed to apply keycode for license '{ strActiveLicense }'.", "License Application Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                Environment.Exit(0);
                                            }
                                        }
                                        else
                                        {   //  failed to insert the keycode
                                            ZendeLiaMessageBox.Show(this, $"Failed to insert keycode into license database '{ strActiveLicense }'.", "Failed to Set Keycode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            Environment.Exit(0);
                                        }
                                    }
                                    else
                                    {   //  failed to create the license and/or the seat table
                                        ZendeLiaMessageBox.Show(this, $"Failed to create tables for license database '{strActiveLicense}'.\n\nPlease contact ZendeLia Software at 1-800-555-0199 for assistance.", "Table Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        Environment.Exit(0);
                                    }
                                }
                            }
                        }
                    }

                    //  done - exit the loop
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any exception in license handling, including those from the database helpers,
                // ends the program after showing and logging it.
                ErrorHandler.Show($"An error occurred during application startup.  DataView must now close.", ex.Message, ex);
                ErrorHandler.WriteError($"Failure during AppStartup...closing DataView:\n{ex.ToString()}");
                Environment.Exit(0);
            }

            // The as cast yields null if the stored item is missing or not a string.
            _facName = dataUserInfo.GetItemData(dataUserInfo.Category.System, nameof(FacName)) as string;

            // Runs after all license checks, so the theme applies only once startup is known to
            // continue.
            ZendeLiaTheme.ApplyAppTheme();

            try
            {   //  determine the last position of DataView
                ///  REGISTRY STRING
                ///  DVWindowPosition=-1,3,-1,-1,-1,-1,263,65536,140,23,1631,897 -- 610x359
                string rctKey = $"Software\\ZendeLiaSoftware\\Operator10{ ZendeLiaLicense.AppSplit("") }\\MRU_";
                // OpenSubKey returns null when the key has never been written, for example on
                // first use, and the stored layout is then skipped.
                using (RegistryKey regKeyMRU = Registry.CurrentUser.OpenSubKey(rctKey))
                {
                    if (regKeyMRU != null)
                    {
                        object regVal = regKeyMRU.GetValue("DVWindowPosition", null);
                        if (regVal is string)
                        {
                            // Empty fields are dropped, so a value such as "1,,2" splits into two
                            // entries and all later indexes shift.
                            string[] int_array = (regVal as string).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            // Indexes 6 to 9 hold left, top, right and bottom, as written by
                            // FormClosing; "-1,1,-1,-1,-1,-1,100,50,900,650" gives a window at
                            // (100,50) sized 800 by 600.
                            if (int_array.Length > 9)
                            {
                                Rectangle rctDV = new Rectangle();
                                if (int.TryParse(int_array[6], out int lft))
                                {
                                    if (int.TryParse(int_array[7], out int top))
                                    {
                                        if (int.TryParse(int_array[8], out int rgt))
                                        {
                                            if (int.TryParse(int_array[9], out int btm))
                                            {
                                                // Bounds are applied only when all four numbers
                                                // parse; one bad field keeps the designer size and
                                                // position.
                                                rctDV.Location = new Point(lft, top);
                                                rctDV.Size = new Size(rgt - lft, btm - top);
                                                this.Bounds = rctDV;
                                            }
                                        }
                                    }
                                }
                            }
                            //  get the DataView maximize state
                            if (int_array.Length > 1 && int.TryParse(int_array[1], out int state))
                            {
                                switch (state)
                                {
                                    case 3:
                                        {   //  maximized
                                            this.WindowState = FormWindowState.Maximized;
                                            break;
                                        }
                                    case 6:
                                        {   //  minimized
                                            this.WindowState = FormWindowState.Minimized;
                                            break;
                                        }
                                    case 1:     //  normal
                                    default:
                                        {
                                            this.WindowState = FormWindowState.Normal;
                                            // Recording the bounds here means a close without any
                                            // resize still saves the restored size.
                                            _restoreBounds = this.Bounds;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A bad stored position is logged and ignored; startup continues with the default
                // window.
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError($"Failed to get window position/size for DataView main form.");
            }

            //  update the control contents
            repositoryItemDateEdit1.EditFormat.FormatString = userVars.dateFormat;
            // Both date editors share the user's date format for edit, mask and display, so typed
            // and shown dates match.
            repositoryItemDateEdit1.EditMask = userVars.dateFormat;
            repositoryItemDateEdit1.DisplayFormat.FormatString = userVars.dateFormat;
            repositoryItemDateEdit2.EditFormat.FormatString = userVars.dateFormat;
            repositoryItemDateEdit2.EditMask = userVars.dateFormat;
            repositoryItemDateEdit2.DisplayFormat.FormatString = userVars.dateFormat;
            //  construct the HourlyInterval menu
            foreach (DVHourlyInterval interval in Enum.GetValues(typeof(DVHourlyInterval)))
            {
                // One item per enum value, in enum order; the int value sits in Tag because every
                // item shares one click handler.
                BarButtonItem bbi = new BarButtonItem(ribbon.Manager, interval.GetDescription());
                bbi.Tag = (int)interval;
                bbi.ItemClick += new ItemClickEventHandler(rmenuHourlyInterval_ItemClicked);
                rmenuHourlyInterval.ItemLinks.Add(bbi);
            }
            //  configure control states
            UpdateUndoRedoButtons(0, 0);

            //  declare and initialize 'value'
            object value;

            //  get stored ribbon/QAT information from previous use
            value = dataUserInfo.GetItemData(dataUserInfo.Category.System, "DataViewQAT");
            // FormClosing stores the toolbar layout as a string, or null when the toolbar was
            // empty, so null and empty leave the default layout.
            if (value is string && string.IsNullOrEmpty((string)value) == false)
            {
                using (MemoryStream stream = new MemoryStream())
                //  ... StreamWriter inherits from IDisposable
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    //  ... store the value (string) into the stream
                    writer.Write((string)value);
                    // Flushing pushes the buffered text into the stream, and rewinding lets the
                    // toolbar read from the start; without either step the restore would see no
                    // data.
                    writer.Flush();
                    stream.Position = 0;

                    //  ... restore the stream data into the toolbar
                    ribbon.Toolbar.RestoreLayoutFromStream(stream);
                }
            }

            value = dataUserInfo.GetItemData(dataUserInfo.Category.System, "DataViewQATPosition");
            // The position is stored as an int and cast back to the ribbon enum.
            if (value is int)
            {
                ribbon.ToolbarLocation = (RibbonQuickAccessToolbarLocation)((int)value);
            }

            value = dataUserInfo.GetItemData(dataUserInfo.Category.System, "DataViewRibbonMinimized");
            if (value is bool)
            {
                ribbon.Minimized = (bool)value;
            }

            rpinDataPortLog.Glyph = ZendeLia.SharedResources.Properties.Resources.Phone_16x;
            rpinDataPortManual.Glyph = ZendeLia.SharedResources.Properties.Resources.Phone_16x;
            // The glyph comes from the application-split image for the installed package.
            rpinAppManual.Glyph = ZendeLiaLicense.AppSplitImage(false, false);

            //  fill the recent Data Views list
            LoadRecentDataViews();

            //  set the text for the clock control in the ribbon
            rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat);

            //  create a timer to update the clock control
            _clockTimer = new System.Windows.Forms.Timer();
            _clockTimer.Interval = 500;    //  one-half second update to the display
            // Each tick rewrites the caption using the user's time format; FormClosing stops and
            // disposes this timer.
            _clockTimer.Tick += (object s, EventArgs ea) =>
            {
                rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat);
            };
            _clockTimer.Start();
        }

        private void frmDataViewMain_Shown(object sender, EventArgs e)
        {
            // Matches the Load condition, so the splash is closed only when it was shown.
            if (_didAppStartup == false)
            {   //  close the splash screen
                frmSplashScreen.CloseForm();
            }

            // Only positive ids from the command line are opened here; zero, negative or unparsed
            // values open nothing.
            if (_startupDVID > 0)
            {   //  OpenDataView sets this.BringToFront within CreateDataView
                OpenDataView(_startupDVID);

                // Done after the window is shown, so the new child can open inside a visible
                // parent before it is brought to the front.
                this.BringToFront();
                this.Activate();
            }

            this.Invalidate(true);

            //  set control enable/visible
            ApplySecurityToControls(false);
        }

        private void frmDataViewMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restoring first makes this.Bounds and the state switch below describe a normal or
            // maximized window instead of a minimized one.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            try
            {
                // CreateSubKey makes the MRU_ key on first close, so the next Load can read it.
                using (RegistryKey regKeyMRU = Registry.CurrentUser.CreateSubKey($"Software\\ZendeLiaSoftware\\Operator10{ ZendeLiaLicense.AppSplit("") }\\MRU_"))
                {
                    if (regKeyMRU != null)
                    {
                        //  DataView window state
                        int showCmd = -1;

                        switch (this.WindowState)
                        {
                            case FormWindowState.Normal:
                                {   //  normal
                                    // Only a normal window refreshes the saved bounds; when
                                    // maximized, the last normal bounds kept by OnResize are
                                    // written instead.
                                    _restoreBounds = this.Bounds;
                                    showCmd = 1;
                                    break;
                                }
                            case FormWindowState.Minimized:
                                {   //  minimized
                                    showCmd = 6;
                                    break;
                                }
                            case FormWindowState.Maximized:
                                {   //  maximized
                                    showCmd = 3;
                                    break;
                                }
                        }

                        // Writes ten fields: a leading -1, the show command, four -1 fillers, then
                        // left, top, right and bottom, which are the exact indexes Load reads.
                        string value = $"-1,{showCmd:D},{-1:D},{-1:D},{-1:D},{-1:D},{_restoreBounds.Left:D},{_restoreBounds.Top:D},{_restoreBounds.Right:D},{_restoreBounds.Bottom:D}";
                        regKeyMRU.SetValue("DVWindowPosition", value, RegistryValueKind.String);
                    }
                }

                // The clock timer is stopped and released here, inside the same try as the
                // Registry write.
                _clockTimer.Stop();
                _clockTimer.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Failed to save DataView window position/size to the Registry.");
            }

            //  store ribbon/QAT information for future use
            if (ribbon.Toolbar.ItemLinks.Count > 0)
            {
                // The layout goes to memory, then is read back as text to be stored as a user
                // setting that Load turns back into a stream.
                using (MemoryStream stream = new MemoryStream())
                {
                    ribbon.Toolbar.SaveLayoutToStream(stream);
                    // The stream must be rewound after saving, or the reader would start at the
                    // end and read nothing.
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string stringFormOfStream = reader.ReadToEnd();
                        if (string.IsNullOrEmpty(stringFormOfStream) == false)
                        {
                            dataUserInfo.SetItemData(dataUserInfo.Category.System, "DataViewQAT", stringFormOfStream);
                        }
                    }
                }
            }
            else
            {
                // An empty toolbar stores null, which Load treats as "keep the default layout".
                dataUserInfo.SetItemData(dataUserInfo.Category.System, "DataViewQAT", null);
            }
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "DataViewQATPosition", ((int)ribbon.ToolbarLocation));

            dataUserInfo.SetItemData(dataUserInfo.Category.System, "DataViewRibbonMinimized", ribbon.Minimized);

            // The recent data-view stack is saved on each close so LoadRecentDataViews can refill
            // the list next time.
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "RecentDataViews", _recentStack);

            // Called last, after all settings are written.
            ZendeLiaLicense.CloseListener();
        }

        /// <summary>
        /// Override OnMdiChildActivate and update 'this' Form controls accordingly
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);

            // ActiveMdiChild is null when no child is active, for example after the last one
            // closes, and the ribbon controls go back to defaults.
            Form frmDVChild = this.ActiveMdiChild;
            if (frmDVChild == null)
            {
                rdateStart.EditValue = DateTime.Today;         //  TODAY
                rdateEnd.EditValue = DateTime.Today;           //  TODAY
                rchkIntermittent.Down = false;

                rmenuHourlyInterval.Enabled = false;
                rchkShowAllHourly.Checked = false;
            }
            else
            {
                // The Contains check adds each child and hooks its FormClosed handler only once,
                // however often it is activated.
                if (!_childForms.Contains(frmDVChild))
                {
                    _childForms.Add(frmDVChild);
                    frmDVChild.FormClosed += mdiChildForm_FormClosed;
                }
                // Set only in this branch, where the active child has just been added if new, so
                // the count is at least one.
                rbtnCloseAll.Enabled = (_childForms.Count > 0);

                //  referenced object is actually a frmDataView type
                frmDataView frmDV = (frmDataView)frmDVChild;

                //  Set the-current DataView 'Start date' and 'End date' from ActiveMdiChild
                _suppressRefresh = true;
                // Dates are copied only when the child has a start date; otherwise the editors
                // keep their previous values.
                if (!string.IsNullOrEmpty(frmDV.zendeLiaDataGrid.StartDate))
                {
                    rdateStart.EditValue = frmDV.zendeLiaDataGrid.StartDate.ToDateTime();
                    rdateEnd.EditValue = frmDV.zendeLiaDataGrid.EndDate.ToDateTime();
                }
                _suppressRefresh = false;
                //
                //  Set the-current Intermittent menu status from ActiveMdiChild
                rchkIntermittent.Down = frmDV.zendeLiaDataGrid.Intermittent;
                rbtnFind.Enabled = (frmDVChild != null);
                // Hourly options apply only to hourly views, and the caption shows the child's
                // current interval.
                rmenuHourlyInterval.Enabled = (frmDV.IsHourly());

                if (frmDV.IsHourly())
                {
                    rmenuHourlyInterval.Caption = frmDV.zendeLiaDataGrid.GetHourlyInterval().GetDescription();
                }

                rchkShowAllHourly.Enabled = rmenuHourlyInterval.Enabled;
                // The display-range menu is rebuilt for the active child's view type every time a
                // child is activated.
                CreateDisplayRangeMenu(frmDV.zendeLiaDataGrid.DataViewType);

                frmDV.UpdateStatusStripIndicators();
                //
                //  set control enable/visible
                //
                ApplySecurityToControls(false);
            }
        }

        /// <summary>
        /// Override OnResize and refresh MDI children
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // Bounds are recorded only in the normal state, so maximizing or minimizing keeps the
            // last normal size for FormClosing to save.
            if (this.WindowState == FormWindowState.Normal)
            {
                _restoreBounds = this.Bounds;
            }
            //
            //  remove artifacts
            //
            this.Invalidate(this.DisplayRectangle);
            this.Refresh();
            // The null-conditional calls skip the ribbon whenever the field is not set.
            ribbon?.Invalidate(true);
            ribbon?.Refresh();
            //
            base.OnResize(e);
            //
            foreach (var vf in _childForms)
            {
                vf.Refresh();
            }
        }

        /// <summary>
        /// Override WndProc to capture the open-DataView and system command messages
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // A custom message carries a data-view id in LParam; it is answered here and never
            // passed to the base handler.
            if (m.Msg == 0xA123)
            {   //  request to open a DataView
                int dvID = m.LParam.ToInt32();
                // Ids of zero and above are opened and return 1; a negative id opens nothing and
                // returns 0.
                if (dvID >= 0)
                {
                    OpenDataView(dvID);

                    this.BringToFront();
                    this.Activate();

                    m.Result = new IntPtr(1);
                }
                else
                {   //  returning zero typically means the value was processed
                    m.Result = new IntPtr(0);
                }
                return;
            }
            else if (m.Msg == WM_SYSCOMMAND)
            {
                // Maximize and restore return the find window to normal, and minimize minimizes
                // it, so it follows the main window.
                if (m.WParam == new IntPtr(0xF030) || m.WParam == new IntPtr(SC_RESTORE))
                {   //  maximize or restore
                    if (_frmFind != null && _frmFind.IsDisposed == false)
                    {
                        _frmFind.WindowState = FormWindowState.Normal;
                    }
                }
                else if (m.WParam == new IntPtr(SC_MINIMIZE))
                {   //  minimize
                    if (_frmFind != null && _frmFind.IsDisposed == false)
                    {
                        _frmFind.WindowState = FormWindowState.Minimized;
                    }
                }
                else if (m.WParam == new IntPtr(SC_CLOSE))
                {   //  close
                    // Restored before asking to save, so any prompts appear over a visible window.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                    //
                    if (DoSaveAllForClose() == false)
                    {
                        return;
                    }
                }
            }
            // Every other message, and every system command not stopped above, goes to the normal
            // form handling.
            base.WndProc(ref m);
        }

        #endregion

        #region RIBBON CONTROL ROUTINES

        private void ribbon_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
        {
            // Selecting the tab raises SelectedChanged, which refreshes the info; if it is already
            // selected no event fires, so the refresh is called directly and it happens once on
            // each open.
            if (bsviewAppInfo.Selected == false)
            {
                bsviewAppInfo.Selected = true;
            }
            else
            {   //  we are already showing the Backstage
                UpdateAppInfo();
            }
        }

        private void bsviewAppInfo_SelectedChanged(object sender, BackstageViewItemEventArgs e)
        {
            // Refreshes only when the tab becomes selected, not when it is deselected.
            if ((sender as BackstageViewTabItem).Selected)
            {
                UpdateAppInfo();
            }
        }

        #endregion
    }
}
