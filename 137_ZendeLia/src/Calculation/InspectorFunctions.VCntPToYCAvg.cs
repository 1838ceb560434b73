/*
 * Prepares formula functions for evaluation by checking which of their parameters are ready and,
 * for functions that read a load profile, building one Context per domain date. The heavier
 * routines count constants, blanks, LP parameters after the first that already hold data, and
 * evaluated sub-functions. LP parameters still in Initial get the formula's DateRange and move to
 * GetData so their data can be fetched. When parameter 0 is an LP and every other parameter counts
 * as ready, the routine pads optional slots with BLANK parameters and fills func.Context keyed by
 * each date in func.Formula.DomainDates. It then grows the first LP's DateRange to cover every
 * context and sets that LP to GetData and the function to Defined. The short routines only count
 * ready parameters and mark the function Defined when all qualify.
 */
using static ZendeLia.TypedDataArray;
using static ZendeLia.dataFormula;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZendeLia.Calculation
{
    public partial class InspectorFunctions
    {

        #region Memory_functions

        /// <summary>
        /// Builds per-date contexts for a call whose first parameter is an LP. Parameter 3 carries
        /// a packed period-count code, and a database lookup decides whether daily periods read
        /// hourly data. A 5-parameter call gets a BLANK inserted at index 1, so index 5 of the
        /// per-date string list exists for every accepted count before it is read.
        /// </summary>
        private static void mV_CNTP(Function func)
        {
            // Outside 5..7 parameters the function is marked Defined and set-up stops here, so
            // no argument scan or context set-up runs on an unexpected count.
            if (func.Parameters.Count < 5 || func.Parameters.Count > 7)
            {
                func.funcState = Function.State.Defined;
                return;
            }
            // pc counts the parameters ready for use. An LP at index 0 is never counted, because
            // its data is requested only after the contexts below have fixed its range.
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                // An LP still in Initial gets the whole formula DateRange and switches to GetData,
                // but it is not counted on this call, so the readiness test fails until its state
                // becomes HaveData.
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                // Nested functions count only once they are Evaluated; a sub-function that is
                // merely Defined keeps pc short.
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
            }
            // Example: LP, constant, constant, constant and an evaluated function give pc = 4 = 5
            // - 1, so set-up proceeds. An Initial LP at index 2 would give pc = 3, nothing below
            // would run, and funcState would stay as it was.
            if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
            {
                FLP flp = func.Parameters[0].LP.flp;
                LP lp = func.Parameters[0].LP;
                // The first LP's range is reset so that it ends up as the union of the per-date
                // context intervals added in the loop.
                lp.DateRange = new DateRange();

                // A fresh dictionary replaces any earlier contexts. Dictionary.Add below throws if
                // DomainDates yields the same date twice.
                func.Context = new Dictionary<DateTime, Context>();
                // Working copy seeded from the formula context. Only its DateTime changes, once
                // per date, before it is handed to MonthRangeIntoContext.
                Context funcPriorContext = new Context(func.Formula.Context);

                List<Parameter> prm = func.Parameters;
                // Only the 5-parameter form is padded. The BLANK at index 1 shifts later arguments
                // up by one, so the call lines up with the 6-parameter layout. prm is the same
                // list object as func.Parameters, so the insert persists on the function.
                if (prm.Count == 5) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }

                //Determine whether the LP is being pulled for hourly data
                string hourlySql = "SELECT 1 FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName AND Hourly = 1";
                // The query values come from the first LP's flp fields and are bound as SQL
                // parameters. The lookup runs once, outside the date loop, because the LP is the
                // same for every date.
                SqlParams parms = new SqlParams(new ZendeLiaSqlParam("@facDir", lp.flp.facdir, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@locName", lp.flp.location, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@parName", lp.flp.parameter, SqlDbType.VarChar, false));
                // Any non-null scalar means a row with Hourly = 1 matched all three fields.
                bool isHourly = func.Formula.FormulaSql.ReadObject(hourlySql, parms) != null;

                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    // String form of every parameter at dt, read below by position in the padded
                    // parameter order.
                    List<string> p = func.ParametersToList(dt);
                    int tmpSpclRule = 0;
                    int tmpPrdCnt = 0;
                    // Parameter 3's integer value at dt is split with 0x0100 into tmpSpclRule and
                    // tmpPrdCnt. Only tmpPrdCnt is read afterwards.
                    dataFormula.SplitInt32(prm[3].Value(dt).ToInt32(), 0x0100, ref tmpSpclRule, ref tmpPrdCnt);

                    //Check to see if it is daily or weekly
                    dataFormula.SplitFlag(ref tmpPrdCnt, 0x0008);
                    // Both SplitFlag calls take tmpPrdCnt by ref, so whatever they leave in it is
                    // what the enum test below sees.
                    dataFormula.SplitFlag(ref tmpPrdCnt, 0x0010);

                    funcPriorContext.DateTime = dt;
                    // A code that is not a defined PeriodCountType value falls back to the member
                    // with value 3 instead of throwing.
                    PeriodCountType prdCnt = Enum.IsDefined(typeof(PeriodCountType), tmpPrdCnt) ? (PeriodCountType)tmpPrdCnt : (PeriodCountType)3;
                    //Set up the context
                    Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[5], prdCnt == PeriodCountType.Weekly ? "1" : "0", null, null, funcPriorContext));
                    // ContextApplyFwa runs before the range type is chosen, so the DataRangeType
                    // assignment below overrides anything it sets there.
                    ContextApplyFwa(cntxt);

                    // Hourly ranges need both a Daily period code and the hourly flag from the
                    // lookup. Weekly, fallback and any other codes get Monthly.
                    if (prdCnt == PeriodCountType.Daily && isHourly) { cntxt.DataRangeType = Context.RangeType.Hourly; }
                    else { cntxt.DataRangeType = Context.RangeType.Monthly; }

                    func.Context.Add(dt, cntxt);
                    // The interval from cntxt.DateTime to cntxt.PriorTo is added to the
                    // accumulated range, so the later LP fetch covers every date's window.
                    lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                }
                // The first LP is asked for data only after every context exists, over the range
                // just built.
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
                return;
            }
        }

        /// <summary>
        /// Builds per-date contexts for an LP-first call with period, special-rule and count codes.
        /// It uses the same decoding as mV_MAX, but the readiness test and set-up sit inside the
        /// parameter loop and the per-date work is guarded by an eight-parameter check.
        /// </summary>
        private static void mV_MAV(Function func)
        {
            // A count outside 6..8 marks the function Defined.
            if (func.Parameters.Count < 6 || func.Parameters.Count > 8)
            {
                func.funcState = Function.State.Defined;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
                // This test is made after each parameter is scored, using pc as counted up to
                // index i.
                if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
                {
                    FLP flp = func.Parameters[0].LP.flp;
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();

                    func.Context = new Dictionary<DateTime, Context>();
                    Context funcPriorContext = new Context(func.Formula.Context);

                    List<Parameter> prm = func.Parameters;
                    // The padding steps chain. A 6-parameter call gets a BLANK appended (7) and
                    // then a BLANK inserted at index 1 (8). A 7-parameter call gets only the
                    // index-1 BLANK. Both reach the eight-slot layout read as p[0]..p[7].
                    if (prm.Count == 6) { prm.Add(new Parameter("BLANK", func, func.Formula)); }
                    if (prm.Count == 7) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                    // If padding does not bring the list to eight, context building is skipped,
                    // but the function is still marked Defined below.
                    if (prm.Count == 8)
                    {
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            int specialRule, tmpPrdCnt, count;
                            specialRule = tmpPrdCnt = count = 0;
                            List<string> p = func.ParametersToList(dt);
                            // Parameter 3 yields specialRule and tmpPrdCnt, and parameter 5 yields
                            // specialRule again and count. Because both calls write specialRule by
                            // ref, the switch sees whatever the second call leaves.
                            dataFormula.SplitInt32(prm[3].Value(dt).ToInt32(), 0x0100, ref specialRule, ref tmpPrdCnt);
                            dataFormula.SplitInt32(prm[5].Value(dt).ToInt32(), 0x0100, ref specialRule, ref count);
                            // These SplitFlag calls adjust tmpPrdCnt by ref before it is passed on
                            // as text.
                            dataFormula.SplitFlag(ref tmpPrdCnt, 0x0004);
                            dataFormula.SplitFlag(ref tmpPrdCnt, 0x0008);

                            funcPriorContext.DateTime = dt;
                            // Unlike mV_CNTP, the period code reaches MonthRangeIntoContext as its
                            // decimal string, and no DataRangeType is set here.
                            Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[7], p[4], tmpPrdCnt.ToString(), p[5], funcPriorContext));
                            ContextApplyFwa(cntxt);

                            // Only the codes 0x0001, 0x0002, 0x0004 and 0x0010 set SpecialRule.
                            // 0x0003 and every other value leave the context's SpecialRule as it
                            // was built.
                            switch (specialRule)
                            {
                                case 0x0001:
                                    cntxt.SpecialRule = SpecialRuleType.Num_LTHalf;
                                    break;
                                case 0x0002:
                                    cntxt.SpecialRule = SpecialRuleType.VAQL;
                                    break;
                                case 0x4:
                                    cntxt.SpecialRule = SpecialRuleType.TNTC_63200;
                                    break;
                                case 0x0010:
                                    cntxt.SpecialRule = SpecialRuleType.TNTC_20000;
                                    break;
                                case 0x0003:
                                    break;
                            }
                            // Dictionary.Add throws on a repeated domain date.
                            func.Context.Add(dt, cntxt);
                            lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                        }
                    }
                    // Reached whenever the readiness test passes, including when no contexts were
                    // built.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Builds per-date contexts for a 6 to 8 parameter LP-first call, decoding a period code
        /// and a special rule from parameters 3 and 5. It returns at once on a bad count and tests
        /// readiness once after scoring all parameters. After padding, every accepted count leaves
        /// eight parameters, so p[7] is always in range.
        /// </summary>
        private static void mV_MAX(Function func)
        {
            // A count outside 6..8 marks the function Defined and stops set-up.
            if (func.Parameters.Count < 6 || func.Parameters.Count > 8)
            {
                func.funcState = Function.State.Defined;
                return;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
            }
            // Example: with seven parameters, pc must reach 6, so every parameter other than the
            // first LP must be ready.
            if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
            {
                FLP flp = func.Parameters[0].LP.flp;
                LP lp = func.Parameters[0].LP;
                lp.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, Context>();
                Context funcPriorContext = new Context(func.Formula.Context);

                List<Parameter> prm = func.Parameters;
                // A count of 6 becomes 8 through an appended BLANK and then an index-1 BLANK. A
                // count of 7 gets only the index-1 BLANK, and 8 is left alone.
                if (prm.Count == 6) { prm.Add(new Parameter("BLANK", func, func.Formula)); }
                if (prm.Count == 7) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> p = func.ParametersToList(dt);
                    int specialRule, tmpPrdCnt, count;
                    specialRule = tmpPrdCnt = count = 0;
                    // specialRule is written by both SplitInt32 calls through ref. The switch
                    // reads whatever the later split of parameter 5 leaves.
                    dataFormula.SplitInt32(prm[3].Value(dt).ToInt32(), 0x0100, ref specialRule, ref tmpPrdCnt);
                    // The SplitFlag calls only touch tmpPrdCnt, so running them before the second
                    // split does not change what either split writes.
                    dataFormula.SplitFlag(ref tmpPrdCnt, 0x0004);
                    dataFormula.SplitFlag(ref tmpPrdCnt, 0x0008);
                    dataFormula.SplitInt32(prm[5].Value(dt).ToInt32(), 0x0100, ref specialRule, ref count);
                    funcPriorContext.DateTime = dt;
                    // The period code goes to MonthRangeIntoContext as decimal text, alongside
                    // p[2], p[7], p[4] and p[5].
                    Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[7], p[4], tmpPrdCnt.ToString(), p[5], funcPriorContext));
                    ContextApplyFwa(cntxt);

                    // Codes 0x0001, 0x0002, 0x0004 and 0x0010 pick a SpecialRuleType. 0x0003 and
                    // unlisted values keep the SpecialRule the context was built with.
                    switch (specialRule)
                    {
                        case 0x0001:
                            cntxt.SpecialRule = SpecialRuleType.Num_LTHalf;
                            break;
                        case 0x0002:
                            cntxt.SpecialRule = SpecialRuleType.VAQL;
                            break;
                        case 0x4:
                            cntxt.SpecialRule = SpecialRuleType.TNTC_63200;
                            break;
                        case 0x0010:
                            cntxt.SpecialRule = SpecialRuleType.TNTC_20000;
                            break;
                        case 0x0003:
                            break;
                    }
                    func.Context.Add(dt, cntxt);
                    // Each date's window is added, so the first LP's range spans every context.
                    lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Performs the same set-up as mV_MAX: the same count limits, padding to eight parameters,
        /// decoding of parameters 3 and 5, special-rule switch and LP range accumulation.
        /// </summary>
        private static void mV_MIN(Function func)
        {
            // A count outside 6..8 marks the function Defined and stops set-up.
            if (func.Parameters.Count < 6 || func.Parameters.Count > 8)
            {
                func.funcState = Function.State.Defined;
                return;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
            }
            if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
            {
                FLP flp = func.Parameters[0].LP.flp;
                LP lp = func.Parameters[0].LP;
                lp.DateRange = new DateRange();

                func.Context = new Dictionary<DateTime, Context>();
                Context funcPriorContext = new Context(func.Formula.Context);

                List<Parameter> prm = func.Parameters;
                // A count of 6 gets two BLANKs (one appended, one at index 1) and a count of 7
                // gets one at index 1, giving eight slots.
                if (prm.Count == 6) { prm.Add(new Parameter("BLANK", func, func.Formula)); }
                if (prm.Count == 7) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> p = func.ParametersToList(dt);
                    int specialRule, tmpPrdCnt, count;
                    specialRule = tmpPrdCnt = count = 0;
                    dataFormula.SplitInt32(prm[3].Value(dt).ToInt32(), 0x0100, ref specialRule, ref tmpPrdCnt);
                    dataFormula.SplitFlag(ref tmpPrdCnt, 0x0004);
                    dataFormula.SplitFlag(ref tmpPrdCnt, 0x0008);
                    // The second split writes specialRule again through ref, so parameter 5
                    // decides the value the switch reads.
                    dataFormula.SplitInt32(prm[5].Value(dt).ToInt32(), 0x0100, ref specialRule, ref count);
                    funcPriorContext.DateTime = dt;
                    Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[7], p[4], tmpPrdCnt.ToString(), p[5], funcPriorContext));
                    ContextApplyFwa(cntxt);

                    // Only the four listed codes change SpecialRule. Any other value, 0x0003
                    // included, leaves it as built.
                    switch (specialRule)
                    {
                        case 0x0001:
                            cntxt.SpecialRule = SpecialRuleType.Num_LTHalf;
                            break;
                        case 0x0002:
                            cntxt.SpecialRule = SpecialRuleType.VAQL;
                            break;
                        case 0x4:
                            cntxt.SpecialRule = SpecialRuleType.TNTC_63200;
                            break;
                        case 0x0010:
                            cntxt.SpecialRule = SpecialRuleType.TNTC_20000;
                            break;
                        case 0x0003:
                            break;
                    }
                    // Dictionary.Add throws if a domain date repeats.
                    func.Context.Add(dt, cntxt);
                    lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Readiness-only set-up. It counts every parameter, parameter 0 included, and marks the
        /// function Defined once each one qualifies. More than two parameters also marks it
        /// Defined, and an empty list gives 0 == 0 and is Defined as well.
        /// </summary>
        private static void mVAL(Function func)
        {
            if (func.Parameters.Count > 2)
            {
                func.funcState = Function.State.Defined;
            }
            int evaluated = 0;
            foreach (Parameter p in func.Parameters)
            {
                switch (p.pType)
                {
                    // LPs always count, even ones just moved from Initial to GetData, so this
                    // routine does not wait for LP data to arrive.
                    case Parameter.Type.LP:
                        if (p.pState == Parameter.State.Initial)
                        {
                            // Initial LPs get a DateRange built from the formula's whole range
                            // before their data is requested.
                            p.LP.DateRange = new DateRange(func.Formula.DateRange);
                            p.pState = Parameter.State.GetData;
                        }
                        evaluated++;
                        break;
                    case Parameter.Type.Function:
                        // Sub-functions count once they are Defined, a looser test than the
                        // Evaluated check the context-building routines use.
                        if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated) { evaluated++; }
                        break;
                    case Parameter.Type.Constant:
                        evaluated++;
                        p.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        evaluated++;
                        p.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // Example: an LP and a constant give evaluated = 2 = Count, so the function becomes
            // Defined.
            if (evaluated == func.Parameters.Count) { func.funcState = Function.State.Defined; }
        }

        #endregion

        #region Warehouse_functions
        /// <summary>
        /// Context set-up for a 5 to 7 parameter LP-first call, with no period-code decoding,
        /// special-rule switch or ContextApplyFwa step. The readiness test and set-up sit inside
        /// the parameter loop, and contexts are built only when padding reaches seven parameters.
        /// </summary>
        private static void mW_AVG(Function func)
        {
            // A count outside 5..7 marks the function Defined.
            if (func.Parameters.Count < 5 || func.Parameters.Count > 7)
            {
                func.funcState = Function.State.Defined;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
                if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
                {
                    FLP flp = func.Parameters[0].LP.flp;
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();

                    func.Context = new Dictionary<DateTime, Context>();
                    Context funcPriorContext = new Context(func.Formula.Context);

                    List<Parameter> prm = func.Parameters;
                    // A count of 5 becomes 7 through an appended BLANK and then an index-1 BLANK.
                    // A count of 6 gets only the index-1 BLANK. Seven slots let p[6] be read.
                    if (prm.Count == 5) { prm.Add(new Parameter("BLANK", func, func.Formula)); }
                    if (prm.Count == 6) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                    if (prm.Count == 7)
                    {
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            List<string> p = func.ParametersToList(dt);
                            funcPriorContext.DateTime = dt;
                            // MonthRangeIntoContext receives p[2], p[6], p[4], no period text and
                            // p[5]. p[3] is not among its arguments.
                            Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[6], p[4], null, p[5], funcPriorContext));
                            int specialRule = prm[3].Value(dt).ToInt32();
                            func.Context.Add(dt, cntxt);
                            // The first LP's range grows to cover each date's window.
                            lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Performs the same set-up as mW_AVG: the same count limits, padding to seven parameters
        /// and MonthRangeIntoContext argument order, ending with the first LP in GetData and the
        /// function Defined.
        /// </summary>
        private static void mW_MAX(Function func)
        {
            if (func.Parameters.Count < 5 || func.Parameters.Count > 7)
            {
                func.funcState = Function.State.Defined;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
                // This test is made after each parameter is scored, using pc as counted so far.
                if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
                {
                    FLP flp = func.Parameters[0].LP.flp;
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();

                    func.Context = new Dictionary<DateTime, Context>();
                    Context funcPriorContext = new Context(func.Formula.Context);

                    List<Parameter> prm = func.Parameters;
                    if (prm.Count == 5) { prm.Add(new Parameter("BLANK", func, func.Formula)); }
                    // After the append above, a 5-parameter call arrives here with six and gets
                    // its index-1 BLANK too.
                    if (prm.Count == 6) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                    if (prm.Count == 7)
                    {
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            List<string> p = func.ParametersToList(dt);
                            funcPriorContext.DateTime = dt;
                            Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[6], p[4], null, p[5], funcPriorContext));
                            // Dictionary.Add throws if DomainDates repeats a date.
                            func.Context.Add(dt, cntxt);
                            lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Performs the same set-up as mW_AVG and mW_MAX: the same limits, seven-slot padding and
        /// per-date context building.
        /// </summary>
        private static void mW_MIN(Function func)
        {
            if (func.Parameters.Count < 5 || func.Parameters.Count > 7)
            {
                func.funcState = Function.State.Defined;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
                if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
                {
                    FLP flp = func.Parameters[0].LP.flp;
                    LP lp = func.Parameters[0].LP;
                    lp.DateRange = new DateRange();

                    func.Context = new Dictionary<DateTime, Context>();
                    Context funcPriorContext = new Context(func.Formula.Context);

                    List<Parameter> prm = func.Parameters;
                    if (prm.Count == 5) { prm.Add(new Parameter("BLANK", func, func.Formula)); }
                    // Padding takes counts 5 and 6 to the seven-slot layout. Count 7 is left
                    // alone.
                    if (prm.Count == 6) { prm.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                    if (prm.Count == 7)
                    {
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            List<string> p = func.ParametersToList(dt);
                            funcPriorContext.DateTime = dt;
                            Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[6], p[4], null, p[5], funcPriorContext));
                            func.Context.Add(dt, cntxt);
                            // Each context window is merged into the first LP's range before its
                            // data is requested.
                            lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }
        }

        /// <summary>
        /// Set-up is handed entirely to mCOS, so this function follows that routine's parameter
        /// rules.
        /// </summary>
        private static void mWDOM(Function func)
        {
            mCOS(func);
        }

        /// <summary>
        /// Readiness-only set-up for a single-parameter call. The function becomes Defined when its
        /// one parameter is an LP, a constant, a blank, or a Defined or Evaluated sub-function. Any
        /// other count, zero included, marks it Defined straight away.
        /// </summary>
        private static void mWOM(Function func)
        {
            if (func.Parameters.Count != 1)
            {
                func.funcState = Function.State.Defined;
            }
            int evaluated = 0;
            foreach (Parameter p in func.Parameters)
            {
                switch (p.pType)
                {
                    // An LP counts whatever its state, after an Initial one is given the formula's
                    // range and set to GetData.
                    case Parameter.Type.LP:
                        if (p.pState == Parameter.State.Initial)
                        {
                            p.LP.DateRange = new DateRange(func.Formula.DateRange);
                            p.pState = Parameter.State.GetData;
                        }
                        evaluated++;
                        break;
                    case Parameter.Type.Function:
                        // A sub-function not yet Defined or Evaluated leaves evaluated at 0, and
                        // funcState is left as it was.
                        if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated) { evaluated++; }
                        break;
                    case Parameter.Type.Constant:
                        evaluated++;
                        p.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        evaluated++;
                        p.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // With exactly one parameter this equals testing evaluated against the parameter
            // count.
            if (evaluated == 1) { func.funcState = Function.State.Defined; }
        }

        #endregion

        #region Logic_functions

        /// <summary>
        /// Readiness-only set-up for a two-operand call, using the same scoring as mVAL and mWOM. A
        /// count other than two marks the function Defined straight away.
        /// </summary>
        private static void mXOR(Function func)
        {
            if (func.Parameters.Count != 2)
            {
                func.funcState = Function.State.Defined;
            }
            int evaluated = 0;
            foreach (Parameter p in func.Parameters)
            {
                switch (p.pType)
                {
                    case Parameter.Type.LP:
                        if (p.pState == Parameter.State.Initial)
                        {
                            p.LP.DateRange = new DateRange(func.Formula.DateRange);
                            p.pState = Parameter.State.GetData;
                        }
                        evaluated++;
                        break;
                    case Parameter.Type.Function:
                        // Defined or Evaluated sub-functions both count here.
                        if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated) { evaluated++; }
                        break;
                    case Parameter.Type.Constant:
                        evaluated++;
                        p.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        evaluated++;
                        p.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // Example: a constant and a Defined sub-function give evaluated = 2, and the function
            // becomes Defined. An Initial LP plus a sub-function still short of Defined gives 1,
            // and nothing changes.
            if (evaluated == 2) { func.funcState = Function.State.Defined; }
        }

        #endregion

        #region WAYS_functions

        /// <summary>
        /// Builds per-date contexts for an LP-first call with no parameter-count check. A call with
        /// four values gets a BLANK at index 1 and then uses the five-value layout. An empty or "0"
        /// p[3] makes each window one year long from the context start.
        /// </summary>
        private static void mY_AVG(Function func)
        {
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
            }
            // Every parameter after the first must be ready, for example pc = 3 for a
            // four-parameter call.
            if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
            {
                LP lp = func.Parameters[0].LP;
                lp.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, Context>();
                Context funcPriorContext = new Context(func.Formula.Context);
                Context cntxt;
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> p = func.ParametersToList(dt);
                    // Padding happens inside the date loop. func.Parameters and the local list p
                    // change together, so indexes match for this date.
                    if (p.Count == 4)
                    {
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        p.Insert(1, null);
                    }
                    // Dates whose list is neither four nor five long are skipped and get no
                    // context entry.
                    if (p.Count == 5)
                    {
                        funcPriorContext.DateTime = dt;
                        // MonthRangeIntoContext receives p[2], p[3] and p[4], with null for the
                        // two middle arguments.
                        cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[3], null, null, p[4], funcPriorContext));
                        // Example: a context starting on the first of a month with p[3] = "0" gets
                        // PriorTo on the same day one year later, replacing whatever
                        // MonthRangeIntoContext set.
                        if (p[3] == "0" || p[3] == String.Empty) { cntxt.PriorTo = cntxt.DateTime.AddYears(1); }
                        ContextApplyFwa(cntxt);
                        func.Context.Add(dt, cntxt);
                        lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Works like mY_AVG but normalises each call to six values before building contexts. It
        /// replaces an empty or "0" p[3] with "12" instead of setting PriorTo itself.
        /// </summary>
        private static void mY_AVGM(Function func)
        {
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 && func.Parameters[i].pState == Parameter.State.Initial) { func.Parameters[i].LP.DateRange = func.Formula.DateRange; func.Parameters[i].pState = Parameter.State.GetData; }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
            }
            // The readiness test requires every parameter after the first LP to be ready before
            // any padding.
            if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
            {
                LP lp = func.Parameters[0].LP;
                lp.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, Context>();
                Context funcPriorContext = new Context(func.Formula.Context);
                Context cntxt;
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> p = func.ParametersToList(dt);
                    // A four-value call first gets a trailing BLANK, and the five-value rule below
                    // then adds one more.
                    if (p.Count == 4)
                    {
                        p.Add(null);
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                    }
                    if (p.Count == 5)
                    {
                        // For five values, a p[1] whose text starts with "LP(" keeps its place and
                        // a BLANK is appended. Otherwise a BLANK is inserted at index 1, shifting
                        // p[1]..p[4] up by one. Example: [a, b, 3, c, d] with b not an LP becomes
                        // [a, null, b, 3, c, d].
                        if (!String.IsNullOrEmpty(p[1]) && p[1].StartsWith("LP("))
                        {
                            p.Add(null);
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        }
                        else
                        {
                            p.Insert(1, null);
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        }
                    }
                    if (p.Count == 6)
                    {
                        // The "12" substitution changes only the local list p, not the stored
                        // parameter. p[5] is not passed to MonthRangeIntoContext.
                        if (p[3] == "0" || p[3] == String.Empty) { p[3] = "12"; }
                        funcPriorContext.DateTime = dt;
                        cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], p[3], null, null, p[4], funcPriorContext));
                        ContextApplyFwa(cntxt);
                        func.Context.Add(dt, cntxt);
                        // Each context window is merged into the first LP's range.
                        lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));

                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }

        /// <summary>
        /// Builds per-date contexts for a 3 or 4 parameter LP-first call and moves each context
        /// start back to January of its year, leaving PriorTo as built. The readiness test and
        /// set-up run inside the parameter loop.
        /// </summary>
        private static void mY_CAVG(Function func)
        {
            // A count outside 3..4 marks the function Defined.
            if (func.Parameters.Count < 3 || func.Parameters.Count > 4)
            {
                func.funcState = Function.State.Defined;
            }
            int pc = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { pc++; }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; pc++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { pc++; }
                if (func.Parameters[0].pType == Parameter.Type.LP && pc == func.Parameters.Count - 1)
                {
                    // lp starts as a new LP on the formula's FLP and is then replaced by parameter
                    // 0's LP, whose range is reset. The enclosing test already requires parameter
                    // 0 to be an LP.
                    LP lp = new LP(func.Formula.formulaFLP);
                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        lp = func.Parameters[0].LP;
                        lp.DateRange = new DateRange();
                    }
                    FLP flp = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, Context>();
                    Context funcPriorContext = new Context(func.Formula.Context);
                    List<Parameter> prm = func.Parameters;
                    foreach (DateTime dt in func.Formula.DomainDates)
                    {
                        List<string> p = func.ParametersToList(dt);
                        // A 3-parameter call gets a BLANK at index 1 in both prm and p on the
                        // first date, and prm then has four entries for later dates.
                        if (prm.Count == 3)
                        {
                            p.Insert(1, null);
                            prm.Insert(1, new Parameter("BLANK", func, func.Formula));
                        }
                        if (prm.Count == 4)
                        {
                            funcPriorContext.DateTime = dt;
                            // Only p[2] and p[3] feed MonthRangeIntoContext; the three middle
                            // arguments are null.
                            Context cntxt = dataFormula.SplitLPIntoContext(p[0], p[1], dataFormula.MonthRangeIntoContext(p[2], null, null, null, p[3], funcPriorContext));
                            // AddMonths(1 - Month) moves the start to January of the same year,
                            // keeping the day. A July start gives AddMonths(-6).
                            cntxt.DateTime = cntxt.DateTime.AddMonths(1 - cntxt.DateTime.Month);
                            ContextApplyFwa(cntxt);
                            func.Context.Add(dt, cntxt);
                            // The accumulated window therefore runs from January to each context's
                            // PriorTo.
                            lp.DateRange = lp.DateRange + new DateRange(new DateRangeInterval(cntxt.DateTime, cntxt.PriorTo));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
            }
        }

        #endregion
    }
}
