using System;
using System.Data.SqlTypes;
using System.Globalization;
namespace ZendeLia
{
    public static class DateTimeEx
    {
        public static DateTime FromDateTime(this DateTime theDate, int Hour, int Minute, int Second)
        {
            return FromDateTime(theDate, Hour, Minute, Second, 0);
        }
        public static DateTime FromDateTime(this DateTime theDate, int Hour, int Minute, int Second, int Millisecond)
        {
            return new DateTime(theDate.Year, theDate.Month, theDate.Day, Hour, Minute, Second, Millisecond);
        }
        public static int IncludeCentury(int Year)
        {
            if (Year >= 0 && Year < 100)
            {
                DateTime now = DateTime.Today;
                Year += now.Year / 100 * 100;
                if (Year > now.Year + 50)
                {
                    Year -= 100;
                }
            }
            return Year;
        }
        public static int ToJulian(this DateTime dt)
        {
            if (dt == default(DateTime))
            {
                return 0;
            }
            TimeSpan elapsed = dt - default(DateTime);
            return elapsed.Days + 1721426;
        }
        public static long ToCJTimeDate(this DateTime dt)
        {
            int julian = dt.Date.ToJulian();
            double timeofday = dt.TimeOfDay.TotalMinutes;
            return ((long)julian << 32) | (uint)timeofday;          //high 32 bits: julian; low 32 bits: minutes of day
        }
        public static DateTime ToDateTimeHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
            {
                return dt;
            }
            else if (dt.Millisecond == 1)
            {
                return dt;
            }
            else
            {
                return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0, 1);
            }
        }
        public static DateTime ToDateTimeNonHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
            {
                return dt;
            }
            else
            {
                //Non-Hourly Date:  Date (dd/mm/yyyy) with millisecond = 0
                return new DateTime(dt.Year, dt.Month, dt.Day);
            }
        }
        public static DateTime DateHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
            {
                return dt;
            }
            else if (dt.Hour == 0 && dt.Minute == 0 && dt.Millisecond != 0)
            {																//hourly unless timeofday = 00:00:00
                return dt.Date.AddDays(-1);									//rolled back from midnight 
            }
            else
            {
                return dt.Date;												//nornal date
            }
        }
        public static DateTime DateTimeHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
            {
                return dt;
            }
            else if (dt.Hour == 0 && dt.Minute == 0 && dt.Millisecond != 0)
            {																//hourly unless timeofday = 00:00:00
                return dt.AddDays(-1);										//rolled back from midnight 
            }
            else
            {
                return dt;													//nornal date
            }
        }
        public static TimeSpan TimeOfDayHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
            {
                return TimeSpan.Zero;
            }
            else if (dt.Hour == 0 && dt.Minute == 0 && dt.Millisecond != 0)
            {
                return new TimeSpan(1, 0, 0, 0, 1);//day 1, millisecond 1
            }
            else if (dt.Hour == 0 && dt.Minute == 0 && dt.Millisecond == 0)
            {
                return TimeSpan.Zero;
            }
            else
            {
                return dt.ToDateTimeHourly().TimeOfDay;
            }
        }
        public static bool IsSameMonth(this DateTime theDate, DateTime CompareDate)
        {
            return (theDate.Year == CompareDate.Year) && (theDate.Month == CompareDate.Month);
        }
        public static bool IsSameDay(this DateTime theDate, DateTime CompareDate)
        {
            return (theDate.Year == CompareDate.Year) && (theDate.Month == CompareDate.Month) && (theDate.Day == CompareDate.Day);
        }
        public static bool IsSameHour(this DateTime theDate, DateTime CompareDate)
        {
            return (theDate.Year == CompareDate.Year) && (theDate.Month == CompareDate.Month) && (theDate.Day == CompareDate.Day) && (theDate.Hour == CompareDate.Hour);
        }
        public static bool IsSameMinute(this DateTime theDate, DateTime CompareDate)
        {
            return (theDate.Year == CompareDate.Year) && (theDate.Month == CompareDate.Month) && (theDate.Day == CompareDate.Day)
                && (theDate.Hour == CompareDate.Hour) && (theDate.Minute == CompareDate.Minute);
        }
        public static bool IsSameSecond(this DateTime theDate, DateTime CompareDate)
        {
            return (theDate.Year == CompareDate.Year) && (theDate.Month == CompareDate.Month) && (theDate.Day == CompareDate.Day)
                        && (theDate.Hour == CompareDate.Hour) && (theDate.Minute == CompareDate.Minute) && (theDate.Second == CompareDate.Second);
        }
        public static bool IsSqlDateTime(this DateTime theDate)
        {
            return (theDate > (DateTime)SqlDateTime.MinValue) && (theDate < (DateTime)SqlDateTime.MaxValue);
        }
        public static DateTime NextDayOfWeek(this DateTime dt, DayOfWeek dow)
        {
            DateTime result = dt.AddDays(1);
            int daysToAdd = ((int)dow - (int)result.DayOfWeek + 7) % 7;
            return result.AddDays(daysToAdd);
        }
        public static DateTime PreviousDayOfWeek(this DateTime dt, DayOfWeek dow)
        {
            DateTime result = dt.AddDays(-1);
            int daysToSubtract = ((int)dow - (int)result.DayOfWeek - 7) % 7;
            return result.AddDays(daysToSubtract);
        }
        public enum MonthRule
        {
            Calendar,
            Saturday,
            Wednesday,
            FirstOfMonthFourWeek,
            FirstOfMonthWholeMonth,
            FullWeek = 6,
        }
        public static DateTime FirstOfMonth(this DateTime dt)
        {
            return FirstOfMonth(dt, MonthRule.Calendar);
        }
        public static DateTime FirstOfMonth(this DateTime dt, MonthRule monthRule)
        {
            if (dt.Equals(default(DateTime)))
            {							//empty date
                return dt;
            }
            switch (monthRule)
            {
                case MonthRule.Calendar:
                    return new DateTime(dt.Year, dt.Month, 1);
                case MonthRule.FirstOfMonthWholeMonth:
                    return new DateTime(dt.Year, dt.Month, 1);
                case MonthRule.Saturday:
                    DateTime SatFirstOfMonth = new DateTime(dt.Year, dt.Month, 1);
                    //move to Sunday of the first of the month
                    DateTime FirstDayOfMonth1 = SatFirstOfMonth.AddDays(0 - (int)SatFirstOfMonth.DayOfWeek);
                    //move to Sunday of first of the next month
                    DateTime SatFirstOfNextMonth = SatFirstOfMonth.AddMonths(1);
                    DateTime FirstDayOfMonth2 = SatFirstOfNextMonth.AddDays(0 - (int)SatFirstOfNextMonth.DayOfWeek);
                    //Use the later Sunday to make sure you've got the right month
                    return (dt < FirstDayOfMonth2) ? FirstDayOfMonth1 : FirstDayOfMonth2;
                case MonthRule.Wednesday:
                    DateTime WedFirstOfMonth = new DateTime(dt.Year, dt.Month, 1);
                    //move to Sunday of the first of the month
                    DateTime FirstDayOfMonth3 = WedFirstOfMonth.AddDays(((int)WedFirstOfMonth.DayOfWeek > 3 ? 7 : 0) - (int)WedFirstOfMonth.DayOfWeek);
                    //move to Sunday of first of the next month
                    DateTime WedFirstOfNextMonth = WedFirstOfMonth.AddMonths(1);
                    DateTime FirstDayOfMonth4 = WedFirstOfNextMonth.AddDays(((int)WedFirstOfNextMonth.DayOfWeek > 3 ? 7 : 0) - (int)WedFirstOfNextMonth.DayOfWeek);
                    //A date before this month's Sunday belongs to the previous month
                    if (dt < FirstDayOfMonth3)
                    {
                        DateTime WedFirstOfPrevMonth = WedFirstOfMonth.AddMonths(-1);
                        return WedFirstOfPrevMonth.AddDays(((int)WedFirstOfPrevMonth.DayOfWeek > 3 ? 7 : 0) - (int)WedFirstOfPrevMonth.DayOfWeek);
                    }
                    //Use the later Sunday to make sure you've got the right month
                    return (dt < FirstDayOfMonth4) ? FirstDayOfMonth3 : FirstDayOfMonth4;
                case MonthRule.FullWeek:
                    //Go back to the first day of the week that may belong to the previous month.
                    DateTime FullFirstDayOfMonth = new DateTime(dt.Year, dt.Month, 1);
                    return FullFirstDayOfMonth.AddDays((((int)FullFirstDayOfMonth.DayOfWeek > 0) ? 7 : 0) - (int)FullFirstDayOfMonth.DayOfWeek);
                case MonthRule.FirstOfMonthFourWeek:
                    if (dt.Day <= 28)						//dt in first four weeks of Month
                    {											//return beginning of month
                        return new DateTime(dt.Year, dt.Month, 1);
                    }
                    else										//invalid for last four weeks of month
                    {
                        return default(DateTime);
                    }
                default:
                    //You've passed in a bad value for monthRule
                    return default(DateTime);
            }
        }

        public static DateTime LastOfMonth(this DateTime dt)
        {
            return LastOfMonth(dt, MonthRule.Calendar);
        }
        public static DateTime LastOfMonth(this DateTime dt, MonthRule monthRule)
        {
            DateTime LastOfMonthDate;
            if (dt.Equals(default(DateTime)))
            {									//empty date
                return dt;
            }
            switch (monthRule)
            {
                case MonthRule.Calendar:
                    //get first of month
                    LastOfMonthDate = new DateTime(dt.Year, dt.Month, 1);
                    //add a month
                    LastOfMonthDate = LastOfMonthDate.AddMonths(1);
                    //subtract a day to get the last anniversary of this month
                    return LastOfMonthDate.AddDays(-1);
                case MonthRule.FirstOfMonthWholeMonth:
                    LastOfMonthDate = new DateTime(dt.Year, dt.Month, 1);
                    //add a month
                    LastOfMonthDate = LastOfMonthDate.AddMonths(1);
                    //subtract a day to get the last anniversary of this month
                    return LastOfMonthDate.AddDays(-1);
                case MonthRule.Saturday:
                case MonthRule.Wednesday:
                    //get beginning of current month under new rule
                    LastOfMonthDate = dt.FirstOfMonth(monthRule);
                    //get beginning of next month by adding 45 days
                    LastOfMonthDate = LastOfMonthDate.AddDays(45).FirstOfMonth(monthRule);
                    //back up 1 day to get the last day of the month
                    return LastOfMonthDate.AddDays(-1);
                case MonthRule.FullWeek:
                    LastOfMonthDate = dt.AddDays(6 - (int)dt.DayOfWeek);
                    if (LastOfMonthDate.Month == dt.AddDays(0 - (int)dt.DayOfWeek).Month)
                    {
                        DateTime LastOfMonth = new DateTime(dt.Year, dt.Month, 1);
                        //add a month
                        LastOfMonth = LastOfMonth.AddMonths(1);
                        //subtract a day to get the last anniversary of this month
                        DateTime EndDate = LastOfMonth.AddDays(-1);

                        //We need the last day of the week that contains
                        //the last day of the calendar month, which might be
                        //the first day of next month.  If so, move back
                        //up the calendar to find the last day of the week
                        //belonging to this month.
                        if (EndDate.DayOfWeek == DayOfWeek.Saturday)
                            return EndDate;
                        else
                            return EndDate.AddDays(0 - (int)EndDate.DayOfWeek - 1);
                    }
                    else
                    {
                        //We're in an early week and weeks start with defined days, so the month may not exist.
                        return default(DateTime);
                    }
                case MonthRule.FirstOfMonthFourWeek:
                    //return 28th day of month that begins month
                    if (dt.Day <= 28)
                    {
                        return new DateTime(dt.Year, dt.Month, 28);
                    }
                    else
                    {
                        return default(DateTime);
                    }
                default:
                    //You've passed in a bad value for monthRule
                    return default(DateTime);
            }
        }

        ///<summary>
        ///Returns the week of the month that the date given
        ///occurs in.
        ///
        ///Returns ZERO if there is no week one for the specified start logic
        ///</summary>
        public static int WeekOfMonth(this DateTime dt)
        {
            return WeekOfMonth(dt, MonthRule.Calendar);


        }
        ///<summary>
        ///Returns the week of the month that the date given
        ///occurs in.
        ///
        ///Returns ZERO if there is no week one for the specified start logic
        ///</summary>
        public static int WeekOfMonth(this DateTime dt, MonthRule monthRule)
        {
            if (dt.Equals(default(DateTime)))
            {							//empty date
                return 0;							//no error - compare with zero
            }
            GregorianCalendar myCalendar = new GregorianCalendar();
            switch (monthRule)
            {
                case MonthRule.Calendar:
                case MonthRule.FirstOfMonthWholeMonth:
                    int myweek = myCalendar.GetWeekOfYear(dt, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    int firstOfmonthweek = myCalendar.GetWeekOfYear(new DateTime(dt.Year, dt.Month, 1), CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    return myweek - firstOfmonthweek + 1;
                case MonthRule.Saturday:
                case MonthRule.Wednesday:
                    DateTime firstday = dt.FirstOfMonth(monthRule);
                    return (dt - firstday).Days / 7 + 1;
                case MonthRule.FullWeek:
                case MonthRule.FirstOfMonthFourWeek:
                    DateTime startdate = dt.FirstOfMonth(monthRule);
                    if (!startdate.Equals(default(DateTime)) && dt >= startdate)
                        return (dt - startdate).Days / 7 + 1;
                    else
                        return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets the length of the month in days for a given date, following the various rules.
        /// calendar - length is the number of days in the month (e.g., 28, 29, 30 or 31)
        /// calendar saturday - length is the number of days that a saturday date occurs in
        /// calendar wednesday - length is the number of days that a wednesday date occurs in
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int LengthOfMonth(this DateTime dt)
        {
            return LengthOfMonth(dt, MonthRule.Calendar);
        }
        /// <summary>
        /// Gets the length of the month in days for a given date, following the various rules.
        /// calendar - length is the number of days in the month (e.g., 28, 29, 30 or 31)
        /// calendar saturday - length is the number of days that a saturday date occurs in
        /// calendar wednesday - length is the number of days that a wednesday date occurs in
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int LengthOfMonth(this DateTime dt, MonthRule monthRule)
        {
            if (dt.Equals(default(DateTime)))
            {							//empty date
                return 0;							//no error - compare with zero
            }
            switch (monthRule)
            {
                case MonthRule.Calendar:
                case MonthRule.FirstOfMonthWholeMonth:
                    return DateTime.DaysInMonth(dt.Year, dt.Month);			//# days in the month
                case MonthRule.Saturday:
                case MonthRule.Wednesday:
                    return (dt.LastOfMonth(monthRule) - dt.FirstOfMonth(monthRule)).Days + 1;
                case MonthRule.FullWeek:
                    DateTime first = dt.FirstOfMonth(monthRule);
                    DateTime last = dt.LastOfMonth(monthRule);

                    if (!first.Equals(default(DateTime)) && !last.Equals(default(DateTime)))
                    {
                        return (last - first).Days + 1;
                    }
                    else
                    {
                        return 0;
                    }
                case MonthRule.FirstOfMonthFourWeek:
                    if (dt.Day <= 28)
                    {
                        return 28;
                    }
                    else
                    {
                        return 0;						//error = zero
                    }
                default:
                    //You've passed in a bad value for monthRule
                    return 0;
            }
        }
        public static DateTime FirstOfYear(this DateTime dt)
        {
            return new DateTime(dt.Year, 1, 1);
        }
        public static DateTime LastOfYear(this DateTime dt)
        {
            return new DateTime(dt.Year, 12, 31);
        }
        public static DateTime MondayOfWeek(this DateTime dt)
        {
            int dayDelta = (0 - ((int)dt.DayOfWeek - 1));
            return dt.AddDays(dayDelta);
        }
        public static DateTime MondayOfWorkWeek(this DateTime dt)
        {
            int dayDelta = (0 - (((int)(dt.DayOfWeek == 0 ? (DayOfWeek)7 : dt.DayOfWeek) - 1)));
            return dt.AddDays(dayDelta);
        }
        /// <summary>
        /// Since the Calendar class (as of 11/01)	doesn't include
        /// the input to get the last day of a particular with within
        /// a month, we have to do this ourselves, kids
        /// </summary>
        /// <param name="day">Date within the month in which you want to find the last DOW</param>
        /// <param name="dow">the day of the week</param>
        /// <returns></returns>
        public static DateTime LastDayOfWeekInMonth(this DateTime day, DayOfWeek dow)
        {
            /* get last day of this month */
            DateTime converted = day.LastOfMonth();

            DayOfWeek monthDayOfWeek = converted.DayOfWeek;
            DayOfWeek itemDayOfWeek = dow;
            int delta = (int)itemDayOfWeek - (int)monthDayOfWeek;
            if (delta > 0)
            {
                delta = delta - 7;
            }
            return converted.AddDays(delta);
        }
        public static DateTime FirstOfWeek(this DateTime dt)
        {
            DayOfWeek WeekStartDay = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            return FirstOfWeek(dt, WeekStartDay);
        }
        public static DateTime FirstOfWeek(this DateTime dt, DayOfWeek WeekStartDay)
        {
            int DayDelta = (0 - ((int)dt.DayOfWeek - (int)WeekStartDay + 7) % 7);
            return dt.AddDays(DayDelta);
        }
    }
}
