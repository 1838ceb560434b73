/*
 * Evaluates formula functions that test a location/parameter's readings against limits. Each
 * function splits its argument text with SplitParameters and pads optional slots to a fixed count.
 * It then builds a per-call Context for the location/parameter and date range, loads readings into
 * a TypedDataArray and compares them with limits, returning a TypedData, or Blank for argument
 * counts it does not accept. V_AVG, V_MAV and V_CNTP work on averaged or period-counted data over
 * month-style ranges and share one flag scheme for what to return, while V_CNT only rewrites its
 * arguments into a V_CNTP formula that goes back through GetValue. V_DLY, V_DLYM and _funcV_DLYM
 * walk hourly readings for excursions beyond an upper and a lower threshold, and fetch single
 * readings before or after a time by setting tContext.SqlString just before building each
 * Custom-range array. V_DLYM can call itself again with a marker value so it can first find the
 * longest excursion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Dynamic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Pervasive.Data.SqlClient;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        /// <summary>
        /// Averages the data over a month-style range, keeps that one average only if it passes the
        /// limit, and then returns a count, a day offset, the value or a time of day, chosen by
        /// flag bits packed into Temp[3].
        /// </summary>
        private static TypedData funcV_AVG(string strParameters, Context Context)
        {
            // V_AVG(locname,parname,startdate,starttime,enddate,endtime,limit)

            List<string> Temp = SplitParameters(strParameters);
            // A six-item call gets a trailing null here and then, through the next check, a null
            // at slot 1, so six- and seven-item calls both reach the eight-slot layout read below;
            // any other count returns Blank.
            if (Temp.Count == 6)
                Temp.Add(null);
            if (Temp.Count == 7)
                Temp.Insert(1, null);
            if (Temp.Count == 8)
            {
                // SplitInt32 with 256 divides the evaluated Temp[3] into i1Get, used below as a
                // 1-based element index, and i2Get, which holds the flag bits and is also passed
                // as text to MonthRangeIntoContext.
                int i1Get = 0;
                int i2Get = 0;
                SplitInt32(GetValue(Temp[3], Context).ToInt32(), 256, ref i1Get, ref i2Get);
                // Converts the 1-based index to 0-based while leaving 0 as 0, so 0 and 1 both
                // select the first element; for example 3 becomes index 2.
                if (i1Get > 0)
                    i1Get--;
                // Only the 4 and 8 bits are kept, giving 0, 4, 8 or 12 for the switch below.
                // SplitFlag runs before i2Get is turned into text on the next line, so any change
                // it makes through ref is what MonthRangeIntoContext receives.
                int iGet = (SplitFlag(ref i2Get, 4) ? 4 : 0) | (SplitFlag(ref i2Get, 8) ? 8 : 0);
                // The range comes from Temp[2], Temp[7], Temp[4], i2Get and Temp[5], and
                // SplitLPIntoContext then applies Temp[0] and Temp[1] to that context.
                // ContextApplyFwa runs before the array is built because the array is built from
                // tContext.
                Context tContext = SplitLPIntoContext(Temp[0], Temp[1], MonthRangeIntoContext(Temp[2], Temp[7], Temp[4], i2Get.ToString(), Temp[5], Context));
                ContextApplyFwa(tContext);
                TypedDataArray TempTypedDataArray = new TypedDataArray(dataData.Range.Unknown, tContext, false, true);
                TypedData TempTypedData;
                // Seven-day ranges use the plain average; every other range passes the context's
                // DataAvgType to Avg.
                if (tContext.DataRangeType == Context.RangeType.SevenDay)
                    TempTypedData = TempTypedDataArray.Avg();
                else
                    TempTypedData = TempTypedDataArray.Avg(tContext.DataAvgType);
                // The loaded readings are replaced by the single average, stamped with
                // tContext.DataSource, and normalized with the context's DataMethod. That source
                // is the one cases 4 and 12 read their timestamp from.
                TempTypedDataArray.Clear();
                TempTypedDataArray.Add(TempTypedData.WithSource(tContext.DataSource));
                TempTypedDataArray.Normalize(tContext.DataMethod);

                // The limit expression is evaluated against tContext rather than the caller's
                // Context. funcV_MAV repeats this method exactly except that it passes
                // LimitType.Min here.
                TypedDataArray TempTypedDataArrayLimit = TempTypedDataArray.ToArrayLimit(GetValue(Temp[6], tContext), TypedDataArray.LimitType.Max);

                // Flag 0 returns how many items passed the limit. Flag 4 returns whole days from
                // the context start to the selected item; TimeSpan.Days truncates, so 2 days 23
                // hours gives 2. Flag 8 returns the item itself, and flag 12 its hourly time of
                // day in floored minutes. When the selected item has no timestamp, Blank is
                // returned.
                switch (iGet)
                {
                    case 0:
                        return new TypedData(TempTypedDataArrayLimit.Count);
                    case 4:
                        TypedData TempTypedData1 = TempTypedDataArrayLimit.ElementAtOrDefault(i1Get);
                        if (TempTypedData1.Source.HasDateTime)
                            return new TypedData((TempTypedData1.Source.DateTime - tContext.DateTime).Days);
                        else
                            return TypedData.Blank;
                    case 8:
                        return TempTypedDataArrayLimit.ElementAtOrDefault(i1Get);
                    case 12:
                        TypedData TempTypedData2 = TempTypedDataArrayLimit.ElementAtOrDefault(i1Get);
                        if (TempTypedData2.Source.HasDateTime)
                            return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(TempTypedData2.Source.DateTime).TotalMinutes));
                        else
                            return TypedData.Blank;
                }
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Brings its four accepted shapes to seven slots and re-evaluates them as a V_CNTP formula
        /// with a literal 0 as the sixth argument, so all counting is done by funcV_CNTP.
        /// </summary>
        private static TypedData funcV_CNT(string strParameters, Context Context)
        {
            // V_CNT(locname,parname,startdate,enddate,limit)
            // V_CNT(locname,parname,startdate,enddate,[daterangename],limit)
            // V_CNT(locname,parname,startdate,starttime,enddate,endtime,limit)
            // V_CNT(locname,parname,startdate,starttime,enddate,endtime,[daterangename],limit)

            List<string> Temp = SplitParameters(strParameters);
            // Five items get a null at slot 1 and at the end, giving seven.
            if (Temp.Count == 5)
            {
                Temp.Insert(1, null);
                Temp.Add(null);
            }
            // Six items: when slot 1 already holds text starting with LP( the empty slot goes at
            // the end, otherwise it goes in at slot 1.
            if (Temp.Count == 6)
            {
                if (!String.IsNullOrEmpty(Temp[1]) && Temp[1].StartsWith("LP("))
                    Temp.Add(null);
                else
                    Temp.Insert(1, null);
            }
            // Null slots concatenate as empty text, so the rebuilt call keeps eight
            // comma-separated arguments. The inserted 0 is the sixth argument, which funcV_CNTP
            // reads as its By value, so the By index and flags are zero there.
            if (Temp.Count == 7)
                return GetValue("V_CNTP(" + Temp[0] + "," + Temp[1] + "," + Temp[2] + "," + Temp[3] + "," + Temp[4] + ",0," + Temp[5] + "," + Temp[6] + ")", Context);
            return TypedData.Blank;
        }

        /// <summary>
        /// Counts how many results pass a limit after the data for a month-style range has been
        /// grouped into periods (daily, weekly, monthly and longer). It returns a count, a day
        /// offset, a value or a time of day, using the same flag scheme as funcV_AVG.
        /// </summary>
        private static TypedData funcV_CNTP(string strParameters, Context Context)
        {
            // V_CountEx(locname,parname,startdate,enddate,count,limit)
            // V_CountEx(locname,parname,startdate,enddate,count,daterange,limit

            // V_CNTP(locname,parname,startdate,enddate,count,countby,limit)
            // V_CNTP(locname,parname,startdate,enddate,count,countby,[daterangename],limit)
            // V_CNTP(locname,parname,startdate,starttime,enddate,endtime,count,countby,limit)
            // V_CNTP(locname,parname,startdate,starttime,enddate,endtime,count,countby,[daterangename],limit)

            List<string> Temp = SplitParameters(strParameters);
            // Five items get a null at slot 1. Six items, including a padded five, get nulls at
            // slots 3 and 4, giving eight. A seven-item call is not padded and returns Blank.
            if (Temp.Count == 5)
                Temp.Insert(1, null);
            if (Temp.Count == 6)
            {
                Temp.Insert(3, null);
                Temp.Insert(4, null);
            }
            if (Temp.Count == 8)
            { // does NOT contain [daterange]
                // Temp[3] (Get) and Temp[5] (By) are each split with 256 into an index and a
                // remainder, and both indexes are shifted from 1-based to 0-based with 0 staying
                // 0.
                int iIndex1Get = 0;
                int iIndex2Get = 0;
                SplitInt32(GetValue(Temp[3], Context).ToInt32(), 256, ref iIndex1Get, ref iIndex2Get);
                if (iIndex1Get > 0)
                    iIndex1Get--;
                int iIndex1By = 0;
                int iIndex2By = 0;
                SplitInt32(GetValue(Temp[5], Context).ToInt32(), 256, ref iIndex1By, ref iIndex2By);
                if (iIndex1By > 0)
                    iIndex1By--;
                // A Get index of 0, meaning 0 or 1 before the shift, is replaced by the By index.
                // Example: Get 1 and By 3 become 0 and 2, so element 2 is selected.
                if (iIndex1Get == 0)
                    iIndex1Get = iIndex1By;
                // Both remainders keep only their 4 and 8 bits, and when Get has neither bit the
                // By flags decide what the final switch returns. These SplitFlag calls come before
                // the later uses of iIndex2Get and iIndex2By, so any change made through ref
                // reaches MonthRangeIntoContext and the period choice.
                int iGet = (SplitFlag(ref iIndex2Get, 4) ? 4 : 0) | (SplitFlag(ref iIndex2Get, 8) ? 8 : 0);
                int iBy = (SplitFlag(ref iIndex2By, 4) ? 4 : 0) | (SplitFlag(ref iIndex2By, 8) ? 8 : 0);
                if (iGet == 0)
                    iGet = iBy;
                // No end-time argument is passed to MonthRangeIntoContext here, unlike funcV_AVG.
                Context tContext = SplitLPIntoContext(Temp[0], Temp[1], MonthRangeIntoContext(Temp[2], Temp[7], Temp[4], iIndex2Get.ToString(), null, Context));
                ContextApplyFwa(tContext);
                // The By remainder picks the period when it is a defined PeriodCountType value;
                // otherwise the period is Unknown and is resolved from the Get remainder below.
                TypedDataArray.PeriodCountType PeriodType = (Enum.IsDefined(typeof(TypedDataArray.PeriodCountType), iIndex2By) ? (TypedDataArray.PeriodCountType)iIndex2By : TypedDataArray.PeriodCountType.Unknown);
                switch (PeriodType)
                {
                    case TypedDataArray.PeriodCountType.Unknown:
                        // Get remainder 0, 1 or 2 selects Monthly, Weekly or Daily, and any other
                        // value leaves Unknown. In this branch tContext.DataRangeType stays as
                        // MonthRangeIntoContext set it, whereas the explicit cases below overwrite
                        // it.
                        switch (iIndex2Get)
                        {
                            case 0:
                                PeriodType = TypedDataArray.PeriodCountType.Monthly;
                                break;
                            case 1:
                                PeriodType = TypedDataArray.PeriodCountType.Weekly;
                                break;
                            case 2:
                                PeriodType = TypedDataArray.PeriodCountType.Daily;
                                break;
                        }
                        break;
                    case TypedDataArray.PeriodCountType.Daily:
                        // For daily counting the LP table is checked for a row with this facility,
                        // location and parameter and Hourly = 1. Only when such a row is found is
                        // the range switched to Hourly; otherwise it is left unchanged. The using
                        // block disposes the connection before the data is loaded.
                        using (Sql SqlDaily = new Sql())
                        {
                            if (SqlDaily != null && SqlDaily.ConnectionOpen && SqlDaily.ReadObject(dataFacility.FacilitySql("SELECT 1 FROM LP WHERE FacDir = '{0}' AND LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Hourly = 1", tContext.FacName, SqlDaily)) != null)
                                tContext.DataRangeType = Context.RangeType.Hourly;
                        }
                        break;
                    // Weekly counting reads seven-day data. Monthly and all longer periods read
                    // monthly data and leave the grouping to ApplyPeriodCount with the chosen
                    // PeriodType.
                    case TypedDataArray.PeriodCountType.Weekly:
                        tContext.DataRangeType = Context.RangeType.SevenDay;
                        break;
                    case TypedDataArray.PeriodCountType.Monthly:
                    case TypedDataArray.PeriodCountType.Quarterly:
                    case TypedDataArray.PeriodCountType.SemiAnnually:
                    case TypedDataArray.PeriodCountType.Annually:
                        tContext.DataRangeType = Context.RangeType.Monthly;
                        break;
                }
                // Normalization runs before ApplyPeriodCount, and the period count runs before the
                // limit, so the limit is tested against what ApplyPeriodCount leaves in the array.
                TypedDataArray TempTypedDataArray = new TypedDataArray(dataData.Range.Unknown, tContext, false, false);
                TempTypedDataArray.Normalize(tContext.DataMethod);
                TempTypedDataArray.ApplyPeriodCount(tContext, PeriodType);

                // Uses LimitType.Min, as funcV_MAV does. The switch below matches funcV_AVG's,
                // with iIndex1Get as the element index.
                TypedDataArray TempTypedDataArrayLimit = TempTypedDataArray.ToArrayLimit(GetValue(Temp[6], tContext), TypedDataArray.LimitType.Min);

                switch (iGet)
                {
                    case 0:
                        return new TypedData(TempTypedDataArrayLimit.Count);
                    case 4:
                        TypedData TempTypedData1 = TempTypedDataArrayLimit.ElementAtOrDefault(iIndex1Get);
                        if (TempTypedData1.Source.HasDateTime)
                            return new TypedData((TempTypedData1.Source.DateTime - tContext.DateTime).Days);
                        else
                            return TypedData.Blank;
                    case 8:
                        return TempTypedDataArrayLimit.ElementAtOrDefault(iIndex1Get);
                    case 12:
                        TypedData TempTypedData2 = TempTypedDataArrayLimit.ElementAtOrDefault(iIndex1Get);
                        if (TempTypedData2.Source.HasDateTime)
                            return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(TempTypedData2.Source.DateTime).TotalMinutes));
                        else
                            return TypedData.Blank;
                }
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Finds the hourly readings in one date range that lie beyond an upper or lower threshold.
        /// It reports their count, the hours spent beyond the thresholds, the hours until a chosen
        /// excursion, how long that excursion lasts, or the reading itself. A chosen excursion is
        /// either numbered by the caller or, when the number is 0, picked as the one followed by
        /// the longest gap.
        /// </summary>
        private static TypedData funcV_DLY(string strParameters, Context Context)
        {
            // V_DLY(locname,parname,day[.type],{greater than}[,{lower than}])
            // type: 0 = number of hours
            //       1 = time slot for the day
            //       2 = time until event (does not count event time)
            //       3 = time until event (includes event time)
            //       4 = data

            List<string> Temp = SplitParameters(strParameters);
            // Exactly five items are needed. Temp[0] feeds SplitLPIntoContext, Temp[1] the date
            // range, Temp[2] the packed day and type, and Temp[3] and Temp[4] the upper and lower
            // thresholds.
            if (Temp.Count == 5)
            {
                Context tContext = SplitLPIntoContext(Temp[0], null, DateRangeIntoContext(Temp[1], null, Context));
                TypedDataArray TempTypedDataArray = new TypedDataArray(dataData.Range.Hourly, tContext, true, true);

                bool bLowerThanStart = false;
                bool bLast = false;

                int i1Day = -1;
                int iType = 0;
                // SplitInt32 with 256 fills i1Day with the day number and iType with the type,
                // both taken from the evaluated Temp[2].
                SplitInt32(GetValue(Temp[2], Context).ToInt32(), 256, ref i1Day, ref iType);
                if (iType == 3 && i1Day == 0)
                { // at tEnd, if iType == 3, look at last event
                    bLast = true;
                }
                // Day numbers are 1-based, so day 0 becomes -1. For types 2, 3 and 4 that value
                // starts the longest-gap search below.
                i1Day--;
                TypedDataArray TempTypedDataArrayNew = new TypedDataArray(tContext);

                // Readings above the upper threshold (LimitType.Max) and below the lower one
                // (LimitType.Min) are merged, each only when its threshold is numeric. The list is
                // then sorted by timestamp so that a day index counts excursion readings in time
                // order.
                TypedData TempTypedData = GetValue(Temp[3], Context);
                if (TempTypedData.IsNumeric())
                    TempTypedDataArrayNew.AddRange(TempTypedDataArray.ToArrayLimit(TempTypedData, TypedDataArray.LimitType.Max));
                TypedData TempTypedData2 = GetValue(Temp[4], Context);
                if (TempTypedData2.IsNumeric())
                    TempTypedDataArrayNew.AddRange(TempTypedDataArray.ToArrayLimit(TempTypedData2, TypedDataArray.LimitType.Min));
                TempTypedDataArrayNew.Sort(new TypedData.CompareByDate());

                TypedData TempTypedDataFirst;
                // The reading in force at the start is the latest one before the start hour plus
                // one minute, so a reading stamped exactly on the hour still counts; for example,
                // a start at 06:00 gives a cutoff of 06:01.
                DateTime dTempDateTime = DateTimeEx.ToDateTimeHourly(tContext.DateTime);
                DateTime dTempDateTime1 = dTempDateTime.AddMinutes(1);
                TempTypedDataFirst = null;
                if (TempTypedDataFirst == null)
                {
                    // Rows whose DateTime text ends in 0000 are skipped, and only the listed Type
                    // codes are read. LocName and ParName go through SqlSafe before being spliced
                    // in, and {0} is left in the table name. Each Custom-range TypedDataArray in
                    // this method is built right after SqlString is reassigned, so that pair of
                    // lines must stay in order.
                    tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(dTempDateTime1) + "' ORDER BY DateTime DESC";
                    TempTypedDataFirst = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                    // bLowerThanStart records that the pre-start reading was already beyond a
                    // threshold and is dated before the start, meaning an excursion was under way
                    // when the range opened. Only type 3 reads it.
                    if (TempTypedData.IsNumeric() && TempTypedDataFirst > TempTypedData || TempTypedData2.IsNumeric() && TempTypedDataFirst < TempTypedData2)
                    {
                        if (TempTypedDataFirst.Source.DateTime < tContext.DateTime)
                            bLowerThanStart = true;
                    }
                }
                // With no day given, types 2 to 4 choose the excursion reading followed by the
                // longest gap to the next reading of any value. The strict comparison keeps the
                // earliest reading on ties, and i1Day stays -1 if no reading has a later one.
                if ((iType == 2 || iType == 3 || iType == 4) && i1Day == -1)
                { // seek the longest time between events
                    double TempAccTime = 0;
                    foreach (TypedData TempItem in TempTypedDataArrayNew)
                    {
                        if (TempItem.Source.HasDateTime)
                        {
                            // One query per excursion reading fetches the first reading after it,
                            // with the same Type and midnight filters.
                            tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(TempItem.Source.DateTime) + "' ORDER BY DateTime";
                            TypedData TempTypedData4 = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            if (TempTypedData4.Source.HasDateTime)
                            {
                                double TempInnerTime = (TempTypedData4.Source.DateTime - TempItem.Source.DateTime).TotalHours;
                                if (TempInnerTime > TempAccTime)
                                {
                                    TempAccTime = TempInnerTime;
                                    i1Day = TempTypedDataArrayNew.GetIndexOf(TempItem);
                                }
                            }
                        }
                    }
                }
                switch (iType)
                {
                    // Type 0 counts the numeric entries in the merged list, that is, the hourly
                    // readings beyond either threshold.
                    case 0: // number of hours
                        return TempTypedDataArrayNew.CountNumeric();
                    case 1: // time during day
                        // Type 1 adds, for each excursion reading, the hours until the next
                        // reading of any value. That next time is clamped to the hourly form of
                        // tContext.PriorTo, so nothing past the range end counts. Example:
                        // excursion readings at 10:00 and 14:00 whose next readings come at 11:00
                        // and 16:00 add 1 + 2 = 3.
                        double TempAccMinutes = 0;
                        dTempDateTime = DateTimeEx.ToDateTimeHourly(tContext.DateTime);
                        dTempDateTime1 = dTempDateTime.AddMinutes(1);
                        // If no excursion reading is stamped one minute past the start hour, the
                        // reading before the start is looked up. When it is beyond a threshold, it
                        // is inserted first, restamped at the start hour, so time already out of
                        // range at the start is included.
                        TempTypedDataFirst = TempTypedDataArrayNew.Find(item => item.Source.DateTime == dTempDateTime1);
                        if (TempTypedDataFirst == null)
                        {  // guess if first event data was good, then use it
                            tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(dTempDateTime1) + "' ORDER BY DateTime DESC";
                            TempTypedDataFirst = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            if (TempTypedData.IsNumeric() && TempTypedDataFirst > TempTypedData || TempTypedData2.IsNumeric() && TempTypedDataFirst < TempTypedData2)
                                TempTypedDataArrayNew.Insert(0, TempTypedDataFirst.WithSource(new TypedData.DataSource(tContext.FacName, tContext.LocName, tContext.ParName, dTempDateTime1.AddMinutes(-1))));
                        }
                        foreach (TypedData TempItem in TempTypedDataArrayNew)
                        {
                            if (TempItem.Source.HasDateTime)
                            {
                                tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(TempItem.Source.DateTime) + "' ORDER BY DateTime";
                                TypedData TempTypedData3 = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                                if (TempTypedData3.Source.HasDateTime && TempTypedData3.Source.DateTime > DateTimeEx.ToDateTimeHourly(tContext.PriorTo))
                                    TempTypedData3.Source.DateTime = DateTimeEx.ToDateTimeHourly(tContext.PriorTo);
                                if (TempTypedData3.Source.HasDateTime)
                                    TempAccMinutes += (TempTypedData3.Source.DateTime - TempItem.Source.DateTime).TotalHours;
                            }
                        }
                        return new TypedData(TempAccMinutes);
                    case 2: // time in hours till event
                        // Type 2 returns the hours from one millisecond after the start to the
                        // selected excursion reading, or Blank when that reading has no timestamp.
                        TypedData TimeTempTypedData2 = TempTypedDataArrayNew.ElementAtOrDefault(i1Day);
                        if (!TimeTempTypedData2.Source.HasDateTime)
                            return TypedData.Blank;
                        return new TypedData((TimeTempTypedData2.Source.DateTime - tContext.DateTime.AddMilliseconds(1)).TotalHours);
                    case 3: // time in hours until event ends
                        // Type 3 measures from the selected excursion reading to the reading that
                        // ends it, and an index past the end of the list returns Blank.
                        if (i1Day > TempTypedDataArrayNew.Count - 1)
                            return TypedData.Blank;
                        TypedData TimeOutTempTypedData = TempTypedDataArrayNew.ElementAtOrDefault(i1Day);
                        // bLast is set for the last excursion reading (or already for day 0), and
                        // it requires the ending reading to be back within a threshold. For any
                        // other reading the very next reading of any value ends the event.
                        if (i1Day == TempTypedDataArrayNew.Count - 1)
                            bLast = true;
                        else if (i1Day > TempTypedDataArray.Count - 1)
                            bLast = true;
                        if (bLowerThanStart && TempTypedDataArrayNew.Count == 0)
                            TimeOutTempTypedData.Source.DateTime = tContext.DateTime;
                        if (TimeOutTempTypedData.Source.HasDateTime)
                        {
                            string TempSqlCondition = null;
                            if (bLast)
                            {
                                // When both limits are numeric, the end condition follows the
                                // limit that the event is beyond.
                                if (TempTypedData.IsNumeric())
                                    TempSqlCondition = " AND Value <= " + TempTypedData.ToStringFull();
                                if (TempTypedData2.IsNumeric() && !(TempTypedData.IsNumeric() && TimeOutTempTypedData > TempTypedData))
                                    TempSqlCondition = " AND Value >= " + TempTypedData2.ToStringFull();
                            }
                            tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(TimeOutTempTypedData.Source.DateTime) + "'" + TempSqlCondition + " ORDER BY DateTime";
                            TypedData TempTypedDataNext = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            // Minutes are truncated to a whole number before the division by 60,
                            // so 95.5 minutes gives 95 / 60 ≈ 1.583 hours. When there is no
                            // following reading the result is 0, not Blank.
                            if (TempTypedDataNext.Source.HasDateTime)
                                return new TypedData((int)(TempTypedDataNext.Source.DateTime - TimeOutTempTypedData.Source.DateTime).TotalMinutes / 60f);
                        }
                        return new TypedData(0);
                    case 4: // data at event start
                        // Type 4 returns the selected excursion reading itself; other types fall
                        // through to Blank.
                        return TempTypedDataArrayNew.ElementAtOrDefault(i1Day);
                }
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Walks the hourly readings of one range as a two-state machine, inside or outside an
        /// excursion beyond the thresholds. It counts and times excursions and, for one selected
        /// excursion, returns its start offset, its length, or its maximum, minimum or average. An
        /// excursion still open at the end of the day is followed into later readings with one
        /// query per step.
        /// </summary>
        private static TypedData funcV_DLYM(string strParameters, Context Context)
        {
            // V_DLYM(locname,parname,day[.type],{greater than},{lower than})
            // type: 0 = number of events
            //       1 = time during day (hours)
            //       2 = hours from tStart to event
            //       3 = hours from tEnd until end of event
            //       4 = Max during event
            //       5 = Min during event
            //       6 = Avg during event

            List<string> Temp = SplitParameters(strParameters);
            // Needs five items laid out as in funcV_DLY.
            if (Temp.Count == 5)
            {
                Context tContext = SplitLPIntoContext(Temp[0], null, DateRangeIntoContext(Temp[1], null, Context));
                TypedDataArray TempTypedDataArray = new TypedDataArray(dataData.Range.Hourly, tContext, true, true);

                bool bLowerThanStart = false;
                bool bAlert = false;
                bool bAlertLongest = false;
                bool bAlertMax = false;
                bool bAlertMin = false;
                bool bAlertMaximum = false;

                int i1Day = -1;
                int iType = GetValue(Temp[2], Context).ToInt32();
                // Int32.MaxValue - 2 is a marker set by the recursive call below. It turns on
                // bAlert, so the method returns the 1-based number of the longest excursion
                // instead of a type result.
                if (iType == Int32.MaxValue - 2)
                {
                    bAlert = true;
                    iType = 0;
                }
                // SplitInt32 with 256 fills i1Day with the event number and iType with the type.
                SplitInt32(iType, 256, ref i1Day, ref iType);
                int iResultsNear = 0;
                int iResults = 0;
                int iStart = 0;
                int iEvents = 0;
                TypedData TempTypedData = TypedData.Blank;
                TypedDataArray TempTypedDataArrayNew = new TypedDataArray(tContext);

                int iMaximumLongestTime = 0;

                // Types above 1 keep i1Day 1-based, because iResultsNear is incremented when an
                // excursion starts and compared right after, so the n-th excursion has
                // iResultsNear n. Types 0 and 1 shift it down by one.
                if (iType > 1)
                { // day:value, verify day index
                    // Event 0 means the longest excursion. Type 3 then asks for its length
                    // directly in alert mode; other types re-evaluate this same call with Temp[2]
                    // set to the marker to learn its number, and return Blank if none is found.
                    if (i1Day == 0)
                    {
                        if (iType == 3)
                        {
                            bAlert = true;
                            bAlertLongest = true;
                            iType = 0;
                        }
                        else
                        {
                            // TempParams is the same list as Temp, so the joined text below
                            // already carries the marker in slot 2.
                            List<string> TempParams = Temp;
                            Temp[2] = (Int32.MaxValue - 2).ToString();
                            string TempButtonType = "";
                            bool TempFirst = true;
                            foreach (string TempItem in TempParams)
                            {
                                if (!TempFirst)
                                    TempButtonType += ",";
                                TempButtonType += TempItem;
                                if (TempFirst) TempFirst = false;
                            }
                            i1Day = (int)GetValue("V_DLYM(" + TempButtonType + ")", Context);
                            if (i1Day <= 0) return TypedData.Blank;
                        }
                    }
                } else
                    i1Day--;
                // Types 5 and 6 are folded into type 4 with a flag. Type 4 tracks the maximum
                // starting from Blank, 5 the minimum starting from TypedData.MaxValue, and 6
                // (bAlertMaximum) collects readings to average. All three share the type-4 return
                // paths.
                if (iType == 4)
                    bAlertMax = true;
                if (iType == 5)
                {
                    iType = 4;
                    bAlertMin = true;
                    TempTypedData = new TypedData(TypedData.MaxValue);
                }
                if (iType == 6)
                {
                    iType = 4;
                    bAlertMaximum = true;
                    TempTypedData = new TypedData(0);
                }

                // A blank upper threshold becomes TypedData.MaxValue so the upper comparisons have
                // a value; the lower threshold is used as evaluated.
                TypedData TempTypedDataMax = GetValue(Temp[3], Context);
                if (TempTypedDataMax.IsBlank())
                    TempTypedDataMax = new TypedData(TypedData.MaxValue);
                TypedData TempTypedDataMin = GetValue(Temp[4], Context);

                // As in funcV_DLY, the reading in force at the start is the latest one before the
                // start hour plus one minute.
                DateTime dTempDateTime = DateTimeEx.ToDateTimeHourly(tContext.DateTime).AddMinutes(1);
                TypedData TempTypedDataFirst = null;
                if (TempTypedDataFirst == null)
                {
                    tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(dTempDateTime) + "' ORDER BY DateTime DESC";
                    TempTypedDataFirst = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                    // An excursion already under way at the start sets bLowerThanStart while
                    // iStart and iResultsNear stay 0. It is therefore timed from minute 0 but
                    // never matches a numbered event.
                    if (TempTypedDataMax.IsNumeric() && TempTypedDataFirst > TempTypedDataMax || TempTypedDataMin.IsNumeric() && TempTypedDataFirst < TempTypedDataMin)
                    {
                        if (TempTypedDataFirst.Source.DateTime < tContext.DateTime)
                            bLowerThanStart = true;
                    }
                }

                // TempTypedDataLast keeps the last hourly reading for the end-of-day step after
                // the loop.
                TypedData TempTypedDataLast = null;
                foreach (TypedData TempItem in TempTypedDataArray)
                {
                    TempTypedDataLast = TempItem;
                    // Inside an excursion and still beyond a threshold: only the selected event
                    // updates the running maximum, minimum or average list.
                    if (bLowerThanStart)
                    {
                        if (TempTypedDataMax.IsNumber() && TempItem > TempTypedDataMax || TempTypedDataMin.IsNumber() && TempItem < TempTypedDataMin)
                        {
                            if (iResultsNear != i1Day) continue;
                            if (bAlertMax && TempItem > TempTypedData || bAlertMin && TempItem < TempTypedData)
                                TempTypedData = TempItem;
                            if (bAlertMaximum)
                                TempTypedDataArrayNew.Add(TempItem);
                            continue;
                        }
                    }
                    // Inside an excursion and back within a threshold: the excursion ends here.
                    // Its length iThisMinutes - iStart, in minutes from the range start, is added
                    // to iEvents and, in alert mode, compared with the longest so far. The
                    // selected event then returns for types 2, 3 and 4. Example: a start at 03:00
                    // and a return at 05:00 give 300 - 180 = 120 minutes, which is 2.0 hours for
                    // type 3.
                    if (bLowerThanStart)
                    {
                        if (TempTypedDataMax.IsNumber() && TempItem <= TempTypedDataMax || TempTypedDataMin.IsNumber() && TempItem >= TempTypedDataMin)
                        {
                            int iThisMinutes = (int)(TempItem.Source.DateTime - tContext.DateTime).TotalMinutes;
                            if (bAlert && iThisMinutes - iStart > iMaximumLongestTime)
                            {
                                iResults = iResultsNear;
                                iMaximumLongestTime = iThisMinutes - iStart;
                            }
                            iEvents += iThisMinutes - iStart;
                            if (TempTypedDataMax.IsNumber() && TempItem <= TempTypedDataMax || TempTypedDataMin.IsNumber() && TempItem >= TempTypedDataMin)
                                bLowerThanStart = false;
                            if (iResultsNear != i1Day) continue;
                            if (iType == 2)
                                return new TypedData(iStart / 60f);
                            if (iType == 4)
                            {
                                if (bAlertMaximum)
                                    return TempTypedDataArrayNew.Avg();
                                return TempTypedData;
                            }
                            if (iType == 3)
                            {
                                iEvents = iThisMinutes - iStart;
                                return new TypedData(iEvents / 60f);
                            }
                            continue;
                        }
                    }
                    // Outside an excursion and beyond a threshold: a new excursion starts.
                    // iResultsNear counts it, the selected one seeds its statistics with this
                    // reading, and iStart records its minute offset from the range start.
                    if (!bLowerThanStart)
                    {
                        if (TempTypedDataMax.IsNumber() && TempItem > TempTypedDataMax || TempTypedDataMin.IsNumber() && TempItem < TempTypedDataMin)
                        {
                            bLowerThanStart = true;
                            iResultsNear++;
                            if (iResultsNear == i1Day)
                            {
                                if (bAlertMax && TempTypedDataMax.IsNumber() && TempItem > TempTypedData || bAlertMin && TempTypedDataMin.IsNumber() && TempItem < TempTypedData)
                                    TempTypedData = TempItem;
                                if (bAlertMaximum)
                                    TempTypedDataArrayNew.Add(TempItem);
                            }
                            iStart = (int)(TempItem.Source.DateTime - tContext.DateTime).TotalMinutes;
                        }
                    }
                }

                // Still inside an excursion when the hourly data runs out, so the event is open at
                // the end of the range's day.
                if (bLowerThanStart)
                {
                    if (bAlert)
                    {
                        // Alert mode looks for the first later reading back within the threshold
                        // that was crossed. The lower-limit condition replaces the upper one
                        // unless the last known reading is above the upper limit. When no such
                        // reading exists, Blank is returned.
                        string TempSqlCondition = null;
                        if (TempTypedDataMax.IsNumeric())
                            TempSqlCondition = " AND Value <= " + TempTypedDataMax.ToStringFull();
                        if (TempTypedDataMin.IsNumeric() && !((TempTypedDataLast ?? TempTypedDataFirst) > TempTypedDataMax))
                            TempSqlCondition = " AND Value >= " + TempTypedDataMin.ToStringFull();
                        // The cutoff is one millisecond before the next day, so the search starts
                        // on the following day.
                        tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(tContext.DateTime.AddDays(1).AddMilliseconds(-1)) + "'" + TempSqlCondition + " ORDER BY DateTime";
                        TypedData TempTypedDataNext = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();

                        if (TempTypedDataNext.Source.HasDateTime)
                        {
                            // The length is the whole days between the reading dates from ToJulian
                            // times 1440, plus the next reading's minute of day, minus iStart.
                            // Example: last reading on the start day, next in-limit reading at
                            // 02:30 on the following day, iStart 1200 (20:00): 1440 + 150 - 1200 =
                            // 390 minutes.
                            if (TempTypedDataLast != null)
                                iEvents = (DateTimeEx.ToJulian(TempTypedDataNext.Source.DateTime) - (DateTimeEx.ToJulian(TempTypedDataLast.Source.DateTime))) * 1440 + (int)(TempTypedDataNext.Source.DateTime - TempTypedDataNext.Source.DateTime.Date).TotalMinutes - iStart;
                            else
                                iEvents = (DateTimeEx.ToJulian(TempTypedDataNext.Source.DateTime) - (DateTimeEx.ToJulian(tContext.DateTime))) * 1440 + (int)(TempTypedDataNext.Source.DateTime - TempTypedDataNext.Source.DateTime.Date).TotalMinutes - iStart;
                            if (iEvents > iMaximumLongestTime)
                            {
                                iResults = iResultsNear;
                                iMaximumLongestTime = iEvents;
                            }
                        }
                        else
                            return TypedData.Blank;

                    }
                    // For type 1 an open excursion counts only up to the end of the day, that is
                    // 1440 - iStart minutes; for example, a start at 22:00 adds 120.
                    iEvents += 1440 - iStart;
                    if (iResultsNear == i1Day)
                    {
                        if (iType == 2)
                            return new TypedData(iStart / 60f);
                        // For the selected open event, types 3 and 4 step forward one reading per
                        // query past the day end while readings stay beyond either threshold,
                        // updating the statistics on the way. Running out of readings returns that
                        // blank reading.
                        if (iType == 4 || iType == 3)
                        {
                            tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(tContext.DateTime.AddDays(1).AddMilliseconds(-1)) + "' ORDER BY DateTime";
                            TypedData TempTypedDataEvent = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            while (!TempTypedDataEvent.IsBlank() && (TempTypedDataEvent > TempTypedDataMax || TempTypedDataEvent < TempTypedDataMin))
                            {
                                if (bAlertMax && TempTypedDataEvent > TempTypedData || bAlertMin && TempTypedDataEvent < TempTypedData)
                                    TempTypedData = TempTypedDataEvent;
                                if (bAlertMaximum)
                                    TempTypedDataArrayNew.Add(TempTypedDataEvent);
                                tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(TempTypedDataEvent.Source.DateTime) + "' ORDER BY DateTime";
                                TempTypedDataEvent = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            }
                            if (TempTypedDataEvent.IsBlank())
                                return TempTypedDataEvent;

                            if (iType == 4)
                            {
                                if (bAlertMaximum)
                                    return TempTypedDataArrayNew.Avg();
                                return TempTypedData;
                            }
                            // The type 3 length is counted from the range start day, so the 20:00
                            // to 02:30 example gives 390 minutes, which is 6.5 hours.
                            iEvents = (DateTimeEx.ToJulian(TempTypedDataEvent.Source.DateTime) - (DateTimeEx.ToJulian(tContext.DateTime))) * 1440 + ((int)(TempTypedDataEvent.Source.DateTime - TempTypedDataEvent.Source.DateTime.Date).TotalMinutes - iStart);
                            return new TypedData(iEvents / 60f);
                        }
                    }
                }
                // Alert mode returns the longest excursion's hours when it was asked for through
                // event 0 and type 3, and otherwise its 1-based number for the recursive caller.
                // Type 0 returns the number of excursions started in the range, and type 1 the
                // total hours beyond the thresholds. When the selected event never occurs, types 2
                // to 4 end up at Blank.
                if (bAlert)
                {
                    if (bAlertLongest)
                        return new TypedData(iMaximumLongestTime / 60f);
                    return new TypedData(iResults);
                }
                if (iType == 0)
                    return new TypedData(iResultsNear);
                if (iType == 1)
                    return new TypedData(iEvents / 60f);
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Takes the V_DLYM argument shape and works from a list of excursion starts taken from the
        /// hourly data, then queries when each event ends. Type 1 is handed to V_DLY, and types 4
        /// to 6 reload hourly data narrowed to the chosen event.
        /// </summary>
        private static TypedData _funcV_DLYM(string strParameters, Context Context)
        {
            // V_DLYM(locname,parname,day[.type],{greater than},{lower than})
            // type: 0 = number of events
            //       1 = time during day (hours)
            //       2 = hours from tStart to event
            //       3 = hours until end of event
            //       4     Max during event
            //       5     Min during event
            //       6     Avg during event

            List<string> Temp = SplitParameters(strParameters);
            if (Temp.Count == 5)
            {
                Context tContext = SplitLPIntoContext(Temp[0], null, DateRangeIntoContext(Temp[1], null, Context));
                TypedDataArray TempTypedDataArray = new TypedDataArray(dataData.Range.Hourly, tContext, true, true);

                int i1Day = -1;
                int iType = 0;
                // The event number is 1-based, so 0 becomes -1, which asks for the longest event
                // for types 2 to 6.
                SplitInt32(GetValue(Temp[2], Context).ToInt32(), 256, ref i1Day, ref iType);
                i1Day--;
                // Type 1 re-evaluates the unchanged argument text as V_DLY, which reads the same
                // packed Temp[2] and so answers with its own type 1.
                if (iType == 1)
                    return GetValue("V_DLY(" + strParameters + ")", Context);

                TypedDataArray TempTypedDataArrayNew = new TypedDataArray(tContext);

                TypedData TempTypedData = GetValue(Temp[3], Context);
                TypedData TempTypedData2 = GetValue(Temp[4], Context);

                // If no entry is stamped one minute past the start hour, the latest reading before
                // that time is fetched and put first when it is beyond a threshold.
                DateTime dTempDateTime = DateTimeEx.ToDateTimeHourly(tContext.DateTime).AddMinutes(1);
                TypedData TempTypedDataFirst = TempTypedDataArrayNew.Find(item => item.Source.DateTime == dTempDateTime);
                if (TempTypedDataFirst == null)
                {
                    tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime < '" + DateTimeEx.ToYYYYMMDDHHMM(dTempDateTime) + "' ORDER BY DateTime DESC";
                    TempTypedDataFirst = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                    if (TempTypedData.IsNumeric() && TempTypedDataFirst > TempTypedData || TempTypedData2.IsNumeric() && TempTypedDataFirst < TempTypedData2)
                        TempTypedDataArrayNew.Insert(0, TempTypedDataFirst);
                }
                // MaxStart entries for the upper threshold and MinStart entries for the lower one
                // are added, each only when its threshold is numeric, and the whole list is sorted
                // by timestamp.
                if (TempTypedData.IsNumeric())
                    TempTypedDataArrayNew.AddRange(TempTypedDataArray.ToArrayLimit(TempTypedData, TypedDataArray.LimitType.MaxStart));
                if (TempTypedData2.IsNumeric())
                    TempTypedDataArrayNew.AddRange(TempTypedDataArray.ToArrayLimit(TempTypedData2, TypedDataArray.LimitType.MinStart));
                TempTypedDataArrayNew.Sort(new TypedData.CompareByDate());

                // The first sorted entry is removed when its timestamp equals that of the
                // pre-start reading.
                if (TempTypedDataArrayNew.Count > 0)
                {
                    if (TempTypedDataArrayNew[0].Source.HasDateTime && TempTypedDataFirst.Source.HasDateTime && TempTypedDataArrayNew[0].Source.DateTime == TempTypedDataFirst.Source.DateTime)
                        TempTypedDataArrayNew.RemoveAt(0);
                }
                // Without an event number, types 2 to 6 pick the event whose end is furthest from
                // its start, the end being the first later reading back within the crossed
                // threshold. Ties keep the earlier event.
                if ((iType == 2 || iType == 3 || iType == 4 || iType == 5 || iType == 6) && i1Day == -1)
                { // seek the longest time between events
                    double TempDoubleValue = 0;
                    foreach (TypedData TempItem in TempTypedDataArrayNew)
                    {
                        if (TempItem.Source.HasDateTime)
                        {
                            string TempSqlConditions = null;
                            // The end condition follows the threshold crossed: an entry above the
                            // upper limit ends at a reading at or below that limit, and any other
                            // entry ends at a reading at or above the lower limit.
                            if (TempTypedData.IsNumeric() && TempItem > TempTypedData)
                                TempSqlConditions = " AND Value <= " + TempTypedData.ToStringFull();
                            else
                                TempSqlConditions = " AND Value >= " + TempTypedData2.ToStringFull();

                            tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(TempItem.Source.DateTime) + "'" + TempSqlConditions + " ORDER BY DateTime";
                            TypedData TempTypedData4 = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            if (TempTypedData4.Source.HasDateTime)
                            {
                                double TempInnerTime = (TempTypedData4.Source.DateTime - TempItem.Source.DateTime).TotalHours;
                                if (TempInnerTime > TempDoubleValue)
                                {
                                    TempDoubleValue = TempInnerTime;
                                    i1Day = TempTypedDataArrayNew.IndexOf(TempItem);
                                }
                            }
                        }
                    }
                }
                switch (iType)
                {
                    // Type 0 counts the numeric entries in the start list.
                    case 0: // number of events
                        return TempTypedDataArrayNew.CountNumeric();
                    case 2: // time in hours till event
                        // Type 2 returns the hours from one millisecond after the start to the
                        // selected event, or Blank if it has no timestamp.
                        TypedData TempTypedData1 = TempTypedDataArrayNew.ElementAtOrDefault(i1Day);
                        if (!TempTypedData1.Source.HasDateTime)
                            return TypedData.Blank;
                        return new TypedData((TempTypedData1.Source.DateTime - tContext.DateTime.AddMilliseconds(1)).TotalHours);
                    case 3: // time in hours until event ends
                    case 4: // Max in event
                    case 5: // Min in event
                    case 6: // Avg in event
                        // Types 3 to 6 find the selected event's end as above. They then set
                        // tContext to run from the event start to its end, before the hourly array
                        // is built, so Max, Min and Avg read only that window. Type 3 returns the
                        // hours between the two times.
                        TypedData TempTypedData3 = TempTypedDataArrayNew.ElementAtOrDefault(i1Day);
                        if (TempTypedData3.Source.HasDateTime)
                        {
                            string TempSqlConditions = null;
                            if (TempTypedData.IsNumeric() && TempTypedData3 > TempTypedData)
                                TempSqlConditions = " AND Value <= " + TempTypedData.ToStringFull();
                            else
                                TempSqlConditions = " AND Value >= " + TempTypedData2.ToStringFull();

                            tContext.SqlString = "SELECT TOP 1 Value, Type, DateTime FROM \"{0}Data\" WHERE LocName = '" + tContext.LocName.SqlSafe() + "' AND ParName = '" + tContext.ParName.SqlSafe() + "' AND Type IN (0,2,4,5,6,8) AND RIGHT(DateTime,4) <> '0000' AND DateTime > '" + DateTimeEx.ToYYYYMMDDHHMM(TempTypedData3.Source.DateTime) + "'" + TempSqlConditions + " ORDER BY DateTime";
                            TypedData TempTypedDataNext = new TypedDataArray(dataData.Range.Custom, tContext, false, false).FirstOrDefault();
                            if (TempTypedDataNext.Source.HasDateTime)
                            {
                                tContext.DateTime = TempTypedData3.Source.DateTime;
                                tContext.PriorTo = TempTypedDataNext.Source.DateTime;
                                switch (iType)
                                {
                                    case 3: return new TypedData((TempTypedDataNext.Source.DateTime - TempTypedData3.Source.DateTime).TotalHours);
                                    case 4: return new TypedDataArray(dataData.Range.Hourly, tContext, true, false).Max();
                                    case 5: return new TypedDataArray(dataData.Range.Hourly, tContext, true, false).Min();
                                    case 6: return new TypedDataArray(dataData.Range.Hourly, tContext, true, false).Avg();
                                }
                            }
                        }
                        // Blank when the selected event has no timestamp or no ending reading is
                        // found.
                        return TypedData.Blank;
                }
            }
            return TypedData.Blank;
        }

        /// <summary>
        /// Runs the same steps as funcV_AVG (average over the month-style range, normalize, limit,
        /// then pick by flags) except that the limit uses LimitType.Min.
        /// </summary>
        private static TypedData funcV_MAV(string strParameters, Context Context)
        {
            // V_MAV(locname,parname,startdate,starttime,enddate,endtime,limit)

            List<string> Temp = SplitParameters(strParameters);
            // Six items get a trailing null and then a null at slot 1, reaching the same
            // eight-slot layout as funcV_AVG.
            if (Temp.Count == 6)
                Temp.Add(null);
            if (Temp.Count == 7)
                Temp.Insert(1, null);
            if (Temp.Count == 8)
            {
                int i1Get = 0;
                int i2Get = 0;
                // SplitInt32 with 256 divides the evaluated Temp[3] into a 1-based index and a
                // flag part, and the index is shifted to 0-based with 0 staying 0.
                SplitInt32(GetValue(Temp[3], Context).ToInt32(), 256, ref i1Get, ref i2Get);
                if (i1Get > 0)
                    i1Get--;
                int iGet = (SplitFlag(ref i2Get, 4) ? 4 : 0) | (SplitFlag(ref i2Get, 8) ? 8 : 0);
                Context tContext = SplitLPIntoContext(Temp[0], Temp[1], MonthRangeIntoContext(Temp[2], Temp[7], Temp[4], i2Get.ToString(), Temp[5], Context));
                ContextApplyFwa(tContext);
                TypedDataArray TempTypedDataArray = new TypedDataArray(dataData.Range.Unknown, tContext, false, true);
                TypedData TempTypedData;
                if (tContext.DataRangeType == Context.RangeType.SevenDay)
                    TempTypedData = TempTypedDataArray.Avg();
                else
                    TempTypedData = TempTypedDataArray.Avg(tContext.DataAvgType);
                TempTypedDataArray.Clear();
                TempTypedDataArray.Add(TempTypedData.WithSource(tContext.DataSource));
                TempTypedDataArray.Normalize(tContext.DataMethod);

                // This LimitType.Min is the only difference from funcV_AVG, which passes
                // LimitType.Max.
                TypedDataArray TempTypedDataArrayLimit = TempTypedDataArray.ToArrayLimit(GetValue(Temp[6], tContext), TypedDataArray.LimitType.Min);

                // Flag 0 gives the count of items that passed the limit, 4 whole days from the
                // context start, 8 the item, and 12 its floored hourly minutes of the day.
                switch (iGet)
                {
                    case 0:
                        return new TypedData(TempTypedDataArrayLimit.Count);
                    case 4:
                        TypedData TempTypedData1 = TempTypedDataArrayLimit.ElementAtOrDefault(i1Get);
                        if (TempTypedData1.Source.HasDateTime)
                            return new TypedData((TempTypedData1.Source.DateTime - tContext.DateTime).Days);
                        else
                            return TypedData.Blank;
                    case 8:
                        return TempTypedDataArrayLimit.ElementAtOrDefault(i1Get);
                    case 12:
                        TypedData TempTypedData2 = TempTypedDataArrayLimit.ElementAtOrDefault(i1Get);
                        if (TempTypedData2.Source.HasDateTime)
                            return new TypedData(Math.Floor(DateTimeEx.TimeOfDayHourly(TempTypedData2.Source.DateTime).TotalMinutes));
                        else
                            return TypedData.Blank;
                }
            }
            return TypedData.Blank;
        }
    }
}
