using System;
using System.Collections;
using System.Globalization;

namespace ZendeLia
{
    /// <summary>
    /// Extension helpers for DateTime. Across these methods default(DateTime) means "no date": most
    /// return it, zero or an empty string unchanged. A millisecond value other than zero marks a
    /// value as hourly, so midnight with milliseconds set means 24:00 of the previous day.
    /// </summary>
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


        /// <summary>
        /// Expands a two-digit year into the window of fifty years either side of today; for
        /// example, in 2024 the value 30 gives 2030 and 80 gives 1980. Values outside 0-99 are
        /// returned unchanged.
        /// </summary>
        public static int IncludeCentury(this int Year)
        {
            if ((Year >= 0) && (Year < 100))
            {
                DateTime Today = DateTime.Today;
                Year += (Today.Year/100)*100;

                // Anything more than fifty years ahead is moved back one century.
                if (Year > (Today.Year + 50))
                    Year -= 100;
            }
            return Year;
        }

        /// <summary>
        /// Day count from 1 January of year 1 plus a fixed offset; 1 January 0001 gives 1721426, 2
        /// January gives 1721427. The default date gives 0 instead of the offset.
        /// </summary>
        public static int ToJulian(this DateTime dt)
        {
            if (dt == default(DateTime))
                return 0;

            TimeSpan totalDays = (dt - default(DateTime));
            return totalDays.Days + 1721426;
        }

        /// <summary>
        /// Packs the Julian day into the high 32 bits and whole minutes of the day into the low 32
        /// bits, so the result sorts by date and then by time. For example, 06:30 puts 390 into the
        /// low word.
        /// </summary>
        public static long ToCJTimeDate(this DateTime dt)
        {
            Int32 date = dt.Date.ToJulian();
            double time = dt.TimeOfDay.TotalMinutes;

            // Casting to uint drops the fractional minutes. The cast also keeps the value from
            // being sign-extended into the date bits.
            return ((long)date << 32) | (uint)time;
        }

