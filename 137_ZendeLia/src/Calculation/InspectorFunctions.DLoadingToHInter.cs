/*
 * Readiness checks for formula functions: each static method inspects a Function's parameters,
 * marks constants and blanks as having data, asks LP parameters for data by setting a DateRange
 * and the GetData state, and sets funcState to Defined once enough parameters are ready. Some
 * methods only count ready parameters. Others also pad func.Parameters with BLANK entries to a
 * fixed length, build one dataFormula.Context per domain date into func.Context, and widen the
 * first LP's DateRange to cover every context. Unless a count check has already set it, funcState
 * stays unchanged when readiness is not reached, so readiness can only come on a later call once
 * LP parameters hold data. Four methods reuse another method's check by delegation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using ZendeLia;
using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Chart;
using dataData = ZendeLia.dataData;
using dataFormula = ZendeLia.dataFormula;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;



namespace ZendeLia.Calculation
{
    public partial class InspectorFunctions
    {

        #region d_Loading
        /// <summary>
        /// Prepares a daily loading lookup. It waits until every parameter after the first is
        /// ready, then pads the list to five entries with BLANKs. For each domain date it builds a
        /// context from the LP text, an optional second LP and two date strings, keyed by that
        /// date. The first LP's DateRange becomes the union of one-day intervals starting at each
        /// context's DateTime, and that LP is switched to GetData.
        /// </summary>
        private static void mD_LOADING(Function func)
        {

            // An out-of-range count marks the function Defined but does not return, so the
            // readiness check below still runs and may still build contexts.
            if (func.Parameters.Count < 3 || func.Parameters.Count > 5)
            {
                func.funcState = Function.State.Defined;
            }
            // pTest counts ready parameters. The first parameter adds nothing when it is an LP,
            // since it is the target whose range is computed here. LPs at other positions are only
            // counted in this method, never asked for data.
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 &&
                   func.Parameters[i].pState == Parameter.State.HaveData)
                {
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }
            }
            // Ready when all but one parameter count, or when all count and the second is not an
            // LP. For example, [LP, Const, Const] gives pTest 2, which equals Count-1.
            if (pTest == func.Parameters.Count - 1 ||
                (pTest == func.Parameters.Count && func.Parameters[1].pType != Parameter.Type.LP))
            {
                FLP formulaFlp = func.Formula.formulaFLP;
                LP funcLp = func.Parameters[0].LP;  //First Parameter is always and LP
                // Reset so the range holds only the intervals added per date below.
                funcLp.DateRange = new DateRange();
                // Contexts from an earlier call are discarded; Add below throws if DomainDates
                // repeats a date.
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                // One context object is shared by every iteration; only its DateTime is changed
                // per date.
                dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    // Strings are taken before padding, so each padding step puts null into
                    // paramStrings at the same position as the BLANK in Parameters, keeping the
                    // indexes aligned.
                    List<string> paramStrings = func.ParametersToList(dt);
                    funcContext.DateTime = dt;
                    // With three parameters and no LP second, a BLANK is inserted second and
                    // another appended, so [LP, Const, Const] becomes [LP, BLANK, Const, Const,
                    // BLANK]. Padding changes func.Parameters itself, so it happens only on the
                    // first date; later dates already see five entries.
                    if (func.Parameters.Count == 3)
                    {
                        if (func.Parameters[1].pType == Parameter.Type.Blank || func.Parameters[1].pType != Parameter.Type.LP)
                        {
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            paramStrings.Insert(1, null);
                            func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                            paramStrings.Add(null);
                        }
                    }
                    // Still three here means the second parameter is an LP, so two BLANKs are
                    // appended after the two date strings.
                    if (func.Parameters.Count == 3)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        paramStrings.Add(null);
                        paramStrings.Add(null);
                    }
                    // Four parameters whose second is not an LP get a BLANK second, reaching five.
                    if (func.Parameters.Count == 4)
                    {
                        if (func.Parameters[1].pType == Parameter.Type.Blank || func.Parameters[1].pType != Parameter.Type.LP)
                        {
                            func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                            paramStrings.Insert(1, null);
                        }
                    }
                    // Four with an LP second get a trailing BLANK instead.
                    if (func.Parameters.Count == 4)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        paramStrings.Add(null);
                    }
                    // Only a five-entry list builds a context. A count above five skips this for
                    // every date, yet still falls through to GetData and Defined below.
                    if (func.Parameters.Count == 5)
                    {
                        // Positions 0 and 1 hold the LP strings and positions 2 and 3 the date
                        // strings, so the padding above decides which input lands in which role.
                        dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], paramStrings[1], dataFormula.DateIntoContext(paramStrings[2], paramStrings[3], funcContext));
                        context.Disposition = dataFormula.Context.DispositionType.None;
                        context.ParName = dataFormula.BaseParameter(context.ParName, null);
                        func.Context.Add(dt, context);
                        // Each date adds a one-day interval starting at the context's DateTime, so
                        // the LP fetch covers only the days the contexts refer to.
                        funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.DateTime.AddDays(1)));
                    }
                }
                // GetData marks the first LP's range as set and its data as due to be read.
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region d_Meter
        /// <summary>
        /// Prepares a meter read for the first LP. It needs exactly four parameters with the last
        /// three ready. It shifts the formula's date range by a day offset taken from the second
        /// parameter and looks up the last midnight reading before the shifted start. The LP's
        /// range then runs from that reading to the shifted end.
        /// </summary>
        private static void mD_METER(Function func)
        {
            // Unlike most checks here, a wrong count or a non-LP first parameter ends the method
            // right after marking Defined.
            if (func.Parameters.Count != 4 || func.Parameters[0].pType != Parameter.Type.LP)
            {
                func.funcState = Function.State.Defined;
                return;
            }
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 &&
                   func.Parameters[i].pState == Parameter.State.HaveData)
                {
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }
            }
            // Ready when parameters 1 to 3 all count; the LP test repeats the guard above.
            if (pTest == func.Parameters.Count - 1 && func.Parameters[0].pType == Parameter.Type.LP)
            {
                func.Parameters[0].LP.DateRange = new DateRange();
                FLP funcFlp = func.Parameters[0].LP.flp;
                // The second parameter, evaluated at the formula's begin date, gives a whole-day
                // offset; an offset of 2 moves both ends two days later. dtP reuses the begin-date
                // value, so both ends shift by the same number of days.
                DateTime dtM = func.Formula.DateRange.BeginDate.AddDays((int)func.Parameters[1].Value(func.Formula.DateRange.BeginDate).Value);
                DateTime dtP = func.Formula.DateRange.EndDate.AddDays((int)func.Parameters[1].Value(func.Formula.DateRange.BeginDate).Value);
                // The table name comes from the FLP's facdir through string.Format, while
                // location, parameter and date are bound as SQL parameters. RIGHT(DateTime,4) =
                // '0000' keeps only timestamps whose HHMM part is 0000, that is midnight. TOP 1
                // with descending order returns the latest such reading before dtM.
                string sql = string.Format("SELECT TOP 1 \"DateTime\" " +
                                           "FROM {0}_DATA " +
                                           "WHERE LocName = @locName " +
                                           "AND ParName = @parName " +
                                           "AND Type IN (0,2,4,5,6,8) " + // Meter types
                                           "AND RIGHT(\"DateTime\",4) = '0000' " +
                                           "AND \"DateTime\" < @dateTime " +
                                           "ORDER BY \"DateTime\" DESC",
                                           funcFlp.facdir);
                SqlParams param = new SqlParams(new ZendeLiaSqlParam[]
                {
                    new ZendeLiaSqlParam("@locName", funcFlp.location, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@parName", funcFlp.parameter, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@dateTime", DateTimeEx.ToYYYYMMDDHHMM(dtM), SqlDbType.VarChar, false)
                });
                // Year 1 stays as the start if the read throws, because the exception is
                // swallowed; the range then runs from year 1 to dtP.
                DateTime newBegin = new DateTime(1, 1, 1);
                try
                {
                    string actualBegin = func.Formula.FormulaSql.ReadString(sql, param);
                    // With no earlier reading, the start falls back to one day before the shifted
                    // begin date.
                    if (string.IsNullOrEmpty(actualBegin))
                        newBegin = dtM.AddDays(-1);
                    else
                        newBegin = actualBegin.ToDateTime();
                }
                catch { }
                // The range was cleared above, so after this it holds this single interval.
                func.Parameters[0].LP.DateRange += new DateRange(new DateRangeInterval(newBegin, dtP));
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region default
        /// <summary>
        /// Marks the function Defined at once, without looking at its parameters.
        /// </summary>
        private static void mDEFAULT(Function func)
        {
            func.funcState = Function.State.Defined;
        }
        #endregion

        #region DIV
        /// <summary>
        /// DIV uses the same readiness rules as ADD by delegating to mADD.
        /// </summary>
        private static void mDIV(Function func)
        {
            mADD(func);
        }
        #endregion

        #region DOM
        /// <summary>
        /// Readiness for a one-argument day-of-month function. LP arguments are asked for the whole
        /// formula range, and one counted parameter is enough to mark the function Defined.
        /// </summary>
        private static void mDOM(Function func)
        {
            // A wrong count marks Defined, and the loop still runs.
            if (func.Parameters.Count != 1)
                func.funcState = Function.State.Defined;
            int pTest = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    // For LP, set DataRange
                    case Parameter.Type.LP:
                        // Only an LP still in Initial gets a fresh copy of the formula's range;
                        // one already requested keeps its range.
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        // An LP is counted whatever its state, including one just moved to
                        // GetData, so the function is Defined on the first pass without waiting
                        // for the data.
                        pTest++;
                        break;
                    // For a Function indicate the Result is Evaluated
                    case Parameter.Type.Function:
                        // A nested function counts once it is Defined, not only when it is
                        // Evaluated.
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                            pTest++;
                        break;
                    // For Const and Blank just Reset State
                    case Parameter.Type.Constant:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // Parameter types outside the four cases add nothing, so an argument of another type
            // never reaches 1.
            if (pTest == 1)
            {
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region DOW
        /// <summary>
        /// Same check as mDOM, for the day-of-week function: one parameter, LPs asked for the full
        /// formula range and counted at once.
        /// </summary>
        private static void mDOW(Function func)
        {
            if (func.Parameters.Count != 1)
                func.funcState = Function.State.Defined;
            int pTest = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    // For LP, set DataRange
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        pTest++;
                        break;
                    // For a Function indicate the Result is Evaluated
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                            pTest++;
                        break;
                    // For Const and Blank just Reset State
                    case Parameter.Type.Constant:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            if (pTest == 1)
            {
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region DOY
        /// <summary>
        /// Same check as mDOM and mDOW, for the day-of-year function.
        /// </summary>
        private static void mDOY(Function func)
        {
            if (func.Parameters.Count != 1)
                func.funcState = Function.State.Defined;
            int pTest = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    // For LP, set DataRange
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        pTest++;
                        break;
                    // For a Function indicate the Result is Evaluated
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                            pTest++;
                        break;
                    // For Const and Blank just Reset State
                    case Parameter.Type.Constant:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            if (pTest == 1)
            {
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region e_Sum
        /// <summary>
        /// Extended-sum setup. Once parameters 1 onward are ready, it pads the list to eight
        /// entries. For each domain date it builds a month-range context whose flag comes from the
        /// fourth entry, then widens the first LP's range to each context's span. LPs after the
        /// first that are still Initial are asked for the whole formula range.
        /// </summary>
        private static void mE_SUM(Function func)      // Extended Sum
        {
            // A count outside six to eight marks Defined without returning.
            if (func.Parameters.Count < 6 || func.Parameters.Count > 8)
            {
                func.funcState = Function.State.Defined;
            }
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) pTest++;
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        // An LP moved to GetData here is not counted on this pass; it counts only
                        // once its state is HaveData on a later call.
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }
            }
            // Ready when the first parameter is an LP and every other parameter counts.
            if (func.Parameters[0].pType == Parameter.Type.LP && pTest == func.Parameters.Count - 1)
            {
                LP funcLp = func.Parameters[0].LP;  //First Parameter is always and LP
                funcLp.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                FLP formulaFlp = func.Formula.formulaFLP;
                DateTime startingDt = func.Formula.DateRange.BeginDate;
                dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> paramStrings = func.ParametersToList(dt);
                    // Six parameters get a trailing BLANK, giving seven, and the next check then
                    // inserts a BLANK second, so [LP, a, b, c, d, e] becomes [LP, BLANK, a, b, c,
                    // d, e, BLANK]. Seven parameters only get the inserted second. Because
                    // Parameters itself changes, this happens on the first date only.
                    if (func.Parameters.Count == 6)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        paramStrings.Add(null);
                    }
                    if (func.Parameters.Count == 7)
                    {
                        func.Parameters.Insert(1, new Parameter("BLANK", func, func.Formula));
                        paramStrings.Insert(1, null);
                    }
                    if (func.Parameters.Count == 8)
                    {
                        funcContext.DateTime = dt;
                        // The flag is read from the fourth entry of the padded list, and SplitFlag
                        // receives it by ref before it is passed on as text.
                        int flag =func.Parameters[3].Value(dt).ToInt32();
                        dataFormula.SplitFlag(ref flag, 4);
 
                        // The strings at positions 2, 7, 4 and 5 feed the month range in that
                        // order; the fourth entry enters only through the flag.
                        dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], paramStrings[1],
                                                                dataFormula.MonthRangeIntoContext(paramStrings[2], paramStrings[7],
                                                                paramStrings[4], flag.ToString(), paramStrings[5], funcContext));
                        dataFormula.ContextApplyFwa(context);
                        func.Context.Add(dt, context);
                        // Each context adds the span from its DateTime to its PriorTo.
                        funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region Equal
        /// <summary>
        /// Two-argument equality check. LPs are asked for the whole formula range, and the function
        /// is Defined once both arguments count, which for LPs happens right away.
        /// </summary>
        private static void mEQUAL(Function func)
        {
            if (func.Parameters.Count != 2)
                func.funcState = Function.State.Defined;
            int pTest = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    // For LP, set DataRange
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        pTest++;
                        break;
                    // For a Function indicate the Result is Evaluated
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                            pTest++;
                        break;
                    // For Const and Blank just Reset State
                    case Parameter.Type.Constant:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // Both arguments must count; an LP and a Constant, for example, give 2.
            if (pTest == 2)
            {
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region EXP
        /// <summary>
        /// EXP uses COS's readiness rules by delegating to mCOS.
        /// </summary>
        private static void mEXP(Function func)
        {
            mCOS(func);
        }
        #endregion

        #region FACT
        /// <summary>
        /// FACT uses COS's readiness rules by delegating to mCOS.
        /// </summary>
        private static void mFACT(Function func)						// Factorial
        {
            mCOS(func);
        }
        #endregion

        #region FIRST
        /// <summary>
        /// Readiness for FIRST. Every parameter, the first included, must be ready, and there is no
        /// count limit. LPs in Initial are asked for the formula's range but count only once they
        /// hold data, so at least one more call is needed after their data arrives.
        /// </summary>
        private static void mFIRST(Function func)
        {
            List<Parameter> parameters = func.Parameters;
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (func.Parameters[i].pState == Parameter.State.HaveData) pTest++;
                    if (func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }
            }
            // With no parameters, pTest and Count are both 0, so the function is Defined at once.
            if (pTest == func.Parameters.Count)
            {
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region FRAC
        /// <summary>
        /// FRAC uses COS's readiness rules by delegating to mCOS.
        /// </summary>
        private static void mFRAC(Function func)
        {
            mCOS(func);
        }
        #endregion

        #region GT
        /// <summary>
        /// Greater-than check with the same rules as mEQUAL: two arguments, with LPs requested for
        /// the formula range and counted right away.
        /// </summary>
        private static void mGT(Function func)
        {
            if (func.Parameters.Count != 2)
                func.funcState = Function.State.Defined;
            int pTest = 0;
            foreach (Parameter param in func.Parameters)
            {
                switch (param.pType)
                {
                    // For LP, set DataRange
                    case Parameter.Type.LP:
                        if (param.pState == Parameter.State.Initial)
                        {
                            param.LP.DateRange = new DateRange(func.Formula.DateRange);
                            param.pState = Parameter.State.GetData;
                        }
                        pTest++;
                        break;
                    // For a Function indicate the Result is Evaluated
                    case Parameter.Type.Function:
                        if (param.function.funcState == Function.State.Defined ||
                            param.function.funcState == Function.State.Evaluated)
                            pTest++;
                        break;
                    // For Const and Blank just Reset State
                    case Parameter.Type.Constant:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        pTest++;
                        param.pState = Parameter.State.HaveData;
                        break;
                }
            }
            if (pTest == 2)
            {
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region h_Avg
        /// <summary>
        /// Hourly-average setup. Once every parameter after the first LP is ready, it pads the list
        /// to four entries. For each domain date it builds a context from an hourly range taken
        /// from entries 1 to 3, then sets the first LP's range to cover all contexts. There is no
        /// count check, and LPs after the first are counted but never asked for data here.
        /// </summary>
        private static void mH_AVG(Function func)
        {
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP && i != 0 &&
                   func.Parameters[i].pState == Parameter.State.HaveData)
                {
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }
            }
            // Ready when the first parameter is an LP and every other parameter counts.
            if (func.Parameters[0].pType == Parameter.Type.LP && pTest == func.Parameters.Count - 1)
            {
                LP funcLp = func.Parameters[0].LP;  //First Parameter is always and LP
                funcLp.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> paramStrings = func.ParametersToList(dt);
                    // The padding test uses paramStrings, so a three-entry list gains a BLANK in
                    // Parameters and a null here. On later dates ParametersToList already returns
                    // four entries.
                    if (paramStrings.Count == 3)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        paramStrings.Add(null);
                    }
                    // For any other count, this date gets no context, but GetData and Defined are
                    // still set below.
                    if (paramStrings.Count == 4)
                    {
                        funcContext.DateTime = dt;
                        dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], null,
                                                                dataFormula.HourlyRangeIntoContext(paramStrings[1], paramStrings[2],
                                                                paramStrings[3], funcContext));

                        func.Context.Add(dt, context);
                        funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));
                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
        #endregion

        #region h_Calc
        /// <summary>
        /// Hourly-subtotal setup. A Function at index 1 is treated as ready without evaluation and
        /// is marked Evaluated, and its text becomes null when contexts are built. Contexts are
        /// keyed by the time each one resolves to. Where that differs from the domain date, the
        /// formula's DomainDates and DateRange are rewritten to match.
        /// </summary>
        private static void mH_CALC(Function func)    // Hourly Calc-Subtotal
        {
            // Out-of-range counts mark Defined and continue.
            if (func.Parameters.Count < 4 || func.Parameters.Count > 5)
            {
                func.funcState = Function.State.Defined;
            }
            int pTest = 0;
            // An LP at index 0 adds nothing and every other index adds at most one, so pTest can
            // equal Count-1 only at the last index; the readiness block therefore runs after every
            // parameter has been checked.
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) pTest++;
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function)
                {
                    // Index 1 counts whatever the nested function's state. Setting that state to
                    // Evaluated lets a later pass see it as evaluated through the first condition
                    // as well.
                    if (func.Parameters[i].function.funcState == Function.State.Evaluated || i == 1)
                    {
                        if (i == 1)
                        {
                            func.Parameters[i].pState = Parameter.State.HaveData;
                            func.Parameters[i].function.funcState = Function.State.Evaluated;
                        }
                        pTest++;
                    }
                }
                // This check sits inside the parameter loop. It runs once readiness is reached, and
                // the loop then ends, so a BLANK appended here is not counted again.
                if (func.Parameters[0].pType == Parameter.Type.LP && pTest == func.Parameters.Count - 1)
                {
                    // The enclosing test already requires the first parameter to be an LP, so this
                    // new LP is always replaced by that parameter's LP.
                    LP funcLp = new LP(func.Formula.formulaFLP);
                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        funcLp = func.Parameters[0].LP;         //First Parameter is always and LP
                        funcLp.DateRange = new DateRange();
                    }

                    FLP formulaFlp = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                    List<Parameter> parameters = func.Parameters;
                    // A four-entry list gains a trailing BLANK. This changes Parameters itself,
                    // once, before the date loop.
                    if (parameters.Count == 4)
                        parameters.Add(new Parameter("BLANK", func, func.Formula));
                    if (parameters.Count == 5)
                    {
                        Dictionary<DateTime, DateTime> switchoverDates = new Dictionary<DateTime, DateTime>();
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            // The strings are built by hand so that entry 1, the function, becomes
                            // null; the other entries use each parameter's text for this date.
                            List<string> paramStrings = new List<string>();
                            for (int k = 0; k < parameters.Count; k++)
                            {
                                if (k == 1)
                                    paramStrings.Add(null);
                                else
                                    paramStrings.Add(parameters[k].ToString(dt));

                            }
                            funcContext.DateTime = dt;
                            // Entry 2 and the trailing entry 4 give the hourly range, and the
                            // result is tagged as an hourly range.
                            dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], null,
                                                                    dataFormula.HourlyRangeIntoContext(paramStrings[2], paramStrings[4],
                                                                    null, funcContext));
                            context.DataRangeType = dataFormula.Context.RangeType.Hourly;
                            // A date whose context resolves to another time is recorded once as a
                            // switchover; a domain date D whose context lands on D2 maps D to D2.
                            if (dt != context.DateTime && !switchoverDates.ContainsKey(dt))
                                switchoverDates.Add(dt, context.DateTime);
                            // Keyed by the resolved time, not the domain date, so two dates
                            // resolving to the same time make Add throw.
                            func.Context.Add(context.DateTime, context);
                            funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));

                        }
                        // Only when some date moved: the formula's range becomes the LP's
                        // accumulated range, and each moved domain date is replaced in place by
                        // its resolved time, so anything reading DomainDates afterwards sees the
                        // resolved times.
                        if (switchoverDates.Count > 0)
                        {
                            func.Formula.DateRange = funcLp.DateRange;
                            foreach (KeyValuePair<DateTime, DateTime> p in switchoverDates)
                            {
                                if (func.Formula.DomainDates.Contains(p.Key))
                                    func.Formula.DomainDates[func.Formula.DomainDates.IndexOf(p.Key)] = p.Value;
                            }

                        }
                    }

                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                    break;
                }
            }
        }
        #endregion

        #region h_COMB
        /// <summary>
        /// Hourly-combination setup. The first two parameters are LPs, and both get their ranges
        /// from the contexts. Readiness needs every parameter from index 2 on. LPs from index 2
        /// onward that are still Initial are asked for the whole formula range.
        /// </summary>
        private static void mH_COMB(Function func)    // Hourly Comb-Combination
        {
            if (func.Parameters.Count < 4 || func.Parameters.Count > 5)
            {
                func.funcState = Function.State.Defined;
            }
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    // The request comes before the HaveData test, so an LP moved to GetData here
                    // is not counted until a later call. LPs at indices 0 and 1 are neither
                    // requested nor counted.
                    if (i > 1 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                    if (i > 1 && func.Parameters[i].pState == Parameter.State.HaveData) pTest++;

                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }
            }
            // The target is Count-2 because the two leading LPs add nothing; five parameters, for
            // example, need three counted.
            if (func.Parameters[0].pType == Parameter.Type.LP && pTest == func.Parameters.Count - 2)
            {
                FLP formulaFlp = func.Formula.formulaFLP;
                LP funcLp = func.Parameters[0].LP;  //First Parameter is always and LP
                LP wqFlp = func.Parameters[1].LP;   //Second Parameter is always and LP
                funcLp.DateRange = new DateRange();
                wqFlp.DateRange = new DateRange();
                func.Context = new Dictionary<DateTime, dataFormula.Context>();
                dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                foreach (DateTime dt in func.Formula.DomainDates)
                {
                    List<string> paramStrings = func.ParametersToList(dt);
                    if (paramStrings.Count == 4)
                    {
                        func.Parameters.Add(new Parameter("BLANK", func, func.Formula));
                        paramStrings.Add(null);
                    }
                    // Entries 2 and 4 give the hourly range, and entries 0 and 1 name the two LPs.
                    if (paramStrings.Count == 5)
                    {
                        funcContext.DateTime = dt;
                        dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], paramStrings[1],
                                                                dataFormula.HourlyRangeIntoContext(paramStrings[2], paramStrings[4],
                                                                null, funcContext));
                        func.Context.Add(dt, context);
                        funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));
                        // The second LP receives the same intervals as the first, so both are
                        // fetched over identical spans.
                        wqFlp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));

                    }
                }
                func.Parameters[0].pState = Parameter.State.GetData;
                // Both leading LPs now have ranges and are marked for reading.
                func.Parameters[1].pState = Parameter.State.GetData;
                func.funcState = Function.State.Defined;
            }
        }
        #endregion
        #region h_FUNC
        /// <summary>
        /// Hourly-function setup, following mH_CALC but with no special case for index 1 and no
        /// date remapping. The hourly range comes from entries 1 and 4, and contexts are keyed by
        /// domain date.
        /// </summary>
        private static void mH_FUNC(Function func)    // Hourly Func-Function
        {
            // Out-of-range counts mark Defined without returning.
            if (func.Parameters.Count < 4 || func.Parameters.Count > 5)
            {
                func.funcState = Function.State.Defined;
            }
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) pTest++;
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }

                // As in mH_CALC, pTest reaches Count-1 only at the last index, so this runs after
                // every parameter is checked. The break then stops the loop before it reaches the
                // appended BLANK.
                if (func.Parameters[0].pType == Parameter.Type.LP && pTest == func.Parameters.Count - 1)
                {
                    LP funcLp = new LP(func.Formula.formulaFLP);
                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        funcLp = func.Parameters[0].LP;         //First Parameter is always and LP
                        funcLp.DateRange = new DateRange();
                    }

                    FLP formulaFlp = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                    List<Parameter> parameters = func.Parameters;
                    // Padding happens once, before the date loop, so ParametersToList returns five
                    // entries for every date.
                    if (parameters.Count == 4)
                        parameters.Add(new Parameter("BLANK", func, func.Formula));
                    if (parameters.Count == 5)
                    {
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            List<string> paramStrings = func.ParametersToList(dt);
                            funcContext.DateTime = dt;
                            dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], null,
                                                                    dataFormula.HourlyRangeIntoContext(paramStrings[1], paramStrings[4],
                                                                    null, funcContext));
                            func.Context.Add(dt, context);
                            funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));

                        }
                    }

                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                    break;
                }

            }
        }
        #endregion

        #region h_INTER
        /// <summary>
        /// Hourly-interpolation setup for exactly three parameters. It builds one context per
        /// domain date from the LP text and two hourly strings. It then sets the LP's range to run
        /// from the nearest reading before the earliest context time to the nearest reading after
        /// the latest one.
        /// </summary>
        private static void mH_INTER(Function func)   // Hourly Inter-Interpolate
        {
            // A wrong count marks Defined and the loop continues; the context block below runs
            // only for three parameters.
            if (func.Parameters.Count != 3)
                func.funcState = Function.State.Defined;
            int pTest = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) pTest++;
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        // The LP gets a new DateRange built from the formula's range.
                        func.Parameters[i].LP.DateRange = new DateRange(func.Formula.DateRange);
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Blank)
                {
                    func.Parameters[i].pState = Parameter.State.HaveData;
                    pTest++;
                }
                if (func.Parameters[i].pType == Parameter.Type.Function &&
                    func.Parameters[i].function.funcState == Function.State.Evaluated)
                {
                    pTest++;
                }

                // pTest can reach Count-1 only after the final parameter; there is no break, and
                // the loop ends by its own test because nothing is appended.
                if (func.Parameters[0].pType == Parameter.Type.LP && pTest == func.Parameters.Count - 1)
                {
                    LP funcLp = new LP(func.Formula.formulaFLP);
                    if (func.Parameters[0].pType == Parameter.Type.LP)
                    {
                        funcLp = func.Parameters[0].LP;         //First Parameter is always and LP
                        funcLp.DateRange = new DateRange();
                    }

                    FLP formulaFlp = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context funcContext = new dataFormula.Context(func.Formula.Context);
                    if (func.Parameters.Count == 3) //Interpolate
                    {
                        // Both bounds start at the default DateTime. The maximum can only grow
                        // from there, and the minimum is reset to the first date's context time.
                        DateTime dtContextMin,dtContextMax;
                        dtContextMin = new DateTime();
                        dtContextMax = new DateTime();
                        foreach (DateTime dt in func.Formula.DomainDates)
                        {
                            List<string> paramStrings = func.ParametersToList(dt);
                            funcContext.DateTime = dt;
                            dataFormula.Context context = dataFormula.SplitLPIntoContext(paramStrings[0], null,
                                                                    dataFormula.HourlyIntoContext(paramStrings[1], paramStrings[2],funcContext));
                            // The first domain date seeds the minimum, because the default start
                            // would otherwise stay lower than any real time.
                            if (dt == func.Formula.DomainDates[0])
                            {
                                dtContextMin = context.DateTime;
                            }
                            if (context.DateTime < dtContextMin)
                            {
                                dtContextMin = context.DateTime;
                            }
                            if (context.DateTime > dtContextMax)
                            {
                                dtContextMax = context.DateTime;
                            }
                            func.Context.Add(dt, context);
                            funcLp.DateRange += new DateRange(new DateRangeInterval(context.DateTime, context.PriorTo));

                        }
                        // With no domain dates, nothing is looked up and the LP keeps an empty
                        // range.
                        if (func.Context.Count > 0)
                        {
                            // A copy of the first date's context supplies the location and
                            // parameter names; only its DateTime and SqlString change for the two
                            // lookups.
                            dataFormula.Context co = new dataFormula.Context(func.Context[func.Formula.DomainDates[0]]);
                            co.DateTime = dtContextMax;
                            // Finds the first reading at or after the latest context time, oldest
                            // first. RIGHT(DateTime,4) <> '0000' excludes timestamps whose HHMM
                            // part is 0000, and the names pass through StringEx.SqlSafe before
                            // being joined into the SQL text.
                            co.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(co.LocName) + "' AND ParName = '" + StringEx.SqlSafe(co.ParName) + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime >= '" + DateTimeEx.ToYYYYMMDDHHMM(co.DateTime) + "' ORDER BY DateTime";
                            TypedData nextData = new TypedDataArray(dataData.Range.Custom, co, false, false, func).FirstOrDefault();
                            co.DateTime = dtContextMin;
                            // Finds the latest reading strictly before the earliest context time,
                            // using descending order, again excluding midnight timestamps.
                            co.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(co.LocName) + "' AND ParName = '" + StringEx.SqlSafe(co.ParName) + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(co.DateTime) + "' ORDER BY DateTime DESC";
                            TypedData priorData = new TypedDataArray(dataData.Range.Custom, co, false, false, func).FirstOrDefault();
                            // The accumulated range is replaced only when both a next and a prior
                            // reading were found.
                            if (nextData.Source.DateTime != new DateTime() && priorData.Source.DateTime != new DateTime())
                                funcLp.DateRange = new DateRange(new DateRangeInterval(priorData.Source.DateTime, nextData.Source.DateTime));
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
