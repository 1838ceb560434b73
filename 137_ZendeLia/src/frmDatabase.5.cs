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

    string CreateSampleDatabase()
    {
      string result = "";

      string sampleType = "";
      string zipPrefix = "";
      string appName = "";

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
        zipPrefix = "Sample_" + appName;
        string zipFileName = Path.Combine(Application.StartupPath, zipPrefix + ".zip");

        if (!File.Exists(zipFileName))
        {
          // If the file is not beside the executable, the lookup is retried through the UNC form
          // of the start-up path, in lower case.
          Uri uri = new Uri(Application.StartupPath);
          if (uri.IsUnc)
          {
            zipFileName = Path.Combine(Uri.UnescapeDataString(uri.LocalPath).ToLower(), zipPrefix + ".zip");
          }
          else
          {
            try
            {
              // For a mapped drive, the WMI provider name is the network share. The share path
              // plus the rest of the local path gives the UNC location. A lookup failure is only
              // logged, and the existence check below then decides.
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
          // This stays blank until ProcessDatabaseBackup reads a version attribute out of the
          // backup itself.
          double DatabaseVersion = TypedData.Blank.Value;

          try
          {
            using (ZipFile zip = ZipFile.Read(zipFileName))
            {
              // A negative application split is rejected along with a missing comment. Either way
              // the method returns "" and no database is created.
              if (String.IsNullOrEmpty(zip.Comment) || (short)ZendeLiaLicense.AppSplit() < 0)
              {
                ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, "Incompatible File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
              }
              string comment = zip.Comment.Replace("\r", "");
              // The comment must be exactly one line (after dropping '\r') and equal this marker
              // text. Anything else counts as an incompatible file.
              if (comment.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length != 1 || !(comment.Equals("Operator10 XML Database Backup")))
              {
                ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, "Incompatible File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
              }
            }
          }
          catch
          {
            ZendeLiaMessageBox.Show(this, Resources.msg_WrongFileType_Backup, Resources.err_Continue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return "";
          }

          string SelectedServer = zendeLiaServerTree.SelectedServer;
          string baseName = string.Format(@"" + sampleType + " Sample");

          string actualName = baseName;
          List<string> dbList = Sql.GetDatabaseNamesList(SelectedServer);
          // Name matching ignores case. "Water Sample" is tried first, then "Water Sample1",
          // "Water Sample2" and so on, until a free name is found.
          bool flag = dbList.Contains(baseName, false);
          int count = 1;
          while (flag)
          {
            actualName = baseName + count.ToString();
            flag = dbList.Contains(actualName, false);
            count++;
          }

          if (!string.IsNullOrEmpty(actualName))
          {
            result = actualName;

            string cs = "";
            string sqlStmt = "";

            // Get Sample Database License Name.
            string sLicName = "";
            // The server defaults to localhost only after the database name list has been read
            // with the original value.
            if (string.IsNullOrEmpty(SelectedServer)) SelectedServer = "localhost";
            List<string> lList = Sql.GetDatabaseNamesList(SelectedServer, DatabaseType.License);
            string sample_lic_base = ZendeLiaLicense.AppSplit("").Substring(1);
            // When exactly one license database starts with the application prefix, it is used
            // without asking. With none or several, the user picks one; cancelling aborts with "".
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
              using (Sql sql2 = new Sql(SelectedServer, sLicName))
              {
                if (sql2 != null && sql2.ConnectionOpen)
                {
                  dbPath = sql2.ReadString("SELECT StoragePath FROM License");
                }
              }

              // With no storage path, nothing is created, yet the chosen name is still returned as
              // the result.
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

                // The return value is not checked, so the restore runs even if the create reports
                // failure.
                Sql.CreateDatabase(SelectedServer, actualName, dbPath);

                ProcessDatabaseBackup(zipFileName, SelectedServer, actualName, dbPath, DatabaseVersion, sLicName);

                using (Sql userSql = new Sql(SelectedServer, actualName))
                {
                  if (userSql != null && userSql.ConnectionOpen)
                  {
                    // The multiplier is applied to whatever timeout the connection already has,
                    // because the date updates below touch every sample row.
                    userSql.CommandTimeout = userSql.CommandTimeout * 5;

                    // Add new database node to the database tree.
                    TreeNode tn = zendeLiaServerTree.AddDatabaseNode(actualName);

                    bool success = true;
                    cs = @"SELECT FacName, Directory FROM Facility";
                    DataTable tbl = userSql.ReadDataTable(cs);
                    // Only facilities with both a name and a Directory prefix get tree nodes and
                    // have their date tables moved.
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
                        sqlStmt = string.Format(sqlStmt, Directory, DateTime.Now.Year);
                        // success short-circuits, so once any statement fails, the remaining
                        // updates are skipped silently and no error is shown.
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
                              // A zero EffectiveDate means no date and is left alone. Non-zero
                              // values are Julian ints converted to this year's month and day.
                              if ((int)drLimit["EffectiveDate"] != 0)
                              {
                                int dt = (int)drLimit["EffectiveDate"];
                                DateTime d = dt.ToDateTime();
                                // A February 29 source date throws here when the current year is
                                // not a leap year.
                                DateTime newD = new DateTime(DateTime.Now.Year, d.Month, d.Day);

                                sqlStmt = string.Format(@"UPDATE {0}_PreLimit SET EffectiveDate = @newDate " +
                                                        "WHERE LimitType = @limitType AND LocName = @locName " +
                                                        "AND ParName = @parName AND EffectiveDate = @effDate",
                                  Directory);
                                // The old date is part of the WHERE clause, so only the row with
                                // that exact effective date for the same limit, location and
                                // parameter is changed.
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
                        sqlStmt = string.Format(sqlStmt, Directory, DateTime.Now.Year);
                        success = success && userSql.Execute(sqlStmt);

                        // Update SectionHist table.
                        sqlStmt = @"UPDATE {0}_SectionHist SET ""DateTime"" = {{fn CONCAT('{1}', SUBSTRING(DateTime,5,8))}}";
                        sqlStmt = string.Format(sqlStmt, Directory, DateTime.Now.Year);
                        success = success && userSql.Execute(sqlStmt);
                      }
                    }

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
                          // Every LocDate is converted, including zero. This differs from the
                          // limit and parameter loops, which skip zero.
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
                          int analComp = 0;
                          int analStart = 0;
                          int qc = 0;

                          int dt = (int)drPar["AnalCompDate"];
                          // Each of the three dates is moved only when positive. Zero stays zero,
                          // and the row is written only if at least one of them was set.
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
                    sqlStmt = string.Format(sqlStmt, DateTime.Now.Year);
                    success = success && userSql.Execute(sqlStmt);

                    // The tree is sorted and collapsed, then the new database node is revealed and
                    // selected.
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
    /// Restores every zip entry into the new database inside a progress dialog. Entries whose names
    /// start with '-' go to the Technology database; each other entry is one table written as XML.
    /// </summary>
    private void ProcessDatabaseBackup(string ZipFileName, string ServerName, string DatabaseName, string DatabasePath, double DatabaseVersion, string LicenseName)
    {
      using (ZipFile zip = new ZipFile(ZipFileName))
      {
        ZendeLiaProgress.ShowDialog(this, null, () =>
        {
          int iTableProgress = 1;

          foreach (ZipEntry entry in zip.Entries)
          {
            // Technology entries are handed off as a whole and do not use the table logic below.
            if (entry.FileName.StartsWith("-"))
            {
              // Process Technology database.
              TechDB.ProcessDatabaseBackup(zip, entry, DatabaseVersion, ServerName, LicenseName);
              continue;
            }

            string entryName = Path.GetFileNameWithoutExtension(entry.FileName);
            ZendeLiaProgress.SetActionText("Replacing table data for " + entryName);

            string tableName = entryName;
            string cmdText = string.Empty;

            // Extract file to stream.
            const int BUFFER = 2048;
            Stream stream = new MemoryStream();
            byte[] data = new byte[BUFFER];
            using (Stream entryStream = entry.OpenReader())
            {
              int size = 0;
              // Copy the entry by its declared uncompressed size rather than until Read returns
              // zero; the loop stops once that many bytes have been written.
              while (size < entry.UncompressedSize)
              {
                int read = entryStream.Read(data, 0, BUFFER);
                stream.Write(data, 0, read);
                size += read;
              }
            }

            // Rewind so the XmlReader starts at the first byte of the copied entry rather than at
            // the end of the stream.
            stream.Position = 0;
            XmlReader reader = XmlReader.Create(stream);
            try
            {
              // The first-level progress range is the entry's byte length, and the step counter
              // advances once per entry before the per-record pass advances it again.
              ZendeLiaProgress.OverrideFirstLevelProgress(entryName, 0, (int)stream.Length, ++iTableProgress);

              // Move past beginning of file.
              if (!reader.ReadToDescendant("data"))
              {
                continue;
              }

              // When backing up a Project Management database, an XML file named "Projects.xml" is
              // created.  The structure of this backup is quite different from a backup of another
              // Operator database because the TaskTypes field is cut out and inserted into a separate
              // table row.  When it's time to restore a PM database, fields are expected with names
              // Task0 through Task13.  This is accomplished through a transform and import of this
              // specific xml file via XSLT before importing it like normal data.
              if (entryName == "Projects" && Application.ProductVersion == "11.16.2968")
              {
                // Save stream to a temporary file location.
                string tempFile = Path.Combine(Path.GetTempPath(), string.Concat(entryName, ".xml"));

                // The transform works on a file, so the in-memory entry is written to the temp
                // folder first. If the write fails, the untransformed stream is imported as it is.
                if (stream.Write2File(tempFile))
                {
                  try
                  {
                    string xslt =
                      "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                        "<xsl:output omit-xml-declaration='no' encoding='utf-8' indent='no'/>" +
                          "<xsl:template match='node() | @*'>" +
                            "<xsl:copy>" +
                              "<xsl:apply-templates select='node() | @*' />" +
                            "</xsl:copy>" +
                          "</xsl:template>" +
                        "<xsl:template match='//data/Projects'>" +
                          "<xsl:copy>" +
                            "<xsl:apply-templates select='node() | @*'/>" +
                              "<Task0 code='APPLICANT DATA VERIFIED'/>" +
                              "<Task1 code='DRAINAGE LETTER ISSUED AND PAID'/>" +
                              "<Task2 code='ASSIGN FOR INSPECTION'/>" +
                              "<Task3 code='ASSIGN FOR SAMPLING'/>" +
                              "<Task4 code='PROCURE SAMPLES'/>" +
                              "<Task5 code='ANALYSIS COMPLETE'/>" +
                              "<Task6 code='REPORT ISSUED'/>" +
                              "<Task7 code='SAMPLE FOLLOW-UP'/>" +
                              "<Task8 code='VERIFY SAMPLE'/>" +
                              "<Task9 code='SEND TRUCKER INVOICE'/>" +
                              "<Task10 code='PAY TRUCKER'/>" +
                              "<Task11 code='FINAL BILLING STATEMENT'/>" +
                              "<Task12 code='ADDITIONAL SERVICE BILLING'/>" +
                              "<Task13 code='FINAL BILLING PAYMENT'/>" +
                          "</xsl:copy>" +
                        "</xsl:template>" +
                      "</xsl:stylesheet>";

                    // The first template copies every node and attribute unchanged. The second
                    // matches each Projects row and appends the fixed Task0 to Task13 elements
                    // after its copied content.
                    XslCompiledTransform xsl = new XslCompiledTransform();
                    xsl.Load(XmlReader.Create(new StringReader(xslt)));
                    using (XmlReader xslInput = XmlReader.Create(tempFile))
                    using (XmlWriter xslOutput = XmlWriter.Create(Path.ChangeExtension(tempFile, ".new.xml")))
                    {
                      xsl.Transform(xslInput, xslOutput);
                    }
                  }
                  catch (Exception ex)
                  {
                    ErrorHandler.WriteError("Error in frmDatabase::ProcessDatabaseBackup(): " + ex.Message);
                  }
                  finally
                  {
                    // This runs even when the transform throws. The original stream and temp file
                    // are dropped, and the ".new.xml" output is then opened, so a failed transform
                    // can surface as an exception here.
                    stream.Close();
                    File.Delete(tempFile);

                    reader.Close();
                    stream = new MemoryStream();

                    // Read transformed file into stream.
                    using (Stream transformedStream = File.OpenRead(Path.ChangeExtension(tempFile, ".new.xml")))
                    {
                      int size = 0;
                      // The transformed file is copied through the same 2048-byte buffer, in the
                      // same way as the zip entry.
                      while (size < transformedStream.Length)
                      {
                        int read = transformedStream.Read(data, 0, BUFFER);
                        stream.Write(data, 0, read);
                        size += read;
                      }
                    }

                    // Clean up, and re-open transformed file as a stream reader.
                    File.Delete(Path.ChangeExtension(tempFile, ".new.xml"));
                    stream.Position = 0;
                    // From here on the reader points at the transformed document, positioned at
                    // its start, not at "data".
                    reader = XmlReader.Create(stream);
                  }
                }
              }

              // This branch is taken only when the running product version equals this exact
              // string. Every other build takes the DatabaseVersion branch below.
              if (Application.ProductVersion == "11.16.2968")
              {
                // These entries are skipped; no rows are restored from them.
                if (entryName == "Tasks" || entryName == "Entries")
                {
                  // Nothing to do for PM Tasks or Entries.
                  continue;
                }
                if (entryName == "TaskType" || entryName == "Task")
                {
                  // Clean beginning of data file.
                  if (!reader.ReadToFollowing(entryName == "TaskType" ? "TaskType" : "TaskTasks"))
                  {
                    continue;
                  }
                  // The entry name and the target table differ for these two entries, so tableName
                  // is remapped.
                  tableName = (entryName == "TaskType" ? "Task_Type" : "Task_Info");
                  cmdText = "DELETE FROM " + tableName;
                }
              }
              else
              {
                // DatabaseVersion starts as TypedData.Blank.Value from the caller, so the IsString
                // check is what lets a blank version take this branch.
                if (TypedData.IsString(DatabaseVersion) || DatabaseVersion >= 11.13)
                {
                  // tableName is initialised from entryName, so for an entry named "Sampling" it
                  // is never empty here.
                  if (entryName == "Sampling" && tableName == "")
                  {
                    tableName = "SamplingPAR";
                  }
                }
                else
                {
                  // Versions from 11.0 through 11.12 inclusive restore PC_InspResults into the
                  // table with a "2" suffix. Older versions fall through to the skip list below.
                  if (DatabaseVersion.CompareTo(11.0) >= 0 && DatabaseVersion.CompareTo(11.12) <= 0)
                  {
                    // Modify table name - this table is no longer supported in Tech 11.13+
                    if (entryName == "PC_InspResults")
                      tableName = entryName + "2";
                  }
                  else
                  {
                    // Skip backup file - table is no longer supported in Tech.
                    if (entryName == "Guard_AccessLog" ||
                        entryName == "Guard_TableAccess" ||
                        entryName == "PC_InspResults" ||
                        entryName == "PC_InspResults3" ||
                        entryName == "PC_InspResults4" ||
                        entryName == "PC_InspResults5" ||
                        entryName == "PC_InspResults6" ||
                        entryName == "PC_InspResults7")
                    {
                      continue;
                    }
                  }
                }
              }

              using (SqlDatabase targetDB = new SqlDatabase(ServerName, DatabaseName))
              {
                if (targetDB.IsOpen)
                {
                  // Read and set database version - do this once
                  if (reader.GetAttribute("version") != null)
                  {
                    if (string.IsNullOrEmpty(cmdText))
                    {
                      // If TryParse fails, DatabaseVersion is set to 0, which sends this entry
                      // down the pre-11.16 "Ex" path.
                      Double.TryParse(reader.GetAttribute("version"), out DatabaseVersion);

                      // In 11.16 and later, row elements are named after the table; earlier files
                      // name them with an "Ex" suffix.
                      if (TypedData.IsString(DatabaseVersion) || DatabaseVersion >= 11.16)
                      {
                        // Clean beginning of data file - VERSION 11.16+
                        if (!reader.ReadToFollowing(tableName))
                        {
                          continue;
                        }
                      }
                      else
                      {
                        // Clean beginning of data file - VERSION 11.14/15
                        if (!reader.ReadToFollowing(tableName + "Ex"))
                        {
                          continue;
                        }
                      }
                    }
                  }

                  int totalRecords = 0;
                  DataTable dtSchema = new DataTable();

                  // Programs and Sections take their schema from the ProgramType/SectionType
                  // tables. Every other table uses its own schema.
                  switch (tableName)
                  {
                    // Environmental Management Section/Program tables.
                    case "Programs":
                    case "Sections":
                      {
                        dtSchema = targetDB.GetTableSchema((tableName.Equals("Programs") ? "ProgramType" : "SectionType"));
                        if (string.IsNullOrEmpty(cmdText))
                        {
                          string parentTable = (tableName.Equals("Programs") ? "FacilityType" : "Programs");

                          // Check if the table is a part of the original MASTER database by looking for the UDF field.
                          DataRow[] udfs = dtSchema.Select("ColumnName = 'UDF'");
                          // A schema without a UDF column identifies the newer table layout. The
                          // target is truncated, and the reader skips ahead to the first sibling
                          // named "_x0030_".
                          if (udfs.Count() == 0)
                          {
                            // An addition to the 11.14+ .NET MASTER Database File.
                            totalRecords = reader.GetAttributeAsInt32("_rowCount");
                            targetDB.TruncateTable(tableName);

                            // Clean beginning of data file - VERSION 11.14/15
                            // Programs/Sections table technically existed in 11.14/15 .NET Database
                            // Structure but data was not written into table.
                            if (!reader.ReadToNextSibling("_x0030_"))
                            {
                              continue;
                            }
                          }
                          else
                          {
                            // The original MASTER Database File table.
                            totalRecords = reader.GetAttributeAsInt32(tableName + "_rowCount");
                            string sqlStmt = @"DELETE FROM " + tableName +
                              " WHERE PersonalData <> 'Y' AND NOT EXISTS (SELECT ID FROM " + parentTable + " p WHERE p.Code = " + tableName + ".Code)";
                            if (tableName.Equals("Sections"))
                            {
                              // For Sections the parent check differs: rows are kept only while
                              // some Program's code also appears in FacilityType and a Program
                              // with the same code exists.
                              sqlStmt = @"DELETE FROM Sections " +
                                  "WHERE PersonalData <> 'Y' AND NOT EXISTS " +
                                  "(SELECT ID FROM Programs WHERE Code IN " +
                                  "(SELECT Code FROM FacilityType)) OR NOT EXISTS " +
                                  "(SELECT ID FROM Programs WHERE Code = Sections.Code)";
                            }
                            using (SqlCommand cmd = new SqlCommand(sqlStmt, targetDB.Connection))
                            {
                              cmd.ExecuteNonQuery();
                            }

                            // Clean beginning of data file - VERSION 11.14/15/16+
                            if (!reader.ReadToNextSibling(tableName + "_x0030_"))
                            {
                              continue;
                            }
                          }
                        }
                        else
                        {
                          // Create a backup of these tables.  They are used by custom database schemes.
                          string sqlStmt = string.Format(@"DELETE FROM {0}_x0020_1 WHERE PersonalData <> 'Y' " +
                              "AND NOT EXISTS (SELECT ID FROM {1} p WHERE p.Code = {0}_x0020_1.Code)", tableName, (tableName.Equals("Programs") ? "FacilityType" : "Programs"));
                          if (tableName.Equals("Sections"))
                          {
                            sqlStmt = @"DELETE FROM Sections_x0020_1 " +
                              "WHERE PersonalData <> 'Y' AND NOT EXISTS " +
                              "(SELECT ID FROM Programs WHERE Code IN " +
                              "(SELECT Code FROM FacilityType)) OR NOT EXISTS " +
                              "(SELECT ID FROM Programs WHERE Code = Sections_x0020_1.Code)";
                          }
                          targetDB.TruncateTable(tableName + "_x0020_1");
                          using (SqlCommand cmd = new SqlCommand(sqlStmt, targetDB.Connection))
                          {
                            cmd.ExecuteNonQuery();
                          }
                        }
                        break;
                      }
                    default:
                      {
                        dtSchema = targetDB.GetTableSchema(tableName);

                        // Obtain row count from backup file.
                        totalRecords = reader.GetAttributeAsInt32(tableName + "_rowCount");

                        if (string.IsNullOrEmpty(cmdText))
                        {
                          // Delete existing table rows.
                          targetDB.TruncateTable(entryName);
                        }
                        break;
                      }
                  }

                  List<string> columnNames = new List<string>();
                  List<string> paramNames = new List<string>();

                  string selectCommand = string.Empty;

                  // Remove known columns which do not exist in new database file.
                  ZendeLiaProgress.StatusText = "Processing " + tableName + " columns.";
                  // Only schema columns that appear as attributes on the current row element take
                  // part in the INSERT. The column list is therefore fixed by the first record
                  // read.
                  IEnumerable<DataRow> cols = dtSchema.Select().Where(c => reader.GetAttribute(c["ColumnName"].ToString()) != null);
                  foreach (DataRow dr in cols)
                  {
                    string columnName = dr["ColumnName"].ToString();
                    // '#' is stripped because it cannot appear in a parameter name; the column
                    // name itself is kept.
                    string paramName = columnName.Replace("#", "");

                    if (reader.GetAttribute(columnName) == null)
                    {
                      // Skip field.
                      continue;
                    }

                    // cmdText may already hold a DELETE from the TaskType/Task branch. In that
                    // case the column list is appended to it, and this command runs for every
                    // record.
                    cmdText += (cmdText.Length == 0 ? "INSERT INTO " + tableName + " (" : ", ") + columnName;
                    selectCommand += (selectCommand.Length == 0 ? "VALUES (@" : ", @") + paramName;

                    columnNames.Add(columnName);
                    paramNames.Add(paramName);
                  }

                  // With no matching columns, this produces ") )" or an INSERT with no column
                  // list, and the command fails on its first execution.
                  cmdText += ") " + selectCommand + ")";

                  using (SqlCommand cmd = new SqlCommand(cmdText, targetDB.Connection))
                  {
                    iTableProgress++;
                    string lastPosition = "";
                    ZendeLiaProgress.OverrideFirstLevelProgress("Processing " + tableName + " Records", 0, totalRecords, iTableProgress);

                    // Restore the records.
                    bool success = true;
                    // Each pass binds one record. ExpandSingle at the bottom is what moves the
                    // reader forward to the next row.
                    while (!reader.EOF)
                    {
                      if (ZendeLiaProgress.CancelActionCalled)
                      {
                        // Cancelling closes the connection and leaves the entire dialog action.
                        // Tables already restored keep their rows, and the current table is left
                        // partly filled.
                        cmd.Connection.Close();
                        return;
                      }

                      // Clear parameters for next record.
                      cmd.Parameters.Clear();

                      for (int f = 0; f < columnNames.Count; f++)
                      {
                        if (reader.GetAttribute(columnNames[f]) == null)
                        {
                          // Skip field.
                          continue;
                        }

                        // The SQL type comes from the schema row by name. If Enum.TryParse fails,
                        // fieldType is left at its default value.
                        string sqlType = dtSchema.Select("ColumnName = " + "'" + columnNames[f] + "'")[0]["SqlType"].ToString().ToLower();
                        SqlDbType fieldType;
                        Enum.TryParse<SqlDbType>(sqlType, true, out fieldType);

                        // Every column of the "Guard" entry is bound as a plain string through the
                        // "UserTable" case, whatever its schema type.
                        switch ((entryName == "Guard" ? "UserTable" : columnNames[f]))
                        {
                          case "BTOnboard":
                          case "DischFreq":
                          case "FlowSamp":
                          case "HourlySamp":
                          case "IndirectPlantFlowReqSamp":
                          case "MemberAtLarge":
                          case "NonHazHauler":
                          case "SamplingEquipmentMgmt":
                          case "SJUnion":
                          case "TridentReport":
                          case "TruckInsp":
                            {
                              // Flags held as smallint in the backup become "Y"/"N" characters. An
                              // empty attribute becomes an empty string, and a nonzero value
                              // counts as "Y".
                              if (fieldType == SqlDbType.SmallInt)
                              {
                                cmd.Parameters.Add("@" + paramNames[f], SqlDbType.Char).Value = (!string.IsNullOrEmpty(reader.GetAttribute(columnNames[f])) ? (Convert.ToBoolean(reader.GetAttributeAsInt32(columnNames[f])) ? "Y" : "N") : "");
                              }
                              else
                              {
                                cmd.Parameters.SetParameterizedValue("@" + paramNames[f], reader.GetAttribute(columnNames[f]), fieldType);
                              }
                              break;
                            }
                          case "ConType":
                            {
                              reader.TryGetAttributeAsInt32(columnNames[f], out int result);
                              // Zero or an unparsable value becomes an empty string. Two contact
                              // groups map to letter codes, and any other value is passed through
                              // as the number.
                              if (result == 0)
                              {
                                cmd.Parameters.SetParameterizedValue("@" + paramNames[f], "");
                              }
                              else
                              {
                                switch ((ContactGroups)result)
                                {
                                  case ContactGroups.Fohm:
                                    cmd.Parameters.SetParameterizedValue("@" + paramNames[f], "EM");
                                    break;
                                  case ContactGroups.Operator:
                                    cmd.Parameters.SetParameterizedValue("@" + paramNames[f], "OP");
                                    break;
                                  default:
                                    cmd.Parameters.SetParameterizedValue("@" + paramNames[f], result);
                                    break;
                                }
                              }
                              break;
                            }
                          case "UserTable":
                            {
                              cmd.Parameters.AddWithValue("@" + paramNames[f], reader.GetAttribute(columnNames[f]));
                              break;
                            }
                          default:
                            {
                              // In an 11.16 file, a non-empty Task column takes the value of the
                              // column before it in columnNames. This depends on the order of the
                              // schema columns.
                              if (DatabaseVersion == 11.16 && columnNames[f] == "Task" && !string.IsNullOrEmpty(reader.GetAttribute(columnNames[f])))
                              {
                                cmd.Parameters.SetParameterizedValue("@" + paramNames[f], reader.GetAttribute(columnNames[f-1]));
                              }
                              else
                              {
                                // The test is made against the attribute value, not the column
                                // name. A match forces a varchar binding.
                                if (fieldNameExceptions.Contains(reader.GetAttribute(columnNames[f])))
                                {
                                  fieldType = SqlDbType.VarChar;
                                }
                                cmd.Parameters.SetParameterizedValue("@" + paramNames[f], reader.GetAttribute(columnNames[f]), fieldType);
                              }
                              break;
                            }
                        }
                      }

                      // Each record must insert exactly one row. The first failure shows the
                      // command, its parameters and the "_x0030_" value of the previous record,
                      // then stops this table only.
                      success = cmd.ExecuteNonQuery() == 1;

                      if (!success)
                      {
                        ZendeLiaMessageBox.ShowError(cmd.CommandText, cmd.Parameters, lastPosition);
                        break;
                      }

                      // The row marker is remembered so a failure on the next record can report
                      // the last row that went in.
                      lastPosition = reader.GetAttribute("_x0030_");

                      ZendeLiaProgress.SetItemProgress(1);
                      ZendeLiaProgress.SetItemCountProgress(reader.ExpandSingle().Depth, 1);
                    }
                  }

                  targetDB.Close();
                }
              }
            }
            finally
            {
              reader.Close();
            }
          }
          ZendeLiaProgress.ProgressWorkComplete();
        });
      }
    }

    #endregion

    #region CallCreateFacilityForm

    /// <summary>
    /// Swaps the shared server and database variables to the target database for the add-facility
    /// dialog, and restores them on the way out.
    /// </summary>
    private void CallCreateFacilityForm(string Database)
    {
      string compara = userVars.serverName;
      string compardb = userVars.dbName;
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

      fac.InitGrid(false);

      // The new row is added both to the view and to the table, so the MultiEdit dialog edits a
      // row that is already in the bound DataTable.
      DataRowView dataRowView = ((DataTable)fac.grid.ZendeLia_BindingSource.DataSource).DefaultView.AddNew();
      ArrayList rows = new ArrayList();
      rows.Add(dataRowView);
      ((DataTable)fac.grid.ZendeLia_BindingSource.DataSource).Rows.Add(dataRowView.Row);

      using (MultiEdit me = new MultiEdit(rows, MultiEdit.Mode.addMode, fac.grid))
      {
        me.Text = Resources.dataDbFac_AddFac_Text;
        foreach (C1.Win.C1TrueDBGrid.C1DisplayColumn dc in me.grid.Splits[0].DisplayColumns)
        {
          string field = dc.DataColumn.DataField;
          // Security, Sort and Directory cannot be edited; Directory is read back from the
          // database once the row has been saved.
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
          if (!string.IsNullOrEmpty(facName))
          {
            string directory = "";
            using (Sql dbSql = new Sql(zendeLiaServerTree.SelectedServer, Database))
            {
              string cs = @"SELECT Directory FROM Facility WHERE FacName = @facName";
              // The directory is looked up by facility name, so the dialog must already have saved
              // the row for a node and folders to be created.
              directory = dbSql.ReadString(cs, new SqlParams("@facName", facName, SqlDbType.VarChar));
            }

            if (!string.IsNullOrEmpty(directory))
            {
              zendeLiaServerTree.AddFacilityNode(Database, facName);

              // Create default data folder for the facility.
              string path = Path.Combine(userVars.Storage.GetReportingPath(), directory);
              // Each facility gets a folder under the reporting path, plus Export and XML
              // subfolders.
              Directory.CreateDirectory(path);
              Directory.CreateDirectory(Path.Combine(path, "Export"));
              Directory.CreateDirectory(Path.Combine(path, "XML"));

              zendeLiaServerTree.Refresh();
              zendeLiaServerTree.SelectFacility(Database, facName);
            }
          }
        }
      }

      // These lines are skipped when an exception escapes, which leaves the shared variables
      // pointing at the new database.
      userVars.serverName = compara;
      userVars.dbName = compardb;
    }

    #endregion

    #region SetTitleText

    private void SetTitleText()
    {
      this.Text = string.Format("Operator10® Database [{0}]", EnumEx.GetDescription(userVars.providerType));
    }

    #endregion

    #region EventHandlers

    private void htmlPanelDatabase_LinkClicked(object sender, HtmlLinkClickedEventArgs e)
    {
      if (e.Attributes.ContainsKey("href"))
      {
        // Any link with an href is marked as handled, so the panel does not navigate itself.
        // Unknown hrefs return without refreshing the panel.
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

        // After an action, the panel for the current selection is redrawn, for the database or for
        // the facility.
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
      if (e.Attributes.ContainsKey("href"))
      {
        // Every link here only refreshes the panel; the href value itself is not acted on.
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
    /// Creates an empty database with storage folders and options, and prompts for a first facility
    /// when none exists. Returns false when the user cancels or a step fails; the out values may
    /// still hold the chosen names.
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

      bool b = false;
      frmCreateDatabase frmCreateDB = new frmCreateDatabase(zendeLiaServerTree.SelectedServer, _isNewDBFromBackup);
      if (FormEx.ShowDialog(frmCreateDB, this, null) == DialogResult.OK)
      {
        Database = frmCreateDB.DatabaseName;
        License = frmCreateDB.LicenseName;
        auditing = frmCreateDB.Auditing;
        metric = frmCreateDB.Metric;
        b = true;
      }
      // The dialog is disposed before its values are used further on, so they are copied out
      // first.
      frmCreateDB.Dispose();

      if (b && !string.IsNullOrEmpty(Database) && !string.IsNullOrEmpty(License))
      {
        Cursor.Current = Cursors.WaitCursor;

        // Get source path of new database from license database.
        string path = "";
        using (Sql licenseSql = new Sql(zendeLiaServerTree.SelectedServer, License, false))
        {
          if (licenseSql != null && licenseSql.ConnectionOpen)
          {
            path = licenseSql.ReadString("SELECT StoragePath FROM License");
          }
        }

        // A blank storage path stays blank here, and the create below then fails with the generic
        // message.
        if (!string.IsNullOrEmpty(path)) path = Path.Combine(path, Database);

        try
        {
          // A failure to create the folder is shown but does not stop the flow; the database
          // create decides success.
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

          // A database created for a backup restore stays empty. Restructuring, options and
          // facilities come from the restore instead.
          if (!_isNewDBFromBackup)
          {
            // Restructure database and wait until finished.
            DatabaseTables dbTables = new DatabaseTables();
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

                // All three paths point at the database folder itself, not at the subfolders just
                // created.
                Sql.SetOption(dbSql, "DataPortSyncPath", path);
                Sql.SetOption(dbSql, "ImportPath", path);
                Sql.SetOption(dbSql, "ReportingPath", path);
                Sql.SetOption(dbSql, "LicenseNum", dataDbName.DbLicenseNameToLicenseNum(License));

                DataTable tblFac = dbSql.ReadDataTable("SELECT FacName FROM Facility");
                // An empty Facility table opens the add-facility dialog; otherwise the existing
                // facilities are added as tree nodes.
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

    private void DoKeycodeRequest()
    {
      string compara = userVars.serverName;
      string compardb = userVars.dbName;

      // The keycode dialog works against the shared variables, so they point at the selected
      // database only for its duration.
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

      // Replays the tree selection so the info panel reflects the new license state.
      zendeLiaServerTree_AfterSelect(zendeLiaServerTree, new ZendeLiaServerTreeEventArgs(zendeLiaServerTree.SelectedNode, zendeLiaServerTree.GetSelectedDBInfo()));
    }

    #endregion

    #region Dispose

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
