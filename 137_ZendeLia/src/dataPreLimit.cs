/*
 * Lets users view, add, edit and delete pretreatment limit or surcharge records for a facility
 * through a grid, with each instance working on the one kind chosen by currentMode. Each record is
 * keyed by effective month, location and parameter, and its mode-specific values are packed into a
 * fixed-layout binary Detail blob. After loading, dt_Patch unpacks that blob into separate typed
 * columns, and before writing, AddItem and UpdateItem pack the columns back through LimitDetail or
 * SurchargeDetail. Grid events drive the flow: dt_ColumnChanging normalizes input,
 * dt_ColumnChanged saves an edited row, dt_RowDeleting removes one, and
 * grid_ZendeLia_VerifyDataRow validates, inserts and rereads new rows. Each successful insert,
 * update or delete made through these handlers is also written to the audit log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia {
    /// <summary>
    /// Limits and surcharges share one database table here: each query filters on LimitType, and
    /// each packing step, help page, menu and dialog title branches on currentMode.
    /// </summary>
    public class dataPreLimit : dataBaseClass {

        /// <summary>
        /// Stored as an integer in the LimitType column. The values 1 and 2 are cast with (int)
        /// into every query, so renumbering them would separate new rows from stored ones.
        /// </summary>
        public enum LimitType {
            PreLimit = 1,
            Surcharge = 2
        }

        /// <summary>
        /// Packed as a 4-byte integer inside LimitDetail. None (0) is the fallback when a row holds
        /// no usable value, both when packing and when a blank cell is edited.
        /// </summary>
        public enum SamplingPeriod {
            None,
            Daily,
            Weekly,
            Monthly,
            Quarterly,
            SemiAnnually,
            Annually
        }

        /// <summary>
        /// Packed as a 4-byte integer inside SurchargeDetail. Average (0) is the fallback for a
        /// missing value and the default for a new empty row.
        /// </summary>
        public enum SummaryOption {
            Average = 0,
            Maximum = 1,
            Sum = 2
        }

        /// <summary>
        /// Defines the byte layout of a limit's Detail blob. With sequential layout and Pack = 1
        /// the fields sit back to back: three 8-byte doubles, then two 4-byte integers, 32 bytes in
        /// all. Reordering or retyping fields changes how stored blobs are read. A field equal to
        /// its type's MinValue means no value was entered.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class LimitDetail {
            [MarshalAs(UnmanagedType.R8)]
            public Double Limit;
            [MarshalAs(UnmanagedType.R8)]
            public Double LowLimit;
            [MarshalAs(UnmanagedType.R8)]
            public Double MonthLimit;
            [MarshalAs(UnmanagedType.I4)]
            public SamplingPeriod SamplingPeriod;
            [MarshalAs(UnmanagedType.I4)]
            public Int32 SamplingFrequency;
        }

        /// <summary>
        /// Defines the byte layout of a surcharge's Detail blob: three 8-byte doubles, a 4-byte
        /// SummaryOption and a Boolean marshaled as a 4-byte Win32 BOOL, 32 bytes with Pack = 1.
        /// The field order is the stored format, so it must not change unless existing rows are
        /// converted.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class SurchargeDetail {
            [MarshalAs(UnmanagedType.R8)]
            public Double SurchargeLimit;
            [MarshalAs(UnmanagedType.R8)]
            public Double SurchargeRate;
            [MarshalAs(UnmanagedType.R8)]
            public Double BaseRate;
            [MarshalAs(UnmanagedType.I4)]
            public SummaryOption SummaryOption;
            /// <summary>
            /// Nothing here assigns this field, so blobs built by AddItem and UpdateItem always
            /// carry false in this slot.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public Boolean Reserved;
        }


        /// <summary>
        /// Returned through BaseName as this data class's base name.
        /// </summary>
        public const string Name = "PreLimit";

        /// <summary>
        /// Backing field for AllowFacChange. It starts true, and nothing in this class changes it.
        /// </summary>
        private Boolean _allowFacChange = true;

        public override Boolean AllowFacChange {
            get { return _allowFacChange; }
            set { _allowFacChange = value; }
        }

        public override string BaseName {
            get {
                return dataPreLimit.Name;
            }
        }

        /// <summary>
        /// This mode determines the current dataset: Limits (1) or Surcharges (2)
        /// </summary>
        public LimitType currentMode;

        /// <summary>
        /// sqlContent reads this checkbox every time it builds the query. It appears on the
        /// navigator only after dataPreLimit_OnPickListInit adds it, so for instances where that
        /// handler never runs it stays unchecked.
        /// </summary>
        private CheckBox checkBoxShowAll = new CheckBox();


        /// <summary>
        /// Pick-list constructor. It records the facility and mode and hooks OnPickListInit, so the
        /// Show All checkbox is added once the pick list is set up; no grid is assigned here.
        /// </summary>
        public dataPreLimit(String strNameOrDirectory, LimitType m) {
            this.FacName = strNameOrDirectory;
            this.currentMode = m;
            // For Pick List
            OnPickListInit += new EventHandler(dataPreLimit_OnPickListInit);
        }

        /// <summary>
        /// Embedded-grid constructor. It assigns the grid first and then calls InitGrid; it does
        /// not hook OnPickListInit, so these instances never get the Show All checkbox.
        /// </summary>
        public dataPreLimit(String strNameOrDirectory, LimitType m, ZendeLiaGrid theGrid, ZendeLiaBindingNavigator bind) {
            this.FacName = strNameOrDirectory;
            this.grid = theGrid;
            this.currentMode = m;
            InitGrid();
        }
        #region Grid-specific implementation -- override as necessary

        /// <summary>
        /// Builds the load query for the current mode. Both variants join the facility's PreLimit
        /// table to the user's UserSecurity row for that facility and keep rows whose
        /// Pre_LimitsSurcharges value has bit 1 set. The left join to LP still loads records whose
        /// location and parameter pair is missing from LP. EffectiveDate comes back as
        /// ~EffectiveDate so that dt_Patch can convert it into a TypedDate column.
        /// </summary>
        public override string sqlContent(object o) {
            if (this.checkBoxShowAll.Checked) {
                // With Show All checked, every effective date is listed, so a location and
                // parameter pair with several dated records shows one row per record.
                return dataFacility.FacilitySql("SELECT EffectiveDate AS '~EffectiveDate', '{1}' AS 'FacName', t1.LocName, t1.ParName, Units, Detail, Pre_LimitsSurcharges AS \"Security\" FROM \"{0}PreLimit\" AS t1 INNER JOIN \"UserSecurity\" AS t3 ON t3.FacDir = '{0}' LEFT OUTER JOIN \"LP\" AS t2 ON t1.LocName = t2.LocName AND t2.FacDir = '{0}' AND t1.ParName = t2.ParName WHERE t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' AND Pre_LimitsSurcharges & 1 = 1 AND LimitType = " + ((int)currentMode).ToString(), FacName, null);
            } else {
                // Unchecked, the NOT EXISTS clause drops any record that has a later record for
                // the same location, parameter and mode. Example: if pair A:X has records for
                // months M1 and M2 and M2 is later, only the M2 row is returned.
                return dataFacility.FacilitySql("SELECT EffectiveDate AS '~EffectiveDate', '{1}' AS 'FacName', t1.LocName, t1.ParName, Units, Detail, Pre_LimitsSurcharges AS \"Security\" FROM \"{0}PreLimit\" AS t1 INNER JOIN \"UserSecurity\" AS t3 ON t3.FacDir = '{0}' LEFT OUTER JOIN \"LP\" AS t2 ON t1.LocName = t2.LocName AND t2.FacDir = '{0}' AND t1.ParName = t2.ParName WHERE t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' AND Pre_LimitsSurcharges & 1 = 1 AND LimitType = " + ((int)currentMode).ToString() + " AND NOT EXISTS(SELECT * FROM \"{0}PreLimit\" AS t WHERE t.LocName = t1.LocName AND t.ParName = t1.ParName AND LimitType = " + ((int)currentMode).ToString() + " AND t.EffectiveDate > t1.EffectiveDate)", FacName, null);
            }
        }

        /// <summary>
        /// Need to unpack data into distinct columns that way display mechanisms are cleaner.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="o"></param>
        public override void dt_Patch(DataTable dt, object o) {
            // A table with no columns (nothing loaded) skips all reshaping, but its changes are
            // still accepted below.
            if (dt.Columns.Count > 0) {
                // An existing EffectiveDate column marks a table that was already patched.
                // Checking for it means a second run does not try to read the removed
                // ~EffectiveDate column.
                if (!dt.Columns.Contains("EffectiveDate")) {
                    // Blank is the default for rows added later through the grid, so new rows
                    // start with an empty date instead of DBNull.
                    DataColumn effectiveDateColumn = dt.Columns.Add("EffectiveDate", typeof(TypedDate));
                    effectiveDateColumn.DefaultValue = TypedDate.Blank;
                    foreach (DataRow r in dt.Rows) {
                        r["EffectiveDate"] = new TypedDate(r["~EffectiveDate"]);
                    }
                    dt.Columns.Remove("~EffectiveDate");
                }
                // For limit rows, each blob is unpacked into five typed columns. The Detail column
                // is then dropped so the grid never shows raw bytes, and a later run finds no blob
                // to unpack again.
                if (dt.Columns.Contains("Detail") && currentMode == LimitType.PreLimit) {
                    dt.Columns.Add("LowLimit", typeof(Double));
                    dt.Columns.Add("Limit", typeof(Double));
                    dt.Columns.Add("MonthLimit", typeof(Double));
                    dt.Columns.Add("SamplingFrequency", typeof(Int32));
                    dt.Columns.Add("SamplingPeriod", typeof(SamplingPeriod));
                    foreach (DataRow r in dt.Rows) {
                        // The byte array is pinned so its address stays fixed while PtrToStructure
                        // reads the 32 bytes. The handle is freed right after the read, because
                        // the struct holds copied values and does not point into the array.
                        GCHandle d = GCHandle.Alloc((byte[])r["Detail"], GCHandleType.Pinned);
                        LimitDetail ld = (LimitDetail)Marshal.PtrToStructure(d.AddrOfPinnedObject(), typeof(LimitDetail));
                        d.Free();
                        // MinValue sentinels, which AddItem and UpdateItem write for missing
                        // values, are skipped, leaving the new column at DBNull. Example: a blob
                        // whose LowLimit is double.MinValue gives an empty LowLimit cell, while a
                        // Limit of 5.0 shows 5.0.
                        if (ld.SamplingFrequency != Int32.MinValue) {
                            r["SamplingFrequency"] = ld.SamplingFrequency;
                        }
                        if (ld.LowLimit != Double.MinValue) {
                            r["LowLimit"] = ld.LowLimit;
                        }
                        if (ld.Limit != Double.MinValue) {
                            r["Limit"] = ld.Limit;
                        }
                        if (ld.MonthLimit != Double.MinValue) {
                            r["MonthLimit"] = ld.MonthLimit;
                        }
                        // SamplingPeriod has no sentinel, because a missing value is packed as
                        // None, so it is always copied.
                        r["SamplingPeriod"] = ld.SamplingPeriod;
                        // Values equal to TypedData.Blank.Value are also shown as empty, so either
                        // marker for a blank number ends up as DBNull.
                        if (r["SamplingFrequency"].Equals(TypedData.Blank.Value)) {
                            r["SamplingFrequency"] = DBNull.Value;
                        }
                        if (r["LowLimit"].Equals(TypedData.Blank.Value)) {
                            r["LowLimit"] = DBNull.Value;
                        }
                        if (r["Limit"].Equals(TypedData.Blank.Value)) {
                            r["Limit"] = DBNull.Value;
                        }
                        if (r["MonthLimit"].Equals(TypedData.Blank.Value)) {
                            r["MonthLimit"] = DBNull.Value;
                        }

                    }
                    dt.Columns.Remove("Detail");
                }
                else if (dt.Columns.Contains("Detail") && currentMode == LimitType.Surcharge) {
                    dt.Columns.Add("SurchargeLimit", typeof(Double));
                    dt.Columns.Add("BaseRate", typeof(Double));
                    dt.Columns.Add("SurchargeRate", typeof(Double));
                    dt.Columns.Add("SummaryOption", typeof(SummaryOption));
                    foreach (DataRow r in dt.Rows) {
                        GCHandle d = GCHandle.Alloc((byte[])r["Detail"], GCHandleType.Pinned);
                        SurchargeDetail sd = (SurchargeDetail)Marshal.PtrToStructure(d.AddrOfPinnedObject(), typeof(SurchargeDetail));
                        d.Free();
                        r["SurchargeLimit"] = sd.SurchargeLimit;
                        r["BaseRate"] = sd.BaseRate;
                        r["SurchargeRate"] = sd.SurchargeRate;
                        r["SummaryOption"] = sd.SummaryOption;
                        if (r["SurchargeLimit"].Equals(TypedData.Blank.Value)) {
                            r["SurchargeLimit"] = DBNull.Value;
                        }
                        if (r["BaseRate"].Equals(TypedData.Blank.Value)) {
                            r["BaseRate"] = DBNull.Value;
                        }
                        if (r["SurchargeRate"].Equals(TypedData.Blank.Value)) {
                            r["SurchargeRate"] = DBNull.Value;
                        }
                    }
                    dt.Columns.Remove("Detail");
                }
                // ReadOnly is cleared on the key columns so that code can assign them.
                // grid_ZendeLia_VerifyDataRow does so when it fills an empty row and when it
                // copies a reread row's ItemArray. Typing into these cells is still blocked by the
                // locks set in grid_InitialLayout.
                dt.Columns["EffectiveDate"].ReadOnly = false;
                dt.Columns["FacName"].ReadOnly = false;
                dt.Columns["LocName"].ReadOnly = false;
                dt.Columns["ParName"].ReadOnly = false;
                dt.Columns["Units"].ReadOnly = false;
            }
            // Accepting changes makes the unpacked values the rows' original state. The conversion
            // is then not seen as user edits, and a later RejectChanges returns to these values.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Saves each committed cell edit. A row carrying errors is cleared and rolled back
        /// instead. A detached row, such as one still being added, is left for
        /// grid_ZendeLia_VerifyDataRow to insert.
        /// </summary>
        public override void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            if (e.Row.HasErrors) {
                e.Row.ClearErrors();
                e.Row.RejectChanges();
            }
            else if (e.Row.RowState != DataRowState.Detached) {
                // This event fires after the new value is stored in the row, so UpdateItem
                // rewrites the whole Detail blob from the row's current values; the key columns
                // only locate the record. On success, the audit entry records the proposed value
                // and the row is accepted. On failure, RejectChanges restores the last accepted
                // values.
                if (UpdateItem(e, this.currentMode)) {
                    String limType = (this.currentMode == LimitType.PreLimit ? "Limit" : "Surcharge");
                    dataAudit.WriteAudit("Update " + limType, "Pretreatment " + limType, "", e.Row["FacName"].ToString(), e.Row["EffectiveDate"].ToString(), e.Row["LocName"].ToString(), e.Row["ParName"].ToString(), e.ProposedValue.ToString(), "");

                    e.Row.AcceptChanges();
                }
                else {
                    e.Row.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Normalizes a proposed value before it is stored. It only reshapes values and never
        /// rejects one.
        /// </summary>
        public override void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            if (e.Row.RowState != DataRowState.Detached) {
                // The shared null handling runs only for rows that already belong to a table.
                DataColumnChangeEventArgsEx.AsPossibleNull(e);
            }
            #region Validate Data
            String strColName = e.Column.ColumnName;
            // FacName may be null so that a new row can be started before a facility is chosen,
            // and no other check applies to it.
            if (strColName == "FacName") {
                // For Add Facility
                e.Column.AllowDBNull = true;
                return;
            }
            else if (strColName == "SamplingPeriod") {
                // An empty choice becomes None, so the packed SamplingPeriod is always a defined
                // value.
                if (DataColumnChangeEventArgsEx.IsNullOrEmpty(e)) {
                    e.ProposedValue = dataPreLimit.SamplingPeriod.None;
                }
            }
            else if (strColName == "EffectiveDate") {
                // Every effective date is snapped to the first of its month, which matches the
                // calendar button and GetItemRecord, so keys compare equal whatever day was
                // picked. Example: a date on the 17th of a month is stored as the 1st of that
                // month.
                e.ProposedValue = new TypedDate(DateTimeEx.FirstOfMonth(new TypedDate(e.ProposedValue).Value.ToDateTime())).Value;
            }
            #endregion
        }

        /// <summary>
        /// Removes the record from the database when the grid deletes a row, using its own
        /// connection. The audit entry is written only when DeleteItem reports success, and nothing
        /// is done if the connection cannot be opened.
        /// </summary>
        public override void dt_RowDeleting(object sender, DataRowChangeEventArgs e) {
            // This code removes the listed row from the database.
            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    if (DeleteItem(sql, e, this.currentMode)) {
                        String limType = (this.currentMode == LimitType.PreLimit ? "Limit" : "Surcharge");
                        dataAudit.WriteAudit("Delete " + limType, "Pretreatment " + limType, "", e.Row["FacName"].ToString(), e.Row["EffectiveDate"].ToString(), e.Row["LocName"].ToString(), e.Row["ParName"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a new record built from a grid row and returns whether the database accepted it.
        /// It returns false when no connection could be opened.
        /// </summary>
        public static Boolean AddItem(DataRow row, LimitType d) {
            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    String tableName = null;
                    String valuesString = null;
                    // Need to reference the columns within the database for the table. This way if something is added to the schema, the routine will automatically update.
                    foreach (DataColumn column in sql.ReadDataTable("SELECT EffectiveDate, '{1}' AS 'FacName', t1.LocName, t1.ParName, Units, Detail FROM \"{0}PreLimit\" AS t1, LP AS t2 WHERE t1.LocName = t2.LocName AND t2.FacDir = '{0}' AND t1.ParName = t2.ParName AND LimitType = " + ((int)d).ToString()).Columns) {
                        if (row.Table.Columns.Contains(column.Caption) && !row[column.Caption].Equals(DBNull.Value) && column.Caption != "FacName" && column.Caption != "Units") {
                            #region Construct column list

                            // The first included column opens the statement with the facility's
                            // table name, and each later column adds a separator, which keeps the
                            // column and value lists aligned. Example: EffectiveDate, LocName and
                            // ParName give INSERT INTO <dir>_PreLimit (EffectiveDate, LocName,
                            // ParName and ) VALUES (v1, v2, v3.
                            if (string.IsNullOrEmpty(tableName)) {
                                tableName = "INSERT INTO \"" + (dataFacility.FacilityDir(row["FacName"].ToString(), sql) + "_PreLimit").SqlSafe() + "\" (";
                            }
                            else {
                                tableName += ", ";
                            }
                            if (string.IsNullOrEmpty(valuesString)) {
                                valuesString = ") VALUES (";
                            }
                            else {
                                valuesString += ", ";
                            }
                            #endregion
                            // The value is wrapped in change-event arguments so that the shared
                            // ToSqlString helper can format it as a SQL literal.
                            var e = new DataColumnChangeEventArgs(row, row.Table.Columns[column.Caption], row[column.Caption]);
                            tableName += column.Caption;
                            valuesString += e.ToSqlString();
                        }
                    }
                    // A missing or wrongly typed cell makes its cast throw, and the catch stores
                    // the sentinel that dt_Patch later reads back as empty: MinValue for numbers,
                    // None or Average for the enums.
                    byte[] detail = null;
                    if (d == LimitType.PreLimit) {
                        LimitDetail ld = new LimitDetail();
                        try { ld.Limit = (double)row["Limit"]; } catch { ld.Limit = double.MinValue; }
                        try { ld.LowLimit = (double)row["LowLimit"]; } catch { ld.LowLimit = double.MinValue; }
                        try { ld.MonthLimit = (double)row["MonthLimit"]; } catch { ld.MonthLimit = double.MinValue; }
                        try { ld.SamplingFrequency = (int)row["SamplingFrequency"]; } catch { ld.SamplingFrequency = int.MinValue; }
                        try { ld.SamplingPeriod = (SamplingPeriod)row["SamplingPeriod"]; } catch { ld.SamplingPeriod = SamplingPeriod.None; }

                        // Serializes the struct through unmanaged memory: allocate SizeOf bytes
                        // (32 here), marshal the fields in layout order, copy them into the
                        // managed array, then free the buffer.
                        int size = Marshal.SizeOf(ld);
                        detail = new byte[size];

                        IntPtr buf = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr<LimitDetail>(ld, buf, true);
                        Marshal.Copy(buf, detail, 0, size);
                        Marshal.FreeHGlobal(buf);
                    }
                    else if (d == LimitType.Surcharge) {
                        SurchargeDetail sd = new SurchargeDetail();
                        try { sd.SurchargeLimit = (double)row["SurchargeLimit"]; } catch { sd.SurchargeLimit = double.MinValue; }
                        try { sd.BaseRate = (double)row["BaseRate"]; } catch { sd.BaseRate = double.MinValue; }
                        try { sd.SurchargeRate = (double)row["SurchargeRate"]; } catch { sd.SurchargeRate = double.MinValue; }
                        try { sd.SummaryOption = (SummaryOption)row["SummaryOption"]; } catch { sd.SummaryOption = SummaryOption.Average; }

                        int size = Marshal.SizeOf(sd);
                        detail = new byte[size];

                        IntPtr buf = Marshal.AllocHGlobal(size);
                        Marshal.StructureToPtr<SurchargeDetail>(sd, buf, true);
                        Marshal.Copy(buf, detail, 0, size);
                        Marshal.FreeHGlobal(buf);
                    }
                    // LimitType and Detail are appended after the loop. The blob travels as the
                    // @detail VarBinary parameter rather than as text.
                    tableName += ", LimitType, Detail";
                    valuesString += ", " + (int)d + ", @detail";

                    if (!string.IsNullOrEmpty(tableName)) {
                        // The closing parenthesis completes the VALUES list. The result of Execute
                        // is returned as the method's result.
                        return sql.Execute(tableName + valuesString + ")", new SqlParams("@detail", detail, SqlDbType.VarBinary));

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes a row's detail values back to its existing record and returns whether the
        /// statement succeeded. Only the Detail blob changes; EffectiveDate, LocName, ParName and
        /// the mode select the record.
        /// </summary>
        public static bool UpdateItem(DataColumnChangeEventArgs e, LimitType limit) {
            byte[] detail = null;
            if (limit == LimitType.PreLimit) {
                LimitDetail ld = new LimitDetail();
                // Packing works as in AddItem: a cell that cannot be cast falls back to its
                // sentinel value, so the blob is always complete.
                try { ld.Limit = (double)e.Row["Limit"]; } catch { ld.Limit = double.MinValue; }
                try { ld.LowLimit = (double)e.Row["LowLimit"]; } catch { ld.LowLimit = double.MinValue; }
                try { ld.MonthLimit = (double)e.Row["MonthLimit"]; } catch { ld.MonthLimit = double.MinValue; }
                try { ld.SamplingFrequency = (int)e.Row["SamplingFrequency"]; } catch { ld.SamplingFrequency = int.MinValue; }
                try { ld.SamplingPeriod = (SamplingPeriod)e.Row["SamplingPeriod"]; } catch { ld.SamplingPeriod = SamplingPeriod.None; }

                int size = Marshal.SizeOf(ld);
                detail = new byte[size];

                IntPtr buf = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr<LimitDetail>(ld, buf, true);
                Marshal.Copy(buf, detail, 0, size);
                Marshal.FreeHGlobal(buf);
            }
            else if (limit == LimitType.Surcharge) {
                SurchargeDetail sd = new SurchargeDetail();
                try { sd.SurchargeLimit = (double)e.Row["SurchargeLimit"]; } catch { sd.SurchargeLimit = double.MinValue; }
                try { sd.BaseRate = (double)e.Row["BaseRate"]; } catch { sd.BaseRate = double.MinValue; }
                try { sd.SurchargeRate = (double)e.Row["SurchargeRate"]; } catch { sd.SurchargeRate = double.MinValue; }
                try { sd.SummaryOption = (SummaryOption)e.Row["SummaryOption"]; } catch { sd.SummaryOption = SummaryOption.Average; }

                int size = Marshal.SizeOf(sd);
                detail = new byte[size];

                IntPtr buf = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr<SurchargeDetail>(sd, buf, true);
                Marshal.Copy(buf, detail, 0, size);
                Marshal.FreeHGlobal(buf);
            }
            using (var sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    // EffectiveDate is sent as the TypedDate's integer value, the same form
                    // DeleteItem and GetItemRecord use for the key.
                    String sqlString = dataFacility.FacilitySql("UPDATE {0}PreLimit SET Detail = @detail WHERE EffectiveDate = @effDate AND LocName = @locName AND ParName = @parName AND LimitType = @limitType", e.Row["FacName"].ToString(), sql);
                    SqlParams p = new SqlParams(
                        new ZendeLiaSqlParam("@detail", detail, SqlDbType.VarBinary),
                        new ZendeLiaSqlParam("@effDate", ((TypedDate)e.Row["EffectiveDate"]).Value, SqlDbType.Int),
                        new ZendeLiaSqlParam("@parName", e.Row["ParName"], SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@locName", e.Row["LocName"], SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@limitType", (int)limit, SqlDbType.Int));
                    return sql.Execute(sqlString, p);
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the record matching the row's key and mode on the caller's open connection; the
        /// caller owns and disposes that connection. Cells that are not strings become null
        /// parameters through the as casts.
        /// </summary>
        public static Boolean DeleteItem(Sql sql, DataRowChangeEventArgs e, LimitType lim) {
            string sqlString = dataFacility.FacilitySql("DELETE FROM {0}PreLimit WHERE ParName = @parName AND EffectiveDate = @effectiveDate AND LocName = @locName AND LimitType = @limitType", e.Row["FacName"] as string, sql);
            SqlParams p = new SqlParams(
                new ZendeLiaSqlParam("@parName", e.Row["ParName"] as string, SqlDbType.VarChar),
                new ZendeLiaSqlParam("@effectiveDate", ((TypedDate)e.Row["EffectiveDate"]).Value, SqlDbType.Int),
                new ZendeLiaSqlParam("@locName", e.Row["LocName"] as string, SqlDbType.VarChar),
                new ZendeLiaSqlParam("@limitType", (int)lim, SqlDbType.Int));
            return sql.Execute(sqlString, p);
        }

        /// <summary>
        /// Reports whether a record already exists for the key and mode; false also comes back when
        /// no connection could be opened. The date is converted with ToJulian, so callers must pass
        /// a first-of-month date to match stored keys.
        /// </summary>
        public static Boolean ItemExists(string strNameOrDirectory, string strLocName, string strParName, DateTime EffectiveDate, LimitType LimitType) {
            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    String sqlstr = dataFacility.FacilitySql("SELECT * FROM {0}PreLimit WHERE LocName = @locName AND ParName = @parName AND EffectiveDate = @effectiveDate AND LimitType = @limitType", strNameOrDirectory, sql);
                    SqlParams p = new SqlParams(
                        new ZendeLiaSqlParam("@locName", strLocName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@parName", strParName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@effectiveDate", EffectiveDate.ToJulian(), SqlDbType.Int),
                        new ZendeLiaSqlParam("@limitType", (int)LimitType, SqlDbType.Int));
                    // Any object returned by the read counts as a match.
                    return sql.ReadObject(sqlstr, p) != null;
                }
                return false;
            }
        }

        /// <summary>
        /// Finishes grid setup once data is bound. It sets the help page for the mode, locks the
        /// key and security columns so they cannot be typed into, and attaches value lists for the
        /// enum columns.
        /// </summary>
        public override void grid_InitialLayout() {
            if (this.grid.FindForm() is ZendeLiaForm g) {
                if (this.currentMode == LimitType.PreLimit) {
                    g.help.SetHelpKeyword(this.grid, "dataPreLimit.htm");
                }
                else {
                    g.help.SetHelpKeyword(this.grid, "dataPreSurcharge.htm");
                }
            }
            if (this.grid.Columns.Count > 0) {
                this.grid.Splits[0].DisplayColumns["EffectiveDate"].Locked = true;
                this.grid.Splits[0].DisplayColumns["FacName"].Locked = true;
                this.grid.Splits[0].DisplayColumns["LocName"].Locked = true;
                this.grid.Splits[0].DisplayColumns["ParName"].Locked = true;
                this.grid.Splits[0].DisplayColumns["Units"].Locked = true;
                this.grid.Splits[0].DisplayColumns["Security"].Locked = true;

                // Value lists show the stored enum numbers as names in the grid.
                grid.SetValues("Security", typeof(SecurityType));

                if (this.currentMode == LimitType.PreLimit) {
                    grid.SetValues("SamplingPeriod", typeof(SamplingPeriod));
                }
                else if (this.currentMode == LimitType.Surcharge) {
                    grid.SetValues("SummaryOption", typeof(SummaryOption));
                }

                if (this.grid.Columns.Count > 0) {
                    // The identifier is the mode's name, PreLimit or Surcharge. It is set before
                    // LoadLayout, so the two modes load their layouts under different identifiers.
                    this.grid.ZendeLia_ID = this.currentMode.ToString();
                    this.grid.SetColumnProperties();
                    this.grid.AliasColumnHeaders();
                    this.grid.LoadLayout();
                    this.grid.SelectInitialRow();
                }
            }
        }

        /// <summary>
        /// Answers edit requests from the grid and the navigator through e.Response, then updates
        /// the New and Delete buttons from the user's permissions.
        /// </summary>
        public override void grid_SelectionEdit(object sender, SelectionEditEventArgs e) {
            if (sender is ZendeLiaGrid) {
                switch (e.Mode) {
                    case MultiEdit.Mode.editMode: {
                            // Attempt to edit a Limit
                            e.Response = true;
                        }
                        break;
                    case MultiEdit.Mode.addMode: {
                            // Attempt to add a single Limit
                            using (var f = new MultiEdit(this.grid.ZendeLia_SelectedRows, MultiEdit.Mode.addMode, this.grid)) {
                                FormEx.ShowDialog(f, this.grid.FindForm(), null);
                            }
                            e.Response = false;
                        }
                        break;
                    case MultiEdit.Mode.addSimilarMode: {
                            // Attempt to copy a single (with one or more LPLorbelio) or multiple (each with one LPPar) effective limits
                            this.grid.SelectedRows.Clear();
                            foreach (var effPar in grid.ZendeLia_SelectedRows.Cast<DataRowView>().OrderByDescending(item => item["EffectiveDate"]).GroupBy(item => item["ParName"])) {
                                grid.SelectedRows.Add(grid.IndexOf(effPar.First()));
                            }
                            this.grid.ZendeLia_Dirty = true;
                            using (var f = new MultiEdit(this.grid.ZendeLia_SelectedRows, MultiEdit.Mode.addSimilarMode, this.grid)) {
                                FormEx.ShowDialog(f, this.grid.FindForm(), null);
                            }
                            e.Response = false;
                        }
                        break;
                }
            }
            else if (sender is ToolStripItem && e.Mode == MultiEdit.Mode.addSimilarMode) {
                // Accept whether Add Copy is allowed on the navigator
                if (this.grid.ZendeLia_SelectedRows.Count > 1) {
                    // Make sure multiple selections are from the same facility
                    string facName = ((DataRowView)this.grid.ZendeLia_SelectedRows[0])["FacName"] as string;
                    string locName = ((DataRowView)this.grid.ZendeLia_SelectedRows[0])["LocName"] as string;
                    e.Response = grid.ZendeLia_SelectedRows.Cast<DataRowView>().All(item => facName.Equals(item["FacName"] as string, StringComparison.OrdinalIgnoreCase) && locName.Equals(item["LocName"] as string, StringComparison.OrdinalIgnoreCase));
                }
                else {
                    e.Response = this.grid.ZendeLia_SelectedRows.Count == 1;
                }
            }
            // When e.Mode has the enum's zero value, New and Delete are enabled according to the
            // user's rights over the selected rows.
            if (0 == e.Mode) {
                var s = this.grid.ZendeLia_SelectedRows.Cast<DataRowView>().ToList();
                this.grid.AttachedNavigator.NewItem.Enabled = dataUserSecurity.HasPermissionFromGrid(s, SecurityType.AddEdit, SecuritySection.Pre_LimitsSurcharges);
                this.grid.AttachedNavigator.DelItem.Enabled = dataUserSecurity.HasPermissionFromGrid(s, SecurityType.Delete, SecuritySection.Pre_LimitsSurcharges);
            }
        }

        /// <summary>
        /// Handles the button inside a cell. EffectiveDate opens a calendar and LocName opens a
        /// location and parameter picker; other columns do nothing.
        /// </summary>
        public override void grid_ZendeLia_OnButtonClick(object sender, ZendeLia_ColEventArgs e) {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            DataRow dr = ((DataRowView)((BindingSource)grid.DataSource).Current).Row;

            switch (e.Column.DataColumn.DataField) {
                case "EffectiveDate":
                    // Allow user to select a new effective date
                    using (var f = new Calendar()) {
                        // A blank date starts the calendar at today. The chosen date is saved as
                        // the Julian value of the first of its month, so the key matches what
                        // dt_ColumnChanging would store.
                        f.DateTime = dr["EffectiveDate"] is DBNull ? DateTime.Now : (dr["EffectiveDate"] as TypedDate).Value.ToDateTime();
                        if (FormEx.ShowDialog(f, grid.FindForm(), null) == DialogResult.OK) {
                            DateTime dt = f.DateTime;
                            DateTime first = new DateTime(dt.Year, dt.Month, 1);
                            e.Column.DataColumn.Value = first.ToJulian();
                        }
                    }
                    break;
                case "LocName":
                    // Need to filter results to only show Pre locations that exist within LP
                    MultiEdit me = (MultiEdit)grid.FindForm();
                    dataLP lp = new dataLP(null, dataLocation.LocType.PreSampPoint);
                    lp.FacName = this.FacName;
                    lp._BaseName = "LPSampPRE";
                    DataRow[] selectedItems = lp.GetSelectedItems(me, me.dtSelect != null ? me.dtSelect.AsEnumerable().Select(i => new String[] { i["LocName"].ToString(), i["ParName"].ToString() }).ToArray() : null);
                    // Only picked pairs that have a matching LP row in their own facility are
                    // kept; the others are dropped without a message. One parameter set is reused,
                    // with its values replaced for each item.
                    if (selectedItems.Length > 0) {
                        DataTable clone = selectedItems[0].Table.Clone();
                        using (var sql = new Sql()) {
                            if (sql != null && sql.ConnectionOpen) {
                                string statement = "SELECT 1 FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName";
                                var p = new SqlParams(new ZendeLiaSqlParam("@facDir", string.Empty, SqlDbType.VarChar), new ZendeLiaSqlParam("@locName", string.Empty, SqlDbType.VarChar), new ZendeLiaSqlParam("@parName", string.Empty, SqlDbType.VarChar));
                                foreach (DataRow item in selectedItems) {
                                    p["@facDir"].Value = dataFacility.FacilityDir(item["FacName"] as string, sql);
                                    p["@locName"].Value = item["LocName"];
                                    p["@parName"].Value = item["ParName"];
                                    if (sql.ReadObject(statement, p) != null) {
                                        clone.ImportRow(item);
                                    }
                                }
                            }
                        }
                        // Security is removed before the table is stored in dtSelect, and then
                        // FacName and the cell are cleared. If nothing was picked, dtSelect and
                        // the row stay unchanged.
                        clone.Columns.Remove("Security");
                        me.dtSelect = clone;
                        dr["FacName"] = string.Empty;
                        e.Column.DataColumn.Value = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks a row before it is added. With MakeEmpty, the row only gets blank names and
        /// default enum values. Otherwise the checks run in order (facility, effective date,
        /// location and parameter pair in LP, duplicate record, edit permission). The first failure
        /// returns with Success false and shows a message only when ShowError is set.
        /// </summary>
        public override void grid_ZendeLia_VerifyDataRow(object sender, RowEventArgs e) {
            if (e.MakeEmpty) {
                e.Row["FacName"] = string.Empty;
                e.Row["LocName"] = string.Empty;
                e.Row["ParName"] = string.Empty;
                e.Row["Security"] = SecurityType.Delete;
                if (this.currentMode == LimitType.Surcharge) {
                    e.Row["SummaryOption"] = SummaryOption.Average;
                }
                else if (this.currentMode == LimitType.PreLimit) {
                    e.Row["SamplingPeriod"] = SamplingPeriod.None;
                }
                e.Success = true;
            }
            else {
                e.Success = false;
                // The facility directory is resolved once and reused by the LP and duplicate
                // checks.
                string facDir = dataFacility.FacilityDir(e.Row["FacName"] as string);
                if (!new dataFacility(e.Row["FacName"] as string).ItemExists(facDir)) {
                    // Attempting to enter an invalid Facility
                    if (e.ShowError) {
                        ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_FacName), null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                else if (new TypedDate(e.Row["EffectiveDate"]).IsBlank()) {
                    if (e.ShowError) {
                        ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.grd_Default_Date), null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                else if (!new dataLP(e.Row["FacName"] as string, dataLocation.LocType.PreSampPoint).ItemExists(facDir, facDir, e.Row["LocName"], e.Row["ParName"])) {
                    // The location + parameter pair severs the preliminary sampling connection
                    if (e.ShowError) {
                        ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.grd_Default_LPName), null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                else if (ItemExists(facDir, e.Row["LocName"] as string, e.Row["ParName"] as string, new TypedDate(e.Row["EffectiveDate"]).Value.ToDateTime(), this.currentMode)) {
                    // Prevent the user from entering a duplicate entry
                    if (e.ShowError) {
                        ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_AlreadyExists, SharedResources.Properties.Resources.dataPreLimit_Text), null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                else if (!dataUserSecurity.HasPermissionFromGrid(e.Row, SecurityType.AddEdit, SecuritySection.Pre_LimitsSurcharges)) {
                    // User doesn't have permission to modify the data
                    if (e.ShowError) {
                        ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.err_Permission, null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                else {
                    // Ready to go.
                    e.Success = true;
                    // Without Save, the row is reported valid and nothing is written.
                    if (e.Save) {
                        // Attempt to save the information.
                        if (!AddItem(e.Row, currentMode)) {
                            // Unable to save the information
                            if (e.ShowError) {
                                ZendeLiaMessageBox.Show(SharedResources.Properties.Resources.err_Database, null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                            e.Success = false;
                            return;
                        }
                        // The audit entry is written only after AddItem succeeds.
                        String limType = (this.currentMode == LimitType.PreLimit ? "Limit" : "Surcharge");
                        dataAudit.WriteAudit("Insert " + limType, "Pretreatment " + limType, "", e.Row["FacName"].ToString(), e.Row["EffectiveDate"].ToString(), e.Row["LocName"].ToString(), e.Row["ParName"].ToString());
                        // Need to grab extended properties, so we read back from database instead.
                        DataTable dt = new DataTable();
                        using (Sql sql = new Sql()) {
                            if (sql != null && sql.ConnectionOpen) {
                                dt = sql.ReadDataTable(dataFacility.FacilitySql("SELECT EffectiveDate AS '~EffectiveDate', '{1}' AS 'FacName', t1.LocName, t1.ParName, Units, t3.Pre_LimitsSurcharges AS \"Security\", Detail FROM \"{0}PreLimit\" AS t1 INNER JOIN \"UserSecurity\" AS t3 ON FacDir = '{0}' AND UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' LEFT OUTER JOIN LP AS t2 ON t1.LocName = t2.LocName AND t2.FacDir = '{0}' AND t1.ParName = t2.ParName WHERE LimitType = " + ((int)currentMode).ToString(), FacName, sql) + " AND t1.LocName = '" + ((string)e.Row["LocName"]).SqlSafe() + "' AND EffectiveDate = " + ((TypedDate)e.Row["EffectiveDate"]).Value.ToString() + " AND t1.ParName = '" + ((string)e.Row["ParName"]).SqlSafe() + "'");
                            }
                        }
                        // Exactly one row must come back. It is patched into typed columns and
                        // copied by position into the grid row. This works because both queries,
                        // once patched, give the same column order: FacName, LocName, ParName,
                        // Units, Security, EffectiveDate, then the detail columns. Where Detail
                        // sits does not matter, because it is removed.
                        if (dt.Rows.Count == 1) {
                            dt_Patch(dt, new object());
                            e.Row.ItemArray = dt.Rows[0].ItemArray;
                            e.Success = true;
                        }
                        else {
                            if (e.ShowError) {
                                ZendeLiaMessageBox.Show(string.Format(SharedResources.Properties.Resources.err_InvalidItem, SharedResources.Properties.Resources.dataPreLimit_Text), null, MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                            e.Success = false;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Locks every cell of a row the user may not edit. For the current column it builds
        /// right-click menus that open the location, parameter, or location and parameter pair
        /// editors.
        /// </summary>
        public override void grid_FetchCellProperties(object sender, FetchCellPropertiesEventArgs e) {
            C1TrueDBGrid grid = (C1TrueDBGrid)sender;
            C1DisplayColumn column = grid.Splits[0].DisplayColumns[e.Col];
            // Rights are checked for each row on its own, so locked and editable rows can appear
            // together.
            if (!dataUserSecurity.HasPermissionFromGrid(grid.DataRow(e.Row), SecurityType.AddEdit, SecuritySection.Pre_LimitsSurcharges)) {
                e.RowLocked = e.Locked = e.TextLocked = true;
            }

            if (e.Col == grid.Col) {
                switch (column.DataColumn.DataField) {
                    case "LocName":
                        if (!string.IsNullOrEmpty(column.DataColumn.CellText(grid.DSRow(e.Row)))) {
                            // Each menu item carries its targets in Tag (the grid, FacName, then
                            // LocName, or LocName and ParName for the pair item), and
                            // RightClick_GoTo reads them by position.
                            var editLocNameMenu = new ToolStripMenuItem(string.Format(ZendeLia.SharedResources.Properties.Resources.mnu_Edit, SharedResources.Properties.Resources.grd_Default_LocName + " '" + column.DataColumn.CellText(grid.DSRow(e.Row)) + "'"), null, RightClick_GoTo);
                            editLocNameMenu.Name = column.DataColumn.DataField;
                            editLocNameMenu.Tag = new object[] { grid, grid.Columns["FacName"].CellText(grid.DSRow(e.Row)), column.DataColumn.CellText(grid.DSRow(e.Row)) };
                            // The pair item is offered only on a ZendeLiaGrid and only when the
                            // row's ParName is filled in.
                            if (grid is ZendeLiaGrid && !string.IsNullOrEmpty(grid.Columns["ParName"].CellText(grid.DSRow(e.Row)))) {
                                var editLPNameMenu = new ToolStripMenuItem(string.Format(ZendeLia.SharedResources.Properties.Resources.mnu_Edit, SharedResources.Properties.Resources.grd_Default_LPName + " '" + column.DataColumn.CellText(grid.DSRow(e.Row)) + ":" + grid.Columns["ParName"].CellText(grid.DSRow(e.Row)) + "'"), null, RightClick_GoTo);
                                editLPNameMenu.Name = "LPName";
                                editLPNameMenu.Tag = new object[] { grid, grid.Columns["FacName"].CellText(grid.DSRow(e.Row)), column.DataColumn.CellText(grid.DSRow(e.Row)), grid.Columns["ParName"].CellText(grid.DSRow(e.Row)) };
                                e.CellMenu = new ToolStripMenuItem[] { editLocNameMenu, editLPNameMenu };
                            }
                            else {
                                e.CellMenu = new ToolStripMenuItem[] { editLocNameMenu };
                            }
                        }
                        break;
                    case "ParName":
                        if (!string.IsNullOrEmpty(column.DataColumn.CellText(grid.DSRow(e.Row)))) {
                            var editParNameMenu = new ToolStripMenuItem(string.Format(ZendeLia.SharedResources.Properties.Resources.mnu_Edit, SharedResources.Properties.Resources.grd_Default_ParName + " '" + column.DataColumn.CellText(grid.DSRow(e.Row)) + "'"), null, RightClick_GoTo);
                            editParNameMenu.Name = column.DataColumn.DataField;
                            // Here tag[2] and tag[3] both hold the parameter name; RightClick_GoTo
                            // uses tag[2].
                            editParNameMenu.Tag = new object[] { grid, grid.Columns["FacName"].CellText(grid.DSRow(e.Row)), grid.Columns["ParName"].CellText(grid.DSRow(e.Row)), column.DataColumn.CellText(grid.DSRow(e.Row)) };
                            if (grid is ZendeLiaGrid && !string.IsNullOrEmpty(grid.Columns["LocName"].CellText(grid.DSRow(e.Row)))) {
                                var editLPNameMenu = new ToolStripMenuItem(string.Format(ZendeLia.SharedResources.Properties.Resources.mnu_Edit, SharedResources.Properties.Resources.grd_Default_LPName + " '" + grid.Columns["LocName"].CellText(grid.DSRow(e.Row)) + ":" + column.DataColumn.CellText(grid.DSRow(e.Row)) + "'"), null, RightClick_GoTo);
                                editLPNameMenu.Name = "LPName";
                                editLPNameMenu.Tag = new object[] { grid, grid.Columns["FacName"].CellText(grid.DSRow(e.Row)), grid.Columns["LocName"].CellText(grid.DSRow(e.Row)), column.DataColumn.CellText(grid.DSRow(e.Row)) };
                                e.CellMenu = new ToolStripMenuItem[] { editParNameMenu, editLPNameMenu };
                            }
                            else {
                                e.CellMenu = new ToolStripMenuItem[] { editParNameMenu };
                            }
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Opens the editor named by the menu item's Name, using the positions stored in Tag. The
        /// grid is refreshed only when GoToEdit returns true and the grid is a ZendeLiaGrid.
        /// </summary>
        private void RightClick_GoTo(object sender, EventArgs e) {
            if (sender is ToolStripMenuItem item && item.Tag is object[] tag) {
                var grid = (C1TrueDBGrid)tag[0];
                switch (item.Name) {
                    case "LocName":
                        if (new dataLocation(tag[1] as string).GoToEdit(tag[1] as string, tag[2]) && grid is ZendeLiaGrid g) {
                            g.RefreshContent(grid, EventArgs.Empty);
                        }
                        break;
                    case "ParName":
                        if (new dataParameter(tag[1] as string).GoToEdit(tag[1] as string, tag[2]) && grid is ZendeLiaGrid gr) {
                            gr.RefreshContent(grid, EventArgs.Empty);
                        }
                        break;
                    case "LPName":
                        // The pair editor takes the facility directory, so the facility name is
                        // resolved first.
                        if (new dataLP(tag[1] as string).GoToEdit(new object[] { dataFacility.FacilityDir(tag[1] as string), tag[2], tag[3] }) && grid is ZendeLiaGrid gri) {
                            gri.RefreshContent(grid, EventArgs.Empty);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the grid after the Show All box is clicked; sqlContent reads the box's state
        /// each time it builds the query.
        /// </summary>
        private void checkBoxShowAll_Click(object sender, EventArgs e) {
            grid.RefreshBegin();
        }

        /// <summary>
        /// Expands a record read as a Hashtable: the Detail blob is unpacked by LimitType into
        /// prefixed keys, and Detail is removed. Values are copied as stored, so MinValue sentinels
        /// for missing numbers remain. A null table, a table without Detail, or one with another
        /// LimitType value is returned unchanged. Hashtable.Add throws if a prefixed key is already
        /// present.
        /// </summary>
        public static Hashtable GetItemStruct(Hashtable h) {
            if (h != null && h.ContainsKey("Detail")) {
                switch ((LimitType)h["LimitType"]) {
                    case LimitType.PreLimit: {
                            GCHandle d = GCHandle.Alloc((byte[])h["Detail"], GCHandleType.Pinned);
                            LimitDetail obj = (LimitDetail)Marshal.PtrToStructure(d.AddrOfPinnedObject(), typeof(LimitDetail));
                            d.Free();
                            h.Add("Limit_Limit", obj.Limit);
                            h.Add("Limit_LowLimit", obj.LowLimit);
                            h.Add("Limit_MonthLimit", obj.MonthLimit);
                            h.Add("Limit_SamplingPeriod", obj.SamplingPeriod);
                            h.Add("Limit_SamplingFrequency", obj.SamplingFrequency);
                            h.Remove("Detail");
                        }
                        break;
                    case LimitType.Surcharge: {
                            GCHandle d = GCHandle.Alloc((byte[])h["Detail"], GCHandleType.Pinned);
                            SurchargeDetail obj = (SurchargeDetail)Marshal.PtrToStructure(d.AddrOfPinnedObject(), typeof(SurchargeDetail));
                            d.Free();
                            h.Add("Surcharge_SurchargeLimit", obj.SurchargeLimit);
                            h.Add("Surcharge_BaseRate", obj.BaseRate);
                            h.Add("Surcharge_SurchargeRate", obj.SurchargeRate);
                            h.Add("Surcharge_SummaryOption", obj.SummaryOption);
                            h.Remove("Detail");
                        }
                        break;
                }
            }
            return h;
        }

        /// <summary>
        /// Looks up one record and returns it expanded by GetItemStruct, or null when no connection
        /// can be opened. The date is first moved to the first of its month, so any day within a
        /// month finds that month's record.
        /// </summary>
        public static Hashtable GetItemRecord(string strNameOrDirectory, string strLocName, string strParName, DateTime EffectiveDate, LimitType LimitType) {
            var ed = new TypedDate(new DateTime(EffectiveDate.Year, EffectiveDate.Month, 1));
            using (Sql sql = new Sql()) {
                if (sql != null && sql.ConnectionOpen) {
                    String sqlStr = dataFacility.FacilitySql("SELECT * FROM {0}PreLimit WHERE LocName = @locName AND ParName = @parName AND EffectiveDate = @effectiveDate AND LimitType = @limitType", strNameOrDirectory, sql);
                    SqlParams p = new SqlParams(
                        new ZendeLiaSqlParam("@locName", strLocName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@parName", strParName, SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@effectiveDate", ed.Value, SqlDbType.Int),
                        new ZendeLiaSqlParam("@limitType", (int)LimitType, SqlDbType.Int));
                    return GetItemStruct((Hashtable)sql.ReadObject(sqlStr, p));
                }
                return null;
            }
        }
        /// <summary>
        /// Adds the Show All checkbox at the right end of the grid's navigator. It runs from the
        /// OnPickListInit hook set by the first constructor, and the Click handler is attached each
        /// time it runs.
        /// </summary>
        private void dataPreLimit_OnPickListInit(object sender, System.EventArgs e) {
            this.checkBoxShowAll.Text = ZendeLia.SharedResources.Properties.Resources.dataPreLimit_chkShowAll;
            this.checkBoxShowAll.Click += checkBoxShowAll_Click;
            ToolStripControlHost cb = new ToolStripControlHost(this.checkBoxShowAll);
            cb.Alignment = ToolStripItemAlignment.Right;

            grid.AttachedNavigator.Items.Add(cb);
        }
        /// <summary>
        /// Titles the pick-list dialog and the grid by mode. The status text says several entries
        /// can be selected only when multi-select is on and not limited to a single choice within
        /// it.
        /// </summary>
        public override void PickList_InitGrid() {
            base.PickList_InitGrid();

            if (this.currentMode == LimitType.PreLimit) {
                this.dlgPickList.Text = "Limit";
                grid.Text = "Limit";
                if (this.grid.ZendeLia_AllowMultiSelect && !this.grid.ZendeLia_SingleSelectWithinMulti) {
                    this.dlgPickList.StatusText = "Add new or edit existing Industry Limits by selecting single or multiple entries.";
                }
                else {
                    this.dlgPickList.StatusText = "Add new or edit existing Industry Limit by selecting a single entry.";
                }
            }
            else {
                this.dlgPickList.Text = "Surcharge";
                grid.Text = "Surcharge";
                if (this.grid.ZendeLia_AllowMultiSelect && !this.grid.ZendeLia_SingleSelectWithinMulti) {
                    this.dlgPickList.StatusText = "Add new or edit existing Industry Surcharges by selecting single or multiple entries.";
                }
                else {
                    this.dlgPickList.StatusText = "Add new or edit existing Industry Surcharge by selecting a single entry.";
                }
            }
        }
        #endregion
    }
}
