/*
 * Builds the HTML shown in two info panels on the database form. One panel summarizes the selected
 * database: its license, schema version, application version, stored options and folder paths. The
 * other lists one facility's folder, address and hourly entry type. Both methods take a DBInfo
 * record and the server currently selected in the server tree, open their own Sql connection,
 * assemble two-column table rows in a StringBuilder, and put the result into the shared _baseInfo
 * format string. Some status cells are anchor links whose href names an action (EnterKeycode,
 * UpdateRequired, ActivateAuditing, DownloadRelease), which the panel's link handling acts on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using TheArtOfDev.HtmlRenderer.WinForms;
using ZendeLia;


namespace ZendeLia
{
    public partial class frmDatabase : RibbonForm
    {
        #region - Update Database Info -

        /// <summary>
        /// Updates the database information
        /// </summary>
        private void UpdateDatabaseInfo(ZendeLiaServerTree.DBInfo DbInfo)
        {

            // Everything up to the panel assignment is inside this try. If the connection, an
            // option read or any formatting step throws, an error dialog is shown and the panel
            // keeps its previous text.
            try
            {
                // One builder collects every section in order: license, database, application,
                // properties and document prompts. All of them are rows of a single table that is
                // closed only at the end.
                StringBuilder stbHtml = new StringBuilder();

                // Both a DBInfo record and a selected server name are required; otherwise the
                // panel shows only "No database selected". If the connection below fails to open,
                // nothing is appended, and the panel gets _baseInfo wrapped around an empty
                // string.
                if ((DbInfo != null) && !String.IsNullOrEmpty(this.zendeLiaServerTree.SelectedServer))
                {

                    // This connection stays open for the whole report. The license-database
                    // connection further down is opened and disposed inside it, so two connections
                    // exist at once for a short time.
                    using (Sql sql = new Sql(this.zendeLiaServerTree.SelectedServer, DbInfo.DbName))
                    {
                        // Every row of the report depends on an open connection, so a failed open
                        // quietly produces an empty panel instead of an error.
                        if ((sql != null) && sql.ConnectionOpen)
                        {
                            // Check the executable name to see if it is a utility program
                            bool CanUpdateFromApp = true;

                            // The running executable's file name without extension decides the
                            // CanUpdateFromApp flag. The switch compares it exactly, so case
                            // matters.
                            string exeName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);

                            // A match with any listed utility name clears CanUpdateFromApp. That
                            // flag hides the EnterKeycode, ActivateAuditing and DownloadRelease
                            // links, and it picks the "cannot update from this application"
                            // wording in several status cells.
                            switch (exeName)
                            {
                                case "ZendeLiaAutoUpdate":
                                case "CalculateUtility":
                                case "BackupUtility":
                                case "ImportUtility":
                                case "CheckVersionUtility":
                                case "ConversionUtility":
                                case "eDVViewer":
                                case "KeycodeDeliveryPrompt":
                                case "OpcDdeInterface":
                                case "UnhandledExceptionManager":
                                    // This program cannot update the database or license
                                    CanUpdateFromApp = false;
                                    break;
                            }

                            // A license counts as valid when its version is between 1 and the
                            // current release major inclusive and validation is not
                            // Wrong_Provider. Example: with a release major of 10, LicVersion 0 or
                            // 11 is invalid and 10 is valid. Expired and Grace validations still
                            // pass this test.
                            bool isValidLicense = ((DbInfo.LicVersion > 0) && (DbInfo.LicVersion <= ZendeLiaLicense.ActualReleaseMajor) 
                                                    && (DbInfo.Validation != ZendeLiaLicense.KeyCodeValidation.Wrong_Provider));
                            
                            // Expiry applies only to non-Purchase license types. A Purchase
                            // license whose validation reports Expired is not treated as expired
                            // here.
                            bool isExpiredLicense = ((DbInfo.LicenseType != ZendeLiaLicense.ExpirationType.Purchase)
                                                      && (DbInfo.Validation == ZendeLiaLicense.KeyCodeValidation.Expired));
                          
                            // The database version uses the same 1-to-release-major range as the
                            // license, after casting DbVersion to int for the upper bound.
                            bool isValidDatabase = ((DbInfo.DbVersion > 0) && ((int)DbInfo.DbVersion
                                                     <= ZendeLiaLicense.ActualReleaseMajor));
                         
                            // Application and license versions are compared directly. At most one
                            // of needAppUpdated and needLicUpdated can be true, and both are false
                            // when the versions match. Example: AppVersion 9 and LicVersion 10 set
                            // only needAppUpdated.
                            bool needAppUpdated = (DbInfo.AppVersion < DbInfo.LicVersion);

                            bool needLicUpdated = (DbInfo.LicVersion < DbInfo.AppVersion);

                            // Update need is measured against the RequiredDbVersion resource, not
                            // the release major. So a database can be valid under isValidDatabase
                            // and still need an update.
                            bool needDbUpdated = (DbInfo.DbVersion < ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion);

                            // The keycode is validated against the current package type with a
                            // third argument of 0. Only Feature4 is read from the result, and it
                            // decides whether auditing is licensed. The whole result is also
                            // converted to a string in the invalid-license status.
                            ZendeLiaLicense.KeyCodeMembers Features = ZendeLiaLicense.KeyCodeValidate(DbInfo.Keycode, ZendeLiaLicense.ActualPackageType, 0);

                            bool Feature4 = Features.Feature4;
                            
                            // Status is reused for the license, database and application sections.
                            // Each section assigns it before appending its own Status row.
                            string Status = "";

                            // License Information:
                            //======================
                            stbHtml.Append("<table>");
                            stbHtml.Append("<tr><td colspan=2><b><u>License Information:</u></b></td></tr>");                    
                            // An empty or null license name is shown as "Unknown license" so the
                            // row is never blank.
                            stbHtml.Append(string.Format("<tr><td>Name:</td><td>{0}</td></tr>",
                                                        String.IsNullOrEmpty(DbInfo.LicName) ? "Unknown license" : DbInfo.LicName));
                            stbHtml.Append(string.Format("<tr><td>Keycode:</td><td>{0}</td></tr>",
                                                        DbInfo.Keycode));
                            stbHtml.Append(string.Format("<tr><td>License Type:</td><td>{0}</td></tr>",
                                                        DbInfo.LicenseType.GetDescription()));
                            // The support expiration date uses the user's configured date format,
                            // not the culture default.
                            stbHtml.Append(string.Format("<tr><td>Support Expires:</td><td>{0}</td></tr>",
                                                        DbInfo.SupportExpiration.ToString(userVars.dateFormat)));
                            // When the license is older than the application, the version is drawn
                            // in red. The EnterKeycode link appears only if this program can
                            // update, the user is a database admin and the license is otherwise
                            // valid.
                            if (needLicUpdated)
                            {
                                stbHtml.Append(string.Format("<tr><td>Version:</td><td><font color=\"#ff0000\">{0}</font></td></tr>",
                                                        DbInfo.LicVersion));
                                

                                if (CanUpdateFromApp && DbInfo.UserIsDBAdmin && isValidLicense)
                                {
                                    Status = "<a href=\"EnterKeycode\">Click here to enter keycode</a>";
                                }
                                else
                                {
                                    // Only the first failing reason is appended, checked in the
                                    // order permission, application, validity. Example: a
                                    // non-admin running a utility with an invalid license sees
                                    // only "(Insufficient permission to update)".
                                    Status = "License needs updated";
                                    if (!DbInfo.UserIsDBAdmin)
                                    {
                                        Status += " (Insufficient permission to update)";
                                    }
                                    else if (!CanUpdateFromApp)
                                    {
                                        Status += " (Cannot update from this application)";
                                    }
                                    else
                                    {
                                        Status += " (Invalid license)";
                                    }
                                }
                            }
                            else
                            {
                                // With the license not behind the application, invalidity is
                                // checked before expiry and expiry before grace. An invalid
                                // license that is also expired therefore reports as invalid.
                                stbHtml.Append(string.Format("<tr><td>Version:</td><td>{0}</td></tr>",
                                                        DbInfo.LicVersion));
                                if(!isValidLicense)
                                {
                                    Status = "Invalid license (" + Features + ")";
                                }
                                else if (isExpiredLicense)
                                {
                                    Status = "<font color=\"#ff0000\">License Expired</font>";
                                }
                                else if (DbInfo.Validation == ZendeLiaLicense.KeyCodeValidation.Grace)
                                {
                                    Status = "<font color=\"#ffa500\">License in Grace Period</font>";
                                }
                                else
                                {
                                    Status = "Valid license";
                                }
                            }

                            // One Status row serves whichever license branch ran above.
                            stbHtml.Append(string.Format("<tr><td>Status:</td><td>{0}</td></tr>", Status));

                            // Blank line
                            stbHtml.Append("<tr><td><br/></td></tr>");



                            // Database Information:
                            //=======================
                            stbHtml.Append("<tr><td colspan=2><b><u>Database Information:</u></b></td></tr>");
                            // The database section repeats the name from DBInfo rather than
                            // reading it from the connection.
                            stbHtml.Append(string.Format("<tr><td>Name:</td><td>{0}</td></tr>", DbInfo.DbName));

                            // Only SQLite databases get a Path row, because that value comes from
                            // the connection's file path.
                            if (userVars.providerType == DBProviderType.SQLite)
                            {
                                stbHtml.Append(string.Format("<tr><td>Path:</td><td>{0}</td></tr>", sql.DbPath));
                            }

                            // A database below the required version gets a red version number and
                            // an UpdateRequired link whatever the other conditions are.
                            if (needDbUpdated)
                            {
                                stbHtml.Append(string.Format("<tr><td>Version:</td><td><font color=\"#ff0000\">{0}</font></td></tr>",
                                                            DbInfo.DbVersion));
                                

                                // This branch additionally requires the license and application
                                // versions to be equal, on top of admin rights, a valid database,
                                // a valid license and an updatable program.
                                if (CanUpdateFromApp && DbInfo.UserIsDBAdmin && isValidDatabase && isValidLicense 
                                        && (DbInfo.LicVersion == DbInfo.AppVersion))
                                {
                                    Status = string.Format("<a style=\"color:#ff0000\" href=\"UpdateRequired\">Database Update Required - Click here for more info.</a>");
                                }
                                else
                                {
                                    // In the fallback, the same link is followed by the first
                                    // failing reason in the order permission, database version,
                                    // license, version mismatch, application. Example: an admin
                                    // whose license version differs from the app version sees
                                    // "(App version does not match license version)".
                                    Status = "<a style=\"color:#ff0000\" href=\"UpdateRequired\">Database Update Required - Click here for more info.</a>";
                                    if (!DbInfo.UserIsDBAdmin)
                                    {
                                        Status += "<font color=\"#ff0000\"> (Insufficient permission to update) </font>";
                                    }
                                    else if (!isValidDatabase)
                                    {
                                        Status += "<font color=\"#ff0000\"> (Unrecognized database version) </font>";
                                    }
                                    else if (!isValidLicense)
                                    {
                                        Status += "<font color=\"#ff0000\"> (Invalid license) </font>";
                                    }
                                    else if (DbInfo.LicVersion != DbInfo.AppVersion)
                                    {
                                        Status += "<font color=\"#ff0000\"> (App version does not match license version) </font>";
                                    }
                                    else if (!CanUpdateFromApp)
                                    {
                                        Status += "<font color=\"#ff0000\"> (Cannot update from this application) </font>";
                                    }
                                    else
                                    {
                                        Status += "<font color=\"#ff0000\"> (Cannot update) </font>";
                                    }
                                }
                            }
                            else
                            {
                                stbHtml.Append(string.Format("<tr><td>Version:</td><td>{0}</td></tr>",
                                                            DbInfo.DbVersion));
                                // For an up-to-date database the license is checked first, so an
                                // invalid license hides the database's own validity.
                                if (!isValidLicense)
                                {
                                    Status = "Invalid license";
                                }
                                else if (!isValidDatabase)
                                {
                                    Status = "Invalid database";
                                }
                                else
                                {
                                    Status = "Valid database";
                                }
                            }

                            // This row reuses Status, now holding the database result instead of
                            // the license result.
                            stbHtml.Append(string.Format("<tr><td>Status:</td><td>{0}</td></tr>", Status));

                            // Boolean options are put into the text through the default bool
                            // conversion, so they appear as True or False.
                            stbHtml.Append(string.Format("<tr><td>Metric:</td><td>{0}</td></tr>", 
                                                        Sql.GetOptionBoolean("Metric", sql)));

                            bool isAuditingActive = Sql.GetOptionBoolean("Auditing", sql);
                            
                            string AuditStatus;

                            // There are three outcomes. If auditing is licensed and the option is
                            // on, it is Active. If it is licensed but off, the code offers
                            // activation or names a reason. If Feature4 is absent, the row says
                            // "Not Licensed" whatever the stored option says.
                            if (Feature4 && isAuditingActive)
                            {
                                AuditStatus = "Active";
                            }
                            else if (Feature4 && !isAuditingActive)
                            {
                                // The ActivateAuditing link needs six conditions together: an
                                // updatable program, a valid and current database, a valid and
                                // current license, and admin rights.
                                if (CanUpdateFromApp && isValidDatabase && !needDbUpdated && isValidLicense && !needLicUpdated
                                        && DbInfo.UserIsDBAdmin)
                                {
                                    AuditStatus = "<a href=\"ActivateAuditing\">Click here to activate auditing</a>";
                                }
                                else
                                {
                                    // Reasons are checked in a fixed order, database first, then
                                    // license, permission and application, and only the first
                                    // failing one is shown.
                                    if (!isValidDatabase)
                                    {
                                        AuditStatus = "Inactive (Invalid database)";
                                    }
                                    else if (needDbUpdated)
                                    {
                                        AuditStatus = "Inactive (Database needs updated)";
                                    }
                                    else if (!isValidLicense)
                                    {
                                        AuditStatus = "Inactive (Invalid license)";
                                    }
                                    else if (needLicUpdated)
                                    {
                                        AuditStatus = "Inactive (License needs updated)";
                                    }
                                    else if (!DbInfo.UserIsDBAdmin)
                                    {
                                        AuditStatus = "Inactive (Insufficient permission)";
                                    }
                                    else if (!CanUpdateFromApp)
                                    {
                                        AuditStatus = "Inactive (Cannot enable from this application)";
                                    }
                                    else
                                    {
                                        AuditStatus = "Inactive";
                                    }
                                }
                            }
                            else
                            {
                                AuditStatus = "Not Licensed";
                            }
                            
                            stbHtml.Append(string.Format("<tr><td>Auditing:</td><td>{0}</td></tr>", AuditStatus));

                            // Blank line
                            stbHtml.Append("<tr><td><br/></td></tr>");


                            // Application Information:
                            //==========================
                            stbHtml.Append("<tr><td colspan=2><b><u>Application Information:</u></b></td></tr>");

                            string AppName = "";

                            // AppSplit(false) returns the facility type that picks the product
                            // name. Only WasteWater, Water and PreTreatment set AppName; for any
                            // other type it stays empty.
                            dataFacility.FacilityType VersionAppType = ZendeLiaLicense.AppSplit(false);

                            switch(VersionAppType)
                            {
                                case dataFacility.FacilityType.WasteWater:
                                case dataFacility.FacilityType.Water:
                                    // For the first two types the prefix goes before the type's
                                    // app name. For PreTreatment a suffix is appended instead.
                                    AppName = "Operator10 " + dataFacilityEx.ToStringAppName(VersionAppType);
                                    break; 
                                case dataFacility.FacilityType.PreTreatment:
                                    AppName =(dataFacilityEx.ToStringAppName(VersionAppType) + " by ZendeLia");
                                    break; 
                            }

                            // The Type row uses the plain app name. AppName appears only inside
                            // the download link text.
                            stbHtml.Append(string.Format("<tr><td>Type:</td><td>{0}</td></tr>",
                                                        dataFacilityEx.ToStringAppName(VersionAppType)));

                            // The path comes from the assembly that contains this form, which may
                            // not be the folder of the running executable.
                            stbHtml.Append(string.Format("<tr><td>Path:</td><td>{0}</td></tr>",
                                                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));

                            // Compare the App version to the license version
                            if (needAppUpdated)
                            {
                                // The application version is shown in red when it is older than
                                // the license version.
                                stbHtml.Append(string.Format("<tr><td>Version:</td><td><font color=\"#ff0000\">{0}</font></td></tr>",
                                                                DbInfo.AppVersionString));
                            }
                            else
                            {
                                stbHtml.Append(string.Format("<tr><td>Version:</td><td>{0}</td></tr>",
                                                                DbInfo.AppVersionString));
                            }


                            // Check for updates
                            if (CanUpdateFromApp)
                            {
                                if (needAppUpdated)
                                {
                                    Status = string.Format("<a href=\"DownloadRelease\">Click here download the latest release of {0}</a>",
                                                            AppName);
                                }
                                else
                                {
                                    Status = "Latest release installed";
                                }
                            }
                            else
                            {
                                Status = "New release is available";
                            }

                            // This Status row reports the application result computed just above.
                            stbHtml.Append(string.Format("<tr><td>Status:</td><td>{0}</td></tr>", Status));

                            // Blank line
                            stbHtml.Append("<tr><td><br/></td></tr>");



                            // Database Properties:
                            //=====================
                            stbHtml.Append("<tr><td colspan=2><b><u>Database Properties:</u></b></td></tr>");

                            // Scheduler check and user login are stored boolean options read
                            // through the open connection.
                            stbHtml.Append(string.Format("<tr><td>Scheduler Check:</td><td>{0}</td></tr>",
                                                        Sql.GetOptionBoolean("SchedulerCheck", sql)));

                            stbHtml.Append(string.Format("<tr><td>User Login:</td><td>{0}</td></tr>",
                                                        Sql.GetOptionBoolean("UserLogin", sql)));

                            string strHold = "";

                            // Each enum option follows the same pattern. A negative value leaves
                            // the cell blank. Otherwise the integer is cast to the enum and its
                            // description is shown.
                            int intHold = Sql.GetOptionInt32("GMeanType", sql);

                            if (intHold >= 0)
                            {
                                strHold = ((GMeanType)intHold).GetDescription();
                            }

                            stbHtml.Append(string.Format("<tr><td>Geometric Mean Type:</td><td>{0}</td></tr>", strHold));

                            // The blank is reset before each read, so a negative value never shows
                            // the previous option's description.
                            strHold = "";

                            intHold = Sql.GetOptionInt32("StDevType", sql);

                            if (intHold >= 0)
                            {
                                strHold = ((StDevType)intHold).GetDescription();
                            
                            }

                            stbHtml.Append(string.Format("<tr><td>Standard Deviation Type:</td><td>{0}</td></tr>", strHold));


                            strHold = "";

                            intHold = Sql.GetOptionInt32("RoundingRule", sql);

                            if (intHold >= 0)
                            {
                                strHold = ((RoundingRuleType)intHold).GetDescription();
                            }

                            stbHtml.Append(string.Format("<tr><td>Rounding Rule:</td><td>{0}</td></tr>", strHold));


                            // One list is reused for three dictionary options and cleared between
                            // them. Only the keys are shown, in enumeration order, and the double
                            // values are ignored.
                            System.Collections.Generic.List<string> nameList = new System.Collections.Generic.List<string>();

                            System.Collections.Generic.Dictionary<string, double> FlowLorbelio = Sql.GetOptionDictionaryDouble("FlowParNames", sql);

                            foreach (var item in FlowLorbelio)
                            {

                                nameList.Add(item.Key);
                            }

                            stbHtml.Append(string.Format("<tr><td>Flow Parameters:</td><td>{0}</td></tr>",
                                                        string.Join(", ", nameList.ToArray())));
                            
                            // The fecal parameter option is a comma-separated string. It is split
                            // and rejoined with ", ", so "A,B" is shown as "A, B".
                            string[] arrHold = Sql.GetOptionString("FecalParNames", sql).Split(',');

                            stbHtml.Append(string.Format("<tr><td>Fecal Parameters:</td><td>{0}</td></tr>",
                                                        string.Join(", ", arrHold)));

                            System.Collections.Generic.Dictionary<string, double> ConUnits = Sql.GetOptionDictionaryDouble("ConUnits", sql);

                            // Clearing here keeps the flow parameter names out of the unit lists.
                            nameList.Clear();

                            foreach (var item in ConUnits)
                            {

                                nameList.Add(item.Key);
                            }

                            stbHtml.Append(string.Format("<tr><td>Concentration Units:</td><td>{0}</td></tr>",
                                                        string.Join(", ", nameList.ToArray())));

                            System.Collections.Generic.Dictionary<string, double> BioUnit = Sql.GetOptionDictionaryDouble("BioUnits", sql);

                            nameList.Clear();

                            foreach (var item in BioUnit)
                            {
                                nameList.Add(item.Key);
                            }

                            stbHtml.Append(string.Format("<tr><td>BioSolids Units:</td><td>{0}</td></tr>",
                                                        string.Join(", ", nameList.ToArray())));

                            strHold = "";

                            // A second connection goes to the database named by the license name,
                            // with a third constructor argument of false. Its License table
                            // supplies the storage root. If it does not open, the root stays
                            // empty.
                            using (Sql licenseSql = new Sql(this.zendeLiaServerTree.SelectedServer, DbInfo.LicName, false))
                            {
                                if ((licenseSql != null) && licenseSql.ConnectionOpen)
                                {
                                    strHold = licenseSql.ReadString("SELECT StoragePath FROM \"License\"");
                                }
                            }

                            // The storage root is shown as read, before any per-database folder is
                            // appended.
                            stbHtml.Append(string.Format("<tr><td>Database Storage Path:</td><td>{0}</td></tr>", strHold));

                            string journalsPath = "";

                            // Each document folder is built as storage root, then database name,
                            // then subfolder. Example: root D:\Store and database Plant give
                            // D:\Store\Plant\JournalDocs. An empty root leaves all four folder
                            // rows blank.
                            if (!String.IsNullOrEmpty(strHold))
                            {
                                journalsPath = Path.Combine(Path.Combine(strHold, DbInfo.DbName), "JournalDocs");
                            }

                            stbHtml.Append(string.Format("<tr><td>Journal Docs Path:</td><td>{0}</td></tr>", journalsPath));

                            // journalsPath is a scratch string reused for all four folders and
                            // both extensions, and it is reset before each use.
                            journalsPath = "";

                            if (!String.IsNullOrEmpty(strHold))
                            {
                                journalsPath = Path.Combine(Path.Combine(strHold, DbInfo.DbName), "LoggedDocs");
                            }

                            stbHtml.Append(string.Format("<tr><td>Logged Docs Path:</td><td>{0}</td></tr>", journalsPath));

                            journalsPath = "";

                            if (!String.IsNullOrEmpty(strHold))
                            {
                                journalsPath = Path.Combine(Path.Combine(strHold, DbInfo.DbName), "Images");
                            }

                            stbHtml.Append(string.Format("<tr><td>Images Path:</td><td>{0}</td></tr>", journalsPath));

                            journalsPath = "";

                            if (!String.IsNullOrEmpty(strHold))
                            {
                                journalsPath = Path.Combine(Path.Combine(strHold, DbInfo.DbName), "Charts");
                            }

                            stbHtml.Append(string.Format("<tr><td>Charts Path:</td><td>{0}</td></tr>", journalsPath));

                            // The sync, reporting and import paths are stored options shown as
                            // read, with no default.
                            stbHtml.Append(string.Format("<tr><td>DataPort Sync Path:</td><td>{0}</td></tr>",
                                                        Sql.GetOptionString("DataPortSyncPath", sql)));

                            stbHtml.Append(string.Format("<tr><td>Reporting Path:</td><td>{0}</td></tr>",
                                                        Sql.GetOptionString("ReportingPath", sql)));

                            stbHtml.Append(string.Format("<tr><td>Import Path:</td><td>{0}</td></tr>",
                                                        Sql.GetOptionString("ImportPath", sql)));

                            journalsPath = "";
                            // An empty import data extension falls back to "imp", which is shown
                            // instead.
                            journalsPath = Sql.GetOptionString("ImportDataExt", sql);

                            if (String.IsNullOrEmpty(journalsPath))
                            {
                                journalsPath = "imp";
                            }

                            stbHtml.Append(string.Format("<tr><td>Import Data Extension:</td><td>{0}</td></tr>",
                                                        journalsPath));

                            journalsPath = "";
                            // An empty import notes extension falls back to "impnote".
                            journalsPath = Sql.GetOptionString("ImportNotesExt", sql);

                            if (String.IsNullOrEmpty(journalsPath))
                            {
                                journalsPath = "impnote";
                            }

                            stbHtml.Append(string.Format("<tr><td>Import Notes Extension:</td><td>{0}</td></tr>",
                                                        journalsPath));

                            // Blank line
                            stbHtml.Append("<tr><td><br/></td></tr>");



                            // Document Prompt Type
                            //========================
                            stbHtml.Append(string.Format("<tr><td colspan=2><b><u>Document Prompt Type:</u></b></td></tr>"));

                           
                            // The document prompt options are read through an overload that takes
                            // only the option label and no connection. The label comes from the
                            // enum member's name.
                            intHold = Sql.GetOptionInt32(LoggedDocumentsOptionLabels.DocPromptDataView.ToString());

                            // A negative value falls back to 2. The result is cast to
                            // LoggedDocumentsLogType and shown through the enum's default string
                            // conversion, normally its member name.
                            stbHtml.Append(string.Format("<tr><td>DataView:</td><td>{0}</td></tr>",
                                                        (LoggedDocumentsLogType)(intHold >= 0 ? intHold : 2)));
                            
                            intHold = Sql.GetOptionInt32(LoggedDocumentsOptionLabels.DocPromptChart.ToString());

                            stbHtml.Append(string.Format("<tr><td>Charts:</td><td>{0}</td></tr>",
                                                        (LoggedDocumentsLogType)(intHold >= 0 ? intHold : 2)));

                            intHold = Sql.GetOptionInt32(LoggedDocumentsOptionLabels.DocPromptReport.ToString());

                            stbHtml.Append(string.Format("<tr><td>Reporting:</td><td>{0}</td></tr>",
                                                        (LoggedDocumentsLogType)(intHold >= 0 ? intHold : 2)));

                            intHold = Sql.GetOptionInt32(LoggedDocumentsOptionLabels.DocPromptSampling.ToString());

                            stbHtml.Append(string.Format("<tr><td>Sampling Events:</td><td>{0}</td></tr>",
                                                        (LoggedDocumentsLogType)(intHold >= 0 ? intHold : 2)));
                            // The table opened at the start of the license section is closed only
                            // here, after all five sections.
                            stbHtml.Append("</table>");

                        }
                    }
                }
                else
                {
                    stbHtml.Append("No database selected");
                }

                // The built HTML fills the placeholder in _baseInfo. Because it is passed as an
                // argument, braces inside it are not parsed as format items.
                this.htmlPanelDatabase.Text = String.Format(this._baseInfo, stbHtml.ToString());

            }
            catch (Exception Ex)
            {
                // Any exception in the build ends here with a titled error dialog, and no partial
                // HTML is shown.
                ErrorHandler.Show("An error occurred while generating database information.", "Error in UpdateDatabaseInfo", Ex);
            }

        }
        #endregion



        #region - Update Facility Info -
        /// <summary>
        /// Updates the facility information
        /// </summary>
        private void UpdateFacilityInfo(ZendeLiaServerTree.DBInfo DbInfo, string Facility)
        {
            // DbInfo is read before any check, so it must not be null. Here "valid" only means the
            // version is at least RequiredDbVersion, which is a different test from the one in the
            // database panel.
            bool isValidDatabase = !(DbInfo.DbVersion < ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion);

            // All fields start empty, so the table still renders with blank values when the lookup
            // is skipped or fails.
            string strDirectory = "";
            string strAddress1 = "";
            string strAddress2 = "";
            string strAddress3 = "";
            string strCity = "";
            string strState = "";
            string strZip = "";
            string strCountry = "";
            string strType = "";
            string strID = "";

            // The lookup needs a current database, a database name and a facility name. Missing
            // any of them shows only the facility name passed in.
            if (isValidDatabase && !String.IsNullOrEmpty(DbInfo.DbName) && !String.IsNullOrEmpty(Facility))
            {
                using (Sql sql = new Sql(this.zendeLiaServerTree.SelectedServer, DbInfo.DbName))
                {
                    if ((sql != null) && sql.ConnectionOpen)
                    {
                        // Get the directory, if there is more than one, don't return anything
                        string statement = "SELECT Directory, Address1, Address2, Address3, City, State, Zip, Country, ID FROM Facility "
                                        + "WHERE FacName = @facName";

                        // The facility name is passed as a VarChar parameter, not placed into the
                        // SQL text.
                        DataTable dataFac = sql.ReadDataTable(statement, new SqlParams("@facName", Facility, SqlDbType.VarChar));

                        // Fields are filled only when exactly one row matches. Zero or several
                        // rows write an error line through ErrorHandler.WriteError and leave the
                        // fields blank.
                        if (dataFac.Rows.Count == 1)
                        {
                            DataRow dataRow = dataFac.Rows[0];

                            // Each facility has its own option table named after its directory
                            // plus "_Option". Double quotes in the directory are doubled to keep
                            // the quoted identifier intact, so ab"c becomes "ab""c_Option".
                            statement = string.Format("SELECT CAST(HRType AS INTEGER) AS HRType FROM \"{0}_Option\"",
                                                      dataRow["Directory"].ToString().Replace("\"", "\"\""));
                            // An HRType of 0 is shown as "Whole Hours"; any other value is shown
                            // as "Any Time".
                            strType = sql.ReadInt(statement) == 0 ? "Whole Hours" : "Any Time";

                            strDirectory = dataRow["Directory"].ToString();
                            strAddress1 = dataRow["Address1"].ToString();
                            strAddress2 = dataRow["Address2"].ToString();
                            strAddress3 = dataRow["Address3"].ToString();
                            strCity = dataRow["City"].ToString();
                            strState = dataRow["State"].ToString();
                            strZip = dataRow["Zip"].ToString();
                            strCountry = dataRow["Country"].ToString();
                            strID = dataRow["ID"].ToString();
                        }
                        else
                        {
                            ErrorHandler.WriteError(String.Format("Duplicate Facility '{0}' in database '{1}'", 
                                                        Facility, DbInfo.DbName));
                        }
                    }
                }
            }

            StringBuilder stbHtml = new StringBuilder();

            stbHtml.Append("<table>");
            stbHtml.Append("<tr><td colspan=2><b><u>Facility Information:</u></b></td></tr>");
            stbHtml.Append(string.Format("<tr><td>Facility Folder:</td><td>{0}</td></tr>", strDirectory));
            // The facility name row always shows the argument, even when the lookup found nothing.
            stbHtml.Append(string.Format("<tr><td>Facility Name:</td><td>{0}</td></tr>", Facility));
            stbHtml.Append(string.Format("<tr><td>Address Line 1:</td><td>{0}</td></tr>", strAddress1));
            stbHtml.Append(string.Format("<tr><td>Address Line 2:</td><td>{0}</td></tr>", strAddress2));
            stbHtml.Append(string.Format("<tr><td>Address Line 3:</td><td>{0}</td></tr>", strAddress3));
            stbHtml.Append(string.Format("<tr><td>City:</td><td>{0}</td></tr>", strCity));
            stbHtml.Append(string.Format("<tr><td>State:</td><td>{0}</td></tr>", strState));
            stbHtml.Append(string.Format("<tr><td>Zip:</td><td>{0}</td></tr>", strZip));
            stbHtml.Append(string.Format("<tr><td>Country:</td><td>{0}</td></tr>", strCountry));
            stbHtml.Append(string.Format("<tr><td>Hourly Entry Type:</td><td>{0}</td></tr>", strType));
            stbHtml.Append(string.Format("<tr><td>ID:</td><td>{0}</td></tr>", strID));
            stbHtml.Append("</table>");
            
            // The facility panel uses the same _baseInfo wrapper as the database panel. It has no
            // try/catch, so exceptions from the queries reach the caller.
            this.htmlPanelFacility.Text = String.Format(this._baseInfo, stbHtml.ToString());

        }
        #endregion
    }
}
