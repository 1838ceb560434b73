/*
 * Prepares date-windowed lookups for the CSUM, MAXM, MINM, TOTM and YR formula functions before
 * evaluation, without computing any values itself. Each inspector counts how many of the
 * function's parameters are ready, using the parameter type and state. The four window inspectors
 * also need parameter 0 to be an LP. Once ready, an inspector pads short parameter lists with
 * BLANK parameters and builds one dataFormula.Context per domain date from the LP, the month range
 * and the optional arguments. It collects those contexts in func.Context and widens parameter 0's
 * LP DateRange to cover every window, then marks that LP for fetching and the function as Defined.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendeLia.Calculation;
using C1.Win.C1FlexGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;





namespace ZendeLia.Calculation
{
    public partial class InspectorFunctions
    {

        #region Function - FYR
        /// <summary>
        /// Accepts two or three parameters and builds, for each domain date, a context whose start
        /// is moved to January of that date's year.
        /// </summary>
        private static void mY_CSUM(Function func)
        {
            // An out-of-range count only sets the state to Defined; the checks below still run.
            if (func.Parameters.Count < 2 || func.Parameters.Count > 3 ) { func.funcState = Function.State.Defined; }
            // k counts ready parameters. An LP at index 0 is never counted, so readiness means k
            // equals Count - 1.
            int k = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if ((func.Parameters[i].pType == Parameter.Type.LP))
                {
                    // Parameter 0 is skipped here because it is handled later, once the other
                    // parameters are ready.
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { k++; }
                    if ((i != 0 && func.Parameters[i].pState == Parameter.State.Initial))
                    {
                        // An LP that has not been touched yet gets the formula's DateRange and is
                        // flagged GetData, so it counts in a later inspection once its state
                        // becomes HaveData.
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                // Constants and blanks need no fetch, so they are marked HaveData and counted at
                // once.
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { k++; }
                //if enough of the parameters are Have Data, then the function can be evaluated


                if (func.Parameters[0].pType == Parameter.Type.LP && k == func.Parameters.Count - 1)
                {
                    // Each pass adds at most one to k and never counts index 0, so k ≤ i; this
                    // block can first run only on the last parameter.
                    LP uLP = new LP(func.Formula.formulaFLP); 
                    // uLP ends up as parameter 0's own LP with its DateRange emptied, so only the
                    // windows built below remain in it.
                    if (func.Parameters[0].pType == Parameter.Type.LP) { uLP = func.Parameters[0].LP; uLP.DateRange = new DateRange(); }
                    FLP df1 = func.Formula.formulaFLP; 
                    // The map is keyed by domain date; Dictionary.Add throws if DomainDates
                    // contains the same date twice.
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    // One copied context is reused for every date; only its DateTime is
                    // overwritten before each call.
                    dataFormula.Context uC = new dataFormula.Context(func.Formula.Context); 

                    List<Parameter> p = func.Parameters;
                    foreach (DateTime d1 in func.Formula.DomainDates)
                    {
                        var s = func.ParametersToList(d1);
                        // Padding inserts into func.Parameters itself. After the first date the
                        // list has three entries, so later dates skip this step, and s gets a null
                        // in slot 1 to match.
                        if (p.Count == 2) { s.Insert(1, null); p.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                        if (p.Count == 3) {
                            uC.DateTime = d1;
                            // The month range from s[2] is resolved against uC first; the LP in
                            // s[0] and the value in s[1] are then split into that context.
                            dataFormula.Context c = dataFormula.SplitLPIntoContext(s[0], s[1], dataFormula.MonthRangeIntoContext(s[2], null, null, null,  null, uC));
                            // Moves the context to January of the same year. For example, month 7
                            // gives AddMonths(-6).
                            c.DateTime = c.DateTime.AddMonths(1 - c.DateTime.Month);
                            func.Context.Add(d1, c);
                            // The LP's range becomes the union of every date's window, running
                            // from c.DateTime to c.PriorTo.
                            uLP.DateRange += new DateRange(new DateRangeInterval(c.DateTime, c.PriorTo
                                ));
                        }
                    }
                    // Setting GetData on parameter 0 makes its LP fetchable over the accumulated
                    // range. The function is then Defined, not Evaluated.
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;
                }
                

            }
        }
        /// <summary>
        /// Accepts four to six parameters. The fourth gives the month count and the fifth a further
        /// argument to the month-range call.
        /// </summary>
        private static void mY_MAXM(Function func)
        {
            if (func.Parameters.Count < 4 || func.Parameters.Count > 6) { func.funcState = Function.State.Defined; }
            int k = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { k++; }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }

                }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { k++; }
                //if enough of the parameters are Have Data, then the function can be evaluated


                if (func.Parameters[0].pType == Parameter.Type.LP && k == func.Parameters.Count - 1)
                {
                    LP uLP = new LP(func.Formula.formulaFLP); 
                    if (func.Parameters[0].pType == Parameter.Type.LP) { uLP = func.Parameters[0].LP; uLP.DateRange = new DateRange(); }
                    FLP df1 = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context uC = new dataFormula.Context(func.Formula.Context);

                    List<Parameter> p = func.Parameters;
                    foreach (DateTime d1 in func.Formula.DomainDates)
                    {
                        var s = func.ParametersToList(d1);
                        // The padding steps run in sequence within one pass. With 4 parameters, a
                        // BLANK is appended, making 5. The next step then appends another if p[1]
                        // is an LP, or inserts one at index 1 if not, making 6.
                        if (p.Count == 4) { s.Add(null); p.Add(new Parameter("BLANK", func, func.Formula)); }
                        if (p.Count == 5)
                        {
                            if (p[1].pType == Parameter.Type.LP) { s.Add(null); p.Add(new Parameter("BLANK", func, func.Formula)); } 
                            else { s.Insert(1, null); p.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                        }
                        if (p.Count == 6) {
                            // The fourth parameter, evaluated at d1 and read as an integer, sets
                            // the month count; 0 becomes 12.
                            int j = p[3].Value(d1).ToInt32();
                            if (j==0) { j = 12; }
                            uC.DateTime = d1;
                            // Slot 4 is passed to the month-range call; slot 5 is not used.
                            dataFormula.Context c = dataFormula.SplitLPIntoContext(s[0], s[1], dataFormula.MonthRangeIntoContext(s[2], j.ToString(), null, null, s[4], uC));
                            // Unlike CSUM, the context keeps its date instead of moving to
                            // January, and ContextApplyFwa is applied to it.
                            dataFormula.ContextApplyFwa(c);
                            func.Context.Add(d1, c);
                            uLP.DateRange += new DateRange(new DateRangeInterval(c.DateTime, c.PriorTo
                                ));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;


                }


            }
        }
        /// <summary>
        /// Follows the same steps as mY_MAXM: the same parameter counts, padding, month-count
        /// default of 12 and context construction.
        /// </summary>
        private static void mY_MINM(Function func)
        {
            if (func.Parameters.Count < 4 || func.Parameters.Count > 6) { func.funcState = Function.State.Defined; }
            int k = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { k++; }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }

                }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { k++; }
                //if enough of the parameters are Have Data, then the function can be evaluated


                if (func.Parameters[0].pType == Parameter.Type.LP && k == func.Parameters.Count - 1)
                {
                    LP uLP = new LP(func.Formula.formulaFLP); 
                    if (func.Parameters[0].pType == Parameter.Type.LP) { uLP = func.Parameters[0].LP; uLP.DateRange = new DateRange(); }
                    FLP df1 = func.Formula.formulaFLP;
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context uC = new dataFormula.Context(func.Formula.Context);

                    List<Parameter> p = func.Parameters;
                    foreach (DateTime d1 in func.Formula.DomainDates)
                    {
                        var s = func.ParametersToList(d1);
                        if (p.Count == 4) { s.Add(null); p.Add(new Parameter("BLANK", func, func.Formula)); }
                        if (p.Count == 5)
                        {
                            if (p[1].pType == Parameter.Type.LP) { s.Add(null); p.Add(new Parameter("BLANK", func, func.Formula)); } 
                            else { s.Insert(1, null); p.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                        }
                        if (p.Count == 6) {
                            int j = p[3].Value(d1).ToInt32();
                            if (j == 0) { j = 12; }
                            uC.DateTime = d1;
                            dataFormula.Context c = dataFormula.SplitLPIntoContext(s[0], s[1], dataFormula.MonthRangeIntoContext(s[2], j.ToString(), null, null, s[4], uC));
                            dataFormula.ContextApplyFwa(c);
                            func.Context.Add(d1, c);
                            uLP.DateRange += new DateRange(new DateRangeInterval(c.DateTime, c.PriorTo
                                ));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;


                }


            }
        }
        /// <summary>
        /// Accepts three or four parameters. A missing second parameter is padded with a BLANK at
        /// index 1.
        /// </summary>
        private static void mY_TOTM(Function func)
        {
            if (func.Parameters.Count < 3 || func.Parameters.Count > 4) { func.funcState = Function.State.Defined; }
            int k = 0;
            for (int i = 0; i < func.Parameters.Count; i++)
            {
                if (func.Parameters[i].pType == Parameter.Type.LP)
                {
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.HaveData) { k++; }
                    if (i != 0 && func.Parameters[i].pState == Parameter.State.Initial)
                    {
                        func.Parameters[i].LP.DateRange = func.Formula.DateRange;
                        func.Parameters[i].pState = Parameter.State.GetData;
                    }
                }
                if (func.Parameters[i].pType == Parameter.Type.Constant) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Blank) { func.Parameters[i].pState = Parameter.State.HaveData; k++; }
                if (func.Parameters[i].pType == Parameter.Type.Function && func.Parameters[i].function.funcState == Function.State.Evaluated) { k++; }
                //if enough of the parameters are Have Data, then the function can be evaluated


                if (func.Parameters[0].pType == Parameter.Type.LP && k == func.Parameters.Count - 1)
                {
                    LP uLP = new LP(func.Formula.formulaFLP);
                    if (func.Parameters[0].pType == Parameter.Type.LP) { uLP = func.Parameters[0].LP; uLP.DateRange = new DateRange(); }
                    FLP df1 = func.Formula.formulaFLP; 
                    func.Context = new Dictionary<DateTime, dataFormula.Context>();
                    dataFormula.Context uC = new dataFormula.Context(func.Formula.Context);

                    List<Parameter> p = func.Parameters;
                    foreach (DateTime d1 in func.Formula.DomainDates)
                    {
                        var s = func.ParametersToList(d1);
                        if (p.Count == 3) { s.Insert(1, null); p.Insert(1, new Parameter("BLANK", func, func.Formula)); }
                        if (p.Count == 4) {
                            int j = 0; int jj = 0; 
                            uC.DateTime = d1;
                            // SplitInt32 fills j and jj from the fourth parameter's integer value,
                            // using 256. Only jj is used, as the month count.
                            dataFormula.SplitInt32(p[3].Value(d1).ToInt32(), 256, ref j, ref jj);
                            // A zero jj means 12 months.
                            if (jj == 0) { jj = 12; }
                            // Only the LP, the second slot, the month range and jj reach the
                            // context; the other optional month-range arguments are null.
                            dataFormula.Context c = dataFormula.SplitLPIntoContext(s[0], s[1], dataFormula.MonthRangeIntoContext(s[2], jj.ToString(), null, null, null, uC));
                            dataFormula.ContextApplyFwa(c);
                            func.Context.Add(d1, c);
                            uLP.DateRange += new DateRange(new DateRangeInterval(c.DateTime, c.PriorTo
                                ));
                        }
                    }
                    func.Parameters[0].pState = Parameter.State.GetData;
                    func.funcState = Function.State.Defined;


                }


            }
        }
        #endregion
        
        #region FORMULA INSPECTORS
        /// <summary>
        /// Checks the single-parameter YR function. Unlike the inspectors above, it builds no
        /// contexts and leaves parameter 0 in place.
        /// </summary>
        private static void mYR(Function func)
        {
            // Any count other than one marks the function Defined right away, though the loop
            // below still runs.
            if (func.Parameters.Count != 1)
            {
                func.funcState = Function.State.Defined;
            }
            int k = 0;
            foreach (Parameter p in func.Parameters)
            {
                switch (p.pType)
                {
                    case Parameter.Type.LP:
                        if (p.pState == Parameter.State.Initial)
                        {
                            // The parameter gets a new DateRange built from the formula's range
                            // and is flagged for fetching.
                            p.LP.DateRange = new DateRange(func.Formula.DateRange);
                            p.pState = Parameter.State.GetData;
                        }
                        // An LP counts here whatever its state. The window inspectors above count
                        // an LP only once it has data.
                        k++;
                        break;
                    case Parameter.Type.Function:
                        // A nested function counts once it is Defined or Evaluated, which is
                        // looser than the window inspectors, where only Evaluated counts.
                        if (p.function.funcState == Function.State.Defined || p.function.funcState == Function.State.Evaluated)
                        {
                            k++;
                        }
                        break;
                    case Parameter.Type.Constant:
                        k++;
                        p.pState = Parameter.State.HaveData;
                        break;
                    case Parameter.Type.Blank:
                        k++;
                        p.pState = Parameter.State.HaveData;
                        break;
                }
            }
            // With a single parameter, k is 1 exactly when that parameter counted. With several, k
            // == 1 can hold if only one of them counted.
            if (k == 1)
            {
                func.funcState = Function.State.Defined;
            }
        }

        #endregion
    }
}
