/*
 * Runs stored formulas for a list of facility and formula pairs over a date range and writes the
 * computed series into each facility's _Data table. Calculate and CalculateNoProgress follow the
 * same flow; the first runs inside a cancellable progress dialog and the second has none. Both
 * gather formula rows from the database and expand each internal-formula marker into its member
 * formulas. They then cut the range into chunks with SplitDateRange and, per chunk, evaluate each
 * formula for every location and parameter that LP links to it. Each table of timestamped results
 * goes to UpdateItems, which inserts, updates or deletes stored values per timestamp, honours the
 * facility's DataLock value and can write audit entries through FormulaSet's shared AuditSql
 * connection and DataLock cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ZendeLia.SharedResources;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia.Calculation
{
    /// <summary>
    /// Holds only static methods. The state that lasts between calls is the audit connection and
    /// the DataLock cache kept on FormulaSet.
    /// </summary>
    public class CalculateClass
    {
        /// <summary>
        /// Does all its work inside the delegate handed to ZendeLiaProgress.ShowDialog. Each loop
        /// checks progress.Continue, so a cancel stops at the next pair, formula, chunk or location
        /// row and sets the cancelled status. In each facFormula entry, [0] identifies a facility
        /// for dataFacility.FacilityDir and [1] is a formula name.
        /// </summary>
        public static bool Calculate(IWin32Window owner, List<string[]> facFormula, DateTime DateTime, DateTime PriorTo)
        {
            // It then calculated and writtens to the FacDir_Data
            // facFormula      =  output of facilSearch + formula (all pairs)
            #region Create FacFormula dataTable
            ZendeLiaProgress.ShowDialog(owner, null, delegate (ZendeLiaProgress progress)
            {
                // Staging table for formula rows gathered from every facility, with maximum
                // lengths declared for the text columns. Sort is typed int so the ordering below
                // is numeric rather than textual, e.g. 10 after 9.
                DataTable dtFormula = new DataTable();
                dtFormula.Columns.Add("FacDir").MaxLength = 8;
                dtFormula.Columns.Add("FormulaName").MaxLength = 30;
                dtFormula.Columns.Add("Parsed").MaxLength = 2047;
                dtFormula.Columns.Add("Sort", typeof(int));
                #region Formula Query

                // One connection serves every query and every UpdateItems call in this run. If it
                // is not open, the delegate ends without calculating anything.
                using (Sql clsSql = new Sql())
                {
                    if ((clsSql != null) && (clsSql.ConnectionOpen))
                    {

                        #region Query Formula from FacDir_Formula
                        // First pass makes one query per input pair and merges the rows into
                        // dtFormula. dtFormula has no primary key, so Merge appends rows and a
                        // pair given twice yields its formula twice.
                        for (int i = 0; i < facFormula.Count; i++)
                        {
                            if (progress.Continue == false)
                            {
                                progress.Status = SharedResources.Properties.Resources.msg_Progress_Cancelled;
                                break;
                            }

                            // Resolves the facility identifier to its directory code, which
                            // prefixes the facility's own table names such as {FacDir}_Formula and
                            // {FacDir}_Data.
                            string strFacDir = dataFacility.FacilityDir(facFormula[i][0], clsSql);
                            string formulaName = facFormula[i][1];

                            // The three marker names are read straight from the facility's formula
                            // table and need no LP link. The facility code is placed into both the
                            // select list and the table name as text, because a table name cannot
                            // be a bound parameter.
                            if (formulaName == "~ Internal Formulas ~" || formulaName == "~ PreTreatment ~" || formulaName == "~ BioSolids ~")
                            {
                                string strAllSQL = $"SELECT '{strFacDir}' AS FacDir, FormulaName, Parsed, CAST(Sort AS INTEGER) AS Sort FROM {strFacDir}_Formula WHERE FormulaName = @formulaName";

                                DataTable dtQueryResult = clsSql.ReadDataTable(strAllSQL, new SqlParams("@formulaName", facFormula[i][1], SqlDbType.VarChar));

                                dtFormula.Merge(dtQueryResult);
                            }
                            else
                            {
                                // Any other name must be linked to this facility in LP. A leading
                                // '~' marks a shared internal formula, looked up in
                                // InternalFormula without the tilde while LP keeps it: input
                                // '~Flow' matches InternalFormula 'Flow' and LP '~Flow'. DISTINCT
                                // collapses the repeats the LP join produces when several
                                // locations or parameters use one formula.
                                bool isInternal = facFormula[i][1].StartsWith("~");
                                string strAllSQL = string.Format("SELECT DISTINCT '{0}' AS FacDir, t1.FormulaName, Parsed, CAST(Sort AS INTEGER) AS Sort ", strFacDir)
                                    + string.Format("FROM " + (isInternal ? "InternalFormula" : strFacDir + "_Formula") + " AS t1, LP AS t2 WHERE t2.FacDir = @facDir AND t1.FormulaName = @formulaName1 AND t2.FormulaName = @formulaName2");
                                SqlParams sqlParam = new SqlParams(
                                    new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@formulaName1", (isInternal ? facFormula[i][1].Substring(1) : facFormula[i][1]), SqlDbType.VarChar, false),
                                    new ZendeLiaSqlParam("@formulaName2", facFormula[i][1], SqlDbType.VarChar, false)
                                    );

                                DataTable dtQueryResult = clsSql.ReadDataTable(strAllSQL, sqlParam);

                                dtFormula.Merge(dtQueryResult);
                            }
                        }

                        #endregion

                        // Orders all gathered rows by facility code, then by numeric Sort, and
                        // flattens them into {FacDir, FormulaName, Parsed} arrays. Parsed becomes
                        // null when the column holds DBNull, because of the 'as string' cast.
                        List<string[]> lFacFormula = dtFormula.AsEnumerable()
                            .OrderBy(item => item["FacDir"])
                            .ThenBy(item => item["Sort"])
                            .Select(item => (new string[] { (string)item["FacDir"], (string)item["FormulaName"], item["Parsed"] as string })).ToList();

                        #region Queried Unit Calculation

                        if (progress.Continue && lFacFormula.Count > 0)
                        {
                            // Walks backwards so that inserting members right after a marker does
                            // not shift the indices still to be visited, and the loop never
                            // revisits the inserted rows. Example: [A, Marker, B] with members m1
                            // and m2 becomes [A, Marker, m1, m2, B], and index 0 is still A when
                            // it is reached.
                            for (int iInternal = lFacFormula.Count - 1; iInternal >= 0; iInternal--)
                            {
                                if (progress.Continue == false)
                                {
                                    progress.Status = SharedResources.Properties.Resources.msg_Progress_Cancelled;
                                    break;
                                }

                                if (lFacFormula[iInternal][1].Equals("~ Internal Formulas ~"))
                                {
                                    // Fetches every internal formula this facility has linked in
                                    // LP, where LP stores the names with a leading '~', in
                                    // InternalFormula Sort order. Each one becomes a '~'-prefixed
                                    // entry, so the later loop treats it as an ordinary formula of
                                    // this facility.
                                    string strInternalFormulaSQL = "SELECT DISTINCT t1.Sort, t1.FormulaName, Parsed FROM InternalFormula AS t1, LP AS t2 WHERE CONCAT('~',t1.FormulaName) = t2.FormulaName AND t2.FacDir = @facDir ORDER BY t1.Sort";

                                    // ToList runs the Select at once, while iInternal still points
                                    // at the marker whose facility code is copied into each new
                                    // entry.
                                    var lInternalFormulas = clsSql.ReadDataTable(
                                        strInternalFormulaSQL,
                                        new SqlParams("@facDir", lFacFormula[iInternal][0], SqlDbType.VarChar)
                                        ).AsEnumerable()
                                        .Select(item => (new string[] { lFacFormula[iInternal][0], "~" + (string)item["FormulaName"], item["Parsed"] as string })).ToList();

                                    // The marker itself stays in the list and is evaluated later
                                    // through the fixed I_H_ALL() expression.
                                    lFacFormula.InsertRange(iInternal + 1, lInternalFormulas);
                                }
                            }

                            // count is taken after expansion, so the percentage covers every
                            // formula that is actually run.
                            int count = lFacFormula.Count;
                            if (progress.Continue == true)
                            {
                                progress.Status = string.Format(Resources.msg_Progress_Calculating, Resources.msg_Progress_Elipsis);
                            }

                            // Collects one table per location and parameter for the current chunk.
                            // It is replaced with an empty set after each chunk is written.
                            DataSet dsCalcResult = new DataSet();
                            int iIndex = 0;

                            foreach (var fstrFacFormula in lFacFormula)
                            {
                                if (progress.Continue == false)
                                {
                                    progress.Status = SharedResources.Properties.Resources.msg_Progress_Cancelled;
                                    break;
                                }

                                // Resolves the facility again from the code carried in the row,
                                // this time without passing the open connection.
                                string strFacDir = dataFacility.FacilityDir(fstrFacFormula[0]);
                                string strFacName = dataFacility.FacilityName(fstrFacFormula[0]);

                                DataTable dtResult = new DataTable();

                                // iIndex counts formulas started; e.g. the 3rd of 8 gives 3 * 100
                                // / 8 = 37 percent through integer division.
                                iIndex++;
                                progress.Status = strFacName + "\n" + string.Format(Resources.msg_Progress_Calculating, " " + fstrFacFormula[1]);
                                progress.Progress = (iIndex * 100) / count;

                                // The true value makes the LP lookup run only on the first chunk
                                // of each formula. dtResult then keeps those location and
                                // parameter rows for the remaining chunks.
                                bool isFacDirUpdated = true;
                                string strFormulaName = string.Empty;


                                // Splits the requested range into chunks of at most 200 days, so
                                // each Formula evaluation and each UpdateItems call covers a
                                // bounded span. A range shorter than one day, or reversed, gives
                                // no chunks, so the formula does nothing.
                                Int32 intervalCalculationPeriods = 200;
                                foreach (DateTime[] splitedPeriod in SplitDateRange(DateTime, PriorTo, intervalCalculationPeriods))
                                {
                                    if (progress.Continue == false)
                                    {
                                        progress.Status = SharedResources.Properties.Resources.msg_Progress_Cancelled;
                                        break;
                                    }

                                    strFormulaName = fstrFacFormula[1];

                                    // The three marker names run a fixed built-in expression for
                                    // the whole facility, with no location or parameter in the
                                    // context. They add nothing to dsCalcResult, so the update
                                    // step after the switch writes nothing for them.
                                    switch (strFormulaName)
                                    {
                                        case "~ Internal Formulas ~":
                                            dataFormula.Context clsInternalCalcultationContext = new dataFormula.Context(strFacName, null, null, splitedPeriod[0], TypedData.GenericMethod.Preserve);

                                            Formula clsInternalFormula = new Formula("I_H_ALL()", splitedPeriod[0], splitedPeriod[1], clsInternalCalcultationContext);
                                            clsInternalFormula.Run();
                                            break;

                                        case "~ PreTreatment ~":
                                            dataFormula.Context clsPreTreatmentCalcultationContext = new dataFormula.Context(strFacName, null, null, splitedPeriod[0], TypedData.GenericMethod.Preserve);

                                            Formula clsPreTreatmentFormula = new Formula("I_D_PRE()", splitedPeriod[0], splitedPeriod[1], clsPreTreatmentCalcultationContext);
                                            clsPreTreatmentFormula.Run();
                                            break;

                                        case "~ BioSolids ~":
                                            dataFormula.Context clsBioSolidsCalcultationContext = new dataFormula.Context(strFacName, null, null, splitedPeriod[0], TypedData.GenericMethod.Preserve);

                                            Formula clsBioSolidsFormula = new Formula("I_D_BIO()", splitedPeriod[0], splitedPeriod[1], clsBioSolidsCalcultationContext);
                                            clsBioSolidsFormula.Run();
                                            break;

                                        default:
                                            if (isFacDirUpdated == true)
                                            {
                                                // Loads every location and parameter pair that LP
                                                // links to this formula for the facility, ordered by
                                                // location and then parameter.
                                                string strDataSQL = string.Format("SELECT LocName, ParName FROM LP " +
                                                        "WHERE FacDir = @facDir " +
                                                        "AND FormulaName = @formulaName " +
                                                        "ORDER BY LocName, ParName", strFacDir);
                                                SqlParams SqlParam = new SqlParams(
                                                    new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                                                    new ZendeLiaSqlParam("@formulaName", fstrFacFormula[1], SqlDbType.VarChar, false)
                                                    );
                                                dtResult = clsSql.ReadDataTable(strDataSQL, SqlParam);
                                            }

                                            isFacDirUpdated = false;

                                            // Skipped when LP has no link for the formula or the
                                            // formula has no parsed text.
                                            if ((dtResult.Rows.Count > 0) && (!string.IsNullOrEmpty(fstrFacFormula[2])))
                                            {
                                                foreach (DataRow drResult in dtResult.Rows)
                                                {
                                                    if (progress.Continue == false)
                                                    {
                                                        progress.Status = SharedResources.Properties.Resources.msg_Progress_Cancelled;
                                                        break;
                                                    }

                                                    string strLocation = (string)drResult["LocName"];
                                                    string strParameter = (string)drResult["ParName"];

                                                    // Each location and parameter gets its own table,
                                                    // because UpdateItems takes the facility, location
                                                    // and parameter from the first row and applies them
                                                    // to every row.
                                                    DataTable dtCalcResult = new DataTable();
                                                    dtCalcResult.Columns.Add("FacName").MaxLength = 30;
                                                    dtCalcResult.Columns.Add("LocName").MaxLength = 16;
                                                    dtCalcResult.Columns.Add("ParName").MaxLength = 16;
                                                    dtCalcResult.Columns.Add("DateTime", typeof(TypedDateTime));
                                                    dtCalcResult.Columns.Add("Result", typeof(TypedData));

                                                    // Expressions starting with ASSIGN( are not
                                                    // evaluated here. Their table stays empty, and
                                                    // UpdateItems returns at once for it.
                                                    if (!fstrFacFormula[2].StartsWith("ASSIGN("))
                                                    {
                                                        // The context is anchored at the overall start
                                                        // DateTime, while the Formula itself is bounded by
                                                        // the current chunk's start and end.
                                                        dataFormula.Context clsCalcultationContext = new dataFormula.Context(strFacName, strLocation, strParameter, DateTime, TypedData.GenericMethod.Preserve);

                                                        Formula clsFormula = new Formula(fstrFacFormula[2], splitedPeriod[0], splitedPeriod[1], clsCalcultationContext);
                                                        clsFormula.Run();

                                                        if (!fstrFacFormula[2].StartsWith("ASSIGN("))
                                                        {
                                                            // Adds one output row per date in the formula's
                                                            // domain, holding the TypedData for that date. The
                                                            // value may be blank, and blanks later turn into
                                                            // deletes.
                                                            foreach (DateTime dtTime in clsFormula.DomainDates)
                                                            {
                                                                TypedData tdResult = clsFormula.Value(dtTime);
                                                                dtCalcResult.Rows.Add(new object[] { strFacName, strLocation, strParameter, new TypedDateTime(dtTime), tdResult });
                                                            }
                                                        }
                                                    }
                                                    dsCalcResult.Tables.Add(dtCalcResult);
                                                }
                                            }
                                            break;
                                    }

                                    #region Update FACDir_Data

                                    // Writes this chunk's tables before the next chunk runs, so
                                    // chunks that finished before a cancel are already stored.
                                    // After a cancel, the current chunk's results are discarded.
                                    if (progress.Continue == true)
                                    {
                                        foreach (DataTable item in dsCalcResult.Tables)
                                        {
                                            UpdateItems(item, clsSql, true);
                                        }
                                    }
                                    // A fresh set stops tables from a finished chunk being written
                                    // again with the next chunk.
                                    dsCalcResult = new DataSet();


                                    #endregion
                                }
                                if (progress.Continue == true)
                                {
                                    progress.Progress = (iIndex * 100) / count;
                                    // Clears the formula name from the status between formulas;
                                    // the percentage is the same value set when the formula
                                    // started.
                                    progress.Status = "\n" + string.Format(Resources.msg_Progress_Calculating, string.Empty);
                                }
                            }//Foreach
                            // On normal completion iIndex equals count and the completion message
                            // is shown. After a cancel this block is skipped, so the cancelled
                            // status stays visible.
                            if (progress.Continue == true)
                            {
                                if (iIndex >= count)
                                {
                                    progress.Status = Resources.msg_Progress_Complete;
                                }
                                else
                                {
                                    iIndex++;
                                }
                            }

                        }
                        #endregion

                    }
                }
                #endregion

            });
            #endregion


            // Returns true whatever happened, so callers cannot tell a cancel or an unopened
            // connection from a full run.
            return true;
        }

        /// <summary>
        /// Follows the same sequence as Calculate but shows no dialog and has no cancel checks, so
        /// once started every pair is processed. It opens its own connection with new Sql(false).
        /// </summary>
        public static bool CalculateNoProgress(IWin32Window owner, List<string[]> facFormula, DateTime DateTime, DateTime PriorTo)
        {
            // It then calculated and writtens to the FacDir_Data
            // facFormula      =  output of facilSearch + formula (all pairs)
            #region Create FacFormula dataTable
            DataTable dtFormula = new DataTable();
            dtFormula.Columns.Add("FacDir").MaxLength = 8;
            dtFormula.Columns.Add("FormulaName").MaxLength = 30;
            dtFormula.Columns.Add("Parsed").MaxLength = 2047;
            dtFormula.Columns.Add("Sort", typeof(int));
            #region Formula Query

            using (Sql clsSql = new Sql(false))
            {
                if ((clsSql != null) && (clsSql.ConnectionOpen))
                {

                    #region Query Formula from FacDir_Formula
                    // Uses the same gathering rules as Calculate: marker names come directly from
                    // {FacDir}_Formula, other names need an LP link, and '~' names resolve in
                    // InternalFormula without the tilde.
                    for (int i = 0; i < facFormula.Count; i++)
                    {
                        string strFacDir = dataFacility.FacilityDir(facFormula[i][0], clsSql);
                        string formulaName = facFormula[i][1];

                        if (formulaName == "~ Internal Formulas ~" || formulaName == "~ PreTreatment ~" || formulaName == "~ BioSolids ~")
                        {
                            string strAllSQL = $"SELECT '{strFacDir}' AS FacDir, FormulaName, Parsed, CAST(Sort AS INTEGER) AS Sort FROM {strFacDir}_Formula WHERE FormulaName = @formulaName";

                            DataTable dtQueryResult = clsSql.ReadDataTable(strAllSQL, new SqlParams("@formulaName", facFormula[i][1], SqlDbType.VarChar));

                            dtFormula.Merge(dtQueryResult);
                        }
                        else
                        {
                            bool isInternal = facFormula[i][1].StartsWith("~");
                            string strAllSQL = string.Format("SELECT DISTINCT '{0}' AS FacDir, t1.FormulaName, Parsed, CAST(Sort AS INTEGER) AS Sort ", strFacDir)
                                + string.Format("FROM " + (isInternal ? "InternalFormula" : strFacDir + "_Formula") + " AS t1, LP AS t2 WHERE t2.FacDir = @facDir AND t1.FormulaName = @formulaName1 AND t2.FormulaName = @formulaName2");
                            SqlParams sqlParam = new SqlParams(
                                new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@formulaName1", (isInternal ? facFormula[i][1].Substring(1) : facFormula[i][1]), SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@formulaName2", facFormula[i][1], SqlDbType.VarChar, false)
                                );

                            DataTable dtQueryResult = clsSql.ReadDataTable(strAllSQL, sqlParam);

                            dtFormula.Merge(dtQueryResult);
                        }
                    }

                    #endregion

                    // Uses the same ordering as in Calculate: facility code first, then numeric
                    // Sort.
                    List<string[]> lFacFormula = dtFormula.AsEnumerable()
                        .OrderBy(item => item["FacDir"])
                        .ThenBy(item => item["Sort"])
                        .Select(item => (new string[] { (string)item["FacDir"], (string)item["FormulaName"], item["Parsed"] as string })).ToList();

                    #region Queried Unit Calculation

                    if (lFacFormula.Count > 0)
                    {
                        // Iterates in reverse so the inserted member formulas neither shift the
                        // unvisited indices nor get revisited.
                        for (int iInternal = lFacFormula.Count - 1; iInternal >= 0; iInternal--)
                        {
                            if (lFacFormula[iInternal][1].Equals("~ Internal Formulas ~"))
                            {
                                string strInternalFormulaSQL = "SELECT DISTINCT t1.Sort, t1.FormulaName, Parsed FROM InternalFormula AS t1, LP AS t2 WHERE CONCAT('~',t1.FormulaName) = t2.FormulaName AND t2.FacDir = @facDir ORDER BY t1.Sort";

                                var lInternalFormulas = clsSql.ReadDataTable(
                                    strInternalFormulaSQL,
                                    new SqlParams("@facDir", lFacFormula[iInternal][0], SqlDbType.VarChar)
                                    ).AsEnumerable()
                                    .Select(item => (new string[] { lFacFormula[iInternal][0], "~" + (string)item["FormulaName"], item["Parsed"] as string })).ToList();

                                // Members follow their marker, which remains in the list and later
                                // runs I_H_ALL().
                                lFacFormula.InsertRange(iInternal + 1, lInternalFormulas);
                            }
                        }

                        DataSet dsCalcResult = new DataSet();

                        // With no progress reporting, iIndex and count are not needed here.
                        foreach (var fstrFacFormula in lFacFormula)
                        {
                            string strFacDir = dataFacility.FacilityDir(fstrFacFormula[0]);
                            string strFacName = dataFacility.FacilityName(fstrFacFormula[0]);

                            DataTable dtResult = new DataTable();

                            // True only on the first chunk of each formula, so LP is queried once
                            // per formula and its rows are reused for later chunks.
                            bool isFacDirUpdated = true;
                            string strFormulaName = string.Empty;


                            Int32 intervalCalculationPeriods = 200;
                            // Same 200-day chunking as Calculate; an empty split skips the formula
                            // entirely.
                            foreach (DateTime[] splitedPeriod in SplitDateRange(DateTime, PriorTo, intervalCalculationPeriods))
                            {
                                strFormulaName = fstrFacFormula[1];

                                switch (strFormulaName)
                                {
                                    case "~ Internal Formulas ~":
                                        dataFormula.Context clsInternalCalcultationContext = new dataFormula.Context(strFacName, null, null, splitedPeriod[0], TypedData.GenericMethod.Preserve);

                                        Formula clsInternalFormula = new Formula("I_H_ALL()", splitedPeriod[0], splitedPeriod[1], clsInternalCalcultationContext);
                                        clsInternalFormula.Run();
                                        break;

                                    case "~ PreTreatment ~":
                                        dataFormula.Context clsPreTreatmentCalcultationContext = new dataFormula.Context(strFacName, null, null, splitedPeriod[0], TypedData.GenericMethod.Preserve);

                                        Formula clsPreTreatmentFormula = new Formula("I_D_PRE()", splitedPeriod[0], splitedPeriod[1], clsPreTreatmentCalcultationContext);
                                        clsPreTreatmentFormula.Run();
                                        break;

                                    case "~ BioSolids ~":
                                        dataFormula.Context clsBioSolidsCalcultationContext = new dataFormula.Context(strFacName, null, null, splitedPeriod[0], TypedData.GenericMethod.Preserve);

                                        Formula clsBioSolidsFormula = new Formula("I_D_BIO()", splitedPeriod[0], splitedPeriod[1], clsBioSolidsCalcultationContext);
                                        clsBioSolidsFormula.Run();
                                        break;

                                    default:
                                        if (isFacDirUpdated == true)
                                        {
                                            string strDataSQL = string.Format("SELECT LocName, ParName FROM LP " +
                                                    "WHERE FacDir = @facDir " +
                                                    "AND FormulaName = @formulaName " +
                                                    "ORDER BY LocName, ParName", strFacDir);
                                            SqlParams SqlParam = new SqlParams(
                                                new ZendeLiaSqlParam("@facDir", strFacDir, SqlDbType.VarChar, false),
                                                new ZendeLiaSqlParam("@formulaName", fstrFacFormula[1], SqlDbType.VarChar, false)
                                                );
                                            // dtResult keeps these rows across chunks until the
                                            // next formula resets it.
                                            dtResult = clsSql.ReadDataTable(strDataSQL, SqlParam);
                                        }

                                        isFacDirUpdated = false;

                                        if ((dtResult.Rows.Count > 0) && (!string.IsNullOrEmpty(fstrFacFormula[2])))
                                        {
                                            foreach (DataRow drResult in dtResult.Rows)
                                            {
                                                string strLocation = (string)drResult["LocName"];
                                                string strParameter = (string)drResult["ParName"];

                                                DataTable dtCalcResult = new DataTable();
                                                dtCalcResult.Columns.Add("FacName").MaxLength = 30;
                                                dtCalcResult.Columns.Add("LocName").MaxLength = 16;
                                                dtCalcResult.Columns.Add("ParName").MaxLength = 16;
                                                dtCalcResult.Columns.Add("DateTime", typeof(TypedDateTime));
                                                dtCalcResult.Columns.Add("Result", typeof(TypedData));

                                                // ASSIGN( expressions are not run, so their tables
                                                // stay empty and UpdateItems returns immediately for
                                                // them.
                                                if (!fstrFacFormula[2].StartsWith("ASSIGN("))
                                                {
                                                    dataFormula.Context clsCalcultationContext = new dataFormula.Context(strFacName, strLocation, strParameter, DateTime, TypedData.GenericMethod.Preserve);

                                                    Formula clsFormula = new Formula(fstrFacFormula[2], splitedPeriod[0], splitedPeriod[1], clsCalcultationContext);
                                                    clsFormula.Run();

                                                    if (!fstrFacFormula[2].StartsWith("ASSIGN("))
                                                    {
                                                        foreach (DateTime dtTime in clsFormula.DomainDates)
                                                        {
                                                            TypedData tdResult = clsFormula.Value(dtTime);
                                                            dtCalcResult.Rows.Add(new object[] { strFacName, strLocation, strParameter, new TypedDateTime(dtTime), tdResult });
                                                        }
                                                    }
                                                }
                                                dsCalcResult.Tables.Add(dtCalcResult);
                                            }
                                        }
                                        break;
                                }

                                #region Update FACDir_Data

                                // Without a cancel path, every chunk's tables are always handed to
                                // UpdateItems.
                                foreach (DataTable item in dsCalcResult.Tables)
                                {
                                    UpdateItems(item, clsSql, true);
                                }

                                // A fresh set keeps one chunk's tables from being written again
                                // with the next chunk.
                                dsCalcResult = new DataSet();

                                #endregion
                            }
                        }//Foreach

                    }
                    #endregion
                }
            }
            #endregion


            #endregion


            return true;
        }

        /// <summary>
        /// Reconciles one table of computed values for a single facility, location and parameter
        /// with the rows stored in {FacDir}_Data. It returns true on every path that does not
        /// throw. Failed statements are logged through ErrorHandler, and the loop carries on with
        /// the next row.
        /// </summary>
        public static bool UpdateItems(DataTable dtResult, Sql sql, bool AllowWriteAudit)
        {
            // An empty table writes nothing and opens no audit connection. ASSIGN( formulas and
            // formulas with no domain dates produce such tables.
            if (dtResult.Rows.Count == 0)
            {
                return true;
            }

            // The audit connection is a static on FormulaSet. It is created on first use and
            // replaced when it is no longer open, so later calls reuse it.
            if (AllowWriteAudit)
            {
                if (FormulaSet.AuditSql == null)
                {
                    FormulaSet.AuditSql = new Sql();
                }
                else if (!FormulaSet.AuditSql.ConnectionOpen)
                {
                    FormulaSet.AuditSql = new Sql();
                }
            }

            // Facility, location and parameter are read from the first row only, so every row in
            // the table must share them.
            string strFacName = dtResult.Rows[0]["FacName"].ToString();
            string strLocName = dtResult.Rows[0]["LocName"].ToString();
            string strParName = dtResult.Rows[0]["ParName"].ToString();
            string strOperation = "";

            string strFacDir = dataFacility.FacilityDir(strFacName, sql);

            DbCommand updateCommand = null;
            DbCommand insertCommand = null;
            DbCommand deleteCommand = null;
            SqlCommand updateCommand1 = null;
            SqlCommand insertCommand1 = null;
            SqlCommand deleteCommand1 = null;

            // Each of the three statements is prepared once per call and reused for every row by
            // setting parameter values. The placeholder values here only fix the parameter types.
            string sql0 = string.Format("UPDATE {0}_Data SET \"Type\" = @dataType, Value = @value WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" = @dateTime", strFacDir);

            SqlParams sqlParams0 = new SqlParams(
                    new ZendeLiaSqlParam("@dataType", (short)0, SqlDbType.SmallInt, false),
                    new ZendeLiaSqlParam("@value", 0.0, SqlDbType.Float, false),
                    new ZendeLiaSqlParam("@locName", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@parName", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@dateTime", "", SqlDbType.VarChar, false));

            // Pervasive connections use the generic DbCommand; any other provider is cast to
            // SqlConnection. Sql.ProcessParameters receives the SQL text by ref and the result is
            // then assigned as CommandText.
            if (sql.ProviderType == DBProviderType.Pervasive)
            {
                updateCommand = sql.Connection.CreateCommand();
                updateCommand.Parameters.Clear();
                Sql.ProcessParameters(ref sql0, sql.ProviderType, updateCommand, sqlParams0);
                // Indices 2 to 4 are locName, parName and dateTime as listed in sqlParams0. The
                // size 16 matches the LocName and ParName limits set in Calculate, and 12 fits a
                // yyyyMMddHHmm date string.
                updateCommand.Parameters[2].Size = 16;
                updateCommand.Parameters[3].Size = 16;
                updateCommand.Parameters[4].Size = 12;
                updateCommand.CommandText = sql0;
                updateCommand.Prepare();
            }
            else
            {
                updateCommand1 = ((SqlConnection)(sql.Connection)).CreateCommand();
                updateCommand1.Parameters.Clear();
                Sql.ProcessParameters(ref sql0, sql.ProviderType, updateCommand1, sqlParams0);
                ((SqlParameter)(updateCommand1.Parameters[2])).Size = 16;
                ((SqlParameter)(updateCommand1.Parameters[3])).Size = 16;
                ((SqlParameter)(updateCommand1.Parameters[4])).Size = 12;
                updateCommand1.CommandText = sql0;
                updateCommand1.Prepare();
            }

            string sql1 = string.Format("DELETE FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" = @dateTime", strFacDir);
            SqlParams sqlParams1 = new SqlParams(
                    new ZendeLiaSqlParam("@locName", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@parName", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@dateTime", "", SqlDbType.VarChar, false));

            if (sql.ProviderType == DBProviderType.Pervasive)
            {
                deleteCommand = sql.Connection.CreateCommand();
                deleteCommand.Parameters.Clear();
                Sql.ProcessParameters(ref sql1, sql.ProviderType, deleteCommand, sqlParams1);
                // In the delete statement, the three string parameters sit at indices 0 to 2.
                deleteCommand.Parameters[0].Size = 16;
                deleteCommand.Parameters[1].Size = 16;
                deleteCommand.Parameters[2].Size = 12;
                deleteCommand.CommandText = sql1;
                deleteCommand.Prepare();
            }
            else
            {
                deleteCommand1 = ((SqlConnection)(sql.Connection)).CreateCommand();
                deleteCommand1.Parameters.Clear();
                Sql.ProcessParameters(ref sql1, sql.ProviderType, deleteCommand1, sqlParams1);
                ((SqlParameter)(deleteCommand1.Parameters[0])).Size = 16;
                ((SqlParameter)(deleteCommand1.Parameters[1])).Size = 16;
                ((SqlParameter)(deleteCommand1.Parameters[2])).Size = 12;
                deleteCommand1.CommandText = sql1;
                deleteCommand1.Prepare();
            }

            string sql2 = string.Format("INSERT INTO {0}_Data (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (@dataType, @locName, @parName, @dateTime, @value)", strFacDir);
            SqlParams sqlParams2 = new SqlParams(
                    new ZendeLiaSqlParam("@dataType", (short)0, SqlDbType.SmallInt, false),
                    new ZendeLiaSqlParam("@locName", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@parName", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@dateTime", "", SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@value", 0.0, SqlDbType.Float, false));

            if (sql.ProviderType == DBProviderType.Pervasive)
            {
                insertCommand = sql.Connection.CreateCommand();
                insertCommand.Parameters.Clear();
                Sql.ProcessParameters(ref sql2, sql.ProviderType, insertCommand, sqlParams2);
                // In the insert, dataType comes first, so the string parameters are at indices 1
                // to 3.
                insertCommand.Parameters[1].Size = 16;
                insertCommand.Parameters[2].Size = 16;
                insertCommand.Parameters[3].Size = 12;
                insertCommand.CommandText = sql2;
                insertCommand.Prepare();
            }
            else
            {
                insertCommand1 = ((SqlConnection)(sql.Connection)).CreateCommand();
                insertCommand1.Parameters.Clear();
                Sql.ProcessParameters(ref sql2, sql.ProviderType, insertCommand1, sqlParams2);
                ((SqlParameter)(insertCommand1.Parameters[1])).Size = 16;
                ((SqlParameter)(insertCommand1.Parameters[2])).Size = 16;
                ((SqlParameter)(insertCommand1.Parameters[3])).Size = 12;
                insertCommand1.CommandText = sql2;
                insertCommand1.Prepare();
            }

            // DataLock is read from {FacDir}_Option once per facility name and cached in
            // FormulaSet.DataLock for every later call in the process.
            if (!FormulaSet.DataLock.ContainsKey(dtResult.Rows[0]["FacName"].ToString()))
            {
                String dataLock = sql.ReadString(string.Format("SELECT DataLock from {0}_Option", strFacDir));
                FormulaSet.DataLock.Add(dtResult.Rows[0]["FacName"].ToString(), dataLock);
            }

            // The read window runs from the first row's time to the last row's, so rows must be in
            // ascending time order for the window to cover every one of them.
            DateTime firstDate = new DateTime(((TypedDateTime)dtResult.Rows[0]["DateTime"]).Value);
            DateTime lastDate = new DateTime(((TypedDateTime)dtResult.Rows[dtResult.Rows.Count - 1]["DateTime"]).Value);

            string sql3 = string.Format("SELECT * FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" >= @date1 AND \"DateTime\" <= @date2", strFacDir);
            SqlParams sqlParams3 = new SqlParams(
                    new ZendeLiaSqlParam("@locName", strLocName, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@parName", strParName, SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@date1", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(firstDate), SqlDbType.VarChar, false),
                    new ZendeLiaSqlParam("@date2", ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(lastDate), SqlDbType.VarChar, false));

            // dictData maps each stored DateTime string in the window to its value. Lookups use
            // cellDate, so stored dates must be in the same yyyyMMddHHmm form to match. Two stored
            // rows with the same DateTime make Add throw.
            DataTable dt1 = sql.ReadDataTable(sql3, sqlParams3);
            Dictionary<string, TypedData> dictData = new Dictionary<string, TypedData>();
            foreach (DataRow drData in dt1.Rows)
            {
                // Value is read as a double and Type is passed as stored, forming the TypedData
                // used in the comparisons below.
                TypedData tdValue = new TypedData((double)drData["Value"], drData["Type"]);
                dictData.Add(drData["DateTime"].ToString(), tdValue);
            }

            // Exactly one command of each pair was created above, matching the provider, and only
            // that one is used from here on.
            DbCommand dbUpdateCommand = (updateCommand != null) ? updateCommand : updateCommand1;
            DbCommand dbInsertCommand = (insertCommand != null) ? insertCommand : insertCommand1;
            DbCommand dbDeleteCommand = (deleteCommand != null) ? deleteCommand : deleteCommand1;

            foreach (DataRow drResult in dtResult.Rows)
            {
                bool result = false;
                strOperation = "";
                TypedData tdResult = (TypedData)(drResult["Result"]);
                // cellDate serves both as the lookup key into dictData and as the @dateTime value
                // written to the table.
                string cellDate = ZendeLia.DateTimeEx.ToYYYYMMDDHHMM(new DateTime(((TypedDateTime)(drResult["DateTime"])).Value));

                // Only rows at or after the facility's DataLock value are written. Earlier
                // timestamps are skipped with no write and no audit entry.
                if (FormulaSet.DataLock.ContainsKey(dtResult.Rows[0]["FacName"].ToString()) && TypedDateTime.Compare((TypedDateTime)drResult["DateTime"], (TypedDateTime)FormulaSet.DataLock[dtResult.Rows[0]["FacName"].ToString()]) >= 0)
                {
                    // A blank result deletes the stored value if one exists. If none exists
                    // nothing is written, and because strOperation stays empty no audit entry is
                    // made.
                    if (tdResult.IsBlank())
                    {
                        if (dictData.ContainsKey(cellDate))
                        {
                            strOperation = "Data Delete";

                            dbDeleteCommand.Parameters["@locName"].Value = strLocName;
                            dbDeleteCommand.Parameters["@parName"].Value = strParName;
                            dbDeleteCommand.Parameters["@dateTime"].Value = cellDate;

                            try
                            {
                                dbDeleteCommand.ExecuteNonQuery();
                                // After each successful statement the shared connection is closed
                                // and reopened before the next row is processed.
                                dbDeleteCommand.Connection.Close();
                                dbDeleteCommand.Connection.Open();
                                result = true;
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.WriteError("Error deleting data:  " + ex.ToString());
                                result = false;
                            }
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    else if (dictData.ContainsKey(cellDate))
                    {
                        TypedData tdData = dictData[cellDate];
                        // With an existing value, an equal TypedData needs no write. If the types
                        // match and the text forms agree, a SELECT 1 checks whether the stored
                        // Value equals the new one exactly, and only a missing row counts as
                        // different. Every other mismatch falls through to the update.
                        if (tdResult == tdData)
                        {
                            result = true;
                        }
                        else
                        {
                            if (tdResult.Type == tdData.Type)
                            {
                                if (tdResult.Value.ToString().Equals(tdData.ToString()))
                                {
                                    string sql5 = string.Format("SELECT 1 FROM {0}_Data WHERE LocName = @locName AND ParName = @parName AND \"DateTime\" = @dateTime AND Value = @value", strFacDir);
                                    SqlParams sqlParams5 = new SqlParams(
                                            new ZendeLiaSqlParam("@locName", strLocName, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@parName", strParName, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@dateTime", cellDate, SqlDbType.VarChar, false),
                                            new ZendeLiaSqlParam("@value", tdResult.Value, SqlDbType.Float, false));
                                    result = (sql.ReadObject(sql5, sqlParams5) != null);
                                }
                            }
                        }

                        if (!result)
                        {
                            strOperation = "Data Update";

                            // Type is written as its integer code and Value as the raw number.
                            dbUpdateCommand.Parameters["@dataType"].Value = (int)(((TypedData)(drResult["Result"])).Type);
                            dbUpdateCommand.Parameters["@value"].Value = ((TypedData)(drResult["Result"])).Value;
                            dbUpdateCommand.Parameters["@locName"].Value = strLocName;
                            dbUpdateCommand.Parameters["@parName"].Value = strParName;
                            dbUpdateCommand.Parameters["@dateTime"].Value = cellDate;

                            try
                            {
                                dbUpdateCommand.ExecuteNonQuery();
                                dbUpdateCommand.Connection.Close();
                                dbUpdateCommand.Connection.Open();
                                result = true;
                            }
                            catch (Exception ex)
                            {
                                ErrorHandler.WriteError("Error updating data:  " + ex.ToString());
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        // No stored value exists at this time and the result is not blank, so a
                        // new row is inserted.
                        strOperation = "Data Insert";

                        dbInsertCommand.Parameters["@dataType"].Value = (int)(((TypedData)(drResult["Result"])).Type);
                        dbInsertCommand.Parameters["@locName"].Value = strLocName;
                        dbInsertCommand.Parameters["@parName"].Value = strParName;
                        dbInsertCommand.Parameters["@dateTime"].Value = cellDate;
                        dbInsertCommand.Parameters["@value"].Value = ((TypedData)(drResult["Result"])).Value;

                        try
                        {
                            dbInsertCommand.ExecuteNonQuery();
                            dbInsertCommand.Connection.Close();
                            dbInsertCommand.Connection.Open();
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            ErrorHandler.WriteError("Error inserting data:  " + ex.ToString());
                            result = false;
                        }
                    }





                    // The audit entry records the operation, the new value and the previous value,
                    // which is empty for inserts. It goes through the shared AuditSql connection,
                    // not the connection used for the data.
                    if ((AllowWriteAudit) && (result) && (!string.IsNullOrEmpty(strOperation)))
                    {
                        dataAudit.WriteAudit(strOperation, "Data Access", null, strFacDir, cellDate, strLocName, strParName, ((TypedData)(drResult["Result"])).ToStringFull(), (dictData.ContainsKey(cellDate)) ? dictData[cellDate].ToStringFull() : "", FormulaSet.AuditSql);
                    }
                }
            }
            // Returns true even when some rows failed; those failures appear only in the error
            // log.
            return true;
        }

        /// <summary>
        /// Separates a period in intervals.
        /// </summary>
        /// <param name="DateI">Absolute initial date. (Inclusive)</param>
        /// <param name="DateF">Absolute final date. (Exclusive)</param>
        /// <param name="DayInterval">The interval of the periods.</param>
        /// <returns>An ordered list of splited date ranges. Where returnValue[i] = {Date Initial, Date Final}</returns>
        public static List<DateTime[]> SplitDateRange(DateTime DateI, DateTime DateF, int DayInterval)
        {
            List<DateTime[]> lResult = new List<DateTime[]>();
            // Counts whole days only, since TotalDays is truncated toward zero: 10.9 days counts
            // as 10. A range under one day, a reversed range or a non-positive interval gives an
            // empty list.
            int absintervalDays = (int)(DateF - DateI).TotalDays;

            if (absintervalDays < 0 || DayInterval <= 0) return lResult;

            // Example: 450 days with DayInterval 200 gives 2 full chunks and 50 rest days: [start,
            // +200], [+200, +400], [+400, DateF].
            int intervalsCount = absintervalDays / DayInterval;
            int restDays = absintervalDays % DayInterval;

            for (int i = 0; i < intervalsCount; i++)
            {
                // Each full chunk starts where the previous one ends, so consecutive ranges share
                // their boundary date.
                lResult.Add(new DateTime[] { DateI.AddDays(DayInterval * i), DateI.AddDays(DayInterval * (i + 1)) });
            }
            if (restDays > 0)
            {
                // The last partial chunk ends at DateF itself, so any fractional day dropped by
                // the truncation is covered here. When restDays is 0, the last full chunk ends at
                // DateI plus a whole number of days.
                lResult.Add(new DateTime[] { (DateI.AddDays(DayInterval * intervalsCount)), DateF });
            }
            return lResult;
        }
    }
}
