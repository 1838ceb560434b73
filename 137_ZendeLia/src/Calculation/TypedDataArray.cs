/*
 * Extends the base typed-value array with loading from a formula's in-memory data, month-by-month
 * summarising, limit filtering and saving back to a database. AddRange is the main loader: it
 * consumes one-shot values from the caller's context first, then picks a source by location name
 * and date window, and finally applies persistence when flagged. Keys in the formula data are
 * matched as "FAC-LOC-PAR-" followed by a twelve-digit YYYYMMDDHHMM timestamp. ApplyMultiMonth
 * reloads the array through the loading constructor once per calendar month and replaces its
 * contents with one value per month or a rolling average of them. The two SaveItems overloads
 * write the current items either through caller-supplied delete and insert commands, honouring a
 * per-facility lock date, or one by one through the data layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.DirectoryServices;
using System.ServiceProcess;
using TaskScheduler;
using System.Security;

using System.Data.SqlClient;
using System.Data.Sql;
using ZendeLia;
using Microsoft.Win32;
using MessageBox = System.Windows.Forms.MessageBox;
using Pervasive.Data.SqlClient;

namespace ZendeLia.Calculation
{
    public class TypedDataArray : ZendeLia.TypedDataArray
    {
        #region Properties

        /// <summary>
        /// Supplies the formula whose Data dictionary and TDAKeys AddRange reads, and whose SQL
        /// connection SaveItems uses. Only the five-argument constructor sets it, so it must be
        /// assigned before AddRange or SaveItems reach those paths.
        /// </summary>
        public Function function { get; set; }

        #endregion

        #region Constructors
        public TypedDataArray() : base() { }
        public TypedDataArray(TypedDataArray tda) : base(tda) { }
        public TypedDataArray(dataFormula.Context Context) : base(Context) { }
        public TypedDataArray(string Parameters, dataFormula.Context Context) : base(Parameters, Context) { }

        public TypedDataArray(TypedDataArray tda, dataFormula.Context Context) : base(tda, Context) { }
        /// <summary>
        /// Copies the averaging, method, save and rule settings from the context before loading,
        /// then loads, then optionally normalises with the context's data method and applies its
        /// disposition, in that order, so disposition sees normalised values.
        /// </summary>
        public TypedDataArray(dataData.Range DataRange, dataFormula.Context Context, bool Normalize, bool ApplyDisposition, Function function)
        {
            this.function = function;

            this._StDevType    = Context.StDevType;
            this._GMeanType    = Context.GMeanType;
            this._DataMethod   = Context.DataMethod;
            this.AllowDataSave = Context.AllowDataSave;
            this._SpecialRule  = Context.SpecialRule;

            AddRange(DataRange, Context);
            if (Normalize)
            {
                this.Normalize(Context.DataMethod);
            }
            if (ApplyDisposition)
            {
                base.ApplyDisposition(Context);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Include runs before anything is added. A pending constant in the context replaces td
        /// rather than being added alongside it, and is cleared so only this one call uses it.
        /// </summary>
        public void Add(TypedData td, dataFormula.Context Context)
        {
            Include(Context);
            if (Context.ConstantData != null)
            {
                base.Add((TypedData)Context.ConstantData);
                Context.ConstantData = null;
            }
            else
            {
                base.Add(td);
            }
        }
        
        /// <summary>
        /// Builds a filtered array against Limit. Max and Min keep values above or below it, the
        /// Exceedance types keep the distance past it, and the Start types keep only the first
        /// value of each run beyond it. Non-numeric values are never kept, and an unlisted type
        /// yields an empty result.
        /// </summary>
        public TypedDataArray ToArrayLimit(TypedData Limit, LimitType Type)
        {
            TypedDataArray tdaOut = new TypedDataArray(this);

            // Tracks whether the previous value was already past the limit. A non-numeric or
            // in-range value ends the run. Example with limit 10 and MaxStart over 12, 15, 8, 11:
            // 12 starts a run, 15 is skipped, 8 ends it, 11 starts a new one, giving 12 and 11.
            bool starting = false;
            foreach (TypedData td in this)
            {
                switch (Type)
                {
                    case LimitType.Max:
                        if (td.IsNumeric() && td > Limit) { tdaOut.Add(td); }
                        break;
                    case LimitType.Min:
                        if (td.IsNumeric() && td < Limit) { tdaOut.Add(td); }
                        break;
                    case LimitType.MaxExceedance:
                        if (td.IsNumeric() && td > Limit) { tdaOut.Add(td - Limit); }
                        break;
                    case LimitType.MinExceedance:
                        if (td.IsNumeric() && td < Limit) { tdaOut.Add(Limit - td); }
                        break;
                    case LimitType.MaxStart:
                        if (td.IsNumeric() && td > Limit) { if (!starting) { tdaOut.Add(td); } starting = true; }
                        else { starting = false; }
                        break;
                    case LimitType.MinStart:
                        if (td.IsNumeric() && td < Limit) { if (!starting) { tdaOut.Add(td); } starting = true; }
                        else { starting = false; }
                        break;
                }
            }
            // Runs are judged in the array's current order, and only the output is sorted by date
            // afterwards.
            tdaOut.Sort(new TypedData.CompareByDate());
            return tdaOut;
        }
        /// <summary>
        /// Each pending value in the context (included data, post-process formula, constant) is
        /// consumed and nulled here, so a context reused for another load does not repeat it. A
        /// constant ends the load at once, skipping every other source and the persistence step.
        /// </summary>
        public override void AddRange(dataData.Range DataRange, dataFormula.Context Context)
        {
            if (Context.IncludedData != null)
            {
                base.AddRange(Context.IncludedData);
                Context.IncludedData = null;
            }
            if (!string.IsNullOrEmpty(Context.PostProcess))
            {
                // The post-process setting is kept as a full copy of the context so it survives
                // the caller's field being cleared on the next line.
                PostProcess = new dataFormula.Context(Context);
                Context.PostProcess = null;
            }
            if (Context.ConstantData != null)
            {
                base.Add((TypedData)Context.ConstantData);
                Context.ConstantData = null;
                return;
            }
            // An unknown range is resolved from the context's range type: monthly, seven-day and
            // four-day ranges read daily values, hourly reads hourly. Any other type leaves it
            // Unknown, so none of the later range cases loads data.
            if (DataRange == dataData.Range.Unknown)
            {
                switch (Context.DataRangeType)
                {
                    case dataFormula.Context.RangeType.Monthly:
                    case dataFormula.Context.RangeType.SevenDay:
                    case dataFormula.Context.RangeType.FourDay:
                        DataRange = dataData.Range.Daily;
                        break;
                    case dataFormula.Context.RangeType.Hourly:
                        DataRange = dataData.Range.Hourly;
                        break;
                }
            }

            if (Context.LocName == "~TEST_LP")
            {
                string LP = null;

                // CreateSubKey opens the per-user key, creating it if absent. The value name is
                // "TestLP" plus the parameter name, and the stored string is parsed as a single
                // test value that is added only when not blank.
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\ZendeLiaSoftware\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
                {
                    if (rk != null)
                    {
                        LP = rk.GetValue("TestLP" + Context.ParName) as string;
                    }
                }

                TypedData tdTemp = new TypedData(LP).WithSource(Context.DataSource);
                if (!tdTemp.IsBlank())
                {
                    base.Add(tdTemp);
                }
            }
            else if ((!string.IsNullOrEmpty(Context.PreProcess) || Context.LocName == "~CALC_LP") && Context.DateTime != default(DateTime) && (DataRange == dataData.Range.Exact || (Context.PriorTo != default(DateTime) && Context.PriorTo > Context.DateTime)))
            {
                // Reached for a pre-process formula or the calculated location, and only with a
                // set date and either an Exact range or a window ending after its start. The
                // pre-process formula takes priority and is consumed. Otherwise the formula comes
                // from the per-user registry under "CalcLP" plus the parameter name, stripped of
                // leading tildes.
                string LP = null;
                if (!string.IsNullOrEmpty(Context.PreProcess))
                {
                    LP = Context.PreProcess;
                    Context.PreProcess = null;
                }
                else
                {
                    using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\ZendeLiaSoftware\" + ZendeLiaLicense.AppSplit("Operator10") + "\\MRU_"))
                    {
                        if (rk != null)
                        {
                            LP = rk.GetValue("CalcLP" + Context.ParName.TrimStart('~')) as string;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(LP))
                {
                    // For Exact only one day is evaluated. Otherwise every day begun between
                    // DateTime and PriorTo counts, so a window shorter than a day (one hour) or a
                    // partial last day is still evaluated from its start.
                    int nDays = (DataRange == dataData.Range.Exact) ? 1 : (int)Math.Ceiling((Context.PriorTo - Context.DateTime).TotalDays);
                    for (int nDay = 0; nDay < nDays; nDay++)
                    {
                        // Each day gets its own context copy, so changing DateTime does not affect
                        // the caller's context or later days.
                        dataFormula.Context Context1 = new dataFormula.Context(Context);
                        Context1.DateTime = Context.DateTime.AddDays(nDay);
                        if (DataRange != dataData.Range.Exact && Context1.DateTime >= Context.PriorTo)
                        {
                            break;
                        }
                        TypedData td = dataFormula.GetValue(LP, Context1);
                        if (!td.IsBlank())
                        {
                            base.Add(td);
                        }

                        // Exact and Hourly ranges evaluate the formula once, at the start date,
                        // whatever the window length.
                        if (DataRange == dataData.Range.Exact || DataRange == dataData.Range.Hourly)
                        {
                            break;
                        }
                    }
                }
            }
            else if (Context.DateTime != default(DateTime) && (DataRange == dataData.Range.Exact || DataRange == dataData.Range.Custom || (Context.PriorTo != default(DateTime) && Context.PriorTo > Context.DateTime)))
            {
                // The loop runs once, for the context's location. An empty location name loads
                // nothing.
                string[] rgLocName = new string[] { Context.LocName };
                foreach (string LocName in rgLocName)
                {
                    if (string.IsNullOrEmpty(LocName))
                        continue;

                    switch (DataRange)
                    {
                        case dataData.Range.Exact:
                            {
                                // Exact looks up the single key for the context's minute and adds
                                // it only if present.
                                string dtString = Context.DateTime.ToYYYYMMDDHHMM();
                                string FLPT = Context.FacName.ToUpper() + "-" + LocName.ToUpper() + "-" + Context.ParName.ToUpper() + "-" + dtString;
                                if (function.Formula.Data.Keys.Contains(FLPT))
                                {
                                    TypedData td = function.Formula.Data[FLPT];
                                    td.SetSource(Context.FacName, LocName, Context.ParName, dtString.ToDateTime());
                                    base.Add(td);
                                }
                            }
                            break;
                        case dataData.Range.Daily:
                        case dataData.Range.MonthDaily:

                            string dStartDT = Context.DateTime.ToYYYYMMDDHHMM();
                            string dEndDT = Context.PriorTo.ToYYYYMMDDHHMM();
                            string flp = Context.FacName.ToUpper() + "-" + LocName.ToUpper() + "-" + Context.ParName.ToUpper() + "-";
                            // Daily keys are those whose timestamp ends in 0000, so only midnight
                            // entries count. The start is inclusive and the end exclusive.
                            // Comparing the timestamps as numbers matches chronological order
                            // because the format runs from year down to minute.
                            List<string> dkeysd = function.Formula.Data.Keys.Where(x => x.Contains(flp) && int.Parse(x.Substring(x.Length - 4, 4)) == 0 && long.Parse(x.Substring(x.Length - 12, 12)) >= long.Parse(dStartDT) && long.Parse(x.Substring(x.Length - 12, 12)) < long.Parse(dEndDT)).ToList();
                            // Sorting the keys sorts the values by time, since they share the same
                            // prefix and fixed-width timestamp.
                            dkeysd.Sort();
                            foreach (string dkey in dkeysd)
                            {
                                string dateTimeStringId = dkey.Substring(dkey.Length - 12, 12);
                                string FLPT = Context.FacName.ToUpper() + "-" + LocName.ToUpper() + "-" + Context.ParName.ToUpper() + "-" + dateTimeStringId;
                                TypedData td = function.Formula.Data[FLPT];
                                td.SetSource(Context.FacName, LocName, Context.ParName, dateTimeStringId.ToDateTime());
                                base.Add(td);
                            }
                            break;
                        case dataData.Range.Hourly:
                        case dataData.Range.MonthHourly:
                            // This prefix ends in a dash, so Contains does not match parameter
                            // names that merely start with this one.
                            string FLPT_h = Context.FacName.ToUpper() + "-" + LocName.ToUpper() + "-" + Context.ParName.ToUpper() + "-";
                            string hrStartDT = Context.DateTime.ToYYYYMMDDHHMM();
                            string hrEndDT = Context.PriorTo.ToYYYYMMDDHHMM();
                            // Hourly keys are the opposite set: timestamps whose last four digits
                            // are above zero. A key ending in 1300 is hourly, while one ending in
                            // 0000 only ever appears in daily results.
                            List<string> hkeys = function.Formula.Data.Keys.Where(x => x.Contains(FLPT_h) && int.Parse(x.Substring(x.Length - 4, 4)) > 0 && long.Parse(x.Substring(x.Length - 12, 12)) >= long.Parse(hrStartDT) && long.Parse(x.Substring(x.Length - 12, 12)) < long.Parse(hrEndDT)).ToList();
                            hkeys.Sort();
                            foreach (string hkey in hkeys)
                            {
                                string dateTimeStringId = hkey.Substring(hkey.Length - 12, 12);
                                string FLPT = Context.FacName.ToUpper() + "-" + LocName.ToUpper() + "-" + Context.ParName.ToUpper() + "-" + dateTimeStringId;
                                if (function.Formula.Data.Keys.Contains(FLPT))
                                {
                                    // Hourly and Custom add a new TypedData built from the stored
                                    // value and type, then set its source. Exact and Daily set the
                                    // source on the looked-up item itself.
                                    TypedData td = new TypedData(function.Formula.Data[FLPT].Value, function.Formula.Data[FLPT].Type);
                                    td.SetSource(Context.FacName, LocName, Context.ParName, dateTimeStringId.ToDateTime());
                                    base.Add(td);
                                }
                            }
                            break;
                        case dataData.Range.Custom:
                            // Custom ignores the window and takes only the timestamps in the
                            // function's key list. Each is re-addressed to this context's
                            // facility, location and parameter, and added only if that key exists.
                            foreach (string key in function.TDAKeys)
                            {
                                string dateTimeStringId = key.Substring(key.Length - 12, 12);
                                string FLPT = Context.FacName.ToUpper() + "-" + LocName.ToUpper() + "-" + Context.ParName.ToUpper() + "-" + dateTimeStringId;
                                if (function.Formula.Data.Keys.Contains(FLPT))
                                {
                                    TypedData td = new TypedData(function.Formula.Data[FLPT].Value, function.Formula.Data[FLPT].Type);
                                    td.SetSource(Context.FacName, LocName, Context.ParName, dateTimeStringId.ToDateTime());
                                    base.Add(td);
                                }
                            }
                            break;
                    }

                }
            }

            // The flags are compared for equality, so persistence runs only when PersistentData is
            // the sole flag set.
            if (Context.Flags == dataFormula.Context.VariationFlags.PersistentData)
            {
                ApplyPersistent(Context);
            }
        }
        
        /// <summary>
        /// Replaces the contents with one summary value per whole calendar month between the
        /// context's dates, or with an NMonthAvg-month rolling average of those values. Dirty is
        /// called first, before the contents change.
        /// </summary>
        public void ApplyMultiMonth(dataFormula.Context Context, int NMonthAvg)
        {
            Dirty();

            // Each monthly load gets the context's disposition only when it is Loading or
            // Multiplier. Any other disposition becomes None.
            dataFormula.Context.DispositionType DataDisp = (Context.Disposition == dataFormula.Context.DispositionType.Loading || Context.Disposition == dataFormula.Context.DispositionType.Multiplier) ? Context.Disposition : dataFormula.Context.DispositionType.None;

            TypedDataArray tdaInner = new TypedDataArray(this);

            // Inside the loop the local PriorTo is the window start and DateTime the window end. A
            // trailing partial month is dropped. Example: from the first of a month to the first
            // of the month three later gives three windows, but a day earlier gives two.
            DateTime PriorTo = Context.DateTime;
            DateTime DateTime;
            while ((DateTime = PriorTo.AddMonths(1)) <= Context.PriorTo)
            {
                dataFormula.Context Context1 = new dataFormula.Context(Context);
                Context1.DateTime = PriorTo;
                Context1.PriorTo = DateTime;
                Context1.Disposition = DataDisp;

                // Loading with Range.Unknown lets AddRange choose the range from the context's
                // range type, with disposition applied but no normalisation.
                TypedDataArray Data1 = new TypedDataArray(dataData.Range.Unknown, Context1, false, true, this.function);

                // Censored (TNTC) inputs are noted before summarising, because the summary value
                // alone would lose that flag.
                bool cens = Data1.Any(x => x.IsTNTC());

                TypedData tdMonth = TypedData.Blank;
                switch (Context.DataAvgType)
                {
                    case dataFormula.Context.AvgType.Average:
                        tdMonth = Data1.Avg();
                        break;
                    case dataFormula.Context.AvgType.GeoMean:
                        tdMonth = Data1.GMean();
                        break;
                    case dataFormula.Context.AvgType.FlowWeightedAvg:
                        Context1.AssociatedContext = new dataFormula.Context(Context1);
                        // Flow weighting needs the caller's associated context for its parameter
                        // name. The month's data is then loaded as a loading disposition, and its
                        // first value is taken as the month's result.
                        Context1.AssociatedContext.ParName = Context.AssociatedContext.ParName;
                        Context1.Disposition = dataFormula.Context.DispositionType.Loading;
                        Data1.ApplyDisposition(Context1);
                        tdMonth = Data1.FirstOrDefault();
                        break;
                    case dataFormula.Context.AvgType.Total:
                        // Totals are scaled over the window length in whole days.
                        tdMonth = Data1.Total((Context1.PriorTo - Context1.DateTime).Days);
                        break;
                    case dataFormula.Context.AvgType.TotalCount:
                        if (Context.AssociatedContext != null && Context.AssociatedContext.DataSource.HasLP)
                        {
                            dataFormula.Context ContextFlow = new dataFormula.Context(Context.AssociatedContext);
                            ContextFlow.DateTime = Context1.DateTime;
                            ContextFlow.PriorTo = Context1.PriorTo;
                            ContextFlow.Disposition = dataFormula.Context.DispositionType.None;
                            // The number of numeric flow values in the month, loaded without
                            // disposition, is passed to Total. Without a flow source that has a
                            // location and parameter, the month is blank.
                            int nTotalWeeks = new TypedDataArray(dataData.Range.Unknown, ContextFlow, false, false, this.function).CountNumeric().ToInt32();
                            tdMonth = Data1.Total(nTotalWeeks);
                        }
                        else
                        {
                            tdMonth = TypedData.Blank;
                        }
                        break;
                }

                // A censored month becomes TNTC if its summary is blank. Otherwise it keeps its
                // value with the GreaterThan flag added to its type.
                if (cens)
                {
                    if (tdMonth.IsBlank())
                    {
                        tdMonth = TypedData.TNTC;
                    }
                    else
                    {
                        tdMonth = new TypedData(tdMonth.Value, (tdMonth.Type.ToResultType() | TypedData.ResultType.GreaterThan).ToDataType());
                    }
                }

                // Each monthly value is dated at its window start, with no facility, location or
                // parameter.
                tdMonth.SetSource(null, null, null, Context1.DateTime);
                tdaInner.Add(tdMonth);
                PriorTo = DateTime;
            }
            if (NMonthAvg > 1)
            {
                TypedDataArray tdaOuter = new TypedDataArray(tdaInner);
                // Windows of NMonthAvg consecutive months give Count - NMonthAvg + 1 averages. For
                // example, 12 months with NMonthAvg 3 gives 10. With fewer months than NMonthAvg
                // the loop does not run and the array ends up empty.
                for (int i = 0; i <= tdaInner.Count - NMonthAvg; i++)
                {
                    TypedDataArray tdaAvg = new TypedDataArray(tdaInner);
                    tdaAvg.AddRange(tdaInner.GetRange(i, NMonthAvg));
                    tdaOuter.Add(tdaAvg.Avg());
                }
                Clear();
                AddRange(tdaOuter);
            }
            else
            {
                Clear();
                AddRange(tdaInner);
            }
        }

        /// <summary>
        /// Returns false for a source without location and parameter. It returns true without
        /// writing when saving is disabled, and also when either delete bound is unset. Otherwise
        /// it deletes the range and inserts each item through the given commands, stopping at the
        /// first failed insert.
        /// </summary>
        public bool SaveItems(TypedData.DataSource Source, DateTime DeleteDateTime, DateTime DeletePriorTo, System.Data.Common.DbCommand cmdDelete, System.Data.Common.DbCommand cmdInsert)
        {
            if (Source != null && !Source.HasLP)
            {
                return false;
            }
            if (!AllowDataSave)
            {
                return true;
            }
            bool bOK = false;
            if (DeleteDateTime != default(DateTime) && DeletePriorTo != default(DateTime))
            {
                string oldFName = "";

                // The facility's table prefix, used for the lock query. The insert path reassigns
                // it when no source is given.
                string dirFromFormulaSql = Source != null ? dataFacility.FacilityDir(Source.FacName, function.Formula.FormulaSql) : null;

                if (Source != null)
                {
                    cmdDelete.Parameters["@locName"].Value = Source.LocName;
                    cmdDelete.Parameters["@parName"].Value = Source.ParName;
                }
                cmdDelete.Parameters["@dateBegin"].Value = DeleteDateTime.ToYYYYMMDDHHMM();
                cmdDelete.Parameters["@dateEnd"].Value = DeletePriorTo.ToYYYYMMDDHHMM();

                // The lock date is read from the facility's option table once and cached in the
                // shared FormulaSet.DataLock by facility name. Without a facility, the default
                // date is used.
                TypedDate dtLock;
                if (Source != null && Source.FacName != null)
                {
                    if (!FormulaSet.DataLock.ContainsKey(Source.FacName))
                    {
                        string sDataLock = function.Formula.FormulaSql.ReadString(string.Format("SELECT DataLock FROM {0}_Option", dirFromFormulaSql));
                        FormulaSet.DataLock.Add(Source.FacName, sDataLock);
                        dtLock = new TypedDate(FormulaSet.DataLock[Source.FacName]);
                    }
                    else
                    {
                        dtLock = new TypedDate(FormulaSet.DataLock[Source.FacName]);
                    }
                }
                else
                {
                    dtLock = new TypedDate(default(DateTime));
                }

                // Deletion never starts before the lock date. If the requested start is earlier,
                // it is moved up to the lock date, and the inserts below skip items dated before
                // it.
                if (new TypedDate(DeleteDateTime) < dtLock)
                {
                    DeleteDateTime = dtLock.Value.ToDateTime();
                    cmdDelete.Parameters["@dateBegin"].Value = DeleteDateTime.ToYYYYMMDDHHMM();
                }
                try
                {
                    // Only a Pervasive exception is caught, and it makes the method return false
                    // without inserting. Other exceptions propagate.
                    cmdDelete.ExecuteNonQuery();
                    bOK = true;
                }
                catch (Pervasive.Data.SqlClient.PsqlException)
                {
                }
                if (bOK)
                {
                    foreach (TypedData td in this)
                    {
                        // Items without a date, blank items and items dated before the lock date
                        // are not written back.
                        if (td.Source.HasDateTime && !td.IsBlank() && !(new TypedDate(td.Source.DateTime) < dtLock))
                        {

                            if (Source != null)
                            {
                                // With an explicit source, every item is stored under that
                                // source's location and parameter, not its own.
                                cmdInsert.Parameters["@type"].Value = (uint)td.Type;
                                cmdInsert.Parameters["@locName"].Value = Source.LocName;
                                cmdInsert.Parameters["@parName"].Value = Source.ParName;
                                cmdInsert.Parameters["@dateTime"].Value = td.Source.DateTime.ToYYYYMMDDHHMM();
                                cmdInsert.Parameters["@value"].Value = td.Value;
                                bOK = false;
                                try
                                {
                                    cmdInsert.ExecuteNonQuery();
                                    bOK = true;
                                }
                                catch (Exception ex)
                                {

                                }
                                if (!bOK) { return false; }
                            }
                            else
                            {
                                if (td.Source.HasLP)
                                {

                                    cmdInsert.Parameters["@type"].Value = (uint)td.Type;
                                    cmdInsert.Parameters["@locName"].Value = td.Source.LocName;
                                    cmdInsert.Parameters["@parName"].Value = td.Source.ParName;
                                    cmdInsert.Parameters["@dateTime"].Value = td.Source.DateTime.ToYYYYMMDDHHMM();
                                    cmdInsert.Parameters["@value"].Value = td.Value;

                                    // With no explicit Source, each value carries its own
                                    // facility. The first value, and every value whose facility
                                    // differs from the first one, is inserted through a statement
                                    // built for its facility's table, because cmdInsert is bound
                                    // to a single table.
                                    if (!td.Source.FacName.EqualsNoCase(oldFName))
                                    {
                                        if (oldFName == "") { oldFName = td.Source.FacName; }
                                        dirFromFormulaSql = dataFacility.FacilityDir(td.Source.FacName, function.Formula.FormulaSql);
                                        string sqlInsert = string.Format("INSERT INTO {0}_Data (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (@type, @locName, @parName, @dateTime, @value)", dirFromFormulaSql);
                                        SqlParams sqlP = new SqlParams(new ZendeLiaSqlParam("@type", (uint)td.Type, System.Data.SqlDbType.Int)
                                        , new ZendeLiaSqlParam("@locName", td.Source.LocName, System.Data.SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@parName", td.Source.ParName, System.Data.SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@dateTime", td.Source.DateTime.ToYYYYMMDDHHMM(), System.Data.SqlDbType.VarChar)
                                        , new ZendeLiaSqlParam("@value", td.Value, System.Data.SqlDbType.Float));

                                        // A failed one-off insert stops the save with false, and
                                        // later items are not written.
                                        if (!function.Formula.FormulaSql.Execute(sqlInsert, sqlP))
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        bOK = false;
                                        try
                                        {
                                            cmdInsert.ExecuteNonQuery();
                                            bOK = true;
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                        if (!bOK) { return false; }
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes each dated item through dataData.UpdateItem, with no range delete or lock check.
        /// It uses the given source's names, or each item's own names when no source is given and
        /// the item has them. It stops with false at the first failure, and an empty array returns
        /// true.
        /// </summary>
        public bool SaveItems(TypedData.DataSource Source)
        {
            if (Source != null && !Source.HasLP)
            {
                return false;
            }
            if (!AllowDataSave)
            {
                return true;
            }
            if (Count == 0)
            {
                return true;
            }
            foreach (TypedData td in this)
            {
                if (td.Source.HasDateTime)
                {

                    if (Source != null)
                    {
                        if (!dataData.UpdateItem(Source.FacName, Source.LocName, Source.ParName, td.Source.DateTime, td))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (td.Source.HasLP)
                        {
                            if (!dataData.UpdateItem(td.Source.FacName, td.Source.LocName, td.Source.ParName, td.Source.DateTime, td))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
