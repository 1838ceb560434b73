using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Data;

namespace ZendeLia
{
    public partial class dataFormula
    {

        #region H

        /// <summary>
        /// H_GMEAN(<i>locName, parName</i> [,<i>date1</i> [,<i>date2</i> [,<i>asDate</i>]]]) gets the geometric mean of the data for the location and parameters from the hourly data for the default or specified dates.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The geometric mean of the application of the data for the location and parameter from the hourly data for the default or specified dates.</returns>
        private static TypedData funcH_GMEAN(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            // A missing fourth argument is padded with null, so 3 and 4 arguments share one path.
            // The same padding appears in the other range functions.
            if (lstParameters.Count == 3) lstParameters.Add(null);
            if (lstParameters.Count == 4)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], lstParameters[2], lstParameters[3], Context));
                return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).GMean();
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_INTER(<i>locName, parName</i> [,<i>date</i> [,<i>asDate</i>]]) gets the interpolated data for the location and parameter from the hourly data for the the default or specified date.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.  Only hours with data are used in calculations; blank and empty values are skipped.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The interpolated data for the location and parameter from the hourly data for the the default or specified date.  Only hours with data are used in calculations; blank and empty values are skipped.</returns>
        private static TypedData funcH_INTER(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyIntoContext(lstParameters[1], lstParameters[2], Context));
                // The query takes the first qualifying row at or after the requested time. The
                // filter skips rows whose time ends in 0000, and the Type IN list limits which
                // value types count.
                cntxt.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + 
                    StringEx.SqlSafe(cntxt.LocName) + 
                    "' AND ParName = '" + 
                    StringEx.SqlSafe(cntxt.ParName) + 
                    "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime >= '" +
                    DateTimeEx.ToYYYYMMDDHHMM(cntxt.DateTime) + "' ORDER BY DateTime";
                var td2 = new TypedDataArray(dataData.Range.Custom, cntxt, false, false).FirstOrDefault();
                // Interpolation only happens when the row found is not at exactly the requested
                // time. An exact match is returned as it stands.
                if (cntxt.DateTime != td2.Source.DateTime)
                {
                    // The query takes the nearest qualifying row strictly before the requested
                    // time, newest first. Together with the row at or after, it brackets the point
                    // for interpolation.
                    cntxt.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + 
                        StringEx.SqlSafe(cntxt.LocName) + 
                        "' AND ParName = '" + 
                        StringEx.SqlSafe(cntxt.ParName) + 
                        "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" +
                        DateTimeEx.ToYYYYMMDDHHMM(cntxt.DateTime) + "' ORDER BY DateTime DESC";
                    var td1 = new TypedDataArray(dataData.Range.Custom, cntxt, false, false).FirstOrDefault();
                    // The result type merges both neighbours' result types, so a qualifier on
                    // either side carries over to the interpolated value.
                    return new TypedData(
                        Interpolate(
                            td1.Source.DateTime.Ticks,
                            td2.Source.DateTime.Ticks,
                            td1.Value,
                            td2.Value,
                            cntxt.DateTime.Ticks),
                        TypedDataEx.ToDataType(TypedDataEx.ToResultType(td1.Type) | TypedDataEx.ToResultType(td2.Type)));
                }
                else return td2;
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_MAX(<i>locName, parName</i> [,<i>date1</i> [,<i>date2</i> [,<i>asDate</i>]]]) gets the maximum value of the data for the location and parameter from the hourly data for the default or specified dates.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The maximum value of the data for the location and parameter from the hourly data for the default or specified dates.</returns>
        private static TypedData funcH_MAX(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3) lstParameters.Add(null);
            if (lstParameters.Count == 4)
            {
                var intType = 0;
                var intRange = 0;
                // The fourth argument packs two values with base 256. The part split out as the
                // type selects a time-of-day result when it is 1, and the other part is passed on
                // as the range. This relies on how SplitInt32 divides its input.
                SplitInt32(GetValue(lstParameters[3], Context).ToInt32(), 256, ref intType, ref intRange);
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], lstParameters[2], intRange.ToString(), Context));
                var td = new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Max();
                // The result is the time of day at which the maximum occurred, not the maximum
                // value itself.
                if (intType == 1) return new TypedData(new TypedTimeOfDay(td.Source.DateTime).Value, TypedData.DataType.Time);
                return td;
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_MED(<i>locName, parName</i> [,<i>date1</i> [,<i>date2</i> [,<i>asDate</i>]]]) gets the median of the data for the location and parameter from the hourly data for the default or specified dates.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The median of the data for the location and parameter from the hourly data for the default or specified dates.</returns>
        private static TypedData funcH_MED(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3) lstParameters.Add(null);
            if (lstParameters.Count == 4)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], lstParameters[2], lstParameters[3], Context));
                return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Median();
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_METER(<i>locName, parName, borderMultiplier, meter, discard</i> [,<i>date</i>]) applies the data for the location and parameter from the hourly data.  <i>borderMultiplier</i> is the factor by which this data exceeds the border value of the meters.  <i>meter</i> can be 0 for no resulting values, 1 for YYYYMMDD values, 2 for YYYYMM values, 3 for YYYY values, 4 for the last hour of YYYYMMDD values, 5 for the last hour of YYYYMM values, and 6 for the last hour of YYYY values.  <i>discard</i> can be 0 to save the resulting values to the database, 1 to leave modified data in the Context but not save it to the database, and 2 to save all values to the database (including discarded ones).
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The application of the data for the location and parameter from the hourly data.</returns>
        private static TypedData funcH_METER(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            // The optional date argument is padded with null. With fewer than 4 arguments the
            // result is blank.
            if (lstParameters.Count == 4) lstParameters.Add(null);
            if (lstParameters.Count == 5)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], null, null, Context));
                var tda = new TypedDataArray(dataData.Range.Hourly, cntxt, true, true);
                // The meter needs the last reading before the range as its starting point. The
                // query fetches the newest qualifying row strictly before the context date.
                cntxt.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" +
                    StringEx.SqlSafe(cntxt.LocName) +
                    "' AND ParName = '" +
                    StringEx.SqlSafe(cntxt.ParName) +
                    "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" +
                    DateTimeEx.ToYYYYMMDDHHMM(cntxt.DateTime) + "' ORDER BY DateTime DESC";
                var tdPrior = new TypedDataArray(dataData.Range.Custom, cntxt, false, false).FirstOrDefault();
                // The border multiplier and the meter mode are evaluated against the narrowed
                // context, not the caller's context.
                tda.ApplyMeter(tdPrior, GetValue(lstParameters[2], cntxt), GetValue(lstParameters[3], cntxt));
                // Discard mode 1 matches no case, so the results stay in memory unsaved. The sum
                // is returned in every mode.
                switch (GetValue(lstParameters[4], cntxt).ToInt32())
                {
                    case 0:
                        // Mode 0 saves only between the context date and PriorTo. Mode 2 calls the
                        // overload without those bounds.
                        if (!tda.SaveItems(Context.DataSource, cntxt.DateTime, cntxt.PriorTo))
                        {
                            ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_DeleteFailed, SharedResources.Properties.Resources.grd_Default_Result), Context.DataSource.ToString());
                        }
                        break;
                    case 2:
                        if (!tda.SaveItems(Context.DataSource)) ErrorHandler.Show(string.Format(SharedResources.Properties.Resources.err_DeleteFailed, SharedResources.Properties.Resources.grd_Default_Result), Context.DataSource.ToString());
                        break;
                }
                return tda.Sum();
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_MIN(<i>locName, parName</i> [,<i>date1</i> [,<i>date2</i> [,<i>asDate</i>]]]) gets the minimum value of the data for the location and parameter from the hourly data for the default or specified dates.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The minimum value of the data for the location and parameter from the hourly data for the default or specified dates.</returns>
        private static TypedData funcH_MIN(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3) lstParameters.Add(null);
            if (lstParameters.Count == 4)
            {
                var intType = 0;
                var intRange = 0;
                // The fourth argument is split the same way as in H_MAX. A type of 1 returns the
                // time of day of the minimum instead of its value.
                SplitInt32(GetValue(lstParameters[3], Context).ToInt32(), 256, ref intType, ref intRange);
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], lstParameters[2], intRange.ToString(), Context));
                var td = new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Min();
                if (intType == 1) return new TypedData(new TypedTimeOfDay(td.Source.DateTime).Value, TypedData.DataType.Time);
                return td;
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_PRTPWR(<i>locName, parName, parNum, parDen</i> [,<i>date</i>]) 
        /// applies the application of particle sizes to the log difference of the data for the specified 
        /// locations and parameters from the hourly data for the default or specified date.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The application of particle sizes to the difference of the data for the specified locations and parameters from the hourly data for the default or specified date.</returns>
        private static TypedData funcH_PRTPWR(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 4)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    lstParameters[1],
                    HourlyRangeIntoContext(null, null, null, Context));
                var tda_setM = new TypedDataArray(dataData.Range.Hourly, cntxt, true, true);
                var tda_setN = new TypedDataArray(dataData.Range.Hourly, cntxt.AssociatedContext, true, true);
                var dataValue1 = GetValue(lstParameters[2], cntxt).ToDouble();
                var dataValue2 = GetValue(lstParameters[3], cntxt).ToDouble();
                // Both particle sizes must be positive for the log to exist. Otherwise the blank
                // value is passed on as the power. For example, sizes 10 and 1 give a power of 1.
                var dataPower = dataValue1 > 0 && dataValue2 > 0 ?
                    Math.Log10(dataValue1 / dataValue2) :
                    TypedData.Blank.Value;
                tda_setM.ApplyParticlePowers(tda_setN, dataPower);
                // The results must be saved before the read below, because H_VAL reads from the
                // database.
                if (!tda_setM.SaveItems(Context.DataSource, cntxt.DateTime, cntxt.PriorTo))
                    ErrorHandler.Show(
                        string.Format(
                            SharedResources.Properties.Resources.err_DeleteFailed,
                            SharedResources.Properties.Resources.grd_Default_Result),
                        Context.DataSource.ToString());
                // This re-reads the saved hourly value through the formula engine, using the
                // default LP of the context moved to the range start.
                return GetValue("H_VAL(LP(~,~),0)", Context.WithDateTime(cntxt.DateTime));
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_STD(<i>locName, parName</i> [,<i>date1</i> [,<i>date2</i> [,<i>asDate</i>]]]) gets the std dev of the data for the location and parameter from the hourly data for the default or specified dates.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The std dev of the data for the location and parameter from the hourly data for the default or specified dates.</returns>
        private static TypedData funcH_STD(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3) lstParameters.Add(null);
            if (lstParameters.Count == 4)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], lstParameters[2], lstParameters[3], Context));
                return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).StDev();
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_SUM(<i>locName, parName</i> [,<i>date1</i> [,<i>date2</i> [,<i>asDate</i>]]]) gets the sum of the data for the location and parameter from the hourly data for the default or specified dates.  If <i>asDate</i> is true, the dates are relative to the start of the current facility period and the resulting value is displayed in the date format; if false, the resulting value is displayed in the decimal format.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The sum of the data for the location and parameter from the hourly data for the default or specified dates.</returns>
        private static TypedData funcH_SUM(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3) lstParameters.Add(null);
            if (lstParameters.Count == 4)
            {
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(lstParameters[1], lstParameters[2], lstParameters[3], Context));
                return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Sum();
            }
            else return TypedData.Blank;
        }

        /// <summary>
        /// H_VAL(<i> locName, parName, index</i> [,<i>dateHour</i>]) gets the average, count, ordinal sum, or ordinal value of the data 
        /// for the location and parameter from the hourly data for the default or specified date.  
        ///  <i>index</i> is the index of the value to be retrieved.  <i>index</i> can be 0 (average), 
        /// 1-24 (indicating the ordinal value of the sum of all the data for each hour [1 is midnight]), 
        /// 1-26 (indicating the ordinal value of the hourly data for the <i>date</i> [1 is midnight]), or 
        /// 1-744 (indicating the ordinal value of the hourly data [1 is midnight first day entered]).  
        /// <i>index</i> and <i>dateHour</i> can be added to this value.  256 indicates that the <i>index</i> value is initially the count**.  
        /// 512 indicates that the <i>index</i> value is initially the hour number.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The application of the data for the location and parameter from the hourly data for the default or specified date.</returns>
        private static TypedData funcH_VAL(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 2) lstParameters.Add(null);
            if (lstParameters.Count == 3)
            {
                var intFlags = GetValue(lstParameters[1], Context).ToInt32();
                var booSum = SplitFlag(ref intFlags, 256);
                // Bit 256 is pulled out of the flags before the rest are passed on as the date
                // offset, so only the remaining bits reach HourlyRangeIntoContext. The same goes
                // for bit 512 on the next line.
                var booTime = SplitFlag(ref intFlags, 512);
                var cntxt = SplitLPIntoContext(
                    lstParameters[0],
                    null,
                    HourlyRangeIntoContext(intFlags.ToString(), null, null, Context));
                var intIndex = GetValue(lstParameters[2], cntxt).ToInt32();
                if (booSum | booTime)
                {
                    if (intIndex == 0)
                    {
                        return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).CountNumeric();
                    }
                    else
                    {
                        cntxt.SqlString = "SELECT Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" +
                            StringEx.SqlSafe(cntxt.LocName) +
                            "' AND ParName = '" +
                            StringEx.SqlSafe(cntxt.ParName) +
                            "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime >= '" +
                            DateTimeEx.ToYYYYMMDDHHMM(cntxt.DateTime) +
                            "' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(cntxt.PriorTo) + "' ORDER BY DateTime";
                        // The index is 1-based, so an index past the number of rows falls back to
                        // the default element rather than throwing.
                        var td = new TypedDataArray(dataData.Range.Custom, cntxt, true, true).ElementAtOrDefault(intIndex - 1);
                        if (booSum)
                            return new TypedData(Math.Floor((td.Source.DateTime - cntxt.DateTime).TotalMinutes + 1));
                        return td;
                    }
                }
                else
                {
                    if (intIndex == 0)
                    {
                        var hourlyType = dataLP.HourlyType.None;
                        using (var connDAT = new Sql())
                        {
                            if (connDAT != null && connDAT.ConnectionOpen)
                            {
                                // The hourly aggregate is read from the LP row, and only for
                                // parameters flagged Hourly. If the row is missing or the
                                // connection is closed, the type stays None and the result is
                                // blank.
                                hourlyType = (dataLP.HourlyType)connDAT.ReadInt(dataFacility.FacilitySql("SELECT CAST(HourlyType AS INTEGER) AS HourlyType FROM LP WHERE FacDir = '{0}' AND LocName = '" +
                                    StringEx.SqlSafe(cntxt.LocName) +
                                    "' AND ParName = '" +
                                    StringEx.SqlSafe(cntxt.ParName) +
                                    "' AND Hourly = 1", cntxt.FacName, connDAT));
                            }
                        }
                        switch (hourlyType)
                        {
                            case dataLP.HourlyType.None: return TypedData.Blank;
                            case dataLP.HourlyType.Average: return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Avg();
                            case dataLP.HourlyType.Maximum: return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Max();
                            case dataLP.HourlyType.Minimum: return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Min();
                            case dataLP.HourlyType.Sum: return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).Sum();
                            case dataLP.HourlyType.Count: return new TypedDataArray(dataData.Range.Hourly, cntxt, true, true).CountNumeric();
                            default: return TypedData.Blank;
                        }
                    }
                    // The index counts minutes from the start of the context date, so an index of
                    // 1 is the first minute. An index of 61 reads the row stamped 60 minutes
                    // later.
                    cntxt.DateTime = cntxt.DateTime.AddMinutes(intIndex - 1);
                    return new TypedDataArray(dataData.Range.Exact, cntxt, true, true).FirstOrDefault();
                }
            }
            else return TypedData.Blank;
        }

        #endregion
        #region HEX

        /// <summary>
        /// HEX(<i>value</i>) converts a numeric value to an AlphaCode hexidecimal value.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The AlphaCode hexadecimal value of <i>value</i>.</returns>
        private static TypedData funcHEX(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                var dataValue = GetValue(lstParameters[0], Context);
                // Only whole-range uint values are converted. Fractions are cut off by the cast,
                // and negatives or values above uint.MaxValue give a blank.
                if (
                    dataValue.IsNumeric() &&
                    dataValue.Value >= uint.MinValue &&
                    dataValue.Value <= uint.MaxValue
                    )
                {
                    // The hex digits are prefixed with H before the AlphaCode conversion. For
                    // example, 255 becomes H plus FF.
                    return new TypedData(StringEx.ToAlphaCode("H" + ((uint)dataValue.Value).ToString("X")), TypedData.DataType.AlphaCode);
                }
            }
            return TypedData.Blank;
        }

        #endregion
        #region HLIME

        /// <summary>
        /// HLIME(<i>plantEffluentPFU, wasteLimeDosage, procKilnDustDosage, supplementalLimeDosage, residualLimeDosage</i>) 
        /// calculates the equivalent 90% lime for the four agents based on the removal rate.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The hours of equivalent 90% lime for a dose that removes the specified <i>value</i> of PFU/100 mL.</returns>
        private static TypedData funcHLIME(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 5)
            {
                var dataValue = new TypedData(0);
                var dataHour = GetValue(lstParameters[0], Context);
                // Each dose is scaled by a fixed factor before summing. Non-numeric doses are
                // skipped rather than making the whole result blank.
                if (dataHour.IsNumeric()) dataValue += dataHour * (14d / 11d);
                dataHour = GetValue(lstParameters[1], Context);
                if (dataHour.IsNumeric()) dataValue += dataHour * (140d / 250d);
                dataHour = GetValue(lstParameters[2], Context);
                if (dataHour.IsNumeric()) dataValue += dataHour * (140d / 250d);
                dataHour = GetValue(lstParameters[3], Context);
                if (dataHour.IsNumeric()) dataValue += dataHour * (140d / 250d);
                dataHour = GetValue(lstParameters[4], Context);
                // The sum is divided by the residual as a percentage. A residual of 50 halves the
                // divisor, which doubles the sum. A zero or blank residual leaves the sum
                // undivided.
                if (dataHour.IsNumeric() && dataHour.Value != 0) dataValue /= dataHour / 100;
                // The final scale of 37/28 is applied even when every input was blank, so the
                // result is then 0.
                dataValue *= 37d / 28d;
                return dataValue;
            }
            else return TypedData.Blank;
        }

        #endregion
        #region I

        #region IDIST

        private static TypedData funcIDIST(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                return new TypedData(InvStandardNormalDist(GetValue(lstParameters[0], Context).ToDouble()), TypedData.DataType.Data);
            }
            else return TypedData.Blank;
        }

        #endregion

        #region IF

        /// <summary>
        /// IF(<i>condition</i>, <i>ifTrue</i> [,<i>ifFalse</i>]) determines whether the value specified by <i>condition</i> is true (non-blank non-zero) then or returns <i>ifTrue</i> otherwise returns <i>ifFalse</i>.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The evaluation of <i>ifTrue</i> if the evaluation of <i>condition</i> is true (non-blank non-zero); the evaluation of <i>ifFalse</i> otherwise.</returns>
        private static TypedData funcIF(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 2) lstParameters.Add(null);
            if (lstParameters.Count == 3)
            {
                var dataValue = GetValue(lstParameters[0], Context);
                // Only a numeric non-zero condition picks ifTrue. Blank, text or zero all pick
                // ifFalse, which is blank when it is omitted.
                if (dataValue.IsNumeric() && dataValue.Value != 0) return GetValue(lstParameters[1], Context);
                return GetValue(lstParameters[2], Context);
            }
            return TypedData.Blank;
        }

        #endregion

        #region INCLUDE

        /// <summary>
        /// INCLUDE(<i>expr, data[,data2[...dataN]]</i>) includes the specified <i>data</i> or <i>dataN</i>
        /// in the recalculation for this cell.  You can never re-calculate the results of the INCLUDE
        /// formula, just <i>expr</i>.  <i>expr</i> may be blank for this purpose.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The current value of the cell, if <i>expr</i> is blank; the evaluation of <i>expr</i> otherwise.</returns>
        private static TypedData funcINCLUDE(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            // Special case for INCLUDE(..., LP(l,p)?), INCLUDE(..., LP(l,p)?, startDate, startOrLength), 
            // INCLUDE(..., LP(l,p)?, startDate, endDate, monthStart, startOrLength)
            if (lstParameters.Count == 5 && !string.IsNullOrEmpty(lstParameters[1]) && lstParameters[1].StartsWith("LP(")) lstParameters.Add(null);
            // The order of these checks matters: 6, then 4, then 3 arguments with an LP second.
            // Anything else falls through to the generic list of included data.
            if (lstParameters.Count == 6 && !string.IsNullOrEmpty(lstParameters[1]) && lstParameters[1].StartsWith("LP("))
            {
                var cntxt2 = SplitLPIntoContext(
                    lstParameters[1],
                    null,
                    MonthRangeIntoContext(lstParameters[2], lstParameters[5], lstParameters[4], lstParameters[3], null, Context));
                Context.IncludedData = new TypedDataArray(dataData.Range.Unknown, cntxt2, false, false);
                // When expr is blank, the result is true, and the included data rides along in Tag
                // for the caller.
                if (string.IsNullOrEmpty(lstParameters[0])) return new TypedData(true) { Tag = Context.IncludedData };
                return GetValue(lstParameters[0], Context);
            }
            if (lstParameters.Count == 4 && !string.IsNullOrEmpty(lstParameters[1]) && lstParameters[1].StartsWith("LP("))
            {
                var cntxt2 = SplitLPIntoContext(
                    lstParameters[1],
                    null,
                    DateRangeIntoContext(lstParameters[2], lstParameters[3], Context));
                Context.IncludedData = new TypedDataArray(dataData.Range.Daily, cntxt2, false, false);
                if (string.IsNullOrEmpty(lstParameters[0])) return new TypedData(true) { Tag = Context.IncludedData };
                return GetValue(lstParameters[0], Context);
            }
            if (lstParameters.Count == 3 && !string.IsNullOrEmpty(lstParameters[1]) && lstParameters[1].StartsWith("LP("))
            {
                var cntxt2 = SplitLPIntoContext(
                    lstParameters[1],
                    null,
                    DateIntoContext(null, lstParameters[2], Context));
                // The single-date form covers exactly one day of hourly data.
                cntxt2.PriorTo = cntxt2.DateTime.AddDays(1);
                Context.IncludedData = new TypedDataArray(dataData.Range.Hourly, cntxt2, false, false);
                if (string.IsNullOrEmpty(lstParameters[0])) return new TypedData(true) { Tag = Context.IncludedData };
                return GetValue(lstParameters[0], Context);
            }
            var tda = new TypedDataArray();
            // Element 0 is the expression, so the included data starts at index 1.
            for (var i = 1; i < lstParameters.Count; i++)
            {
                tda.Add(lstParameters[i], Context);
            }
            Context.IncludedData = tda;
            if (string.IsNullOrEmpty(lstParameters[0])) return new TypedData(true) { Tag = Context.IncludedData };
            return GetValue(lstParameters[0], Context);
        }
        #endregion

        #region INT

        private static TypedData funcINT(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                var dataValue = GetValue(lstParameters[0], Context);
                if (dataValue.IsNumeric())
                {
                    // Floor rounds toward negative infinity, so -1.5 becomes -2. The original data
                    // type is kept.
                    return new TypedData(Math.Floor(dataValue.Value), dataValue.Type);
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region INTER

        /// <summary>
        /// INTER(<i>x1, x, x2, y1, y2</i>) interpolates using <i>x1, x, x2</i>  when <i>y1, y2</i> are known.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The result of interpolating using <i>x1, x, x2</i>  when <i>y1, y2</i> are known.</returns>
        private static TypedData funcINTER(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 5)
            {
                var dataValue1 = GetValue(lstParameters[0], Context);
                var dataValue2 = GetValue(lstParameters[1], Context);
                var dataValue3 = GetValue(lstParameters[2], Context);
                var dataValue4 = GetValue(lstParameters[3], Context);
                var dataValue5 = GetValue(lstParameters[4], Context);
                if (
                    dataValue1.IsNumeric() && dataValue2.IsNumeric() &&
                    dataValue3.IsNumeric() && dataValue4.IsNumeric() &&
                    dataValue5.IsNumeric()
                    )
                {
                    // The result takes the type of y2 only. The types of the other arguments are
                    // ignored.
                    return new TypedData(
                        Interpolate(
                            dataValue1.ToDouble(), dataValue2.ToDouble(),
                            dataValue3.ToDouble(), dataValue4.ToDouble(),
                            dataValue5.ToDouble()),
                        dataValue5.Type);
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region INV

        /// <summary>
        /// INV(<i>value</i>) is the inverse of value (1/<i>value</i>).
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The inverse of <i>value</i> </returns>
        private static TypedData funcINV(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                return
                    new TypedData(1d) / GetValue(lstParameters[0], Context);
            }
            return TypedData.Blank;
        }

        #endregion

        #region ISALPHA

        private static TypedData funcISALPHA(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add(null);
            if (lstParameters.Count == 2)
            {
                var cntxt = DateIntoContext(null, lstParameters[1], Context);
                // Preserve keeps the raw data type, so qualifiers like AlphaCode are not
                // normalised away before the test.
                cntxt.DataMethod = TypedData.GenericMethod.Preserve;
                return new TypedData(GetValue(lstParameters[0], cntxt).Type == TypedData.DataType.AlphaCode);
            }
            // A wrong argument count gives 0 rather than blank. The same holds for the other IS
            // functions.
            return new TypedData(0);
        }
        #endregion

        #region ISBLANK

        private static TypedData funcISBLANK(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                return new TypedData(GetValue(lstParameters[0], Context).IsBlank());
            }
            return new TypedData(0);
        }
        #endregion

        #region ISDATA

        private static TypedData funcISDATA(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                return new TypedData(!GetValue(lstParameters[0], Context).IsBlank());
            }
            return new TypedData(0);
        }
        #endregion

        #region ISDATE

        private static TypedData funcISDATE(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add(null);
            if (lstParameters.Count == 2)
            {
                var cntxt = DateIntoContext(null, lstParameters[1], Context);
                cntxt.DataMethod = TypedData.GenericMethod.Preserve;
                return new TypedData(GetValue(lstParameters[0], cntxt).Type == TypedData.DataType.Date);
            }
            return new TypedData(0);
        }
        #endregion

        #region ISFECAL

        private static TypedData funcISFECAL(string strParameters, Context Context)
        {
            var cntxt = SplitLPIntoContext(strParameters, null, Context);
            // Fecal names are matched without regard to case. The flow lookup below uses the
            // dictionary's own comparer.
            return new TypedData(userVars.FecalParNames.Contains(cntxt.ParName, StringComparer.OrdinalIgnoreCase));
        }
        #endregion

        #region ISFLOW

        private static TypedData funcISFLOW(string strParameters, Context Context)
        {
            var cntxt = SplitLPIntoContext(strParameters, null, Context);
            return new TypedData(userVars.FlowParNames.ContainsKey(cntxt.ParName));
        }
        #endregion

        #region ISGREAT

        private static TypedData funcISGREAT(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add(null);
            if (lstParameters.Count == 2)
            {
                var cntxt = DateIntoContext(null, lstParameters[1], Context);
                cntxt.DataMethod = TypedData.GenericMethod.Preserve;
                return new TypedData(GetValue(lstParameters[0], cntxt).Type == TypedData.DataType.GreaterThan);
            }
            return new TypedData(0);
        }
        #endregion

        #region ISHR

        /// <summary>
        /// ISHR(<i>locName, parName</i>) determines whether the parameter has hourly data.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>[true] if the parameter has hourly data; [false] otherwise.</returns>
        private static TypedData funcISHR(string strParameters, Context Context)
        {
            var cntxt = SplitLPIntoContext(strParameters, null, Context);
            using (var connDAT = new Sql())
            {
                if (connDAT != null && connDAT.ConnectionOpen)
                {
                    return
                        new TypedData(
                            connDAT.ReadObject(dataFacility.FacilitySql(
                                "SELECT 1 FROM LP WHERE FacDir = '{0}' AND LocName = '" +
                                StringEx.SqlSafe(cntxt.LocName) +
                                "' AND ParName = '" +
                                StringEx.SqlSafe(cntxt.ParName) +
                                "' AND Hourly = 1", cntxt.FacName, connDAT)) != null);
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region ISLESS

        private static TypedData funcISLESS(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add(null);
            if (lstParameters.Count == 2)
            {
                var cntxt = DateIntoContext(null, lstParameters[1], Context);
                cntxt.DataMethod = TypedData.GenericMethod.Preserve;
                return new TypedData(GetValue(lstParameters[0], cntxt).Type == TypedData.DataType.LessThan);
            }
            return new TypedData(0);
        }
        #endregion

        #region ISLP

        /// <summary>
        /// ISLP(<i>locName, parName</i>) determines whether the location and parameter exists in this facility.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>[true] if the location and parameter exists in this facility; [false] otherwise.</returns>
        private static TypedData funcISLP(string strParameters, Context Context)
        {
            var cntxt = SplitLPIntoContext(strParameters, null, Context);
            // If a Location Type was specified in this LP, use that instead
            if (!string.IsNullOrEmpty(cntxt.LocName) && cntxt.LocName.StartsWith("@"))
            {
                using (var connDAT = new Sql())
                {
                    if (connDAT != null && connDAT.ConnectionOpen)
                    {
                        return
                            new TypedData(connDAT.ReadObject(dataFacility.FacilitySql(
                                "SELECT TOP 1 1 FROM LP AS t1 INNER JOIN \"{0}Location\" AS t2 ON t1.LocName = t2.LocName WHERE t1.FacDir = '{0}' AND t1.ParName = '" +
                                StringEx.SqlSafe(cntxt.ParName) +
                                "' AND UPPER(CAST(Detail AS VARCHAR(20))) LIKE '" +
                                StringEx.SqlSafe(cntxt.LocName.Substring(1).ToUpper()) +
                                "'", cntxt.FacName, connDAT)) != null);
                    }
                }
            }
            var dataLP = new dataLP(cntxt.FacName);
            return new TypedData(dataLP.ItemExists(new object[] {
                dataFacility.FacilityDir(cntxt.FacName),
                cntxt.LocName,
                cntxt.ParName }));
        }
        #endregion

        #region ISND

        private static TypedData funcISND(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add(null);
            if (lstParameters.Count == 2)
            {
                var cntxt = DateIntoContext(null, lstParameters[1], Context);
                cntxt.DataMethod = TypedData.GenericMethod.Preserve;
                return new TypedData(GetValue(lstParameters[0], cntxt).Type == TypedData.DataType.NonDetect);
            }
            return new TypedData(0);
        }
        #endregion

        #region ISTIME

        private static TypedData funcISTIME(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add(null);
            if (lstParameters.Count == 2)
            {
                var cntxt = DateIntoContext(null, lstParameters[1], Context);
                cntxt.DataMethod = TypedData.GenericMethod.Preserve;
                return new TypedData(GetValue(lstParameters[0], cntxt).Type == TypedData.DataType.Time);
            }
            return new TypedData(0);
        }

        #endregion
        #endregion
        #region L
        #region LI

        private static TypedData funcLI(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            // Arguments 6 and 7 default to 0, so 5, 6 or 7 arguments are accepted.
            if (lstParameters.Count == 5) lstParameters.Add("0");
            if (lstParameters.Count == 6) lstParameters.Add("0");
            if (lstParameters.Count == 7)
            {
                var dataCount = GetValue(lstParameters[2], Context).ToDouble();
                var dataVolume = GetValue(lstParameters[3], Context).ToDouble();
                var intRole = GetValue(lstParameters[6], Context).ToInt32();
                // Role 1 uses interpolated table values, role 2 uses the regression, and any other
                // role uses the plain table.
                switch (intRole)
                {
                    case 1:
                        return
                            new TypedData(
                                dataVolume * dataCount * GetValue(lstParameters[4], Context).ToDouble() /
                                dataFormula.CT.FromTableInterpolated(
                                    GetValue(lstParameters[0], Context).ToDouble(),
                                    GetValue(lstParameters[1], Context).ToDouble(),
                                    dataCount, dataVolume, GetValue(lstParameters[5], Context).ToInt32()),
                                TypedData.DataType.Data);
                    case 2:
                        return
                            new TypedData(
                                dataVolume * dataCount * GetValue(lstParameters[4], Context).ToDouble() /
                                dataFormula.CT.fromRegression(
                                    GetValue(lstParameters[0], Context).ToDouble(),
                                    GetValue(lstParameters[1], Context).ToDouble(),
                                    dataCount, dataVolume, GetValue(lstParameters[5], Context).ToInt32()),
                                TypedData.DataType.Data);
                    default:
                        return
                            new TypedData(
                                dataVolume * dataCount * GetValue(lstParameters[4], Context).ToDouble() /
                                dataFormula.CT.FromTable(
                                    GetValue(lstParameters[0], Context).ToDouble(),
                                    GetValue(lstParameters[1], Context).ToDouble(),
                                    dataCount, dataVolume, GetValue(lstParameters[5], Context).ToInt32()),
                                TypedData.DataType.Data);
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region LIMIT

        /// <summary>
        /// LIMIT(<i>value, min, max</i>) Limits a <i>value</i> to between <i>min</i> and <i>max</i>, inclusive.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns><i>min</i>, if <i>value</i> is less than <i>min</i>; <i>max</i>, if <i>value</i> is greater than <i>max</i>.</returns>
        private static TypedData funcLIMIT(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 3)
            {
                var dataResult = GetValue(lstParameters[0], Context);
                var dataMinimum = GetValue(lstParameters[1], Context);
                var dataMaximum = GetValue(lstParameters[2], Context);
                // Bounds given in reverse order give a blank rather than swapping them.
                if (dataMinimum.IsNumeric() && dataMaximum.IsNumeric() && dataMaximum < dataMinimum)
                {
                    return TypedData.Blank;
                }
                // A non-numeric bound is ignored, so either limit can be left open.
                if (dataMinimum.IsNumeric() && dataResult < dataMinimum) dataResult = dataMinimum;
                if (dataMaximum.IsNumeric() && dataResult > dataMaximum) dataResult = dataMaximum;
                return dataResult;
            }
            else return TypedData.Blank;
        }
        #endregion

        #region LN

        /// <summary>
        /// LN(<i>value</i>) is the natural log of <i>value</i>.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The application of <i>value</i> </returns>
        private static TypedData funcLN(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                var dataResult = GetValue(lstParameters[0], Context);
                // Zero and negative values give a blank instead of NaN or negative infinity. LOG
                // below does the same.
                if (dataResult.IsNumeric() && dataResult.Value > 0)
                {
                    return
                        new TypedData(Math.Log(dataResult.Value), dataResult.Type);
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region LOG

        /// <summary>
        /// LOG(<i>value</i>) is the common log of <i>value</i>.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The application of <i>value</i> </returns>
        private static TypedData funcLOG(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                var dataResult = GetValue(lstParameters[0], Context);
                if (dataResult.IsNumeric() && dataResult.Value > 0)
                {
                    return
                        new TypedData(Math.Log10(dataResult.Value), dataResult.Type);
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region LOG_REM

        /// <summary>
        /// LOG_REM(<i>numerator, denominator</i>) is the common log of the ratio <i>numerator</i>:<i>denominator</i>.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The log of <i>numerator</i>:<i>denominator</i></returns>
        private static TypedData funcLOG_REM(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 2)
            {
                var dataResult1 = GetValue(lstParameters[0], Context);
                var dataResult2 = GetValue(lstParameters[1], Context);
                if (dataResult1.IsNumeric() && dataResult1.Value > 0 && dataResult2.IsNumeric() && dataResult2.Value > 0)
                {
                    // Both inputs are already positive, so the ratio check only guards against
                    // underflow to 0.
                    var dataResult = dataResult1.Value / dataResult2.Value;
                    if (dataResult > 0)
                    {
                        return
                            new TypedData(
                                Math.Log10(dataResult),
                                TypedDataEx.ToDataType(
                                    TypedDataEx.ToResultType(dataResult1.Type) |
                                        TypedDataEx.ToResultType(TypedDataEx.Invert(dataResult2.Type)))
                                    );
                    }
                }
            }
            return TypedData.Blank;
        }
        #endregion

        #region LOM

        /// <summary>
        /// LOM() evaluates the number of days in the current month.
        /// <para/>
        /// LOM(<i>offset</i>) evaluates the number of days in the month containing the date <i>offset</i> days away.
        /// <para/>
        /// LOM(<i>offset, rule</i>) evaluates the number of days in the month containing the date <i>offset</i> days away using the <i>rule</i> to determine leap years.  The rule is one of:  0 = Auto (current month containing offset is leap year); 1 = Current Month is Leap Year (current month containing offset is leap year); 2 = Year is Leap Year (current year containing offset is leap year); 3 = February Leap Year (February of the current year containing offset is leap year).
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The number of days in the current month; the number of days in the month containing the date <i>offset</i> days away; the number of days in the month containing the date <i>offset</i> days away using the <i>rule</i> to determine leap years.</returns>
        private static TypedData funcLOM(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1) lstParameters.Add("0");
            if (lstParameters.Count == 2)
            {
                var dataOffset = GetValue(lstParameters[0], Context);
                var intRule = GetValue(lstParameters[1], Context).ToInt32();
                // An undefined rule number falls back to 0.
                var rule = (DateTimeEx.MonthRule)(Enum.IsDefined(typeof(DateTimeEx.MonthRule), intRule) ? intRule : 0);
                var intDays = 0;
                if (dataOffset.IsNumeric() && dataOffset.Value != 0)
                {
                    // The offset is truncated to whole days. An offset of 0 or a blank offset uses
                    // the context month.
                    intDays = DateTimeEx.LengthOfMonth(Context.DateTime.AddDays((int)dataOffset.Value), rule);
                }
                else
                {
                    intDays = DateTimeEx.LengthOfMonth(Context.DateTime, rule);
                }
                // A length of 0 from LengthOfMonth is returned as a blank.
                if (intDays != 0) return new TypedData(intDays);
            }
            return TypedData.Blank;
        }
        #endregion

        #region LOOK

        private static TypedData funcLOOK(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count >= 1)
            {
                var intPick = GetValue(lstParameters[0], Context).ToInt32();
                // The pick is 1-based over the arguments that follow. Out of range or 0 gives a
                // blank.
                if (intPick > 0 && intPick < lstParameters.Count)
                {
                    return GetValue(lstParameters[intPick], Context);
                }
                else return TypedData.Blank;
            }
            else return TypedData.Blank;
        }
        #endregion

        #region LOY

        /// <summary>
        /// LOY() evaluates the number of days in the current year.
        /// <para/>
        /// LOY(<i>offset</i>) evaluates the number of days in the year containing the date <i>offset</i> days away.
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>The number of days in the current year; the number of days in the year containing the date <i>offset</i> days away.</returns>
        private static TypedData funcLOY(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 1)
            {
                var dataOffset = GetValue(lstParameters[0], Context);
                if (dataOffset.IsNumeric() && dataOffset.Value != 0)
                {
                    // Here the offset counts in years, not days as in LOM.
                    return new TypedData(DateTime.IsLeapYear(Context.DateTime.AddYears(dataOffset.ToInt32()).Year) ? 366 : 365);
                }
                else return new TypedData(DateTime.IsLeapYear(Context.DateTime.Year) ? 366 : 365);
            }
            return TypedData.Blank;
        }
        #endregion

        #region LP

        /// <summary>
        /// <para>LP(<i>locName, parName</i> [, <i>row</i>]) gets an address (location and parameter).</para>
        /// <para>-OR- LP(<i>locName, parName, hourly</i>) information from the LP table for the specified location and parameter in the DAT Settings (LocName, ParName).</para>
        /// <para>-OR- LP(<i>locName, parName, fecal</i>) information from the LP table for the specified location and associated non-fecal parameter in the DAT Settings (LocName, ParName).</para>
        /// <para>-OR- LP(<i>locName, parName, hourly(), fecal()</i>) information from the LP table for the specified location and associated nonfecal parameter in the specified parameters (LocName, ParName).</para>
        /// <para></para>
        /// <para>LP(<i>locName, parName, 1</i>) gets the value of the Data Table for the specified location and normalized parameter (LP table) in the DAT Settings (LocName, ParName).</para>
        /// <para>-OR- LP(<i>locName, parName, 2</i>) gets the value of the secondary Data Table for the specified location and normalized parameter (LP table) in the DAT Settings (LocName, ParName).</para>
        /// <para>-OR- LP(<i>locName, parName, 0</i>) gets the value of the Primary Data Table for the specified location and parameter in the DAT Settings (LocName, ParName).</para>
        /// <para>-OR- LP(<i>locName, parName, hourly()</i>) gets the value of the Data Table for the specified location and normalized parameter (LP table) in the specified parameters (LocName, ParName).</para>
        /// <para>-OR- LP(<i>locName, parName, fecal()</i>) gets the value of the Data Table for the specified location and nonfecal parameter (LP table) in the specified parameters (LocName, ParName).</para>
        /// </summary>
        /// <param name="strParameters">The parameters.</param>
        /// <param name="Context">The associated Context.</param>
        /// <returns>the address, i.e., the locName and parName; Information from the LP table using the specified Context or the database; the normalized or raw value from the data table using the specified Context or the database.</returns>
        private static TypedData funcLP(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            // Just give back the address (i.e., <LocName:ParName>)
            if (lstParameters.Count == 2 && !string.IsNullOrEmpty(lstParameters[0]) && !string.IsNullOrEmpty(lstParameters[1]))
            {
                // The two parts are rebuilt into an LP(...) string so the shared parser handles
                // them.
                var cntxt = SplitLPIntoContext("LP(" + lstParameters[0] + "," + lstParameters[1] + ")", null, Context);
                return new TypedDataArray(dataData.Range.Exact, cntxt, true, true).FirstOrDefault();
            }
            // Second parameter specifies which normalized or raw value at exact Context to find
            else if (lstParameters.Count == 3)
            {
                // If the parameter is a number, then this is the ordinal value of the data normalized to Context
                if (string.IsNullOrEmpty(lstParameters[2]) || !lstParameters[2].StartsWith("LP("))
                {
                    var cntxt = SplitLPIntoContext("LP(" + lstParameters[0] + "," + lstParameters[1] + ")", null, Context);
                    var tda = new TypedDataArray(dataData.Range.Exact, cntxt, false, false);
                    // The third argument selects the normalisation: 1 preserves the raw data, 2
                    // adds AA to the context method, and anything else uses the context method.
                    switch ((int)GetValue(lstParameters[2], cntxt).Value)
                    {
                        case 1:
                            tda.Normalize(TypedData.GenericMethod.Preserve);
                            break;
                        case 2:
                            tda.Normalize(cntxt.DataMethod | TypedData.GenericMethod.AA);
                            break;
                        default:
                            tda.Normalize(cntxt.DataMethod);
                            break;
                    }
                    // The disposition is applied after normalising, so it sees the normalised
                    // values.
                    tda.ApplyDisposition(cntxt);
                    return tda.FirstOrDefault();
                }
            }
            // If the parameter is a Location and Parameter .. look up LocName, ParName as normalized
            if (lstParameters.Count == 3 && !string.IsNullOrEmpty(lstParameters[2]) && lstParameters[2].StartsWith("LP("))
            {
                var cntxt = SplitLPIntoContext("LP(" + lstParameters[0] + "," + lstParameters[1] + ")", lstParameters[2], Context);
                return new TypedDataArray(dataData.Range.Exact, cntxt, true, true).FirstOrDefault();
            }
            return TypedData.Blank;
        }
        #endregion

        #region LT

        private static TypedData funcLT(string strParameters, Context Context)
        {
            var lstParameters = SplitParameters(strParameters);
            if (lstParameters.Count == 2)
            {
                var dataResult1 = GetValue(lstParameters[0], Context);
                var dataResult2 = GetValue(lstParameters[1], Context);
                // Comparison is left to the TypedData operator, including for blank operands.
                return new TypedData((dataResult1 < dataResult2));
            }
            return new TypedData(0);
        }
        #endregion
        #endregion
    }
}
