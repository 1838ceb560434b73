/*
 * Implements formula functions whose results are computed per date. Each one marks its Function as
 * Evaluated, walks every date in the formula's DomainDates and adds one TypedData per date to
 * func.Value. Most check the parameter count first and write Blank on a mismatch. The measurement
 * functions build a TypedDataArray from that date's Context, may convert TNTC entries, then
 * normalize and limit it. They then pick a count, an element, a day offset or a time of day,
 * according to flags packed into a parameter. Others do calendar arithmetic or logic on parameter
 * values, and the public GetLastHValue searches the formula's Data keys for the latest approved
 * value before a given time.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia.Calculation
{
    public partial class WorkerFunctions
    {
        #region 'W' Functions

        /// <summary>
        /// wV_CNTP([id],[PeriodType],[skip])
        /// Returns a period count based on the period type
        /// </summary>
        /// <param name="func"></param>
        private static void wV_CNTP(Function func)
        {
            // The state is set before the loop, so the function counts as Evaluated even when the
            // parameter count is wrong and every date gets Blank.
            func.funcState = Function.State.Evaluated;
            // The LP of the first parameter supplies the facility directory, location and
            // parameter names used as the query's three bind values.
            LP lp = func.Parameters[0].LP;
            string sqlHourly = "SELECT 1 FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND Hourly = 1";

            SqlParams sqlParms = new SqlParams(new ZendeLiaSqlParam("@facDir", lp.flp.facdir, System.Data.SqlDbType.VarChar),
                                               new ZendeLiaSqlParam("@locName", lp.flp.location, System.Data.SqlDbType.VarChar),
                                               new ZendeLiaSqlParam("@parName", lp.flp.parameter, System.Data.SqlDbType.VarChar));

            func.Formula.FormulaSql.ReadObject(sqlHourly, sqlParms);

            // Every domain date gets exactly one entry in func.Value, Blank whenever the
            // six-parameter shape is not met.
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                List<Parameter> ps = func.Parameters;
                // Only the six-parameter form is evaluated; any other count yields Blank for that
                // date.
                if (ps.Count == 6)
                {
                    dataFormula.Context con = func.Context[key];
                    int index = 0;
                    int intValue = 0;
                    // Parameter 3 carries two packed parts split by SplitInt32 with 256: index is
                    // the occurrence to pick, and intValue holds the output flags and the period
                    // count type.
                    dataFormula.SplitInt32(ps[3].Value(key).ToInt32(), 256, ref index, ref intValue);
                    // index arrives one-based and becomes zero-based here; 0 stays 0, so both 0
                    // and 1 pick the first element, while 3 picks the third.
                    if (index > 0) index--;

                    // Flags 8 and 16 are tested on intValue, which is passed by ref, and what
                    // remains afterwards is read as the period count type. The combined mode is 0,
                    // 8, 16 or 24, and 24 has no case of its own, so it falls to Blank.
                    int mode = 0 |
                        (dataFormula.SplitFlag(ref intValue, 8) ? 8 : 0) |
                        (dataFormula.SplitFlag(ref intValue, 16) ? 16 : 0);

                    // A value not defined in PeriodCountType falls back to the member whose value
                    // is 3, so the cast never yields an undefined member.
                    var periodCountType = (TypedDataArray.PeriodCountType)(Enum.IsDefined(typeof(TypedDataArray.PeriodCountType), intValue) ? intValue : 3);

                    // The array is read for this date's context and normalized with the context's
                    // data method before the period count is applied, so counting sees normalized
                    // values.
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, con, false, true, func);
                    typedArray.Normalize(con.DataMethod);
                    typedArray.ApplyPeriodCount(con, periodCountType);

                    // Parameter 4 is the limit, applied as a minimum; mode 0 returns how many
                    // elements survive it, and modes 8 and 16 index into this limited array, not
                    // the raw one.
                    TypedDataArray tda = typedArray.ToArrayLimit(ps[4].Value(key), TypedDataArray.LimitType.Min);
                    switch (mode)
                    {
                        case 0: // Value [0]
                            d = new TypedData(tda.Count);
                            break;
                        case 8: // Days from the formula date [8]
                            TypedData td = tda.ElementAtOrDefault(index);
                            // The difference counts whole days from this date's context date. For
                            // example, a source date of the 10th against a context date of the 3rd
                            // gives 7. An element without a date gives Blank.
                            d = td.Source.HasDateTime ? new TypedData((td.Source.DateTime - con.DateTime).Days) : TypedData.Blank;
                            break;
                        case 16: // Element [16]
                            // Mode 16 returns the chosen element itself, with its type and source
                            // as they are after limiting.
                            d = tda.ElementAtOrDefault(index);
                            break;
                        default: // Blank
                            d = TypedData.Blank;
                            break;
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wV_MAV([id],typeMode,[skip],outputMode) 
        /// Returns a measurement from a moving average.
        /// </summary>
        /// <param name="func"></param>
        private static void wV_MAV(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                // Eight parameters are required: parameter 3 packs the occurrence and output
                // flags, and parameter 6 is the limit.
                if (func.Parameters.Count == 8)
                {
                    dataFormula.Context con = func.Context[key];
                    int index = 0;
                    int intValue = 0;
                    // Same packing as in wV_CNTP; the occurrence is one-based and becomes
                    // zero-based on the next line, so 0 and 1 both pick the first element.
                    dataFormula.SplitInt32(func.Parameters[3].Value(key).ToInt32(), 256, ref index, ref intValue);
                    if (index > 0) index--;

                    // Here the flags are 4 and 8, giving modes 0, 4, 8 and 12; 12 is both flags
                    // together and selects the time-of-day output.
                    int mode = 0 |
                        (dataFormula.SplitFlag(ref intValue, 4) ? 4 : 0) |
                        (dataFormula.SplitFlag(ref intValue, 8) ? 8 : 0);

                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, con, false, true, func);

                    // hasTNTC is taken before any conversion, so it stays true after ConvertTNTC
                    // and still drives the TNTC marking in mode 8.
                    bool hasTNTC = typedArray.Any(x => x.IsTNTC());
                    if (hasTNTC)
                    {
                        //Workaround to TNTC if the number is above the TNTC criteria, otherwise TNTC cannot be calculated in moving average.
                        if (con.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) ||
                            con.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            // Only with one of the two TNTC special rules are the TNTC entries
                            // converted so they can enter the average; otherwise they are left as
                            // read.
                            typedArray.ConvertTNTC(false);
                        }
                    }

                    TypedData td;
                    // A seven-day range uses the plain average; every other range uses the
                    // context's configured average type.
                    if (con.DataRangeType == dataFormula.Context.RangeType.SevenDay)
                    {
                        td = typedArray.Avg();
                    }
                    else
                    {
                        td = typedArray.Avg(con.DataAvgType);
                    }

                    //Zero out the array and add the average back in order to normalize and limit it
                    typedArray.Clear();
                    // The single average is given the context's DataSource through WithSource, and
                    // modes 4 and 12 later read the source of this element rather than of any one
                    // reading.
                    typedArray.Add(td.WithSource(con.DataSource));

                    // Normalization runs after averaging, on the one-element array, so the data
                    // method applies to the average rather than to each reading.
                    typedArray.Normalize(con.DataMethod);

                    // The limit from parameter 6 is applied as a minimum; mode 0 then returns the
                    // element count of the limited array.
                    TypedDataArray tda = typedArray.ToArrayLimit(func.Parameters[6].Value(key), TypedDataArray.LimitType.Min);
                    switch (mode)
                    {
                        case 0: // Value [0]
                            d = new TypedData(tda.Count);
                            break;
                        case 4: // SourceInfo [4]
                            TypedData tdSource = tda.ElementAtOrDefault(index);
                            // Mode 4 gives whole days from the context date to the chosen
                            // element's source date, or Blank if that source carries no date.
                            d = tdSource.Source.HasDateTime ? new TypedData((tdSource.Source.DateTime - con.DateTime).Days) : TypedData.Blank;
                            break;
                        case 8: // NULLValue [8]
                            // Without TNTC in the readings the element is returned unchanged. With
                            // TNTC, a blank or TNTC element becomes the text code TNTC, and a
                            // numeric one keeps its value but has GreaterThan added to its result
                            // type.
                            d = tda.ElementAtOrDefault(index);
                            if (!hasTNTC) break;
                            if (d.IsBlank() || d.IsTNTC()) { d = new TypedData("TNTC", TypedData.DataType.AlphaCode); break; }
                            d = new TypedData(d.Value, (d.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                            break;
                        case 12: // TimeOfDay [12]
                            TypedData td2 = tda.ElementAtOrDefault(index);
                            // Mode 12 returns the total minutes of TimeOfDayHourly for the
                            // element's source time, floored to a whole number, or Blank without a
                            // source date.
                            d = td2.Source.HasDateTime ? new TypedData(Math.Floor(td2.Source.DateTime.TimeOfDayHourly().TotalMinutes)) : TypedData.Blank;
                            break;
                        default:
                            d = TypedData.Blank;
                            break;
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wV_MAX([id], [range], [skip], [occurance], [valid], typeMode, [limit])
        /// state = Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wV_MAX(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                if (func.Parameters.Count == 8)
                {
                    // A copy of the date's context is used so that clearing IncludedData below
                    // leaves the context held in func.Context untouched.
                    dataFormula.Context temp = new dataFormula.Context(func.Context[key]);
                    int index = 0;
                    int validFlag = 0;
                    int occurance = 0;
                    int intValue = 0;
                    // Parameter 3 packs the occurrence and the output flags; the occurrence is
                    // one-based and becomes zero-based, with 0 and 1 both meaning the first
                    // element.
                    dataFormula.SplitInt32(func.Parameters[3].Value(key).ToInt32(), 256, ref occurance, ref intValue);
                    if (occurance > 0) occurance--;
                    dataFormula.SplitInt32(func.Parameters[5].Value(key).ToInt32(), 256, ref validFlag, ref index);

                    int mode = 0 |
                        (dataFormula.SplitFlag(ref intValue, 4) ? 4 : 0) |
                        (dataFormula.SplitFlag(ref intValue, 8) ? 8 : 0);

                    //If VAQL, use the included data else use normal
                    TypedDataArray raw;
                    // With the VAQL rule and included data present, the array is built from that
                    // included data and then given the copy's disposition, instead of being read
                    // by range.
                    if (func.Context[key].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.VAQL) && func.Context[key].IncludedData != null)
                    {
                        // The copy's IncludedData is cleared before it seeds the array, while the
                        // data itself is taken from the original context, which still holds it.
                        temp.IncludedData = null;
                        raw = new TypedDataArray(temp);
                        raw.AddRange(func.Context[key].IncludedData);
                        raw.ApplyDisposition(temp);
                    }
                    else
                    {
                        raw = new TypedDataArray(dataData.Range.Unknown, temp, false, true, func);
                    }

                    // As in wV_MAV, hasTNTC reflects the readings before conversion and stays set
                    // afterwards.
                    bool hasTNTC = raw.Any(x => x.IsTNTC());
                    if (hasTNTC)
                    {
                        //Workaround to TNTC if the number is above the TNTC criteria, otherwise TNTC will appear as the largest value
                        if (temp.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) ||
                            temp.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            raw.ConvertTNTC(false);
                        }
                    }

                    raw.Normalize(temp.DataMethod);

                    // The limit from parameter 6 is applied with LimitType.Max here, where wV_MIN
                    // uses Min.
                    TypedDataArray tda = raw.ToArrayLimit(func.Parameters[6].Value(key), TypedDataArray.LimitType.Max);
                    switch (mode)
                    {
                        case 0: // Value [0]
                            // Mode 0 returns the number of elements left after the limit.
                            d = new TypedData(tda.Count);
                            break;
                        case 4: // SourceInfo [4]
                            TypedData tdSource = tda.ElementAtOrDefault(occurance);
                            d = tdSource.Source.HasDateTime ? new TypedData((tdSource.Source.DateTime - temp.DateTime).Days) : TypedData.Blank;
                            break;
                        case 8: // NULLValue [8]
                            d = tda.ElementAtOrDefault(occurance);
                            if (!hasTNTC) break;
                            // Mode 8 differs from wV_MIN. When TNTC is present and neither TNTC
                            // rule is set, the result is the TNTC code whatever the chosen element
                            // is. With a rule set the entries were converted, so the element's
                            // value is kept and marked GreaterThan.
                            if (!temp.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) && !temp.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200)) { d = new TypedData("TNTC", TypedData.DataType.AlphaCode); break; }
                            d = new TypedData(d.Value, (d.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                            break;
                        case 12: // TimeOfDay [12]
                            TypedData td = tda.ElementAtOrDefault(occurance);
                            d = td.Source.HasDateTime ? new TypedData(Math.Floor(td.Source.DateTime.TimeOfDayHourly().TotalMinutes)) : TypedData.Blank;
                            break;
                        default:
                            d = TypedData.Blank;
                            break;
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wV_MIN([id], [range], [skip], [occurance], [valid], typeMode, [limit])
        /// state = Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wV_MIN(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                if (func.Parameters.Count == 8)
                {
                    // Same flow as wV_MAX, with a copied context and the same VAQL handling; the
                    // differences are the Min limit and the mode 8 test.
                    dataFormula.Context temp = new dataFormula.Context(func.Context[key]);
                    int index = 0;
                    int validFlag = 0;
                    int occurance = 0;
                    int intValue = 0;
                    dataFormula.SplitInt32(func.Parameters[3].Value(key).ToInt32(), 256, ref occurance, ref intValue);
                    if (occurance > 0) occurance--;
                    dataFormula.SplitInt32(func.Parameters[5].Value(key).ToInt32(), 256, ref validFlag, ref index);

                    int mode = 0 |
                        (dataFormula.SplitFlag(ref intValue, 4) ? 4 : 0) |
                        (dataFormula.SplitFlag(ref intValue, 8) ? 8 : 0);

                    //If VAQL, use the included data else use normal
                    TypedDataArray raw;
                    if (func.Context[key].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.VAQL) && func.Context[key].IncludedData != null)
                    {
                        temp.IncludedData = null;
                        raw = new TypedDataArray(temp);
                        raw.AddRange(func.Context[key].IncludedData);
                        raw.ApplyDisposition(temp);
                    }
                    else
                    {
                        raw = new TypedDataArray(dataData.Range.Unknown, temp, false, true, func);
                    }

                    bool hasTNTC = raw.Any(x => x.IsTNTC());
                    if (hasTNTC)
                    {
                        //Workaround to TNTC if the number is above the TNTC criteria, otherwise TNTC will appear as the largest value
                        if (temp.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) ||
                            temp.SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            raw.ConvertTNTC(false);
                        }
                    }

                    raw.Normalize(temp.DataMethod);

                    // LimitType.Min is used here; the rest of the pipeline matches wV_MAX.
                    TypedDataArray tda = raw.ToArrayLimit(func.Parameters[6].Value(key), TypedDataArray.LimitType.Min);
                    switch (mode)
                    {
                        case 0: // Value [0]
                            d = new TypedData(tda.Count);
                            break;
                        case 4: // SourceInfo [4]
                            TypedData tdSource = tda.ElementAtOrDefault(occurance);
                            d = tdSource.Source.HasDateTime ? new TypedData((tdSource.Source.DateTime - temp.DateTime).Days) : TypedData.Blank;
                            break;
                        case 8: // NULLValue [8]
                            d = tda.ElementAtOrDefault(occurance);
                            if (!hasTNTC) break;
                            // Unlike wV_MAX, the choice depends on the element itself, regardless
                            // of which TNTC rule is set. A blank or TNTC element gives the code,
                            // and any other is marked GreaterThan.
                            if (d.IsBlank() || d.IsTNTC()) { d = new TypedData("TNTC", TypedData.DataType.AlphaCode); break; }
                            d = new TypedData(d.Value, (d.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                            break;
                        case 12: // TimeOfDay [12]
                            TypedData td = tda.ElementAtOrDefault(occurance);
                            d = td.Source.HasDateTime ? new TypedData(Math.Floor(td.Source.DateTime.TimeOfDayHourly().TotalMinutes)) : TypedData.Blank;
                            break;
                        default:
                            d = TypedData.Blank;
                            break;
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wVAL([0],[Condition])
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wVAL(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData td;
                // The parameter count picks the form: one parameter returns its value, two add a
                // condition, and any other count gives Blank.
                switch (func.Parameters.Count)
                {
                    case 1:
                        // The one-parameter form normalizes with the formula-wide context's data
                        // method, not with a per-date context.
                        td = func.Parameters[0].Value(dt).Normalize(func.Formula.Context.DataMethod);
                        break;
                    case 2:
                        TypedData condition = func.Parameters[1].Value(dt);
                        // A numeric, non-zero condition returns a TypedData built from the
                        // expression text of parameter 0, normalized, instead of its evaluated
                        // value.
                        if (condition.IsNumeric() && condition.Value != 0)
                        {
                            td = new TypedData(func.Parameters[0].Expression).Normalize(func.Formula.Context.DataMethod);
                        }
                        else
                        {
                            // A non-numeric condition, or 0, lands here. A Blank-typed parameter
                            // that still has expression text returns that text without
                            // normalizing, and anything else returns its evaluated value, also
                            // without normalizing.
                            if (func.Parameters[0].pType.Equals(Parameter.Type.Blank) && !string.IsNullOrEmpty(func.Parameters[0].Expression))
                            {
                                td = new TypedData(func.Parameters[0].Expression);
                            }
                            else
                            {
                                td = func.Parameters[0].Value(dt);
                            }
                        }
                        break;
                    default:
                        td = TypedData.Blank;
                        break;
                }
                func.Value.Add(dt, td);
            }
        }

        /// <summary>
        /// wW_AVG(wAVG[Average][Week][0 if avg(-1 avg all)]), Added 0 - Monday: 1 - Tuesday: 6 - Sunday
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wW_AVG(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                List<Parameter> parameters = func.Parameters;
                if (parameters.Count == 7)
                {
                    dataFormula.Context context = func.Context[dt];
                    // Parameter 3 picks the output: 32 and 33 are day-count codes, any other
                    // positive value is a one-based occurrence, and 0 or a negative value gives
                    // the average.
                    int occurance = parameters[3].Value(dt).ToInt32();
                    // Parameter 5 only chooses between the two averages in the default branch; a
                    // value above 0 selects the plain average.
                    int weekday = parameters[5].Value(dt).ToInt32();
                    // ParametersToList runs before the switch, so it happens for every output
                    // code, including 32 and 33.
                    func.ParametersToList(dt);
                    switch (occurance)
                    {
                        case 32: // wAVG[Average][Week][32] Days from the first of the reporting month to the date
                            // Adding 15 days picks the reporting month. A context date early in a
                            // month stays in it, so the 10th gives the 25th and a result of 9. The
                            // 20th of a 30-day month gives the 5th of the next month, so counting
                            // from that month's first day gives -11.
                            DateTime date = context.DateTime.AddDays(15d);
                            temp = new TypedData((context.DateTime - new DateTime(date.Year, date.Month, 1)).Days);
                            break;
                        case 33: // wAVG[Average][Week][33] Days from the first of the reporting month to the day before PriorTo
                            DateTime date2 = context.DateTime.AddDays(15d);
                            // Code 33 uses the same reporting month but measures from the day
                            // before PriorTo instead of from the context date.
                            temp = new TypedData((context.PriorTo.AddDays(-1d) - new DateTime(date2.Year, date2.Month, 1)).Days);
                            break;
                        default:
                            // The range is forced to seven days on the context taken from
                            // func.Context, not on a copy. The check below is therefore always
                            // true for the range, so only the disposition test decides, and a
                            // disposition that is already set is kept.
                            context.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                            if (context.DataRangeType == dataFormula.Context.RangeType.SevenDay && context.Disposition == dataFormula.Context.DispositionType.None)
                            {
                                context.Disposition = dataFormula.Context.DispositionType.SevenDay;
                            }
                            // ContextApplyFwa runs after the range and disposition are set and
                            // before the week's data is read.
                            dataFormula.ContextApplyFwa(context);
                            TypedDataArray weekData = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                            if (occurance > 0)
                            {
                                // A positive occurrence is one-based: 1 returns the first element
                                // of the week, and a value past the end gives ElementAtOrDefault's
                                // default.
                                temp = weekData.ElementAtOrDefault(occurance - 1);
                            }
                            else
                            {
                                temp = ((weekday <= 0) ? weekData.Avg(context.DataAvgType) : weekData.Avg()); // Weekday value of 0 means none, 1-7 weekdays
                            }
                            break;
                    }
                }
                else
                {
                    temp = TypedData.Blank;
                }
                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// wW_MAX([0],[Range],[Output],[Occurance],[Valid])
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wW_MAX(Function func)
        {
            func.funcState = ZendeLia.Calculation.Function.State.Evaluated;
            foreach (System.DateTime dt in func.Formula.DomainDates)
            {
                // td starts as Blank, so a wrong parameter count, or any failed step of code 34,
                // leaves Blank for the date.
                TypedData td = TypedData.Blank;
                System.Collections.Generic.List<Calculation.Parameter> parameters = func.Parameters;
                if (parameters.Count == 7)
                {
                    dataFormula.Context con = func.Context[dt];
                    // Parameter 3 selects the output. Codes 32 and 33 give day counts, 34 gives
                    // the day offset of the maximum, other positive values give a one-based
                    // element, and 0 or less gives the maximum.
                    int output = parameters[3].Value(dt).ToInt32();
                    func.ParametersToList(dt);
                    switch (output)
                    {
                        case 32:
                            // Same reporting-month rule as wW_AVG: adding 15 days moves dates late
                            // in a month into the next month before its first day is taken.
                            System.DateTime d2 = con.DateTime.AddDays(15D);
                            td = new TypedData((con.DateTime - new DateTime(d2.Year, d2.Month, 1)).Days);
                            break;
                        case 33:
                            // Under the FirstOfMonthFourWeek month rule, code 33 is the fixed
                            // value 27. Otherwise it counts from the reporting month's first day
                            // to the day before PriorTo.
                            if (con.MonthRule == DateTimeEx.MonthRule.FirstOfMonthFourWeek)
                            {
                                td = new TypedData(27);
                            }
                            else
                            {
                                System.DateTime d3 = con.DateTime.AddDays(15D);
                                td = new TypedData((con.PriorTo.AddDays(-1D) - new DateTime(d3.Year, d3.Month, 1)).Days);
                            }
                            break;
                        default:
                            // Range and disposition are set on the context object from
                            // func.Context, as in wW_AVG, and ContextApplyFwa runs before the week
                            // is read.
                            con.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                            if (con.DataRangeType == dataFormula.Context.RangeType.SevenDay && con.Disposition == dataFormula.Context.DispositionType.None)
                            {
                                con.Disposition = dataFormula.Context.DispositionType.SevenDay;
                            }
                            dataFormula.ContextApplyFwa(con);
                            TypedDataArray weekData = new TypedDataArray(dataData.Range.Unknown, con, false, true, func);
                            if (output > 0)
                            {
                                if (output == 34)
                                {
                                    // Code 34 finds the maximum, then the first element with the
                                    // same value, and returns the days from the context date to
                                    // that element's source date. The cast truncates TotalDays
                                    // toward zero, so 2.75 gives 2 and -1.5 gives -1.
                                    TypedData maximum = weekData.Max();
                                    if (!maximum.IsBlank())
                                    {
                                        // Matching is by value, so with ties the earliest equal
                                        // element in array order decides the offset.
                                        TypedData firstMatch = weekData.FirstOrDefault((TypedData i) => i.Value.Equals(maximum.Value));
                                        if (!firstMatch.IsBlank())
                                        {
                                            // IndexOf locates that element again so it is read
                                            // through the indexer; an index below 0 leaves Blank.
                                            int matchIndex = weekData.IndexOf(firstMatch);
                                            if (matchIndex >= 0)
                                            {
                                                TimeSpan timeSpan = weekData[matchIndex].Source.DateTime - con.DateTime;
                                                td = new TypedData((int)timeSpan.TotalDays);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    td = weekData.ElementAtOrDefault(output - 1);
                                }
                            }
                            else
                            {
                                // Codes of 0 or less return the week's maximum.
                                td = weekData.Max();
                            }
                            break;
                    }
                }
                func.Value.Add(dt, td);
            }
        }

        /// <summary>
        /// wW_MIN([0],[Range],[Output],[Occurance],[Valid])
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wW_MIN(Function func)
        {
            func.funcState = ZendeLia.Calculation.Function.State.Evaluated;
            foreach (System.DateTime dt in func.Formula.DomainDates)
            {
                // Mirrors wW_MAX, with Min used for code 34 and for codes of 0 or less.
                TypedData td = TypedData.Blank;
                System.Collections.Generic.List<Calculation.Parameter> parameters = func.Parameters;
                if (parameters.Count == 7)
                {
                    dataFormula.Context con = func.Context[dt];
                    int output = parameters[3].Value(dt).ToInt32();
                    func.ParametersToList(dt);
                    switch (output)
                    {
                        case 32:
                            System.DateTime d2 = con.DateTime.AddDays(15D);
                            td = new TypedData((con.DateTime - new DateTime(d2.Year, d2.Month, 1)).Days);
                            break;
                        case 33:
                            if (con.MonthRule == DateTimeEx.MonthRule.FirstOfMonthFourWeek)
                            {
                                td = new TypedData(27);
                            }
                            else
                            {
                                System.DateTime d3 = con.DateTime.AddDays(15D);
                                td = new TypedData((con.PriorTo.AddDays(-1D) - new DateTime(d3.Year, d3.Month, 1)).Days);
                            }
                            break;
                        default:
                            con.DataRangeType = dataFormula.Context.RangeType.SevenDay;
                            if (con.DataRangeType == dataFormula.Context.RangeType.SevenDay && con.Disposition == dataFormula.Context.DispositionType.None)
                            {
                                con.Disposition = dataFormula.Context.DispositionType.SevenDay;
                            }
                            dataFormula.ContextApplyFwa(con);
                            TypedDataArray weekData = new TypedDataArray(dataData.Range.Unknown, con, false, true, func);
                            if (output > 0)
                            {
                                if (output == 34)
                                {
                                    // Code 34 matches the first element whose value equals the
                                    // minimum, so with ties the earliest in array order decides
                                    // the day offset.
                                    TypedData minimum = weekData.Min();
                                    if (!minimum.IsBlank())
                                    {
                                        TypedData firstMatch = weekData.FirstOrDefault((TypedData i) => i.Value.Equals(minimum.Value));
                                        if (!firstMatch.IsBlank())
                                        {
                                            int matchIndex = weekData.IndexOf(firstMatch);
                                            if (matchIndex >= 0)
                                            {
                                                TimeSpan timeSpan = weekData[matchIndex].Source.DateTime - con.DateTime;
                                                td = new TypedData((int)timeSpan.TotalDays);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    td = weekData.ElementAtOrDefault(output - 1);
                                }
                            }
                            else
                            {
                                td = weekData.Min();
                            }
                            break;
                    }
                }
                func.Value.Add(dt, td);
            }
        }

        /// <summary>
        /// wWDOM([Entry Days],WDOM[Entry Date with Day of Week][Entry Days])
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wWDOM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                // Exactly one parameter, a month offset, is expected; any other count gives Blank.
                if (func.Parameters.Count == 1)
                {
                    TypedData monthOffset = func.Parameters[0].Value(dt);
                    // A numeric non-zero offset moves the first of this date's month by that many
                    // months; the cast truncates, so 1.9 moves one month.
                    if (monthOffset.IsNumeric() && monthOffset.Value != 0)
                    {
                        DateTime date = DateTimeEx.FirstOfMonth(dt);
                        date = date.AddMonths((int)monthOffset.Value);
                        // DayOfWeek counts Sunday as 0, so adding 1 gives 1 for Sunday through 7
                        // for Saturday; a month starting on a Wednesday gives 4.
                        temp = new TypedData((int)((date.DayOfWeek) + 1));
                    }
                    else
                    {
                        // A zero or non-numeric offset uses the first day of the date's own month.
                        DateTime date = DateTimeEx.FirstOfMonth(dt);
                        temp = new TypedData((int)((date.DayOfWeek) + 1));
                    }
                }
                else
                {
                    temp = TypedData.Blank;
                }
                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// wWOM([Entry Days],WOM[Entry Date with Week of Month][Entry Days][Number Rule])
        /// Function state: Evaluated
        /// </summary> 
        /// <param name="func"></param>
        private static void wWOM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 1)
                {
                    // With one parameter, a default rule of 0 is appended to func.Parameters
                    // itself, so the list grows once and later dates already see two parameters.
                    func.Parameters.Add(new Parameter("0", func, func.Formula));
                }

                TypedData temp;
                if (func.Parameters.Count == 2)
                {
                    TypedData entryDays = func.Parameters[0].Value(dt);
                    // A rule number not defined in MonthRule falls back to the member with value
                    // 0.
                    int ruleInput = func.Parameters[1].Value(dt).ToInt32();
                    DateTimeEx.MonthRule monthRule = (DateTimeEx.MonthRule)(Enum.IsDefined(typeof(DateTimeEx.MonthRule), ruleInput) ? ruleInput : 0);
                    int weekOfMonth = 0;
                    // A numeric non-zero entry-days value shifts the date by that many days,
                    // truncated, before the week is computed; 0 or a non-numeric value uses the
                    // date as is.
                    if (entryDays.IsNumeric() && entryDays.Value != 0)
                    {
                        weekOfMonth = DateTimeEx.WeekOfMonth(dt.AddDays((int)entryDays.Value), monthRule);
                    }
                    else
                    {
                        weekOfMonth = DateTimeEx.WeekOfMonth(dt, monthRule);
                    }
                    // A week number of 0 from WeekOfMonth is returned as Blank.
                    if (weekOfMonth != 0)
                    {
                        temp = new TypedData(weekOfMonth);
                    }
                    else
                    {
                        temp = TypedData.Blank;
                    }
                }
                else
                {
                    temp = TypedData.Blank;
                }
                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// wXOR([0],[XOR])
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wXOR(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 2)
                {
                    TypedData value1 = func.Parameters[0].Value(dt);
                    TypedData value2 = func.Parameters[1].Value(dt);
                    // The result is true only when both values are numeric, differ, and one of
                    // them is 0. So 0 and 5 give true, while 3 and 5, or 0 and 0, give false.
                    temp = new TypedData(value1.IsNumeric() && value2.IsNumeric() && value1.Value != value2.Value && (value1.Value == 0 || value2.Value == 0));
                }
                else
                {
                    // A wrong parameter count gives 0 rather than Blank, unlike the other
                    // functions here.
                    temp = new TypedData(0);
                }
                func.Value.Add(dt, temp);
            }
        }

        /// <summary>
        /// wY_AVG(wYAVG[input][number of days for data][valid criteria][0 or NULL][Include TNTC[True or False]])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_AVG(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                // Five parameters are required; the array is read from the date's context and
                // averaged with its average type.
                if (func.Parameters.Count == 5)
                {
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, func.Context[key], false, true, func);
                    d = typedArray.Avg(func.Context[key].DataAvgType);

                    // The TNTC test runs on the readings as read, after the average is taken;
                    // nothing is converted here.
                    bool hasTNTC = typedArray.Any(x => x.IsTNTC());
                    if (hasTNTC)
                    {
                        // With TNTC present, a blank or TNTC average becomes the TNTC code, and a
                        // numeric one keeps its value marked GreaterThan.
                        if (d.IsBlank() || d.IsTNTC()) { d = new TypedData("TNTC", TypedData.DataType.AlphaCode); }
                        else { d = new TypedData(d.Value, (d.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType()); }
                    }
                    else
                    {
                        // Without TNTC the value is kept, and its type is rebuilt from its result
                        // type using the context's data method.
                        d = new TypedData(d.Value, d.Type.ToResultType().ToDataType(func.Context[key].DataMethod));
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wY_AVGM(wYAVGM[input][number of months][valid criteria][0 or NULL])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_AVGM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;
                // The presence of a context for the date is the only gate here; the parameter
                // count is not checked, and the month count is read from parameter 5.
                if (func.Context.ContainsKey(key))
                {
                    //Note: set includedData set to false
                    //The typedarray read AVGM never included data and was never configured to do so. The option 'true' in the last parameter of 
                    //typedArray created just sets allow adding more of the same data entry. In other words, if that was true that would add two sets of
                    //day data into the typedarray. The methods the moves the ranges per month just adds the new data to the start and end.
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, func.Context[key], false, false, func);
                    // The cast truncates, so 2.7 gives 2 months, and 0 or a negative value becomes
                    // 1.
                    int months = (int)func.Parameters[5].Value(key).Value;
                    if (months <= 0) months = 1;

                    // ApplyMultiMonth spans the array over the requested months before the plain
                    // average is taken.
                    typedArray.ApplyMultiMonth(func.Context[key], months);
                    d = typedArray.Avg();
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wY_CAVG(wYCAVG[Input][Valid][TNTC[True or False]])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_CAVG(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> ps = func.Parameters;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;
                // Four parameters are required; the rest follows wY_AVG, averaging with the
                // context's average type and marking TNTC the same way.
                if (ps.Count == 4)
                {
                    dataFormula.Context context = func.Context[key];
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                    d = typedArray.Avg(context.DataAvgType);

                    bool hasTNTC = typedArray.Any(x => x.IsTNTC());
                    if (hasTNTC)
                    {
                        if (d.IsBlank() || d.IsTNTC()) { d = new TypedData("TNTC", TypedData.DataType.AlphaCode); }
                        else { d = new TypedData(d.Value, (d.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType()); }
                    }
                    else
                    {
                        d = new TypedData(d.Value, d.Type.ToResultType().ToDataType(func.Context[key].DataMethod));
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }
                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wY_CSUM(wYCSUM[Input][Valid][TNTC[True or False]])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_CSUM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> ps = func.Parameters;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;
                // Three parameters are required; the readings are summed, and TNTC marking follows
                // wY_AVG.
                if (ps.Count == 3)
                {
                    dataFormula.Context context = func.Context[key];
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                    d = typedArray.Sum();

                    bool hasTNTC = typedArray.Any(x => x.IsTNTC());
                    if (hasTNTC)
                    {
                        if (d.IsBlank() || d.IsTNTC()) { d = new TypedData("TNTC", TypedData.DataType.AlphaCode); }
                        else { d = new TypedData(d.Value, (d.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType()); }
                    }
                    else
                    {
                        d = new TypedData(d.Value, d.Type.ToResultType().ToDataType(func.Context[key].DataMethod));
                    }
                }
                else
                {
                    d = TypedData.Blank;
                }
                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wY_MAXM(wYMAXM[Input][Calendar Year Rule][Output][months])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_MAXM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> ps = func.Parameters;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                // Six parameters are required, and parameter 5 gives the month count.
                if (ps.Count == 6)
                {
                    int calendarYearRule = ps[3].Value(key).ToInt32();
                    dataFormula.Context con = func.Context[key];
                    //Note: set includedData set to false
                    //The typedarray read AVGM never included data and was never configured to do so. The option 'true' in the last parameter of 
                    //typedArray created just sets allow adding more of the same data entry. In other words, if that was true that would add two sets of
                    //day data into the typedarray. The methods the moves the ranges per month just adds the new data to the start and end.
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, con, false, false, func);
                    // ToInt32 reads the month count, and 0 or a negative value becomes 1, so at
                    // least one month is used.
                    int months = ps[5].Value(key).ToInt32();
                    if (months <= 0) months = 1;

                    typedArray.ApplyMultiMonth(con, months);
                    // The maximum is taken over the array after it spans the months.
                    d = typedArray.Max();
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wY_MINM(wYMINM[Input][Calendar Year Rule][Output][months])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_MINM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> ps = func.Parameters;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                if (ps.Count == 6)
                {
                    int calendarYearRule = ps[3].Value(key).ToInt32();
                    dataFormula.Context con = func.Context[key];
                    //Note: set includedData set to false
                    //The typedarray read AVGM never included data and was never configured to do so. The option 'true' in the last parameter of 
                    //typedArray created just sets allow adding more of the same data entry. In other words, if that was true that would add two sets of
                    //day data into the typedarray. The methods the moves the ranges per month just adds the new data to the start and end.
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, con, false, false, func);
                    // Same month-count rule as wY_MAXM: a value of 0 or less becomes 1.
                    int months = ps[5].Value(key).ToInt32();
                    if (months <= 0) months = 1;

                    typedArray.ApplyMultiMonth(con, months);
                    // The minimum is taken over the array after it spans the months.
                    d = typedArray.Min();
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wY_TOTM(wYTOTM[Input][Calendar Year Rule][Output])
        /// </summary>
        /// <param name="func"></param>
        private static void wY_TOTM(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> ps = func.Parameters;
            foreach (DateTime key in func.Formula.DomainDates)
            {
                TypedData d;

                if (ps.Count == 4)
                {
                    int avgStorageEOMbefore = -1; //End of Month Storage Average (0) else use avg from first day of the month to the defined beginning of the month (-1) else [end-of-the-month (-2)]
                    int normInput = 0;
                    int calendarYearRule = 0;
                    // Parameter 3 packs two parts split by SplitInt32 with 256: normInput chooses
                    // the storage average, and calendarYearRule defaults to 12 when 0.
                    dataFormula.SplitInt32(ps[3].Value(key).ToInt32(), 256, ref normInput, ref calendarYearRule);
                    // A normInput of 1 selects -2, the end-of-month storage average; any other
                    // value keeps -1.
                    if (normInput == 1) { avgStorageEOMbefore = -2; }
                    if (calendarYearRule == 0) { calendarYearRule = 12; }

                    dataFormula.Context con = func.Context[key];
                    TypedDataArray typedArray = new TypedDataArray(dataData.Range.Unknown, con, false, true, func);
                    // The average type is set after the array is constructed. The read therefore
                    // uses the context's earlier type, while ApplyMultiMonth receives the context
                    // carrying -1 or -2.
                    con.DataAvgType = (dataFormula.Context.AvgType)avgStorageEOMbefore;
                    if (avgStorageEOMbefore == -2)
                    {
                        // For the end-of-month mode, an associated context is created only when
                        // none exists; an existing one is kept unchanged.
                        if (con.AssociatedContext == null)
                        {
                            con.AssociatedContext = new dataFormula.Context();
                            // FlowParName supplies the storage parameter name from facility and
                            // location; an empty name drops the new associated context again,
                            // leaving it null.
                            con.AssociatedContext.ParName = dataFormula.FlowParName(con.FacName, con.LocName);
                            //If there is no ParName then an associated context has no storage ParName. Keep the AssociatedContext null so it doesn't break anything
                            if (!string.IsNullOrEmpty(con.AssociatedContext.ParName))
                            {
                                con.AssociatedContext.FacName = con.FacName;
                                con.AssociatedContext.LocName = con.LocName;
                            }
                            else
                            {
                                con.AssociatedContext = null;
                            }
                        }
                    }
                    // One month is applied and the resulting readings are summed.
                    typedArray.ApplyMultiMonth(con, 1);
                    d = typedArray.Sum();
                }
                else
                {
                    d = TypedData.Blank;
                }

                func.Value.Add(key, d);
            }
        }

        /// <summary>
        /// wYR([0])
        /// Function state: Evaluated
        /// </summary>
        /// <param name="func"></param>
        private static void wYR(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime dt in func.Formula.DomainDates)
            {
                TypedData temp;
                if (func.Parameters.Count == 1)
                {
                    TypedData yearOffset = func.Parameters[0].Value(dt);
                    // A numeric non-zero offset shifts by whole years, truncated by the cast, so
                    // -1 gives the previous year's number and 2.5 adds two.
                    if (yearOffset.IsNumeric() && yearOffset.Value != 0)
                    {
                        temp = new TypedData(dt.AddYears((int)yearOffset.Value).Year);
                    }
                    else
                    {
                        temp = new TypedData(dt.Year);
                    }
                }
                else
                {
                    temp = TypedData.Blank;
                }
                func.Value.Add(dt, temp);
            }
        }

        #endregion 'W' Functions

        /// <summary>
        /// Returns the last Hourly/DailyLOG/Sensor value for a given location (strictly DateTime)
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static TypedData GetLastHValue(Calculation.Parameter parameter, DateTime dt)
        {
            TypedData td = TypedData.Blank;

            var pFunc = parameter.ParentFunction;
            // The cutoff is dt rendered by ToYYYYMMDDHHMM and later parsed as a 64-bit number for
            // comparison with key tails.
            string yyyymmddhhmm = DateTimeEx.ToYYYYMMDDHHMM(dt);
            // The parameter's flp string plus a dash is matched anywhere within each data key.
            string flp = parameter.LP.flp.ToString() + "-";
            // A key passes when it contains that text, its last four characters parse above 0, and
            // its last twelve parse strictly below the cutoff, which excludes a value stamped
            // exactly at dt. Int32.Parse and Int64.Parse throw FormatException if a matching key's
            // tail is not digits.
            List<string> keys = pFunc.Formula.Data.Keys.Where(xt => xt.Contains(flp) &&
                                                          Int32.Parse(xt.Substring(xt.Length - 4, 4)) > 0 &&
                                                          Int64.Parse(xt.Substring(xt.Length - 12, 12)) < Int64.Parse(yyyymmddhhmm)).ToList();
            // No matching key returns Blank before any sorting.
            if (keys.Count == 0) { return TypedData.Blank; }
            // Sorting places keys that share a prefix in order of their trailing digits, so the
            // last one holds the latest time.
            keys.Sort();

            int[] approvedTypes = new int[] { 0, 2, 4, 5, 6, 8 }; //,00 C,02 H,04 L,05 LOG,06 E
            // The scan walks backward from the latest key and stops at the first whose data type
            // is in the approved list; running past the first key returns Blank.
            int i = keys.Count - 1;
            while (true)
            {
                if (approvedTypes.Contains((int)pFunc.Formula.Data[keys[i]].Type)) { break; }
                i--;
                if (i == -1) { return TypedData.Blank; }
            }
            // The result copies the stored value and passes its type as an int.
            td = new TypedData(pFunc.Formula.Data[keys[i]].Value, (int)pFunc.Formula.Data[keys[i]].Type);
            return td;
        }
    }
}
