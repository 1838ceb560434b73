///  User Interface Design :
///  [Form] frmOperator10
///
/// <summary>
///    Main form class for Operator10 (.NET version).
/// </summary>

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

using Microsoft.Win32;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using AutoUpdater = ZendeLia.AutoUpdater;

using System.Diagnostics;


namespace ZendeLia
{
  /// <summary>
  ///    Main form class for Operator10 (.NET version).
  /// </summary>
  public partial class frmOperator10 : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    /// <summary>
    /// Startup work runs in a fixed order: a registry setting, the update-check preference, an
    /// early keycode read, the optional update check, license validation, and then ribbon and
    /// window setup. Any Environment.Exit call ends the process at once with exit code 0, failures
    /// included, so none of the later steps run. The steps after validation expect the license
    /// database to have been found or created.
    /// </summary>
    private void frmOperator10_Load(object sender, EventArgs e)
    {
      //
      //  Disable Internet Explorer auto-detect.  Steering web browser through a proxy is known to work.
      //
      string lzRegBase = "Software\\Microsoft\\.NETFramework";
      // The value is written under HKEY_LOCAL_MACHINE, which normally needs administrator rights.
      // Any failure is only logged and startup continues, so this setting is best effort.
      try
      {
        // CreateSubKey opens the key if it exists and creates it if it does not. The null check
        // covers the case where no key comes back.
        using (RegistryKey keyUser = Registry.LocalMachine.CreateSubKey(lzRegBase))
        {

          if (keyUser != null)
          {
            // The value 0 is stored as a DWORD.
            keyUser.SetValue("LegacyWPADSupport", 0, RegistryValueKind.DWord);
          }
        }
      }
      catch (Exception ex)
      {
        string error = "";
        // Permission failures get a different log message, but both paths carry on the same way.
        if (ex is UnauthorizedAccessException)
        {
          error = "Insufficient rights to write LegacyWPADSupport value to registry: " + ex.ToString();
        }
        else
        {
          error = "Error writing LegacyWPADSupport value to registry: " + ex.ToString();
        }
        ErrorHandler.WriteError(error);
      }
      //
      //  Check for automatic upgrade capability.
      //
      bool CheckForUpdates = true;
      // CheckForUpdates starts true and stays true when the value is missing, the key cannot be
      // opened, or reading throws.
      try
      {
        // The key path ends with the suffix from AppSplit(string.Empty), so each facility flavour
        // keeps its own Options key. The MRU_ and Options paths used later are built the same way.
        string lzRegPath = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\Options",
                            ZendeLiaLicense.AppSplit(string.Empty));

        // CreateSubKey under HKEY_CURRENT_USER creates the Options key on first run instead of
        // returning null.
        using (RegistryKey keyPath = Registry.CurrentUser.CreateSubKey(lzRegPath))
        {

          if (keyPath != null)
          {
            object key = keyPath.GetValue("CheckForUpdates", null, RegistryValueOptions.None);
            if (key != null)
            {
              // Only a value whose text is exactly "1" keeps checks on. For example, a DWORD 1
              // gives "1" and true; a DWORD 0 or the string "yes" gives false.
              CheckForUpdates = key.ToString().Equals("1");
            }
          }
        }

      }
      catch (Exception ex)
      {
        ErrorHandler.WriteError("Failed to read registry key CheckForUpdates:  " + ex.ToString());
      }

      // This stays empty if the early read below fails or is skipped. It is passed to the updater
      // in that state and is retried after validation.
      string licenseKeyCode = "";

      // ReadRegistry must run first, because serverName, dbName and dbLicenseName all come from
      // it.
      userVars.ReadRegistry();

      // Streamlined license checking when the DB name and server name are known.
      if (!string.IsNullOrEmpty(userVars.serverName) && !string.IsNullOrEmpty(userVars.dbName))
      {
        {
          // The early read uses the license database name held in userVars. The validation loop
          // instead asks the opened application database which license it references.
          string lzLicense = userVars.dbLicenseName;
          using (var licenseSql = new Sql(userVars.serverName, lzLicense))
          {
            if (licenseSql != null)
            {
              if (licenseSql.ConnectionOpen)
              {
                // An empty keycode here is only logged; the validation loop below reads the
                // keycode again and decides whether to stop.
                licenseKeyCode = licenseSql.ReadString("SELECT KeyCode FROM License");
                if (string.IsNullOrEmpty(licenseKeyCode))
                {
                  ErrorHandler.WriteError(string.Format("Failed initial attempt to read keycode from '{0}' on server '{1}'.",
                    lzLicense, userVars.serverName));
                }
                else
                {
                  // Only a non-empty keycode replaces userVars.strKeyCode.
                  userVars.strKeyCode = licenseKeyCode;
                }
              }
              else
              {
                ErrorHandler.WriteError(string.Format("Failed initial attempt to read keycode from '{0}' on server '{1}':  could not connect to database.",
                  lzLicense, userVars.serverName));
              }
            }
          }
        }
      }

