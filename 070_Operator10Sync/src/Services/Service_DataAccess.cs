/*
 * Reads Alpha and LP rows from an on-premises SQL Server database and writes data values and
 * operator log entries back to it, reporting outcomes through payload objects rather than
 * exceptions. Each public method builds its own connection from the stored connection string via
 * Factory_SQLConnection. The two write methods also run inside one transaction each, which is
 * committed on success and rolled back on any exception caught inside it. The facility ID given to
 * the constructor is the shared state: it is stamped on LP records and, through
 * GetFacilityDirectoryByID, names the per-facility data table and fills the log rows' directory
 * column. No shown method reassigns the fields after construction, so the methods can be called in
 * any order.
 */
using ZendeLia;
using System.Data.SqlClient;
using Operator10Sync.Converters;
using Operator10Sync.Factories;
using Operator10Sync.Models.DTOs;
using Operator10Sync.Models.Payloads;
using Operator10Sync.Models.Responses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Operator10Sync.Services
{
    public class Service_DataAccess : Base_Service
    {
        private int _facID = 0;
        private String _connString = "";
        // Three parameters per record must stay below the server's 2100-parameter limit.
        private const int MaxRecordsPerSelect = 2100 / 3 - 1;

        /// <summary>
        /// Base text for FetchLPs; the trailing space lets a caller's clause be appended directly,
        /// e.g. 'WHERE ID &gt; 10' gives 'SELECT * FROM LP WHERE ID &gt; 10'.
        /// </summary>
        private String _lPsSelectQuery =
            @"SELECT * FROM LP ";

        /// <summary>
        /// Base text for FetchAlphaCodes, ending in a space for the same reason as the LP query.
        /// </summary>
        private String _alphaCodesSelectQuery =
            @"SELECT * FROM Alpha ";

        public Service_DataAccess(String connString, int facID)
        {
            this._connString = connString;
            this._facID = facID;
        }

        /// <summary>
        /// Returns every Alpha row matching the optional clause, which is appended verbatim and so
        /// must carry its own WHERE keyword; null or empty means no filter. Failures, including a
        /// missing column, are caught and reported as Success = false with the exception text, and
        /// any rows read before the failure stay in Records.
        /// </summary>
        public async Task<Payload_Records<DTO_AlphaCodeRecord>> FetchAlphaCodes(string whereClause = "")
        {
            Payload_Records<DTO_AlphaCodeRecord> payload = new Payload_Records<DTO_AlphaCodeRecord>();
            payload.AddInfoMessage("Begin Fetch Alpha Codes From On Premises Db");
            StringBuilder query = new StringBuilder(_alphaCodesSelectQuery);
            if (!string.IsNullOrEmpty(whereClause))
            {
                query.Append(whereClause);
            }

            payload.AddInfoMessage($"Query: {query}");

            // The connection is created outside the try, so only failures from opening onward
            // become error messages; the using block closes the connection on every path.
            using (SqlConnection conn = (new Factory_SQLConnection(_connString)).CreateConnection())
            {
                try
                {
                    await conn.OpenAsync();
                    using (SqlCommand cmd = new SqlCommand(query.ToString(), conn))
                    {
                        using (SqlDataReader reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // A NULL column becomes 0 or an empty string; GetOrdinal throws if
                                // a named column is absent from the result, which lands in the
                                // catch below.
                                var record = new DTO_AlphaCodeRecord
                                {
                                    ID = reader.IsDBNull(reader.GetOrdinal("ID")) ? 0 : reader.GetInt32(reader.GetOrdinal("ID")),
                                    AlphaName = reader.IsDBNull(reader.GetOrdinal("AlphaName")) ? string.Empty : reader.GetString(reader.GetOrdinal("AlphaName")),
                                    Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? string.Empty : reader.GetString(reader.GetOrdinal("Description"))
                                };
                                payload.Records.Add(record);
                            }
                            payload.AddInfoMessage($"{payload.Records.Count} Alpha Code records were found that need to be synced.");
                            // Success becomes true only once the reader has been fully drained.
                            payload.Success = true;
                        }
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
        /// Same flow as FetchAlphaCodes but for the LP table, without info messages; the caller's
        /// clause is again appended verbatim after the base query.
        /// </summary>
        public async Task<Payload_Records<DTO_LPRecord>> FetchLPs(string whereClause = "")
        {
            Payload_Records<DTO_LPRecord> payload = new Payload_Records<DTO_LPRecord>();
            StringBuilder query = new StringBuilder(_lPsSelectQuery);
            if (!string.IsNullOrEmpty(whereClause))
            {
                query.Append(whereClause);
            }

            using (SqlConnection conn = (new Factory_SQLConnection(_connString)).CreateConnection())
            {
                try
                {
                    await conn.OpenAsync();
                    using (SqlCommand cmd = new SqlCommand(query.ToString(), conn))
                    {
                        using (SqlDataReader reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // NULL limits read as 0, so callers cannot tell a stored NULL from
                                // a stored 0.
                                double lowerLimit = reader.IsDBNull(reader.GetOrdinal("LowerLimit")) ? 0 : reader.GetDouble(reader.GetOrdinal("LowerLimit"));
                                double upperLimit = reader.IsDBNull(reader.GetOrdinal("UpperLimit")) ? 0 : reader.GetDouble(reader.GetOrdinal("UpperLimit"));
                                string locName = reader.IsDBNull(reader.GetOrdinal("LocName")) ? string.Empty : reader.GetString(reader.GetOrdinal("LocName"));
                                string parName = reader.IsDBNull(reader.GetOrdinal("ParName")) ? string.Empty : reader.GetString(reader.GetOrdinal("ParName"));

                                // Facility_EXTID comes from the constructor's facility ID, not
                                // from the row, and a NULL Hourly reads as false.
                                var record = new DTO_LPRecord
                                {
                                    ID = reader.IsDBNull(reader.GetOrdinal("ID")) ? 0 : reader.GetInt32(reader.GetOrdinal("ID")),
                                    Facility_EXTID = _facID,
                                    LocName = locName,
                                    ParName = parName,
                                    Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? string.Empty : reader.GetString(reader.GetOrdinal("Description")),
                                    Units = reader.IsDBNull(reader.GetOrdinal("Units")) ? string.Empty : reader.GetString(reader.GetOrdinal("Units")),
                                    Hourly = !reader.IsDBNull(reader.GetOrdinal("Hourly")) && reader.GetBoolean(reader.GetOrdinal("Hourly")),
                                    LowerLimit = lowerLimit,
                                    UpperLimit = upperLimit
                                };
                                payload.Records.Add(record);
                            }
                            payload.Success = true;
                        }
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
        /// Writes data values into the facility's data table in three steps inside one transaction:
        /// find which (LocName, ParName, DateTime) keys already exist, update those, then insert
        /// the rest. The reported count sums rows affected by the updates and inserts, so an empty
        /// list commits nothing and reports 0. Any exception inside the try rolls everything back,
        /// but a failure in conn.Open happens before the try and reaches the caller.
        /// </summary>
        public Base_Payload UpsertData(List<DTO_DataRecord> records)
        {
            Base_Payload payload = new Base_Payload();
            int rowsAffected = 0;

            using (SqlConnection conn = (new Factory_SQLConnection(_connString)).CreateConnection())
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // Step 1: Query for existing records
                        var existingRecords = new Dictionary<string, DTO_DataRecord>();

                        // Dynamically construct parameters for the query
                        for (int start = 0; start < records.Count; start += MaxRecordsPerSelect)
                        {
                        // Keys are looked up in slices of MaxRecordsPerSelect, which is 699
                        // records or 2097 parameters; for 1500 records the slices start at 0, 699
                        // and 1398, and the last one holds 102.
                        List<DTO_DataRecord> chunk = records.Skip(start).Take(MaxRecordsPerSelect).ToList();
                        StringBuilder sb_query_parms = new StringBuilder();
                        for (int i = 0; i < chunk.Count; i++)
                        {
                            if (i != 0)
                            {
                                sb_query_parms.Append("OR ");
                            }
                            // Parameter suffixes restart at 1 in each slice because every slice
                            // gets its own command; two records give '(LocName = @LocName1 ...)'
                            // then 'OR (LocName = @LocName2 ...)'.
                            sb_query_parms.Append($"(LocName = @LocName{i + 1} AND ParName = @ParName{i + 1} AND DateTime = @DateTime{i + 1})\n");
                        }

                        // The table name is the facility directory followed by '_Data'. It is
                        // looked up again for this command and for each later one, and each lookup
                        // runs on a separate connection outside the transaction.
                        string selectSql = $@"
                    SELECT LocName, ParName, DateTime, Value
                    FROM {GetFacilityDirectoryByID(_facID)}_Data
                    WHERE {sb_query_parms.ToString()}";
                        // Each slice's SELECT text is written to standard output.
                        Console.WriteLine(selectSql);
                        using (SqlCommand selectCommand = new SqlCommand(selectSql, conn, transaction))
                        {
                            // Pairs each record with its position so the parameter names match the
                            // placeholders built above.
                            foreach ((DTO_DataRecord r, int index) in chunk.Select((r, index) => (r, index)))
                            {
                                selectCommand.Parameters.AddWithValue($"@LocName{index + 1}", r.LocName ?? (object)DBNull.Value);
                                selectCommand.Parameters.AddWithValue($"@ParName{index + 1}", r.ParName ?? (object)DBNull.Value);
                                selectCommand.Parameters.AddWithValue($"@DateTime{index + 1}", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(r.DateTime));
                            }
                            using (SqlDataReader reader = selectCommand.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Stored DateTime values are parsed as yyyyMMddHHmm text; a
                                    // value in any other shape throws FormatException, which rolls
                                    // back the whole upsert.
                                    DateTime dateTime = DateTime.ParseExact(reader["DateTime"].ToString(), "yyyyMMddHHmm", CultureInfo.InvariantCulture);

                                    var record = new DTO_DataRecord
                                    {
                                        LocName = reader["LocName"] as string,
                                        ParName = reader["ParName"] as string,
                                        DateTime = dateTime,
                                        Value = reader["Value"] as string ?? ""
                                    };
                                    // The key is rebuilt through the same formatter used for the
                                    // input records, so a stored row and an input record for the
                                    // same minute produce equal keys. If a key repeats, the last
                                    // row read wins.
                                    var key = record.LocName + "_" + record.ParName + "_" + ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(record.DateTime);
                                    existingRecords[key] = record;
                                }
                            }
                        }
                        }

                        // Step 2: Perform updates for existing records
                        foreach (var record in records)
                        {
                            var key = record.LocName + "_" + record.ParName + "_" + ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(record.DateTime);
                            // Every input record whose key was found is updated, repeats of the
                            // same key included, so for duplicates the value of the last one in
                            // the list is what remains.
                            if (existingRecords.ContainsKey(key))
                            {
                                string updateSql = $@"
                            UPDATE {GetFacilityDirectoryByID(_facID)}_Data
                            SET Value = @Value, Type = @Type
                            WHERE LocName = @LocName AND ParName = @ParName AND DateTime = @DateTime";

                                using (SqlCommand updateCommand = new SqlCommand(updateSql, conn, transaction))
                                {
                                    // Value is parsed as an invariant-culture float that allows an
                                    // exponent and thousands separators, so '1,234.5' stores
                                    // 1234.5 and text such as 'N/A' stores NULL; Type is set to 0
                                    // on every update.
                                    updateCommand.Parameters.AddWithValue("@Value", float.TryParse(record.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float val) ? (object)val : DBNull.Value);
                                    updateCommand.Parameters.AddWithValue("@Type", 0);
                                    updateCommand.Parameters.AddWithValue("@LocName", record.LocName ?? (object)DBNull.Value);
                                    updateCommand.Parameters.AddWithValue("@ParName", record.ParName ?? (object)DBNull.Value);
                                    updateCommand.Parameters.AddWithValue("@DateTime", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(record.DateTime));

                                    rowsAffected += updateCommand.ExecuteNonQuery();
                                }
                            }
                        }

                        // Step 3: Perform inserts for new records
                        var recordsToInsert = records.Where(r => !existingRecords.ContainsKey(r.LocName + "_" + r.ParName + "_" + ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(r.DateTime))).ToList();
                        // recordsToInsert holds every input record whose key was not seen in step
                        // 1, including repeats of the same new key.
                        if (recordsToInsert.Any())
                        {
                            // {0} is filled with the facility directory by string.Format when each
                            // insert command is built.
                            string insertSql = @"
                        INSERT INTO {0}_Data (Type, LocName, ParName, DateTime, Value)
                        VALUES (@Type, @LocName, @ParName, @DateTime, @Value)";

                            foreach (var record in recordsToInsert)
                            {
                                // Ensure the record does not already exist before inserting
                                string checkSql = $@"
                                    SELECT COUNT(1)
                                    FROM {GetFacilityDirectoryByID(_facID)}_Data
                                    WHERE LocName = @LocName AND ParName = @ParName AND DateTime = @DateTime";

                                // The check runs inside the same transaction, so it sees earlier
                                // inserts from this loop; when a new key repeats, the first copy
                                // is inserted and the second finds COUNT 1 and is skipped.
                                using (SqlCommand checkCommand = new SqlCommand(checkSql, conn, transaction))
                                {
                                    checkCommand.Parameters.AddWithValue("@LocName", record.LocName ?? (object)DBNull.Value);
                                    checkCommand.Parameters.AddWithValue("@ParName", record.ParName ?? (object)DBNull.Value);
                                    checkCommand.Parameters.AddWithValue("@DateTime", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(record.DateTime));

                                    var exists = (int)checkCommand.ExecuteScalar() > 0;

                                    if (!exists)
                                    {
                                        using (SqlCommand insertCommand = new SqlCommand(string.Format(insertSql, GetFacilityDirectoryByID(_facID)), conn, transaction))
                                        {
                                            insertCommand.Parameters.AddWithValue("@Type", 0);
                                            insertCommand.Parameters.AddWithValue("@LocName", record.LocName ?? (object)DBNull.Value);
                                            insertCommand.Parameters.AddWithValue("@ParName", record.ParName ?? (object)DBNull.Value);
                                            insertCommand.Parameters.AddWithValue("@DateTime", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(record.DateTime));
                                            // Value is parsed the same way as in the update path,
                                            // and Type is 0 here too.
                                            insertCommand.Parameters.AddWithValue("@Value", float.TryParse(record.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float val) ? (object)val : DBNull.Value);

                                            rowsAffected += insertCommand.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }

                        // Commit happens only after every update and insert has succeeded; the
                        // message counts rows the server reported, not input records.
                        transaction.Commit();
                        payload.Success = true;
                        payload.AddInfoMessage($"Successfully processed {rowsAffected} records.");
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        payload.Success = false;
                        payload.AddErrorMessage(ex.ToString());
                    }
                }
            }

            return payload;
        }

        /// <summary>
        /// Inserts every log record into OperatorLog with one multi-row INSERT inside a
        /// transaction; no existing row is looked up or updated. A null or empty list returns
        /// Success = false without touching the database.
        /// </summary>
        public Base_Payload UpsertLogs(List<DTO_OperatorLogRecord> records)
        {
            Base_Payload payload = new Base_Payload();
            if (records == null || records.Count == 0)
            {
                payload.Success = false;
                payload.AddErrorMessage("No records to Upsert.");
            }
            else
            {
                using (SqlConnection conn = (new Factory_SQLConnection(_connString)).CreateConnection())
                {
                    conn.Open();
                    using (SqlTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            string query_table = "OperatorLog";
                            // Builds one VALUES group per record with index-suffixed placeholders;
                            // two records give '(@FacDir_0, @LogDateTime_0, @UserName_0,
                            // @Appended_0, @NoteText_0), (@FacDir_1, ...)'. Column and parameter
                            // names come from the DTO's property names through nameof, so renaming
                            // a property also changes the SQL column it targets.
                            string query_values = string.Join(", ", records.Select((r, i) => $"(" +
                                                                      $"@{nameof(DTO_OperatorLogRecord.FacDir)}_{i}, " +
                                                                      $"@{nameof(DTO_OperatorLogRecord.LogDateTime)}_{i}, " +
                                                                      $"@{nameof(DTO_OperatorLogRecord.UserName)}_{i}, " +
                                                                      $"@{nameof(DTO_OperatorLogRecord.Appended)}_{i}, " +
                                                                      $"@{nameof(DTO_OperatorLogRecord.NoteText)}_{i})"));

                            string query = $"INSERT INTO {query_table} ({nameof(DTO_OperatorLogRecord.FacDir)}, {nameof(DTO_OperatorLogRecord.LogDateTime)}, {nameof(DTO_OperatorLogRecord.UserName)}, {nameof(DTO_OperatorLogRecord.Appended)}, {nameof(DTO_OperatorLogRecord.NoteText)}) " +
                                           $"VALUES {query_values}";

                            using (SqlCommand cmd = new SqlCommand(query, conn, transaction))
                            {
                                // Parameters are added with the same indexes used in the VALUES
                                // groups, five per record, so every placeholder resolves.
                                foreach ((DTO_OperatorLogRecord, int) rrec in records.Select((r, i) => (r, i)))
                                {
                                    var record = rrec.Item1;
                                    var i = rrec.Item2;
                                    // NoteText goes through the HTML-to-RTF converter and the
                                    // converter's messages are copied onto the returned payload; a
                                    // null converted value is stored as NULL.
                                    Payload_Value<string> payload_Value = new Converter_HTMLToRTF().Convert(record.NoteText);
                                    payload.AddMessages(payload_Value.Messages);

                                    // FacDir is the directory for the constructor's facility ID,
                                    // looked up once per record rather than taken from the record.
                                    cmd.Parameters.AddWithValue($"@{nameof(DTO_OperatorLogRecord.FacDir)}_{i}", GetFacilityDirectoryByID(_facID));
                                    cmd.Parameters.AddWithValue($"@{nameof(DTO_OperatorLogRecord.LogDateTime)}_{i}", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(record.LogDateTime));
                                    cmd.Parameters.AddWithValue($"@{nameof(DTO_OperatorLogRecord.UserName)}_{i}", record.UserName ?? (object)DBNull.Value);
                                    cmd.Parameters.AddWithValue($"@{nameof(DTO_OperatorLogRecord.Appended)}_{i}", record.Appended);
                                    cmd.Parameters.AddWithValue($"@{nameof(DTO_OperatorLogRecord.NoteText)}_{i}", payload_Value.Value ?? (object)DBNull.Value);
                                }

                                // All rows go in one statement, so a failure on any row rolls back
                                // the whole batch.
                                cmd.ExecuteNonQuery();
                            }

                            transaction.Commit();
                            payload.Success = true;
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            payload.Success = false;
                            payload.AddErrorMessage(ex.ToString());
                        }
                    }
                }
            }
            return payload;
        }

        /// <summary>
        /// Runs a scalar lookup on its own connection, outside any caller's transaction, and
        /// returns the Directory text for the ID, or null when no Facility row matches. Callers put
        /// the result into table names and into the FacDir column.
        /// </summary>
        private string GetFacilityDirectoryByID(int id)
        {
            var query = @"SELECT Directory FROM Facility WHERE ID = @ID";
            using (SqlConnection conn = (new Factory_SQLConnection(_connString)).CreateConnection())
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@ID", id);
                    var result = cmd.ExecuteScalar();
                    return result != null ? result.ToString() : null;
                }
            }
        }
    }
}
