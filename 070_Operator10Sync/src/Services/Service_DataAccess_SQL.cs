/*
 * Moves data between an on-premises SQL database and sync payloads. Two fetch methods read Alpha
 * and LP rows changed after a given time into DTO lists, and two write methods store incoming data
 * values and operator log entries. Each public method opens its own Sql connection from the server
 * and database names fixed at construction. Each reports its outcome through a payload's Success
 * flag and message list instead of throwing. Each write method runs inside one serializable
 * transaction per call, batches inserts into multi-row VALUES statements, writes an audit entry
 * per row, and rolls back if any statement fails. Helpers look up a facility's directory name,
 * which selects both the LP filter and the per-facility data table, and read whether an LP is
 * hourly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Text;
using ZendeLia;
using Operator10Sync.Converters;
using Operator10Sync.Models;
using Operator10Sync.Models.DTOs;
using Operator10Sync.Models.Payloads;
using Operator10Sync.Models.Responses;

namespace Operator10Sync.Services
{

    /// <summary>
    /// Each instance is bound to one server, one database and one facility ID. The facility ID
    /// drives the data table and the log rows written by UpsertData and InsertLogs.
    /// </summary>
    public class Service_DataAccess_SQL
    {
        /// <summary>
        /// Connection targets passed to every new Sql instance. They are read-only after the
        /// constructor, so all calls on one instance hit the same database.
        /// </summary>
        private readonly string _serverName = "";
        private readonly string _dbName = "";
        /// <summary>
        /// Facility ID used to look up the directory for writes, and stamped on each LP record as
        /// Facility_EXTID.
        /// </summary>
        private readonly int _facID;
        /// <summary>
        /// Upper bound on parameters per statement. Dividing it by a column count gives rows per
        /// batch: 2000 / 5 = 400 rows, each with five parameters.
        /// </summary>
        private const int MAX_PARAM_COUNT = 2000;
        /// <summary>
        /// Parameters per row in the data insert: Type, LocName, ParName, DateTime and Value.
        /// </summary>
        private const int DATA_COLUMN_COUNT = 5;
        /// <summary>
        /// Parameters per row in the log insert: FacDir, LogDateTime, UserName, Appended and
        /// NoteText.
        /// </summary>
        private const int LOG_COLUMN_COUNT = 5;


        /// <summary>
        /// No connection is opened here; each method creates its own Sql instance when it is
        /// called.
        /// </summary>
        public Service_DataAccess_SQL(string serverName, string dbName, int facID)
        {
            _serverName = serverName;
            _dbName = dbName;
            _facID = facID;
        }

        /// <summary>
        /// Returns the Alpha rows whose LastUpdated is later than LastContacted. Success becomes
        /// true only after all rows are read. An exception is caught and its text added as an
        /// error, so callers must check Success instead of catching. If the connection does not
        /// open, neither branch sets Success, and the payload carries only the opening info
        /// message.
        /// </summary>
        public Payload_Records<DTO_AlphaCodeRecord> FetchAlphaCodes(DateTime LastContacted)
        {
            Payload_Records<DTO_AlphaCodeRecord> payload = new Payload_Records<DTO_AlphaCodeRecord>() { };
            payload.AddInfoMessage("Begin Fetch Alpha Codes From On Premises Db");

            // The comparison is strictly greater, so a row stamped exactly at LastContacted is not
            // returned again.
            StringBuilder rb_sql = new StringBuilder("SELECT * FROM Alpha WHERE LastUpdated > @LastContacted");

            SqlParams sp = new SqlParams()
            {
                 new ZendeLiaSqlParam("@LastContacted", LastContacted)
            };

            using(Sql sql = new Sql(_serverName, _dbName))
            {
                try
                {
                    if(sql != null && sql.ConnectionOpen)
                    {
                        using(DbDataReader reader = sql.ExecuteReader(rb_sql.ToString(), sp, CommandBehavior.Default))
                        {
                            if(reader.HasRows)
                            {
                                while(reader.Read())
                                {
                                    // NULL columns map to 0 or an empty string, so the DTO never
                                    // holds null text. Columns are found by name through
                                    // GetOrdinal, so the SELECT * must still yield ID, AlphaName
                                    // and Description.
                                    DTO_AlphaCodeRecord dTO_Record = new DTO_AlphaCodeRecord()
                                    {
                                        ID = reader.IsDBNull(reader.GetOrdinal("ID")) ? 0 : reader.GetInt32(reader.GetOrdinal("ID")),
                                        AlphaName = reader.IsDBNull(reader.GetOrdinal("AlphaName")) ? String.Empty : reader.GetString(reader.GetOrdinal("AlphaName")),
                                        Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? String.Empty : reader.GetString(reader.GetOrdinal("Description")),
                                    };

                                    payload.Records.Add(dTO_Record);
                                }
                            }
                        }
                        payload.AddInfoMessage($"{payload.Records.Count} Alpha Code records were found that need to be synced.");

                        payload.Success = true;
                    }
                }
                catch (Exception ex)
                {
                    payload.Success = false;
                    payload.AddErrorMessage(ex.ToString());
                }
            }

            return payload;
        }
        /// <summary>
        /// Returns the LP rows of one facility that changed after LastContacted. The facID argument
        /// picks the directory used to filter rows, while each record's Facility_EXTID comes from
        /// the instance's own facility ID.
        /// </summary>
        public Payload_Records<DTO_LPRecord> FetchLPs(DateTime LastContacted, int facID)
        {
            Payload_Records<DTO_LPRecord> payload = new Payload_Records<DTO_LPRecord>() { };
            payload.AddInfoMessage("Begin Fetch LPs From On Premises Db");


            // A null server or database name only adds an error message. The method still goes on
            // to create the connection, and Success is decided by the branches below.
            if (_serverName == null)
            {
                payload.AddErrorMessage("Server name is null!");
            }

            if(_dbName == null)
            {
                payload.AddErrorMessage("Database name is null!");
            }
            using (Sql sql = new Sql(_serverName, _dbName))
            {
                try
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Protected rows and any ParName starting with a tilde are left out. The
                        // facility is matched by its directory name, not by its ID.
                        StringBuilder rb_sql = new StringBuilder("SELECT * FROM LP WHERE Protected = 0 AND ParName NOT LIKE '~%' AND FacDir = @FacDir AND LastUpdated > @LastContacted");

                        // Resolved per call through GetFacilityDirectoryByID, which opens a second
                        // Sql instance of its own for the lookup.
                        string directory = this.GetFacilityDirectoryByID(facID);
                        SqlParams sp = new SqlParams()
                        {
                            new ZendeLiaSqlParam("@FacDir", directory),
                            new ZendeLiaSqlParam("@LastContacted", LastContacted)
                        };

                        using (DbDataReader reader = sql.ExecuteReader(rb_sql.ToString(), sp, CommandBehavior.Default))
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    string locName = reader.IsDBNull(reader.GetOrdinal("LocName")) ? String.Empty : reader.GetString(reader.GetOrdinal("LocName"));
                                    string parName = reader.IsDBNull(reader.GetOrdinal("ParName")) ? String.Empty : reader.GetString(reader.GetOrdinal("ParName"));
                                    // Builds the LocName:ParName display key. For example, LocName
                                    // Tank1 and ParName Level give Tank1:Level, and a NULL ParName
                                    // gives Tank1: because NULL parts become empty.
                                    string compoundPkField = locName + ":" + parName;
                                    // Typed getters must match the column types: ParDecimal and
                                    // ApplicationEntry are read as Int32, HourlyType as Int16, and
                                    // the limits as double. A mismatch throws and fails the whole
                                    // fetch. Hourly and Formula treat NULL as false.
                                    DTO_LPRecord dTO_Record = new DTO_LPRecord()
                                    {
                                        ID = reader.IsDBNull(reader.GetOrdinal("ID")) ? 0 : reader.GetInt32(reader.GetOrdinal("ID")),
                                        Facility_EXTID = _facID,
                                        LocName = locName,
                                        ParName = parName,
                                        Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? String.Empty : reader.GetString(reader.GetOrdinal("Description")),
                                        Units = reader.IsDBNull(reader.GetOrdinal("Units")) ? String.Empty : reader.GetString(reader.GetOrdinal("Units")),
                                        ParDecimal = reader.IsDBNull(reader.GetOrdinal("ParDecimal")) ? 0 : reader.GetInt32(reader.GetOrdinal("ParDecimal")),
                                        Hourly = !reader.IsDBNull(reader.GetOrdinal("Hourly")) && reader.GetBoolean(reader.GetOrdinal("Hourly")),
                                        HourlyType = reader.IsDBNull(reader.GetOrdinal("HourlyType")) ? (short)0 : reader.GetInt16(reader.GetOrdinal("HourlyType")),
                                        Formula = !reader.IsDBNull(reader.GetOrdinal("Formula")) && reader.GetBoolean(reader.GetOrdinal("Formula")),
                                        FormulaName = reader.IsDBNull(reader.GetOrdinal("FormulaName")) ? String.Empty : reader.GetString(reader.GetOrdinal("FormulaName")),
                                        LowerLimit = reader.IsDBNull(reader.GetOrdinal("LowerLimit")) ? 0 : reader.GetDouble(reader.GetOrdinal("LowerLimit")),
                                        UpperLimit = reader.IsDBNull(reader.GetOrdinal("UpperLimit")) ? 0 : reader.GetDouble(reader.GetOrdinal("UpperLimit")),
                                        ApplicationEntry = reader.IsDBNull(reader.GetOrdinal("ApplicationEntry")) ? 0 : reader.GetInt32(reader.GetOrdinal("ApplicationEntry")),
                                        DisplayName = compoundPkField,
                                    };

                                    payload.Records.Add(dTO_Record);
                                }
                            }
                        }
                        // The count covers every row read, and an empty result still reports
                        // success.
                        payload.AddInfoMessage($"{payload.Records.Count} LP records were found that need to be synced.");

                        payload.Success = true;
                    }
                    else
                    {
                        // A connection that did not open is reported as a failure here.
                        payload.Success = false;
                        payload.AddErrorMessage($"sql cannot be null.");
                    }
                }
                catch (Exception ex)
                {
                    payload.Success = false;
                    payload.AddErrorMessage(ex.ToString());
                }
            }

            return payload;
        }

        /// <summary>
        /// Splits incoming values into updates and inserts by comparing them with every row already
        /// in the facility's data table. It writes both sets in one serializable transaction
        /// together with audit rows. On failure it rolls back and sets RevertToDateTime. An empty
        /// list returns success without connecting.
        /// </summary>
        public Base_Payload UpsertData(List<DTO_DataRecord> records)
        {    
            Base_Payload payload = new Base_Payload();

            // Count is read directly, so the list itself must not be null.
            if(records.Count <= 0)
            {
                payload.Success = true;
                payload.AddInfoMessage("No data to upsert.");
                return payload;
            }

            using (Sql sql = new Sql(_serverName, _dbName))
            {          
                if(sql != null && sql.ConnectionOpen)
                {
                    // The transaction starts before the existing rows are read. The read, the
                    // writes and the audit calls therefore all go through this one Sql instance.
                    sql.BeginTransaction(IsolationLevel.Serializable);

                    try
                    {
                        Dictionary<string, DTO_DataRecord> dict_existingData = new Dictionary<string, DTO_DataRecord>(); // the existing Db Data Records
                        List<DTO_DataRecord> list_updateData = new List<DTO_DataRecord>(); // list of Data records that already have an entry in the Db and will need to be updated
                        List<DTO_DataRecord> list_insertData = new List<DTO_DataRecord>(); // list of Data records that are new in the Db. Need to be inserted.
                        // The directory names the per-facility data table through QuoteDataTable.
                        string directory = this.GetFacilityDirectoryByID(_facID);

                        // Loads the whole data table with no filter to build the set of existing
                        // keys, so time and memory grow with the table's size.
                        string sql_existingDataRecords = $@"
                        SELECT LocName, ParName, DateTime, Value
                        FROM {QuoteDataTable(directory)}";

                        using(DbDataReader reader = sql.ExecuteReader(sql_existingDataRecords))
                        {
                            if(reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    // Values are read by name with as string, so a NULL or
                                    // non-string column gives null. Value then falls back to an
                                    // empty string.
                                    DTO_DataRecord existing_data = new DTO_DataRecord()
                                    {
                                        LocName = reader["LocName"] as string,
                                        ParName = reader["ParName"] as string,
                                        DateTimeString = reader["DateTime"] as string,
                                        Value = reader["Value"] as string ?? ""
                                    };

                                    // The key format is LocName_ParName_DateTime, using the stored
                                    // DateTime text as is. A later duplicate key overwrites the
                                    // earlier entry in the dictionary.
                                    string keyCompound = $"{existing_data.LocName}_{existing_data.ParName}_{existing_data.DateTimeString}";
                                    dict_existingData[keyCompound] = existing_data;
                                }
                            }
                        }

                        // Hourly records are modified in place here, so the caller's objects keep
                        // the shifted DateTime after this method returns.
                        foreach(DTO_DataRecord record in records)
                        {
                            // Runs one LP lookup per record, each with its own connection, to
                            // decide whether the hourly handling applies.
                            if(GetIsHourlyFromLP(record.FacDir, record.LocName, record.ParName))
                            {
                                // Hourly timestamps are shifted from UTC to the server's local
                                // zone before the key is built. ConvertTimeFromUtc throws if the
                                // value's Kind is Local, and that exception lands in the catch
                                // below.
                                record.DateTime = TimeZoneInfo.ConvertTimeFromUtc(record.DateTime, TimeZoneInfo.Local); // convert UTC to local
                                EventLog.WriteEntry(Config.SERVICE_NAME, $"Normalized Datetime for Hourly record: {record.DateTime}");

                                // add one milliesecond to hourly records
                                if (record.DateTime.Millisecond == 0)
                                {
                                    // For example, 14:00:00.000 becomes 14:00:00.001. A value that
                                    // already has milliseconds is left alone.
                                    record.DateTime = record.DateTime.AddMilliseconds(1);
                                    EventLog.WriteEntry(Config.SERVICE_NAME, $"Normalized Datetime for Hourly record + 1ms: {record.DateTime}");
                                }
                            }

                            // The incoming key uses ToYYYYMMDDHHMM of the possibly shifted time.
                            // It therefore matches an existing row only when that row's stored
                            // DateTime text has the same format.
                            string keyCompound = $"{record.LocName}_{record.ParName}_{DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)}";
                            if (dict_existingData.ContainsKey(keyCompound))
                            {
                                list_updateData.Add(record);
                            }
                            else
                            {
                                list_insertData.Add(record);
                            }

                            // Notes are saved through ProcessDataNote while records are being
                            // classified, before any value is written. ProcessDataNote uses its
                            // own Sql instance, and a failed Execute there only adds messages to
                            // this payload.
                            if(!String.IsNullOrEmpty(record.Note))
                            {
                                Base_Payload p = ProcessDataNote(record);
                                payload.AddMessages(p.Messages);
                            }
                        }

                        // UPDATE EXISTING RECORDS
                        if (list_updateData.Count > 0)
                        {
                            // Updates run as one statement per record, matched on LocName, ParName
                            // and the formatted DateTime. Unlike inserts, records with an empty
                            // Value are updated too.
                            foreach (var record in list_updateData)
                            {
                                SqlParams sp = new SqlParams();
                                // TypedData built from the record's text supplies both the stored
                                // Value and the Type code written alongside it.
                                TypedData td = new TypedData(record.Value);
                                sp.Add(new ZendeLiaSqlParam("@Value", td.Value));
                                sp.Add(new ZendeLiaSqlParam("@Type", (Int16)td.Type));

                                // Null names are passed as DBNull instead of being omitted, so
                                // each parameter named in the statement always exists.
                                sp.Add(new ZendeLiaSqlParam("@LocName", record.LocName ?? (object)DBNull.Value));
                                sp.Add(new ZendeLiaSqlParam("@ParName", record.ParName ?? (object)DBNull.Value));
                                sp.Add(new ZendeLiaSqlParam("@DateTime", DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)));

                                // Only the table name is built into the text, through
                                // QuoteDataTable; every value goes through parameters.
                                string updateSql = $@"
                                UPDATE {QuoteDataTable(directory)}
                                SET Value = @Value,
                                    Type = @Type
                                WHERE LocName = @LocName
                                  AND ParName = @ParName
                                  AND DateTime = @DateTime;
                                ";

                                bool successUpdate = sql.Execute(updateSql, sp);

                                if (successUpdate)
                                {
                                    payload.AddInfoMessage($"Should update record: {record.FacDir}:{record.LocName}:{record.ParName}:{DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)} with Value: {record.Value}");
                                } 
                                else
                                {
                                    // Up to 500 characters of the statement are kept in the
                                    // messages before the throw, so the text survives the
                                    // rollback.
                                    payload.AddInfoMessage($"Failed UpdateData Query (truncated): {updateSql.Substring(0, Math.Min(updateSql.Length, 500))}");
                                    // Throwing sends control to the catch, which rolls back every
                                    // update and insert already executed in this call.
                                    throw new Exception($"Sql execution failed during update of existing data records. Total Records in request: {list_updateData.Count}.");
                                }

                            }

                        }

                        // INSERT NEW RECORDS
                        if (list_insertData.Count > 0)
                        {
                            // Rows per batch are Min(2000 / 5, 400) = 400, which keeps one
                            // statement at 2000 parameters.
                            int BATCH_SIZE = Math.Min(MAX_PARAM_COUNT / DATA_COLUMN_COUNT, 400);
                            int totalInserted = 0;
                            int batchCount = -1;
                            var validRecords = list_insertData.Where(r => !string.IsNullOrEmpty(r.Value)).ToList(); // only insert non null values
                            
                            int processed = 0;

                            // For example, 950 valid records give batches of 400, 400 and 150,
                            // with batchCount 0, 1 and 2. processed steps through 400, 800 and
                            // 1200, which ends the loop.
                            while (processed < validRecords.Count)
                            {
                                batchCount++;

                                var batch = validRecords.Skip(processed).Take(BATCH_SIZE).ToList();

                                SqlParams sp = new SqlParams();

                                var valuesClauses = new List<string>();
                                for (int i = 0; i < batch.Count; i++)
                                {
                                    var record = batch[i];
                                    // Parameter suffixes restart at 1 in each batch, because every
                                    // batch is a separate statement with its own SqlParams.
                                    int idx = i + 1;

                                    // The column order in this tuple must match the INSERT column
                                    // list: Type, LocName, ParName, DateTime, Value.
                                    valuesClauses.Add($"(@Type{idx}, @LocName{idx}, @ParName{idx}, @DateTime{idx}, @Value{idx})");
                                    TypedData td = new TypedData(record.Value);
                                    sp.Add(new ZendeLiaSqlParam($"@Type{idx}", (Int16)td.Type));
                                    sp.Add(new ZendeLiaSqlParam($"@LocName{idx}", record.LocName ?? (object)DBNull.Value));
                                    sp.Add(new ZendeLiaSqlParam($"@ParName{idx}", record.ParName ?? (object)DBNull.Value));
                                    sp.Add(new ZendeLiaSqlParam($"@DateTime{idx}", DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)));
                                    sp.Add(new ZendeLiaSqlParam($"@Value{idx}", td.Value));
                                }

                                string insertSql = $@"
                                INSERT INTO {QuoteDataTable(directory)}
                                (Type, LocName, ParName, DateTime, Value)
                                VALUES {String.Join(", ", valuesClauses)};";
                                // The statement text, with placeholders but not values, is written
                                // to the event log for every batch.
                                EventLog.WriteEntry(Config.SERVICE_NAME, $"Insert Sql Statement: {insertSql}");
                                bool successInsert = sql.Execute(insertSql, sp);

                                if (successInsert)
                                {
                                    totalInserted += batch.Count;
                                    payload.AddInfoMessage($"Should insert {totalInserted} data records");
                                }
                                else
                                {
                                    payload.AddInfoMessage($"Failed InsertData Query (truncated): {insertSql.Substring(0, Math.Min(insertSql.Length, 500))}");
                                    throw new Exception($"Sql execution failed during insert of new data records.  Failed during Batch:{batchCount}.  Total Records in request: {list_insertData.Count}.");
                                }

                                // Advancing by BATCH_SIZE instead of batch.Count gives the same
                                // result, because only the final batch can be short and it ends
                                // the loop.
                                processed += BATCH_SIZE;
                            }
                        }

                        // loop through records to write audit log
                        foreach (DTO_DataRecord record in list_updateData)
                        {
                            // Audits run only after all writes have succeeded. The old value comes
                            // from the snapshot taken at the start, and the key is rebuilt exactly
                            // as it was during classification.
                            string compoundKey = $"{record.LocName}_{record.ParName}_{DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)}";

                            string oldValue = dict_existingData.ContainsKey(compoundKey) ? dict_existingData[compoundKey].Value ?? "" : "";

                            ZendeLia.dataAudit.WriteAudit("Mobile Sync", "Data Access", "Update", directory, DateTimeEx.ToYYYYMMDDHHMM(record.DateTime), record.LocName, record.ParName, record.Value, oldValue, sql, true);

                        }

                        // Uses the same non-empty filter as the insert, so exactly the inserted
                        // rows are audited.
                        foreach(DTO_DataRecord record in list_insertData.Where(r => !string.IsNullOrEmpty(r.Value)))
                        {
                            dataAudit.WriteAudit("Mobile Sync", "Data Access", "Insert", directory, DateTimeEx.ToYYYYMMDDHHMM(record.DateTime), record.LocName, record.ParName, record.Value, "", sql, true);
                        }

                        // The audit calls receive this same sql instance. The commit comes only
                        // after every write and audit call has returned.
                        payload.Success = true;
                        sql.CommitTransaction();

                        return payload;
                    }
                    catch (Exception ex)
                    {
                        payload.Success = false;
                        payload.AddErrorMessage(ex.ToString());

                        // RevertToDateTime is the earliest EntryDateTime among the records, so the
                        // caller can resend from that point. Min over nullable values gives null
                        // when none is set, which triggers the fixed fallback date.
                        DateTime? revertDateTime = records.Where(x => x.EntryDateTime != null).Min(x => x.EntryDateTime);
                        if (revertDateTime == null)
                        {
                            revertDateTime = new DateTime(2020, 01, 01);
                        }
                        payload.RevertToDateTime = revertDateTime;
                        sql.RollbackTransaction();

                        return payload;
                    }               

                }
                else
                {
                    // A connection that did not open fails the call without starting a
                    // transaction.
                    payload.Success = false;
                    payload.AddErrorMessage("sql cannot be null");

                    return payload;
                }
            }
        }

        /// <summary>
        /// Inserts operator log entries for the instance's facility in batches, converting each
        /// note from HTML to RTF, then audits every row. All of it runs in one serializable
        /// transaction. A null or empty list succeeds without connecting.
        /// </summary>
        public Base_Payload InsertLogs(List<DTO_OperatorLogRecord> records)
        {
            Base_Payload payload = new Base_Payload();

            if (records == null || records.Count == 0)
            {
                payload.Success = true;
                payload.AddInfoMessage("No log records to insert.");
                return payload;
            }

            using (Sql sql = new Sql(_serverName, _dbName))
            {
                if (sql == null || !sql.ConnectionOpen)
                {
                    payload.Success = false;
                    payload.AddErrorMessage("sql cannot be null.");
                    return payload;
                }

                sql.BeginTransaction(IsolationLevel.Serializable);

                try
                {
                    // With five parameters per row this is Min(2000 / 5, 400) = 400 rows per
                    // statement. For example, 401 records make one batch of 400 and one of 1.
                    int BATCH_SIZE = Math.Min(MAX_PARAM_COUNT / LOG_COLUMN_COUNT, 400);
                    // FacDir is the same for every row and is taken from the instance's facility,
                    // not from the records.
                    string facDir = GetFacilityDirectoryByID(_facID);

                    // Cache converter once (avoid new Converter_HTMLToRTF() per iteration)
                    var htmlToRtf = new Operator10Sync.Converters.Converter_HTMLToRTF();

                    int totalInserted = 0;
                    int batchCount = -1;
                    int processed = 0;

                    while (processed < records.Count)
                    {
                        batchCount++;

                        var batch = records.Skip(processed).Take(BATCH_SIZE).ToList();

                        SqlParams sp = new SqlParams();

                        // Build VALUES clause
                        var valuesClauses = new List<string>(batch.Count);
                        for (int i = 0; i < batch.Count; i++)
                        {
                            int idx = i + 1;

                            // Parameter names put an underscore before the index. The tuple order
                            // must match the column list of the INSERT below.
                            valuesClauses.Add($"(@FacDir_{idx}, @LogDateTime_{idx}, @UserName_{idx}, @Appended_{idx}, @NoteText_{idx})");

                            var record = batch[i];
                            // A null NoteText is converted as an empty string, and only the
                            // converted Value is stored.
                            Payload_Value <String> valBody = htmlToRtf.Convert(record.NoteText ?? string.Empty);

                            sp.Add(new ZendeLiaSqlParam($"@FacDir_{idx}", facDir));
                            sp.Add(new ZendeLiaSqlParam($"@LogDateTime_{idx}", DateTimeEx.ToYYYYMMDDHHMM(record.LogDateTime)));
                            sp.Add(new ZendeLiaSqlParam($"@UserName_{idx}", record.UserName));
                            sp.Add(new ZendeLiaSqlParam($"@Appended_{idx}", record.Appended));
                            sp.Add(new ZendeLiaSqlParam($"@NoteText_{idx}", valBody.Value));
                        }

                        string insertSql =
                            $@"INSERT INTO OperatorLog (FacDir, LogDateTime, UserName, Appended, NoteText)
                        VALUES {string.Join(", ", valuesClauses)};";

                        bool successInsert = sql.Execute(insertSql, sp);

                        if (successInsert)
                        {
                            totalInserted += batch.Count;
                        }
                        else
                        {
                            payload.AddInfoMessage($"Failed InsertLogs Query (truncated): {insertSql.Substring(0, Math.Min(insertSql.Length, 500))}");
                            // Any failed batch stops the loop, and the catch rolls back the
                            // batches already inserted in this call.
                            throw new Exception($"Sql execution failed during insert of new log records. Failed during Batch:{batchCount}.  Total Records in request: {records.Count}.");
                        }

                        processed += BATCH_SIZE;
                    }

                    payload.AddInfoMessage($"Should insert {totalInserted} Log records (batched)");

                    // Audit per record (kept one-by-one so you can trace by LogDateTime)
                    foreach (var record in records)
                    {
                        // Writes one audit per log record, carrying the facility and the formatted
                        // LogDateTime. The location, parameter and value slots are null because a
                        // log entry has none.
                        ZendeLia.dataAudit.WriteAudit(
                            "Mobile Sync",
                            "Operator Log",
                            "Insert",
                            facDir,
                            DateTimeEx.ToYYYYMMDDHHMM(record.LogDateTime),
                            null, null, null, null,
                            sql,
                            true
                        );
                    }

                    // The commit comes before Success is set, so a commit that throws is reported
                    // as a failure by the catch, which then rolls back.
                    sql.CommitTransaction();
                    payload.Success = true;
                    return payload;
                }
                catch (Exception ex)
                {
                    sql.RollbackTransaction();
                    payload.AddErrorMessage(ex.ToString());
                    payload.Success = false;
                    return payload;
                }
            }
        }


        /// <summary>
        /// Inserts or updates the note for one data point, keyed by FacDir, LocName, ParName and
        /// the formatted DateTime. It uses its own Sql instance, separate from the caller's. If the
        /// connection does not open, the payload is returned with no messages.
        /// </summary>
        private Base_Payload ProcessDataNote(DTO_DataRecord record)
        {
            Base_Payload payload = new Base_Payload();
            using (Sql sql = new Sql(_serverName, _dbName))
            {
                if(sql != null && sql.ConnectionOpen)
                {
                    // Check if exists (FacDir, LocName, ParName, DataDateTime)
                    string checkSql = @"SELECT COUNT(*) FROM DataNotes WHERE FacDir = @FacDir AND LocName = @LocName AND ParName = @ParName AND DataDateTime = @DataDateTime";
                    SqlParams checkParams = new SqlParams
                    {
                        new ZendeLiaSqlParam("@FacDir", record.FacDir),
                        new ZendeLiaSqlParam("@LocName", record.LocName),
                        new ZendeLiaSqlParam("@ParName", record.ParName),
                        new ZendeLiaSqlParam("@DataDateTime", DateTimeEx.ToYYYYMMDDHHMM(record.DateTime))
                    };

                    // The COUNT(*) result is unboxed directly to int, so the scalar must be an int
                    // when it is not null.
                    object checkResult = sql.ExecuteScalar(checkSql, checkParams);

                    if((checkResult != null ? (int)checkResult : 0) > 0)
                    {
                        // Update Data Note
                        string updateSql = @"UPDATE DataNotes 
                            SET NoteText = @NoteText,
                            Username = 'Mobile User'
                            WHERE FacDir = @FacDir AND LocName = @LocName AND ParName = @ParName AND DataDateTime = @DataDateTime";

                        // The update writes the fixed user name 'Mobile User', just as the insert
                        // does.
                        SqlParams updateParams = new SqlParams
                        {
                            new ZendeLiaSqlParam("@FacDir", record.FacDir),
                            new ZendeLiaSqlParam("@LocName", record.LocName),
                            new ZendeLiaSqlParam("@ParName", record.ParName),
                            new ZendeLiaSqlParam("@DataDateTime", DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)),
                            new ZendeLiaSqlParam("@NoteText", record.Note),
                        };

                        bool successUpdate = sql.Execute(updateSql, updateParams);
                        if (successUpdate)
                        {
                            payload.Success = true;
                            payload.AddInfoMessage($"Should update Data Note record: {record.FacDir}:{record.LocName}:{record.ParName}:{DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)} with Value: {record.Note}");
                            dataAudit.WriteAudit("Mobile Sync", "Data Note", "Update", record.FacDir, DateTimeEx.ToYYYYMMDDHHMM(record.DateTime), record.LocName, record.ParName, record.Note, "", sql, true);
                        }
                        else
                        {
                            payload.Success = false;
                            payload.AddInfoMessage("Sql failed to update an existing DataNote Record.");
                            payload.AddInfoMessage($"Failed DataNotes Query (truncated): {updateSql.Substring(0, Math.Min(updateSql.Length, 500))}");
                        }

                        // Returning here means the bare block below runs only when no note exists
                        // yet.
                        return payload;
                    }
                    {
                        // Insert Data Note
                        string insertSql = @"INSERT INTO DataNotes (FacDir, LocName, ParName, DataDateTime, UserName, NoteText) VALUES (@FacDir, @LocName, @ParName, @DataDateTime, @UserName, @NoteText)";

                        SqlParams insertParams = new SqlParams
                        {
                            new ZendeLiaSqlParam("@FacDir", record.FacDir),
                            new ZendeLiaSqlParam("@LocName", record.LocName),
                            new ZendeLiaSqlParam("@ParName", record.ParName),
                            new ZendeLiaSqlParam("@DataDateTime", DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)),
                            new ZendeLiaSqlParam("@NoteText", record.Note),
                            new ZendeLiaSqlParam("@UserName", "Mobile User")
                        };

                        // The note is inserted with the record's own FacDir, not the instance's
                        // facility directory.
                        bool successInsert = sql.Execute(insertSql, insertParams);
                        if (successInsert)
                        {
                            payload.Success = true;
                            payload.AddInfoMessage($"Should insert new data note record {record.FacDir}:{record.LocName}:{record.ParName}:{DateTimeEx.ToYYYYMMDDHHMM(record.DateTime)} with Value: {record.Note}");
                            // The audit for a new note records an empty old value.
                            dataAudit.WriteAudit("Mobile Sync", "Data Note", "Insert", record.FacDir, DateTimeEx.ToYYYYMMDDHHMM(record.DateTime), record.LocName, record.ParName, record.Note, "", sql, true);
                        }
                        else
                        {
                            payload.Success = false;
                            payload.AddInfoMessage("Sql failed to update an existing DataNote Record.");
                            payload.AddInfoMessage($"Failed DataNotes Query (truncated): {insertSql.Substring(0, Math.Min(insertSql.Length, 500))}");
                        }
                    }
                }                
            }
            return payload;
        }

        /// <summary>
        /// Returns the Directory of the Facility row with this ID, using a fresh connection. The
        /// result is an empty string if the connection does not open, and null if the scalar comes
        /// back null, because ?.ToString() passes the null through.
        /// </summary>
        private string GetFacilityDirectoryByID(int id)
        {
            string sql = @"SELECT Directory FROM Facility WHERE ID = @ID";
            string result = "";
            using(Sql mXsql = new Sql(_serverName, _dbName))
            {
                if(mXsql != null && mXsql.ConnectionOpen)
                {
                    SqlParams sp = new SqlParams();
                    sp.Add(new ZendeLiaSqlParam("@ID", id));
                    result = mXsql.ExecuteScalar(sql, sp)?.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the bracketed name of a facility's data table. Doubling ] keeps the directory
        /// inside one identifier. For example, North gives [North_Data], a]b gives [a]]b_Data], and
        /// null gives [_Data].
        /// </summary>
        private static string QuoteDataTable(string directory)
        {
            return "[" + (directory ?? string.Empty).Replace("]", "]]") + "_Data]";
        }

        /// <summary>
        /// This reads the Hourly flag for one LP. A missing row or a closed connection counts as
        /// not hourly. A DBNull value also counts as not hourly.
        /// </summary>
        private bool GetIsHourlyFromLP(string facDir, string locName, string parName)
        {
            string sql = @"SELECT Hourly FROM LP WHERE FacDir = @FacDir AND LocName = @LocName AND ParName = @ParName";
            bool result = false;
            using (Sql mXsql = new Sql(_serverName, _dbName))
            {
                if (mXsql != null && mXsql.ConnectionOpen)
                {
                    SqlParams sp = new SqlParams();
                    sp.Add(new ZendeLiaSqlParam("@FacDir", facDir));
                    sp.Add(new ZendeLiaSqlParam("@LocName", locName));
                    sp.Add(new ZendeLiaSqlParam("@ParName", parName));

                    object hourly = mXsql.ExecuteScalar(sql, sp);
                    // ExecuteScalar returns null only when no row exists. A DBNull value counts as
                    // not hourly. Any other value is cast straight to bool.
                    result = hourly != null && hourly != DBNull.Value ? (bool)hourly : false;
                }
            }
            // Written under the fixed source name Operator10AgentService. The three names are
            // joined with no separator, so North, Tank1 and Level appear as NorthTank1Level.
            EventLog.WriteEntry("Operator10AgentService", $"FacDir/LocName/ParName: {facDir}{locName}{parName} Hourly? {result}");
            return result;
        }
    }
}
