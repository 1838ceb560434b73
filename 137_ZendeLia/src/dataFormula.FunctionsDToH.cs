using ZendeLia.SharedResources.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>Represents a series of utilities for processing and evaluating AM10 object formulae.</summary>
    public partial class dataFormula : dataBaseClass
    {
        #region Internal Functions: Fixed Interpolation

        /// <summary>Retrieves the processed last past percentile in the context (string format = LP(facility, location, time, duration, percentile, loading-calculation)). Time and duration are both in terms of hours. Percentile is scaled as a whole number from 0 to 100. Loading-calculation can be set to either 1 (enabling loading calculation) or 0 (disabling everything except loading calculation paired flow). If left absent, this functions defaults to 0.</summary>
        /// <param name="strParameters">The parameters of the $D_LASTNP formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_LASTNP(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            // Loading-calculation is optional; padding it with null makes the 5-parameter form act
            // like the 6-parameter one with loading off.
            if (localParameters.Count == 5) { localParameters.Add(null); }
            if (localParameters.Count == 6)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], null, DateIntoContext(localParameters[1], localParameters[2], Context));

                //Build SQL
                localContext.SqlString = "SELECT TOP " + GetValue(localParameters[3], localContext).ToInt32().ToString() +
                    " Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(localContext.LocName) + "'" +
                    " AND ParName = '" + StringEx.SqlSafe(localContext.ParName) + "'" +
                    " AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000'" +
                    " AND DateTime <= '" + DateTimeEx.ToYYYYMMDDHHMM(localContext.DateTime) + "' ORDER BY DateTime DESC";

                //Set Up Dispositions
                if (GetValue(localParameters[5], Context).ToInt32() == 1)
                {
                    localContext.Disposition = Context.DispositionType.Loading;
                    localContext.AssociatedContext = new Context();
                    // The flow parameter paired with this location becomes the associated context,
                    // so loading values can be built from concentration times flow.
                    localContext.AssociatedContext.ParName = dataFormula.FlowParName(localContext.FacName, localContext.LocName);

                    // When no flow parameter is configured for the location, the associated
                    // context stays without facility and location.
                    if (!string.IsNullOrEmpty(localContext.AssociatedContext.ParName))
                    {
                        localContext.AssociatedContext.FacName = localContext.FacName;
                        localContext.AssociatedContext.LocName = localContext.LocName;

                        double localMultiplier;
                        // A flow parameter listed in FlowParNames has its conversion multiplier
                        // folded into the associated context's multiplier.
                        if (userVars.FlowParNames.TryGetValue(localContext.AssociatedContext.ParName, out localMultiplier)) { localContext.AssociatedContext.Multiplier *= localMultiplier; }
                    }

                    // Percentile is given as 0 to 100, e.g. 90 for the 90th percentile over the
                    // TOP n rows selected above.
                    return new TypedDataArray(dataData.Range.Custom, localContext, true, true).Percentile(GetValue(localParameters[4], Context).ToDouble());
                }
                else
                {
                    return new TypedDataArray(dataData.Range.Custom, localContext, true, true).Percentile(GetValue(localParameters[4], Context).ToDouble());
                }
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Retrieves the loading for the provided facility, location, time, duration, and units (string format = LOADING(facility, location, time, duration, units). Time and duration are both in terms of hours. Units can be either 0 (lb/day), 1 (kg/day), or 2 (mg/day). Facility and location do not need to be specified for an instant duration (permits are attached to flow and any other parameters are ignored).</summary>
        /// <param name="strParameters">The parameters of the $LOADING formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_LOADING(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);
            // With 3 parameters, unless the second begins "LP(", it is treated as time: a null
            // location is inserted and units is padded with null, giving 5.
            if (localParameters.Count == 3 && (string.IsNullOrEmpty(localParameters[1]) || !localParameters[1].StartsWith("LP("))) { localParameters.Insert(1, null); localParameters.Add(null); }
            // Reached only when the second of 3 parameters is an LP(...) expression; time and
            // units are both padded with null.
            if (localParameters.Count == 3) { localParameters.Add(null); localParameters.Add(null); }
            // With 4 parameters, a second parameter that is not an LP(...) expression is taken as
            // time and a null location is inserted.
            if (localParameters.Count == 4 && (string.IsNullOrEmpty(localParameters[1]) || !localParameters[1].StartsWith("LP("))) { localParameters.Insert(1, null); }
            // Four parameters whose second is LP(...) are missing only the units, which are padded
            // with null.
            if (localParameters.Count == 4) { localParameters.Add(null); }

            if (localParameters.Count == 5)
            {
                //Get Context
                localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateIntoContext(localParameters[2], localParameters[3], Context));
                // Loading is computed here from flow and concentration directly, so the context
                // must not apply its own loading disposition as well.
                localContext.Disposition = Context.DispositionType.None;

                // Reduce the parameter to its base parameter so the LP(~,~) lookup below reads the
                // underlying concentration.
                localContext.ParName = dataFormula.BaseParameter(localContext.ParName, null);

                //Determine Units
                double localCalc = 1;
                // Units: 0 (or anything unlisted) keeps lb/day, 1 scales by DLbToKg, and 2 scales
                // by the literal factor below.
                switch (GetValue(localParameters[4], localContext).ToInt32())
                {
                    case 1: localCalc = localCalc * DLbToKg; break;
                    case 2: localCalc = localCalc * 453.87290167865706; break;
                }

                //Check Downstream Sites
                TypedData localRet = GetValue("D_FLOW(LP(~,~),0,0)", localContext.AssociatedContext != null ? localContext.AssociatedContext : localContext);
                double localDouble;
                // When LPConc supplies a value, it becomes an extra multiplier on the loading;
                // otherwise the factor is left as is.
                if (LPConc(localContext, out localDouble)) { localCalc = localCalc * localDouble; }
                // loading = flow * concentration * D834 * unit factor; a Blank flow or
                // concentration is handled by TypedData's operators.
                return localRet * GetValue("LP(~,~)", localContext) * D834 * localCalc;
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the highest value for the provided facility, location, and range (string format = MAX(facility, location, start, end)).</summary>
        /// <param name="strParameters">The parameters of the $MAX formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_MAX(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            //See if Location Information was Missing
            if (localParameters.Count == 3) { localParameters.Insert(1, null); }
            if (localParameters.Count == 4)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateRangeIntoContext(localParameters[2], localParameters[3], Context));

                //Build Obj
                return new TypedDataArray(dataData.Range.Unknown, localContext, true, true).Max();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Calculates the flow-weighted concentration that would result due to meter failure using the formula concentration*consumed flow, where consumed flow = consumed meter counts * k-factor. K-factor is in terms of cubic feet per count. String format = METER(facility, time, meter, k-factor).
        /// Consumed meter counts are obtained as follows:
        ///     - If the previous meter reading is blank, consumed counts = the current reading.
        ///     - The current reading is possibly blank if it is in the future; otherwise, it is zero.
        ///     - If both the previous and the current readings exist, consumed meter counts = the current reading - the previous reading.
        ///     - If the result is negative, rollover of the meter is assumed -- this applies to both integer and analog rollovers.
        /// </summary>
        /// <param name="strParameters">The parameters of the $METER formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_METER(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            if (localParameters.Count == 4)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], null, DateIntoContext(null, localParameters[1], Context));

                //Get Current Reading
                TypedData localLastConc = new TypedDataArray(dataData.Range.Exact, localContext, false, false).FirstOrDefault();

                //Get Previous Reading
                localContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(localContext.LocName) + "'" +
                        " AND ParName = '" + StringEx.SqlSafe(localContext.ParName) + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000'" +
                        " AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(localContext.DateTime) + "' ORDER BY DateTime DESC";
                TypedData localFirstConc = new TypedDataArray(dataData.Range.Custom, localContext, false, false).FirstOrDefault();

                // MeterReading receives (previous, current, meter, k-factor) in that order;
                // swapping the first two would flip the sign of the consumed counts.
                return MeterReading(localFirstConc, localLastConc, GetValue(localParameters[2], localContext), GetValue(localParameters[3], localContext));
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the lowest value for the provided facility, location, and range (string format = MIN(facility, location, start, end)).</summary>
        /// <param name="strParameters">The parameters of the $MIN formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_MIN(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            //See if Location Information was Missing
            if (localParameters.Count == 3) { localParameters.Insert(1, null); }
            if (localParameters.Count == 4)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateRangeIntoContext(localParameters[2], localParameters[3], Context));

                //Build Obj
                return new TypedDataArray(dataData.Range.Unknown, localContext, true, true).Min();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the value for the provided facility and location, which comes next chronologically WHOSE DATE STORAGE IS EXACT. Date storage types EXCEPT "Range" and "Timed Sample" accept these types of replies, whereas all others fail. (string format = D_NEXT(facility, location, [+ for value; - for date, time; +- for date only; no sign defaults to date, time], date, time)).</summary>
        /// <param name="strParameters">The parameters of the $NEXT formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_NEXT(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);
            // Parameters are (facility/location, flags*256+location, time); the flag and location
            // are packed into one integer.
            if (localParameters.Count == 3)
            {
                //Retrieving Date Only
                bool localDateOnly = false;

                //Checking Flags
                int localFlags = 0, localLocation = 0;
                // Example: 257 = 1*256 + 1 gives flag 1 (date only) and location 1.
                SplitInt32(GetValue(localParameters[1], Context).ToInt32(), 256, ref localFlags, ref localLocation);
                if (localFlags == 1) { localDateOnly = true; }

                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], null, DateIntoContext(localLocation.ToString(), localParameters[2], Context));

                //Build SQL
                localContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + StringEx.SqlSafe(localContext.LocName) +
                    "' AND ParName = '" + StringEx.SqlSafe(localContext.ParName) + "' " +
                    "AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) = '0000' " +
                    "AND DateTime >= '" + DateTimeEx.ToYYYYMMDDHHMM(localContext.DateTime) + "' ORDER BY DateTime";

                TypedData localData2 = new TypedDataArray(dataData.Range.Custom, localContext, false, false).FirstOrDefault();
                if (localDateOnly)
                {
                    // Date-only mode returns whole days between the context time and the next
                    // reading, e.g. a reading 36 hours later gives 1.
                    if (!localData2.IsBlank() && localData2.Source.HasDateTime) { return new TypedData(((localData2.Source.DateTime - localContext.DateTime).Days)); }
                    else { return TypedData.Blank; }
                }

                //Return Raw Value
                else
                {
                    return localData2;
                }
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the value  statistic for the provided facility and location, over a specified range (string format = STAT(facility, location, start, end, statistic), where number is any of the valid STAT constants (0 = Average, 1 = Maximum CDF, 2 = Cumulative 3 = Average Daily Max, 4 = Average Daily Max 30, 5 = Maximum Daily Count > 1000, 6 = Count Daily ABS > 50, 7 = Harmonic Mean).</summary>
        /// <param name="strParameters">The parameters of the $STAT formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_STAT(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 4) { localParameters.Insert(1, null); }
            if (localParameters.Count == 5)
            {
                //Get Context Information
                dataFormula.Context localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateRangeIntoContext(localParameters[2], localParameters[3], Context));
                int localStat = GetValue(localParameters[4], localContext).ToInt32();

                //Get Data
                TypedDataArray localData = new TypedDataArray(dataData.Range.Unknown, localContext, true, true);
                // A second series is built only when an associated context exists and its data
                // source has a location and parameter; otherwise Stat gets null.
                TypedDataArray localData2 = localContext.AssociatedContext != null && localContext.AssociatedContext.DataSource.HasLP ? new TypedDataArray(dataData.Range.Unknown, localContext.AssociatedContext, true, true) : null;

                return Stat(localData, localData2, localStat);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the standard deviation for the provided facility, location, and range (string format = STDEV(facility, location, start, end)).</summary>
        /// <param name="strParameters">The parameters of the $STDEV formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_STDEV(string strParameters, Context Context)
        {
            //State Management
            TypedDataArray localData;
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            //See if Location Information was Missing
            if (localParameters.Count == 3) { localParameters.Insert(1, null); }
            if (localParameters.Count == 4)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateRangeIntoContext(localParameters[2], localParameters[3], Context));

                //Build Obj
                localData = new TypedDataArray(dataData.Range.Unknown, localContext, true, true);

                //Return Result
                return localData.StDev();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the sum for the provided facility, location, and range (string format = SUM(facility, location, start, end)).</summary>
        /// <param name="strParameters">The parameters of the $SUM formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_SUM(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);

            //See if Location Information was Missing
            if (localParameters.Count == 3) { localParameters.Insert(1, null); }

            if (localParameters.Count == 4)
            {
                //Get Context Information
                Context localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateRangeIntoContext(localParameters[2], localParameters[3], Context));

                //Build Obj
                TypedDataArray localData = new TypedDataArray(dataData.Range.Unknown, localContext, true, true);

                //Return Result
                return localData.Sum();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the total for the provided facility, location, and range (string format = TOTAL(facility, location, start, end)).</summary>
        /// <param name="strParameters">The parameters of the $TOTAL formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_TOTAL(string strParameters, Context Context)
        {
            //State Management
            TypedDataArray localData;
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            //See if Location Information was Missing
            if (localParameters.Count == 3) { localParameters.Insert(1, null); }

            if (localParameters.Count == 4)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateRangeIntoContext(localParameters[2], localParameters[3], Context));

                //Build Obj
                localData = new TypedDataArray(dataData.Range.Unknown, localContext, true, true);

                //Return Result
                return localData.Total((localContext.PriorTo - localContext.DateTime).Days);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Finds the value for the provided facility and location (string format = VAL(facility, location, time, duration)).</summary>
        /// <param name="strParameters">The parameters of the $VAL formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcD_VAL(string strParameters, Context Context)
        {
            //State Management
            Context localContext;
            List<string> localParameters = SplitParameters(strParameters);

            //See if Location Information was Missing
            if (localParameters.Count == 3) { localParameters.Insert(1, null); }
            if (localParameters.Count == 4)
            {
                //Get Context Information
                localContext = SplitLPIntoContext(localParameters[0], localParameters[1], DateIntoContext(localParameters[2], localParameters[3], Context));

                //Build Obj
                return new TypedDataArray(dataData.Range.Exact, localContext, true, true).FirstOrDefault();
            }
            else
            {
                return TypedData.Blank;
            }
        }
        #endregion

        #region Internal Functions: Dynamic Interpolation

        /// <summary>Retrieves the current or provided date in the 19XX-20XX format (string format = DATE([$DATE()]).</summary>
        /// <param name="strParameters">The parameters of the $DATE formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDATE(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            // No argument, or a null first argument, gives today's date.
            if (localParameters.Count == 0 || localParameters[0] == null)
            {
                return new TypedData(DateTimeEx.ToJulian(DateTime.Today), TypedData.DataType.Date);
            }
            else if (localParameters.Count == 1)
            {
                DateTime localDateTime = GetValue(localParameters[0], Context).ToInt32().ToDateTime();
                // A value that converts to the default DateTime is treated as Blank instead of a
                // date.
                return localDateTime.Equals(default(DateTime)) ? TypedData.Blank : new TypedData(DateTimeEx.ToJulian(localDateTime), TypedData.DataType.Date);
            }
            //If 2 Variables, ( MO, VAL ) or to add a single month if there is only the month parameter regardless of it being 0 or 1 (String Format = DATE(19XX, 20XX))
            else if (localParameters.Count == 2)
            {
                Context localContext = new Context(Context);
                localContext.DateTime = GetValue(localParameters[0], Context).ToInt32().ToDateTime();
                // An invalid or zero date in the two-argument form falls back to today before the
                // formula in the second argument is evaluated.
                if (localContext.DateTime.Equals(default(DateTime))) { localContext.DateTime = DateTime.Today; }
                return GetValue(localParameters[1], localContext);
            }
            //If 3 Variables, ( Y, M, D ) (String Format = DATE(yyyy, mm, dd))
            else if (localParameters.Count == 3)
            {
                DateTime localDateTime = default(DateTime);

                //Subtract/Add (eg. $DATE(-1)) and ignore accounting from Context
                if ((localParameters[2] == null || string.IsNullOrEmpty(localParameters[2])) && (localParameters[1] == null || string.IsNullOrEmpty(localParameters[1])))
                {
                    int localYear = Context.DateTime.Year, localDay = Context.DateTime.Day;
                    int localMonth = GetValue(localParameters[0], Context).ToInt32();
                    // Normalize the month into 1-12 and carry into the year, e.g. month 14 in 2020
                    // becomes February 2021, and month 0 becomes December of the prior year.
                    while (localMonth > 12) { localMonth = localMonth - 12; localYear++; }
                    while (localMonth < 1) { localMonth = localMonth + 12; localYear--; }

                    // The context's day is kept, but limited to the last day of a shorter month,
                    // e.g. offsetting from the 31st into April gives the 30th.
                    localDateTime = new DateTime(localYear, localMonth, Math.Min(localDay, DateTime.DaysInMonth(localYear, localMonth)));
                }
                else
                {
                    // Parameter order is (month, day, year); out-of-range values make the DateTime
                    // constructor throw rather than return Blank.
                    int localYear = GetValue(localParameters[2], Context).ToInt32();
                    int localDay = GetValue(localParameters[1], Context).ToInt32();
                    int localMonth = GetValue(localParameters[0], Context).ToInt32();

                    localDateTime = new DateTime(localYear, localMonth, localDay);
                }

                return localDateTime.Equals(default(DateTime)) ? TypedData.Blank : new TypedData(DateTimeEx.ToJulian(localDateTime), TypedData.DataType.Date);
            }
            else if (localParameters.Count == 4)
            {
                DateTime localDateTime = default(DateTime);
                Context localContext = new Context(Context);

                //Subtract/Add (eg. $DATE(-1)) and ignore accounting from Context
                if ((localParameters[2] == null || string.IsNullOrEmpty(localParameters[2])) && (localParameters[1] == null || string.IsNullOrEmpty(localParameters[1])))
                {
                    int localYear = Context.DateTime.Year, localDay = Context.DateTime.Day;
                    int localMonth = GetValue(localParameters[0], Context).ToInt32();
                    while (localMonth > 12) { localMonth = localMonth - 12; localYear++; }
                    while (localMonth < 1) { localMonth = localMonth + 12; localYear--; }

                    localDateTime = new DateTime(localYear, localMonth, Math.Min(localDay, DateTime.DaysInMonth(localYear, localMonth)));
                }
                else
                {
                    int localYear = GetValue(localParameters[2], Context).ToInt32();
                    int localDay = GetValue(localParameters[1], Context).ToInt32();
                    int localMonth = GetValue(localParameters[0], Context).ToInt32();

                    localDateTime = new DateTime(localYear, localMonth, localDay);
                }

                localContext.DateTime = localDateTime;
                if (localContext.DateTime.Equals(default(DateTime))) { localContext.DateTime = DateTime.Today; }

                return GetValue(localParameters[3], localContext);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Performs a Dynamic-Data Exchange (DDE) function on the provided server (string format = DDE(Service|Topic!Item, Parameter1, Parameter2, etc.)</summary>
        /// <param name="strParameters">The parameters of the $DDE formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDDE(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count >= 1)
            {
                string localParameter = localParameters[0];

                //Fill in Parameter Information
                int localPosition;
                // Each "?" in the service string is replaced, in order, by the next parameter
                // evaluated as an integer; leftover parameters are ignored once no "?" remains.
                for (int localCounter = 1; localCounter < localParameters.Count; localCounter++)
                {
                    localPosition = localParameter.IndexOf('?');
                    if (localPosition < 0) { break; }

                    localParameter = localParameter.Substring(0, localPosition) + GetValue(localParameters[localCounter], Context).ToInt32().ToString() + localParameter.Substring(localPosition + 1);
                }

                //Find Service
                localPosition = localParameter.IndexOf('|');
                if (localPosition >= 0)
                {
                    string localService = localParameter.Substring(0, localPosition), localTopic, localItem;
                    localParameter = localParameter.Substring(localPosition + 1);

                    //Find Topic
                    localPosition = localParameter.IndexOf('!');
                    if (localPosition >= 0)
                    {
                        localTopic = localParameter.Substring(0, localPosition);
                        localItem = localParameter.Substring(localPosition + 1);

                        //Send Request
                        using (ZendeLiaDdeml localRequestor = new ZendeLiaDdeml(false))
                        {
                            if (localRequestor.SendRequest(ref localParameter, localService, localTopic, localItem))
                            {
                                // An empty reply is reported as Blank rather than zero.
                                if (string.IsNullOrEmpty(localParameter)) { return TypedData.Blank; }

                                double localResult;
                                if (double.TryParse(localParameter, out localResult)) { return new TypedData(localResult); }
                            }
                        }
                    }
                }

                //Erroneous Call
                return GetValue("LP(~,~,1)", Context);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Performs a Dynamic-Data Exchange Poke (DDE) function on the provided server (string format = DDE_P(Service|Topic!Item, Parameter1, Parameter2, etc., Value).</summary>
        /// <param name="strParameters">The parameters of the $DDE_P formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDDE_P(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count >= 2)
            {
                string localParameter = localParameters[0];

                //Fill in Parameter Information
                int localPosition = -1;
                // The last parameter is the value to poke, so substitution stops one short of the
                // end.
                for (int localCounter = 1; localCounter < localParameters.Count - 1; localCounter++)
                {
                    localPosition = localParameter.IndexOf('?');
                    if (localPosition < 0) { break; }

                    localParameter = localParameter.Substring(0, localPosition) + GetValue(localParameters[localCounter], Context).ToInt32().ToString() + localParameter.Substring(localPosition + 1);
                }

                //Find Service
                localPosition = localParameter.IndexOf('|');
                if (localPosition >= 0)
                {
                    string localService = localParameter.Substring(0, localPosition), localTopic, localItem;
                    localParameter = localParameter.Substring(localPosition + 1);

                    //Find Topic
                    localPosition = localParameter.IndexOf('!');
                    if (localPosition >= 0)
                    {
                        localTopic = localParameter.Substring(0, localPosition);
                        localItem = localParameter.Substring(localPosition + 1);

                        //Send Request
                        using (ZendeLiaDdeml localRequestor = new ZendeLiaDdeml(false))
                        {
                            // Returns 1 when the poke succeeds and 0 otherwise, so the formula can
                            // test the outcome.
                            if (localRequestor.Poke(localService, localTopic, localItem, GetValue(localParameters[localParameters.Count - 1], Context).ToStringFull())) { return new TypedData(1); }
                        }
                    }
                }

                //Erroneous Call
                return new TypedData(0);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Performs a Dynamic-Data Exchange Execute (DDE) function on the provided server (string format = DDE_X(Service|Topic!Item, Parameter1, Parameter2, etc., Execute).</summary>
        /// <param name="strParameters">The parameters of the $DDE_X formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDDE_X(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count >= 1)
            {
                string localParameter = localParameters[0];

                //Fill in Parameter Information
                int localPosition = -1;
                // The loop stops one short of the end, as in DDE_P, so the last parameter is never
                // substituted.
                for (int localCounter = 1; localCounter < localParameters.Count - 1; localCounter++)
                {
                    localPosition = localParameter.IndexOf('?');
                    if (localPosition < 0) { break; }

                    localParameter = localParameter.Substring(0, localPosition) + GetValue(localParameters[localCounter], Context).ToInt32().ToString() + localParameter.Substring(localPosition + 1);
                }

                //Find Service
                localPosition = localParameter.IndexOf('|');
                if (localPosition >= 0)
                {
                    string localService = localParameter.Substring(0, localPosition), localTopic, localItem;
                    localParameter = localParameter.Substring(localPosition + 1);

                    //Find Topic
                    localPosition = localParameter.IndexOf('!');
                    if (localPosition >= 0)
                    {
                        localTopic = localParameter.Substring(0, localPosition);
                        localItem = localParameter.Substring(localPosition + 1);

                        //Send Request
                        using (ZendeLiaDdeml localRequestor = new ZendeLiaDdeml(false))
                        {
                            // Returns 1 when the command runs and 0 otherwise.
                            if (localRequestor.Exec(localService, localTopic, localItem)) { return new TypedData(1); }
                        }
                    }
                }

                //Erroneous Call
                return new TypedData(0);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Evaluates both parameters and checks the second for blanks, returning the first parameter if the second is blank, and the second parameter otherwise (string format = DEFAULT(yes, no))</summary>
        /// <param name="strParameters">The parameters of the $DEFAULT formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDEFAULT(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 2)
            {
                TypedData localA = GetValue(localParameters[0], Context);
                TypedData localB = GetValue(localParameters[1], Context);

                // Both arguments are always evaluated; the second wins unless it is Blank.
                return localB.IsBlank() ? localA : localB;
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Calculates the standard normal distribution value for the provided number (string format = DIST(number)).</summary>
        /// <param name="strParameters">The parameters of the $DIST formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDIST(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                return new TypedData(StandardNormalDist(GetValue(localParameters[0], Context).ToDouble()), TypedData.DataType.Data);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Divides two provided numbers (string format = DIV(x, y))</summary>
        /// <param name="strParameters">The parameters of the $DIV formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDIV(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 2) { return GetValue(localParameters[0], Context) / GetValue(localParameters[1], Context); }
            else { return TypedData.Blank; }
        }

        /// <summary>Retrieves the shifted limit for the provided concentration (string format = DN(concentration)).</summary>
        /// <param name="strParameters">The parameters of the $DN formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDN(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1) { return new TypedData(ShiftLimit(GetValue(localParameters[0], Context).ToDouble(), false)); }
            else { return TypedData.Blank; }
        }

        /// <summary>Retrieves the context value of the day (numbers 1 to 31) in the 19XX-20XX format ($DOM(-1)).</summary>
        /// <param name="strParameters">The parameters of the $DOM formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDOM(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                TypedData localData = GetValue(localParameters[0], Context);
                // A zero or non-numeric offset gives the context day itself; a nonzero offset
                // shifts by that many days first, e.g. -1 on March 1 gives the last day of
                // February.
                return localData.IsNumeric() && localData.Value != 0 ? new TypedData(Context.DateTime.AddDays((int)localData.Value).Day) : new TypedData(Context.DateTime.Day);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Retrieves the context value of the day of the week (numbers 1 to 7) in the 19XX-20XX format - 1 = Sunday, 6 = Friday ($DOW(-1), Sunday being the first day of the week (USA model))</summary>
        /// <param name="strParameters">The parameters of the $DOW formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDOW(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                TypedData localData = GetValue(localParameters[0], Context);
                // DayOfWeek counts Sunday as 0, so adding 1 gives 1 for Sunday through 7 for
                // Saturday.
                return localData.IsNumeric() && localData.Value != 0 ? new TypedData((int)Context.DateTime.AddDays((int)localData.Value).DayOfWeek + 1.0) : new TypedData((int)Context.DateTime.DayOfWeek + 1.0);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Retrieves the context value of the day (numbers 1 to 365) in the 19XX-20XX format ($DOY(-1)).</summary>
        /// <param name="strParameters">The parameters of the $DOY formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDOY(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                TypedData localData = GetValue(localParameters[0], Context);
                // DayOfYear runs 1 to 366 in leap years.
                return localData.IsNumeric() && localData.Value != 0 ? new TypedData(Context.DateTime.AddDays((int)localData.Value).DayOfYear) : new TypedData(Context.DateTime.DayOfYear);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Evaluates the second parameter at the date given by the first parameter (String Format = DVAL(Date, Formula))</summary>
        /// <param name="strParameters">The parameters of the $DVAL formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcDVAL(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 2)
            {
                Context localContext = new Context(Context);
                int localJulian = 0;
                TypedData localData = GetValue(localParameters[0], Context);

                //Evaluate Date
                if (!int.TryParse(localData.ToStringFull(), out localJulian)) { localContext.DateTime = StringEx.ToDateTime(localData.ToStringFull(), false); }
                else { localContext.DateTime = Int32Ex.ToDateTime(localData.ToInt32()); }

                // An unparsable date gives Blank without evaluating the formula.
                return localContext.DateTime.Equals(default(DateTime)) ? TypedData.Blank : GetValue(localParameters[1], localContext);
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Calculates the sum of a data series, but limits the maximum or minimum of each result to a specified value. (String Format = E_SUM(Facility, MainLocation, Date Range, Flags, ..., Limit, ...))</summary>
        /// <param name="strParameters">The parameters of the $E_SUM formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcE_SUM(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            // Six parameters lack the trailing argument that goes to MonthRangeIntoContext, and
            // seven lack the location; both are padded to reach 8.
            if (localParameters.Count == 6) { localParameters.Add(null); }
            if (localParameters.Count == 7) { localParameters.Insert(1, null); }
            if (localParameters.Count == 8)
            {
                //Get Context Information
                int localIndex = GetValue(localParameters[3], Context).ToInt32();
                // Flag bit 4 is taken out of the index; when it is clear, results equal to the
                // limit are excluded (positive limit), and when set the limit is negative.
                bool localExcludeEqual = !SplitFlag(ref localIndex, 4);

                Context localContext = SplitLPIntoContext(localParameters[0], localParameters[1], MonthRangeIntoContext(localParameters[2], localParameters[7], localParameters[4], localIndex.ToString(), localParameters[5], Context));
                // The fwa adjustment is applied to the context before data is read, so it affects
                // the series as fetched.
                ContextApplyFwa(localContext);

                //Get Data
                TypedDataArray localData = new TypedDataArray(dataData.Range.Unknown, localContext, false, true);
                // Normalize before limiting so the limit compares values in the context's data
                // method.
                localData.Normalize(localContext.DataMethod);

                //Apply Function
                return localData.ToArrayLimit(GetValue(localParameters[6], localContext), localExcludeEqual ? TypedDataArray.LimitType.Max : TypedDataArray.LimitType.Min).Sum();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Indicates if the first parameter is string-equal to the second parameter (string format = EQUAL(first, second)).</summary>
        /// <param name="strParameters">The parameters of the $EQUAL formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcEQUAL(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 2)
            {
                TypedData localData1 = GetValue(localParameters[0], Context);
                TypedData localData2 = GetValue(localParameters[1], Context);

                return new TypedData(localData1 == localData2);
            }
            else
            {
                return new TypedData(0);
            }
        }

        /// <summary>Calculates the value of the inverse natural logarithm at the point x (string format = EXP(x).</summary>
        /// <param name="strParameters">The parameters of the $EXP formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcEXP(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                TypedData localData = GetValue(localParameters[0], Context);

                // Inputs at or above ln(Double.MaxValue), about 709.78, would overflow to
                // infinity, so they give Blank.
                if (localData.IsNumeric() && localData.Value < Math.Log(Double.MaxValue))
                {
                    return new TypedData(Math.Exp(localData.Value), localData.Type);
                }
            }

            //Return Blank for Other Situations
            return TypedData.Blank;
        }

        /// <summary>Remotely calculates the formula, applying the remote database connection provided (while using the current dataFormula object).</summary>
        /// <param name="strParameters">The parameters of the $FAC formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcFAC(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 2)
            {
                string localCurrentDatabase = userVars.dbName, localRemoteDatabase = null;
                string localRemoteFacilityName = localParameters[0];

                //Include Database Prefixed to Name (only works with classes that derive the databaseAccess class)
                if (localRemoteFacilityName.Contains(':'))
                {
                    int localIndex = localRemoteFacilityName.IndexOf(':');
                    localRemoteDatabase = localRemoteFacilityName.Substring(0, localIndex);
                    localRemoteFacilityName = localRemoteFacilityName.Substring(localIndex + 1);

                    //Evaluate Remote Database and Remote Facility Names
                    if (!string.IsNullOrEmpty(localRemoteDatabase) && !"~".Equals(localRemoteDatabase))
                    {
                        bool localFound = false;

                        // Any failure opening the remote database or resolving the facility leaves
                        // localFound false, so the call returns Blank instead of throwing.
                        try
                        {
                            using (Sql localClient = new Sql(userVars.serverName, localRemoteDatabase, false))
                            {
                                if (localClient != null && localClient.ConnectionOpen)
                                {
                                    if (!string.IsNullOrEmpty(localRemoteFacilityName) && !"~".Equals(localRemoteFacilityName))
                                    {
                                        localRemoteFacilityName = dataFacility.FacilityName(dataFacility.FacilityDir(localRemoteFacilityName, null, localRemoteDatabase), localClient);
                                        localFound = !string.IsNullOrEmpty(localRemoteFacilityName);
                                    }
                                    else { localFound = true; }
                                }
                            }
                        }
                        catch { }
                        // A remote database that cannot be opened, or a facility name that does
                        // not resolve there, blanks the whole result.
                        if (!localFound) { return TypedData.Blank; }
                    }
                }

                //Default to Local System for the Name
                else if (!string.IsNullOrEmpty(localRemoteFacilityName) && !"~".Equals(localRemoteFacilityName))
                {
                    using (Sql localClient = new Sql(false))
                    {
                        if (localClient != null && localClient.ConnectionOpen) { localRemoteFacilityName = dataFacility.FacilityName(dataFacility.FacilityDir(localRemoteFacilityName, localClient, null), localClient); }
                    }

                    if (string.IsNullOrEmpty(localRemoteFacilityName)) { return TypedData.Blank; }
                }

                Context localContext = new Context(Context);
                // "~" or an empty name keeps the caller's facility, so FAC(~, x) only changes the
                // database.
                if (!string.IsNullOrEmpty(localRemoteFacilityName) && !"~".Equals(localRemoteFacilityName)) { localContext.FacName = localRemoteFacilityName; }

                TypedData localRet = TypedData.Blank;
                if (!string.IsNullOrEmpty(localRemoteDatabase) && !"~".Equals(localRemoteDatabase))
                {
                    // userVars.dbName is global state, so anything evaluated inside
                    // localParameters[1] (including nested FAC calls) sees the remote database
                    // until it is restored below.
                    userVars.dbName = localRemoteDatabase;
                    try { localRet = dataFormula.GetValue(localParameters[1], localContext); }
                    catch { }
                    // Restore runs even when the nested evaluation threw, because that exception
                    // is swallowed and the result stays Blank.
                    userVars.dbName = localCurrentDatabase;
                }
                else { localRet = dataFormula.GetValue(localParameters[1], localContext); }
                return localRet;
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Calculates the factorial of the provided number (string format = FACT(number).</summary>
        /// <param name="strParameters">The parameters of the $FACT formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcFACT(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                TypedData localData = GetValue(localParameters[0], Context);
                // 170! is the largest factorial that fits in a double; above that the result would
                // overflow. Values of 1 or less give 1.
                if (localData.IsNumeric() && localData.Value <= 170)
                {
                    double localDouble = 1;
                    for (double count = 2; count <= localData.Value; count++) { localDouble *= count; }
                    return new TypedData(localDouble, localData.Type);
                }
            }

            //Process ObjFinal
            return TypedData.Blank;
        }

        /// <summary>Returns the first parameter in the set that is not blank (string format = FIRST(yes, no, maybe, foo, bar, eww)).</summary>
        /// <param name="strParameters">The parameters of the $FIRST formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcFIRST(string strParameters, Context Context)
        {
            //State Management
            foreach (string localParameter in SplitParameters(strParameters))
            {
                TypedData localRet = GetValue(localParameter, Context);
                if (!localRet.IsBlank()) { return localRet; }
            }

            //Return Blank
            return TypedData.Blank;
        }

        /// <summary>Calculates a formula inside a formula object ($FORMULA(01_FORMULA_NAME])</summary>
        /// <param name="strParameters">The parameters of the $FORMULA formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcFORMULA(string strParameters, Context Context)
        {
            using (Sql localClient = new Sql())
            {
                if (localClient != null && localClient.ConnectionOpen)
                {
                    // Looks up a stored formula by name in the facility's Formula table.
                    string localSql = localClient.ReadString(dataFacility.FacilitySql("SELECT FormulaText FROM \"{0}Formula\" WHERE FormulaName = '" + StringEx.SqlSafe(strParameters) + "'", Context.FacName, localClient));

                    // When no stored formula has that name, the parameter text itself is parsed as
                    // the formula.
                    if (string.IsNullOrEmpty(localSql)) { localSql = strParameters; }
                    return GetValue(Parse(localSql, false, int.MaxValue), Context);
                }
            }
            return TypedData.Blank;
        }

        /// <summary>Returns the fractional part of the typed data parameter (string format= FRAC(data)).</summary>
        /// <param name="strParameters">The parameters of the $FRAC formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcFRAC(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 1)
            {
                TypedData localData = GetValue(localParameters[0], Context);
                // The sign is kept: Truncate rounds toward zero, so -2.75 gives -0.75.
                if (localData.IsNumeric()) { return new TypedData((localData.Value - Math.Truncate(localData.Value)), localData.Type); }
            }

            //Process ObjFinal
            return TypedData.Blank;
        }

        /// <summary>Indicates if the first parameter is mathematically greater than the second parameter (string format = GT(first, second)).</summary>
        /// <param name="strParameters">The parameters of the $GT formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcGT(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 2)
            {
                TypedData localData1 = GetValue(localParameters[0], Context);
                TypedData localData2 = GetValue(localParameters[1], Context);

                return new TypedData(localData1 > localData2);
            }
            else
            {
                return new TypedData(0);
            }
        }

        /// <summary>Retrieves I_LAST for the provided facility and instantaneous location, averaging between two ONE-minute points (string format = H_AVG(facility, instant_location, date, duration). Duration is understood as hours.
        /// Data between the start of the range and the end of the range is averaged. When averaged, all differences are equally weighted. When I_LAST has multiple duplicate values, only the dominant value is included once. I_LAST is treated as a period average.</summary>
        /// <param name="strParameters">The parameters of the $H_AVG formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcH_AVG(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 3) { localParameters.Add(null); }
            if (localParameters.Count == 4)
            {
                //Get Context Information
                Context localContext = SplitLPIntoContext(localParameters[0], null, HourlyRangeIntoContext(localParameters[1], localParameters[2], localParameters[3], Context));

                //Build Obj
                return new TypedDataArray(dataData.Range.Hourly, localContext, true, true).Avg();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Merges a range of I_LAST facility and instantaneous location, discarding the remaining data points between. The resulting value is found at H_VAL(facility, instantaneous_location, date). (string format = H_CALC(facility, instant_location, (loading) flow_location, frequency, date, duration). Duration is understood in hours. Frequency accepts six values: Daily, Hourly, Thirty Minutes, Fifteen Minutes, Ten Minutes, Five Minutes, and One Minute).
        /// The combined value can either represent the upstream concentration (where flow_location is unspecified) or the downstream concentration (where the flow_location is specified).
        /// </summary>
        /// <param name="strParameters">The parameters of the $H_CALC formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcH_CALC(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 4) { localParameters.Add(null); }
            if (localParameters.Count == 5)
            {
                //Get Context Information
                Context localContext = SplitLPIntoContext(localParameters[0], null, HourlyRangeIntoContext(localParameters[2], localParameters[4], null, Context));

                //Get Interval
                int localInterval = -1;
                // Frequency codes: 0 evaluates once at each existing hourly point; 1-6 step every
                // 60, 30, 15, 10, 5 or 1 minutes; other codes keep -1, so nothing is added.
                switch (GetValue(localParameters[3], localContext).ToInt32())
                {
                    case 0: localInterval = 0; break;
                    case 1: localInterval = 60; break;
                    case 2: localInterval = 30; break;
                    case 3: localInterval = 15; break;
                    case 4: localInterval = 10; break;
                    case 5: localInterval = 5; break;
                    case 6: localInterval = 1; break;
                }

                //Replace Existing Data
                TypedDataArray localData = new TypedDataArray(localContext);
                // Every output point covers a window as long as the whole range, measured in
                // minutes.
                int localDuration = (int)(localContext.PriorTo - localContext.DateTime).TotalMinutes;
                Context localContext2 = new Context(localContext);
                if (localInterval == 0)
                {
                    foreach (TypedData localDatum in new TypedDataArray(dataData.Range.Hourly, localContext, true, true))
                    {
                        if (localDatum.Source.HasDateTime)
                        {
                            localContext2.DateTime = localDatum.Source.DateTime;
                            localContext2.PriorTo = localDatum.Source.DateTime.AddMinutes(localDuration);

                            localData.Add(GetValue(localParameters[1], localContext2).WithSource(localContext2.DataSource));
                        }
                    }
                }
                else if (localInterval > 0)
                {
                    // The first point is placed at the end of the first interval, e.g. with 60
                    // minutes the first evaluation is 59 minutes after the start.
                    localContext2.DateTime = localContext2.DateTime.AddMinutes(localInterval - 1);
                    while (localContext2.DateTime < localContext.PriorTo)
                    {
                        localContext2.PriorTo = localContext2.DateTime.AddMinutes(localDuration);
                        localData.Add(GetValue(localParameters[1], localContext2).WithSource(localContext2.DataSource));
                        localContext2.DateTime = localContext2.DateTime.AddMinutes(localInterval);
                    }
                }

                // The computed points replace the stored results in the range; a failed save is
                // reported but H_VAL is still returned.
                if (!localData.SaveItems(Context.DataSource, localContext.DateTime, localContext.PriorTo)) { ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), Context.DataSource.ToString()); }

                //Return H_VAL at the new date
                return GetValue("H_VAL(LP(~,~),0)", Context.WithDateTime(localContext.DateTime));
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Combines a range of I_LAST facility and instantaneous location readings together using a specified method, discarding the remaining data points between. Discarded I_LAST data points are returned to their native form after this operation (string format = H_COMB(facility, instant_location, other_location, date, method, duration). Duration is understood in hours).
        ///     The resulting value is found at H_VAL(facility, instantaneous_location, date). Method can be either H_FLOW, H_MAX, H_MIN, H_SUM, or H_WAVG. H_FLOW indicates that a downstream concentration is computed.
        ///     Other_location is considered interchangeable with other_parameter, but if both are provided, other_location takes precedence. Note that any location cannot be combined with itself.
        /// </summary>
        /// <param name="strParameters">The parameters of the $H_COMB formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcH_COMB(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 4) { localParameters.Add(null); }
            if (localParameters.Count == 5)
            {
                //Get Context Information
                Context localContext = SplitLPIntoContext(localParameters[0], localParameters[1], HourlyRangeIntoContext(localParameters[2], localParameters[4], null, Context));

                //Replace Existing Data
                TypedDataArray localData = new TypedDataArray(dataData.Range.Hourly, localContext, true, true);

                //Get Function
                TypedDataArray localData2 = new TypedDataArray(dataData.Range.Hourly, localContext.AssociatedContext, true, true);
                int localCode = GetValue(localParameters[3], localContext).ToInt32();
                // An undefined method code falls back to Flow, so a bad code computes a downstream
                // concentration instead of failing.
                TypedDataArray.FuncType localType = Enum.IsDefined(typeof(TypedDataArray.FuncType), localCode) ? (TypedDataArray.FuncType)localCode : TypedDataArray.FuncType.Add;

                //Apply Function
                localData.ApplyFunction(localData2, localType);

                if (!localData.SaveItems(Context.DataSource, localContext.DateTime, localContext.PriorTo)) { ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), Context.DataSource.ToString()); }

                //Return H_VAL at the new date
                return GetValue("H_VAL(LP(~,~),0)", Context.WithDateTime(localContext.DateTime));
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Counts all the I_LAST data items for the provided facility and instantaneous location (string format = H_COUNT(facility, instant_location, date, duration). Duration is understood as hours).
        /// Data between the start of the range and the end of the range is counted. If multiple data points occur at the same minute, these are counted multiple times.</summary>
        /// <param name="strParameters">The parameters of the $H_COUNT formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcH_COUNT(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 3) { localParameters.Add(null); }
            if (localParameters.Count == 4)
            {
                //Get Context Information
                Context localContext = SplitLPIntoContext(localParameters[0], null, HourlyRangeIntoContext(localParameters[1], localParameters[2], localParameters[3], Context));

                //Build Obj
                return new TypedDataArray(dataData.Range.Hourly, localContext, true, true).CountNumeric();
            }
            else
            {
                return TypedData.Blank;
            }
        }

        /// <summary>Enters a formula only if it returns TRUE for every valid value of I_LAST studied for the provided facility and instantaneous location (string format = H_FUNC(facility, instant_location, formula, date, duration). Duration is understood as hours).
        /// Data between the start of the range and the end of the range is utilized. If no valid data exists, the entire formula returns FALSE. If multiple data points occur at the same minute, these are each studied once. The percent literal can be included in the first parameter if that case makes sense for the provided formula (this will every multiply the I_LAST value by 100).
        /// </summary>
        /// <param name="strParameters">The parameters of the $H_FUNC formula.</param>
        /// <param name="Context">The current context.</param>
        /// <returns>The result of the formula.</returns>
        private static TypedData funcH_FUNC(string strParameters, Context Context)
        {
            //State Management
            List<string> localParameters = SplitParameters(strParameters);
            if (localParameters.Count == 4) { localParameters.Add(null); }
            if (localParameters.Count == 5)
            {
                //Get Context Information
                Context localContext = SplitLPIntoContext(localParameters[0], null, HourlyRangeIntoContext(localParameters[1], localParameters[4], null, Context));

                //Get Data Object
                TypedDataArray localData = new TypedDataArray(dataData.Range.Hourly, localContext, true, true);

                //Get Function
                int localCode = GetValue(localParameters[3], localContext).ToInt32();
                // As in H_COMB, an undefined function code falls back to Flow.
                TypedDataArray.FuncType localType = Enum.IsDefined(typeof(TypedDataArray.FuncType), localCode) ? (TypedDataArray.FuncType)localCode : TypedDataArray.FuncType.Add;

                //Apply Function
                localData.ApplyFunction(GetValue(localParameters[2], localContext), localType);

                if (!localData.SaveItems(Context.DataSource, localContext.DateTime, localContext.PriorTo)) { ErrorHandler.Show(string.Format(Resources.err_DeleteFailed, Resources.grd_Default_Result), Context.DataSource.ToString()); }

                //Return H_VAL at the new date
                return GetValue("H_VAL(LP(~,~),0)", Context.WithDateTime(localContext.DateTime));
            }
            else
            {
                return TypedData.Blank;
            }
        }
        #endregion
    }
}
