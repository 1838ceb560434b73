/*
 * Runs the main ribbon window for reports: it checks the license at startup, restores the saved
 * layout, and turns tile-control selections into enabled or disabled ribbon buttons. Load
 * validates the license in a loop that can prompt for a new keycode or create a missing license
 * database, and any fatal condition ends the process with Environment.Exit. It then restores
 * window bounds, quick-access toolbar layout, ribbon state and tile view style, and starts a
 * status-bar clock. Facility, panel and tile selection events call SetControlsForSecurity and
 * count checks, while the backstage tabs call UpdateAppInfo and open logs and manuals. FormClosing
 * writes the state back, using _restoreBounds, which Resize keeps current, so the next Load can
 * restore it.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using ZendeLia.SharedResources.Properties;
#endregion

namespace ZendeLia
{
    public partial class frmReporting : RibbonForm
    {
        #region Fields/Constructors
        /// <summary>
        /// Set in Load when the command line carries at least one argument after the executable
        /// path. When true, Load skips the update check, the splash screen and the license notices,
        /// and Shown skips closing the splash.
        /// </summary>
        private bool _didAppStartup = false;
        /// <summary>
        /// Filled from the ReportIncludePath registry value under the Main key during Load. It
        /// stays null when the key is missing, the value is empty or reading fails.
        /// </summary>
        private string _includePath;
        /// <summary>
        /// Created and started at the end of Load. It ticks every 500 ms and rewrites the
        /// status-bar clock caption each time.
        /// </summary>
        private Timer _clockTimer = null;
        /// <summary>
        /// Created only at run time, not in the designer. Load uses it to set the F1 keyword,
        /// OnHelpRequested uses its namespace, and FormClosing disposes it with a null-conditional
        /// call.
        /// </summary>
        private ZendeLiaHelp _help = null;
        /// <summary>
        /// The bounds the window last had in the normal state. Resize updates it only while
        /// WindowState is Normal, so a window closed while maximized saves its earlier normal size,
        /// and FormClosing writes it to the registry for Load to read back.
        /// </summary>
        private Rectangle _restoreBounds = Rectangle.Empty;

        /// <summary>
        /// Runs an optional reflection call before the controls exist, builds the designer layout,
        /// creates the help object outside design mode, and then makes the tile control fill the
        /// form.
        /// </summary>
        public frmReporting(MethodInfo DebugMethod, object DebugInstance)
        {
            // Both the method and the instance must be supplied. The call passes an empty argument
            // array, so only a parameterless instance method can be invoked. Any exception it
            // throws comes out of the constructor wrapped by reflection.
            if (DebugMethod != null && DebugInstance != null)
            {
                DebugMethod.Invoke(DebugInstance, new object[] { });
            }

            InitializeComponent();

            // In the designer, UsageMode is Designtime, so no help object is created there and
            // _help stays null.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _help = new ZendeLiaHelp();
            }

            // The designer gives the tile control a fixed location and size. Docking it to Fill
            // here lets it take whatever client area the ribbon and status bar leave free, at any
            // form size.
            cyvaRixTileControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Order matters here: title and icon, command line, registry, update check, splash,
        /// license validation, theme, then restoring saved layout and security state. A license
        /// failure ends the process before any layout is restored.
        /// </summary>
        private void frmReporting_Load(object sender, EventArgs e)
        {
            // Package types not matched here keep the designer caption as the window title.
            switch (ZendeLiaLicense.ActualPackageType)
            {
                case ZendeLiaLicense.PackageType.Wastewater:
                    Text = "Operator10® Reporting - Wastewater";
                    break;
                case ZendeLiaLicense.PackageType.Water:
                    Text = "Operator10® Reporting - Water";
                    break;
                case ZendeLiaLicense.PackageType.Pretreatment:
                    Text = "Operator10® Pretreatment Reporting";
                    break;
            }

            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));
            // This assignment runs last, so the icon from AppSplitIcon is the one the form keeps.
            Icon = ZendeLiaLicense.AppSplitIcon(false);
            rpinAppManual.Glyph = ZendeLiaLicense.AppSplitImage(false, false);

            // Sets the default F1 topic. OnHelpRequested swaps in the file-menu topic only while
            // the backstage view is open.
            _help.SetHelpKeyword(this, "Report.htm");

            string[] cmdLineArgs;
            // GetCommandLineArgs puts the executable path at index 0. A bare launch therefore has
            // a length of 1 and leaves _didAppStartup false.
            cmdLineArgs = Environment.GetCommandLineArgs();

            _didAppStartup = (cmdLineArgs.Length > 1);

            // Loads the server, database and related settings before they are used for logins and
            // license connections below.
            userVars.ReadRegistry();

            // Index 2 is the second argument after the executable. For "app.exe arg1 user1" the
            // license user becomes "user1", and a login for the current server and database is
            // recorded. A launch with only one argument skips this block.
            if (cmdLineArgs.Length > 2)
            {
                if (cmdLineArgs[2] != null && !String.IsNullOrEmpty(cmdLineArgs[2]))
                {
                    ZendeLiaLicense.UserName = cmdLineArgs[2];
                    userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, cmdLineArgs[2]);
                }
            }
            
            // The update check runs only on a bare launch. The Options key name includes whatever
            // AppSplit returns for an empty string. CreateSubKey makes the key when it is missing,
            // so a missing CheckForUpdates value leaves the check enabled. Any stored value other
            // than one whose text is "1" turns it off: a DWORD 1 gives "1", and 0 gives "0".
            if (!_didAppStartup)
            {
                bool doAutoUpdateCheck = true;
                string keyName = String.Format("Software\\ZendeLiaSoftware\\Operator10" + "{0}\\Options", ZendeLiaLicense.AppSplit(""));
                using (RegistryKey subKey = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    if (subKey != null)
                    {
                        object subValue = subKey.GetValue("CheckForUpdates", null, RegistryValueOptions.None);
                        if (subValue != null)
                        {
                            doAutoUpdateCheck = subValue.ToString().Equals("1");
                        }
                    }
                }

                if (doAutoUpdateCheck)
                {
                    string keyCode = "";
                    // Reads the keycode from the configured license database. If the connection
                    // does not open, keyCode stays empty and is still passed to the updater.
                    using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName, true))
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            keyCode = sql.ReadString("SELECT KeyCode FROM License");
                        }
                    }

                    // Maps the facility type to the updater's application type. An unmatched type
                    // leaves it as None.
                    AutoUpdater.AppType appType = AutoUpdater.AppType.None;
                    switch (ZendeLiaLicense.AppSplit(false))
                    {
                        case dataFacility.FacilityType.WasteWater:
                            appType = AutoUpdater.AppType.WasteWater;
                            break;
                        case dataFacility.FacilityType.Water:
                            appType = AutoUpdater.AppType.Water;
                            break;
                        case dataFacility.FacilityType.PreTreatment:
                            appType = AutoUpdater.AppType.Pretreatment;
                            break;
                    }

                    AutoUpdater.DoUpdate("https://www.vendor.example/AutoUpdate.xml", appType, keyCode, false, true, 1, AutoUpdater.RemindLaterFormat.Days);
                }
            }

            // The splash screen is shown only on a bare launch, and Shown closes it under the same
            // condition.
            if (!_didAppStartup)
            {
                frmSplashScreen.ShowSplashScreen();
            }

            // When launched with arguments, the login is recorded under the license user name.
            // That name may already have been set from the second argument above.
            if (_didAppStartup)
            {
                userVars.LoginList.AddLogin(userVars.serverName, userVars.dbName, ZendeLiaLicense.UserName);
            }

            try
            {
                if (userVars.SendDebugOutput)
                {
                    Trace.WriteLine("ReportCenter - AppStartup()");
                }

                // AppStartup with seat validation must succeed, or the process ends at once.
                // Environment.Exit does not return, so none of the steps after it run.
                if (!ZendeLiaLicense.AppStartup(this, useSeatValidation: true))
                {
                    Environment.Exit(0);
                }

                // Seat validation is read from userVars after AppStartup has run. A violation
                // shows an error and ends the process.
                if (userVars.SeatValidationResult == ZendeLiaLicense.SeatValidation.Violation)
                {
                    if (userVars.SendDebugOutput)
                    {
                        Trace.WriteLine("ReportCenter - Operator10 seat violation (exiting)");
                    }

                    ZendeLiaMessageBox.Show(this, "The number of licensed seats has been violated for an extended period of time.  Operator10 will now exit.\n\nPlease contact ZendeLia Technical Support at 1-800-555-0100 for assistance.", Resources.frm_About_LicenseSeats, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }

                // The Support page caption keeps its normal text unless seat validation reported
                // expired support, in which case the expired-support text is used.
                bool bExpired = (userVars.SeatValidationResult != ZendeLiaLicense.SeatValidation.Support_Expired);
                rpageSupport.Text = bExpired ? Resources.mnu_Support : Resources.mnu_SupportExpired;

                // Becomes true only after a new keycode is entered inside the loop below. That
                // lets the purchase thank-you message appear just once, right after a keycode
                // change.
                bool bFirstTime = false;
                // Prefix for a newly created license database name: AppSplit's result for an empty
                // string with any leading underscores removed.
                string appPrefix = ZendeLiaLicense.AppSplit(string.Empty).TrimStart(new char[] { '_' });
                // Release text built as assembly Major.Minor plus the release resource. For
                // example, assembly version 10.2 with a resource of "3" gives "10.2.3". It is used
                // only in messages.
                string actualRelease = string.Format("{0}.{1}.{2}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor, Resources.Operator10Release);

                // Each pass finds the license database from the current main database and
                // validates its keycode. The loop ends on an acceptable key, after the
                // license-creation branch, or after an invalid-but-not-handled result. Only a
                // successful new evaluation keycode goes round again. Every other failure ends the
                // process.
                while (true)
                {
                    string licenseDb = null;
                    // The default connection supplies the license database name that the main
                    // database refers to. If the connection fails, licenseDb stays null and the
                    // next check exits.
                    using (Sql sql = new Sql())
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            licenseDb = sql.dbLicenseNameFromDbName;
                        }
                    }
                    // A null or empty name means no license database can be located, so startup
                    // cannot continue.
                    if (string.IsNullOrEmpty(licenseDb))
                    {
                        if (userVars.SendDebugOutput)
                        {
                            Trace.WriteLine($"ReportCenter - the database '{userVars.dbName}' does not reference a license database (exiting)");
                        }
                        ZendeLiaMessageBox.Show(this, $"The database '{userVars.dbName}' does not reference a license database.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", "Cannot Open Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(0);
                    }

                    // When this connection fails, the else branch below decides whether to create
                    // the license database or give up.
                    using (Sql sql = new Sql(userVars.serverName, licenseDb))
                    {
                        if (sql != null && sql.ConnectionOpen)
                        {
                            var oaKeyCode = sql.ReadString("SELECT KeyCode FROM License");
                            // A license database with an empty keycode cannot be validated, so the
                            // process ends.
                            if (String.IsNullOrEmpty(oaKeyCode))
                            {
                                if (userVars.SendDebugOutput)
                                {
                                    Trace.WriteLine($"ReportCenter - the license database '{licenseDb}' does not contain a keycode.");
                                }

                                ZendeLiaMessageBox.Show(this, $"The license database '{licenseDb}' does not contain a keycode.", $"Cannot Find Keycode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Environment.Exit(0);
                            }

                            // Validates against the package type and release major this build
                            // reports. The release major is narrowed to ushort for the call.
                            var lcm = ZendeLiaLicense.KeyCodeValidate(oaKeyCode, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
                            // Notices are shown only on a bare launch. An acceptable key always
                            // leaves the loop, whether or not a message was shown.
                            if (lcm.IsAcceptable)
                            {
                                if (!_didAppStartup)
                                {
                                    if (lcm.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
                                    {
                                        ZendeLiaMessageBox.Show(this, $"This evaluation copy of Operator10 {actualRelease} will expire on {lcm.ExpirationDate.ToShortDateString()}.", "Operator10 Evaluation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (lcm.ExpirationType == ZendeLiaLicense.ExpirationType.Renewable)
                                    {
                                        // In the grace result the key has already expired.
                                        // userVars.migrationState chooses between the migration
                                        // wording and the plain renewal wording.
                                        if (lcm.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Grace)
                                        {
                                            string strMsg;
                                            if (userVars.migrationState)
                                            {
                                                strMsg = $"Your license of Operator10 {actualRelease} is in a migration state and expired on {lcm.ExpirationDate.ToShortDateString()}.\n\nYou must contact ZendeLia Software at 1-800-555-0100 to rectify this situation.";
                                            }
                                            else
                                            {
                                                strMsg = $"Your license of Operator10 {actualRelease} expired on {lcm.ExpirationDate.ToShortDateString()}.\n\nPlease contact ZendeLia Software at 1-800-555-0100 to renew the license.";
                                            }
                                            ZendeLiaMessageBox.Show(this, strMsg, "License Has Expired", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                        {
                                            // Warns from the first day of the expiration month up
                                            // to and including the expiration day. For a key
                                            // expiring on the 20th, the message appears from the
                                            // 1st through the 20th of that month and not before.
                                            if (DateTime.Today >= DateTimeEx.FirstOfMonth(lcm.ExpirationDate) && DateTime.Today <= lcm.ExpirationDate)
                                            {
                                                string strMsg;
                                                if (userVars.migrationState)
                                                {
                                                    strMsg = $"Your license of Operator10 {actualRelease} is in a migration state and will expire on {lcm.ExpirationDate.ToShortDateString()}.\nYou must complete the database migration process before that date to prevent a lock-out.\n\nYou may contact ZendeLia Software at 1-800-555-0100 to renew the license.";
                                                }
                                                else
                                                {
                                                    strMsg = $"Your license of Operator10 {actualRelease} will expire on {lcm.ExpirationDate.ToShortDateString()}.\n\nPlease contact ZendeLia Software at 1-800-555-0100 to renew the license.";
                                                }
                                                ZendeLiaMessageBox.Show(this, strMsg, "Operator10 License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                    else if (bFirstTime && lcm.ExpirationType == ZendeLiaLicense.ExpirationType.Purchase)
                                    {
                                        ZendeLiaMessageBox.Show(this, $"Thank you for your purchase of Operator10!\n\nYour support will expire on {lcm.ExpirationDate.ToShortDateString()}.", "Operator10 Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                break;
                            }
                            else
                            {
                                // Only an Invalid result is handled here. Any other unacceptable
                                // result drops through to the break at the end of the loop, and
                                // startup continues.
                                if (lcm.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Invalid)
                                {
                                    if (lcm.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
                                    {
                                        // For an invalid evaluation key, Yes prompts for a new
                                        // keycode. If that succeeds, the loop restarts with
                                        // bFirstTime set. No, or a failed prompt, ends the
                                        // process.
                                        if (ZendeLiaMessageBox.Show(this, "Please contact ZendeLia Software at 1-800-555-0100 for assistance.\n\nClicking 'Yes' will prompt for a new keycode.\nClicking 'No' will cause Operator10 to close.", string.Format(PrivateResources.GetResourceString("|.frm_About_LicenseEvaluation"), lcm.ExpirationDate.ToShortDateString()), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            if (!ZendeLiaLicense.NewKeyCode())
                                            {
                                                Environment.Exit(0);
                                            }
                                            else
                                            {
                                                bFirstTime = true;
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            Environment.Exit(0);
                                        }
                                    }
                                    else
                                    {
                                        // Invalid keys of any other expiration type end the
                                        // process after a warning.
                                        ZendeLiaMessageBox.Show(this, $"Your license has expired.  Please contact ZendeLia Software at 1-800-555-0100 for assistance.", "License Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        Environment.Exit(0);
                                    }
                                }
                            }
                        }
                        else    // Failed to open existing license database
                        {
                            // Reached when the referenced license database could not be opened.
                            // The database list tells apart a missing license from one that exists
                            // but would not open.
                            string newKeyCode = "";
                            var dbList = Sql.GetDatabaseNamesList(DatabaseType.License);
                            if (!dbList.Contains(licenseDb))
                            {
                                // With a missing license, the user may enter a keycode. The new
                                // database name is the prefix plus the keycode's first six
                                // characters: prefix "P" and keycode "ABC123XYZ" give "PABC123".
                                string strMsg = $"The database '{userVars.dbName}' references the license '{licenseDb}', but that license does not exist.\n\nDo you wish to enter a keycode and have the license created?";
                                if (ZendeLiaMessageBox.Show(this, strMsg, "License Does Not Exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    newKeyCode = new NewKeyCode().GetKeyCode();
                                    if (!String.IsNullOrEmpty(newKeyCode))
                                    {
                                        licenseDb = $"{appPrefix}{newKeyCode.Substring(0, 6)}";
                                        string serverDBPath = "";
                                        // The new database is created only when the main
                                        // database's path is found and its trimmed form has a
                                        // backslash after the first character. Its directory is
                                        // built from the part of the path before that last
                                        // backslash plus "License".
                                        if (new PervasiveDti().GetDbPath(userVars.serverName, userVars.dbName, ref serverDBPath))
                                        {
                                            int ix = serverDBPath.Trim(@"\".ToCharArray()).LastIndexOf('\\');
                                            if (ix > 0)
                                            {
                                                string dir = serverDBPath.Substring(0, ix) + "License";
                                                // Creation is skipped if a license database with the
                                                // new name already exists. A failed creation ends
                                                // the process.
                                                if (!dbList.Contains(licenseDb) && !new PervasiveDti().CreateDbName(userVars.serverName, licenseDb, dir))
                                                {
                                                    ZendeLiaMessageBox.Show(this, $"Failed to create the license database '{licenseDb}'.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", "Database Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    Environment.Exit(0);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty or cancelled keycode ends the process.
                                        Environment.Exit(0);
                                    }
                                }
                                else
                                {
                                    // Declining to create the license ends the process.
                                    Environment.Exit(0);
                                }
                            }
                            else
                            {
                                // The license exists but cannot be opened, so startup stops.
                                ZendeLiaMessageBox.Show(this, $"The database '{userVars.dbName}' references license '{licenseDb}', but Operator10 could not open it.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", "Failed to Open License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Environment.Exit(0);
                            }

                            // Reached only after a license database was named from a new keycode.
                            // It ensures the License and Seat tables exist, then stores the
                            // keycode.
                            using (Sql sqlOA = new Sql(userVars.serverName, licenseDb))
                            {
                                if (sqlOA != null && sqlOA.ConnectionOpen)
                                {
                                    bool result = true;
                                    if (new DatabaseTables(null).CreateTableDef(sqlOA, "License", null, true) && new DatabaseTables(null).CreateTableDef(sqlOA, "Seat", null, true))
                                    {
                                        // Leaves exactly one License row. One row is updated, zero
                                        // rows get an insert, and several rows are all deleted
                                        // before one insert. Each step is joined with &&, so a
                                        // failed statement skips the ones after it.
                                        var rows = sqlOA.ReadDataTable("SELECT * FROM License").Rows.Count;
                                        var paramsKeyCode = new SqlParams("@keyCode", newKeyCode, SqlDbType.VarChar);
                                        if (rows == 1)
                                        {
                                            result = result && sqlOA.Execute("UPDATE License SET KeyCode = @keyCode", paramsKeyCode);
                                        }
                                        else if (rows == 0)
                                        {
                                            result = result && sqlOA.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)", paramsKeyCode);
                                        }
                                        else
                                        {
                                            result = result && sqlOA.Execute("DELETE FROM License");
                                            result = result && sqlOA.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)", paramsKeyCode);
                                        }

                                        if (result)
                                        {
                                            // If the keycode cannot be applied, the just-created
                                            // license database is deleted (when it is listed)
                                            // before the process exits.
                                            if (ZendeLiaLicense.ApplyKeyCode(newKeyCode))
                                            {
                                                result = true;
                                                ZendeLiaMessageBox.Show(this, $"Successfully created license database '{licenseDb}'.", "License Creation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                dbList = Sql.GetDatabaseNamesList(DatabaseType.License);
                                                if (dbList.Contains(licenseDb))
                                                {
                                                    new PervasiveDti().DeleteDbName(userVars.serverName, licenseDb, true);
                                                }
                                                ZendeLiaMessageBox.Show(this, $"Failed to apply keycode for license '{licenseDb}'.", "License Application Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                Environment.Exit(0);
                                            }
                                        }
                                        else
                                        {
                                            ZendeLiaMessageBox.Show(this, $"Failed to insert keycode into license database '{licenseDb}'.", "Failed to Set Keycode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            Environment.Exit(0);
                                        }
                                    }
                                    else
                                    {
                                        ZendeLiaMessageBox.Show(this, $"Failed to create tables for license database '{licenseDb}'.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", "Table Creation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        Environment.Exit(0);
                                    }
                                }
                            }
                        }
                    }

                    // The creation branch and the unhandled invalid results both end the loop
                    // here.
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any exception during license startup is shown and logged, and then the process
                // ends.
                ErrorHandler.Show("An error occurred during application startup.  Operator10 must now close.", ex.Message, ex);
                ErrorHandler.WriteError(string.Format("Failure during AppStartup...closing Operator10:\n{0}", ex.ToString()));
                Environment.Exit(0);
            }

            // The theme is applied only after licensing succeeded.
            ZendeLiaTheme.ApplyAppTheme();

            try
            {
                // Reads the saved window placement written by FormClosing. OpenSubKey returns null
                // when the key is missing, which leaves the designer bounds. The value is a comma
                // list in which fields 6–9 are left, top, right and bottom. For example,
                // "-1,1,-1,-1,-1,-1,100,50,900,650" gives location (100,50) and size 800×600.
                string keyName = String.Format(@"Software\ZendeLiaSoftware\Operator10" + "{0}\\MRU_", ZendeLiaLicense.AppSplit(""));
                using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(keyName))
                {
                    if (subKey != null)
                    {
                        object subValue = subKey.GetValue("SFWindowPosition", null, RegistryValueOptions.None);
                        if (subValue is string)
                        {
                            // RemoveEmptyEntries drops empty fields, so a value with empty fields
                            // shifts the indices read below.
                            var prop = (subValue as string).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (prop.Length > 9)
                            {
                                Rectangle bounds = new Rectangle();
                                if (Int32.TryParse(prop[6], out int l) &&
                                    Int32.TryParse(prop[7], out int t) &&
                                    Int32.TryParse(prop[8], out int r) &&
                                    Int32.TryParse(prop[9], out int b))
                                {
                                    bounds.Location = new Point(l, t);
                                    bounds.Size = new Size(r - l, b - t);
                                    Bounds = bounds;
                                }
                            }
                            // Field 1 holds the window state code FormClosing writes: 6 restores
                            // minimized, 3 maximized, and 1 or any other number restores normal.
                            // Only the normal case also seeds _restoreBounds from the bounds just
                            // applied.
                            if (prop.Length > 1 && Int32.TryParse(prop[1], out int i))
                            {
                                switch (i)
                                {
                                    case 1:
                                    default:
                                        WindowState = FormWindowState.Normal;
                                        _restoreBounds = Bounds;
                                        break;
                                    case 6:
                                        WindowState = FormWindowState.Minimized;
                                        break;
                                    case 3:
                                        WindowState = FormWindowState.Maximized;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the window keeps the bounds it already had.
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Failed to get window position/size for Reporting main form.");
            }
            try
            {
                // Only a non-empty string replaces _includePath. A missing key or value leaves it
                // null.
                string keyName = String.Format(@"Software\ZendeLiaSoftware\Operator10" + "{0}\\Main", ZendeLiaLicense.AppSplit(""));
                using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(keyName))
                {
                    if (subKey != null)
                    {
                        object subValue = subKey.GetValue("ReportIncludePath", "", RegistryValueOptions.None);
                        if (!String.IsNullOrEmpty(subValue as string))
                        {
                            _includePath = subValue as string;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Failed to get include path for Reporting main form.");
            }

            // The quick-access toolbar layout is stored as a string. Writing it leaves the stream
            // position at the end, so it is reset to 0 before RestoreLayoutFromStream. FormClosing
            // saves the same setting with SaveLayoutToStream.
            var data = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReportingQAT");
            if (data is string && !String.IsNullOrEmpty((string)data))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (TextWriter tw = new StreamWriter(ms))
                    {
                        tw.Write((string)data);
                        tw.Flush();
                        ms.Position = 0;
                        ribbon.Toolbar.RestoreLayoutFromStream(ms);
                    }
                }
            }
            // Each setting is applied only when its stored value has the expected type. A missing
            // or mistyped value leaves the designer default.
            data = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReportingQATPosition");
            if (data is int)
            {
                ribbon.ToolbarLocation = (RibbonQuickAccessToolbarLocation)(int)data;
            }
            data = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReportingRibbonMinimized");
            if (data is bool)
            {
                ribbon.Minimized = (bool)data;
            }
            // The stored int is cast to TileViewStyle. The tile control applies that style and
            // returns the caption the View Style button shows, and the button glyph is then set to
            // match.
            data = dataUserInfo.GetItemData(dataUserInfo.Category.System, "ReportTileControlView");
            if (data != null && data is int)
            {
                TileViewStyle tileViewStyle = (TileViewStyle)((int)data);

                rbtnViewStyle.Caption = cyvaRixTileControl.ChangeViewStyle(tileViewStyle);
                rbtnViewStyle.LargeGlyph = cyvaRixTileControl.GetViewStyleImage(tileViewStyle);
            }

            // The SNC report options tab is shown only for the pretreatment facility type.
            bsviewSNCOptions.Visible = (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment);
            
            // Recent items
            rpinDataPortLog.Glyph = smallImages.Images[1];
            // These two recent items have no glyph in the designer and share the small image at
            // index 1.
            rpinDataPortManual.Glyph = smallImages.Images[1];

            // Decide based on security
            SetControlsForSecurity();

            // Clock
            rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat);
            // The caption is set once before the timer starts, so the status bar shows the time at
            // once. The timer type comes from Windows Forms, so Tick runs on the UI thread and can
            // update the caption directly. With a 500 ms interval, the shown second lags by at
            // most half a second.
            _clockTimer = new Timer();
            _clockTimer.Interval = 500;
            _clockTimer.Tick += (s, ea) => { rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat); };
            _clockTimer.Start();
        }

        /// <summary>
        /// Closes the splash that Load opened on a bare launch, and redraws the tile and panel
        /// views once the form is visible.
        /// </summary>
        private void frmReporting_Shown(object sender, EventArgs e)
        {
            if (!_didAppStartup)
            {
                frmSplashScreen.CloseForm();
            }

            cyvaRixTileControl.RefreshTileView();
            cyvaRixTileControl.RefreshPanelView();
        }

        /// <summary>
        /// Saves window placement, the quick-access toolbar, ribbon state and tile view style for
        /// the next Load, then calls the license CloseListener last.
        /// </summary>
        private void frmReporting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restoring a minimized window first means it is saved in the normal state with its
            // restored bounds, so it reopens visible.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            try
            {
                string keyName = String.Format(@"Software\ZendeLiaSoftware\Operator10" + "{0}\\MRU_", ZendeLiaLicense.AppSplit(""));
                using (RegistryKey subKey = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    if (subKey != null)
                    {
                        // Writes the same codes Load reads: 1 normal, 6 minimized, 3 maximized.
                        // Fields 0 and 2–5 are -1 placeholders that Load ignores. A normal window
                        // refreshes _restoreBounds from Bounds first, so a window at (100,50) and
                        // 800×600 is saved as "-1,1,-1,-1,-1,-1,100,50,900,650".
                        int iWindowState = -1;
                        switch (WindowState)
                        {
                            case FormWindowState.Normal:
                                _restoreBounds = Bounds;
                                iWindowState = 1;
                                break;
                            case FormWindowState.Minimized:
                                iWindowState = 6;
                                break;
                            case FormWindowState.Maximized:
                                iWindowState = 3;
                                break;
                        }
                        var data = $"-1,{iWindowState:D},{-1:D},{-1:D},{-1:D},{-1:D},{_restoreBounds.Left:D},{_restoreBounds.Top:D},{_restoreBounds.Right:D},{_restoreBounds.Bottom:D}";
                        subKey.SetValue("SFWindowPosition", data, RegistryValueKind.String);
                    }
                }

                // The help object is disposed inside the same try, so a registry failure above
                // skips disposing it.
                _help?.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.LastError = ex;
                ErrorHandler.WriteError("Failed to save Reporting window position/size to the Registry.");
            }

            // The layout is saved only when the toolbar has links. Otherwise the setting is set to
            // null, and Load's empty check then skips the restore. The stream is rewound before
            // reading so the reader starts at the first byte.
            if (ribbon.Toolbar.ItemLinks.Count > 0)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    ribbon.Toolbar.SaveLayoutToStream(ms);
                    ms.Position = 0;
                    using (TextReader tr = new StreamReader(ms))
                    {
                        string data = tr.ReadToEnd();
                        if (!String.IsNullOrEmpty(data))
                        {
                            dataUserInfo.SetItemData(dataUserInfo.Category.System, "ReportingQAT", data);
                        }
                    }
                }
            }
            else
            {
                dataUserInfo.SetItemData(dataUserInfo.Category.System, "ReportingQAT", null);
            }
            // The position, minimized flag and view style are stored as the int and bool types
            // that Load checks for.
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "ReportingQATPosition", (int)ribbon.ToolbarLocation);
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "ReportingRibbonMinimized", ribbon.Minimized);
            dataUserInfo.SetItemData(dataUserInfo.Category.System, "ReportTileControlView", (int)cyvaRixTileControl.GetViewStyle());

            ZendeLiaLicense.CloseListener();
        }

        /// <summary>
        /// Every move redraws the tile and panel views.
        /// </summary>
        private void frmReporting_Move(object sender, EventArgs e)
        {
            cyvaRixTileControl.RefreshTileView();
            cyvaRixTileControl.RefreshPanelView();
        }

        /// <summary>
        /// Only normal-state sizes are recorded, so maximizing or minimizing does not overwrite the
        /// bounds saved for the next start.
        /// </summary>
        private void frmReporting_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                _restoreBounds = Bounds;
            }
        }
        #endregion

        #region Events Overridden
        /// <summary>
        /// While the backstage view is open, F1 shows the file-menu topic from the same help
        /// namespace. Otherwise the keyword set in Load applies.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (backstageView.Visible)
            {
                Help.ShowHelp(backstageView, _help.HelpNamespace, @"Report_File_Menu.htm");
            }
            else
            {
                base.OnHelpRequested(hevent);
            }
        }

        /// <summary>
        /// Forces an immediate repaint of the form and of the ribbon with its children before the
        /// base class raises Resize. The null-conditional calls cover a resize that happens before
        /// InitializeComponent assigns the ribbon.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {

            Invalidate();
            Refresh();
            ribbon?.Invalidate(true);
            ribbon?.Refresh();
            base.OnResize(e);
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Recomputes the button states for the new facility. Adding a report set further needs at
        /// least one panel, and View Style needs at least one tile.
        /// </summary>
        private void cyvaRixTileControl_FacilitySelectionChanged(object sender, EventArgs e)
        {
            SetControlsForSecurity();
            rbtnAddSet.Enabled = rbtnAddSet.Enabled && cyvaRixTileControl.GetPanelCount() > 0;
            rbtnViewStyle.Enabled = cyvaRixTileControl.GetTileCount() > 0;
        }

        /// <summary>
        /// An ID of zero or less means no real panel item is selected, so facility-level report UI
        /// security is used instead of the item's. Add Folder needs AddEdit or higher, and Add
        /// Report Set also needs a real panel. Produce Reports is turned off until a tile is
        /// selected.
        /// </summary>
        private void cyvaRixTileControl_PanelSelectionChanged(object sender, SelectedPanelItemEventArgs e)
        {
            SecurityType security = e.Security;
            if (e.ID <= 0)
            {
                security = dataUserSecurity.GetSecurityType(cyvaRixTileControl.FacName, SecuritySection.ReportUI);
            }

            rbtnAddFolder.Enabled = (security >= SecurityType.AddEdit);
            rbtnAddSet.Enabled = (e.ID > 0 && security >= SecurityType.AddEdit);

            rbtnViewStyle.Enabled = cyvaRixTileControl.GetTileCount() > 0;
            rbtnProduceReports.Enabled = false;
        }

        /// <summary>
        /// Produce Reports is enabled only when the selected tile's group links to at least one
        /// report and the tile security is ViewOnly or higher. If the connection does not open, the
        /// button keeps its previous state.
        /// </summary>
        private void cyvaRixTileControl_TileSelectedChanged(object sender, SelectedTileChangedEventArgs e)
        {
            if (e.Tile != null)
            {
                using (Sql sql = new Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        string cmdText = "SELECT COUNT(*) FROM ReportGroupLinks WHERE GroupID = @groupID";
                        int numReports = sql.ReadInt(cmdText, new SqlParams("@groupID", e.Tile.ID, SqlDbType.Int));
                        if (numReports > 0)
                        {
                            rbtnProduceReports.Enabled = (e.Tile != null && e.Security >= SecurityType.ViewOnly);

                        }
                        else
                        {
                            rbtnProduceReports.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                rbtnProduceReports.Enabled = false;
            }

            rbtnViewStyle.Enabled = cyvaRixTileControl.GetTileCount() > 0;
        }

        /// <summary>
        /// Opening the File view always lands on Application Info. If that tab is already selected,
        /// setting Selected would not raise SelectedChanged, so the info is refreshed directly.
        /// </summary>
        private void ribbon_BeforeApplicationButtonContentControlShow(object sender, EventArgs e)
        {
            if (!bsviewAppInfo.Selected)
            {
                bsviewAppInfo.Selected = true;
            }
            else
            {
                UpdateAppInfo();
            }
        }

        /// <summary>
        /// The license caption is rebuilt each time the Support page is entered. It shows the first
        /// six characters of the keycode, or the invalid-license text when there is no keycode.
        /// </summary>
        private void ribbon_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
        {
            if (e.Page == this.rpageSupport)
            {
                if (String.IsNullOrEmpty(userVars.strKeyCode))
                {
                    rbtnLicense.Caption = Resources.frm_About_LicenseInvalid;
                }
                else
                {
                    rbtnLicense.Caption = String.Format(Resources.mnu_Support_License, userVars.strKeyCode.Substring(0, 6));
                }
            }
        }

        /// <summary>
        /// Refreshes only when the tab becomes selected, not when it is deselected.
        /// </summary>
        private void bsviewAppInfo_SelectedChanged(object sender, BackstageViewItemEventArgs e)
        {
            if (((BackstageViewTabItem)sender).Selected)
            {
                UpdateAppInfo();
            }
        }

        /// <summary>
        /// The info is refreshed only when a new keycode was accepted.
        /// </summary>
        private void lblLicenseData_Click(object sender, EventArgs e)
        {
            if (ZendeLiaLicense.NewKeyCode())
            {
                UpdateAppInfo();
            }
        }

        /// <summary>
        /// Only users with database admin access get the utilities dialog. For others the click
        /// does nothing, which matches the "(no access)" tooltip set in UpdateAppInfo.
        /// </summary>
        private void lblServerDBData_Click(object sender, EventArgs e)
        {
            if (dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access)
            {
                using (var frm = new frmDbUtilities(userVars.serverName, userVars.dbName))
                {
                    FormEx.ShowDialog(frm, this);
                }
            }
        }

        private void bsbtnOpenDatabase_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            this.ShowOpenDatabaseForm();
        }

        /// <summary>
        /// Closes the backstage view first, then shows the conventional chemical list for the
        /// facility currently chosen in the tile control.
        /// </summary>
        private void rpinSNCConventional_ItemClick(object sender, RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            dataChemical.ChemicalType type = dataChemical.ChemicalType.Conventional;
            new dataChemical(cyvaRixTileControl.FacName, type).ShowItems(this);
        }

        private void rpinSNCNonConventional_ItemClick(object sender, RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            dataChemical.ChemicalType type = dataChemical.ChemicalType.NonConventional;
            new dataChemical(cyvaRixTileControl.FacName, type).ShowItems(this);
        }

        /// <summary>
        /// Shows the logged report documents for the current facility as a modal dialog owned by
        /// this form.
        /// </summary>
        private void bsbtnLoggedDocs_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            using (var frm = new frmLoggedDocuments(cyvaRixTileControl.FacName, LoggedDocType.Report))
            {
                FormEx.ShowDialog(frm, this);
            }
        }

        private void bsviewLogFiles_SelectedChanged(object sender, BackstageViewItemEventArgs e)
        {

        }

        /// <summary>
        /// BeginInvoke queues the log display until after this click handler returns and the
        /// backstage view has closed.
        /// </summary>
        private void rpinAppLog_ItemClick(object sender, RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            BeginInvoke((MethodInvoker)delegate () { ErrorHandler.ShowLog(); });
        }

        /// <summary>
        /// The sync log is created empty if it is missing, so Process.Start has a file to open with
        /// its associated program. The start itself is queued with BeginInvoke and runs after the
        /// backstage view closes.
        /// </summary>
        private void rpinDataPortLog_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                string file;
                ribbon.HideApplicationButtonContentControl();
                string path = userVars.Storage.GetDataPortSyncPath();
                file = Path.Combine(path, "sync.log");
                if (!File.Exists(file))
                {
                    File.CreateText(file).Close();
                }
                BeginInvoke((MethodInvoker)delegate () { Process.Start(file); });
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, @"""sync.log"""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "sync.log"), ex);
            }
        }

        /// <summary>
        /// The file lives in the OpcDde folder under the app data root. It is created when missing
        /// and opened directly, without BeginInvoke.
        /// </summary>
        private void rpinOPCDDELog_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                string file = Path.Combine(Path.Combine(userVars.appDataRoot, "OpcDde"), "op10_dde.log");
                if (!File.Exists(file))
                {
                    File.CreateText(file).Close();
                }
                Process.Start(file);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, @"""op10_dde.log"""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "op10_dde.log"), ex);
            }
        }

        /// <summary>
        /// Same pattern as the sync log, using import.log in the import path.
        /// </summary>
        private void rpinImportLog_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                string file;
                string path = userVars.Storage.GetImportPath();
                file = Path.Combine(path, "import.log");
                if (!File.Exists(file))
                {
                    File.CreateText(file).Close();
                }
                BeginInvoke((MethodInvoker)delegate () { Process.Start(file); });
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, @"""import.log"""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "import.log"), ex);
            }
        }

        /// <summary>
        /// The file name follows the facility type. Wastewater and any unmatched type use the same
        /// default name, and the file is looked up in the startup folder.
        /// </summary>
        private void rpinInstallLog_ItemClick(object sender, RecentItemEventArgs e)
        {
            string strFile;
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.Water:
                    strFile = "WTR_InstallLog.log";
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    strFile = "PRE_InstallLog.log";
                    break;
                default:
                    strFile = "WAS_InstallLog.log";
                    break;
            }
            string file = Path.Combine(Application.StartupPath, strFile);

            try
            {
                if (!File.Exists(file))
                {
                    File.CreateText(file).Close();
                }

                ribbon.HideApplicationButtonContentControl();
                Process.Start(file);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError($"Cannot open log file '{file}':\n{ex.ToString()}");
                ErrorHandler.Show("Cannot Open Log File", $"Unable to open the log file '{file}'.", ex);
            }
        }

        private void bsviewManuals_SelectedChanged(object sender, BackstageViewItemEventArgs e)
        {

        }

        /// <summary>
        /// Picks the manual by facility type from the Manuals folder beside the executable. The
        /// quoted argument joins server and database with a comma: server "SRV" and database
        /// "Plant" give "\"SRV,Plant\"".
        /// </summary>
        private void rpinAppManual_ItemClick(object sender, RecentItemEventArgs e)
        {
            string fileManual;
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.Water:
                    fileManual = @"Water.pdf";
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    fileManual = @"Pretreatment.pdf";
                    break;
                default:
                    fileManual = @"Wastewater.pdf";
                    break;
            }

            try
            {
                ribbon.HideApplicationButtonContentControl();
                string file = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), fileManual);
                string param = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
                Process.Start(file, param);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"" + fileManual + "\""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "\"" + fileManual + "\""), ex);
            }
        }

        /// <summary>
        /// Opens the fixed DataPort manual with the same server,database argument as the
        /// application manual.
        /// </summary>
        private void rpinDataPortManual_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                string file = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), "DataPort.pdf");
                string param = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
                Process.Start(file, param);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"DataPort.pdf\""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "\"DataPort.pdf\""), ex);
            }
        }

        /// <summary>
        /// Opens the fixed designer manual with the same server,database argument.
        /// </summary>
        private void rpinReportDesignerManual_ItemClick(object sender, RecentItemEventArgs e)
        {
            try
            {
                ribbon.HideApplicationButtonContentControl();
                string file = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), "Designer.pdf");
                string param = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
                Process.Start(file, param);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"Designer.pdf\""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "\"Designer.pdf\""), ex);
            }
        }

        /// <summary>
        /// Uses a fixed help file name and topic rather than the help object's namespace.
        /// </summary>
        private void bsbtnHelp_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            string helpFileName = "Operator10.chm";
            Help.ShowHelp(this, helpFileName, HelpNavigator.Topic, "report.htm");
        }

        /// <summary>
        /// The about box is shown modally with this form's icon.
        /// </summary>
        private void bsbtnAbout_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            using (AboutBox frm = new AboutBox())
            {
                FormEx.ShowDialog(frm, this, this.Icon);
            }
        }

        /// <summary>
        /// Facility types without a match leave the address empty, and nothing is opened.
        /// </summary>
        private void bsbtnWhatsNew_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            string populationPublicationURL = string.Empty;

            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    populationPublicationURL = @"https://www.vendor.example/Whats_New/WhatsNew_Wastewater.pdf";
                    break;
                case dataFacility.FacilityType.Water:
                    populationPublicationURL = @"https://www.vendor.example/Whats_New/WhatsNew_Water.pdf";
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    populationPublicationURL = @"https://www.vendor.example/Whats_New/WhatsNew_Pretreatment.pdf";
                    break;
            }

            if (!String.IsNullOrEmpty(populationPublicationURL))
            {
                try
                {
                    Process.Start(populationPublicationURL);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"" + populationPublicationURL + "\""), ex.Message));
                    ErrorHandler.Show(String.Format(Resources.err_Open, populationPublicationURL), ex);
                }
            }
        }

        /// <summary>
        /// Close raises FormClosing, so the settings are saved just as when the window's close
        /// button is used.
        /// </summary>
        private void bsbtnExit_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            Close();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the Application Info labels from the current keycode, the about data and the
        /// database engine version. The keycode is validated with the package mapped from the
        /// facility type and a release of 0.
        /// </summary>
        private void UpdateAppInfo()
        {
            About aboutInfo = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);
            string strExpiration = "";
            ZendeLiaLicense.PackageType pkg = ZendeLiaLicense.PackageType.None;

            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    pkg = ZendeLiaLicense.PackageType.Wastewater;
                    break;
                case dataFacility.FacilityType.Water:
                    pkg = ZendeLiaLicense.PackageType.Water;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    pkg = ZendeLiaLicense.PackageType.Pretreatment;
                    break;
            }

            var lcm = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, pkg, 0);

            string strExpiryType = "", strRemaining = "";
            Color colorSupport = Color.Black;

            // Builds the support text as date, optional type and optional state. For example,
            // renewable in grace gives "date (Renewable - Grace)", purchase expired gives "date
            // (Expired)", evaluation valid gives "date (Evaluation)", and purchase valid gives
            // just the date. Expired shows red, grace dark orange, and everything else black.
            switch (lcm.ExpirationType)
            {
                case ZendeLiaLicense.ExpirationType.Purchase:
                    break;
                case ZendeLiaLicense.ExpirationType.Renewable:
                    strExpiryType = " (Renewable";
                    break;
                case ZendeLiaLicense.ExpirationType.Evaluation:
                    strExpiryType = " (Evaluation";
                    break;
            }

            switch (lcm.ValidationResult)
            {
                case ZendeLiaLicense.KeyCodeValidation.Expired:
                    strRemaining = "Expired)";
                    colorSupport = Color.Red;
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Grace:
                    strRemaining = "Grace)";
                    colorSupport = Color.DarkOrange;
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Valid:
                    break;
                case ZendeLiaLicense.KeyCodeValidation.Invalid:
                    break;
            }

            strExpiration = lcm.ExpirationDate.ToString(userVars.dateFormat);

            if (!String.IsNullOrEmpty(strExpiryType))
            {
                strExpiration += strExpiryType;
            }

            if (!String.IsNullOrEmpty(strRemaining))
            {
                if (String.IsNullOrEmpty(strExpiryType))
                {
                    strExpiration += " (" + strRemaining;
                }
                else
                {
                    strExpiration += " - " + strRemaining;
                }
            }
            else if (!String.IsNullOrEmpty(strExpiryType))
            {
                strExpiration += ")";
            }

            string strLicense;
            // Only the first six characters of the keycode are shown, and an empty string when
            // there is no keycode.
            if (!String.IsNullOrEmpty(userVars.strKeyCode))
            {
                strLicense = userVars.strKeyCode.Substring(0, 6);
            }
            else
            {
                strLicense = "";
            }

            lblLicenseData.Text = strLicense;
            lblLicenseData.ToolTip = "Keycode (click to change)";

            lblSupportData.ForeColor = colorSupport;
            lblSupportData.Text = strExpiration;
            lblSupportData.ToolTip = "Support expiration for license #" + strLicense;

            lblFeaturesData.Text = aboutInfo.Other;
            lblFeaturesData.ToolTip = "Licensed features for Reporting";

            lblCurrentUserData.Text = aboutInfo.User;
            lblCurrentUserData.ToolTip = "Name of currently logged-in user";

            lblVersionData.Text = aboutInfo.Version;
            lblVersionData.ToolTip = "Installed version of Reporting";

            // In the first provider case the engine version is a comma list. With one entry, its
            // label and name are shown. With two or more, the second entry replaces both the label
            // and the data, so the last branch that runs decides what is displayed.
            switch (userVars.providerType)
            {
                case DBProviderType.Pervasive:
                    lblDBEngineData.ToolTip = "Pervasive Engine Version";

                    string strEngineVersion = aboutInfo.DbEngineVersion;
                    if (!String.IsNullOrEmpty(strEngineVersion))
                    {
                        List<string> versions = strEngineVersion.Split(',').ToList();
                        if (versions.Count == 1)
                        {
                            lblDBEngine.Text = "Pervasive:";
                        }
                        else
                        {
                            lblDBEngine.Text = "Pervasive (server):";
                        }
                        if (versions.Count > 0)
                        {
                            // Maps the parsed version to a name by major version, with special
                            // ranges for major 7 by minor. For example, "9.5" selects the major-9
                            // name and displays it followed by "(9.5)". Any major above 11 shows
                            // "(unknown)".
                            System.Version ver = new System.Version(versions[0]);
                            if (ver.Major < 7)
                            {
                                strEngineVersion = "Btrieve";
                            }
                            else if (ver.Major == 7 && ver.Minor < 50)
                            {
                                strEngineVersion = "SQL";
                            }
                            else if (ver.Major == 7 && ver.Minor >= 50)
                            {
                                strEngineVersion = "2000";
                            }
                            else if (ver.Major == 7 && ver.Minor >= 90)
                            {
                                strEngineVersion = "2000i";
                            }
                            else if (ver.Major == 8)
                            {
                                strEngineVersion = "SQL 8";
                            }
                            else if (ver.Major == 9)
                            {
                                strEngineVersion = "PSQL 9";
                            }
                            else if (ver.Major == 10)
                            {
                                strEngineVersion = "PSQL Summit v10";
                            }
                            else if (ver.Major == 11)
                            {
                                strEngineVersion = "PSQL 11";
                            }
                            else
                            {
                                strEngineVersion = "(unknown)";
                            }
                            lblDBEngineData.Text = $"{strEngineVersion} ({ver})";
                        }
                        if (versions.Count > 1)
                        {
                            lblDBEngine.Text = "Pervasive(local):";
                            System.Version ver = new System.Version(versions[1]);
                            if (ver.Major < 7)
                            {
                                strEngineVersion = "Btrieve";
                            }
                            else if (ver.Major == 7 && ver.Minor < 50)
                            {
                                strEngineVersion = "SQL";
                            }
                            else if (ver.Major == 7 && ver.Minor >= 50)
                            {
                                strEngineVersion = "2000";
                            }
                            else if (ver.Major == 7 && ver.Minor >= 90)
                            {
                                strEngineVersion = "2000i";
                            }
                            else if (ver.Major == 8)
                            {
                                strEngineVersion = "SQL 8";
                            }
                            else if (ver.Major == 9)
                            {
                                strEngineVersion = "PSQL 9";
                            }
                            else if (ver.Major == 10)
                            {
                                strEngineVersion = "PSQL Summit v10";
                            }
                            else if (ver.Major == 11)
                            {
                                strEngineVersion = "PSQL 11";
                            }
                            else
                            {
                                strEngineVersion = "(unknown)";
                            }
                            lblDBEngineData.Text = $"{strEngineVersion} ({ver})";
                        }
                    }
                    else
                    {
                        lblDBEngine.Text = "Pervasive:";
                        lblDBEngineData.Text = "";
                    }
                    break;

                // Here the version is a single dotted string. A parse failure shows "(unknown)".
                // Major 10 is split by minor version, and any unlisted major keeps "(unknown)"
                // before the version in parentheses. For example, "13.0.5026.0" shows the major-13
                // name followed by "(13.0.5026.0)".
                case DBProviderType.SqlServer:
                    lblDBEngine.Text = "Sql Server Version:";
                    lblDBEngineData.ToolTip = "Sql Server Engine Version";
                    string strSqlVersion = aboutInfo.DbEngineVersion;
                    if (!String.IsNullOrEmpty(strSqlVersion))
                    {
                        try
                        {
                            System.Version ver = new System.Version(strSqlVersion);
                            strSqlVersion = "(unknown)";
                            switch (ver.Major)
                            {
                                case 8:
                                    strSqlVersion = "SQL Server 2000";
                                    break;
                                case 9:
                                    strSqlVersion = "SQL Server 2005";
                                    break;
                                case 10:
                                    if (ver.Minor > 0)
                                    {
                                        strSqlVersion = "SQL Server 2008 R2";
                                    }
                                    else
                                    {
                                        strSqlVersion = "SQL Server 2008";
                                    }
                                    break;
                                case 11:
                                    strSqlVersion = "SQL Server 2012";
                                    break;
                                case 12:
                                    strSqlVersion = "SQL Server 2014";
                                    break;
                                case 13:
                                    strSqlVersion = "SQL Server 2016";
                                    break;
                            }
                            lblDBEngineData.Text = $"{strSqlVersion} ({ver})";
                        }
                        catch (Exception)
                        {
                            lblDBEngineData.Text = "(unknown)";
                        }
                    }
                    break;
            }

           
            // The tooltip tells whether clicking the server/database label opens the utilities,
            // using the same admin check as the click handler.
            bool bAdmin = dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access;
            lblServerDBData.Text = string.Format("{0}/{1}", userVars.serverName, userVars.dbName);
            lblServerDBData.ToolTip = "Server/Database" + (bAdmin ? " (click to open Properties)" : " (no access)");
        }

        /// <summary>
        /// Opens the report list for the current facility. It is shown without an owner window.
        /// </summary>
        private void rbtnList_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frmReportList = new frmReportList(this.cyvaRixTileControl.FacName))
            {
                frmReportList.ShowDialog();
            }
        }

        /// <summary>
        /// Setup opens only when the create dialog returned OK and created at least one report. It
        /// receives every report created in that dialog.
        /// </summary>
        private void rbtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            var reports = new ReportCollection();
            using (var frm = new frmCreateReport(this.cyvaRixTileControl.FacName))
            {
                if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                {
                    foreach (var report in frm.ReportsCreated)
                    {
                        reports.Add(report);
                    }
                }
            }
            if (reports.Count > 0)
            {
                using (var frm = new frmSetupFrame(cyvaRixTileControl.FacName, reports))
                {
                    FormEx.ShowDialog(frm, this);
                }
            }
        }

        /// <summary>
        /// A parent ID of 0 creates a top-level folder. On OK the panel items are reloaded before
        /// the new group is selected, so the item exists when it is looked up.
        /// </summary>
        private void rbtnAddFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new frmTileProperties(cyvaRixTileControl.FacName, true, 0, ReportGroupType.Folder))
            {
                if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                {
                    cyvaRixTileControl.LoadPanelItems();
                    cyvaRixTileControl.SetSelectedPanelItem(frm.GroupID);
                }
            }
        }

        /// <summary>
        /// Needs a selected panel item, which becomes the parent of the new report set. On OK, that
        /// panel's tiles are reloaded and the new one is selected.
        /// </summary>
        private void rbtnAddSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZendeLiaPanelListItem panelItem = cyvaRixTileControl.GetSelectedPanelItem();
            if (panelItem != null)
            {
                using (var frm = new frmTileProperties(cyvaRixTileControl.FacName, true, panelItem.ID, ReportGroupType.ReportSet))
                {
                    if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                    {
                        cyvaRixTileControl.LoadTiles(panelItem.ID);
                        cyvaRixTileControl.SetSelectedTile(frm.GroupID);
                    }
                }
            }
        }

        /// <summary>
        /// Calling ChangeViewStyle with no argument switches to another style and returns its
        /// caption. The glyph is then read from whatever style is now active.
        /// </summary>
        private void rbtnViewStyle_ItemClick(object sender, ItemClickEventArgs e)
        {
            rbtnViewStyle.Caption = this.cyvaRixTileControl.ChangeViewStyle();
            rbtnViewStyle.LargeGlyph = cyvaRixTileControl.GetViewStyleImage(cyvaRixTileControl.GetViewStyle());
        }

        /// <summary>
        /// Each menu entry sets its style directly and then syncs the caption and glyph of the View
        /// Style button.
        /// </summary>
        private void rbtnIconView_ItemClick(object sender, ItemClickEventArgs e)
        {
            rbtnViewStyle.Caption = cyvaRixTileControl.ChangeViewStyle(TileViewStyle.Icon);
            rbtnViewStyle.LargeGlyph = cyvaRixTileControl.GetViewStyleImage(cyvaRixTileControl.GetViewStyle());
        }

        private void rbtnListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            rbtnViewStyle.Caption = cyvaRixTileControl.ChangeViewStyle(TileViewStyle.List);
            rbtnViewStyle.LargeGlyph = cyvaRixTileControl.GetViewStyleImage(cyvaRixTileControl.GetViewStyle());
        }

        private void rbtnDetailView_ItemClick(object sender, ItemClickEventArgs e)
        {
            rbtnViewStyle.Caption = cyvaRixTileControl.ChangeViewStyle(TileViewStyle.Detail);
            rbtnViewStyle.LargeGlyph = cyvaRixTileControl.GetViewStyleImage(cyvaRixTileControl.GetViewStyle());
        }

        private void rbtnProduceReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            cyvaRixTileControl.ProduceReports();
        }

        /// <summary>
        /// The support portal address gets license, product and version query values added by
        /// supportMenu_GoToWebPage.
        /// </summary>
        private void rbtnGo2Tech_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.supportMenu_GoToWebPage(Resources.app_support_portal_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, Resources.app_support_portal_url), ex.Message));
                ErrorHandler.Show(String.Format(Resources.err_Open, Resources.app_support_portal_url), ex);
            }
        }

        /// <summary>
        /// Builds a mail link whose body ends with license, product and version lines, with "%0D"
        /// giving the line breaks. A user count of 255 is shown as "(unlimited)" and any other
        /// count as a number, so 5 gives " (5)". Each value passes through WebSafe before it is
        /// appended.
        /// </summary>
        private void rbtnEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            string populationPublicationURL = "mailto:<support@vendor.example>?subject=Support%20Message&body=%20%20%20...%20insert%20message%20here ...";
            // Add Custom information
            string strLicense = "";
            string strSupportType = "";
            string strVersion = "";

            if (!string.IsNullOrEmpty(userVars.strKeyCode))
            {
                strLicense = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            }

            ZendeLiaLicense.PackageType pckType = ZendeLiaLicense.PackageType.None;
            ZendeLiaLicense.KeyCodeMembers lcm = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, pckType, 0);
            if (lcm.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                if (lcm.UserCount == 255)
                {
                    strLicense += " (unlimited)";
                }
                else
                {
                    strLicense += " (" + lcm.UserCount.ToString() + ")";
                }
            }

            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    strSupportType = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    strSupportType = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    strSupportType = Resources.app_TypePRE;
                    break;
            }

            // The version joins three license values with dots, so 10, 2 and 3 give "10.2.3".
            strVersion = ZendeLiaLicense.ActualVersion.ToString() + "." + ZendeLiaLicense.ActualReleaseMajor.ToString() + "." + ZendeLiaLicense.ActualReleaseMinor.ToString();

            populationPublicationURL = populationPublicationURL + "%0D%0DApplication Information:"
                + "%0DLicense: " + StringEx.WebSafe(strLicense)
                + "%0DProduct: " + StringEx.WebSafe(strSupportType)
                + "%0DVersion: " + StringEx.WebSafe(strVersion);

            try
            {
                Process.Start(populationPublicationURL);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, Resources.app_Email), ex.Message));
                ErrorHandler.Show(String.Format(Resources.err_Open, Resources.app_Email), ex);
            }
        }

        private void rbtnWebsite_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.supportMenu_GoToWebPage(Resources.app_website_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, Resources.app_website_url), ex.Message));
                ErrorHandler.Show(String.Format(Resources.err_Open, Resources.app_website_url), ex);
            }
        }

        /// <summary>
        /// The support-page caption is not refreshed here. It is rebuilt the next time the Support
        /// page is selected.
        /// </summary>
        private void rbtnLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZendeLiaLicense.NewKeyCode();
        }

        /// <summary>
        /// Holding exactly Ctrl+Shift while clicking uses the local update file in the startup
        /// folder, but only when that file exists. Otherwise the default address is used.
        /// </summary>
        private void rbtnUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = "https://www.vendor.example/AutoUpdate.xml";
            AutoUpdater.AppType appType = AutoUpdater.AppType.None;

            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    appType = AutoUpdater.AppType.WasteWater;
                    break;
                case dataFacility.FacilityType.Water:
                    appType = AutoUpdater.AppType.Water;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    appType = AutoUpdater.AppType.Pretreatment;
                    break;
            }

            if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
            {
                string strPath = Path.Combine(Application.StartupPath, @"OP10UpdateInfo.xml");
                if (File.Exists(strPath))
                {
                    url = strPath;
                }
            }

            if (!String.IsNullOrEmpty(url))
            {
                AutoUpdater.DoUpdate(url, appType, userVars.strKeyCode, true, true, 1, AutoUpdater.RemindLaterFormat.Days);
            }
        }

        /// <summary>
        /// Starts the version utility beside the executable with a fixed argument. A launch failure
        /// is logged and shown.
        /// </summary>
        private void rbtnFileVersions_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string strVerPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"CheckVersionUtility.exe");
                Process.Start(strVerPath, "Operator10");
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "CheckVersionUtility.exe"), ex.Message));
                ErrorHandler.Show(String.Format(Resources.err_Open, "\"CheckVersionUtility.exe\""), ex);
            }
        }

        /// <summary>
        /// Appends license, product and version as the CField2, CField3 and CField4 query values,
        /// each passed through WebSafe. Browser launch failures are caught here, so the callers'
        /// handlers see only errors raised while building the address.
        /// </summary>
        private void supportMenu_GoToWebPage(string WebPage)
        {
            string strLicense = "";
            string strSupportType = "";
            string strVersion = "";
            if (!string.IsNullOrEmpty(userVars.strKeyCode))
            {
                strLicense = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            }
            ZendeLiaLicense.PackageType pckType = ZendeLiaLicense.PackageType.None;
            ZendeLiaLicense.KeyCodeMembers lcm = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, pckType, 0);
            if (lcm.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
            {
                if (lcm.UserCount == 255)
                {
                    strLicense += " (unlimited)";
                }
                else
                {
                    strLicense = strLicense + " (" + lcm.UserCount.ToString() + ")";
                }
            }
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    strSupportType = Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    strSupportType = Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    strSupportType = Resources.app_TypePRE;
                    break;
            }
            strVersion = ZendeLiaLicense.ActualVersion.ToString() + "." + ZendeLiaLicense.ActualReleaseMajor.ToString() + "." + ZendeLiaLicense.ActualReleaseMinor.ToString();
            string url = WebPage + "?CField2=" + StringEx.WebSafe(strLicense) + "&CField3=" + StringEx.WebSafe(strSupportType) + "&CField4=" + StringEx.WebSafe(strVersion);

            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, Resources.app_Browser), ex.Message));
                ErrorHandler.Show(String.Format(Resources.err_Open, Resources.app_Browser), ex);
            }
        }

        /// <summary>
        /// The dialog may change userVars itself, so the old provider, server and database are
        /// saved first. Cancel restores all three. On OK, a change of provider, or a non-blank
        /// server or database name that differs ignoring case, counts as a switch.
        /// </summary>
        private void ShowOpenDatabaseForm()
        {
            DBProviderType saveProviderType = userVars.providerType;
            string saveServerName = userVars.serverName;
            string saveDatabaseName = userVars.dbName;

            using (frmDatabase frm = new frmDatabase())
            {
                if (FormEx.ShowDialog(frm, this) == DialogResult.OK)
                {
                    if (userVars.providerType != saveProviderType ||
                        ((!String.IsNullOrWhiteSpace(frm.NewServer)) && !frm.NewServer.Equals(saveServerName, StringComparison.OrdinalIgnoreCase)) ||
                        ((!String.IsNullOrWhiteSpace(frm.NewDatabase)) && (!frm.NewDatabase.Equals(saveDatabaseName, StringComparison.OrdinalIgnoreCase))))
                    {
                        // On a switch, open child windows are closed before the connection
                        // settings are replaced and written to the registry.
                        foreach (Form childForm in this.MdiChildren)
                        {
                            childForm.Close();
                        }

                        userVars.serverName = frm.NewServer;
                        userVars.dbName = frm.NewDatabase;

                        userVars.WriteRegistry();

                        // If startup against the new database fails, the in-memory settings go
                        // back to the saved ones. Security and the facility list are then reloaded
                        // in either case.
                        if (!ZendeLiaLicense.AppStartup(this, useSeatValidation: true))
                        {
                            userVars.providerType = saveProviderType;
                            userVars.serverName = saveServerName;
                            userVars.dbName = saveDatabaseName;
                        }

                        string seats = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName).Seats;
                        seats = String.Format(PrivateResources.GetResourceString("|.frm_About_Seats_Text"), seats);

                        SetControlsForSecurity();
                        cyvaRixTileControl.LoadFacilityCombo();
                    }
                }
                else
                {
                    userVars.providerType = saveProviderType;
                    userVars.serverName = saveServerName;
                    userVars.dbName = saveDatabaseName;
                }
            }
        }

        /// <summary>
        /// With no facility selected, both levels stay NoAccess and all four buttons below are
        /// disabled. Levels are compared by SecurityType order. Report List needs ViewOnly or more,
        /// while the other three need more than ViewOnly.
        /// </summary>
        private void SetControlsForSecurity()
        {
            SecurityType effectiveSecurity = SecurityType.NoAccess;
            SecurityType moduleSecurity = SecurityType.NoAccess;
            if (!String.IsNullOrEmpty(cyvaRixTileControl.FacName))
            {
                effectiveSecurity = dataUserSecurity.GetSecurityType(cyvaRixTileControl.FacName, SecuritySection.ReportUI);
                moduleSecurity = dataUserSecurity.GetSecurityType(cyvaRixTileControl.FacName, SecuritySection.ReportSetup);
            }

            rbtnList.Enabled = moduleSecurity >= SecurityType.ViewOnly;
            rbtnNew.Enabled = moduleSecurity > SecurityType.ViewOnly;
            rbtnAddFolder.Enabled = effectiveSecurity > SecurityType.ViewOnly;
            rbtnAddSet.Enabled = effectiveSecurity > SecurityType.ViewOnly;

            // This can only turn Produce Reports off, never on, because it ANDs with the current
            // state. The tile selection handler is what enables it.
            rbtnProduceReports.Enabled = rbtnProduceReports.Enabled && effectiveSecurity > SecurityType.NoAccess;
        }

        #endregion
    }
}