      // The update check runs before license validation, so it may run with an empty keycode.
      if (CheckForUpdates)
      {
        // AppSplitting stays selected when AppSplit returns a facility type not listed in the
        // switch.
        AutoUpdater.AppType appType = AutoUpdater.AppType.AppSplitting;
        switch (ZendeLiaLicense.AppSplit())
        {
          case dataFacility.FacilityType.WasteWater:
            {
              appType = AutoUpdater.AppType.Operator10WW; break;
            }
          case dataFacility.FacilityType.Water:
            {
              appType = AutoUpdater.AppType.Operator10W; break;
            }
          case dataFacility.FacilityType.PreTreatment:
            {
              appType = AutoUpdater.AppType.Operator10P; break;
            }
        }
        // The keycode read above, possibly empty, goes to the updater together with the app type
        // picked by facility.
        AutoUpdater.DoUpdate(@"https://www.updates.example/AutoUpdate.xml", appType, licenseKeyCode, false, true, 1, AutoUpdater.RemindLaterFormat.Days);
      }

      //
      //  Validate this license.
      //
      try
      {
        if (userVars.SendDebugOutput)
        {
          Trace.WriteLine("Operator10 main - AppStartup()");
        }
        // A false result from AppStartup skips everything below and exits the process. A true
        // result leads to the seat and keycode checks.
        if (ZendeLiaLicense.AppStartup(this, true, true, false))
        {
          // A seat violation shows a message and exits. Every other seat result goes on to keycode
          // validation.
          if (userVars.SeatValidationResult == ZendeLiaLicense.SeatValidation.Violation)
          {
            if (userVars.SendDebugOutput)
            {
              Trace.WriteLine("Operator10 main - Operator10 seat violation (exiting)");
            }
            ZendeLiaMessageBox.Show(this, "The number of licensed seats has been violated for an extended period of time.  Operator10 will now exit." +
              "\n\n" + "Please contact ZendeLia Technical Support at 1-800-555-0100 for assistance.",
              Resources.frm_About_LicenseSeats,
              MessageBoxButtons.OK,
              MessageBoxIcon.Hand);
            Environment.Exit(0);
          }
          else
          {
            // Finalize form appearance based on licensing info.
            bool enabled = userVars.SeatValidationResult != ZendeLiaLicense.SeatValidation.Support_Expired;
            // Only a Support_Expired seat result relabels the support page and disables its five
            // buttons. Any other non-violation result enables them.
            rpageSupport.Text = enabled ? Resources.mnu_Support : Resources.mnu_SupportExpired;
            rbtnUpdates.Enabled = enabled;
            rbtnFileVersions.Enabled = enabled;
            rbtnGo2Tech.Enabled = enabled;
            rbtnWebsite.Enabled = enabled;
            rbtnEmail.Enabled = enabled;

            // This is set only after the user enters a new keycode from the expired-evaluation
            // prompt. Only then does a Purchase-type keycode bring up the thank-you message.
            bool calledNewKeyCode = false;

            // fType is the AppSplit suffix with leading underscores removed. It becomes the prefix
            // of a newly created license database's name.
            string fType = ZendeLiaLicense.AppSplit(string.Empty).TrimStart('_');
            // strRelease joins the assembly's major and minor version with the release resource.
            // For example, version 10.2 with a release value of "5" gives "10.2.5".
            string strRelease = string.Format("{0}.{1}.{2}",
              Assembly.GetExecutingAssembly().GetName().Version.Major,
              Assembly.GetExecutingAssembly().GetName().Version.Minor,
              Resources.Operator10Release);

            // The loop normally makes a single pass and leaves at the break at its end. Only the
            // continue after a successful new keycode entry repeats it, so the license name and
            // keycode are read again.
            while (true)
            {
              // Database opened at this point.
              //
              // Check for the proper validation for this application.
              //
              string strLicense = null;
              {
                // The parameterless Sql opens the application database. Its
                // dbLicenseNameFromDbName names the license database that this database
                // references.
                using (Sql licSql = new Sql())
                {
                  if (licSql != null)
                  {
                    if (licSql.ConnectionOpen)
                      strLicense = licSql.dbLicenseNameFromDbName;
                  }
                }
              }

              // The name is also empty when that connection did not open, so a failed connection
              // ends up at this same exit.
              if (string.IsNullOrEmpty(strLicense))
              {
                if (userVars.SendDebugOutput)
                {
                  Trace.WriteLine(string.Format("Operator10 main - the database '{0}' does not reference a license database (exiting)", userVars.dbName));
                }
                ZendeLiaMessageBox.Show(this,
                  string.Format("The database '{0}' does not reference a license database.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", userVars.dbName),
                  "Cannot Open Database",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Hand);
                Environment.Exit(0);
              }

              // The license database is opened by the name the application database gave, not by
              // userVars.dbLicenseName.
              using (Sql licSql = new Sql(userVars.serverName, strLicense, false))
              {
                if (licSql != null)
                {
                  if (licSql.ConnectionOpen)
                  {
                    // An empty keycode in an open license database is fatal.
                    string key = licSql.ReadString("SELECT KeyCode FROM License");

                    if (string.IsNullOrEmpty(key))
                    {
                      if (userVars.SendDebugOutput)
                      {
                        Trace.WriteLine(string.Format("Operator10 main - the license database '{0}' does not contain a keycode.", strLicense));
                      }
                      ZendeLiaMessageBox.Show(this,
                        string.Format("The license database '{0}' does not contain a keycode.", strLicense),
                        "Cannot Find Keycode",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                      Environment.Exit(0);
                    }

                    // The keycode is checked against the running package type and major release.
                    ZendeLiaLicense.KeyCodeMembers members = ZendeLiaLicense.KeyCodeValidate(key, ZendeLiaLicense.ActualPackageType, (ushort)ZendeLiaLicense.ActualReleaseMajor);
                    // An acceptable keycode never exits here. Each case below only shows a message
                    // and then leaves the loop to continue startup.
                    if (members.IsAcceptable)
                    {
                      // Keycode is valid.
                      if (members.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
                      {
                        // This is an evaluation keycode...
                        ZendeLiaMessageBox.Show(this,
                          string.Format("This evaluation copy of Operator10 {0} will expire on {1}.", strRelease, members.ExpirationDate.ToShortDateString()),
                          "Operator10 Evaluation",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Information);
                      }
                      else if (members.ExpirationType == ZendeLiaLicense.ExpirationType.License)
                      {
                        // A License-type keycode with an Expired result still counts as acceptable
                        // here, so the user is told and startup goes on.
                        if (members.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Expired)
                        {
                          // This is a permanent license that expired...
                          string format;
                          // The migration state changes only the message text.
                          if (userVars.migrationState)
                            format = "Your license of Operator10 {0} is in a migration state and expired on {1}.\n\nYou must contact ZendeLia Software at 1-800-555-0100 to rectify this situation.";
                          else
                            format = "Your license of Operator10 {0} expired on {1}.\n\nPlease contact ZendeLia Software at 1-800-555-0100 to renew the license.";

                          ZendeLiaMessageBox.Show(this,
                            string.Format(format, strRelease, members.ExpirationDate.ToShortDateString()),
                            "License Has Expired",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                        else if ((System.DateTime.Today >= DateTimeEx.FirstOfMonth(members.ExpirationDate)) &&
                                  (System.DateTime.Today <= members.ExpirationDate))
                        {
                          // This is a permanent license that will expire this month...
                          string format;
                          // This branch is reached when today lies from the first of the
                          // expiration month through the expiration date, inclusive. For an
                          // expiration on the 20th, the warning shows on the 1st through the 20th
                          // of that month and not before.
                          if (userVars.migrationState)
                            format = "Your license of Operator10 {0} is in a migration state and will expire on {1}.\nYou must complete the database migration process before that date to prevent a lock-out.\n\nYou may contact ZendeLia Software at 1-800-555-0100 to renew the license.";
                          else
                            format = "Your license of Operator10 {0} will expire on {1}.\n\nPlease contact ZendeLia Software at 1-800-555-0100 to renew the license.";

                          ZendeLiaMessageBox.Show(this,
                            string.Format(format, strRelease, members.ExpirationDate.ToShortDateString()),
                            "Operator10 License",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                      }
                      else if ((calledNewKeyCode) && (members.ExpirationType == ZendeLiaLicense.ExpirationType.Purchase))
                      {
                        // This is a First-Release of a Major Version of an application.
                        ZendeLiaMessageBox.Show(this,
                          string.Format("Thank you for your purchase of Operator10!\n\nYour support will expire on {0}.", members.ExpirationDate.ToShortDateString()),
                          "Operator10 Release",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Information);
                      }
                    }
                    else
                    {
                      // This keycode is invalid.
                      if (members.ValidationResult == ZendeLiaLicense.KeyCodeValidation.Invalid)
                      {
                        // The keycode is syntactically valid, but does not represent the product for which it was entered.
                        if (members.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
                        {
                          // This is an expired evaluation keycode...
                          DialogResult result = ZendeLiaMessageBox.Show(this,
                            "Please contact ZendeLia Software at 1-800-555-0100 for assistance." +
                            "\n\n" +
                            "Clicking 'Yes' will prompt for a new keycode.\n" +
                            "Clicking 'No' will cause Operator10 to close.",
                            string.Format(PrivateResources.GetResourceString("|.frm_About_LicenseEvaluation"), members.ExpirationDate.ToShortDateString()),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information);

                          // Yes opens keycode entry. Success re-runs validation, while failure,
                          // No, or closing the box exits.
                          switch (result)
                          {
                            case DialogResult.Yes:
                              {
                                // Manual entry of keycode - usually from an Evaluation key code.
                                if (!ZendeLiaLicense.NewKeyCode())
                                {
                                  Environment.Exit(0);
                                  break;
                                }
                                else
                                {
                                  calledNewKeyCode = true;
                                  // continue restarts the loop, so the newly applied keycode is
                                  // read from the license database and validated again.
                                  continue;
                                }
                              }
                            case DialogResult.No: { Environment.Exit(0); break; }
                            default: { Environment.Exit(0); break; }
                          }
                        }
                        else
                        {
                          // An Invalid keycode that is not an evaluation keycode ends the program
                          // after a warning.
                          ZendeLiaMessageBox.Show(this,
                            "Your license has expired.  Please contact ZendeLia Software at 1-800-555-0100 for assistance.",
                            "License Expired",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                          Environment.Exit(0);
                          break;
                        }
                      }
                    }
                  }
                  else
                  {
                    // This branch runs when the license database could not be opened. A database
                    // missing from the server can be created from a new keycode; one that exists
                    // but won't open is fatal.
                    string lzNewKeyCode = "";

                    // This lists the license database names on the server. It is compared with
                    // strLicense here and again before creating the database.
                    var dbNames = Sql.GetDatabaseNamesList(DatabaseType.License);
                    if (!dbNames.Contains(strLicense))
                    {
                      string msg = string.Format("The database '{0}' references the license '{1}', but that license does not exist.\n\nDo you wish to enter a keycode and have the license created?",
                        userVars.dbName, strLicense);
                      // Answering No exits; answering Yes asks for a keycode to build the license
                      // from.
                      if (ZendeLiaMessageBox.Show(this, msg, "License Does Not Exist", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                      {
                        // Automatic creation of license.
                        NewKeyCode nkcDialog = new ZendeLia.NewKeyCode();
                        // GetKeyCode returns the entered keycode. An empty result counts as
                        // cancelling and exits.
                        lzNewKeyCode = nkcDialog.GetKeyCode(null);

                        // The new license name is fType plus the first six characters of the
                        // keycode. For example, fType "X" and a keycode beginning "ABCDEF" give
                        // "XABCDEF", so the keycode must be at least six characters long.
                        if (!string.IsNullOrEmpty(lzNewKeyCode))
                        {
                          // Create License database.
                          strLicense = fType + lzNewKeyCode.Substring(0, 6);

                          // Create the license database in a License directory derived from the database's path.
                          string dbPath = "";
                          // GetDbPath fills dbPath through ref. When it returns false, no database
                          // is created here and the code goes on to try opening strLicense below.
                          var dti = new PervasiveDti();
                          if (dti.GetDbPath(userVars.serverName, userVars.dbName, ref dbPath))
                          {
                            // The index is found on the path with backslashes trimmed from both
                            // ends, then applied to the untrimmed path. For example,
                            // "D:\Data\Plant\" trims to "D:\Data\Plant", the last backslash is at
                            // index 7, and the license path becomes "D:\Data" plus "License",
                            // which is "D:\DataLicense".
                            int branchIdx = dbPath.Trim('\\').LastIndexOf('\\');
                            if (branchIdx > 0)
                            {
                              string licenseDbPath = dbPath.Substring(0, branchIdx) + "License";
                              // Creation is skipped when a database of the new name already
                              // exists. A failed creation shows an error and exits.
                              if ((!dbNames.Contains(strLicense)) &&
                                  (!dti.CreateDbName(userVars.serverName, strLicense, licenseDbPath)))
                              {
                                // Failed to create the license database.
                                ZendeLiaMessageBox.Show(this,
                                  string.Format("Failed to create the license database '{0}'.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", strLicense),
                                  "Database Creation Failed",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                                Environment.Exit(0);
                                break;
                              }
                            }
                          }
                        }
                        else
                        {
                          Environment.Exit(0);
                          break;
                        }
                      }
                      else
                      {
                        Environment.Exit(0);
                        break;
                      }
                    }
                    else
                    {
                      // The referenced license exists but could not be opened, which is treated as
                      // fatal.
                      ZendeLiaMessageBox.Show(
                        this,
                        string.Format("The database '{0}' references license '{1}', but Operator10 could not open it.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", userVars.dbName, strLicense),
                        "Failed to Open License",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                      Environment.Exit(0);
                      break;
                    }

                    // Keep trying to register the database, now that we've created it.
                    using (Sql createLicSql = new Sql(userVars.serverName, strLicense, false))
                    {
                      // If the database was able to be created ...
                      if ((createLicSql != null) &&
                          (createLicSql.ConnectionOpen))
                      {
                        // ok carries success across the keycode writes. Because && short-circuits,
                        // a failed statement stops the ones after it.
                        bool ok = true;

                        // Create the License and Seat tables
                        if ((new DatabaseTables().CreateTableDef(createLicSql, "License", null, true)) &&
                            (new DatabaseTables().CreateTableDef(createLicSql, "Seat", null, true)))
                        {
                          // The License table must end up with exactly one row. One row is updated
                          // in place, zero rows get an insert, and two or more rows are all
                          // deleted before one insert.
                          int rowCount = createLicSql.ReadDataTable("SELECT * FROM License").Rows.Count;
                          if (rowCount == 1)
                          {
                            // The keycode is passed as a VarChar parameter rather than placed in
                            // the SQL text.
                            var parKeyCode = new SqlParams("@keyCode", lzNewKeyCode, SqlDbType.VarChar);
                            ok = ok && createLicSql.Execute("UPDATE License SET "
                                + "KeyCode = @keyCode"
                                , parKeyCode);
                          }
                          else if (rowCount == 0)
                          {
                            ok = ok && createLicSql.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)",
                              new SqlParams("@keyCode", lzNewKeyCode, SqlDbType.VarChar));
                          }
                          else
                          {
                            ok = ok && createLicSql.Execute("DELETE FROM License");
                            ok = ok && createLicSql.Execute("INSERT INTO License (KeyCode) VALUES (@keyCode)",
                              new SqlParams("@keyCode", lzNewKeyCode, SqlDbType.VarChar));
                          }

                          if (ok)
                          {
                            // ApplyKeyCode must succeed after the row is written. On success a
                            // confirmation is shown and the loop's final break continues startup.
                            if (ZendeLiaLicense.ApplyKeyCode(lzNewKeyCode))
                            {
                              ok = true;
                              ZendeLiaMessageBox.Show(this,
                                string.Format("Successfully created license database '{0}'.", strLicense),
                                "License Creation Successful",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            }
                            else
                            {
                              // The name list is fetched again because it was read before the
                              // database was created. The delete only runs when the new database
                              // actually exists.
                              dbNames = Sql.GetDatabaseNamesList(DatabaseType.License);
                              if (dbNames.Contains(strLicense))
                              {
                                new PervasiveDti().DeleteDbName(userVars.serverName, strLicense, true);
                              }

                              ZendeLiaMessageBox.Show(this,
                                  string.Format("Failed to apply keycode for license '{0}'.", strLicense),
                                  "License Application Failed",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                              Environment.Exit(0);
                              break;
                            }
                          }
                          else
                          {
                            ZendeLiaMessageBox.Show(this,
                              string.Format("Failed to insert keycode into license database '{0}'.", strLicense),
                              "Failed to Set Keycode",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
                            // This path is taken when any of the update, insert or delete
                            // statements above returned false.
                            Environment.Exit(0);
                            break;
                          }
                        }
                        else
                        {
                          ZendeLiaMessageBox.Show(this,
                            string.Format("Failed to create tables for license database '{0}'.\n\nPlease contact ZendeLia Software at 1-800-555-0100 for assistance.", strLicense),
                            "Table Creation Failed",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                          // This path is taken when either the License or the Seat table could not
                          // be created.
                          Environment.Exit(0);
                          break;
                        }
                      }
                    } // using
                  }
                } // using licSql
              }
              // This single break is how every non-exiting path leaves the loop.
              break;
            } // while
          }
        }
        else
        {
          // This is where a false result from AppStartup ends the process.
          Environment.Exit(0);
        }
      }
      catch (Exception ex)
      {
        // Any exception during validation is shown to the user and logged with its full text, and
        // then the process exits.
        ErrorHandler.Show(
          "An error occurred during application startup.  Operator10 must now close.",
          ex.Message,
          ex);
        ErrorHandler.WriteError(
        "Failure during AppStartup...closing Operator10:\n" +
              ex.ToString());
        Environment.Exit(0);
      }

      // Retrieves the keycode
      if ((string.IsNullOrEmpty(licenseKeyCode)) &&
          (!string.IsNullOrEmpty(userVars.serverName)) &&
          (!string.IsNullOrEmpty(userVars.dbName)))
      {
        // If the early read produced nothing, for example because the name was only created during
        // validation, the keycode is read again from the license database named in userVars.
        using (Sql licSql = new Sql(userVars.serverName, userVars.dbLicenseName))
        {
          if ((licSql != null) &&
              (licSql.ConnectionOpen))
          {
            licenseKeyCode = licSql.ReadString("SELECT KeyCode FROM License");
          }
        }
      }

      // Retrieve the expiration type of the license in force
      ZendeLiaLicense.KeyCodeMembers licMembers = null;
      // licMembers stays null when no keycode is known.
      if (!string.IsNullOrEmpty(licenseKeyCode))
      {
        using (Sql licSql = new Sql(userVars.serverName, userVars.dbLicenseName))
        {
          if ((licSql != null) &&
              (licSql.ConnectionOpen))
          {
            string keycode = licSql.ReadString("SELECT KeyCode FROM License");
            if (!string.IsNullOrEmpty(keycode))
            {
              // Here the keycode is validated with PackageType.Any, and in this method licMembers
              // is used only for its UserCount seat limit.
              licMembers = ZendeLiaLicense.KeyCodeValidate(keycode, ZendeLiaLicense.PackageType.Any, (ushort)ZendeLiaLicense.ActualReleaseMajor);
            }
          }
        }
      }

      // License flags set in userVars decide which ribbon items and pages show.
      rbtnOPCDDE.Visibility = userVars.OPCDDELicense ? BarItemVisibility.Always : BarItemVisibility.Never;

      rgrpDataPort.Visible = userVars.DataPortLicense;

      // The biosolids page needs both the wastewater facility type and the biosolids license.
      // Septic hauling needs only the wastewater type.
      rpageBiosolids.Visible = ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.WasteWater && userVars.BioSolidsLicense;
      rpagePretreatment.Visible = ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.PreTreatment;
      rpageSepticHauling.Visible = ZendeLiaLicense.AppSplit() == dataFacility.FacilityType.WasteWater;

      // The as cast gives null when the stored item is not a string.
      _FacName = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;

      // Package types not listed here leave the form's Text as designed.
      switch (ZendeLiaLicense.ActualPackageType)
      {
        case ZendeLiaLicense.PackageType.Wastewater:
          {
            Text = "Operator10\u00AE Wastewater";
            break;
          }
        case ZendeLiaLicense.PackageType.Water:
          {
            Text = "Operator10\u00AE Water";
            break;
          }
        case ZendeLiaLicense.PackageType.Pretreatment:
          {
            Text = "Operator10\u00AE Pretreatment";
            break;
          }
      }

      // Form Icon
      Icon = ZendeLiaLicense.AppSplitIcon(false);
      rpinAppManual.Glyph = ZendeLiaLicense.AppSplitImage(false, false);

      // Use the F1 keystroke to activate the manual.  Ignore the web address.
      _help.SetHelpKeyword(this, @"Operator10.htm");

      //
      //  Set the DBAdmin active site/database/facility status label.
      //
      int nInitialView = BuildViewsMenu();

      // BuildViewsMenu returns the index of the view to open first. A negative index means none,
      // so controls are disabled and dashboard security is applied instead.
      if (nInitialView >= 0)
      {
        OpenDashboardView(nInitialView);
      }
      else
      {
        SetControlsEnabled(false);
        ApplyDashboardSecurity();
      }

      ZendeLiaTheme.ApplyAppTheme();

      SetServerDBFacStatusLabel();

      rbtnVersion.Caption = string.Format("Version:  {0}", ZendeLiaLicense.ActualVersionString);

      // This is the number of client seats in use on the server, cast to int.
      var usedSeats = (int)ZendeLiaLicense.SeatValidate(ZendeLiaLicense.SeatType.Client, userVars.serverName);
      // A UserCount of 255 is shown as unlimited. For example, 3 seats used of 5 licensed gives
      // "Seats:  3 of 5".
      var licSeats = (licMembers.UserCount == 255) ? "unlimited" : licMembers.UserCount.ToString();

      rbtnSeats.Caption = string.Format("Seats:  {0} of {1}", usedSeats, licSeats);

      // The error glyph shows when seats in use exceed UserCount. For example, 6 used of 5
      // licensed shows it.
      if ((licMembers != null) && (usedSeats > licMembers.UserCount))
      {
        rbtnSeats.Glyph = Resources.Status_Error;
      }

      // Get the window position
      try
      {
        // OpenSubKey opens the key read-only and returns null when it is missing, which leaves the
        // designed size and state in place.
        string lzRegPath = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\MRU_",
                            ZendeLiaLicense.AppSplit(string.Empty));

        using (RegistryKey keyPath = Registry.CurrentUser.OpenSubKey(lzRegPath))
        {
          if (keyPath != null)
          {
            object key = keyPath.GetValue("WindowPosition", null);
            if (key is string)
            {
              // RemoveEmptyEntries drops empty fields, so an empty field shifts every later
              // field's position.
              string[] parts = (key as string).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
              // At least ten fields are needed; fields 6 to 9 hold left, top, right and bottom.
              // For example, 100, 50, 900 and 650 give a location of (100,50) and a size of 800 by
              // 600.
              if (parts.Length > 9)
              {
                // Position and size
                int left, top, right, bottom;
                Rectangle Bounds = new Rectangle();
                if (int.TryParse(parts[6], out left) &&
                    int.TryParse(parts[7], out top) &&
                    int.TryParse(parts[8], out right) &&
                    int.TryParse(parts[9], out bottom))
                {
                  Bounds.Location = new Point(left, top);
                  Bounds.Size = new Size(right - left, bottom - top);
                  this.Bounds = Bounds;
                }
              }

              int windowState;
              // Field 1 chooses the state: 6 minimizes, 3 maximizes, and 1 or any other number
              // gives Normal.
              if ((parts.Length > 1) && int.TryParse(parts[1], out windowState))
              {
                switch (windowState)
                {
                  case 6: // minimized
                    this.WindowState = FormWindowState.Minimized;
                    break;
                  case 1: // normal
                  default:
                    this.WindowState = FormWindowState.Normal;
                    // Only the normal state records _restoreBounds, taken from the bounds just
                    // loaded from the registry.
                    _restoreBounds = this.Bounds;
                    break;
                  case 3: // maximized
                    this.WindowState = FormWindowState.Maximized;
                    break;
                }
              }

              // FullScreen is read only when a saved WindowPosition string exists. Only an integer
              // value of 1 turns it on; the "" default and any non-integer value leave it off.
              bool FullScreen = false;
              lzRegPath = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\Options",
                    ZendeLiaLicense.AppSplit(string.Empty));

              // If FullScreen mode is on, the window state maximized supersedes it.
              using (RegistryKey keyOptions = Registry.CurrentUser.OpenSubKey(lzRegPath))
              {
                if (keyOptions != null)
                {
                  key = keyOptions.GetValue("FullScreen", "");
                  if ((key != null) && (key is int))
                  {
                    FullScreen = (int)key == 1;
                  }
                }
                if (FullScreen)
                {
                  this.WindowState = FormWindowState.Maximized;
                }
              }

            }
          }
        }

      }
      catch (Exception ex)
      {
        // A failure here is logged and keeps whatever size and state had already been applied.
        ErrorHandler.LastError = ex;
        ErrorHandler.WriteError("Failed to retrieve window position/size from Registry.");
      }

      // Apparently the Window State has some effect on what's happening...
      // We should set the ribbon state based on settings.
      object obj = dataUserInfo.GetItemData(dataUserInfo.Category.System, "Operator10QAT");
      // The quick access toolbar layout is stored as a string. A null or empty value leaves the
      // designed toolbar.
      if ((obj is string) && (!string.IsNullOrEmpty(obj as string)))
      {
        using (MemoryStream ms = new MemoryStream())
        {
          using (StreamWriter sw = new StreamWriter(ms))
          {
            sw.Write(obj as string);
            sw.Flush();
            // The stream is flushed and rewound to position 0 so the restore reads the layout from
            // its start rather than from the end.
            ms.Position = 0;
            ribbon.Toolbar.RestoreLayoutFromStream(ms);
          }
        }
      }

      obj = dataUserInfo.GetItemData(dataUserInfo.Category.System, "Operator10QATPosition");
      if (obj is int)
      {
        // The stored integer is cast straight to the toolbar location enum.
        ribbon.ToolbarLocation = (DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation)(int)obj;
      }

      obj = dataUserInfo.GetItemData(dataUserInfo.Category.System, "Operator10RibbonMinimized");
      // Only a stored bool changes whether the ribbon is minimized.
      if (obj is bool)
      {
        ribbon.Minimized = (bool)obj;
      }

      // Misc. customization
      ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
      // The ribbon gets a Bitmap built from the image AppSplitImage returns.
      ribbon.ApplicationIcon = new Bitmap(ZendeLiaLicense.AppSplitImage(true, true));
      ribbon.ApplicationButtonText = "";
      ribbon.RibbonStyle = RibbonControlStyle.Office2007;
      // Refer to: http://www.devexpress.com/Support/Center/Question/Details/T152207/how-to-remove-an-image-from-a-header-panel-and-shrink-the-paneland-not-leave-white-space
      SkinElement element = RibbonSkins.GetSkin(UserLookAndFeel.Default)[RibbonSkins.SkinFormApplicationButton];
      // The skin element comes from the default look and feel's ribbon skin, so the change applies
      // to that shared skin.
      element.Image.SetImage((Image)null, Color.Empty);
      element.Size.MinSize = new Size(48, 48);

      rbtnAddInternalChartContainer.Visibility = BarItemVisibility.Never;

      // Both DataPort pins use the eighth image (index 7) from smallImages.
      rpinDataPortManual.Glyph = smallImages.Images[7];
      rpinDataPortLog.Glyph = smallImages.Images[7];

      // Clock
      rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat);
      _clockTimer = new Timer();
      _clockTimer.Interval = 500; // half-second
      _clockTimer.Tick += new EventHandler((s, ea) =>
      {
        rstaticClock.Caption = DateTime.Now.ToString(userVars.timeFormat);
      });
      _clockTimer.Start();

      frmImageBrowser.PreloadBrowseImages();

      StartDDEServer();

      // Septic hauling and its setup are enabled only for one database provider type.
      rbtnSepticHauling.Enabled = userVars.providerType == DBProviderType.Pervasive;
      rbtnSepticHaulingSetup.Enabled = userVars.providerType == DBProviderType.Pervasive;

      // When septic hauling is off, four buttons get a tooltip giving the reason from the resource
      // text.
      if (!rbtnSepticHauling.Enabled)
      {
        string txtTooltip = Resources.txt_SepticHauling_Pervasive_Warning;
        rbtnSepticHauling.SuperTip = new DevExpress.Utils.SuperToolTip();
        rbtnSepticHauling.SuperTip.Items.Add(txtTooltip);
        rbtnHauler.SuperTip = new DevExpress.Utils.SuperToolTip();
        rbtnHauler.SuperTip.Items.Add(txtTooltip);
        rbtnDischargeType.SuperTip = new DevExpress.Utils.SuperToolTip();
        rbtnDischargeType.SuperTip.Items.Add(txtTooltip);
        rbtnDischargerAccounts.SuperTip = new DevExpress.Utils.SuperToolTip();
        rbtnDischargerAccounts.SuperTip.Items.Add(txtTooltip);
      }
    }

    /// <summary>
    /// Only a right click does anything. The clicked control is stored for rbtnCopy_ItemClick, and
    /// the click point is converted from control to screen coordinates for the popup.
    /// </summary>
    private void ShowCopyPopupMenu(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        TargetControl = sender as Control;
        popupMenuCopy.ShowPopup(TargetControl.PointToScreen(e.Location));
      }
    }

    /// <summary>
    /// Each label handler passes the mouse-up event to the shared copy menu.
    /// </summary>
    private void LblSupportData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
    }

    private void LblFeaturesData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
    }

    private void LblCurrentUserData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
    }

    private void LblVersionData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
    }

    private void LblBuildNumberData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
    }

    private void LblDatabaseEngineData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
    }

    /// <summary>
    /// A left click also opens the database utilities dialog, but only for users whose DBAdmin
    /// security type is Access.
    /// </summary>
    private void LblServerDatabaseData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
      if (e.Button == MouseButtons.Left)
      {
        if (dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access)
        {
          using (frmDbUtilities dbutil = new frmDbUtilities(userVars.serverName, userVars.dbName))
          {
            dbutil.ShowDialog(this, null);
          }
        }
      }
    }

    /// <summary>
    /// A left click starts keycode entry, and the application info is refreshed only when a keycode
    /// was applied.
    /// </summary>
    private void LblLicenseData_MouseUp(object sender, MouseEventArgs e)
    {
      ShowCopyPopupMenu(sender, e);
      if (e.Button == MouseButtons.Left)
      {
        // Manual entry of keycode - usually from an Evaluation key code.
        if (ZendeLiaLicense.NewKeyCode())
        {
          // Completed with an applied keyCode.
          UpdateAppInfo();
        }
      }
    }

    /// <summary>
    /// TargetControl is empty until a label has been right-clicked, so Copy does nothing before
    /// then.
    /// </summary>
    private void rbtnCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (TargetControl != null)
      {
        Clipboard.SetText(TargetControl.Text);
      }
    }

    /// <summary>
    /// Setting DialogResult on the flyout dialog is how it gets dismissed with the given result.
    /// </summary>
    private void CloseDialog(DialogResult result)
    {
      // Dismiss the dialog
      flyoutDialog.DialogResult = result;
    }

    /// <summary>
    /// Shown runs after Load, so the splash screen stays up through all of the license and settings
    /// work.
    /// </summary>
    private void frmOperator10_Shown(object sender, EventArgs e)
    {
      // Form is shown, so close splasher.
      frmSplashScreen.CloseForm();
      // A normal window is kept within the screen's working area, as Windows keeps it within the screen: its designed
      // size grown by the font scaling, or a saved position, can be larger than the screen.
      if (this.WindowState == FormWindowState.Normal)
        this.Bounds = Rectangle.Intersect(this.Bounds, Screen.GetWorkingArea(this));
      // The form is activated after the splash screen closes so that it comes to the front.
      this.Activate();
    }
  }
}
