/*
 * Creates databases for the maintenance form in two ways: as a sample database restored from a zip
 * beside the program, or as an empty database built from a dialog's choices. It also adds a
 * facility through an edit grid. CreateSampleDatabase picks the sample by the licensed application
 * split and finds the zip locally or through a UNC or mapped-drive path. It checks the zip's
 * comment, chooses an unused name, reads the storage folder from the license database and creates
 * the SQL database, then restores the backup through ProcessDatabaseBackup and moves every stored
 * date into the current year. CallCreateFacilityForm and DoKeycodeRequest temporarily point
 * userVars.serverName and dbName at the tree's selection and restore them afterwards, while the
 * HTML panel link handlers run actions and then redraw the info panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Management;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;

using ZendeLia.SharedResources.Properties;

using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

using Ionic.Zip;

using TheArtOfDev.HtmlRenderer.Core.Entities;

namespace ZendeLia
{
  /// <summary>Main form for the Database Maintenance program.</summary>
  public partial class frmDatabase : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    #region CreateSampleDatabase

    /// <summary>
    /// Returns the name of the created sample database, or an empty string for an unlicensed split,
    /// a missing or rejected zip, a cancelled license choice or a directory failure. Once a free
    /// name is chosen it becomes the result, so later steps that find no storage path or no open
    /// connection still return that name.
    /// </summary>
    string CreateSampleDatabase()
    {
      string result = "";

      string sampleType = "";
      string zipPrefix = "";
      string appName = "";

      // The licensed split picks both the text used in the database name and the code used in the
      // zip name. Any other split leaves sampleType empty, and the method returns an empty string
      // without showing a message.
      switch (ZendeLiaLicense.AppSplit())
      {
        case dataFacility.FacilityType.WasteWater:
        {
          sampleType = "Wastewater";
          appName = "WAS";
          break;
        }
        case dataFacility.FacilityType.Water:
        {
          sampleType = "Water";
          appName = "WTR";
          break;
        }
        case dataFacility.FacilityType.PreTreatment:
        {
          sampleType = "Pretreatment";
          appName = "PRE";
          break;
        }
      }

      if (!string.IsNullOrEmpty(sampleType))
      {
        // For the Water split the file looked for is Sample_WTR.zip in the program's startup
        // folder.
        zipPrefix = "Sample_" + appName;
        string zipFileName = Path.Combine(Application.StartupPath, zipPrefix + ".zip");

        // When the zip is not found under the startup path as given, the path is rebuilt in
        // network form so the file can be looked up on the share itself.
        if (!File.Exists(zipFileName))
        {
          Uri uri = new Uri(Application.StartupPath);
          // A UNC startup path is unescaped from the URI's local path and lower-cased before the
          // zip name is appended.
          if (uri.IsUnc)
          {
            zipFileName = Path.Combine(Uri.UnescapeDataString(uri.LocalPath).ToLower(), zipPrefix + ".zip");
          }
          else
          {
            try
            {
              // For a drive path, the first two characters (drive letter and colon) are looked up
              // through WMI. ProviderName is non-null only for a mapped network drive, and then it
              // replaces the drive prefix to form a share path. Lookup errors are only logged,
              // which leaves the earlier path for the existence check below.
              ManagementObject mo = new ManagementObject(@"Win32_LogicalDisk.DeviceID='" + Uri.UnescapeDataString(uri.LocalPath).Substring(0, 2) + "'");
              if (mo["ProviderName"] != null)
              {
                zipFileName = Path.Combine((Convert.ToString(mo["ProviderName"]) + Uri.UnescapeDataString(uri.LocalPath).Remove(0, 2)).ToLower(), zipPrefix + ".zip");
              }
            }
            catch (Exception ex)
            {
              ErrorHandler.WriteError("Error in frmDatabase::CreateSampleDatabase(): " + ex.Message);
            }
          }
        }

        if (File.Exists(zipFileName))
        {
          // No version is read from the zip here; the blank value is passed unchanged to the
          // restore.
          double DatabaseVersion = TypedData.Blank.Value;

          try
          {
            using (ZipFile zip = ZipFile.Read(zipFileName))
            {
              // The zip must carry a non-empty comment, and the licensed split cast to short must
              // not be negative; otherwise the file is rejected as the wrong type and nothing is
              // created.
              if (String.IsNullOrEmpty(zip.Comment) || (short)ZendeLiaLicense.AppSplit() < 0)
              {
                ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, "Incompatible File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
              }
              // Carriage returns are dropped first, so the comment must be exactly one line equal
              // to the fixed backup marker text, whether it was saved with CRLF or LF endings.
              string comment = zip.Comment.Replace("\r", "");
              if (comment.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length != 1 || !(comment.Equals("Operator10 XML Database Backup")))
              {
                ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, "Incompatible File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
              }
            }
          }
          catch
          {
            // Any exception while opening or reading the zip is reported as an incompatible file,
            // and an empty string is returned.
            ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, Resources.err_Continue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return "";
          }

          string SelectedServer = zendeLiaServerTree.SelectedServer;
          string baseName = string.Format(@"" + sampleType + " Sample");

          string actualName = baseName;
          // Picks a name not used on the server. If "Water Sample" exists it tries "Water
          // Sample1", then "Water Sample2", and so on, raising count after each try until the list
          // has no match.
          List<string> dbList = Sql.GetDatabaseNamesList(SelectedServer, DatabaseType.AnyData);
          bool nameTaken = dbList.Contains(baseName, false);
          int count = 1;
          while (nameTaken)
          {
            actualName = baseName + count.ToString();
            nameTaken = dbList.Contains(actualName, false);
            count++;
          }

          if (!string.IsNullOrEmpty(actualName))
          {
            result = actualName;

            string cs = "";
            string sqlStmt = "";

            // Get Sample Database License Name.
            string sLicName = "";
            // An empty server selection falls back to localhost for the license lookup and for
            // every later connection in this method.
            if (string.IsNullOrEmpty(SelectedServer)) SelectedServer = "localhost";
            List<string> lList = Sql.GetDatabaseNamesList(SelectedServer, DatabaseType.License);
            // A license database is chosen automatically only when exactly one license database
            // name starts with the split string minus its first character. With zero or several
            // matches the user picks one, and cancelling that picker returns an empty string.
            string sample_lic_base = ZendeLiaLicense.AppSplit("").Substring(1);
            if (lList.Count(db => { return db.StartsWith(sample_lic_base); }) == 1)
            {
              sLicName = lList.First(db => { return db.StartsWith(sample_lic_base); });
            }
            else
            {
              DataRow dr = new dataDbName(SelectedServer, DatabaseType.License).GetSelectedItem(this);
              if (dr == null) return "";
              sLicName = dr["DbName"] as string;
            }

            if (!string.IsNullOrEmpty(sLicName))
            {
              string dbPath = "";
              using (Sql licenseSql = new Sql(SelectedServer, sLicName))
              {
                if (licenseSql != null && licenseSql.ConnectionOpen)
                {
                  // StoragePath in the License table is the parent folder, and the new database
                  // gets a subfolder named after it. An unreadable or blank path skips creation
                  // entirely.
                  dbPath = licenseSql.ReadString("SELECT StoragePath FROM License");
                }
              }

              if (!string.IsNullOrWhiteSpace(dbPath))
              {
                dbPath = Path.Combine(dbPath, actualName);

                // Create unique directory for new database.
                if (!Directory.Exists(dbPath))
                {
                  try
                  {
                    Directory.CreateDirectory(dbPath);
                  }
                  catch (Exception ex)
                  {
                    // Permission failures get their own message, and any other failure shows the
                    // exception text. Either way nothing is created on the server and the method
                    // returns an empty string.
                    if (ex is SecurityException || ex is UnauthorizedAccessException)
                    {
                      ZendeLiaMessageBox.Show(this, string.Format("Unable to create directory '{0}'.", dbPath), PrivateResources.GetResourceString("|.err_Permission"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                      ZendeLiaMessageBox.Show(this, ex.Message, string.Format("Attempt to create directory {0} failed.", dbPath), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return "";
                  }
                }

                // The SQL database is created with its files under dbPath, and the backup is
                // restored into it before any date adjustment runs.
                Sql.CreateDatabase(SelectedServer, actualName, dbPath);

                ProcessDatabaseBackup(zipFileName, SelectedServer, actualName, dbPath, DatabaseVersion, sLicName);

                using (Sql userSql = new Sql(SelectedServer, actualName))
                {
                  if (userSql != null && userSql.ConnectionOpen)
                  {
                    // The table-wide date updates below run with a command timeout five times this
                    // connection's default.
                    userSql.CommandTimeout = userSql.CommandTimeout * 5;

                    // Add new database node to the database tree.
                    TreeNode tn = zendeLiaServerTree.AddDatabaseNode(actualName);

                    // success chains every update with &&, so after the first failed statement the
                    // remaining Execute calls are skipped by short-circuiting. The loop still adds
                    // facility nodes, and the tree is still sorted and selected.
                    bool success = true;
                    // Each facility row names a Directory that prefixes its own tables, such as
                    // Directory_Data and Directory_PreLimit. Rows with an empty name or directory
                    // are skipped.
                    cs = @"SELECT FacName, Directory FROM Facility";
                    DataTable tbl = userSql.ReadDataTable(cs);
                    foreach (DataRow dr in tbl.Rows)
                    {
                      var FacName = dr["FacName"] as string;
                      var Directory = dr["Directory"] as string;

                      if (!string.IsNullOrEmpty(FacName) && !string.IsNullOrEmpty(Directory))
                      {
                        // Add new facility node to the database tree.
                        zendeLiaServerTree.AddFacilityNode(tn, FacName);

                        // Update DataValues table.
                        sqlStmt = @"UPDATE {0}_Data SET DateTime = {{fn CONCAT('{1}', SUBSTRING(DateTime,5,8))}}";
                        // The stored text keeps characters 5 to 12 and gets the current year as
                        // its first four characters, so a value shaped YYYYMMDDhhmm moves to the
                        // same month, day and time this year. The doubled braces come out of
                        // string.Format as the ODBC escape braces.
                        sqlStmt = string.Format(sqlStmt, Directory, DateTime.Now.Year);
                        success = success && userSql.Execute(sqlStmt);

                        if (success)
                        {
                          // Update Limits table.
                          sqlStmt = string.Format(@"SELECT LimitType, LocName, ParName, EffectiveDate FROM ""{0}_PreLimit""", Directory);
                          DataTable tblLimit = userSql.ReadDataTable(sqlStmt);
                          if (tblLimit != null)
                          {
                            foreach (DataRow drLimit in tblLimit.Rows)
                            {
                              // Limits with a zero effective date are left alone. Others are
                              // decoded from the integer date, rebuilt with the current year and
                              // the same month and day, and written back through ToJulian.
                              if ((int)drLimit["EffectiveDate"] != 0)
                              {
                                int dt = (int)drLimit["EffectiveDate"];
                                DateTime d = dt.ToDateTime();
                                DateTime newD = new DateTime(DateTime.Now.Year, d.Month, d.Day);

                                // The row is matched on limit type, location, parameter and the
                                // old EffectiveDate, since this SELECT reads no single key column.
                                sqlStmt = string.Format(@"UPDATE {0}_PreLimit SET EffectiveDate = @newDate " +
                                                        "WHERE LimitType = @limitType AND LocName = @locName " +
                                                        "AND ParName = @parName AND EffectiveDate = @effDate",
                                  Directory);
                                SqlParams sqlParams = new SqlParams(
                                    new ZendeLiaSqlParam("@newDate", newD.ToJulian(), SqlDbType.Int),
                                    new ZendeLiaSqlParam("@limitType", drLimit["LimitType"], SqlDbType.SmallInt),
                                    new ZendeLiaSqlParam("@locName", drLimit["LocName"], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parName", drLimit["ParName"], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@effDate", dt, SqlDbType.Int)
                                  );
                                success = success && userSql.Execute(sqlStmt, sqlParams);
                              }
                            }
                          }
                        }

                        // Update BioApp table.
                        sqlStmt = @"UPDATE {0}_BioApp SET Date = {{fn CONCAT('{1}', SUBSTRING(Date,5,4))}}";
                        // BioApp.Date keeps characters 5 to 8 behind the new year prefix.
                        sqlStmt = string.Format(sqlStmt, Directory, DateTime.Now.Year);
                        success = success && userSql.Execute(sqlStmt);

                        // Update SectionHist table.
                        sqlStmt = @"UPDATE {0}_SectionHist SET ""DateTime"" = {{fn CONCAT('{1}', SUBSTRING(DateTime,5,8))}}";
                        sqlStmt = string.Format(sqlStmt, Directory, DateTime.Now.Year);
                        success = success && userSql.Execute(sqlStmt);
                      }
                    }

                    // DataNotes has no facility prefix, so it is updated once after the facility
                    // loop with the same year replacement.
                    sqlStmt = @"UPDATE DataNotes SET DataDateTime = {{fn CONCAT('{0}', SUBSTRING(DataDateTime,5,8))}}";
                    sqlStmt = string.Format(sqlStmt, DateTime.Now.Year);
                    success = success && userSql.Execute(sqlStmt);

                    if (success)
                    {
                      // Update Sampling table.
                      sqlStmt = @"SELECT ID, LocDate FROM SamplingLoc";
                      DataTable tblLoc = userSql.ReadDataTable(sqlStmt);
                      if (tblLoc != null)
                      {
                        foreach (DataRow drLoc in tblLoc.Rows)
                        {
                          // Each sampling location's LocDate is moved to the current year with the
                          // same month and day, and the row is updated by its ID.
                          int dt = (int)drLoc["LocDate"];
                          DateTime d = dt.ToDateTime();
                          DateTime newD = new DateTime(DateTime.Now.Year, d.Month, d.Day);

                          sqlStmt = @"UPDATE SamplingLoc SET LocDate = @newDate WHERE ID = @id";
                          SqlParams sqlParams = new SqlParams(
                              new ZendeLiaSqlParam("@newDate", newD.ToJulian(), SqlDbType.Int),
                              new ZendeLiaSqlParam("@id", drLoc["ID"], SqlDbType.Int)
                            );
                          success = success && userSql.Execute(sqlStmt, sqlParams);
                        }
                      }
                    }

                    if (success)
                    {
                      // Update SamplingParameters table.
                      sqlStmt = @"SELECT ID, AnalCompDate, AnalStartDate, QCDate FROM SamplingPar";
                      DataTable tblPar = userSql.ReadDataTable(sqlStmt);
                      if (tblPar != null)
                      {
                        foreach (DataRow drPar in tblPar.Rows)
                        {
                          // Each of the three dates is moved only when positive; otherwise it
                          // stays 0 in the update. The row is written only if at least one was
                          // positive. For example, a set AnalCompDate with the other two at 0
                          // writes the new completion date and zeros for the rest.
                          int analComp = 0;
                          int analStart = 0;
                          int qc = 0;

                          int dt = (int)drPar["AnalCompDate"];
                          if (dt > 0)
                          {
                            DateTime d = dt.ToDateTime();
                            analComp = new DateTime(DateTime.Now.Year, d.Month, d.Day).ToJulian();
                          }

                          dt = (int)drPar["AnalStartDate"];
                          if (dt > 0)
                          {
                            DateTime d = dt.ToDateTime();
                            analStart = new DateTime(DateTime.Now.Year, d.Month, d.Day).ToJulian();
                          }

                          dt = (int)drPar["QCDate"];
                          if (dt > 0)
                          {
                            DateTime d = dt.ToDateTime();
                            qc = new DateTime(DateTime.Now.Year, d.Month, d.Day).ToJulian();
                          }

                          if (analComp > 0 || analStart > 0 || qc > 0)
                          {
                            sqlStmt = @"UPDATE SamplingPar SET AnalCompDate = @newComp, " +
                                      "AnalStartDate = @newStart, QCDate = @newQC WHERE ID = @id";
                            SqlParams sqlParams = new SqlParams(
                                new ZendeLiaSqlParam("@newComp", analComp, SqlDbType.Int),
                                new ZendeLiaSqlParam("@newStart", analStart, SqlDbType.Int),
                                new ZendeLiaSqlParam("@newQC", qc, SqlDbType.Int),
                                new ZendeLiaSqlParam("@id", drPar["ID"], SqlDbType.Int)
                              );
                            success = success && userSql.Execute(sqlStmt, sqlParams);
                          }
                        }
                      }
                    }

                    // Update Logged Documents.
                    sqlStmt = @"UPDATE LoggedDocs SET DateLogged = {{fn CONCAT('{0}', SUBSTRING(DateLogged, 5, 8))}}";
                    // LoggedDocs.DateLogged gets the same year replacement, keeping characters 5
                    // to 12.
                    sqlStmt = string.Format(sqlStmt, DateTime.Now.Year);
                    success = success && userSql.Execute(sqlStmt);

                    // After all updates the tree is sorted and collapsed, and the new database
                    // node is made visible and selected.
                    zendeLiaServerTree.Sort();

                    zendeLiaServerTree.CollapseAll();
                    tn.EnsureVisible();
                    zendeLiaServerTree.SelectDatabase(actualName);
                  }
                }
              }
            }
          }
        }
        else
        {
          ZendeLiaMessageBox.Show(this, string.Format("Could not find the " + sampleType + " sample data file '{0}'.", zipPrefix + ".zip"), "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
      return result;
    }

    /// <summary>
    /// Restores the backup zip (Operator10Backup.xml) into the new database inside a progress dialog.
    /// </summary>
    private void ProcessDatabaseBackup(string ZipFileName, string ServerName, string DatabaseName, string DatabasePath, double DatabaseVersion, string LicenseName)
    {
      // processDatabaseBackup_Main is passed to the progress dialog without arguments, so the zip
      // and the restore arguments are stored in form fields first. The zip is disposed when the
      // modal dialog returns, so those fields are only usable while the dialog runs.
      using (ZipFile zip = new ZipFile(ZipFileName))
      {
        zipFile = zip; this.ZipFileName = ZipFileName; this.ServerName = ServerName; this.DatabaseName = DatabaseName;
        this.DatabasePath = DatabasePath; this.DatabaseVersion = DatabaseVersion; this.LicenseName = LicenseName;
        ZendeLiaProgress.ShowDialog(this, null, processDatabaseBackup_Main);
      }
    }

    #endregion

    #region CallCreateFacilityForm

    /// <summary>
    /// Shows an add-mode edit dialog for one new facility row in the given database, then adds its
    /// tree node and creates its data folders.
    /// </summary>
    private void CallCreateFacilityForm(string Database)
    {
      // The shared server and database in userVars are switched to the tree's server and the
      // target database for the duration of the dialog, and restored at the end.
      string savedServerName = userVars.serverName;
      string savedDbName = userVars.dbName;
      userVars.serverName = zendeLiaServerTree.SelectedServer;
      userVars.dbName = Database;

      dataFacility fac = new dataFacility();

      ZendeLiaForm fInput = new ZendeLiaForm();

      ZendeLiaGrid grid = new ZendeLiaGrid();
      ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
      fInput.Controls.Add(grid);
      grid.Text = string.Format(Resources.dataDbFac_AddFac_InfoText, userVars.dbName);
      grid.ZendeLia_AllowMultiSelect = false;
      grid.ZendeLia_AllowRemoveRows = false;
      grid.ZendeLia_ID = fac.BaseName;
      ((System.ComponentModel.ISupportInitialize)grid).EndInit();

      fac.grid = grid;

      // InitGrid must run before the next line, which reads the grid's binding source as a
      // DataTable.
      fac.InitGrid(false);

      // A blank row is created through the default view and added to the table, so MultiEdit
      // receives it as the single row to fill.
      DataRowView dataRowView = ((DataTable)fac.grid.ZendeLia_BindingSource.DataSource).DefaultView.AddNew();
      ArrayList rows = new ArrayList();
      rows.Add(dataRowView);
      ((DataTable)fac.grid.ZendeLia_BindingSource.DataSource).Rows.Add(dataRowView.Row);

      using (MultiEdit me = new MultiEdit(rows, MultiEdit.Mode.addMode, fac.grid))
      {
        me.Text = Resources.dataDbFac_AddFac_Text;
        // Security, Sort and Directory are locked against typing, and every other column is
        // explicitly unlocked.
        foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dc in me.grid.Splits[0].DisplayColumns)
        {
          string field = dc.DataColumn.DataField;
          if (field == "Security" || field == "Sort" || field == "Directory")
          {
            dc.Locked = true;
          }
          else
          {
            dc.Locked = false;
          }
        }

        if (FormEx.ShowDialog(me) == DialogResult.OK)
        {
          // Add new facility node to the database tree.
          string facName = (string)me.tbl.Rows[0]["FacName"];
          // The entered facility name is used to read the Directory stored for it. With no match
          // nothing is added to the tree or the disk.
          if (!string.IsNullOrEmpty(facName))
          {
            string directory = "";
            using (Sql dbSql = new Sql(zendeLiaServerTree.SelectedServer, Database))
            {
              string cs = @"SELECT Directory FROM Facility WHERE FacName = @facName";
              directory = dbSql.ReadString(cs, new SqlParams("@facName", facName, SqlDbType.VarChar));
            }

            if (!string.IsNullOrEmpty(directory))
            {
              zendeLiaServerTree.AddFacilityNode(Database, facName);

              // Create default data folder for the facility.
              string path = Path.Combine(userVars.Storage.GetReportingPath(), directory);
              // The facility folder and its Export and XML subfolders are created under the
              // reporting path; CreateDirectory does nothing for a folder that already exists.
              Directory.CreateDirectory(path);
              Directory.CreateDirectory(Path.Combine(path, "Export"));
              Directory.CreateDirectory(Path.Combine(path, "XML"));

              zendeLiaServerTree.Refresh();
              zendeLiaServerTree.SelectFacility(Database, facName);
            }
          }
        }
      }

      userVars.serverName = savedServerName;
      userVars.dbName = savedDbName;
    }

    #endregion

    #region SetTitleText

    private void SetTitleText()
    {
      // The title shows the description of the current provider type in brackets.
      this.Text = string.Format("Operator10® Database [{0}]", EnumEx.GetDescription(userVars.providerType));
    }

    #endregion

    #region EventHandlers

    private void htmlPanelDatabase_LinkClicked(object sender, HtmlLinkClickedEventArgs e)
    {
      // Only links with an href are handled. Known values run an action and then refresh the info
      // panel, while unknown values return without refreshing.
      if (e.Attributes.ContainsKey("href"))
      {
        e.Handled = true;

        string url = e.Attributes["href"];
        switch (url)
        {
          case "UpdateRequired":
            {
              rbtnUpdateRequired_LinkClick(null, null);
              break;
            }
          case "EnterKeycode":
            {
              DoKeycodeRequest();
              break;
            }
          case "DownloadRelease":
            {
              // The link is opened through the shell, and any failure is shown by the error
              // handler rather than thrown.
              try
              {
                // Request file from the vendor's servers.
                System.Diagnostics.Process.Start("https://www.vendor.example/client-login.aspx");
              }
              catch (Exception ex)
              {
                ErrorHandler.Show(string.Format(Resources.err_Open, Resources.app_Browser), ex);
              }
              break;
            }
          case "ActivateAuditing":
            {
              // Activate auditing for this database.
              dataAudit.EnableAuditing(zendeLiaServerTree.SelectedServer, zendeLiaServerTree.SelectedDatabase, true);
              break;
            }
          default:
            return;
        }

        // The panel is redrawn for whichever node kind is selected, so the effect of the action
        // shows at once.
        ZendeLiaServerTree.DBInfo dbInfo = zendeLiaServerTree.GetSelectedDBInfo();
        if (zendeLiaServerTree.DatabaseIsSelected)
        {
          UpdateDatabaseInfo(dbInfo);
        }
        else
        {
          UpdateFacilityInfo(dbInfo, zendeLiaServerTree.SelectedFacility);
        }
      }
    }

    private void htmlPanelFacility_LinkClicked(object sender, HtmlLinkClickedEventArgs e)
    {
      // Every facility-panel link is marked handled and only refreshes the panel; its href value
      // is not inspected.
      if (e.Attributes.ContainsKey("href"))
      {
        e.Handled = true;

        // refresh the info panel
        ZendeLiaServerTree.DBInfo dbInfo = zendeLiaServerTree.GetSelectedDBInfo();
        if (zendeLiaServerTree.DatabaseIsSelected)
        {
          UpdateDatabaseInfo(dbInfo);
        }
        else
        {
          UpdateFacilityInfo(dbInfo, zendeLiaServerTree.SelectedFacility);
        }
      }
    }

    #endregion

    #region CreateDatabase

    /// <summary>
    /// Returns true once the database exists and its node is in the tree. False covers no selected
    /// server, a cancelled dialog, an empty name or license, no storage path, a failed SQL create
    /// or a failed restructure.
    /// </summary>
    private bool CreateDatabase(out string Database, out string License, out string Facility)
    {
      Database = "";
      License = "";
      Facility = "";

      if (string.IsNullOrEmpty(zendeLiaServerTree.SelectedServer))
      {
        ZendeLiaMessageBox.Show(this, "You must first select a server before creating a database.", "No Server Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }

      bool auditing = false;
      bool metric = false;

      bool confirmed = false;
      // _isNewDBFromBackup is given to the dialog and also decides below whether tables are built
      // here or left for a later restore.
      frmCreateDatabase frmCreateDB = new frmCreateDatabase(zendeLiaServerTree.SelectedServer, _isNewDBFromBackup);
      if (FormEx.ShowDialog(frmCreateDB, this, null) == DialogResult.OK)
      {
        Database = frmCreateDB.DatabaseName;
        License = frmCreateDB.LicenseName;
        auditing = frmCreateDB.Auditing;
        metric = frmCreateDB.Metric;
        confirmed = true;
      }
      // The dialog's values are copied before it is disposed, whether or not the user confirmed.
      frmCreateDB.Dispose();

      if (confirmed && !string.IsNullOrEmpty(Database) && !string.IsNullOrEmpty(License))
      {
        Cursor.Current = Cursors.WaitCursor;

        // Get source path of new database from license database.
        string path = "";
        // The folder comes from the license StoragePath plus the database name. If it cannot be
        // read, path stays empty and the creation fails with a warning below.
        using (Sql licenseSql = new Sql(zendeLiaServerTree.SelectedServer, License, false))
        {
          if (licenseSql != null && licenseSql.ConnectionOpen)
          {
            path = licenseSql.ReadString("SELECT StoragePath FROM License");
          }
        }

        if (!string.IsNullOrEmpty(path)) path = Path.Combine(path, Database);

        // A directory error is only reported; the check below and Sql.CreateDatabase decide the
        // outcome.
        try
        {
          if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }
        catch (Exception ex)
        {
          ErrorHandler.Show("Failed to create path for new database: " + ex.Message, ex);
        }
        
        if (string.IsNullOrEmpty(path) || !Sql.CreateDatabase(zendeLiaServerTree.SelectedServer, Database, path))
        {
          string msg = string.Format(Resources.err_Create, Resources.txt_Database);
          ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          Cursor.Current = Cursors.Default;
          return false;
        }
        else
        {
          TreeNode tn = zendeLiaServerTree.AddDatabaseNode(Database);
          zendeLiaServerTree.Refresh();
          tn.EnsureVisible();
          tn.Expand();

          // For a database that will be filled from a backup, table creation, options and
          // facilities are skipped, and only the tree node is added.
          if (!_isNewDBFromBackup)
          {
            // Restructure database and wait until finished.
            DatabaseTables dbTables = new DatabaseTables();
            // RestructureDatabase builds the tables for the chosen license. On failure a warning
            // is shown and false is returned.
            if (!dbTables.RestructureDatabase(zendeLiaServerTree.SelectedServer, License, Database))
            {
              ZendeLiaMessageBox.Show(this, "Could not complete the initial database update.", "Database update failed.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              Cursor.Current = Cursors.Default;
              return false;
            }

            using (Sql dbSql = new Sql(zendeLiaServerTree.SelectedServer, Database, false))
            {
              if (dbSql != null && dbSql.ConnectionOpen)
              {
                // Set database specific options.
                if (!Sql.SetOption(dbSql, "Auditing", (auditing ? "1" : "0")))
                {
                  ErrorHandler.WriteError(string.Format("Failed to set auditing flag for new database '{0}'.", Database));
                }

                if (!Sql.SetOption(dbSql, "Metric", (metric ? "1" : "0")))
                {
                  ErrorHandler.WriteError(string.Format("Failed to set metric flag for new database '{0}'.", Database));
                }

                // Create other directories then update new paths in Options table.
                Directory.CreateDirectory(Path.Combine(path, "JournalDocs"));
                Directory.CreateDirectory(Path.Combine(path, "LoggedDocs"));
                Directory.CreateDirectory(Path.Combine(path, "Images"));
                Directory.CreateDirectory(Path.Combine(path, "Charts"));

                // The sync, import and reporting options all point at the database folder, and
                // LicenseNum is derived from the license database name.
                Sql.SetOption(dbSql, "DataPortSyncPath", path);
                Sql.SetOption(dbSql, "ImportPath", path);
                Sql.SetOption(dbSql, "ReportingPath", path);
                Sql.SetOption(dbSql, "LicenseNum", dataDbName.DbLicenseNameToLicenseNum(License));

                // A database with no facility rows opens the add-facility dialog at once;
                // otherwise each existing facility gets a tree node under the new database.
                DataTable tblFac = dbSql.ReadDataTable("SELECT FacName FROM Facility");
                if (tblFac.Rows.Count == 0)
                {
                  CallCreateFacilityForm(Database);
                }
                else
                {
                  foreach (DataRow dr in tblFac.Rows)
                  {
                    zendeLiaServerTree.AddFacilityNode(tn, (string)dr["FacName"]);
                  }
                }
              }
            }
          }

          Cursor.Current = Cursors.Default;
          return true;
        }
      }
      return false;
    }

    #endregion

    #region DoKeycodeRequest

    /// <summary>
    /// Asks for a key code against the selected database and applies a non-empty one. It then
    /// restores userVars and replays the tree's selection handler so the panels show the current
    /// license state.
    /// </summary>
    private void DoKeycodeRequest()
    {
      string compara = userVars.serverName;
      string compardb = userVars.dbName;

      userVars.serverName = zendeLiaServerTree.SelectedServer;
      userVars.dbName = zendeLiaServerTree.SelectedDatabase;
      NewKeyCode newKC = new NewKeyCode();
      string newKeyCode = newKC.GetKeyCode(this);
      if (!string.IsNullOrEmpty(newKeyCode))
      {
        ZendeLiaLicense.ApplyKeyCode(newKeyCode, false, true, false);
      }
      userVars.serverName = compara;
      userVars.dbName = compardb;

      zendeLiaServerTree_AfterSelect(zendeLiaServerTree, new ZendeLiaServerTreeEventArgs(zendeLiaServerTree.SelectedNode, zendeLiaServerTree.GetSelectedDBInfo()));
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Designer components are disposed only on an explicit Dispose call, not when called with
    /// disposing false.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
