/*
 * Readiness and data-range routines for formula functions: most take a Function, walk its
 * Parameters, move LP parameters still in Initial to GetData with a date range, mark constants and
 * blanks HaveData, and count how many parameters are ready. When the count reaches the routine's
 * threshold, the routine may pad optional parameters with BLANK or "0" placeholders, build one
 * dataFormula.Context per date in Formula.DomainDates into func.Context, and give the function's
 * own LP a DateRange that covers every context's span before moving that LP to GetData. Setting
 * funcState to Defined signals readiness; apart from argument-count checks that set Defined
 * directly, a routine that is not ready leaves funcState as it was. Several routines only set
 * Defined or pass the function unchanged to another routine of this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DevExpress.XtraEditors;
using ZendeLia;
using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;


namespace ZendeLia
{
    namespace Calculation
    {
        public partial class InspectorFunctions
        {
            /// <summary>
            /// Function routine for the meter calibration
            /// </summary>
            /// <param name="func"></param>
            static void mH_METER(Function func)
            {
                // Needs four or five parameters with an LP first; the count test runs first, so
                // Parameters[0] is only read when at least four parameters exist. Any other shape
                // is marked Defined and the routine returns without building contexts.
                if (func.Parameters.Count < 4 || func.Parameters.Count > 5 || func.Parameters[0].pType != Parameter.Type.LP)
                {
                    func.funcState = Function.State.Defined;
                    return;
                }

                // Counts parameters that are ready; the LP at index 0 is never counted because
                // this routine sets its range itself, which is why readiness below compares
                // against Count - 1.
                int processedParm = 0;
                for (int parm = 0; parm < func.Parameters.Count; parm++)
                {
                    // An LP argument after the first counts once its data has arrived; one still
                    // waiting in GetData is not counted, so the function stays pending.
                    if (func.Parameters[parm].pType == Parameter.Type.LP && parm != 0 && func.Parameters[parm].pState == Parameter.State.HaveData)
                        processedParm++;
                    // A fresh LP argument asks for data over the whole formula range; it is not
                    // counted in this pass, so a later call must find it in HaveData.
                    if (func.Parameters[parm].pType == Parameter.Type.LP && parm != 0 && func.Parameters[parm].pState == Parameter.State.Initial)
                    {
                        // Assigns the formula's own DateRange instance rather than building a new
                        // one as the switch-based routines do.
                        func.Parameters[parm].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[parm].pState = Parameter.State.GetData;
                    }
                    // Constants and blanks need no fetch, so they are marked HaveData and counted
                    // straight away; the continue skips the remaining type checks.
                    if (func.Parameters[parm].pType == Parameter.Type.Constant)
                    {
                        func.Parameters[parm].pState = Parameter.State.HaveData;
                        processedParm++;
                        continue;
                    }
                    if (func.Parameters[parm].pType == Parameter.Type.Blank)
                    {
                        func.Parameters[parm].pState = Parameter.State.HaveData;
                        processedParm++;
                        continue;
                    }
                    // A nested function counts only when Evaluated; Defined alone is not enough
                    // here, unlike mIF and the switch-based routines.
                    if (func.Parameters[parm].pType == Parameter.Type.Function && func.Parameters[parm].function.funcState == Function.State.Evaluated)
                    {
                        processedParm++;
                        continue;
                    }
                }

                // Example: H_METER(L, L2, 5, 10) with L2 in HaveData gives 1 + 2 = 3, which equals
                // 4 - 1, so contexts are built; with L2 still in GetData the count is 2 and
                // nothing happens.
                if (processedParm == func.Parameters.Count - 1 && func.Parameters[0].pType == Parameter.Type.LP)
                {
                    // The optional fifth argument is filled with a BLANK parameter so later code
                    // can treat every call as five-parameter; padding happens after counting, so
                    // it does not affect the readiness test.
                    if (func.Parameters.Count == 4)
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                    // lp is the same LP object held by parameter 0, so setting lp.DateRange below
                    // changes what parameter 0 will fetch.
                    LP lp = func.Parameters[0].LP;

                    // Collects one interval per domain date; it is used only to find the earliest
                    // start and latest end.
                    DateRange dateRange = new DateRange();
                    FLP flp = func.Parameters[0].LP.flp;
                    // A fresh dictionary replaces any contexts from an earlier call;
                    // Dictionary.Add below throws if DomainDates yields the same date twice.
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    // One working context, built from the formula's context, is reused for every
                    // date; only its DateTime changes per iteration.
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);

                    // For each domain date the parameters are read as strings for that date, the
                    // hourly range in parms[1] is applied to the working context, and the LP text
                    // in parms[0] is split into the resulting context.
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms = func.ParametersToList(queryDate);

                        // The working context must carry the current query date before the range
                        // helpers derive DateTime and PriorTo from it.
                        c.DateTime = queryDate;
                        dataFormula.Context q = dataFormula.SplitLPIntoContext(parms[0], null, dataFormula.HourlyRangeIntoContext(parms[1], null, null, c));
                        // The context is stored under its query date so evaluation can look it up
                        // per date.
                        func.Context.Add(queryDate, q);

                        // Each context contributes the span from its DateTime up to PriorTo.
                        dateRange += new DateRange(new DateRangeInterval(q.DateTime, q.PriorTo));
                    }
                    //... Sort date Range in increasing order ...
                    lp.DateRange = dateRange;
                    // Sorting makes Intervals[0] the earliest interval and the last entry the
                    // latest, which the bounds below depend on; at least one domain date is needed
                    // for these to exist.
                    lp.DateRange.Sort();
                    //... Calcualte the bounding time for previous reading ...


                    DateTime queryBeginDate = lp.DateRange.Intervals[0].StartDate;
                    // The latest end of all per-date spans becomes the end of the final fetch
                    // range.
                    DateTime queryEndDate = lp.DateRange.Intervals[lp.DateRange.Intervals.Count - 1].EndDate;
                    // Looks up the most recent stored reading strictly before the earliest query
                    // start, for the same location and parameter and only the listed Type codes,
                    // skipping rows whose DateTime text ends in '0000'; the table name comes from
                    // flp.facdir while the other values are bound as parameters.
                    string query = string.Format("SELECT TOP 1 \"DateTime\" FROM {0}_DATA WHERE LocName = @locName AND ParName = @parName AND Type IN (0,2,4,5,6,8) AND RIGHT(\"DateTime\",4) <> '0000' AND \"DateTime\" < @dateTime ORDER BY \"DateTime\" DESC", flp.facdir);
                    // All three SQL parameters are VarChar, so the cutoff is compared as text in
                    // the ToYYYYMMDDHHMM form of queryBeginDate.
                    SqlParams sqlParams = new SqlParams(new[] { new ZendeLiaSqlParam("@locName", flp.location, SqlDbType.VarChar, false),
                                                                new ZendeLiaSqlParam("@parName", flp.parameter, SqlDbType.VarChar, false),
                                                                new ZendeLiaSqlParam("@dateTime", queryBeginDate.ToYYYYMMDDHHMM(), SqlDbType.VarChar, false) });
                    // DateTime(1,1,1) is DateTime.MinValue; if no earlier reading is found or the
                    // lookup fails, the fetch range starts there.
                    DateTime beginDate = new DateTime(1, 1, 1);
                    // Any exception from the query or the parsing is swallowed, so a failed lookup
                    // falls back to the default or partly converted beginDate instead of stopping
                    // the analysis.
                    try
                    {
                        // A null result means no earlier reading exists and leaves beginDate at
                        // its default.
                        string ds = func.Formula.FormulaSql.ReadString(query, sqlParams);
                        //... Convert dstime from local standard to DST at data reading ...
                        if (ds != null)
                        {
                            // The text is parsed and normalised to an hourly DateTime before the
                            // hour check below.
                            beginDate = DateTimeEx.ToDateTimeHourly(ds.ToDateTime());
                            // When characters 8 and 9 of the returned text are "24", the converted
                            // time is moved back by one hour; text shorter than ten characters
                            // throws here and is caught, keeping the value from the line above.
                            if (ds.Substring(8, 2) == "24")
                            {
                                beginDate = beginDate.AddHours(-1);
                            }
                        }
                    }
                    catch { }
                    // The union of per-date spans is replaced by one continuous interval from the
                    // previous reading to the latest end, so everything in between is covered as
                    // well.
                    lp.DateRange = new DateRange(new DateRangeInterval(beginDate, queryEndDate));
                    // Parameter 0 goes to GetData only now, after its DateRange is final.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }

            /// <summary>
            /// Function routine for the Meter Validation
            /// </summary>
            /// <param name="func"></param>
            static void mH_VAL(Function func)
            {
                // A count outside two to three sets Defined but does not return, so the counting
                // and readiness steps below still run.
                if (func.Parameters.Count < 2 || func.Parameters.Count > 3)
                    func.funcState = Function.State.Defined;

                // Same counting rules as mH_METER: parameter 0 is not counted, later LPs count in
                // HaveData, constants and blanks always, and functions only when Evaluated.
                int processedParm = 0;
                for (int parm = 0; parm < func.Parameters.Count; parm++)
                {
                    if (func.Parameters[parm].pType == Parameter.Type.LP && parm != 0 && func.Parameters[parm].pState == Parameter.State.HaveData)
                        processedParm++;
                    if (func.Parameters[parm].pType == Parameter.Type.LP && parm != 0 && func.Parameters[parm].pState == Parameter.State.Initial)
                    {
                        func.Parameters[parm].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[parm].pState = Parameter.State.GetData;
                    }
                    if (func.Parameters[parm].pType == Parameter.Type.Constant)
                    {
                        func.Parameters[parm].pState = Parameter.State.HaveData;
                        processedParm++;
                        continue;
                    }
                    if (func.Parameters[parm].pType == Parameter.Type.Blank)
                    {
                        func.Parameters[parm].pState = Parameter.State.HaveData;
                        processedParm++;
                        continue;
                    }
                    if (func.Parameters[parm].pType == Parameter.Type.Function && func.Parameters[parm].function.funcState == Function.State.Evaluated)
                    {
                        processedParm++;
                        continue;
                    }
                }

                    // The readiness check runs once the parameters are counted (inside the loop the constants'
                    // "continue" skipped it, so an H_VAL(LP, 0, 0) never got its contexts, its data or a value).
                    if (func.Parameters[0].pType == Parameter.Type.LP && processedParm == func.Parameters.Count - 1)
                    {
                        // parameter 0 must be an LP; its LP object receives the union of the
                        // per-date spans.
                        LP lp = func.Parameters[0].LP;
                        DateRange dateRange = new DateRange();
                        func.Context = new Dictionary<DateTime, dataFormula.Context>();
                        dataFormula.Context c = new dataFormula.Context(func.Formula.Context);

                        // The optional third argument is filled with a BLANK so the loop below
                        // runs for two- and three-parameter calls alike; any larger count skips
                        // the loop and leaves the range empty while still marking Defined.
                        if (func.Parameters.Count == 2)
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        if (func.Parameters.Count == 3)
                            foreach (DateTime queryDate in func.Formula.DomainDates)
                            {
                                //... Get Context from query start date ...
                                int flag = func.Parameters[1].Value(queryDate).ToInt32();
                                // flag, the integer value of parameter 1 for this date, is passed
                                // by reference through SplitFlag with 256 and then 512, so it may
                                // be changed before it is used as the hourly range.
                                dataFormula.SplitFlag(ref flag, (Int32)256);
                                dataFormula.SplitFlag(ref flag, (Int32)512);

                                // The string list is taken per date because parameter values can
                                // differ from one domain date to the next.
                                List<string> parms = func.ParametersToList(queryDate);

                                c.DateTime = queryDate;
                                // The possibly reduced flag, turned back into text, is the hourly
                                // range; parms[0] supplies the LP text, and the third parameter
                                // does not take part in the context.
                                dataFormula.Context q = dataFormula.SplitLPIntoContext(parms[0], null, dataFormula.HourlyRangeIntoContext(flag.ToString(), null, null, c));
                                func.Context.Add(queryDate, q);
                                dateRange += new DateRange(new DateRangeInterval(q.DateTime, q.PriorTo));
                            }
                        // Unlike mH_METER the union is neither sorted nor replaced by one
                        // continuous interval.
                        lp.DateRange = dateRange;
                        func.Parameters[0].pState = Parameter.State.GetData;
                        func.funcState = Function.State.Defined;
                    }
            }

            /// <summary>
            /// Function routine for MI_H_ALL
            /// </summary>
            /// <param name="func"></param>
            static void mI_H_ALL(Function func)
            {
                // Marks the function Defined at once, with no parameter checks, date ranges or
                // contexts.
                func.funcState = Function.State.Defined;
            }
            /// <summary>
            /// Function routine for MIF
            /// </summary>
            /// <param name="func"></param>
            static void mIF(Function func)
            {
                // Counts ready parameters; unlike the routines above, every LP counts whatever its
                // state and a nested function counts when Defined or Evaluated.
                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        // An LP is counted even while its data is still pending, so mIF can become
                        // Defined before its LP data has arrived.
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                // A new DateRange is built from the formula's range rather than
                                // assigning the formula's own instance.
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            processedParm++;
                            break;
                        // Function parameters in any other state keep the count short, so mIF
                        // waits for them.
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                //... We will process *MIF only when the last function is evaluated ...
                if ((processedParm == func.Parameters.Count) && (func.funcState != Function.State.Evaluated))
                {
                    // Readiness needs every parameter counted and the function not yet Evaluated;
                    // a two-argument call gets a BLANK third argument before being marked Defined.
                    if (func.Parameters.Count == 2)
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                    func.funcState = Function.State.Defined;
                }
            }

            /// <summary>
            /// Function routine for MINCULDE
            /// </summary>
            /// <param name="func"></param>
            static void mINCLUDE(Function func)
            {
                // Parameter 1 is the LP whose range this routine builds, so it is neither
                // initialised nor counted in this loop.
                int processedParm = 0;
                for (int parm = 0; parm < func.Parameters.Count; parm++)
                {
                    if (func.Parameters[parm].pType == Parameter.Type.LP)
                    {
                        // Any other LP starts fetching over the whole formula range; an LP in
                        // index 1 is excluded from both the initialisation and the count.
                        if (parm != 1 && func.Parameters[parm].pState == Parameter.State.Initial)
                        {
                            func.Parameters[parm].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[parm].pState = Parameter.State.GetData;
                        }
                        if ((parm != 1) && (func.Parameters[parm].pState == Parameter.State.HaveData))
                            processedParm++;
                    }
                    // Constants and blanks are counted in every position, including index 1, with
                    // continue skipping the function check.
                    if (func.Parameters[parm].pType == Parameter.Type.Constant)
                    {
                        func.Parameters[parm].pState = Parameter.State.HaveData;
                        processedParm++;
                        continue;
                    }
                    if (func.Parameters[parm].pType == Parameter.Type.Blank)
                    {
                        func.Parameters[parm].pState = Parameter.State.HaveData;
                        processedParm++;
                        continue;
                    }
                    if (func.Parameters[parm].pType == Parameter.Type.Function)
                    {
                        // A nested function in index 0 is forced to Evaluated so that it counts;
                        // it is worked out separately by its own Formula after this routine has
                        // set up the contexts.
                        if (parm == 0)
                            func.Parameters[0].function.funcState = Function.State.Evaluated;
                        // A function in any other position counts only when already Evaluated.
                        if (func.Parameters[parm].function.funcState == Function.State.Evaluated)
                        {
                            processedParm++;
                        }
                    }
                }
                // Ready when everything but the uncounted LP in index 1 is ready, or when index 1
                // holds a non-LP and every parameter, index 1 included, is ready. Example:
                // INCLUDE(f, L, 3) with f a function gives 2 == 3 - 1.
                if (processedParm == func.Parameters.Count - 1 ||
                    (processedParm == func.Parameters.Count && func.Parameters[1].pType != Parameter.Type.LP))
                {
                    List<Parameter> parms = func.Parameters;
                    // Starts from an LP built on the formula's FLP, replaced below by parameter
                    // 1's own LP when parameter 1 is an LP; only in that case are spans added to
                    // it.
                    LP lp = new LP(func.Formula.formulaFLP);
                    if (parms[1].pType == Parameter.Type.LP)
                    {
                        FLP flp = func.Parameters[1].LP.flp;
                        lp = func.Parameters[1].LP;
                        // The LP from parameter 1 starts with an empty range, which the loop
                        // widens date by date.
                        lp.DateRange = new DateRange();
                    }
                    // Contexts from any earlier call are discarded; Dictionary.Add throws if a
                    // domain date repeats.
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    // c is built from the formula's context; its DateTime is moved to each query
                    // date in turn and it also becomes the context of the nested formula below.
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms1 = func.ParametersToList(queryDate);

                        c.DateTime = queryDate;
                        // Without an LP in index 1, q is c itself, so every entry added to
                        // func.Context refers to the same object and holds the last domain date
                        // once the loop ends.
                        dataFormula.Context q = c;
                        if (parms[1].pType == Parameter.Type.LP)
                        {
                            // A five-parameter call gets a BLANK sixth parameter; parms1 gets a
                            // matching null so indices 0 to 5 line up on this first pass, and
                            // later passes read their strings from the padded list.
                            if (parms.Count == 5)
                            {
                                parms.Add(new Parameter("BLANK", func, func.Formula));
                                parms1.Add(null);
                            }
                            // The six-parameter form passes parms1[2], parms1[5], parms1[4] and
                            // parms1[3] to MonthRangeIntoContext in that order, then splits the LP
                            // text parms1[1] into the result.
                            if (parms.Count == 6)
                            {
                                q = dataFormula.SplitLPIntoContext(parms1[1], null, dataFormula.MonthRangeIntoContext(parms1[2], parms1[5], parms1[4], parms1[3], null, c));
                                new TypedData(true);
                            }
                            // The four-parameter form treats parms1[2] and parms1[3] as a date
                            // range.
                            if (parms.Count == 4)
                                q = dataFormula.SplitLPIntoContext(parms1[1], null, dataFormula.DateRangeIntoContext(parms1[2], parms1[3], c));//... Check the validity of range date ...
                            // The three-parameter form treats parms1[2] as a single date and sets
                            // PriorTo to one day later, giving a one-day span.
                            if (parms.Count == 3)
                            {
                                q = dataFormula.SplitLPIntoContext(parms1[1], null, dataFormula.DateIntoContext(null, parms1[2], c));
                                q.PriorTo = q.DateTime.AddDays(1);
                            }
                        }
                        // Each date gets an entry, whether or not parameter 1 is an LP.
                        func.Context.Add(queryDate, q);
                        // Only an LP in index 1 has its fetch range widened by the date's span.
                        if (parms[1].pType == Parameter.Type.LP)
                            lp.DateRange += new DateRange(new DateRangeInterval(q.DateTime, q.PriorTo));
                    }
                    // Parameter 1 is set to GetData whatever its type.
                    func.Parameters[1].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                    
                    // A nested function in index 0 is run as its own Formula, built from its
                    // Expression, the outer formula's begin and end dates, and the working context
                    // c.
                    if (func.Parameters[0].pType == Parameter.Type.Function)
                    {
                        Function f = func.Parameters[0].function;
                        Formula formulaInclude = new Formula(func.Parameters[0].function.Expression, func.Formula.DateRange.BeginDate, func.Formula.DateRange.EndDate, c);

                        // The nested formula's first function is tracked to decide when to stop
                        // stepping it.
                        Function funcInclude = formulaInclude.FunctionList[0];
                        // Each pass runs Analyze and GetData, leaves the loop as soon as the
                        // tracked function is Defined, and otherwise runs Evaluate; exceptions
                        // from any of these are swallowed and the loop goes on until Finished is
                        // reported or the break is reached.
                        while (!formulaInclude.Finished)
                        {
                            try
                            {
                                formulaInclude.Analyze();
                                formulaInclude.GetData();
                                if (funcInclude.funcState == Function.State.Defined)
                                    break;
                                formulaInclude.Evaluate();
                            }
                            catch { }
                        }
                        // Parameter 0 now refers to the nested formula's own function object in
                        // place of the original one.
                        func.Parameters[0].function = funcInclude;
                        // Every data entry fetched by the nested formula is copied into the outer
                        // formula's Data under the same key.
                        foreach (string fkey in formulaInclude.Data.Keys)
                            func.Formula.Data.Add(fkey, formulaInclude.Data[fkey]);
                    }
                }
            }

            /// <summary>
            /// Function routine for MISALPHA
            /// </summary>
            /// <param name="func"></param>
            static void mISALPHA(Function func)
            {
                // A count outside one to two sets Defined without returning, so the code below
                // still runs.
                if (func.Parameters.Count < 1 || func.Parameters.Count > 2)
                    func.funcState = Function.State.Defined;

                // Parameter 0 is skipped by reference comparison, so it is neither initialised nor
                // counted; readiness therefore compares against Count - 1.
                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            // Other LP parameters start fetching over a new DateRange built from
                            // the formula's range.
                            if (p != func.Parameters[0] && p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            if ((p != func.Parameters[0]) && (p.pState == Parameter.State.HaveData))
                                processedParm++;
                            break;
                        // Nested functions count when Defined or Evaluated.
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Example: ISALPHA(L) gives 0 == 1 - 1 and is ready at once; ISALPHA(L, 3) gives 1
                // == 2 - 1.
                if (processedParm == func.Parameters.Count - 1)
                {
                    // Marked Defined before the contexts are built and again at the end.
                    func.funcState = Function.State.Defined;

                    FLP flp = func.Formula.formulaFLP;
                    // Parameter 0 must be an LP; its range is rebuilt from scratch below.
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);
                    List<Parameter> parms = func.Parameters;
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms1 = func.ParametersToList(queryDate);

                        // On the first domain date a one-parameter call gets a BLANK second
                        // parameter, with null in parms1 to keep the indices in line.
                        if (parms.Count == 1)
                        {
                            parms.Add(new Parameter("BLANK", func, func.Formula));
                            parms1.Add(null);
                        }
                        if (parms.Count == 2)
                        {
                            c.DateTime = queryDate;
                            // The second parameter's text for this date is read as a date on top
                            // of the working context.
                            dataFormula.Context q = dataFormula.DateIntoContext(null, parms1[1], c);
                            // DataMethod is set to Preserve on each of these contexts.
                            q.DataMethod = TypedData.GenericMethod.Preserve;
                            func.Context.Add(queryDate, q);
                            // Each date adds a span of exactly one day from the context's
                            // DateTime, not up to PriorTo.
                            lp.DateRange += new DateRange(new DateRangeInterval(q.DateTime, q.DateTime.AddDays(1)));
                        }
                    }
                    // Parameter 0 goes to GetData only after its range covers every domain date.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }

            /// <summary>
            /// Function routine for MISBLANK
            /// </summary>
            /// <param name="func"></param>
            static void mISBLANK(Function func)
            {
                // Any count other than one sets Defined without returning.
                if (func.Parameters.Count != 1)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        // An LP counts whatever its state, so the function is Defined even while
                        // the LP data is still pending.
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Ready only when exactly one parameter is counted; a function argument that is
                // neither Defined nor Evaluated keeps it waiting.
                if (processedParm == 1)
                    func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MISDATA
            /// </summary>
            /// <param name="func"></param>
            static void mISDATA(Function func)
            {
                // More than one parameter sets Defined without returning; zero parameters leaves
                // the count at 0, so the readiness test below does not fire.
                if (func.Parameters.Count > 1)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Same single-parameter readiness test as mISBLANK.
                if (processedParm == 1)
                    func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MISFECAL
            /// </summary>
            /// <param name="func"></param>
            static void mISFECAL(Function func)
            {
                // Any count other than one sets Defined without returning.
                if (func.Parameters.Count != 1)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            // An Initial LP goes straight to HaveData with no date range, so this
                            // routine never requests its data.
                            if (p.pState == Parameter.State.Initial)
                                p.pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Ready when the single parameter is counted.
                if (processedParm == 1)
                    func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MISHR
            /// </summary>
            /// <param name="func"></param>
            static void mISHR(Function func)
            {
                // Marks the function Defined at once, with no parameter checks.
                func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function Routine for MISLESS
            /// </summary>
            /// <param name="func"></param>
            static void mISLESS(Function func)
            {
                // A count outside one to two sets Defined without returning.
                if (func.Parameters.Count < 1 || func.Parameters.Count > 2)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            // Parameter 0 is excluded by reference comparison, as in mISALPHA, so
                            // it is handled by the range set-up below.
                            if (p != func.Parameters[0] && p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            if ((p != func.Parameters[0]) && (p.pState == Parameter.State.HaveData))
                                processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Ready when all parameters except parameter 0 are counted; from here on the steps
                // match mISALPHA.
                if (processedParm == func.Parameters.Count - 1)
                {
                    func.funcState = Function.State.Defined;

                    FLP flp = func.Formula.formulaFLP;
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);
                    List<Parameter> parms = func.Parameters;
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms1 = func.ParametersToList(queryDate);

                        if (parms.Count == 1)
                        {
                            parms.Add(new Parameter("BLANK", func, func.Formula));
                            parms1.Add(null);
                        }
                        // Each domain date adds a Preserve context from the second parameter's
                        // date and a one-day span on parameter 0's LP.
                        if (parms.Count == 2)
                        {
                            c.DateTime = queryDate;
                            dataFormula.Context q = dataFormula.DateIntoContext(null, parms1[1], c);
                            q.DataMethod = TypedData.GenericMethod.Preserve;
                            func.Context.Add(queryDate, q);
                            lp.DateRange += new DateRange(new DateRangeInterval(q.DateTime, q.DateTime.AddDays(1)));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }

            /// <summary>
            /// Function Routine for MISLP
            /// </summary>
            /// <param name="func"></param>
            static void mISLP(Function func)
            {
                // Marks the function Defined at once, with no parameter checks.
                func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MLI
            /// </summary>
            /// <param name="func"></param>
            static void mLI(Function func)
            {
                // A count outside five to seven sets Defined without returning.
                if (func.Parameters.Count < 5 || func.Parameters.Count > 7)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            // Every LP, the first included, counts only once its data has arrived,
                            // so readiness needs all parameters counted.
                            if (p.pState == Parameter.State.HaveData)
                                processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Example: LI with five constants counts 5 == 5 and is ready; an LP still in
                // GetData keeps the function waiting.
                if (processedParm == func.Parameters.Count)
                {
                    func.funcState = Function.State.Defined;

                    List<Parameter> parms = func.Parameters;
                    // Padding sits inside the domain-date loop, so it happens only when the
                    // formula has at least one domain date; no contexts or date ranges are built
                    // here.
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms1 = func.ParametersToList(queryDate);

                        // A five-parameter call gains a "0" sixth parameter, which makes the next
                        // test true, so it ends with seven.
                        if (parms.Count == 5)
                        {
                            parms.Add(new Parameter("0", func, func.Formula));
                            parms1.Add("0");
                        }
                        // A six-parameter call gains a "0" seventh parameter.
                        if (parms.Count == 6)
                        {
                            parms.Add(new Parameter("0", func, func.Formula));
                            parms1.Add("0");
                        }
                    }
                    func.funcState = Function.State.Defined;
                }
            }
            /// <summary>
            /// Function routine for MLN
            /// </summary>
            /// <param name="func"></param>
            static void mLN(Function func)
            {
                // Handled exactly as mCOS.
                mCOS(func);
            }

            /// <summary>
            /// Function routine for MLOG
            /// </summary>
            /// <param name="func"></param>
            static void mLOG(Function func)
            {
                // Handled exactly as mCOS.
                mCOS(func);
            }

            /// <summary>
            /// Function routine for LOG_REM
            /// </summary>
            /// <param name="func"></param>
            static void mLOG_REM(Function func)
            {
                // Handled exactly as mADD.
                mADD(func);
            }

            /// <summary>
            /// Function routine for MLOM
            /// </summary>
            /// <param name="func"></param>
            static void mLOM(Function func)
            {
                // A count other than one or two sets Defined without returning.
                if (func.Parameters.Count != 1 && func.Parameters.Count != 2)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            // An LP counts even before its data arrives, as in mIF.
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Ready when every parameter is counted.
                if (processedParm == func.Parameters.Count)
                    func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MLOOK
            /// </summary>
            /// <param name="func"></param>
            static void mLOOK(Function func)
            {
                List<Parameter> lp = func.Parameters;

                int processedParm = 0;
                // Checks each type with its own if rather than a switch; an LP counts only in
                // HaveData and a function only when Evaluated.
                for (int j = 0; j < func.Parameters.Count; j++)
                {
                    if (func.Parameters[j].pType == Parameter.Type.LP)
                    {
                        if (func.Parameters[j].pState == Parameter.State.HaveData)
                            processedParm++;
                        if (func.Parameters[j].pState == Parameter.State.Initial)
                        {
                            // Assigns the formula's own DateRange instance to a fresh LP.
                            func.Parameters[j].LP.DateRange = func.Formula.DateRange;
                            func.Parameters[j].pState = Parameter.State.GetData;
                        }
                    }
                    // Constants and blanks are marked HaveData and counted; no continue is needed,
                    // because the type tests exclude one another.
                    if (func.Parameters[j].pType == Parameter.Type.Constant)
                    {
                        func.Parameters[j].pState = Parameter.State.HaveData;
                        processedParm++;
                    }
                    if (func.Parameters[j].pType == Parameter.Type.Blank)
                    {
                        func.Parameters[j].pState = Parameter.State.HaveData;
                        processedParm++;
                    }
                    if (func.Parameters[j].pType == Parameter.Type.Function && func.Parameters[j].function.funcState == Function.State.Evaluated)
                        processedParm++;

                }
                // Ready only when all parameters are counted, LPs included.
                if (processedParm == func.Parameters.Count)
                    func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MLOY
            /// </summary>
            /// <param name="func"></param>
            static void mLOY(Function func)
            {
                // Any count other than one sets Defined without returning.
                if (func.Parameters.Count != 1)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Ready when the single parameter is counted.
                if (processedParm == 1)
                    func.funcState = Function.State.Defined;
            }

            /// <summary>
            /// Function routine for MLT
            /// </summary>
            /// <param name="func"></param>
            static void mLT(Function func)
            {
                // Any count other than two sets Defined without returning.
                if (func.Parameters.Count != 2)
                    func.funcState = Function.State.Defined;

                int processedParm = 0;
                foreach (Parameter p in func.Parameters)
                    switch (p.pType)
                    {
                        case Parameter.Type.LP:
                            if (p.pState == Parameter.State.Initial)
                            {
                                p.LP.DateRange = new DateRange(func.Formula.DateRange);
                                p.pState = Parameter.State.GetData;
                            }
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        case Parameter.Type.Constant:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        case Parameter.Type.Blank:
                            processedParm++;
                            p.pState = Parameter.State.HaveData;
                            break;
                        default:
                            break;
                    }
                // Ready when exactly two parameters are counted.
                if (processedParm == 2)
                {
                    func.funcState = Function.State.Defined;
                }
            }


            /// <summary>
            /// Function routine for M_AVG
            /// </summary>
            /// <param name="func"></param>
            static void mM_AVG(Function func)
            {
                // Counts ready parameters except the LP in index 0, which receives its range
                // below; functions count only when Evaluated.
                int processedParm = 0;
                for (int parm = 0; parm < func.Parameters.Count; parm++)
                {
                    switch (func.Parameters[parm].pType)
                    {
                        case Parameter.Type.LP:
                            // LPs after the first count in HaveData; a fresh one is moved to
                            // GetData over the formula range and is not counted in this pass.
                            if (parm != 0)
                            {
                                if (func.Parameters[parm].pState == Parameter.State.HaveData)
                                    processedParm++;
                                if (func.Parameters[parm].pState == Parameter.State.Initial)
                                {
                                    func.Parameters[parm].LP.DateRange = func.Formula.DateRange;
                                    func.Parameters[parm].pState = Parameter.State.GetData;
                                }
                            }
                            break;
                        case Parameter.Type.Constant:
                            func.Parameters[parm].pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Blank:
                            func.Parameters[parm].pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (func.Parameters[parm].function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        default:
                            break;
                    }

                }
                // Parameter 0 must be an LP and all others ready. Example: M_AVG(L, a, b, c, d)
                // with a to d constants gives 4 == 5 - 1.
                if (func.Parameters[0].pType == Parameter.Type.LP && processedParm == func.Parameters.Count - 1)
                {
                    LP lp = func.Parameters[0].LP;
                    // Parameter 0's LP starts with an empty range and is widened per date.
                    lp.DateRange = new DateRange();
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);
                    dataFormula.Context q;
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms = func.ParametersToList(queryDate);

                        // A five-parameter call is padded at the end and then, by the next test,
                        // also at index 1: (L, a, b, c, d) becomes (L, BLANK, a, b, c, d, BLANK).
                        if (parms.Count == 5)
                        {
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            parms.Add(null);
                        }
                        // A six-parameter call gets a BLANK at index 1, shifting the others up:
                        // (L, a, b, c, d, e) becomes (L, BLANK, a, b, c, d, e), so Parameters[5]
                        // is then the old d.
                        if (parms.Count == 6)
                        {
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            parms.Insert(1, null);
                        }
                        // Contexts are built only for the seven-parameter shape; parms mirrors
                        // func.Parameters after padding.
                        if (parms.Count == 7)
                        {
                            c.DateTime = queryDate;
                            // Both rules default to 0 and are filled by SplitInt32 from the value
                            // of Parameters[5] for this date, split with 256.
                            int NO3_Rule = 0;
                            int SIO2_Rule = 0;
                            dataFormula.SplitInt32(func.Parameters[5].Value(queryDate).ToInt32(), 256, ref NO3_Rule, ref SIO2_Rule);

                            // parms[0] and parms[1] are handed to SplitLPIntoContext; the month
                            // range takes parms[2], parms[6], parms[4], parms[3] and SIO2_Rule as
                            // text, in that order.
                            q = dataFormula.SplitLPIntoContext(parms[0], parms[1], dataFormula.MonthRangeIntoContext(parms[2], parms[6], parms[4], parms[3], SIO2_Rule.ToString(), c));
                            // ContextApplyFwa is applied to each context before its special rule
                            // is set.
                            dataFormula.ContextApplyFwa(q);
                            // Only NO3_Rule values 1, 2, 4 and 16 set a SpecialRule; 3 and any
                            // other value leave SpecialRule as the context already has it.
                            switch(NO3_Rule)
                            {
                                case 1: q.SpecialRule = ZendeLia.TypedDataArray.SpecialRuleType.Num_LTHalf; break;
                                case 2: q.SpecialRule = ZendeLia.TypedDataArray.SpecialRuleType.VAQL; break;   // (2)
                                case 4: q.SpecialRule = ZendeLia.TypedDataArray.SpecialRuleType.TNTC_63200; break; // (2^2)
                                case 16: q.SpecialRule = ZendeLia.TypedDataArray.SpecialRuleType.TNTC_20000; break; // (2^4)
                                case 3: break;
                            }
                            func.Context.Add(queryDate, q);
                            // Each date's context span, DateTime up to PriorTo, is added to
                            // parameter 0's fetch range.
                            lp.DateRange += new DateRange(new DateRangeInterval(q.DateTime, q.PriorTo));
                        }
                    }
                    // Parameter 0 goes to GetData once its range covers every domain date.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }

            /// <summary>
            /// Function routine for M_COMP
            /// </summary>
            /// <param name="func"></param>
            static void mM_COMP(Function func)
            {
                int processedParm = 0;
                // A count outside two to three sets Defined without returning.
                if (func.Parameters.Count < 2 || func.Parameters.Count > 3)
                    func.funcState = Function.State.Defined;

                for (int parm = 0; parm < func.Parameters.Count; parm++)
                {
                    switch (func.Parameters[parm].pType)
                    {
                        case Parameter.Type.LP:
                            // Same counting as mM_AVG: index 0 is not counted, later LPs count in
                            // HaveData, functions only when Evaluated.
                            if (parm != 0)
                            {
                                if (func.Parameters[parm].pState == Parameter.State.HaveData)
                                    processedParm++;
                                if (func.Parameters[parm].pState == Parameter.State.Initial)
                                {
                                    func.Parameters[parm].LP.DateRange = func.Formula.DateRange;
                                    func.Parameters[parm].pState = Parameter.State.GetData;
                                }
                            }
                            break;
                        case Parameter.Type.Constant:
                            func.Parameters[parm].pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Blank:
                            func.Parameters[parm].pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (func.Parameters[parm].function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        default:
                            break;
                    }

                }
                // Example: M_COMP(L, d1, d2) with both dates constant gives 2 == 3 - 1, so
                // contexts are built.
                if (func.Parameters[0].pType == Parameter.Type.LP && processedParm == func.Parameters.Count - 1)
                {
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);
                    dataFormula.Context q;
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms = func.ParametersToList(queryDate);

                        // A two-parameter call gets a BLANK third parameter so the three-parameter
                        // branch runs.
                        if (parms.Count == 2)
                        {
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            parms.Add(null);
                        }
                        if (parms.Count == 3)
                        {
                            c.DateTime = queryDate;
                            // parms[1] is read as the date for the stored context, with parms[0]
                            // as the LP text.
                            q = dataFormula.SplitLPIntoContext(parms[0], null, dataFormula.DateIntoContext(parms[1], null, c));
                            func.Context.Add(queryDate, q);
                            // PriorTo is set after the context is stored, giving that context a
                            // one-day span.
                            q.PriorTo = q.DateTime.AddDays(1);
                            // The second date, from parms[2], is used only to widen the fetch
                            // range; it is not stored as a context.
                            DateTime q2DateTime = dataFormula.DateIntoContext(parms[2], null, c).DateTime;
                            lp.DateRange += new DateRange(new DateRangeInterval(q.DateTime, q.PriorTo));
                            // Each domain date therefore adds two one-day spans to the LP's range,
                            // one per compared date.
                            lp.DateRange += new DateRange(new DateRangeInterval(q2DateTime, q2DateTime.AddDays(1)));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }

            /// <summary>
            /// Function routine for M_COUNT
            /// </summary>
            /// <param name="func"></param>
            static void mM_COUNT(Function func)
            {
                // Counts ready parameters the same way as mM_AVG, leaving the LP in index 0 out.
                int processedParm = 0;
                for (int parm = 0; parm < func.Parameters.Count; parm++)
                {
                    switch (func.Parameters[parm].pType)
                    {
                        case Parameter.Type.LP:
                            if (parm != 0)
                            {
                                if (func.Parameters[parm].pState == Parameter.State.HaveData)
                                    processedParm++;
                                if (func.Parameters[parm].pState == Parameter.State.Initial)
                                {
                                    func.Parameters[parm].LP.DateRange = func.Formula.DateRange;
                                    func.Parameters[parm].pState = Parameter.State.GetData;
                                }
                            }
                            break;
                        case Parameter.Type.Constant:
                            func.Parameters[parm].pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Blank:
                            func.Parameters[parm].pState = Parameter.State.HaveData;
                            processedParm++;
                            break;
                        case Parameter.Type.Function:
                            if (func.Parameters[parm].function.funcState == Function.State.Evaluated)
                                processedParm++;
                            break;
                        default:
                            break;
                    }

                }
                // Parameter 0 must be an LP and every other parameter ready before contexts are
                // built.
                if (func.Parameters[0].pType == Parameter.Type.LP && processedParm == func.Parameters.Count - 1)
                {
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context c = new dataFormula.Context(func.Formula.Context);
                    dataFormula.Context q;
                    foreach (DateTime queryDate in func.Formula.DomainDates)
                    {
                        //... Get Context from query start date ...

                        List<string> parms = func.ParametersToList(queryDate);

                        // A two-parameter call gets a BLANK third parameter, with null added to
                        // parms for this date.
                        if (parms.Count == 2)
                        {
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            parms.Add(null);
                        }
                        if (parms.Count == 3)
                        {
                            c.DateTime = queryDate;
                            // parms[1] and parms[2] set the month range with the remaining range
                            // arguments null; parms[0] is the LP text.
                            q = dataFormula.SplitLPIntoContext(parms[0], null, dataFormula.MonthRangeIntoContext(parms[1], parms[2], null, null, null, c));
                            func.Context.Add(queryDate, q);
                            // Each date's span from DateTime up to PriorTo is added to parameter
                            // 0's fetch range.
                            lp.DateRange += new DateRange(new DateRangeInterval(q.DateTime, q.PriorTo));
                        }
                    }
                    // Parameter 0 goes to GetData, and the function is Defined, once every domain
                    // date has a context.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            } 
        }
    }
}
