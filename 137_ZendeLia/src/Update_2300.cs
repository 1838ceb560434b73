/*
 * Migrates a database to the 23.00 schema. DoUpdate makes small in-place changes to Options,
 * DataView and HistorianLinks, then runs NotesAndLog and EventJournal, which read each facility's
 * legacy per-directory tables and copy their rows into shared tables keyed by FacDir. Each step
 * logs its outcome to the UpdateLog and folds its result into one success flag with &&, so after a
 * failure later SQL writes are skipped while the loops still run. In EventJournal, events and
 * templates are migrated before actions, because actions are re-linked through the event-ID and
 * template-name maps built earlier for the same facility.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Class implementing changes for OP10 release 23.00
    /// </summary>
    public class Update_2300
    {
        /// <summary>
        /// Open connection used for every query; the constructor rejects a null or closed one.
        /// </summary>
        private readonly Sql _sql = null;
        /// <summary>
        /// Optional progress display; when it is null, every status update is skipped.
        /// </summary>
        private readonly ZendeLiaProgress _progress = null;
        private readonly UpdateLog _logFile = null;
        /// <summary>
        /// Composite format string for the progress status, filled with Resources.RequiredDbVersion
        /// as {0}. It stays empty when the caller gave none, and the status then starts directly
        /// with the step lines.
        /// </summary>
        private readonly string _strProgress = "";

        /// <summary>
        /// Instantiate a new update process.
        /// </summary>
        /// <param name="sql">Valid, connected Sql object.</param>
        /// <param name="logFile">UpdateLog object for logging Update process.</param>
        public Update_2300(Sql sql, UpdateLog logFile)
            : this(sql, logFile, "", null)
        { }

        /// <summary>
        /// Instantiate a new update process.
        /// </summary>
        /// <param name="sql">Valid, connected Sql object.</param>
        /// <param name="logFile">UpdateLog object for logging Update process.</param>
        /// <param name="strProgress">Formatted string for Progress form indicator.</param>
        /// <param name="progress">ZendeLiaProgress instance to update to notify user of the update process in progress.</param>
        public Update_2300(Sql sql, UpdateLog logFile, string strProgress, ZendeLiaProgress progress)
        {
            // A closed connection is also reported as ArgumentNullException, so callers see one
            // exception type for both cases.
            if (sql == null || !sql.ConnectionOpen)
            {
                throw (new ArgumentNullException("sql", "Sql object must be valid and connected."));
            }
            if (logFile == null)
            {
                throw new ArgumentNullException("logFile", "UpdateLog object cannot be null.");
            }

            this._sql = sql;
            // A whitespace-only string counts as no string and leaves _strProgress empty.
            if (!string.IsNullOrWhiteSpace(strProgress))
            {
                this._strProgress = strProgress;
            }
            if (progress != null)
            {
                this._progress = progress;
            }
            this._logFile = logFile;
        }

        /// <summary>
        /// Execute full database update procedure to bring a release 22.03 database up to the Release 23.00.
        /// </summary>
        /// <returns>True on success. False on error.</returns>
        public bool DoUpdate()
        {
            // *******************************************************************
            // 2019.123 Release 23.00 Database Updates

            bool blnSuccess = true;

            string strQuery = "";
            // This one DatabaseTables instance is passed to both conversion steps, which create
            // their new tables through it.
            DatabaseTables dbt = new DatabaseTables();

            // The header is written before any change and the footer after all steps, whatever
            // their result, so each run shows up as one framed block in the log.
            _logFile.WriteHeader(string.Format("Begin release 23.00 database update for '{0}'", this._sql.DatabaseName));

            if (this._progress != null)
            {
                // The caller's format is filled with the required version, and the step name
                // follows on new lines. For example, "Updating to {0}" yields that text, then
                // "Step:  23.00", then the task.
                this._progress.Status = string.Format(this._strProgress, Resources.RequiredDbVersion) + "\nStep:  23.00\nUpdate rounding rule and DataView Percent field";
            }

            // Each step runs only if its table exists, so a database without that table skips the
            // step with no error and no log entry.
            if (this._sql.TableExists("Options"))
            {
                // Only rows whose RoundingRule value is exactly '3' are set to '0'; all other
                // values are left as they are.
                strQuery = "UPDATE Options SET Value = '0' WHERE OptionName = 'RoundingRule' AND Value = '3'";
                // Once blnSuccess is false, && skips the remaining Execute calls and both
                // conversions, though the HistorianLinks drop still runs. The else branch then
                // logs a failure even for a statement that was never run.
                blnSuccess = blnSuccess && this._sql.Execute(strQuery);
                if (blnSuccess)
                {
                    _logFile.WriteInformation("Updated RoundingRule value in Options table.");
                }
                else
                {
                    _logFile.WriteError("Failed to write RoundingRule value in Options table.");
                }
            }

            if (this._sql.TableExists("DataView"))
            {
                // Percent is written as a quoted identifier; the statement sets the column's type
                // and a default of 100.
                strQuery = "ALTER TABLE DataView ALTER \"Percent\" Double DEFAULT 100";
                blnSuccess = blnSuccess && this._sql.Execute(strQuery);
                if (blnSuccess)
                {
                    _logFile.WriteInformation("Altered Percent field default value in DataView table.");
                }
                else
                {
                    _logFile.WriteError("Failed to alter Percent field default value in DataView table.");
                }
            }

            if (this._sql.TableExists("HistorianLinks"))
            {
                // The drop's result is not checked, so this step never changes blnSuccess and logs
                // nothing here.
                new DatabaseTables().DropTableDef(this._sql, "HistorianLinks");
            }

            // The conversions run in order and only while every earlier step has succeeded;
            // EventJournal is skipped entirely if NotesAndLog fails.
            blnSuccess = blnSuccess && NotesAndLog(dbt);
            blnSuccess = blnSuccess && EventJournal(dbt);

            _logFile.WriteFooter(string.Format("End release 23.00 database update for '{0}'", this._sql.DatabaseName));

            return blnSuccess;
        }

        /// <summary>
        /// Converts Legacy Note_ records to server-wide DataNotes and OperatorLog
        /// </summary>
        /// <returns>True on success, False on Sql error.</returns>
        private bool NotesAndLog(DatabaseTables dbt)
        {
            if (this._progress != null)
            {
                this._progress.Status = string.Format(this._strProgress, Resources.RequiredDbVersion) + "\nStep:  23.00\nConverting legacy Notes into DataNotes and OperatorLog...";
            }

            bool blnSuccess = true;

            // Any existing DataNotes table is dropped and recreated empty, so a rerun rebuilds it
            // from the legacy tables rather than appending. The drop's own result is ignored, and
            // only the create decides success.
            if (this._sql.TableExists("DataNotes"))
            {
                this._sql.Execute("DROP TABLE DataNotes");
            }
            blnSuccess = blnSuccess && dbt.CreateTableDef(this._sql, "DataNotes");
            if (blnSuccess)
            {
                this._logFile.WriteInformation("Created DataNotes table.");
            }
            else
            {
                this._logFile.WriteError("Failed to create DataNotes table.");
            }

            if (this._sql.TableExists("OperatorLog"))
            {
                this._sql.Execute("DROP TABLE OperatorLog");
            }
            // If the DataNotes create failed, && skips this create as well, and the OperatorLog
            // error is logged.
            blnSuccess = blnSuccess && dbt.CreateTableDef(this._sql, "OperatorLog");
            if (blnSuccess)
            {
                this._logFile.WriteInformation("Created OperatorLog table.");
            }
            else
            {
                this._logFile.WriteError("Failed to create OperatorLog table.");
            }

            if (blnSuccess)
            {
                // Each Facility Directory is the prefix of that facility's legacy tables;
                // Directory 'North', for example, gives 'North_Note'. A null Directory becomes an
                // empty prefix and is looked up as '_Note'.
                string strQuery = "SELECT Directory FROM Facility";
                foreach (DataRow row in this._sql.ReadDataTable(strQuery).Rows)
                {
                    string strFacDir = row["Directory"] as string;
                    string strTableName = strFacDir + "_Note";
                    if (this._sql.TableExists(strTableName))
                    {
                        strQuery = "SELECT \"DateTime\", \"UserName\", Notes FROM " + strTableName;
                        foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                        {
                            // A colon in UserName marks a data note, where the field holds a
                            // location and parameter name pair. Any other value is an operator log
                            // entry keyed by a real user name.
                            if (dr["UserName"].ToString().Contains(':'))
                            {
                                // Legacy data note
                                string[] aryParams = dr["UserName"].ToString().Split(':');

                                // For example, 'Well 3:pH' splits into LocName 'Well 3' and
                                // ParName 'pH'. Parts after a second colon are dropped, the stored
                                // UserName is the literal 'user', and DateTime is passed through
                                // as text.
                                strQuery = "INSERT INTO DataNotes (FacDir, LocName, ParName, DataDateTime, UserName, NoteText) VALUES (@facDir, @locName, @parName, @date, 'user', @noteText)";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@locName", aryParams[0], SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@parName", aryParams[1], SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@date", dr["DateTime"], SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@noteText", dr["Notes"], SqlDbType.NText) });
                                // A failed insert ends this facility's note loop with the Sql
                                // error logged. The outer loop still moves on to the next
                                // facility, but with blnSuccess false no further insert is run.
                                blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                if (!blnSuccess)
                                {
                                    this._logFile.WriteError("Failed to insert record into DataNotes table: " + this._sql.LastError);
                                    break;
                                }
                            }
                            else
                            {
                                // Legacy operator log
                                if (this._sql.FieldExists("OperatorLog", "LogDateTime"))
                                {
                                    // The time column may be named LogDateTime or "DateTime"
                                    // depending on the table definition. FieldExists picks
                                    // whichever the created table has, and both statements take
                                    // the same parameters.
                                    strQuery = "INSERT INTO OperatorLog (FacDir, LogDateTime, UserName, Appended, NoteText) " +
                                               "VALUES (@facDir, @date, @userName, 0, @rtfText)";
                                }
                                else
                                {
                                    strQuery = "INSERT INTO OperatorLog (FacDir, \"DateTime\", UserName, Appended, NoteText) " +
                                               "VALUES (@facDir, @date, @userName, 0, @rtfText)";
                                }
                                // The legacy text is wrapped in a minimal RTF document. It starts
                                // with a header holding one font and a small color table, then a
                                // line '{Converted on <now>}' written with escaped braces and
                                // \line, then the note text as-is, then the closing brace.
                                string rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}}{\colortbl ;\red0\green0\blue0;\red255\green255\blue255;}\viewkind4\uc1\pard\f0\fs20 ";
                                // DateTime.Now.ToString() uses the current culture, so the stamp's
                                // format depends on the machine running the update.
                                rtf += @"\{Converted on " + DateTime.Now.ToString() + @"\}\line ";
                                rtf += dr["Notes"] + "}";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@date", dr["DateTime"], SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@userName", dr["UserName"], SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@rtfText", rtf, SqlDbType.NText) });
                                blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                if (!blnSuccess)
                                {
                                    this._logFile.WriteError("Failed to insert record into OperatorLog table: " + this._sql.LastError);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return blnSuccess;
        }

        /// <summary>
        /// Converts Legacy _JrnlEvent, _JrnlTmplt, _JnlEvtLst, _JnlActLst, _JrnlData and _JrnlActn tables to Event Journal tables.
        /// </summary>
        private bool EventJournal(DatabaseTables dbt)
        {
            if (this._progress != null)
            {
                this._progress.Status = string.Format(this._strProgress, Resources.RequiredDbVersion) + "\nStep:  23.00\nConverting legacy Event Journal data...";
            }

            bool blnSuccess = true;
            string strQuery = "";
            // DbPath is the base both for the new JournalDocs folder and for each facility's
            // legacy document folders.
            string strDbPath = this._sql.DbPath;

            // Create JournalDocs directory
            string strJournalPath = Path.Combine(strDbPath, "JournalDocs");
            try
            {
                // CreateDirectory does nothing if the folder already exists. Any exception stops
                // the whole conversion, because the facility loop runs only while blnSuccess is
                // true.
                Directory.CreateDirectory(strJournalPath);
            }
            catch (Exception ex)
            {
                blnSuccess = false;
                _logFile.WriteError("Failed to create JournalDocs directory:\n" + ex);
            }

            if (blnSuccess)
            {
                // Loop storged records for each facility
                strQuery = "SELECT Directory FROM Facility";
                // Each facility is processed in a fixed order: events, templates, actions, event
                // types, action types, then users. The actions section depends on the two maps
                // filled by the first two sections.
                foreach (DataRow row in this._sql.ReadDataTable(strQuery).Rows)
                {
                    
                    // _JrnlEvent ===========================================
                    Dictionary<int, int> dicEvent = new Dictionary<int, int>();
                    // dicEvent maps a legacy EventID to the identity of its new JournalEvents row.
                    // It is rebuilt for each facility, so actions only ever link to events of
                    // their own facility.
                    string strFacDir = row["Directory"] as string;
                    string strTableName = strFacDir + "_JrnlEvent";
                    if (this._sql.TableExists(strTableName))
                    {
                        // If CreateTableDef returns false, the whole section is skipped with no
                        // log entry and blnSuccess unchanged. Every facility calls it again for
                        // the same shared table.
                        if (dbt.CreateTableDef(this._sql, "JournalEvents"))
                        {
                            strQuery = "SELECT EventID, EventDate, Client, EventType, ResponseReq, ResponseAct, CompletionReq, " +
                                       "CompletionAct, DueDate, Status, bViolation, Violation, Created, Assigned, Remarks FROM " + strTableName;
                            foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                            {
                                // Events with no date, a date of zero or less, or no Client are
                                // skipped. Their actions are dropped later, because their EventID
                                // never enters dicEvent.
                                if (!(dr["EventDate"] is DBNull) && ((int)dr["EventDate"] > 0) && !(dr["Client"] is DBNull))
                                {
                                    // Legacy dates are int values; each is converted by the
                                    // ToDateTime extension and then formatted by
                                    // DateTimeEx.ToYYYYMMDDHHMM. Every optional column that holds
                                    // DBNull becomes an empty string.
                                    string EventDate = DateTimeEx.ToYYYYMMDDHHMM(((int)dr["EventDate"]).ToDateTime());
                                    string EventType = dr["EventType"] is DBNull ? "" : (string)dr["EventType"];
                                    string RespReq = dr["ResponseReq"] is DBNull ? "" : DateTimeEx.ToYYYYMMDDHHMM(((int)dr["ResponseReq"]).ToDateTime());
                                    string RespAct = dr["ResponseAct"] is DBNull ? "" : DateTimeEx.ToYYYYMMDDHHMM(((int)dr["ResponseAct"]).ToDateTime());
                                    string CompReq = dr["CompletionReq"] is DBNull ? "" : DateTimeEx.ToYYYYMMDDHHMM(((int)dr["CompletionReq"]).ToDateTime());
                                    string CompAct = dr["CompletionAct"] is DBNull ? "" : DateTimeEx.ToYYYYMMDDHHMM(((int)dr["CompletionAct"]).ToDateTime());
                                    string DueDate = dr["DueDate"] is DBNull ? "" : DateTimeEx.ToYYYYMMDDHHMM(((int)dr["DueDate"]).ToDateTime());
                                    string Status = dr["Status"] is DBNull ? "" : (string)dr["Status"];
                                    string Violation = dr["Violation"] is DBNull ? "" : (string)dr["Violation"];
                                    string Created = dr["Created"] is DBNull ? "" : (string)dr["Created"];
                                    string Assigned = dr["Assigned"] is DBNull ? "" : (string)dr["Assigned"];
                                    string Remarks = dr["Remarks"] is DBNull ? "" : (string)dr["Remarks"];
                                    strQuery = "INSERT INTO JournalEvents (FacDir, EventDate, FullName, EventType, ResponseReq, ResponseAct, CompletionReq, " + 
                                               "CompletionAct, DueDate, Status, HasViolation, ViolationText, CreatedBy, AssignedTo, Comments) " +
                                               "VALUES (@facDir, @eventDate, @fullName, @eventType, @respReq, @respAct, @compReq, " + 
                                               "@compAct, @dueDate, @status, @hasViolation, @violation, @createdBy, @assignedTo, @remarks)";
                                    // Client goes to FullName and bViolation is passed as a bit.
                                    // The other columns map one to one onto renamed fields, for
                                    // example Remarks to Comments and Created to CreatedBy.
                                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[]{ new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@eventDate", EventDate, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@fullName", dr["Client"], SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@eventType", EventType, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@respReq", RespReq, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@respAct", RespAct, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@compReq", CompReq, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@compAct", CompAct, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@dueDate", DueDate, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@status", Status, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@hasViolation", dr["bViolation"], SqlDbType.Bit),
                                                                                              new ZendeLiaSqlParam("@violation", Violation, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@createdBy", Created, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@assignedTo", Assigned, SqlDbType.NText),
                                                                                              new ZendeLiaSqlParam("@remarks", Remarks, SqlDbType.NText)
                                    });
                                    blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                    if (!blnSuccess)
                                    {
                                        this._logFile.WriteError("Failed to insert record into JournalEvents table: " + this._sql.LastError);
                                        break;
                                    }
                                    else
                                    {
                                        // GlobalVars.IdentitySQL is read right after the insert
                                        // through the same Sql object to fetch the new row's key.
                                        // A key of zero or less counts as a failure even though
                                        // the insert itself succeeded.
                                        int key = this._sql.ReadInt(GlobalVars.IdentitySQL);
                                        if (key > 0)
                                        {
                                            // Dictionary.Add throws if a facility's legacy table
                                            // repeats an EventID, so legacy IDs must be unique per
                                            // facility.
                                            dicEvent.Add((int)dr["EventID"], key);
                                        }
                                        else
                                        {
                                            blnSuccess = false;
                                            this._logFile.WriteError("Insert of record into JournalEvents table reported success, but attempt to retrieve record Identity failed.");
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // _JrnlTmplt ======================================================
                    Dictionary<string, string> dicTemplate = new Dictionary<string, string>();
                    // dicTemplate maps a legacy TemplateName to the unique name it received in
                    // JournalTemplates, for use by the actions section.
                    strTableName = strFacDir + "_JrnlTmplt";
                    if (this._sql.TableExists(strTableName))
                    {
                        if (dbt.CreateTableDef(this._sql, "JournalTemplates"))
                        {
                            strQuery = "SELECT TemplateName, Template FROM " + strTableName;
                            foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                            {
                                // Rows missing either the template name or the file reference are
                                // skipped.
                                if (!(dr["TemplateName"] is DBNull) && !(dr["Template"] is DBNull))
                                {
                                    string strName = (string)dr["TemplateName"];
                                    string name = strName;
                                    int suffix = 1;
                                    SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                               new ZendeLiaSqlParam("@templateName", name, SqlDbType.NText)
                                    });
                                    strQuery = "SELECT COUNT(*) FROM JournalTemplates WHERE FacDir = @facDir AND TemplateName = @templateName";
                                    // The count query runs again for each candidate until the name
                                    // is free for this facility. For example, with 'Daily' and
                                    // 'Daily1' taken, the loop tries 'Daily1' and then settles on
                                    // 'Daily2'.
                                    while (this._sql.ReadInt(strQuery, sqlParams) > 0)
                                    {
                                        // Make sure we're not trying to create a template with the same name.
                                        name = strName + suffix.ToString();
                                        sqlParams["templateName"].Value = name;
                                        suffix++;
                                        // When suffix passes 99, the search gives up with an
                                        // error. The candidates checked were the plain name and
                                        // suffixes 1 to 98, since the name ending in 99 is set but
                                        // never queried.
                                        if (suffix > 99)
                                        {
                                            blnSuccess = false;
                                            _logFile.WriteError("Failed to find a suitable template name not already in use (exceeded 99).");
                                            break;
                                        }
                                    }

                                    // The break inside the while leaves only that loop, so this
                                    // check is needed to end the template row loop after a failed
                                    // name search.
                                    if (!blnSuccess)
                                    {
                                        break;
                                    }

                                    // The legacy file is expected at
                                    // DbPath/FacDir/DOC/<Template>.rtf. When it is missing,
                                    // nothing is inserted and no map entry is made, so actions
                                    // naming this template get an empty Template.
                                    string strSource = Path.Combine(Path.Combine(Path.Combine(strDbPath, strFacDir), "DOC"), (string)dr["Template"]) + ".rtf";
                                    if (File.Exists(strSource))
                                    {
                                        // The copy gets a fresh name from
                                        // ZendeLiaFile.GetUniqueFileName plus '.rtf', and the
                                        // inserted row stores that name without its extension.
                                        string strFile = ZendeLiaFile.GetUniqueFileName(strJournalPath, "rtf");
                                        string strDest = Path.Combine(strJournalPath, strFile) + ".rtf";
                                        try
                                        {
                                            File.Copy(strSource, strDest);
                                        }
                                        catch (Exception ex)
                                        {
                                            blnSuccess = false;
                                            this._logFile.WriteError(String.Format("Failed to copy Event Journal template '{0}':\n{1}", strSource, ex));
                                            break;
                                        }
                                        // If the legacy table repeats a TemplateName, the first
                                        // mapping is kept. Each repeat still gets its own row
                                        // under a suffixed name, because the earlier insert makes
                                        // the plain name count as taken.
                                        if (!dicTemplate.ContainsKey((string)dr["TemplateName"]))
                                        {
                                            dicTemplate.Add((string)dr["TemplateName"], name);
                                        }

                                        strQuery = "INSERT INTO JournalTemplates (FacDir, TemplateName, TemplateFile) VALUES (@facDir, @templateName, @fileName)";
                                        sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                         new ZendeLiaSqlParam("@templateName", name, SqlDbType.NText),
                                                                                         new ZendeLiaSqlParam("@fileName", Path.GetFileNameWithoutExtension(strDest), SqlDbType.NText)
                                        });
                                        blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                        if (!blnSuccess)
                                        {
                                            this._logFile.WriteError("Failed to insert record into JournalTemplates table: " + this._sql.LastError);
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // _JrnlActn ===========================================
                    strTableName = strFacDir + "_JrnlActn";
                    if (this._sql.TableExists(strTableName))
                    {
                        if (dbt.CreateTableDef(this._sql, "JournalActions"))
                        {
                            strQuery = "SELECT EventID, ActionID, \"DateTime\", ActionType, Assigned, DocumentType, Template, Document, Remark FROM " + strTableName;
                            foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                            {
                                // Actions without a DateTime are skipped. The legacy time is a
                                // long here, unlike the int event dates, and DocumentType must
                                // hold a short, since unboxing needs the exact type. A Template
                                // that dicTemplate lacks, including an empty one, becomes an empty
                                // string.
                                if (!(dr["DateTime"] is DBNull))
                                {
                                    string ActionDate = DateTimeEx.ToYYYYMMDDHHMM(((long)dr["DateTime"]).ToDateTime());
                                    string ActionType = dr["ActionType"] is DBNull ? "" : (string)dr["ActionType"];
                                    string ByUser = dr["Assigned"] is DBNull ? "" : (string)dr["Assigned"];
                                    string Template = dr["Template"] is DBNull ? "" : (string)dr["Template"];
                                    string Document = dr["Document"] is DBNull ? "" : (string)dr["Document"];
                                    // DocumentType 0 is a document file to import, and 1 is a
                                    // reference whose filename alone is kept. For any other value,
                                    // Document passes through unchanged.
                                    int DocType = (short)dr["DocumentType"];

                                    // Try and match up with the uniquely named template.
                                    Template = dicTemplate.ContainsKey(Template) ? dicTemplate[Template] : "";

                                    // Do file import
                                    if (DocType == 0 && !string.IsNullOrEmpty(Document))
                                    {
                                        // Legacy documents are looked up relative to
                                        // DbPath/FacDir. A missing file leaves Document as the old
                                        // relative path; a copied one lands in JournalDocs, and
                                        // Document becomes the new name without '.rtf'.
                                        string strDocPath = Path.Combine(Path.Combine(strDbPath, strFacDir), Document);
                                        if (File.Exists(strDocPath))
                                        {
                                            string strFile = ZendeLiaFile.GetUniqueFileName(strJournalPath, "rtf");
                                            string strDest = Path.Combine(strJournalPath, strFile) + ".rtf";
                                            try
                                            {
                                                File.Copy(strDocPath, strDest);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed copy stops this facility's action loop
                                                // and sets blnSuccess to false.
                                                blnSuccess = false;
                                                this._logFile.WriteError(String.Format("Failed to copy Event Journal template '{0}':\n{1}", strDocPath, ex));
                                                break;
                                            }
                                            Document = strFile;
                                        }
                                    } // URL, just clean up the filename
                                    else if (DocType == 1 && !string.IsNullOrEmpty(Document))
                                    {
                                        // For example, 'Docs\plan.pdf' becomes 'plan.pdf';
                                        // everything up to the last directory separator is
                                        // removed.
                                        Document = Path.GetFileName(Document);
                                    }
                                    string Comments = dr["Remark"] is DBNull ? "" : (string)dr["Remark"];
                                     
                                    strQuery = "INSERT INTO JournalActions (EventID, ActionDate, ActionType, ByUser, DocumentType, Template, Document, Comments) " +
                                               "VALUES (@eventID, @actionDate, @actionType, @byUser, @docType, @template, @document, @remark)";

                                    int event_id = (int)dr["EventID"];
                                    // Actions are inserted only when their legacy EventID was
                                    // migrated for this facility, and they reference the new
                                    // identity. For example, legacy event 7 stored under key 152
                                    // makes the action's EventID 152.
                                    if (dicEvent.ContainsKey(event_id) && !string.IsNullOrEmpty(ActionDate))
                                    {
                                        SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[]{ new ZendeLiaSqlParam("@eventID", dicEvent[event_id], SqlDbType.Int),
                                                                                                  new ZendeLiaSqlParam("@actionDate", ActionDate, SqlDbType.NText),
                                                                                                  new ZendeLiaSqlParam("@actionType", ActionType, SqlDbType.NText),
                                                                                                  new ZendeLiaSqlParam("@byUser", ByUser, SqlDbType.NText),
                                                                                                  new ZendeLiaSqlParam("@docType", DocType, SqlDbType.Int),
                                                                                                  new ZendeLiaSqlParam("@template", Template, SqlDbType.NText),
                                                                                                  new ZendeLiaSqlParam("@document", Document, SqlDbType.NText),
                                                                                                  new ZendeLiaSqlParam("@remark", Comments, SqlDbType.NText)
                                        });
                                        blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                        if (!blnSuccess)
                                        {
                                            this._logFile.WriteError("Failed to insert record into JournalActions table: " + this._sql.LastError);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // _JnlEvtLst ===========================================
                    strTableName = strFacDir + "_JnlEvtLst";
                    if (this._sql.TableExists(strTableName))
                    {
                        if (dbt.CreateTableDef(this._sql, "JournalEventTypes"))
                        {
                            strQuery = "SELECT EventName, Remark FROM " + strTableName;
                            foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                            {
                                // Names already present for this facility are skipped. This also
                                // drops repeats within the legacy table, since each insert is
                                // visible to the next count.
                                strQuery = "SELECT COUNT(*) FROM JournalEventTypes WHERE FacDir = @facDir AND EventName = @eventName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@eventName", dr["EventName"], SqlDbType.NText)
                                });
                                // The DBNull test comes first, so the count query never runs for
                                // rows without a name.
                                if (!(dr["EventName"] is DBNull) && this._sql.ReadInt(strQuery, sqlParams) == 0)
                                { 
                                    string Comments = dr["Remark"] is DBNull ? "" : (string)dr["Remark"];
                                    strQuery = "INSERT INTO JournalEventTypes (FacDir, EventName, Comments) VALUES (@facDir, @eventName, @remark)";
                                    // The count query's parameter set is reused for the insert,
                                    // with only the remark added.
                                    sqlParams.Add("@remark", Comments, SqlDbType.NText);
                                    blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                    if (!blnSuccess)
                                    {
                                        this._logFile.WriteError("Failed to insert record into JournalEventTypes table.");
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // _JnlActLst ===========================================
                    strTableName = strFacDir + "_JnlActLst";
                    if (this._sql.TableExists(strTableName))
                    {
                        if (dbt.CreateTableDef(this._sql, "JournalActionTypes"))
                        {
                            strQuery = "SELECT ActionName, Remark FROM " + strTableName;
                            foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                            {
                                // The same de-duplication as for event types applies, but the
                                // insert builds a fresh parameter set instead of extending this
                                // one.
                                strQuery = "SELECT COUNT(*) FROM JournalActionTypes WHERE FacDir = @facDir AND ActionName = @actionName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@actionName", dr["ActionName"], SqlDbType.NText)
                                });
                                if (!(dr["ActionName"] is DBNull) && this._sql.ReadInt(strQuery, sqlParams) == 0)
                                {
                                    string Comments = dr["Remark"] is DBNull ? "" : (string)dr["Remark"];
                                    strQuery = "INSERT INTO JournalActionTypes (FacDir, ActionName, Comments) VALUES (@facDir, @actionName, @comments)";
                                    sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                     new ZendeLiaSqlParam("@actionName", dr["ActionName"], SqlDbType.NText),
                                                                                     new ZendeLiaSqlParam("@comments", Comments, SqlDbType.NText)
                                    });
                                    blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                    if (!blnSuccess)
                                    {
                                        this._logFile.WriteError("Failed to insert record into JournalActionTypes table.");
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // _JrnlData ===========================================
                    strTableName = strFacDir + "_JrnlData";
                    if (this._sql.TableExists(strTableName))
                    {
                        if (dbt.CreateTableDef(this._sql, "JournalUsers"))
                        {
                            // Only rows with Type = 1 are read from _JrnlData, and Value is quoted
                            // as an identifier.
                            strQuery = "SELECT DataName, \"Value\" FROM " + strTableName + " WHERE Type = 1";
                            foreach (DataRow dr in this._sql.ReadDataTable(strQuery).Rows)
                            {
                                strQuery = "SELECT COUNT(*) FROM JournalUsers WHERE FacDir = @facDir AND UserName = @userName";
                                SqlParams sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                           new ZendeLiaSqlParam("@userName", dr["Value"], SqlDbType.NText)
                                });
                                // Rows with a null DataName are skipped, as are rows for which the
                                // count finds a JournalUsers row whose UserName equals this row's
                                // Value.
                                if (!(dr["DataName"] is DBNull) && this._sql.ReadInt(strQuery, sqlParams) == 0)
                                {
                                    strQuery = "INSERT INTO JournalUsers (FacDir, UserName, Comments) VALUES (@facDir, @userName, @comments)";
                                    // DataName is stored as UserName and Value as Comments.
                                    sqlParams = new SqlParams(new ZendeLiaSqlParam[] { new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.NText),
                                                                                     new ZendeLiaSqlParam("@userName", dr["DataName"], SqlDbType.NText),
                                                                                     new ZendeLiaSqlParam("@comments", dr["Value"], SqlDbType.NText)
                                    });
                                    blnSuccess = blnSuccess && this._sql.Execute(strQuery, sqlParams);
                                    if (!blnSuccess)
                                    {
                                        this._logFile.WriteError("Failed to insert record into JournalUsers table.");
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The result is false if the folder could not be created, or if any insert, identity
            // read, name search or file copy failed. A CreateTableDef call that returns false does
            // not change the result.
            return blnSuccess;
        }
    }
}
