/*
 * Computes per-date results for formula functions: each worker marks the function Evaluated, walks
 * Formula.DomainDates in order, builds one TypedData for that day and adds it to func.Value keyed
 * by the day. The calendar workers (LOM, LOY, M_DATE) derive lengths and dates from the day or the
 * day's context date plus offsets. LOOK and LT combine parameter values directly. The M_ workers
 * load a TypedDataArray from the day's entry in func.Context and reduce it to an average, sum,
 * extreme, median, percentile, removal percentage, statistic or difference. The TNTC handling in
 * several workers follows one pattern: if the context has the TNTC_20000 or TNTC_63200 rule, TNTC
 * entries are converted to numbers first; otherwise a result that comes out Blank or TNTC becomes
 * the "TNTC" alpha code, and a numeric result gets the GreaterThan qualifier added. In most
 * workers a parameter count that does not match, or a day with no context, leaves that day Blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia.Calculation
{
    
    public partial class WorkerFunctions
    {
        /// <summary>
        /// Produces, for each domain date, the number of days in the month containing that date,
        /// measured under the MonthRule named by parameter 1 and optionally shifted by a day offset
        /// in parameter 0. A length of zero is reported as Blank, and any parameter count other
        /// than one or two also gives Blank.
        /// </summary>
        private static void wLOM(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                if (func.Parameters.Count == 1) // Date command only had one parameter entered, added a zero as a base for the second parameter
                {
                    // The added parameter stays in func.Parameters, so this only happens on the
                    // first domain date; every later date already sees two parameters.
                    func.Parameters.Add(new Parameter("0", func, func.Formula));
                }

                TypedData length;
                if (func.Parameters.Count == 2)
                {
                    TypedData t = func.Parameters[0].Value(day);
                    int tOM = func.Parameters[1].Value(day).ToInt32();
                    // Enum.IsDefined guards the cast, so a number that is not a defined MonthRule
                    // (for example a stray large value) falls back to the Calendar rule instead of
                    // producing an undefined enum value.
                    DateTimeEx.MonthRule tConstrainedToDate = Enum.IsDefined(typeof(DateTimeEx.MonthRule), tOM) ? (DateTimeEx.MonthRule)tOM : DateTimeEx.MonthRule.Calendar;
                    int iLengthOfMonth = 0;
                    if (t.IsNumeric() && t.Value != 0) // Specifying day offset
                    {
                        // The offset moves the date before the month is measured: with day = Jan
                        // 30 and t = 3 the month measured is the one containing Feb 2. A blank or
                        // non-numeric t, or an offset of 0, uses the day itself.
                        iLengthOfMonth = DateTimeEx.LengthOfMonth(day.AddDays((int)t.Value), tConstrainedToDate);
                    }
                    else
                    {
                        iLengthOfMonth = DateTimeEx.LengthOfMonth(day, tConstrainedToDate);
                    }

                    // A zero returned by LengthOfMonth is not passed on as the number 0; the day
                    // gets Blank.
                    if (iLengthOfMonth != 0)
                    {
                        length = new TypedData(iLengthOfMonth); 
                    }
                    else
                    {
                        length = TypedData.Blank; 
                    }
                }
                else
                {
                    length = TypedData.Blank;
                }
                func.Value.Add(day, length);
            }  
        }

        /// <summary>
        /// Treats parameter 0 as a one-based selector into the parameters that follow it and
        /// returns the selected parameter's value for the day. For example, with four parameters
        /// and a key of 2 the result is parameter 2's value; a key of 0, a negative key, or a key
        /// of 4 or more leaves the day Blank.
        /// </summary>
        private static void wLOOK(Function func)
        {
            func.funcState = Function.State.Evaluated;
            List<Parameter> pLook = func.Parameters;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData ret = TypedData.Blank;

                if (pLook.Count >= 1)
                {
                    int iKey = pLook[0].Value(day).ToInt32();
                    // The lower bound excludes index 0 so the selector never returns itself, and
                    // the upper bound keeps the index inside the list.
                    if ((iKey > 0) && (iKey < pLook.Count))
                    {
                        ret = pLook[iKey].Value(day);
                    }
                }

                func.Value.Add(day, ret);
            }
        }

        /// <summary>
        /// Produces 366 or 365 for each domain date depending on whether the year is a leap year,
        /// after an optional whole-year offset taken from the single parameter. Any other parameter
        /// count gives Blank.
        /// </summary>
        private static void wLOY(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData length;
                if (func.Parameters.Count == 1)
                {
                    TypedData ty = func.Parameters[0].Value(day);
                    if (ty.IsNumeric() && ty.Value != 0) // Specifying year offset
                    {
                        // Example: a day in 2023 with an offset of 1 checks 2024, which is a leap
                        // year, so the result is 366. With an offset of 0 or a non-numeric
                        // parameter, the day's own year is used.
                        length = new TypedData(DateTime.IsLeapYear(day.AddYears(ty.ToInt32()).Year) ? 366 : 365); 
                    }
                    else
                    {
                        length = new TypedData(DateTime.IsLeapYear(day.Year) ? 366 : 365); 
                    }
                }
                else
                {
                    length = TypedData.Blank;
                }
                func.Value.Add(day, length);
            }
        }

        /// <summary>
        /// Compares the two parameter values for each day using TypedData's less-than operator and
        /// stores the boolean result as TypedData. When the function does not have exactly two
        /// parameters, the day gets numeric 0.0, not Blank.
        /// </summary>
        private static void wLT(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData e;
                if (func.Parameters.Count == 2)
                {
                    TypedData t1 = func.Parameters[0].Value(day);
                    TypedData t2 = func.Parameters[1].Value(day);
                    e = new TypedData(t1 < t2);
                }
                else
                {
                    e = new TypedData(0.0);
                }
                func.Value.Add(day, e);
            }
        }

        /// <summary>
        /// Averages the data the day's context selects, and picks the averaging route from the
        /// context's special rules. VAQL contexts with extra included data are queried without that
        /// data, and it is appended afterwards. Num_LTHalf uses a geometric mean for fecal
        /// parameters, returns the largest value when every value is censored, and otherwise
        /// normalizes and averages. Without Num_LTHalf, TNTC values are converted or turned into a
        /// qualified result, and the result type follows the context's DataMethod.
        /// </summary>
        private static void wM_AVG(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData tavg = TypedData.Blank;
                // Days with no context entry keep the Blank default.
                if (func.Context.ContainsKey(day))
                {
                    TypedDataArray ta;
                    if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.VAQL) && func.Context[day].IncludedData != null)
                    {
                        var includedData = func.Context[day].IncludedData;
                        // The context's IncludedData is cleared here and is not restored
                        // afterwards, so the context stays without it after this day is evaluated.
                        func.Context[day].IncludedData = null; // Remove the extra included data before the query is run
                        ta = new TypedDataArray(func.Context[day]);
                        ta.AddRange(includedData); // Add the included data after the query
                        // Disposition is applied after AddRange, so it is applied to the array
                        // that already holds the included data as well as the query results.
                        ta.ApplyDisposition(func.Context[day]);
                    }
                    else
                    {
                        // Built with range Unknown, so the kind of range comes from the context
                        // itself.
                        ta = new TypedDataArray(dataData.Range.Unknown, func.Context[day], false, true, func); // Special ranges (i.e. TDAY) are handled within the Context and Query classes
                    }

                    if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.Num_LTHalf))
                    {
                        // For fecal parameters the average is a geometric mean, and censored
                        // values count at their reported number.
                        if (dataParameter.IsFecal(func.Context[day].ParName))
                        {
                            TypedDataArray tavgfc = new TypedDataArray();
                            for (int i = 0; i < ta.Count; i++)
                            {
                                TypedData tdfc = ta[i];
                                // LessThan, NonDetect and GreaterThan entries are rebuilt as plain
                                // Data with the same value, decimal places and source, so for
                                // example "<10" enters the geometric mean as 10.
                                if (tdfc.Type == TypedData.DataType.LessThan || tdfc.Type == TypedData.DataType.NonDetect || tdfc.Type == TypedData.DataType.GreaterThan)
                                {
                                    tdfc = new TypedData(tdfc.Value, TypedData.DataType.Data, tdfc.DecimalPlaces).WithSource(tdfc.Source);
                                }
                                tavgfc.Add(tdfc);
                            }
                            tavg = tavgfc.GMean();
                        }
                        else if (ta.Where(x => x.Type != TypedData.DataType.Blank).All(x => x.Type == TypedData.DataType.NonDetect || x.Type == TypedData.DataType.LessThan))
                        {
                            // When every non-blank value is NonDetect or LessThan, the result is
                            // the largest of them with its qualifier kept, not an average. If all
                            // values are Blank, All is true for the empty sequence and Max of the
                            // whole array is taken.
                            tavg = ta.Max();
                        }
                        else
                        {
                            // Mixed censored and detected values are normalized with the Default
                            // method before averaging; the seven-day check below then decides
                            // whether the context's DataAvgType is applied.
                            ta.Normalize(TypedData.GenericMethod.Default);

                            // If average over 7 days, limits shouldn't turn numbers into ranges, so always average as Num_LTHalf regardless of what user selects
                            if (func.Context[day].DataRangeType == dataFormula.Context.RangeType.SevenDay)
                            {
                                tavg = ta.Avg();
                            }
                            else
                            {
                                tavg = ta.Avg(func.Context[day].DataAvgType);
                            }
                        }
                    }
                    else
                    {
                        // The TNTC check is made before any conversion, so the flag still records
                        // that TNTC values were present after ConvertTNTC has replaced them.
                        bool fTNTC = ta.Any(x => x.IsTNTC());
                        if (fTNTC)
                        {
                            if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) || func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                            {
                                ta.ConvertTNTC(false); // If enhanced average rules apply then TNTC values are converted to a number value
                            }
                        }

                        // If average over 7 days, limits shouldn't turn numbers into ranges, so always average as Num_LTHalf regardless of what user selects
                        if (func.Context[day].DataRangeType == dataFormula.Context.RangeType.SevenDay)
                        {
                            // Same seven-day rule as in the Num_LTHalf branch: seven-day ranges
                            // use the plain Avg() overload, and other ranges pass the context's
                            // DataAvgType.
                            tavg = ta.Avg();
                        }
                        else
                        {
                            tavg = ta.Avg(func.Context[day].DataAvgType);
                        }

                        // This check runs even when the TNTC values were converted, so a numeric
                        // average taken over converted values is still marked GreaterThan.
                        if (fTNTC)
                        {
                            // If average is now blank, ensure a TNTC value is generated. Cannot handle the average value itself as TNTC
                            if (tavg.IsBlank() || tavg.IsTNTC())
                            {
                                // The alpha code "TNTC" is returned in place of a number when the
                                // average is Blank or TNTC.
                                tavg = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                            }
                            else
                            {
                                // TNTC values were left out of the average, so the resulting average is reported as greater than
                                tavg = new TypedData(tavg.Value, (tavg.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                            }
                        }
                        else
                        {
                            // Without TNTC, the average's result type is mapped back to a data
                            // type using the context's DataMethod, so the stored type follows the
                            // context's reporting method.
                            tavg = new TypedData(tavg.Value, tavg.Type.ToResultType().ToDataType(func.Context[day].DataMethod));
                        }
                    }
                }

                func.Value.Add(day, tavg);
            }
        }

        /// <summary>
        /// Subtracts the value recorded on a second date from the value recorded at the day's
        /// context date. The second date is resolved from the third parameter's text relative to
        /// the day. If either value is missing, zero is used in its place, so the function needs
        /// exactly three parameters and otherwise leaves the day Blank.
        /// </summary>
        private static void wM_COMP(Function func)
        {
            func.funcState = Function.State.Evaluated;

            // Parameter 0's LP is read before the count check, so parameter 0 must exist even for
            // days that end up Blank.
            var tLP = func.Parameters[0].LP;
            // The parent context holds the LP's facility, location and parameter. Its DateTime is
            // moved to each day so that date text in args[2] resolves relative to the current day.
            dataFormula.Context contextParent = new dataFormula.Context(tLP.flp.facility, tLP.flp.location, tLP.flp.parameter, tLP.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData amount = TypedData.Blank;
                if (func.Parameters.Count == 3)
                {
                    List<string> args = func.ParametersToList(day);
                    // Update domain contexts
                    contextParent.DateTime = day;
                    dataFormula.Context context = func.Context[day];
                    // The first value is the first entry of an Exact-range read at the context's
                    // current date.
                    TypedData t1 = new TypedDataArray(dataData.Range.Exact, context, true, true, func).FirstOrDefault();
                    if (t1.IsBlank())
                    {
                        t1 = new TypedData(0).WithSource(t1.Source); // Return zero when no data is available for the first day
                    }
                    // This changes the shared context stored in func.Context for this day: its
                    // DateTime becomes the resolved date and PriorTo is one day later. For
                    // example, a resolved date of March 5 limits the second read to before March
                    // 6.
                    context.DateTime = dataFormula.DateIntoContext(args[2], null, contextParent).DateTime;
                    context.PriorTo = context.DateTime.AddDays(1);
                    TypedData t2 = new TypedDataArray(dataData.Range.Exact, context, true, true, func).FirstOrDefault();
                    if (t2.IsBlank())
                    {
                        t2 = new TypedData(0).WithSource(t2.Source); // Return zero when no data is available for the second day
                    }

                    // Uses TypedData subtraction. Example: t1 = 100 and a missing t2 gives 100 - 0
                    // = 100.
                    amount = t1 - t2;
                }
                func.Value.Add(day, amount);
            }
        }

        /// <summary>
        /// Counts the numeric values in the Daily range selected by the day's context. It requires
        /// exactly three parameters; otherwise the day stays Blank. Parameter 0's LP is read before
        /// the loop, so that parameter must exist.
        /// </summary>
        private static void wM_COUNT(Function func)
        {
            func.funcState = Function.State.Evaluated;

            var tLP = func.Parameters[0].LP;
            dataFormula.Context contextParent = new dataFormula.Context(tLP.flp.facility, tLP.flp.location, tLP.flp.parameter, tLP.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData cnt = TypedData.Blank;
                if (func.Parameters.Count == 3)
                {
                    List<string> args = func.ParametersToList(day);
                    // Update domain contexts
                    contextParent.DateTime = day;
                    dataFormula.Context context = func.Context[day];
                    // The count comes only from the day's context with the Daily range; the parent
                    // context's date is set but not used in this read.
                    cnt = new TypedDataArray(dataData.Range.Daily, context, true, true, func).CountNumeric(); // Return 0 when no data is available
                }
                func.Value.Add(day, cnt);
            }
        }

        /// <summary>
        /// Same as wM_COUNT, except that the values are read through the Hourly range, so the count
        /// is of the hourly values the day's context selects.
        /// </summary>
        private static void wM_COUNTH(Function func)
        {
            func.funcState = Function.State.Evaluated;

            var tLP = func.Parameters[0].LP;
            dataFormula.Context contextParent = new dataFormula.Context(tLP.flp.facility, tLP.flp.location, tLP.flp.parameter, tLP.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData cnt = TypedData.Blank;
                if (func.Parameters.Count == 3)
                {
                    List<string> args = func.ParametersToList(day);
                    // Update domain contexts
                    contextParent.DateTime = day;
                    dataFormula.Context context = func.Context[day];
                    cnt = new TypedDataArray(dataData.Range.Hourly, context, true, true, func).CountNumeric(); // Return 0 when no data is available
                }
                func.Value.Add(day, cnt);
            }
        }

        /// <summary>
        /// Returns a month boundary or month length derived from the day's context date. Parameter
        /// 0 is a month offset, parameter 1 the MonthRule and parameter 2 a mode from 0 to 4. It
        /// requires exactly three parameters, and any mode outside 0 to 4 leaves the day Blank.
        /// </summary>
        private static void wM_DATE(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData dateValue = TypedData.Blank;
                if (func.Parameters.Count == 3)
                {
                    TypedData t = func.Parameters[0].Value(day);
                    int iConstrainedToDate = func.Parameters[1].Value(day).ToInt32();
                    // Same fallback as in wLOM: a number that is not a defined MonthRule uses
                    // Calendar.
                    DateTimeEx.MonthRule constrainedToDate = Enum.IsDefined(typeof(DateTimeEx.MonthRule), iConstrainedToDate) ? (DateTimeEx.MonthRule)iConstrainedToDate : DateTimeEx.MonthRule.Calendar;

                    dataFormula.Context context = func.Context[day];
                    // The month offset moves this local date. The switch below works from this
                    // date and the context date.
                    var date = t.IsNumeric() && t.Value != 0 ? context.DateTime.AddMonths(t.ToInt32()) : context.DateTime;

                    // Modes 0 and 2 return Julian dates typed as Date, modes 1 and 3 return day
                    // counts, and mode 4 returns a month length.
                    switch (func.Parameters[2].Value(day).ToInt32())
                    {
                        case 0: // Default: returns Julian date of the first day of the month of day constrained to nearest calendar month
                            dateValue = new TypedData(DateTimeEx.ToJulian(DateTimeEx.FirstOfMonth(date, constrainedToDate)), TypedData.DataType.Date);
                            break;
                        case 1: // Distance: returns the distance (in days) between the parameter and the first day of the month of day constrained to nearest calendar month
                            // The distance is measured from the unshifted context date, not from
                            // the shifted date. Example: if the first of the shifted month is Feb
                            // 1 and the context date is Jan 10, the result is 22.
                            dateValue = new TypedData((double)(DateTimeEx.FirstOfMonth(date, constrainedToDate) - context.DateTime).Days);
                            break;
                        case 2: // Returns Julian date of the last day of the month of day constrained to nearest calendar month
                            dateValue = new TypedData(DateTimeEx.ToJulian(DateTimeEx.LastOfMonth(date, constrainedToDate)), TypedData.DataType.Date);
                            break;
                        case 3: // Distance: returns the distance (in days) between the parameter and the last day of the month of day constrained to nearest calendar month
                            // Same as mode 1 but measured to the last day of the month; the result
                            // can be negative when a negative month offset moves the date before
                            // the context date.
                            dateValue = new TypedData((double)(DateTimeEx.LastOfMonth(date, constrainedToDate) - context.DateTime).Days);
                            break;
                        case 4: // Number of days in month that contains parameter constrained to nearest calendar month
                            dateValue = new TypedData(DateTimeEx.LengthOfMonth(date, constrainedToDate));
                            break;
                    }
                }
                func.Value.Add(day, dateValue);
            }
        }

        /// <summary>
        /// Takes the geometric mean of the Daily range selected by the day's context. Unlike the
        /// sum, average and extremes, it never converts TNTC values under the TNTC_20000 or
        /// TNTC_63200 rules. Any TNTC present makes a Blank or TNTC mean the "TNTC" code, and a
        /// numeric mean GreaterThan.
        /// </summary>
        private static void wM_GMEAN(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData tgm = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    TypedDataArray ta = new TypedDataArray(dataData.Range.Daily, func.Context[day], false, true, func);
                    tgm = ta.GMean();

                    if (ta.Any(x => x.IsTNTC()))
                    {
                        if (tgm.IsBlank() || tgm.IsTNTC())
                        {
                            tgm = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            // A numeric mean taken while TNTC values were present is given the
                            // GreaterThan qualifier on top of its existing result type.
                            tgm = new TypedData(tgm.Value, (tgm.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        // Without TNTC, the result type is mapped back through the context's
                        // DataMethod.
                        tgm = new TypedData(tgm.Value, tgm.Type.ToResultType().ToDataType(func.Context[day].DataMethod));
                    }
                }

                func.Value.Add(day, tgm);
            }
        }

        /// <summary>
        /// Returns either the maximum of the day's data or, in a locate mode, information about
        /// where the maximum falls. Parameters 3 and 5 are each split at 256 into a value part and
        /// a flag part. The instance value picks which occurrence to use, and flags 4, 8 and 16 in
        /// parameter 3 select the locate mode. Parameters 3 and 5 are read without a count check.
        /// </summary>
        private static void wM_MAX(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData mx = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    int instance = 0;
                    int method = 0;
                    int instanceFlags = 0;
                    int methodFlags = 0;

                    dataFormula.SplitInt32(func.Parameters[3].Value(day).ToInt32(), 256, ref instance, ref instanceFlags); // Instance of max value
                    if (instance > 0) instance--; // Change ordinal to zero-based index
                    dataFormula.SplitInt32(func.Parameters[5].Value(day).ToInt32(), 256, ref method, ref methodFlags); // Located now and max limited at
                    // Each SplitFlag call tests one flag bit and builds locateMode from the bits
                    // found. 4 and 8 together give 12, the time-of-day mode; other combinations
                    // such as 20 reach the default case and leave Blank.
                    int locateMode = (dataFormula.SplitFlag(ref instanceFlags, 4) ? 4 : 0) | (dataFormula.SplitFlag(ref instanceFlags, 8) ? 8 : 0) | (dataFormula.SplitFlag(ref instanceFlags, 16) ? 16 : 0);
                    if (locateMode == 0)
                    {
                        TypedDataArray ta = new TypedDataArray(dataData.Range.Unknown, func.Context[day], false, true, func);

                        // Num_LTHalf: if all non-blank values are censored, the largest censored
                        // value is returned as is; otherwise the values are normalized with
                        // Default before Max.
                        if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.Num_LTHalf))
                        {
                            if (ta.Where(x => x.Type != TypedData.DataType.Blank).All(x => x.Type == TypedData.DataType.NonDetect || x.Type == TypedData.DataType.LessThan))
                            {
                                mx = ta.Max();
                            }
                            else
                            {
                                ta.Normalize(TypedData.GenericMethod.Default);
                                mx = ta.Max();
                            }
                        }
                        else if (!func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) &&
                                 !func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200) &&
                                 ta.Any(x => x.IsTNTC()))
                        {
                            // Without either TNTC conversion rule, any TNTC value makes the
                            // maximum the "TNTC" code, because the true maximum is unknown.
                            mx = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000)
                                || func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                            {
                                ta.ConvertTNTC(false); // If enhanced max rules apply then TNTC values are converted to a number value
                            }

                            mx = ta.Max();
                        }
                    }
                    else
                    {
                        TypedDataArray ta = new TypedDataArray(dataData.Range.Unknown, func.Context[day], false, true, func);
                        // In locate modes the maximum is taken from the raw array, with none of
                        // the Num_LTHalf or TNTC rules above. A non-numeric maximum leaves the day
                        // Blank.
                        TypedData fmax = ta.Max();
                        if (fmax.IsNumeric())
                        {
                            // fta holds the entries ToArrayLimit selects against a limit made by
                            // ShiftLimit from the maximum's value and type. The zero-based
                            // instance then indexes into fta.
                            TypedDataArray fta = ta.ToArrayLimit(new TypedData(dataFormula.ShiftLimit(fmax.Value, false), fmax.Type), TypedDataArray.LimitType.Max);
                            switch (locateMode)
                            {
                                case 4: // Days from base date
                                    var fmt = fta.ElementAtOrDefault(instance);
                                    // The result is in whole days from the context date to the
                                    // entry's source time. Example: context Jan 1 00:00 and source
                                    // Jan 4 06:00 give 3, because TimeSpan.Days drops the partial
                                    // day. A source without a date and time gives Blank.
                                    mx = fmt.Source.HasDateTime ? new TypedData(((TimeSpan)(fmt.Source.DateTime - func.Context[day].DateTime)).Days) : TypedData.Blank;
                                    break;
                                case 8: // Day
                                    mx = fta.ElementAtOrDefault(instance);
                                    break;
                                case 12: // Time of day in minutes
                                    var ftd = fta.ElementAtOrDefault(instance);
                                    // TimeOfDayHourly is taken from the entry's source time, and
                                    // its minutes are floored to a whole number.
                                    mx = ftd.Source.HasDateTime ? new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(ftd.Source.DateTime).TotalMinutes)) : TypedData.Blank;
                                    break;
                                case 16: // Number of data values at the given instance
                                    // This mode ignores the instance and returns how many entries
                                    // fta holds.
                                    mx = new TypedData(fta.Count);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                func.Value.Add(day, mx);
            }   
        }

        /// <summary>
        /// Takes the median of the data the day's context selects through the Unknown range. It has
        /// no TNTC or censored-value handling, and days with no context stay Blank.
        /// </summary>
        private static void wM_MED(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData tmd = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    TypedDataArray ta = new TypedDataArray(dataData.Range.Unknown, func.Context[day], false, true, func);
                    tmd = ta.Median();
                }
                func.Value.Add(day, tmd);
            }
        }

        /// <summary>
        /// Mirrors wM_MAX for the minimum, using the same split of parameters 3 and 5 at 256 and
        /// the same locate modes. In value mode, Num_LTHalf always normalizes before Min. Unlike
        /// the maximum, it has no separate case for censored-only data.
        /// </summary>
        private static void wM_MIN(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData mn = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    int instance = 0;
                    int method = 0;
                    int instanceFlags = 0;
                    int methodFlags = 0;

                    dataFormula.SplitInt32(func.Parameters[3].Value(day).ToInt32(), 256, ref instance, ref instanceFlags); // Instance of min value
                    if (instance > 0) instance--; // Change ordinal to zero-based index
                    dataFormula.SplitInt32(func.Parameters[5].Value(day).ToInt32(), 256, ref method, ref methodFlags); // Located now and min limited at
                    TypedDataArray ta = new TypedDataArray(dataData.Range.Unknown, func.Context[day], false, true, func);
                    int locateMode = (dataFormula.SplitFlag(ref instanceFlags, 4) ? 4 : 0) | (dataFormula.SplitFlag(ref instanceFlags, 8) ? 8 : 0) | (dataFormula.SplitFlag(ref instanceFlags, 16) ? 16 : 0);
                    if (locateMode == 0)
                    {
                        if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.Num_LTHalf))
                        {
                            ta.Normalize(TypedData.GenericMethod.Default);
                            mn = ta.Min();
                        }
                        else
                        {
                            // Records whether TNTC values were present before ConvertTNTC can
                            // replace them, so the checks after Min still know about them.
                            bool fTNTC = ta.Count(x => x.IsTNTC()) > 0;
                            if (fTNTC)
                            {
                                if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000)
                                    ||
                                    func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                                {
                                    ta.ConvertTNTC(false); // If enhanced min rules apply then TNTC values are converted to a number value
                                }
                            }
                            mn = ta.Min();
                            if (fTNTC)
                            {
                                if (mn.IsBlank() || mn.IsTNTC())
                                {
                                    // If conversion was applied and the minimum is still Blank or
                                    // TNTC, the value from Min is kept as is; only without the
                                    // conversion rules is it replaced by the "TNTC" code.
                                    if (!func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) &&
                                        !func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                                    {
                                        mn = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                                    }
                                }
                                else
                                {
                                    // TNTC values were left out of the minimum, so the resulting minimum is reported as greater than
                                    mn = new TypedData(mn.Value,
                                        (mn.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                                }
                            }
                            else
                            {
                                // Without TNTC, the minimum's result type is mapped back through
                                // the context's DataMethod, as in the average and sum.
                                mn = new TypedData(mn.Value,
                                    mn.Type.ToResultType().ToDataType(func.Context[day].DataMethod));
                            }
                        }
                    }
                    else
                    {
                        // Unlike wM_MAX, locate modes normalize with the context's DataMethod
                        // before taking the minimum, so censored values enter in their normalized
                        // form.
                        ta.Normalize(func.Context[day].DataMethod);
                        TypedData fmin = ta.Min();
                        if (fmin.IsNumeric())
                        {
                            // The limit is built from the minimum the same way wM_MAX builds it
                            // from the maximum. The switch below reads fta with the same meanings
                            // for modes 4, 8, 12 and 16.
                            TypedDataArray fta = ta.ToArrayLimit(new TypedData(dataFormula.ShiftLimit(fmin.Value, false), fmin.Type), TypedDataArray.LimitType.Max);
                            switch (locateMode)
                            {
                                case 4: // Days from base date
                                    TypedData fmt = fta.ElementAtOrDefault(instance);
                                    mn = fmt.Source.HasDateTime ? new TypedData(((TimeSpan)(fmt.Source.DateTime - func.Context[day].DateTime)).Days) : TypedData.Blank;
                                    break;
                                case 8: // Day
                                    mn = fta.ElementAtOrDefault(instance);
                                    break;
                                case 12: // Time of day in minutes
                                    var ftd = fta.ElementAtOrDefault(instance);
                                    mn = ftd.Source.HasDateTime ? new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(ftd.Source.DateTime).TotalMinutes)) : TypedData.Blank;
                                    break;
                                case 16: // Number of data values at the given instance
                                    mn = new TypedData(fta.Count);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                func.Value.Add(day, mn);
            }
        }

        /// <summary>
        /// Returns the value at the position given by parameter 6 within the data the day's context
        /// selects. It requires exactly eight parameters, otherwise the day is Blank. TNTC values
        /// are always converted first, whatever the context's rules are.
        /// </summary>
        private static void wM_NTH(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData pct;
                if (func.Parameters.Count == 8)
                {
                    dataFormula.Context context = func.Context[day];
                    {
                        var values = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                        values.ConvertTNTC(false);
                        pct = values.Nth(func.Parameters[6].Value(day).ToInt32());
                    }
                    // If Nth still yields TNTC after conversion, it is replaced by the plain
                    // "TNTC" alpha code.
                    if (pct.IsTNTC())
                    {
                        pct = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                }
                else
                {
                    pct = TypedData.Blank;
                }
                func.Value.Add(day, pct);
            }
        }

        /// <summary>
        /// Returns a percentile of the day's data, with parameter 6 as the percentile and the value
        /// part of parameter 3, split at 256, as the default passed to Percentile. It requires
        /// exactly eight parameters, and TNTC values are converted first, whatever the context's
        /// rules are.
        /// </summary>
        private static void wM_PCT(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData pct;
                if (func.Parameters.Count == 8)
                {
                    int iPctDefault = 0;
                    int iPctMethod = 0;
                    // Only iPctDefault is passed on; the flag part in iPctMethod is not used later
                    // in this method.
                    dataFormula.SplitInt32(func.Parameters[3].Value(day).ToInt32(), 256, ref iPctDefault, ref iPctMethod);
                    dataFormula.Context context = func.Context[day];
                    {
                        var values = new TypedDataArray(dataData.Range.Unknown, context, false, true, func);
                        values.ConvertTNTC(false);
                        pct = values.Percentile(func.Parameters[6].Value(day).ToDouble(), iPctDefault);
                    }
                    if (pct.IsTNTC())
                    {
                        pct = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                    }
                }
                else
                {
                    pct = TypedData.Blank;
                }
                func.Value.Add(day, pct);
            }
        }

        /// <summary>
        /// Computes a monthly percent removal between the day's context and its associated context,
        /// using the method chosen by parameter 3. It requires exactly five parameters and an
        /// associated context; otherwise the day is Blank. Methods 0, 1 and 3 average the daily
        /// removals, methods 2 and 4 take the removal of the averages, and any other method gives
        /// Blank.
        /// </summary>
        private static void wM_REM(Function func)
        {
            func.funcState = Function.State.Evaluated;

            List<Parameter> pRem = func.Parameters;
            FLP flp = func.Formula.formulaFLP;
            dataFormula.Context cRem = new dataFormula.Context(flp.facility, flp.location, flp.parameter, func.Formula.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData remvl = TypedData.Blank;
                if (pRem.Count == 5)
                {
                    List<string> args = func.ParametersToList(day);
                    dataFormula.Context cnt = func.Context[day];
                    if (cnt.AssociatedContext != null)
                    {
                        // Both parameter names are reduced to their base parameter in the shared
                        // contexts before any data is read, so every case below queries base
                        // parameters. The change stays in func.Context.
                        cnt.ParName = dataFormula.BaseParameter(cnt.ParName, null);
                        cnt.AssociatedContext.ParName = dataFormula.BaseParameter(cnt.AssociatedContext.ParName, null);
                        switch (pRem[3].Value(day).ToInt32())
                        {
                            case 0:
                            case 1:
                                {
                                    // Average of daily percent removals
                                    dataFormula.Context outCnt1 = dataFormula.SplitLPIntoContext("LP(~,@)", null, cnt); //gets relevant to primary and translates into outCnt
                                    // In cases 0 and 1, each side's context is first converted
                                    // through the LP(~,@) pattern, and the MonthDaily range is
                                    // read from that converted context.
                                    TypedDataArray ta1 = new TypedDataArray(dataData.Range.MonthDaily, outCnt1, true, true, func);
                                    dataFormula.Context outCnt2 = dataFormula.SplitLPIntoContext("LP(~,@)", null, cnt.AssociatedContext); //gets relevant to secondary and translates into outCnt
                                    TypedDataArray ta2 = new TypedDataArray(dataData.Range.MonthDaily, outCnt2, true, true, func);
                                    // ApplyFunction pairs ta1 with ta2 through PercentRemoval, and
                                    // the removals are then averaged from ta1.
                                    ta1.ApplyFunction(ta2, dataFormula.PercentRemoval);
                                    remvl = ta1.Avg();
                                    break;
                                }
                            case 2:
                                {
                                    // Percent removal of the averages of dependent and independent parameters
                                    TypedDataArray tad = new TypedDataArray(dataData.Range.MonthDaily, cnt, true, true, func);
                                    TypedDataArray tai = new TypedDataArray(dataData.Range.MonthDaily, cnt.AssociatedContext, true, true, func);
                                    // Taking the removal of the two monthly averages generally
                                    // differs from averaging the daily removals when daily values
                                    // vary.
                                    remvl = dataFormula.PercentRemoval(tad.Avg(), tai.Avg());
                                    break;
                                }
                            case 3:
                                {
                                    // Average of daily percent removals
                                    TypedDataArray tad = new TypedDataArray(dataData.Range.MonthDaily, cnt, true, true, func);
                                    // Case 3 computes the same kind of result as cases 0 and 1 but
                                    // reads both contexts directly, without the LP(~,@)
                                    // conversion.
                                    TypedDataArray tai = new TypedDataArray(dataData.Range.MonthDaily, cnt.AssociatedContext, true, true, func);
                                    tad.ApplyFunction(tai, dataFormula.PercentRemoval);
                                    remvl = tad.Avg();
                                    break;
                                }
                            case 4:
                                {
                                    // Percent removal of daily averages
                                    dataFormula.Context outCnt1 = dataFormula.SplitLPIntoContext("LP(~,@)", null, cnt);
                                    TypedDataArray ta1 = new TypedDataArray(dataData.Range.MonthDaily, outCnt1, true, true, func);
                                    dataFormula.Context outCnt2 = dataFormula.SplitLPIntoContext("LP(~,@)", null, cnt.AssociatedContext);
                                    TypedDataArray ta2 = new TypedDataArray(dataData.Range.MonthDaily, outCnt2, true, true, func);
                                    // Case 4 combines the LP(~,@) conversion with
                                    // removal-of-averages, the counterpart of case 2.
                                    remvl = dataFormula.PercentRemoval(ta1.Avg(), ta2.Avg());
                                    break;
                                }
                            default:
                                {
                                    remvl = TypedData.Blank;
                                    break;
                                }
                        }
                    }
                    else
                        remvl = TypedData.Blank;
                }
                else
                    remvl = TypedData.Blank;
                func.Value.Add(day, remvl);
            }
        }

        /// <summary>
        /// Computes a statistic chosen by parameter 3 from the dependent data in the day's context
        /// and, when available, the independent data from its associated context. It requires
        /// exactly five parameters; otherwise the day is Blank.
        /// </summary>
        private static void wM_STAT(Function func)
        {
            func.funcState = Function.State.Evaluated;

            var tLP = func.Parameters[0].LP;
            dataFormula.Context contextParent = new dataFormula.Context(tLP.flp.facility, tLP.flp.location, tLP.flp.parameter, tLP.DateRange.BeginDate, TypedData.GenericMethod.Preserve);
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData stat = TypedData.Blank;
                List<Parameter> argStat = func.Parameters;
                if (argStat.Count == 5)
                {
                    List<string> args = func.ParametersToList(day);
                    // Update domain contexts
                    contextParent.DateTime = day;
                    dataFormula.Context context = func.Context[day];
                    TypedDataArray dependent = new TypedDataArray(dataData.Range.Unknown, context, true, true, func);

                    TypedDataArray independent = null;
                    // The independent array is built only when an associated context exists and
                    // its data source has an LP; otherwise null is passed to Stat.
                    if (context.AssociatedContext != null && context.AssociatedContext.DataSource.HasLP)
                        independent = new TypedDataArray(dataData.Range.Unknown, context.AssociatedContext, true, true, func);
                    int stsnum = 0;
                    // The parameter's text in args[3] must parse as an integer, but the selector
                    // passed to Stat is the evaluated value of parameter 3. A text that does not
                    // parse, such as an expression, leaves Blank even when its value is an
                    // integer.
                    if (int.TryParse(args[3], out stsnum))
                    {
                        stat = dataFormula.Stat(dependent, independent, argStat[3].Value(day).ToInt32());
                    }
                }

                func.Value.Add(day, stat);
            }
        }

        /// <summary>
        /// Takes the standard deviation of the Daily range selected by the day's context. It has no
        /// TNTC or censored-value handling, and days with no context stay Blank.
        /// </summary>
        private static void wM_STDEV(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData stdev = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    TypedDataArray ta = new TypedDataArray(dataData.Range.Daily, func.Context[day], false, true, func);
                    stdev = ta.StDev();
                }
                func.Value.Add(day, stdev);
            }
        }

        /// <summary>
        /// Sums the Daily range selected by the day's context. TNTC values are converted under the
        /// TNTC_20000 or TNTC_63200 rules. A sum taken while TNTC values were present becomes the
        /// "TNTC" code if it is Blank or TNTC, and is marked GreaterThan otherwise.
        /// </summary>
        private static void wM_SUM(Function func)
        {
            func.funcState = Function.State.Evaluated;

            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData sm = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    TypedDataArray ta = new TypedDataArray(dataData.Range.Daily, func.Context[day], false, true, func);
                    bool fTNTC = ta.Any(x => x.IsTNTC());
                    if (fTNTC)
                    {
                        if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000)
                            || func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            ta.ConvertTNTC(false); // If enhanced sum rules apply then TNTC values are converted to a number value
                        }
                    }
                    sm = ta.Sum();
                    if (fTNTC)
                    {
                        // Even when the conversion rules apply, a Blank or TNTC sum is reported as
                        // "TNTC"; wM_SUM2 handles this case differently.
                        if (sm.IsBlank() || sm.IsTNTC())
                        {
                            sm = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            // The sum has TNTC and TNTC not used then it is greater than
                            sm = new TypedData(sm.Value, (sm.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        sm = new TypedData(sm.Value, sm.Type.ToResultType().ToDataType(func.Context[day].DataMethod));
                    }
                }
                func.Value.Add(day, sm);
            }
        }

        /// <summary>
        /// Same as wM_SUM with two differences: it reads through the Unknown range, so the context
        /// decides the kind of range, and a Blank sum after conversion under the TNTC_20000 or
        /// TNTC_63200 rules stays Blank instead of becoming "TNTC".
        /// </summary>
        private static void wM_SUM2(Function func)
        {
            func.funcState = Function.State.Evaluated;
            foreach (DateTime day in func.Formula.DomainDates)
            {
                TypedData sm = TypedData.Blank;
                if (func.Context.ContainsKey(day))
                {
                    TypedDataArray ta = new TypedDataArray(dataData.Range.Unknown, func.Context[day], false, true, func);
                    bool fTNTC = ta.Any(x => x.IsTNTC());
                    if (fTNTC)
                    {
                        if (func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000)
                            || func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                        {
                            ta.ConvertTNTC(false); // If enhanced sum rules apply then TNTC values are converted to a number value
                        }
                    }
                    sm = ta.Sum();
                    if (fTNTC)
                    {
                        // A Blank sum becomes "TNTC" only when neither conversion rule applied; a
                        // sum that is itself TNTC always becomes the alpha code.
                        if (sm.IsBlank())
                        {
                            if (!func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_20000) &&
                                !func.Context[day].SpecialRule.ContainsFlag(TypedDataArray.SpecialRuleType.TNTC_63200))
                            {
                                sm = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                            }
                        }
                        else if (sm.IsTNTC())
                        {
                            sm = new TypedData("TNTC", TypedData.DataType.AlphaCode);
                        }
                        else
                        {
                            // The sum has TNTC and TNTC not used then it is greater than
                            sm = new TypedData(sm.Value, (sm.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                        }
                    }
                    else
                    {
                        // Without TNTC, the sum's result type is mapped back through the context's
                        // DataMethod.
                        sm = new TypedData(sm.Value, sm.Type.ToResultType().ToDataType(func.Context[day].DataMethod));
                    }
                }
                func.Value.Add(day, sm);
            }
        }
    }
}
