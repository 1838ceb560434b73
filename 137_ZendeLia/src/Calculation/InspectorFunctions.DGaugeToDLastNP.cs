/*
 * Decides, for several formula functions, when each one can be defined and which date range the LP
 * in its first parameter must load. Each method first counts the parameters that are ready.
 * Constants and blanks are marked ready at once. LP inputs still in Initial state are given the
 * formula's date range and set to GetData. Nested functions count once they are Evaluated. When
 * enough inputs are ready, the method clears the first LP's DateRange, resolves one Context per
 * domain date into func.Context, adds a one-day interval per resolved date, and widens the range
 * with one or two database lookups. Only after that are the LP parameters switched to GetData and
 * the function set to Defined.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZendeLia;

namespace ZendeLia.Calculation
{
    public partial class InspectorFunctions
    {
        /// <summary>
        /// Defines a gauge-style function of three or four parameters. Parameter 0 is an LP and
        /// parameter 1 may be an LP or another kind. The range built for parameter 0 starts at the
        /// newest qualifying stored row before the earliest resolved date, when such a row exists.
        /// </summary>
        private static void mD_GAUGE(Function func)
        {
            if (func.Parameters.Count < 3 && func.Parameters.Count > 4)
            {
                func.funcState = Function.State.Defined;
            }

            // Counts the parameters whose values are already available; the total decides whether
            // the function can be defined on this call.
            int HaveData = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                // LPs at index 0 and 1 are not counted here because their ranges are built from
                // the resolved dates further down; later LP inputs count only once they report
                // HaveData.
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i > 1 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    // An LP seen for the first time is asked for data over the whole formula range
                    // and is not counted on this call, so definition waits for a call on which it
                    // reports HaveData.
                    if (i > 1 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                // Constants need no loading, so they are marked ready and counted immediately.
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                // A blank counts as ready, which lets optional arguments be left out without
                // blocking definition.
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                // A nested function counts only after it has been evaluated; until then the total
                // stays short and nothing below runs.
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }

                // The target depends on parameter 1. If both leading parameters are LPs, the other
                // Count - 2 must be ready, so four parameters need 2. If only parameter 0 is an
                // LP, parameter 1 is counted too, so four parameters need 3.
                var funcDef = false;
                if (func.Parameters[0].pType == Parameter.Type.LP && func.Parameters[1].pType == Parameter.Type.LP)
                {
                    if (HaveData == func.Parameters.Count - 2) funcDef = true;
                }
                if (func.Parameters[0].pType == Parameter.Type.LP && func.Parameters[1].pType != Parameter.Type.LP)
                {
                    if (HaveData == func.Parameters.Count - 1) funcDef = true;
                }

                if (funcDef)
                {
                    // Fallback LP objects built from formulaFLP. They are replaced by the
                    // parameters' own LPs when those parameters are LPs, so the range edits below
                    // act on the parameters themselves.
                    var funcLP = new LP(func.Formula.formulaFLP);

                    var prdLP = new LP(func.Formula.formulaFLP);


                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        funcLP = func.Parameters[0].LP;
                        // Clearing the range lets the loop below build it from the resolved dates
                        // alone, instead of adding to the range the LP held before.
                        funcLP.DateRange = new DateRange();
                    }
                    if (func.Parameters[1].pType == Parameter.Type.LP)
                    {
                        prdLP = func.Parameters[1].LP;
                        prdLP.DateRange = new DateRange();
                    }

                    var flp = func.Formula.formulaFLP;
                    // func.Context is rebuilt on every definition, with one entry per domain date;
                    // Dictionary.Add throws ArgumentException if the same domain date appears
                    // twice.
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    // One copy of the formula context serves every domain date; only its DateTime
                    // changes per iteration.
                    var context = new dataFormula.Context(func.Formula.Context);

                    // With three parameters a blank is inserted at index 1. Index 0 stays the LP
                    // and the date argument moves to index 2, so the four-parameter block below
                    // handles both forms.
                    if (func.Parameters.Count == 3)
                    {
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                    }

                    if (func.Parameters.Count == 4)
                    {
                        // Remains the default DateTime until the first domain date seeds it, then
                        // tracks the earliest resolved date.
                        DateTime minDateTime = new DateTime();

                        foreach (DateTime domain in func.Formula.DomainDates)
                        {
                            // temp holds each parameter's value at this domain date. temp[0] and
                            // temp[1] go to SplitLPIntoContext, and temp[2] goes to
                            // DateIntoContext with a null first argument.
                            var temp = func.ParametersToList(domain);
                            context.DateTime = domain;

                            var prd = dataFormula.SplitLPIntoContext(temp[0], temp[1],
                                dataFormula.DateIntoContext(null, temp[2], context));

                            // Seeding from the first domain date keeps the default DateTime out of
                            // the minimum; e.g. resolved dates D+2, D, D+5 leave minDateTime at D.
                            if (domain == func.Formula.DomainDates[0]) minDateTime = prd.DateTime;
                            if (prd.DateTime < minDateTime) minDateTime = prd.DateTime;

                            func.Context.Add(domain, prd);

                            // Each resolved date adds a one-day interval starting at that date, so
                            // scattered dates give scattered daily intervals.
                            funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));

                            if (func.Parameters[1].pType == Parameter.Type.LP)
                            {
                                // A second LP gets the same daily intervals but is not widened by
                                // the lookup below.
                                prdLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));
                            }

                        }

                        // Skipped when no domain date was resolved, because the lookup copies the
                        // context of the first domain date.
                        if (func.Context.Count > 0)
                        {

                            // The lookup takes LocName and ParName from the first domain date's
                            // resolved context and moves its DateTime to the earliest resolved
                            // date.
                            var gaugeContext = new dataFormula.Context(func.Context[func.Formula.DomainDates[0]]);
                            gaugeContext.DateTime = minDateTime;
                            // Asks for the newest row strictly before that earliest date, limited
                            // to Type 0, 2, 4, 5, 6 or 8 and to DateTime text ending in 0000. The
                            // bound is compared as text in the ToYYYYMMDDHHMM form, and the names
                            // are inlined after SqlSafe. The {0} placeholder stays in the string
                            // as stored in SqlString.
                            gaugeContext.SqlString =
                                "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" +
                                gaugeContext.LocName.SqlSafe() + "' AND ParName = '" + gaugeContext.ParName.SqlSafe() +
                                "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" +
                                gaugeContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";
                            // Only the first item of the TypedDataArray built from this context is
                            // used.
                            var temp = new TypedDataArray(dataData.Range.Custom, gaugeContext, false, false, func).FirstOrDefault();

                            // A default DateTime in the result means no earlier row was found, and
                            // the daily intervals stay as they are.
                            if (temp.Source.DateTime != new DateTime())
                            {
                                // When an earlier row exists, the daily intervals are replaced by
                                // one interval from that row up to the current EndDate, gaps
                                // included. E.g. resolved dates D and D+3 with a stored row at D-2
                                // become one span from D-2 to the end left by the D+3 interval.
                                funcLP.DateRange = new DateRange(new DateRangeInterval(temp.Source.DateTime, funcLP.DateRange.EndDate));
                            }
                        }
                    }

                    // The LP inputs are switched to GetData only after their ranges are final, and
                    // the function is then marked Defined.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    if (func.Parameters[1].pType == Parameter.Type.LP)
                    {
                        func.Parameters[1].pState = Parameter.State.GetData;
                    }

                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Uses the same readiness test and date resolution as mD_GAUGE, but tracks both the
        /// earliest and latest resolved dates. It bounds the range with two lookups: the newest
        /// qualifying row before the earliest date and the oldest qualifying row at or after the
        /// latest date.
        /// </summary>
        private static void mD_IGAUGE(Function func)
        {
            if (func.Parameters.Count < 3 && func.Parameters.Count > 4)
            {
                func.funcState = Function.State.Defined;
            }

            // HaveData follows the same rules as in mD_GAUGE; LP inputs past index 1 are first
            // loaded over the whole formula range.
            int HaveData = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i > 1 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    if (i > 1 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }

                var funcDef = false;
                // Two leading LPs leave Count - 2 parameters to wait for; a non-LP parameter 1
                // must itself be ready, raising the target to Count - 1.
                if (func.Parameters[0].pType == Parameter.Type.LP && func.Parameters[1].pType == Parameter.Type.LP)
                {
                    if (HaveData == func.Parameters.Count - 2) funcDef = true;
                }
                if (func.Parameters[0].pType == Parameter.Type.LP && func.Parameters[1].pType != Parameter.Type.LP)
                {
                    if (HaveData == func.Parameters.Count - 1) funcDef = true;
                }

                if (funcDef)
                {
                    var funcLP = new LP(func.Formula.formulaFLP);

                    var prdLP = new LP(func.Formula.formulaFLP);


                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        funcLP = func.Parameters[0].LP;
                        // The range is emptied so that only the resolved dates and the two lookups
                        // below determine it.
                        funcLP.DateRange = new DateRange();
                    }
                    if (func.Parameters[1].pType == Parameter.Type.LP)
                    {
                        prdLP = func.Parameters[1].LP;
                        prdLP.DateRange = new DateRange();
                    }

                    var flp = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    var context = new dataFormula.Context(func.Formula.Context);

                    if (func.Parameters.Count == 3)
                    {
                        // The padding blank at index 1 gives both call forms the four-slot layout
                        // that the date loop expects.
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                    }

                    if (func.Parameters.Count == 4)
                    {
                        DateTime minDateTime = new DateTime();
                        // Starts at the default DateTime, which is DateTime.MinValue, so any
                        // resolved date later than that replaces it.
                        DateTime maxDateTime = new DateTime();

                        foreach (DateTime domain in func.Formula.DomainDates)
                        {
                            var temp = func.ParametersToList(domain);
                            context.DateTime = domain;

                            var prd = dataFormula.SplitLPIntoContext(temp[0], temp[1], dataFormula.DateIntoContext(null, temp[2], context));

                            if (domain == func.Formula.DomainDates[0]) minDateTime = prd.DateTime;
                            if (prd.DateTime < minDateTime) minDateTime = prd.DateTime;
                            // E.g. resolved dates D+2, D and D+5 give minDateTime D and
                            // maxDateTime D+5.
                            if (prd.DateTime > maxDateTime) maxDateTime = prd.DateTime;

                            func.Context.Add(domain, prd);

                            funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));

                            if (func.Parameters[1].pType == Parameter.Type.LP)
                            {
                                // The second LP only collects the daily intervals; the lookups
                                // below change funcLP alone.
                                prdLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));
                            }

                        }

                        if (func.Context.Count > 0)
                        {


                            // One context object serves both lookups. It is set to the earliest
                            // date and queried, then moved to the latest date and queried again,
                            // with the first TypedDataArray built before the second SqlString is
                            // assigned.
                            var minContext = new dataFormula.Context(func.Context[func.Formula.DomainDates[0]]);
                            minContext.DateTime = minDateTime;
                            minContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + minContext.LocName.SqlSafe() + "' AND ParName = '" + minContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + minContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";
                            var minTemp = new TypedDataArray(dataData.Range.Custom, minContext, false, false, func).FirstOrDefault();

                            minContext.DateTime = maxDateTime;
                            // The forward query asks for rows at or after the latest resolved date
                            // in ascending order, so TOP 1 is the nearest qualifying row at or
                            // past it.
                            minContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + minContext.LocName.SqlSafe() + "' AND ParName = '" + minContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime >= '" + minContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime";
                            var maxTemp = new TypedDataArray(dataData.Range.Custom, minContext, false, false, func).FirstOrDefault();


                            // Only the forward result decides whether the range is replaced. When
                            // a row is found, the range runs from the backward row's date to the
                            // forward row's date, e.g. rows at D-1 and D+6 for resolved dates D to
                            // D+5 give D-1 to D+6.
                            if (maxTemp.Source.DateTime != new DateTime())
                            {
                                funcLP.DateRange = new DateRange(new DateRangeInterval(minTemp.Source.DateTime, maxTemp.Source.DateTime));
                            }
                        }
                    }

                    func.Parameters[0].pState = Parameter.State.GetData;
                    if (func.Parameters[1].pType == Parameter.Type.LP)
                    {
                        func.Parameters[1].pState = Parameter.State.GetData;
                    }

                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Defines a four-parameter function in which parameter 0 is the only LP whose range is
        /// built; temp[1] supplies the date and no second series is split. It uses backward and
        /// forward lookups like mD_IGAUGE, but each found row adjusts its own side of the range
        /// independently.
        /// </summary>
        private static void mD_IMTR (Function func)
        {
            // Any count other than four sets Defined here. The steps below are not skipped, but
            // their four-parameter block only runs for exactly four parameters.
            if (func.Parameters.Count != 4)
            {
                func.funcState = Function.State.Defined;
            }
            var HaveData = 0;
            for (var i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    // Every LP except parameter 0 is counted or loaded, which leaves parameter 0
                    // as the only LP shaped by the resolved dates.
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = new DateRange(func.Formula.DateRange);
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }

                var funcDef = false;
                // Ready when parameter 0 is an LP and every other parameter has been counted; four
                // parameters need HaveData 3.
                if (func.Parameters[0].pType == Parameter.Type.LP)
                {
                    if (HaveData == func.Parameters.Count - 1) funcDef = true;
                }

                if (funcDef)
                {
                    var funcLP = new LP(func.Formula.formulaFLP);

                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        funcLP = func.Parameters[0].LP;
                        // Emptying the range means it is rebuilt only from this call's resolved
                        // dates and lookups.
                        funcLP.DateRange = new DateRange();
                    }

                    var flp = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    var context = new dataFormula.Context(func.Formula.Context);

                    if (func.Parameters.Count == 4)
                    {
                        DateTime minDateTime = new DateTime();
                        DateTime maxDateTime = new DateTime();

                        foreach (DateTime domain in func.Formula.DomainDates)
                        {
                            var temp = func.ParametersToList(domain);
                            context.DateTime = domain;

                            // The second argument is null because no second series is split.
                            // DateIntoContext receives null and temp[1], so the date argument sits
                            // at index 1 in this function.
                            var prd = dataFormula.SplitLPIntoContext(temp[0], null, dataFormula.DateIntoContext(null, temp[1], context));

                            // The first domain date seeds the minimum, so the default DateTime is
                            // never kept as the earliest date.
                            if (domain == func.Formula.DomainDates[0])
                            {
                                minDateTime = prd.DateTime;
                            }
                            if (prd.DateTime < minDateTime)
                            {
                                minDateTime = prd.DateTime;
                            }
                            // maxDateTime starts at DateTime.MinValue, so the first resolved date
                            // after it takes over.
                            if (prd.DateTime > maxDateTime)
                            {
                                maxDateTime = prd.DateTime;
                            }

                            func.Context.Add(domain, prd);

                            funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));

                        }

                        if (func.Context.Count > 0)
                        {

                            // LocName and ParName come from the first domain date's context, and
                            // the same object is reused for both queries.
                            var minContext = new dataFormula.Context(func.Context[func.Formula.DomainDates[0]]);
                            minContext.DateTime = minDateTime;
                            minContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + minContext.LocName.SqlSafe() + "' AND ParName = '" + minContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime < '" + minContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime DESC";
                            var minTemp = new TypedDataArray(dataData.Range.Custom, minContext, false, false, func).FirstOrDefault();

                            minContext.DateTime = maxDateTime;
                            minContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + minContext.LocName.SqlSafe() + "' AND ParName = '" + minContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' AND DateTime >= '" + minContext.DateTime.ToYYYYMMDDHHMM() + "' ORDER BY DateTime";
                            var maxTemp = new TypedDataArray(dataData.Range.Custom, minContext, false, false, func).FirstOrDefault();

                            // Either found row is enough to rebuild the range. A side whose lookup
                            // found nothing keeps the current BeginDate or EndDate; e.g. no row
                            // before the earliest date but one at D+7 gives BeginDate to D+7.
                            if (!minTemp.Source.DateTime.Equals(new DateTime()) || !maxTemp.Source.DateTime.Equals(new DateTime()))
                            {
                                DateTime startTime = (!minTemp.Source.DateTime.Equals(new DateTime())) ? minTemp.Source.DateTime : funcLP.DateRange.BeginDate;
                                DateTime endTime = (!maxTemp.Source.DateTime.Equals(new DateTime())) ? maxTemp.Source.DateTime : funcLP.DateRange.EndDate;
                                funcLP.DateRange = new DateRange(new DateRangeInterval(startTime, endTime));
                            }
                        }
                    }

                    // Only parameter 0 is switched to GetData, since it is the only LP whose range
                    // this method sets.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Defines a last-N function of four or five parameters. Parameter 3 gives N as an integer
        /// per date, and parameters 1 and 2 feed DateIntoContext. The LP range is extended back to
        /// the first row returned by a query for up to N stored rows at or before a chosen domain
        /// date's resolved time.
        /// </summary>
        private static void mD_LASTN(Function func)
        {
            // Counts outside four to five set Defined, but the method carries on with the steps
            // below.
            if(func.Parameters.Count < 4 || func.Parameters.Count > 5)
            {
                func.funcState = Function.State.Defined;
            }

            // Here the readiness test runs once, after the loop; LP inputs other than parameter 0
            // are loaded over the whole formula range first.
            int HaveData = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }
            }

            // Ready when parameter 0 is an LP and every other parameter has been counted; five
            // parameters need HaveData 4.
            if (func.Parameters[0].pType == Parameter.Type.LP && HaveData == func.Parameters.Count - 1)
            {
                // funcLP is the parameter's own LP, so resetting and extending its DateRange
                // changes the range that parameter is set to load.
                LP funcLP = func.Parameters[0].LP;
                funcLP.DateRange = new DateRange();
                
                func.Context = new Dictionary<DateTime, dataFormula.Context>();

                // minDateTime starts at the formula's BeginDate and is later used as a key into
                // func.Context, so the lookup after the loop needs it to equal a resolved domain
                // date; otherwise the Dictionary indexer throws KeyNotFoundException.
                var minDateTime = func.Formula.DateRange.BeginDate;

                var context = new dataFormula.Context(func.Formula.Context);

                foreach (DateTime domain in func.Formula.DomainDates)
                {
                    var temp = func.ParametersToList(domain);
                    // A four-value list gets a trailing blank, both in func.Parameters and in
                    // temp, so it reaches the five-value form handled below.
                    if (temp.Count == 4)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        temp.Add(null);
                    }
                    if (temp.Count == 5)
                    {
                        context.DateTime = domain;
                        // N is read at this domain date and converted with ToInt32.
                        var N = func.Parameters[3].Value(domain).ToInt32();

                        // Unlike the gauge methods, both temp[1] and temp[2] go to
                        // DateIntoContext, and no second series is split.
                        var prd = dataFormula.SplitLPIntoContext(temp[0], null, dataFormula.DateIntoContext(temp[1], temp[2], context));
                        // Picks the domain date whose window start (resolved time minus its N
                        // days) comes earliest. E.g. if minDateTime is B with N 5 there (B-5), a
                        // domain resolving to B+1 with N 10 starts at B-9 and becomes minDateTime.
                        // The domain date is stored, not its resolved time.
                        if (prd.DateTime.AddDays(N * -1) < minDateTime.AddDays(func.Parameters[3].Value(minDateTime).ToInt32() * -1))
                        {
                            minDateTime = domain;
                        }

                        func.Context.Add(domain, prd);

                        // The resolved times themselves still contribute daily intervals; the
                        // query below only adds the earlier part.
                        funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));

                    }
                }

                // The chosen date's context supplies LocName, ParName and the cutoff time, and N
                // is read again at that same date.
                var lpContext = func.Context[minDateTime];
                var nValue = func.Parameters[3].Value(minDateTime).ToInt32();

                // Requests up to N rows at or before the cutoff, ordered by DateTime ascending.
                // facdir fills the table prefix through string.Format, while the names and the
                // time are passed as VarChar parameters.
                var sqlString = string.Format("SELECT TOP " + nValue.ToString() + " Value, Type, \"DateTime\" FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND Type IN (0,2,4,5,6,8) AND RIGHT(\"DateTime\",4) = '0000' AND \"DateTime\" <= @dateTime ORDER BY \"DateTime\"",
                        func.Formula.formulaFLP.facdir);
                var sqlParams = new SqlParams(new ZendeLiaSqlParam("@locName", lpContext.LocName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@parName", lpContext.ParName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@dateTime", lpContext.DateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar));

                // Only the DateTime column of the first returned row is used; it is read as text
                // and parsed with ToDateTime.
                var lpResultDataRow = func.Formula.FormulaSql.ReadDataTable(sqlString, sqlParams);

                var lpResultDateTime = lpResultDataRow.Rows[0]["DateTime"].ToString().ToDateTime();

                // Adds an interval from the found time to the range's current BeginDate, so the
                // range reaches back to the stored row; e.g. a row at D-4 with BeginDate D adds
                // D-4 to D.
                funcLP.DateRange += new DateRange(new DateRangeInterval(lpResultDateTime, funcLP.DateRange.BeginDate));

                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Follows the same steps as mD_LASTN: four or five parameters, N from parameter 3, the
        /// earliest window chosen, then one query for rows up to that domain date's resolved time.
        /// </summary>
        private static void mD_LASTNM(Function func)
        {
            if (func.Parameters.Count < 4 || func.Parameters.Count > 5)
            {
                func.funcState = Function.State.Defined;
            }

            // Inputs are counted as in mD_LASTN; only parameter 0 is exempt, because its range is
            // rebuilt below.
            int HaveData = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }
            }

            // Nothing is defined until every parameter other than parameter 0 is ready; e.g. four
            // parameters need HaveData 3.
            if (func.Parameters[0].pType == Parameter.Type.LP && HaveData == func.Parameters.Count - 1)
            {
                LP funcLP = func.Parameters[0].LP;
                funcLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>();

                // The formula's BeginDate is the starting choice and must match a domain date for
                // the context lookup after the loop.
                var minDateTime = func.Formula.DateRange.BeginDate;

                var context = new dataFormula.Context(func.Formula.Context);

                foreach (DateTime domain in func.Formula.DomainDates)
                {
                    var temp = func.ParametersToList(domain);
                    // The padding blank is appended to both the parameter list and this date's
                    // values, so index 4 exists from then on.
                    if (temp.Count == 4)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        temp.Add(null);
                    }
                    if (temp.Count == 5)
                    {
                        context.DateTime = domain;
                        var N = func.Parameters[3].Value(domain).ToInt32();

                        var prd = dataFormula.SplitLPIntoContext(temp[0], null, dataFormula.DateIntoContext(temp[1], temp[2], context));
                        // A domain date replaces minDateTime when its resolved time minus its own
                        // N days is earlier than minDateTime minus the N read at minDateTime.
                        if (prd.DateTime.AddDays(N * -1) < minDateTime.AddDays(func.Parameters[3].Value(minDateTime).ToInt32() * -1))
                        {
                            minDateTime = domain;
                        }

                        func.Context.Add(domain, prd);

                        funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));

                    }
                }

                // The context stored under the chosen domain date provides the location, parameter
                // and cutoff for the query.
                var lpContext = func.Context[minDateTime];
                var nValue = func.Parameters[3].Value(minDateTime).ToInt32();

                // The TOP count is placed into the text from N, while the cutoff time is bound as
                // a parameter in YYYYMMDDHHMM text form.
                var sqlString = string.Format("SELECT TOP " + nValue.ToString() + " Value, Type, \"DateTime\" FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND Type IN (0,2,4,5,6,8) AND RIGHT(\"DateTime\",4) = '0000' AND \"DateTime\" <= @dateTime ORDER BY \"DateTime\"",
                        func.Formula.formulaFLP.facdir);
                var sqlParams = new SqlParams(new ZendeLiaSqlParam("@locName", lpContext.LocName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@parName", lpContext.ParName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@dateTime", lpContext.DateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar));

                var lpResultDataRow = func.Formula.FormulaSql.ReadDataTable(sqlString, sqlParams);

                var lpResultDateTime = lpResultDataRow.Rows[0]["DateTime"].ToString().ToDateTime();

                // The span from the first returned row to the current start is merged into the
                // range, alongside the daily intervals.
                funcLP.DateRange += new DateRange(new DateRangeInterval(lpResultDateTime, funcLP.DateRange.BeginDate));

                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Follows the same flow as mD_LASTN for five or six parameters: a missing sixth is padded
        /// with a blank, and N is still taken from parameter 3.
        /// </summary>
        private static void mD_LASTNN(Function func)
        {
            // Counts outside five to six set Defined without leaving the method.
            if (func.Parameters.Count < 5 || func.Parameters.Count > 6)
            {
                func.funcState = Function.State.Defined;
            }

            int HaveData = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }
            }

            // Five parameters need HaveData 4 and six need 5, with parameter 0 an LP.
            if (func.Parameters[0].pType == Parameter.Type.LP && HaveData == func.Parameters.Count - 1)
            {
                LP funcLP = func.Parameters[0].LP;
                funcLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>();

                var minDateTime = func.Formula.DateRange.BeginDate;

                var context = new dataFormula.Context(func.Formula.Context);

                foreach (DateTime domain in func.Formula.DomainDates)
                {
                    var temp = func.ParametersToList(domain);
                    // A five-value list is padded to six, matching the length the date block below
                    // requires.
                    if (temp.Count == 5)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        temp.Add(null);
                    }
                    if (temp.Count == 6)
                    {
                        context.DateTime = domain;
                        // N still comes from parameter 3 even with six parameters; temp[1] and
                        // temp[2] remain the date arguments.
                        var N = func.Parameters[3].Value(domain).ToInt32();

                        var prd = dataFormula.SplitLPIntoContext(temp[0], null, dataFormula.DateIntoContext(temp[1], temp[2], context));
                        // Keeps the domain date whose window start, resolved time minus N days, is
                        // earliest.
                        if (prd.DateTime.AddDays(N * -1) < minDateTime.AddDays(func.Parameters[3].Value(minDateTime).ToInt32() * -1))
                        {
                            minDateTime = domain;
                        }

                        func.Context.Add(domain, prd);

                        funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));

                    }
                }

                // The query uses the chosen date's resolved time as its upper bound and its N as
                // the row limit.
                var lpContext = func.Context[minDateTime];
                var nValue = func.Parameters[3].Value(minDateTime).ToInt32();

                var sqlString = string.Format("SELECT TOP " + nValue.ToString() + " Value, Type, \"DateTime\" FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND Type IN (0,2,4,5,6,8) AND RIGHT(\"DateTime\",4) = '0000' AND \"DateTime\" <= @dateTime ORDER BY \"DateTime\"",
                        func.Formula.formulaFLP.facdir);
                var sqlParams = new SqlParams(new ZendeLiaSqlParam("@locName", lpContext.LocName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@parName", lpContext.ParName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@dateTime", lpContext.DateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar));

                var lpResultDataRow = func.Formula.FormulaSql.ReadDataTable(sqlString, sqlParams);

                var lpResultDateTime = lpResultDataRow.Rows[0]["DateTime"].ToString().ToDateTime();

                // The range is extended back from its current BeginDate to the first returned
                // row's time.
                funcLP.DateRange += new DateRange(new DateRangeInterval(lpResultDateTime, funcLP.DateRange.BeginDate));

                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Takes five or six parameters like mD_LASTNN, but picks the domain date whose window
        /// start is latest. Resolved times equal to the default DateTime are ignored, and the query
        /// runs only when the chosen date has a context and N is above zero.
        /// </summary>
        private static void mD_LASTNP(Function func)
        {
            if (func.Parameters.Count < 5 || func.Parameters.Count > 6)
            {
                func.funcState = Function.State.Defined;
            }

            int HaveData = 0;
            // Readiness counting matches the other last-N methods; only parameter 0 is left out of
            // the count.
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData)
                    {
                        HaveData++;
                    }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    HaveData++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated)
                    {
                        HaveData++;
                    }
                }
            }

            if (func.Parameters[0].pType == Parameter.Type.LP && HaveData == func.Parameters.Count - 1)
            {
                LP funcLP = func.Parameters[0].LP;
                funcLP.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, dataFormula.Context>();

                var minDateTime = func.Formula.DateRange.BeginDate;

                var context = new dataFormula.Context(func.Formula.Context);

                foreach (DateTime domain in func.Formula.DomainDates)
                {
                    var temp = func.ParametersToList(domain);
                    // Padding to six values, as in mD_LASTNN, lets a call without the optional
                    // last argument use the same path.
                    if (temp.Count == 5)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        temp.Add(null);
                    }
                    if (temp.Count == 6)
                    {
                        context.DateTime = domain;
                        var N = func.Parameters[3].Value(domain).ToInt32();

                        var prd = dataFormula.SplitLPIntoContext(temp[0], null, dataFormula.DateIntoContext(temp[1], temp[2], context));
                        // The comparison is reversed here: a domain date replaces minDateTime when
                        // its window start is later than the current choice's. E.g. B with N 5
                        // (window B-5) loses to a domain resolving to B+2 with N 3 (window B-1). A
                        // default resolved time cannot replace the choice.
                        if (prd.DateTime != new DateTime() && prd.DateTime.AddDays(N * -1) > minDateTime.AddDays(func.Parameters[3].Value(minDateTime).ToInt32() * -1))
                        {
                            minDateTime = domain;
                        }

                        func.Context.Add(domain, prd);

                        funcLP.DateRange += new DateRange(new DateRangeInterval(prd.DateTime, prd.DateTime.AddDays(1)));
                    }
                }

                // Keeps the default DateTime unless a query below returns at least one row.
                DateTime lpResultDateTime = new DateTime();
                // If minDateTime is from a datetime with no values, don't run the query to get the last N from that datetime
                if (func.Context.ContainsKey(minDateTime))
                {
                    var lpContext = func.Context[minDateTime];
                    // N is read at the chosen domain date, the same date whose context supplies
                    // the cutoff.
                    var nValue = func.Parameters[3].Value(minDateTime).ToInt32();

                    // The query runs only when N is greater than zero.
                    if (nValue > 0)
                    {
                        var sqlString = string.Format(
                            "SELECT TOP " + nValue.ToString() + " Value, Type, \"DateTime\" FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND Type IN (0,2,4,5,6,8) AND RIGHT(\"DateTime\",4) = '0000' AND \"DateTime\" <= @dateTime ORDER BY \"DateTime\"",
                            func.Formula.formulaFLP.facdir);
                        var sqlParams = new SqlParams(new ZendeLiaSqlParam("@locName", lpContext.LocName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@parName", lpContext.ParName, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@dateTime", lpContext.DateTime.ToYYYYMMDDHHMM(), SqlDbType.VarChar));

                        var lpResultDataRow = func.Formula.FormulaSql.ReadDataTable(sqlString, sqlParams);
                        // An empty result leaves lpResultDateTime at its default value.
                        if (lpResultDataRow.Rows.Count > 0)
                        {
                            lpResultDateTime = lpResultDataRow.Rows[0]["DateTime"].ToString().ToDateTime();
                        }
                    }
                }

                // The interval from lpResultDateTime to the current BeginDate is added whether or
                // not a row was found.
                funcLP.DateRange += new DateRange(new DateRangeInterval(lpResultDateTime, funcLP.DateRange.BeginDate));

                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
    }
}
