/*
 * Evaluates spreadsheet-style formula functions over a formula's domain dates, storing one
 * TypedData per date in func.Value and setting func.funcState to Evaluated. The functions here
 * count hourly meters and write the counted values to a facility data table, pick or aggregate
 * hourly values, rerun the hourly calculation for a facility's hourly location-parameters, branch
 * on a condition, and route included data into another worker. Others test a value's type or
 * existence, and compute interpolated, logarithmic and log-removal results. Most read per-date
 * state from func.Context[d] and parameter values through Parameter.Value(d). INCLUDE must fill
 * IncludedData on the inner function's contexts before it invokes that function's worker by
 * reflection.
 */
using System;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using static ZendeLia.dataFormula;


namespace ZendeLia.Calculation
{
    public partial class WorkerFunctions
    {
        #region Total Record Level Function Items

        /// <summary>
        /// Expects five parameters. For each date that has a context, it builds the hourly values
        /// and runs them through ApplyMeter, starting from the last hourly reading before the
        /// window and using parameters 2 and 3. Depending on parameter 4, it then writes the
        /// counted values back, and it stores their sum as the date's result. Deletes go through a
        /// private Sql connection that is disposed at the end. Inserts and reads go through the
        /// formula's own connection.
        /// </summary>
        static void wH_METER(Function func)
        {
            func.funcState = Function.State.Evaluated;

            // The first parameter's LP supplies facdir, which names the `<facdir>_DATA` table used
            // by both the delete and the insert statements.
            FLP mlp = func.Parameters[0].LP.flp;

            // A separate connection is opened for the delete command, so deletes and inserts can
            // run on different connections and even on different provider types.
            Sql sqlCon = new Sql();
            // Only one command in each pair is created, depending on the provider type. The
            // null-coalescing at the SaveItems call passes whichever one exists.
            DbCommand deleter = null, inserter = null;
            SqlCommand deleterSql = null, inserterSql = null;

            // Provider type 0 uses generic DbCommand and DbType.String parameters. Any other value
            // casts the connection to SqlConnection and uses SqlDbType.VarChar, so that branch
            // only works when the connection really is a SqlConnection.
            if (sqlCon.ProviderType == 0)
            {
                deleter = sqlCon.Connection.CreateCommand();
                // Dates are stored as 12-character YYYYMMDDHHMM strings, so string comparison
                // orders them chronologically. SUBSTRING from position 9 for 4 characters is the
                // HHMM part. Rows stamped exactly at 0000 are therefore kept: a row ending 0000
                // survives, while one ending 0100 inside the window is deleted.
                deleter.CommandText = string.Format("DELETE FROM {0}_DATA WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" >= @dateBegin AND \"DateTime\" < @dateEnd AND SUBSTRING(\"DateTime\", 9, 4) != '0000'", mlp.facdir);

                DbParameter DeleteLocName = deleter.CreateParameter();
                DeleteLocName.ParameterName = "@locName";
                DeleteLocName.DbType = DbType.String;
                DeleteLocName.Size = 16;
                deleter.Parameters.Add(DeleteLocName);

                DbParameter DeleteParName = deleter.CreateParameter();
                DeleteParName.ParameterName = "@parName";
                DeleteParName.DbType = DbType.String;
                DeleteParName.Size = 16;
                deleter.Parameters.Add(DeleteParName);

                DbParameter DeleteBeginDate = deleter.CreateParameter();
                DeleteBeginDate.ParameterName = "@dateBegin";
                DeleteBeginDate.DbType = DbType.String;
                DeleteBeginDate.Size = 12;
                deleter.Parameters.Add(DeleteBeginDate);

                DbParameter DeleteEndDate = deleter.CreateParameter();
                DeleteEndDate.ParameterName = "@dateEnd";
                DeleteEndDate.DbType = DbType.String;
                DeleteEndDate.Size = 12;
                deleter.Parameters.Add(DeleteEndDate);

                // Prepare is called after every parameter has its size set, because prepared
                // statements need a size on variable-length string parameters. The 12-character
                // size matches the YYYYMMDDHHMM date format.
                deleter.Prepare();
            }
            else
            {
                deleterSql = ((SqlConnection)sqlCon.Connection).CreateCommand();
                deleterSql.CommandText = string.Format("DELETE FROM {0}_DATA WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" >= @dateBegin AND \"DateTime\" < @dateEnd AND SUBSTRING(\"DateTime\", 9, 4) != '0000'", mlp.facdir);

                SqlParameter DeleteLocName = deleterSql.CreateParameter();
                DeleteLocName.ParameterName = "@locName";
                DeleteLocName.SqlDbType = SqlDbType.VarChar;
                DeleteLocName.Size = 16;
                deleterSql.Parameters.Add(DeleteLocName);

                SqlParameter DeleteParName = deleterSql.CreateParameter();
                DeleteParName.ParameterName = "@parName";
                DeleteParName.SqlDbType = SqlDbType.VarChar;
                DeleteParName.Size = 16;
                deleterSql.Parameters.Add(DeleteParName);

                SqlParameter DeleteBeginDate = deleterSql.CreateParameter();
                DeleteBeginDate.ParameterName = "@dateBegin";
                DeleteBeginDate.SqlDbType = SqlDbType.VarChar;
                DeleteBeginDate.Size = 12;
                deleterSql.Parameters.Add(DeleteBeginDate);

                SqlParameter DeleteEndDate = deleterSql.CreateParameter();
                DeleteEndDate.ParameterName = "@dateEnd";
                DeleteEndDate.SqlDbType = SqlDbType.VarChar;
                DeleteEndDate.Size = 12;
                deleterSql.Parameters.Add(DeleteEndDate);

                deleterSql.Prepare();
            }

            // The insert is tied to the formula's own connection, not to the connection that was
            // opened for the deletes.
            if (func.Formula.FormulaSql.ProviderType == 0)
            {
                inserter = func.Formula.FormulaSql.Connection.CreateCommand();
                // Columns are listed explicitly, and "Type" and "DateTime" are quoted because they
                // are names that the SQL dialect may reserve.
                inserter.CommandText = string.Format("INSERT INTO {0}_DATA (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (@type, @locName, @parName, @dateTime, @value)", mlp.facdir);

                DbParameter AddDataType = inserter.CreateParameter();
                AddDataType.ParameterName = "@type";
                AddDataType.DbType = DbType.Int16;
                inserter.Parameters.Add(AddDataType);

                DbParameter AddLocName = inserter.CreateParameter();
                AddLocName.ParameterName = "@locName";
                AddLocName.DbType = DbType.String;
                AddLocName.Size = 16;
                inserter.Parameters.Add(AddLocName);

                DbParameter AddParName = inserter.CreateParameter();
                AddParName.ParameterName = "@parName";
                AddParName.DbType = DbType.String;
                AddParName.Size = 16;
                inserter.Parameters.Add(AddParName);

                DbParameter AddDateTime = inserter.CreateParameter();
                AddDateTime.ParameterName = "@dateTime";
                AddDateTime.DbType = DbType.String;
                AddDateTime.Size = 12;
                inserter.Parameters.Add(AddDateTime);

                DbParameter AddValue = inserter.CreateParameter();
                AddValue.ParameterName = "@value";
                AddValue.DbType = DbType.Double;
                inserter.Parameters.Add(AddValue);

                inserter.Prepare();
            }
            else
            {
                inserterSql = ((SqlConnection)func.Formula.FormulaSql.Connection).CreateCommand();
                inserterSql.CommandText = string.Format("INSERT INTO {0}_DATA (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (@type, @locName, @parName, @dateTime, @value)", mlp.facdir);

                SqlParameter AddDataType = inserterSql.CreateParameter();
                AddDataType.ParameterName = "@type";
                AddDataType.SqlDbType = SqlDbType.SmallInt;
                inserterSql.Parameters.Add(AddDataType);

                SqlParameter AddLocName = inserterSql.CreateParameter();
                AddLocName.ParameterName = "@locName";
                AddLocName.SqlDbType = SqlDbType.VarChar;
                AddLocName.Size = 16;
                inserterSql.Parameters.Add(AddLocName);

                SqlParameter AddParName = inserterSql.CreateParameter();
                AddParName.ParameterName = "@parName";
                AddParName.SqlDbType = SqlDbType.VarChar;
                AddParName.Size = 16;
                inserterSql.Parameters.Add(AddParName);

                SqlParameter AddDateTime = inserterSql.CreateParameter();
                AddDateTime.ParameterName = "@dateTime";
                AddDateTime.SqlDbType = SqlDbType.VarChar;
                AddDateTime.Size = 12;
                inserterSql.Parameters.Add(AddDateTime);

                SqlParameter AddValue = inserterSql.CreateParameter();
                AddValue.ParameterName = "@value";
                AddValue.SqlDbType = SqlDbType.Float;
                inserterSql.Parameters.Add(AddValue);

                inserterSql.Prepare();
            }

            // The formula context's DataSource is the target passed to every SaveItems call below.
            dataFormula.Context context = func.Formula.Context;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                // Any parameter count other than five yields Blank for every date, and nothing is
                // read or written.
                if (func.Parameters.Count == 5)
                {
                    // Dates missing from func.Context also get Blank, so only dates with a context
                    // window produce counted values or database writes.
                    if (func.Context.ContainsKey(d))
                    {
                        // Collects the hourly values inside the date's context window (from
                        // DateTime up to PriorTo) for the metered LP.
                        TypedDataArray countedMeter = new TypedDataArray(dataData.Range.Hourly, func.Context[d], true, true, func);

                        // The last hourly value before the window start serves as the starting
                        // reading for ApplyMeter, so the first hour in the window is counted
                        // against the previous period.
                        TypedData priorReading = GetLastHValue(func.Parameters[0], func.Context[d].DateTime);
                        countedMeter.ApplyMeter(priorReading, func.Parameters[2].Value(d), func.Parameters[3].Value(d));

                        // The save mode comes from parameter 4. Mode 0 deletes non-midnight rows
                        // in the window and inserts all counted values. Mode 2 inserts only
                        // timestamps that have no stored row yet. Any other value saves nothing,
                        // but the sum is still returned.
                        int saveValues = func.Parameters[4].Value(d).ToInt32();
                        switch (saveValues)
                        {
                            case 0:
                                countedMeter.SaveItems(context.DataSource, func.Context[d].DateTime, func.Context[d].PriorTo, deleter ?? deleterSql, inserter ?? inserterSql);
                                break;
                            case 2:
                                // Reads the rows already stored for the formula's own FLP within
                                // the window [DateTime, PriorTo). The bounds are converted to the
                                // same 12-character format used in the table.
                                string sqlString = string.Format("SELECT \"Type\", LocName, ParName, \"DateTime\", Value FROM {0}_DATA WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" >= @dateBegin AND \"DateTime\" < @dateEnd", func.Formula.formulaFLP.facdir);
                                SqlParams sqlCommandParams = new SqlParams(
                                    new ZendeLiaSqlParam("@locName", func.Formula.formulaFLP.location, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@parName", func.Formula.formulaFLP.parameter, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@dateBegin", DateTimeEx.ToYYYYMMDDHHMM(func.Context[d].DateTime), SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@dateEnd", DateTimeEx.ToYYYYMMDDHHMM(func.Context[d].PriorTo), SqlDbType.VarChar));
                                DataTable dt = func.Formula.FormulaSql.ReadDataTable(sqlString, sqlCommandParams);
                                // When no row exists in the window, every counted value is saved.
                                // Otherwise only the missing timestamps are saved.
                                if (dt.Rows.Count > 0)
                                {
                                    // The new array starts from the same context but is filled
                                    // only with counted items whose timestamp has no existing row.
                                    TypedDataArray countedMeterMissingOnly = new TypedDataArray(func.Context[d]);
                                    foreach (TypedData td in countedMeter)
                                    {
                                        // DataTable.Select matches each counted item's source
                                        // time, formatted as YYYYMMDDHHMM, against the stored
                                        // DateTime column by exact string equality.
                                        DataRow[] drs = dt.Select(string.Format("[DateTime] = '{0}'", DateTimeEx.ToYYYYMMDDHHMM(td.Source.DateTime)));
                                        if (drs == null || drs.Length < 1)
                                        {
                                            countedMeterMissingOnly.Add(td);
                                        }
                                    }
                                    countedMeterMissingOnly.SaveItems(context.DataSource);
                                }
                                else
                                {
                                    countedMeter.SaveItems(context.DataSource);
                                }
                                break;
                        }
                        // The result is the sum of the counted hourly values, whichever save mode
                        // was used.
                        res = countedMeter.Sum();
                    }
                    else
                    {
                        res = TypedData.Blank;
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
            // Only the delete connection created in this method is disposed here. The formula's
            // connection, which the inserter uses, is left open.
            if (sqlCon != null)
            {
                sqlCon.Dispose();
            }
        }

        /// <summary>
        /// Expects three parameters: an LP, a preference flag set and an hour number. With the
        /// UsePriorHour or LPIntervalAt flag set, it counts hourly values when hours is 0 and
        /// otherwise picks the hours-th hourly total. UsePriorHour returns that total's minute
        /// offset instead of the total itself. With neither flag, hours 0 applies the LP's
        /// configured hourly type, and a positive value reads the value at an exact minute offset.
        /// </summary>
        static void wH_VAL(Function func)
        {
            func.funcState = Function.State.Evaluated;
            // The LP's hourly type is cached for the whole call. The database is queried at most
            // once, no matter how many dates are evaluated.
            int funcHType = int.MinValue;
            bool funcHTypeRead = false;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res = TypedData.Blank;
                List<Parameter> param = func.Parameters;

                if (param.Count == 3)
                {
                    dataFormula.Context dfc = func.Context[d];

                    int pref = param[1].Value(d).ToInt32();

                    // Each SplitFlag call tests one FormulaPreference bit on pref, which is passed
                    // by reference.
                    bool bOffset = dataFormula.SplitFlag(ref pref, (int)FormulaPreference.UsePriorHour);
                    bool bHourly = dataFormula.SplitFlag(ref pref, (int)FormulaPreference.LPIntervalAt);

                    int hours = param[2].Value(d).ToInt32();

                    if (bOffset || bHourly)
                    {
                        // With either flag set and hours 0, the result is the count of numeric
                        // hourly values in the window.
                        if (hours == 0)
                        {
                            res = new TypedDataArray(dataData.Range.Hourly, dfc, true, true, func).CountNumeric();
                        }
                        else if (hours <= 24)
                        {
                            // Window bounds are converted to YYYYMMDDHHMM strings and later parsed
                            // as Int64, so keys are compared numerically.
                            string hrStartDT = DateTimeEx.ToYYYYMMDDHHMM(dfc.DateTime);
                            string hrEndDT = DateTimeEx.ToYYYYMMDDHHMM(dfc.PriorTo);

                            Dictionary<string, TypedData> formulaData = func.Formula.Data;
                            int[] AllowedTypes = { (int)TypedData.DataType.Data, (int)TypedData.DataType.LessThan,
                                                              (int)TypedData.DataType.GreaterThan, (int)TypedData.DataType.NonDetect,
                                                              (int)TypedData.DataType.Time, (int)TypedData.DataType.Date };

                            // Formula data keys start with the upper-cased "FAC-LOC-PAR-" prefix
                            // and end in a 12-digit timestamp. This prefix selects the keys of
                            // this location-parameter.
                            string lpstr = dfc.FacName.ToUpper() + "-" + dfc.LocName.ToUpper() + "-" + dfc.ParName.ToUpper() + "-";

                            // Each key is kept only if its last four digits (HHMM) are above zero,
                            // so stamps at exactly 0000 are skipped. Its 12-digit timestamp must
                            // also lie in [start, end), and its data type must be in AllowedTypes.
                            // The list is stored on func.TDAKeys before the Custom-range array
                            // below is built for the same func.
                            func.TDAKeys = formulaData.Keys.Where(x => x.Contains(lpstr)
                                                                  && int.Parse(x.Substring(x.Length - 4, 4)) > 0
                                                                  && Int64.Parse(x.Substring(x.Length - 12, 12)) >= Int64.Parse(hrStartDT)
                                                                  && Int64.Parse(x.Substring(x.Length - 12, 12)) < Int64.Parse(hrEndDT)
                                                                  && AllowedTypes.Contains((int)formulaData[x].Type)).ToList();

                            TypedDataArray funcHourlyTotals = new TypedDataArray(dataData.Range.Custom, dfc, true, true, func);

                            // Hours is 1-based: hours 3 takes index 2, the third hourly total. A
                            // position past the end of the array yields the default element.
                            TypedData targetHour = funcHourlyTotals.ElementAtOrDefault(hours - 1);

                            if (!targetHour.Source.HasDateTime)
                            {
                                res = TypedData.Blank;
                            }
                            else if (bOffset)
                            {
                                // The minute offset is counted 1-based from the window start. A
                                // target 120 minutes after the start gives floor(120 + 1) = 121.
                                // This matches the hours - 1 shift used in the exact-minute path
                                // below.
                                res = new TypedData(Math.Floor((targetHour.Source.DateTime - dfc.DateTime).TotalMinutes + 1));
                            }
                            else
                            {
                                res = targetHour;
                            }
                        }
                    }
                    else
                    {
                        if (hours == 0)
                        {
                            // The hourly type is looked up on the first date only. If the
                            // connection was not open, the flag stays false and the next date
                            // tries again.
                            if (!funcHTypeRead)
                            {
                                using (Sql sql = new Sql())
                                {
                                    if (sql != null && sql.ConnectionOpen == true)
                                    {
                                        SqlParams hTypeParams = new SqlParams(
                                            new ZendeLiaSqlParam("@locName", dfc.LocName, SqlDbType.VarChar),
                                            new ZendeLiaSqlParam("@parName", dfc.ParName, SqlDbType.VarChar));
                                        // The query reads HourlyType from the LP row for this
                                        // facility, location and parameter, and only for rows
                                        // flagged Hourly = 1.
                                        object hType = sql.ReadObject(dataFacility.FacilitySql("SELECT CAST(HourlyType AS INTEGER) AS HourlyType FROM LP WHERE FacDir = '{0}' AND" +
                                                                                          " LocName = @locName AND ParName = @parName AND Hourly = 1", dfc.FacName, sql), hTypeParams);
                                        // A missing row or a NULL column leaves int.MinValue. No
                                        // HourlyType case matches that value, so the switch falls
                                        // to default and returns Blank.
                                        funcHType = (hType == null || hType is DBNull) ? int.MinValue : Convert.ToInt32(hType);
                                        funcHTypeRead = true;
                                    }
                                }
                            }
                            // Each configured hourly type maps to the matching aggregate over the
                            // window's hourly values. None and unknown types give Blank.
                            switch ((dataLP.HourlyType)funcHType)
                            {
                                case dataLP.HourlyType.None:
                                    res = TypedData.Blank;
                                    break;
                                case dataLP.HourlyType.Average:
                                    res = new TypedDataArray(dataData.Range.Hourly, dfc, true, true, func).Avg();
                                    break;
                                case dataLP.HourlyType.Maximum:
                                    res = new TypedDataArray(dataData.Range.Hourly, dfc, true, true, func).Max();
                                    break;
                                case dataLP.HourlyType.Minimum:
                                    res = new TypedDataArray(dataData.Range.Hourly, dfc, true, true, func).Min();
                                    break;
                                case dataLP.HourlyType.Sum:
                                    res = new TypedDataArray(dataData.Range.Hourly, dfc, true, true, func).Sum();
                                    break;
                                case dataLP.HourlyType.Count:
                                    res = new TypedDataArray(dataData.Range.Hourly, dfc, true, true, func).CountNumeric();
                                    break;
                                default:
                                    res = TypedData.Blank;
                                    break;
                            }
                        }
                        else
                        {
                            // Hours here is a 1-based minute offset. Hours 121 moves the context
                            // start forward by 120 minutes, and the Exact range then returns the
                            // first value at that moment, if there is one.
                            dfc.DateTime = dfc.DateTime.AddMinutes(hours - 1);
                            res = new TypedDataArray(dataData.Range.Exact, dfc, true, true, func).FirstOrDefault();
                        }
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// For every hourly location-parameter of the formula's facility, except BioSolid
        /// locations, this builds an H_VAL(LP(~,~),0,0) formula and runs it over the dates on or
        /// after the facility's data lock. Each result is written through
        /// CalculateClass.UpdateItems. Dates before the lock get Blank.
        /// </summary>
        static void wI_H_ALL(Function func)
        {
            // Works on a copy of the formula context, so the facility name is read without
            // touching the shared context object.
            dataFormula.Context fc = new dataFormula.Context(func.Formula.Context);
            // The query lists location and parameter names for hourly LPs whose location type
            // differs from @locType, ordered by location and then parameter. The facility name is
            // returned as a literal FacName column.
            string hourlyLPSql = dataFacility.FacilitySql(
                            "SELECT '{1}' AS FacName, t1.LocName, t2.ParName FROM {0}Location AS t1 INNER JOIN LP AS t2 ON " +
                            "t1.LocName = t2.LocName AND '{0}' = t2.FacDir WHERE t2.Hourly = 1 AND t1.LocType <> @locType ORDER BY t1.LocName, t2.ParName",
                            fc.FacName, func.Formula.FormulaSql);
            DataTable hourlyLPs = func.Formula.FormulaSql.ReadDataTable(hourlyLPSql, new SqlParams("@locType", (int)dataLocation.LocType.BioSolid, SqlDbType.Int));

            string facname = fc.FacName;
            string facdir = func.Formula.formulaFLP.facdir;

            if (hourlyLPs != null)
            {
                // Data lock strings are cached per facility name in the static
                // FormulaSet.DataLock. The facility's `_Option` table is read only once, and later
                // calls reuse the cached value.
                if (!FormulaSet.DataLock.ContainsKey(facname))
                {
                    string sqlDataLock = func.Formula.FormulaSql.ReadString(string.Format("SELECT DataLock FROM {0}_Option", facdir));
                    FormulaSet.DataLock.Add(facname, sqlDataLock);
                }

                List<DateTime> domain = new List<DateTime>();

                foreach (DateTime d in func.Formula.DomainDates)
                {
                    // Dates are compared to the lock as TypedDateTime values built from
                    // YYYYMMDDHHMM strings. A date equal to the lock counts as unlocked and is
                    // recalculated.
                    if (FormulaSet.DataLock.ContainsKey(facname) && TypedDateTime.Compare((TypedDateTime)DateTimeEx.ToYYYYMMDDHHMM(d), (TypedDateTime)FormulaSet.DataLock[facname]) >= 0)
                    {
                        domain.Add(d);
                    }
                    else
                    {
                        func.Value.Add(d, TypedData.Blank);
                    }
                }

                foreach (DataRow dr in hourlyLPs.Rows)
                {
                    // A new result table is built for each LP. Its columns match what UpdateItems
                    // receives: facility, location, parameter, date and result.
                    DataTable resultsRows = new DataTable();
                    resultsRows.Columns.Add("FacName").MaxLength = 30;
                    resultsRows.Columns.Add("LocName").MaxLength = 16;
                    resultsRows.Columns.Add("ParName").MaxLength = 16;
                    resultsRows.Columns.Add("DateTime", typeof(TypedDateTime));
                    resultsRows.Columns.Add("Result", typeof(TypedData));
                    // With the preference and hours both 0, H_VAL takes its hourly-type path and
                    // returns the LP's configured aggregate (average, max, min, sum or count) for
                    // each date. The ~ placeholders take the location and parameter from the
                    // context passed here.
                    Formula funcH_Val = new Formula("H_VAL(LP(~,~),0,0)", func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate,
                                                    new dataFormula.Context(facname, (string)dr["LocName"], (string)dr["ParName"], default(DateTime), TypedData.GenericMethod.Preserve));
                    // Limiting the inner formula to the unlocked dates keeps locked periods from
                    // being recalculated or written.
                    funcH_Val.DomainDates = domain;
                    funcH_Val.Run();
                    foreach (DateTime d in funcH_Val.DomainDates)
                    {
                        TypedData val = funcH_Val.Value(d);
                        resultsRows.Rows.Add(facname, (string)dr["LocName"], (string)dr["ParName"], new TypedDateTime(d), val);
                    }

                    CalculateClass.UpdateItems(resultsRows, func.Formula.FormulaSql, true);
                }
            }
            // The state is set only after every LP has been written, unlike most workers here,
            // which set it before their loop.
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Needs three parameters. A numeric, nonzero first parameter selects the second
        /// parameter's value. Zero, blank or non-numeric input selects the third. Any other
        /// parameter count gives Blank.
        /// </summary>
        static void wIF(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 3)
                {
                    TypedData p1 = func.Parameters[0].Value(d);
                    if (p1.IsNumeric() && p1.Value != 0)
                    {
                        res = func.Parameters[1].Value(d);
                    }
                    else
                    {
                        res = func.Parameters[2].Value(d);
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// Builds an IncludedData array for each date from an LP and hands it either to a nested
        /// function or into this function's own value. With 3, 4 or 6 parameters and an LP second
        /// parameter, the count picks the range: 3 is Hourly, 4 is Daily and 6 is Unknown. Any
        /// other shape collects the values of parameters 1 onward for each date instead.
        /// </summary>
        static void wINCLUDE(Function func)
        {
            FLP mlp = func.Formula.formulaFLP;
            func.funcState = Function.State.Evaluated;

            dataFormula.Context c;

            // Context c uses the formula's own facility, location and parameter. Only the
            // nested-function branch of the collection path uses it, resetting its DateTime for
            // each date.
            c = new dataFormula.Context(mlp.facility, mlp.location, mlp.parameter, default(DateTime), TypedData.GenericMethod.Preserve);

            List<Parameter> param = func.Parameters;

            // This path requires the second parameter to be an LP. Its range array is built from
            // the date's context and attached either to the nested function or to this function's
            // own context.
            if ((param.Count == 3 || param.Count == 4 || param.Count == 6) && param[1].pType == Parameter.Type.LP)
            {
                if (param[0].pType == Parameter.Type.Function)
                {
                    Function localizedFunc = param[0].function;

                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        dataFormula.Context fc = func.Context[d];
                        if (param.Count == 6)
                        {
                            // The three count checks exclude one another, so exactly one range
                            // array is created for each date.
                            localizedFunc.Context[d].IncludedData = new TypedDataArray(dataData.Range.Unknown, fc, false, false, func);
                        }
                        if (param.Count == 4)
                        {
                            localizedFunc.Context[d].IncludedData = new TypedDataArray(dataData.Range.Daily, fc, false, false, func);
                        }
                        if (param.Count == 3)
                        {
                            localizedFunc.Context[d].IncludedData = new TypedDataArray(dataData.Range.Hourly, fc, false, false, func);
                        }
                    }

                    // The nested function's worker is found by name ("w" plus the function name)
                    // and invoked statically. Any failure is swallowed, including a missing
                    // method, so func.Value is still replaced by whatever the nested function
                    // holds.
                    try
                    {
                        Type.GetType("ZendeLia.Calculation.WorkerFunctions").GetMethod("w" + localizedFunc.Name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { localizedFunc });
                    }
                    catch (Exception)
                    {
                    }

                    // func.Value is pointed at the nested function's Value collection. The two
                    // functions then share the same per-date results.
                    func.Value = param[0].function.Value;
                }
                else if (param[0].pType == Parameter.Type.Blank)
                {
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        dataFormula.Context fc = func.Context[d];
                        if (param.Count == 6)
                        {
                            fc.IncludedData = new TypedDataArray(dataData.Range.Unknown, fc, false, false, func);
                        }
                        if (param.Count == 4)
                        {
                            fc.IncludedData = new TypedDataArray(dataData.Range.Daily, fc, false, false, func);
                        }
                        if (param.Count == 3)
                        {
                            fc.IncludedData = new TypedDataArray(dataData.Range.Hourly, fc, false, false, func);
                        }

                        // Checks for the date first, so a date that is already present is
                        // overwritten rather than added twice.
                        if (!func.Value.Keys.Contains(d))
                        {
                            // A blank first parameter produces a TypedData(true) whose Tag carries
                            // the included array, so callers can reach the collected values
                            // through the result.
                            func.Value.Add(d, new TypedData(true) { Tag = fc.IncludedData });
                        }
                        else
                        {
                            func.Value[d] = new TypedData(true) { Tag = fc.IncludedData };
                        }
                    }
                }
                else
                {
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        dataFormula.Context fc = func.Context[d];

                        if (param.Count == 6)
                        {
                            fc.IncludedData = new TypedDataArray(dataData.Range.Unknown, fc, false, false, func);
                        }
                        if (param.Count == 4)
                        {
                            fc.IncludedData = new TypedDataArray(dataData.Range.Daily, fc, false, false, func);
                        }
                        if (param.Count == 3)
                        {
                            fc.IncludedData = new TypedDataArray(dataData.Range.Hourly, fc, false, false, func);
                        }

                        if (param[0].pType == Parameter.Type.LP)
                        {
                            // For an LP first parameter, its value is appended to the range array.
                            // The array's first element becomes the result, so the result comes
                            // from the range data whenever the array already holds items.
                            fc.IncludedData.Add(param[0].Value(d));
                            if (!func.Value.Keys.Contains(d))
                            {
                                func.Value.Add(d, fc.IncludedData.FirstOrDefault());
                            }
                            else
                            {
                                func.Value[d] = fc.IncludedData.FirstOrDefault();
                            }
                        }

                        else
                        {
                            if (!func.Value.Keys.Contains(d))
                            {
                                func.Value.Add(d, param[0].Value(d));
                            }
                            else
                            {
                                func.Value[d] = param[0].Value(d);
                            }
                        }
                    }
                }
            }
            else
            {
                if (param[0].pType == Parameter.Type.Function)
                {
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        // Collection path: the values of parameters 1 onward for each date are
                        // gathered into a fresh array. Each is added with context c set to that
                        // date.
                        TypedDataArray coll = new TypedDataArray();
                        for (int p = 1; p < param.Count; p++)
                        {
                            c.DateTime = d;
                            coll.Add(param[p].Value(d), c);
                        }

                        // The collected array must be attached to each of the nested function's
                        // date contexts before its worker is invoked below.
                        func.Parameters[0].function.Context[d].IncludedData = coll;
                    }

                    try
                    {
                        Type.GetType("ZendeLia.Calculation.WorkerFunctions").GetMethod("w" + func.Parameters[0].function.Name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { func.Parameters[0].function });
                    }
                    catch (Exception)
                    {
                    }

                    func.Value = param[0].function.Value;
                }
                else if (param[0].pType == Parameter.Type.Blank)
                {
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        dataFormula.Context fc = func.Context[d];
                        if (!func.Value.Keys.Contains(d))
                        {
                            func.Value.Add(d, new TypedData(true));
                        }
                        else
                        {
                            func.Value[d] = new TypedData(true);
                        }
                    }
                }
                else
                {
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        dataFormula.Context fc = func.Context[d];
                        if (param[0].pType == Parameter.Type.LP)
                        {
                            // For an LP first parameter, values of the later parameters are added
                            // before param[0]'s value, and the array's first element is the
                            // result.
                            TypedDataArray tda = new TypedDataArray();
                            for (int i = 1; i < param.Count; i++)
                            {
                                tda.Add(param[i].Value(d), fc);
                            }
                            tda.Add(param[0].Value(d), fc);
                            if (!func.Value.Keys.Contains(d))
                            {
                                func.Value.Add(d, tda.FirstOrDefault());
                            }
                            else
                            {
                                func.Value[d] = tda.FirstOrDefault();
                            }
                        }

                        else
                        {
                            if (!func.Value.Keys.Contains(d))
                            {
                                func.Value.Add(d, param[0].Value(d));
                            }
                            else
                            {
                                func.Value[d] = param[0].Value(d);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Requires exactly two parameters but reads only the first. Its value is taken at the
        /// context's DateTime rather than at the domain date, and the result is true when the type
        /// is AlphaCode. A wrong count gives 0.0.
        /// </summary>
        static void wISALPHA(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 2)
                {
                    dataFormula.Context fc = func.Context[d];
                    res = new TypedData(func.Parameters[0].Value(fc.DateTime).Type == TypedData.DataType.AlphaCode);
                }
                else
                {
                    res = new TypedData(0.0d);
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// Returns a boolean TypedData for whether the single parameter is blank on each date. A
        /// wrong count gives 0.0.
        /// </summary>
        static void wISBLANK(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 1)
                {
                    res = new TypedData(func.Parameters[0].Value(d).IsBlank());
                }
                else
                {
                    res = new TypedData(0.0d);
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// The inverse of ISBLANK. A wrong parameter count gives Blank rather than 0.0.
        /// </summary>
        static void wISDATA(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 1)
                {
                    res = new TypedData(!func.Parameters[0].Value(d).IsBlank());
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
        }
        
        /// <summary>
        /// True when the LP's parameter name appears in userVars.FecalParNames, compared
        /// case-insensitively. Non-LP input or a wrong count gives 0.0.
        /// </summary>
        static void wISFECAL(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 1)
                {
                    Parameter p0 = func.Parameters[0];
                    if (p0.pType == Parameter.Type.LP)
                    {
                        res = new TypedData(userVars.FecalParNames.Contains(p0.LP.flp.parameter, StringComparer.OrdinalIgnoreCase));
                    }
                    else
                    {
                        res = new TypedData(0.0d);
                    }
                }
                else
                {
                    res = new TypedData(0.0d);
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// Runs a single query for the LP's row flagged Hourly = 1 and stores the same true or
        /// false value under every domain date. A non-null result from ReadObject means such a row
        /// exists.
        /// </summary>
        static void wISHR(Function func)
        {
            func.funcState = Function.State.Evaluated;

            if (func.Parameters.Count == 1)
            {
                if (func.Parameters[0].pType == Parameter.Type.LP)
                {
                    FLP mlp = func.Parameters[0].LP.flp;
                    string hrQry = dataFacility.FacilitySql("SELECT 1 FROM LP WHERE FacDir = '{0}' AND LocName = @locName AND ParName = @parName AND Hourly = 1", mlp.facility, func.Formula.FormulaSql);
                    SqlParams sqlCommandParams = new SqlParams(
                            new ZendeLiaSqlParam("@locName", mlp.location, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@parName", mlp.parameter, SqlDbType.VarChar));
                    TypedData res = new TypedData(func.Formula.FormulaSql.ReadObject(hrQry, sqlCommandParams) != null);

                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        func.Value.Add(d, res);
                    }
                }
                else
                {
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        func.Value.Add(d, new TypedData(0.0d));
                    }
                }
            }
            else
            {
                foreach (DateTime d in func.Formula.DomainDates)
                {
                    func.Value.Add(d, new TypedData(0.0d));
                }
            }
        }

        /// <summary>
        /// Like ISALPHA: requires two parameters, reads the first at the context's DateTime and
        /// tests for the LessThan data type.
        /// </summary>
        static void wISLESS(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 2)
                {
                    dataFormula.Context fc = func.Context[d];
                    res = new TypedData(func.Parameters[0].Value(fc.DateTime).Type == TypedData.DataType.LessThan);
                }
                else
                {
                    res = new TypedData(0.0d);
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// Checks whether the single LP parameter exists and stores the same answer for every date.
        /// A location name starting with "@" is treated as a location detail pattern. Other names
        /// are looked up directly with dataLP.ItemExists.
        /// </summary>
        static void wISLP(Function func)
        {
            func.funcState = Function.State.Evaluated;
            
            if (func.Parameters.Count == 1)
            {
                if (func.Parameters[0].pType == Parameter.Type.LP)
                {
                    dataFormula.Context fc = dataFormula.SplitLPIntoContext(func.Parameters[0].LP.flp.RawLPString, null , func.Formula.Context);
                    FLP mlp = func.Parameters[0].LP.flp;

                    TypedData res;

                    // For a location such as "@abc", the text after "@" is upper-cased to "ABC"
                    // and matched with LIKE against the upper-cased Detail column of the
                    // facility's locations that carry this parameter.
                    if (!String.IsNullOrEmpty(fc.LocName) && fc.LocName.StartsWith("@"))
                    {
                        using (Sql sqlConn = new Sql())
                        {
                            if (sqlConn != null && sqlConn.ConnectionOpen == true)
                            {
                                SqlParams lpParams = new SqlParams(
                                    new ZendeLiaSqlParam("@parName", fc.ParName, SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@detail", fc.LocName.Substring(1).ToUpper(), SqlDbType.VarChar));
                                res = new TypedData(sqlConn.ReadObject(dataFacility.FacilitySql("SELECT TOP 1 1 FROM LP AS t1 INNER JOIN \"{0}Location\" AS t2 ON t1.LocName = t2.LocName WHERE t1.FacDir = '{0}'" +
                                                       " AND t1.ParName = @parName AND UPPER(CAST(Detail AS VARCHAR(20))) LIKE @detail", fc.FacName, sqlConn), lpParams) != null);
                            }
                            else
                            {
                                // If the connection is not open, the answer is 0.0 rather than an
                                // error.
                                res = new TypedData(0.0d);
                            }
                        }
                    }
                    else
                    {
                        res = new TypedData(new dataLP(fc.FacName, dataLocation.LocType.All).ItemExists(dataFacility.FacilityDir(fc.FacName, null, null), fc.LocName, fc.ParName));
                    }
                    
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        func.Value.Add(d, res);
                    }
                }
                else
                    foreach (DateTime d in func.Formula.DomainDates)
                    {
                        func.Value.Add(d, new TypedData(0.0d));
                    }
            }
            else
            {
                foreach(DateTime d in func.Formula.DomainDates)
                    func.Value.Add(d, new TypedData(0.0d));
            }
        }
        
        /// <summary>
        /// Needs seven parameters. The result is i2 × i1 × param4 divided by a CT lookup on param0
        /// and param1 with i1, i2 and param5. Param6 chooses the method: 1 is interpolated table, 2
        /// is regression, anything else is plain table. For example, i1 = 2, i2 = 3, param4 = 10
        /// and a CT of 4 give 3 × 2 × 10 / 4 = 15. A CT of 0 makes the double division return
        /// infinity or NaN rather than throwing.
        /// </summary>
        static void wLI(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> param = func.Parameters;
            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (param.Count == 7)
                {
                    double i1 = param[2].Value(d).ToDouble();
                    double i2 = param[3].Value(d).ToDouble();
                    
                    func.ParametersToList(d);

                    switch (param[6].Value(d).ToInt32())
                    {
                        case 1:
                            res = new TypedData(i2 * i1 * param[4].Value(d).ToDouble() / dataFormula.CT.FromTableInterpolated(param[0].Value(d).ToDouble(), param[1].Value(d).ToDouble(), i1, i2, param[5].Value(d).ToInt32()), TypedData.DataType.Data);
                            break;
                        case 2:
                            res = new TypedData(i2 * i1 * param[4].Value(d).ToDouble() / dataFormula.CT.fromRegression(param[0].Value(d).ToDouble(), param[1].Value(d).ToDouble(), i1, i2, param[5].Value(d).ToInt32()), TypedData.DataType.Data);
                            break;
                        default:
                            res = new TypedData(i2 * i1 * param[4].Value(d).ToDouble() / dataFormula.CT.FromTable(param[0].Value(d).ToDouble(), param[1].Value(d).ToDouble(), i1, i2, param[5].Value(d).ToInt32()), TypedData.DataType.Data);
                            break;
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
        }

        /// <summary>
        /// Natural logarithm of a positive numeric parameter, keeping the input's data type. Zero,
        /// negative, blank or non-numeric input gives Blank.
        /// </summary>
        static void wLN(Function func)
        {
            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(d);
                    if (td.IsNumeric() && td.Value > 0)
                    {
                        res = new TypedData(Math.Log(td.Value), td.Type);
                    }
                    else
                    {
                        res = TypedData.Blank;
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Base-10 logarithm with the same rules as LN. For example, 1000 gives 3 with the input's
        /// data type.
        /// </summary>
        static void wLOG(Function func)
        {
            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 1)
                {
                    TypedData td = func.Parameters[0].Value(d);
                    if (td.IsNumeric() && td.Value > 0)
                    {
                        res = new TypedData(Math.Log10(td.Value), td.Type);
                    }
                    else
                    {
                        res = TypedData.Blank;
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
            func.funcState = Function.State.Evaluated;
        }

        /// <summary>
        /// Log removal: log10(td1 / td2) when both values are numeric and positive. For example,
        /// 1000 and 10 give log10(100) = 2. If the quotient underflows to 0, the result is Blank.
        /// </summary>
        static void wLOG_REM(Function func)
        {
            foreach (DateTime d in func.Formula.DomainDates)
            {
                TypedData res;
                if (func.Parameters.Count == 2)
                {
                    TypedData td1 = func.Parameters[0].Value(d);
                    TypedData td2 = func.Parameters[1].Value(d);
                    if (td1.IsNumeric() && td1.Value > 0 && td2.IsNumeric() && td2.Value > 0)
                    {
                        double tmp = td1.Value / td2.Value;
                        if (tmp > 0)
                        {
                            // td2's type goes through Invert because it is the divisor. It is then
                            // combined with td1's result type by bitwise OR and converted back to
                            // a data type.
                            res = new TypedData(Math.Log10(tmp), TypedDataEx.ToDataType(TypedDataEx.ToResultType(td1.Type) | TypedDataEx.ToResultType(TypedDataEx.Invert(td2.Type))));
                        }
                        else
                        {
                            res = TypedData.Blank;
                        }
                    }
                    else
                    {
                        res = TypedData.Blank;
                    }
                }
                else
                {
                    res = TypedData.Blank;
                }
                func.Value.Add(d, res);
            }
            func.funcState = Function.State.Evaluated;
        }

        #endregion
    }
}