        /// <summary>
        /// Only hourly values, which have milliseconds set, keep their hour and minute. Other
        /// values get "0000", and midnight with milliseconds set is written as 2400 of the day
        /// before.
        /// </summary>
        public static string ToYYYYMMDDHHMM(this DateTime dt)
        {
            if (dt == default(DateTime))
                return userVars.providerType == DBProviderType.SqlServer ? "000000000000" : null;

            if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Millisecond != 0))
            {
                dt = dt.AddDays(-1);
                return dt.ToString("yyyyMMdd2400");
            }
            else
                return dt.ToString(dt.Millisecond != 0 ? "yyyyMMddHHmm" : "yyyyMMdd0000");
        }


        /// <summary>
        /// Appends the time only to hourly values. Midnight with milliseconds set shows as 24:00 or
        /// 12:00 AM, depending on the time format.
        /// </summary>
        public static string ToStringHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return string.Empty;

            if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Millisecond != 0))
                return dt.ToString(userVars.dateFormat) + " " + new TimeSpan(1, 0, 0, 0).ToString(null, true);
            else
                return dt.ToString(userVars.dateFormat) + (dt.Millisecond != 0 ? " " + new TimeSpan(dt.Hour, dt.Minute, 0).ToString(null, true)
                                                                               : null);
        }

        public static string ToStringForceHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return string.Empty;

            // Sets milliseconds to exactly 1 so the value counts as hourly. For example, 250 ms
            // becomes 1 ms.
            dt = dt.AddMilliseconds(1 - dt.Millisecond);

            return ToStringHourly(dt);
        }

        /// <summary>
        /// Marks a value as hourly by setting the milliseconds to 1 and the seconds to zero. A
        /// value that already has 1 ms is returned as it is.
        /// </summary>
        public static DateTime ToDateTimeHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return dt;

            if (dt.Millisecond == 1)
                return dt;

            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0, 1);
        }

        public static DateTime ToDateTimeNonHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return dt;
            return new DateTime(dt.Year, dt.Month, dt.Day);
        }

        /// <summary>
        /// Gives the calendar day an hourly value belongs to, so 24:00, stored as midnight plus ms,
        /// maps back to the previous date.
        /// </summary>
        public static DateTime DateHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return dt;

            if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Millisecond != 0))
                return dt.Date.AddDays(-1);
            else
                return dt.Date;
        }

        public static DateTime DateTimeHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return dt;

            if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Millisecond != 0))
                return dt.AddDays(-1);
            else
                return dt;
        }

        /// <summary>
        /// For 24:00 this returns one day plus 1 ms, so the result still carries the hourly mark.
        /// Plain midnight returns zero.
        /// </summary>
        public static TimeSpan TimeOfDayHourly(this DateTime dt)
        {
            if (dt == default(DateTime))
                return TimeSpan.Zero;

            if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Millisecond != 0))
                return new TimeSpan(1, 0, 0, 0, 1);
            else if ((dt.Hour == 0) && (dt.Minute == 0) && (dt.Millisecond == 0))
                return TimeSpan.Zero;
            else
            {
                dt = ToDateTimeHourly(dt);
                return dt.TimeOfDay;
            }
        }



        public static bool IsSameMonth(this DateTime theDate, DateTime CompareDate)
        {
            return ((theDate.Year == CompareDate.Year) &&
                    (theDate.Month == CompareDate.Month));
        }

        public static bool IsSameDay(this DateTime theDate, DateTime CompareDate)
        {
            return ((theDate.Year == CompareDate.Year) &&
                    (theDate.Month == CompareDate.Month) &&
                    (theDate.Day == CompareDate.Day));
        }

        public static bool IsSameHour(this DateTime theDate, DateTime CompareDate)
        {
            return ((theDate.Year == CompareDate.Year) &&
                    (theDate.Month == CompareDate.Month) &&
                    (theDate.Day == CompareDate.Day) &&
                    (theDate.Hour == CompareDate.Hour));
        }

        public static bool IsSameMinute(this DateTime theDate, DateTime CompareDate)
        {
            return ((theDate.Year == CompareDate.Year) &&
                    (theDate.Month == CompareDate.Month) &&
                    (theDate.Day == CompareDate.Day) &&
                    (theDate.Hour == CompareDate.Hour) &&
                    (theDate.Minute == CompareDate.Minute));
        }

        public static bool IsSameSecond(this DateTime theDate, DateTime CompareDate)
        {
            return ((theDate.Year == CompareDate.Year) &&
                    (theDate.Month == CompareDate.Month) &&
                    (theDate.Day == CompareDate.Day) &&
                    (theDate.Hour == CompareDate.Hour) &&
                    (theDate.Minute == CompareDate.Minute) &&
                    (theDate.Second == CompareDate.Second));
        }

        /// <summary>
        /// Both ends are exclusive, so the exact SQL minimum and maximum values return false.
        /// </summary>
        public static bool IsSqlDateTime(this DateTime theDate)
        {
            if (theDate > (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue && theDate < (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                return true;
            return false;
        }

        /// <summary>
        /// Always moves forward by 1 to 7 days, never returning dt itself. The +7 keeps the modulo
        /// from going negative.
        /// </summary>
        public static DateTime NextDayOfWeek(this DateTime dt, DayOfWeek dow)
        {
            var x = dt.AddDays(1);
            int dowOffset = ((int)dow - (int)x.DayOfWeek + 7) % 7;
            return x.AddDays(dowOffset);
        }

        /// <summary>
        /// Always moves back by 1 to 7 days. The -7 makes C#'s modulo give a value from 0 down to
        /// -6.
        /// </summary>
        public static DateTime PreviousDayOfWeek(this DateTime dt, DayOfWeek dow)
        {
            var x = dt.AddDays(-1);
            int dowOffset = ((int)dow - (int)x.DayOfWeek - 7) % 7;
            return x.AddDays(dowOffset);
        }
        /// <summary>The month "rules" supported by the FirstOfMonth and LastOfMonth methods.</summary>
        public enum MonthRule {
            /// <summary>The first day of a normal calendar month.</summary>
            Calendar = 0,
            /// <summary>The Sunday on or preceding the first day of a calendar month.</summary>
            Saturday = 1,
            /// <summary>The Sunday on or preceding the first day of a calendar month when that day falls
            /// on Sunday through Wednesday, otherwise the Sunday following it.</summary>
            Wednesday = 2,
            /// <summary>A 28-day month running from the 1st to the 28th day of a calendar month; later days
            /// belong to no month.</summary>
            FirstOfMonthFourWeek = 3,
            /// <summary>The first day of a normal calendar month; handled like MonthRule.Calendar.</summary>
            FirstOfMonthWholeMonth = 4,
            /// <summary>The Sunday on or following the first day of a calendar month.</summary>
            FullWeek = 6
        };

        /// <summary>Returns the date of the first day of the calling object's calendar month.</summary>
        /// If the calling object's value is the default DateTime, the method returns it unchanged.
        public static DateTime FirstOfMonth(this DateTime dt)
        {
            return dt.FirstOfMonth(MonthRule.Calendar);
        }

        /// <summary>Returns the date of the first day of the month determined by a value and MonthRule.</summary>
        /// <param name="monthRule">MonthRule enumeration.</param>
        public static DateTime FirstOfMonth(this DateTime dt, MonthRule monthRule)
        {
            if (dt.Equals(default(DateTime)))
                return dt;

            switch (monthRule)
            {
                case MonthRule.Calendar:
                case MonthRule.FirstOfMonthWholeMonth:
                    return new DateTime(dt.Year, dt.Month, 1);

                case MonthRule.Saturday:
                    {
                        var firstOfMonth = new DateTime(dt.Year, dt.Month, 1);
                        // Goes back to the Sunday on or before the 1st, since DayOfWeek numbers
                        // Sunday as 0.
                        var saturday = firstOfMonth.AddDays(0 - (int)firstOfMonth.DayOfWeek);
                        var firstOfNextMonth = firstOfMonth.AddMonths(1);
                        var saturdayNextMonth = firstOfNextMonth.AddDays(0 - (int)firstOfNextMonth.DayOfWeek);

                        // Dates on or after next month's start Sunday belong to the next month.
                        return (dt < saturdayNextMonth ? saturday : saturdayNextMonth);
                    }

                case MonthRule.Wednesday:
                    {
                        var firstOfMonth = new DateTime(dt.Year, dt.Month, 1);
                        // A 1st that falls Thursday to Saturday moves forward to the following
                        // Sunday; otherwise it moves back.
                        var wednesday = firstOfMonth.AddDays((firstOfMonth.DayOfWeek > DayOfWeek.Wednesday ? 7 : 0) - (int)firstOfMonth.DayOfWeek);
                        var firstOfNextMonth = firstOfMonth.AddMonths(1);
                        var wednesdayNextMonth = firstOfNextMonth.AddDays((firstOfNextMonth.DayOfWeek > DayOfWeek.Wednesday ? 7 : 0) - (int)firstOfNextMonth.DayOfWeek);

                        // Dates before this month's start Sunday belong to the previous month.
                        if (dt < wednesday)
                        {
                            var firstOfPrevMonth = firstOfMonth.AddMonths(-1);
                            return firstOfPrevMonth.AddDays((firstOfPrevMonth.DayOfWeek > DayOfWeek.Wednesday ? 7 : 0) - (int)firstOfPrevMonth.DayOfWeek);
                        }

                        return (dt < wednesdayNextMonth ? wednesday : wednesdayNextMonth);
                    }

                case MonthRule.FullWeek:
                    {
                        var firstOfMonth = new DateTime(dt.Year, dt.Month, 1);

                        // For this rule, a month that starts on a Sunday begins on the 1st; any
                        // other month begins on the next Sunday.
                        return firstOfMonth.AddDays((firstOfMonth.DayOfWeek > DayOfWeek.Sunday ? 7 : 0) - (int)firstOfMonth.DayOfWeek);
                    }

                case MonthRule.FirstOfMonthFourWeek:
                    // Days 29 to 31 belong to no month, so they return the default date.
                    return (dt.Day <= 28 ? new DateTime(dt.Year, dt.Month, 1) : default(DateTime));
            }
            return default(DateTime);
        }

        /// <summary>Returns the date of the last day of the calling object's calendar month.</summary>
        /// <returns>Day of the last day of the month determined by this object.</returns>
        public static DateTime LastOfMonth(this DateTime dt)
        {
            return LastOfMonth(dt, MonthRule.Calendar);
        }

        /// <summary>Returns the date of the last day of the month determined by the calling object and MonthRule.</summary>
        /// <param name="monthRule">MonthRule enumeration.</param>
        public static System.DateTime LastOfMonth(this System.DateTime dt, MonthRule monthRule)
        {
            var result = default(DateTime);

            if (dt.Equals(result))
                return dt;

            switch (monthRule)
            {
                case MonthRule.Calendar:
                case MonthRule.FirstOfMonthWholeMonth:
                    result = new DateTime(dt.Year, dt.Month, 1);
                    result = result.AddMonths(1);
                    return result.AddDays(-1);

                case MonthRule.Saturday:
                case MonthRule.Wednesday:
                    result = FirstOfMonth(dt, monthRule);
                    // Adding 45 days lands safely inside the next rule month; that month's start
                    // minus one day gives the current month's end.
                    result = FirstOfMonth(result.AddDays(45.0), monthRule);
                    return result.AddDays(-1.0);

                case MonthRule.FullWeek:
                    {
                        // Checks that the Sunday-to-Saturday week around dt lies within a single
                        // month; if it spans two months, the result is the default date.
                        result = dt.AddDays((double)(6 - (int)dt.DayOfWeek));
                        var i0 = result.Month;
                        result = dt.AddDays((double)(0 - (int)dt.DayOfWeek));
                        if (i0 != result.Month)
                            return default(DateTime);

                        result = new DateTime(dt.Year, dt.Month, 1);
                        result = result.AddMonths(1);
                        var last = result.AddDays(-1);

                        var dow = last.DayOfWeek;
                        // Ends on the last Saturday on or before the calendar month's end. For
                        // example, if the 31st is a Tuesday, the month ends on the 28th.
                        return (dow == DayOfWeek.Saturday ? last : last.AddDays(0 - (int)dow - 1));
                    }

                case MonthRule.FirstOfMonthFourWeek:
                    return (dt.Day <= 28 ? new DateTime(dt.Year, dt.Month, 28) : default(DateTime));
            }
            return default(DateTime);
        }

        /// <summary>Returns the one-indexed number of the week within the month of the calling object.</summary>
        public static int WeekOfMonth(this System.DateTime dt)
        {
            return WeekOfMonth(dt, MonthRule.Calendar);
        }

        /// <summary>Returns the one-indexed number of the week within the month of the calling object
        /// based on the month rule.
        /// </summary>
        /// <param name="monthRule">MonthRule enumeration.</param>
        public static int WeekOfMonth(this System.DateTime dt, MonthRule monthRule)
        {
            if (dt.Equals(default(DateTime)))
                return 0;

            switch (monthRule)
            {
                case MonthRule.Calendar:
                case MonthRule.FirstOfMonthWholeMonth:
                    {
                        var calendar = new GregorianCalendar();
                        // Weeks run Sunday to Saturday, and week 1 is the one holding the 1st. For
                        // example, a 1st on a Saturday makes the 2nd fall in week 2.
                        int weekOfYear = calendar.GetWeekOfYear(dt, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                        var firstOfMonth = new DateTime(dt.Year, dt.Month, 1);
                        int w = calendar.GetWeekOfYear(firstOfMonth, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                        return (weekOfYear - w) + 1;
                    }

                case MonthRule.Saturday:
                case MonthRule.Wednesday:
                    return ((dt - FirstOfMonth(dt, monthRule)).Days / 7) + 1;

                case MonthRule.FirstOfMonthFourWeek:
                case MonthRule.FullWeek:
                    {
                        var firstOfMonth = FirstOfMonth(dt, monthRule);
                        // Returns 0 when the rule gives no month start.
                        return (!firstOfMonth.Equals(default(DateTime)) && dt >= firstOfMonth ? ((dt - firstOfMonth).Days / 7) + 1 : 0);
                    }
            }
            return 0;
        }

        public static int LengthOfMonth(this DateTime dt)
        {
            return LengthOfMonth(dt, MonthRule.Calendar);
        }

        public static int LengthOfMonth(this DateTime dt, MonthRule monthRule)
        {
            if (dt.Equals(default(DateTime)))
                return 0;

            switch (monthRule)
            {
                case MonthRule.Calendar:
                case MonthRule.FirstOfMonthWholeMonth:
                    return DateTime.DaysInMonth(dt.Year, dt.Month);

                case MonthRule.Saturday:
                case MonthRule.Wednesday:
                    return (LastOfMonth(dt, monthRule) - FirstOfMonth(dt, monthRule)).Days + 1;

                case MonthRule.FullWeek:
                    {
                        var firstOfMonth = FirstOfMonth(dt, monthRule);
                        var lastOfMonth = LastOfMonth(dt, monthRule);
                        if (!firstOfMonth.Equals(default(DateTime)) && !lastOfMonth.Equals(default(DateTime)))
                            return (lastOfMonth - firstOfMonth).Days + 1;
                        else
                            return 0;
                    }

                case MonthRule.FirstOfMonthFourWeek:
                    return (dt.Day <= 28 ? 28 : 0);
            }
            return 0;
        }

        /// <summary>Returns the date of the first day of the year.</summary>
        public static DateTime FirstOfYear(this DateTime dt)
        {
            return new DateTime(dt.Year, 1, 1);
        }

        /// <summary>Returns the date of the last day of the year.</summary>
        public static DateTime LastOfYear(this DateTime dt)
        {
            return new DateTime(dt.Year, 12, 31);
        }

        /// <summary>Returns the date of Monday whose period the day begins.</summary>
        public static DateTime MondayOfWeek(this DateTime dt)
        {
            // Treats Monday as the start of the week, so a Sunday maps to the Monday after it.
            int i = (0 - ((int)dt.DayOfWeek - 1));
            return dt.AddDays(i);
        }

        /// <summary>Returns the date of Monday whose period the day begins.</summary>
        public static DateTime MondayOfWorkWeek(this DateTime dt)
        {
            // Counts Sunday as day 7, so Sunday maps to the Monday six days earlier.
            var dow = dt.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dt.DayOfWeek;
            int i = (0 - (dow - 1));
            return dt.AddDays(i);
        }

        /// <summary>Returns the last day of the week in the month of the month of the calling object.</summary>
        /// <param name="dow">Indicates the day of the week.</param>
        public static DateTime LastDayOfWeekInMonth(this DateTime day, DayOfWeek dow)
        {
            DateTime lastOf = day.LastOfMonth();
            DayOfWeek lastDow = lastOf.DayOfWeek;
            int offset = (int)dow - (int)lastDow;
            // Keeps the offset from 0 to -6 so the result never goes past the month end.
            if (offset > 0)
                offset -= 7;
            return lastOf.AddDays(offset);
        }

        /// <summary>Returns the date of the first day of the week containing the calling object's
        /// date value, using the current culture's first day of the week.</summary>
        public static DateTime FirstOfWeek(this DateTime dt)
        {
            var weekStartDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            return dt.FirstOfWeek(weekStartDay);
        }

        /// <summary>Returns the date of the first day of the period starting on or before
        /// the first day of the week established by day argument and the day-of-week
        /// argument, weekOf, the calling object's date value.</summary>
        /// <param name="WeekStartDay">First day of the week.</param>
        public static DateTime FirstOfWeek(this DateTime dt, DayOfWeek WeekStartDay)
        {
            // When dt's weekday comes before WeekStartDay, the week began on that day a week earlier.
            int i = (0 - ((int)dt.DayOfWeek - (int)WeekStartDay + 7) % 7);

            return dt.AddDays(i);
        }

        /// <summary>
        /// Compares by day only, ignoring time; strings are parsed first. Values that are not dates
        /// compare as equal.
        /// </summary>
        public class Comparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                if (x != null && x is string)
                    x = ((string)x).ToDateTime(false);
                if (y != null && y is string)
                    y = ((string)y).ToDateTime(false);

                if (x != null && x is DateTime && y != null && y is DateTime)
                    return ((DateTime)x).ToJulian().CompareTo(((DateTime)y).ToJulian());
                return 0;
            }
        }
    }
}
