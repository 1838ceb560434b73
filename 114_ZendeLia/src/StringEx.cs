/*
 * Extension methods on string that escape text for SQL, filter patterns, format strings and URLs,
 * parse compact date and time strings, and test, filter and split text. Most escaping helpers pass
 * parallel arrays to the array Replace overload near the end, which applies each pair in turn to
 * the running result. ToDateTime builds the millisecond-1 hourly marker that DateTimeEx's hourly
 * helpers read. The class has no fields, so calls share no state and can be made in any order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ZendeLia
{
    public static class StringEx
    {
        /// <summary>
        /// Two nulls count as equal, and a null never equals a non-null. Otherwise the comparison
        /// is ordinal and ignores case, so the result does not depend on the current culture.
        /// </summary>
        public static bool EqualsNoCase(this string theString, string CompareTo)
        {
            if (theString == null)
            { return CompareTo == null; }
            return theString.Equals(CompareTo, StringComparison.OrdinalIgnoreCase);
        }
        public static string WebSafe(this string theString)
        {
            string retString = theString;
            // "%" is escaped first so the "%" signs added by later replacements, such as "%2C",
            // are not escaped again into "%252C". Backslashes are doubled rather than
            // percent-encoded.
            retString = retString.Replace("%", "%25");
            retString = retString.Replace("\\", "\\\\");
            retString = retString.Replace(",", "%2C");     //this one really doesn't belong here.
            retString = retString.Replace("#", "%23");
            retString = retString.Replace("+", "%2B");
            retString = retString.Replace("&", "%26");
            retString = retString.Replace("?", "%3F");
            retString = retString.Replace("~", "%7E");
            return retString;
        }
        /// <summary>
        /// Replaces '[' with '[[]', ''' with '''', '%' with '[%]' and '*' with '[*]'
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string FilterSafe(this string theString)
        {
            // Null and empty input both give an empty string.
            if (string.IsNullOrEmpty(theString))
            {
                return string.Empty;
            }
            string inString = theString;
            // Pairs are applied in order, so "[" must come first. "50%" becomes "50[%]", whereas
            // escaping "%" first would let the "[" pass turn that into "50[[]%]". A single quote
            // is doubled rather than bracketed.
            string outString = inString.Replace(new string[] { "[", "'", "%", "*" }, new string[] { "[[]", "''", "[%]", "[*]" });
            return outString;
        }
        public static string FormatSafe(this string theString)
        {
            if (String.IsNullOrEmpty(theString))
            { return String.Empty; }
            // Doubling braces makes string.Format print them literally: "{x}" becomes "{{x}}",
            // which formats back to "{x}".
            return theString.Replace(new string[] { "{", "}" }, new string[] { "{{", "}}" });
        }
        public static string XmlSafe(this string theString)
        {
            if (string.IsNullOrEmpty(theString))
            {
                return "";
            }
            const string Pattern = @"";
            return Regex.Replace(theString, Pattern, "", RegexOptions.Compiled);
        }
        public static bool IsNumeric(this string theString)
        {
            decimal number;
            // NumberStyles.Any with the invariant culture also accepts signs, currency symbols,
            // thousands separators, parentheses and exponents, so "(1,000.5)" counts as numeric.
            // Empty text and values outside the decimal range give false.
            return decimal.TryParse(theString, NumberStyles.Any, CultureInfo.InvariantCulture, out number);
        }
        public static string SqlSelectTop(this string theString, int top)
        {
            // Both prefix checks ignore case. A query that starts with neither prefix is returned
            // unchanged.
            if (theString.StartsWith("SELECT TOP ", StringComparison.OrdinalIgnoreCase))
            {
                // The existing count runs from just after "SELECT TOP " to the next space. It is
                // replaced by the new value, and the rest of the query is kept from that space on.
                // If no space follows the count, the query is left as is.
                int index = theString.IndexOf(' ', "SELECT TOP ".Length);
                if (index >= 0)
                {
                    theString = theString.Substring(0, "SELECT TOP ".Length) + top + " " + theString.Substring(index);
                }
            }
            else if (theString.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase))
            {
                // For example, "SELECT a FROM t" with top 5 becomes "SELECT TOP 5 a FROM t".
                theString = theString.Insert("SELECT ".Length, $"TOP {top} ");
            }
            return theString;
        }
        public static string SqlSafe(this string theString)
        {
            if (String.IsNullOrEmpty(theString))
            { return String.Empty; }
            // This uses the same ordered replacement as FilterSafe. "O'Neil" becomes "O''Neil",
            // braces are doubled so the text survives string.Format, and semicolons are doubled.
            return theString.Replace(new string[] { "'", "{", "}", ";" }, new string[] { "''", "{{", "}}", ";;" });
        }
        public static DateTime ToDateTime(this string theString)
        {
            // Only the ccyymmdd and ccyymmddhhmm forms are read. Any other length falls through to
            // default(DateTime).
            if ((theString.Length == 8) || (theString.Length == 12))
            {
                if (theString.Length == 8)
                {											//no time = midnight
                    theString = theString + "0000";		//ccyymmddhhmm
                }
                // The all-nines and all-zero strings are checked before any parsing. They map to
                // the date part of DateTime's maximum and minimum, with no hourly marker.
                if (theString.Equals("999999999999"))
                {										//MaxValue
                    return DateTime.MaxValue.Date;		//maximum allowable date
                }
                else if (theString.Equals("000000000000"))
                {										//MinValue
                    return DateTime.MinValue.Date;		//minimum allowable date
                }
                else
                {											//try to parse it
                    int TempInt = 0;					//temporary integer
                    int Year = 0;						//year
                    int Month = 0;						//month
                    int Day = 0;						//day
                    int Hour = 0;						//hour
                    int Minute = 0;						//minute

                    // A field that fails int.TryParse stays zero, and that later stops the date
                    // from being built. Fields that do parse go through ValidateRange with the
                    // bounds shown.
                    if (int.TryParse(theString.Substring(0, 4), out TempInt))	//year
                    {
                        Year = TempInt.ValidateRange(DateTime.MinValue.Year, DateTime.MaxValue.Year);
                    }
                    if (int.TryParse(theString.Substring(4, 2), out TempInt))	//month
                    {
                        Month = TempInt.ValidateRange(1, 12);
                    }
                    if (int.TryParse(theString.Substring(6, 2), out TempInt))	//day
                    {
                        int LastDay;										//last day that exists for month in year
                        // With a parsed month and a year below DateTime's maximum, the upper bound
                        // for the day is that month's real length, e.g. 28 for February in a
                        // non-leap year. Otherwise 31 is used.
                        if ((Year > 0) && (Year < DateTime.MaxValue.Year) && (Month > 0) ||
                            (Minute > 0) && (Month < 12))
                        {
                            //with invalid date in 9999, result is always 
                            //last day of month to prevent From/To date-range errors
                            DateTime LastDayOfMonth = new DateTime(Year, Month, 1).AddMonths(1).AddDays(-1);
                            LastDay = LastDayOfMonth.Day;
                        }
                        else
                        {
                            LastDay = 31;
                        }
                        Day = TempInt.ValidateRange(1, LastDay);
                    }
                    if (int.TryParse(theString.Substring(8, 2), out TempInt))	//hour
                    {
                        // Hour 24 is allowed because it is the end-of-day form handled below.
                        Hour = TempInt.ValidateRange(0, 24);
                    }
                    if (int.TryParse(theString.Substring(10, 2), out TempInt))	//minute
                    {
                        Minute = TempInt.ValidateRange(0, 59);
                    }
                    // Year, Month and Day each stay zero when their digits failed to parse, so any
                    // such failure returns default(DateTime).
                    if (Year > 0 && Month > 0 && Day > 0)				//if there is some valid date information
                    {
                        bool IsTwelveMidnight = (Hour == 24);		//12:00 am midnight represented by hour = 24
                        if (IsTwelveMidnight)
                        {											//12:00am = 00:00
                            Hour = 0;
                            Minute = 0;
                        }

                        // Millisecond 1 is the hourly marker tested by DateTimeEx's DateHourly,
                        // DateTimeHourly and TimeOfDayHourly. Plain midnight keeps millisecond 0
                        // as a bare date, while every other time, and hour 24, gets millisecond 1.
                        // A string ending in 1330 gives 13:30:00.001, and an 8-digit input gives
                        // 00:00:00.000.
                        int Millisecond = (!IsTwelveMidnight && (Hour == 0) && (Minute == 0)) ? 0 : 1;

                        DateTime ParsedDateTime = new DateTime(Year, Month, Day, Hour, Minute, 0, Millisecond);
                        // Hour 24 on day D becomes D+1 at 00:00:00.001, which DateHourly maps back
                        // to day D. On the last representable date the shift is skipped, so
                        // AddDays cannot go past DateTime's range.
                        if (IsTwelveMidnight)
                        {
                            if (ParsedDateTime < DateTime.MaxValue.Date)
                            {	//move it to the next day
                                ParsedDateTime = ParsedDateTime.AddDays(1);
                            }
                        }
                        return ParsedDateTime;
                    }
                }
            }
            return default(DateTime);
        }
        public static bool ContainsInsensitive(this string theString, string CompareString)
        {
            // ToLower uses the current culture, so the match can differ between cultures.
            string theStringLower = theString.ToLower();
            string compareStringLower = CompareString.ToLower();

            return theStringLower.Contains(compareStringLower);
        }
        public static bool ContainsOnlyDigits(this string theString)
        {
            // TrimStart strips every leading character found in the set, so if nothing is left,
            // every character was in the set. An empty string therefore counts as digits only.
            return (theString.TrimStart("0123456789".ToCharArray()).Length == 0);
        }
        public static bool ContainsOnly(this string theString, string characters)
        {
            // This is the same test with a set chosen by the caller. An empty string returns true
            // for any set.
            return (theString.TrimStart(characters.ToCharArray()).Length == 0);
        }
        public static bool ContainsOnly(this string theString, char[] characters)
        {
            return (theString.TrimStart(characters).Length == 0);
        }
        public static bool ContainsAny(this string theString, char[] characters)
        {
            foreach (char character in characters)
            {
                if (theString.Contains(character))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool StartsWithAny(this string theString, char[] characters)
        {
            foreach (char character in characters)
            {
                // Each character is compared as a one-character string through the string
                // StartsWith overload, which uses culture-sensitive comparison.
                if (theString.StartsWith(new string(character, 1)))
                {
                    return true;
                }
            }
            return false;
        }
        public static string TakeOnly(this string theString, char[] characters)
        {
            // Kept characters stay in their original order, duplicates included: "a1b2" with the
            // digit set gives "12". RemoveAllExcept does the same filtering with a StringBuilder.
            string retString = "";
            foreach (char charToTake in theString.ToCharArray())
            {
                if (characters.Contains(charToTake))
                {
                    retString += charToTake;
                }
            }
            return retString;
        }
        public static TimeSpan ToTimeSpan(this string theString, bool TimeOfDay)
        {
            try
            {
                // TimeOfDay selects the form of the result. True gives a time of day in which
                // midnight is reported as one whole day (24:00). False gives a duration that may
                // carry whole days. Null or empty input gives zero.
                if (string.IsNullOrEmpty(theString))
                {
                    return TimeSpan.Zero;
                }
                // "." or "Now", in any case, gives the current local time cut to the minute. At
                // exactly midnight with TimeOfDay, the one-day form is returned, matching the rule
                // at the end of each branch below.
                if (string.Compare(theString, ".") == 0 || string.Compare(theString, "Now", true) == 0)
                {
                    DateTime now = DateTime.Now;
                    if (TimeOfDay && now.Hour == 0 && now.Minute == 0)
                    {
                        return new TimeSpan(1, 0, 0, 0);
                    }
                    else
                    {
                        return new TimeSpan(now.Hour, now.Minute, 0);
                    }
                }

                // In the first pass, n counts the leading digits and p keeps the rest as a suffix.
                // Only 3, 4 or 12 leading digits are read here; other counts go on to the
                // separator pass.
                string p = theString.TrimStart("0123456789".ToCharArray());
                int n = theString.Length - p.Length;
                if (n == 3 || n == 4 || n == 12)					//12 is 'yyyyddmmhhmm'
                {
                    bool done = true;
                    int day = 0;
                    int hh = 0;
                    int mm = 0;
                    switch (n)
                    {
                        // "130p" has n=3, so hh=1 comes from the first digit and mm=30 from the
                        // next two. The "p" suffix then makes hh 13, giving 13:30.
                        case 3:
                            hh = int.Parse(theString.Substring(0, 1));
                            mm = int.Parse(theString.Substring(1, n - 1));
                            break;
                        case 4:
                            hh = int.Parse(theString.Substring(0, 2));
                            mm = int.Parse(theString.Substring(2, n - 2));
                            break;
                        // For 12 digits, only the hour and minute at offsets 8 and 10 are read;
                        // the leading date digits are ignored.
                        case 12:
                            hh = int.Parse(theString.Substring(8, 2));
                            mm = int.Parse(theString.Substring(10, n - 10));
                            break;
                    }
                    switch (p.Trim().ToLower())
                    {
                        case "":
                            break;
                        case "p":
                        case "pm":
                        case "p.m.":
                            // 12 p.m. stays 12 and 12 a.m. becomes 0. Any other suffix leaves done
                            // false and sends the input to the next pass.
                            if (hh != 12) hh += 12;
                            break;
                        case "a":
                        case "am":
                        case "a.m.":
                            if (hh == 12) hh = 0;
                            break;
                        default:
                            done = false;
                            break;
                    }
                    if (done)
                    {
                        // Extra minutes and hours carry upward. "2400" gives hh=24 and mm=0, so
                        // day=1 and hh=0; with TimeOfDay that returns one day, otherwise a
                        // duration of one day. "0090" gives 01:30.
                        hh += mm / 60;
                        mm = mm % 60;
                        day += hh / 24;
                        hh = hh % 24;
                        if (TimeOfDay)
                        {
                            if (hh == 0 && mm == 0)
                            {
                                return new TimeSpan(1, 0, 0, 0);
                            }
                            else
                            {
                                return new TimeSpan(hh, mm, 0);
                            }
                        }
                        else
                        {
                            return new TimeSpan(day, hh, mm, 0);
                        }
                    }
                }
                // In the second pass, the leading run may mix digits with the separators ':', '/',
                // '-', ',', '.', '\' and space, and the remainder is matched against p.m. markers.
                p = theString.TrimStart("0123456789:/-,.\\ ".ToCharArray());
                n = theString.Length - p.Length;
                if (n > 0)
                {
                    bool done = true;
                    int day = 0;
                    int hh = 0;
                    int mm = 0;
                    // Trailing spaces are cut before splitting, so "1:30 pm" yields the parts "1"
                    // and "30" with suffix "pm". Empty parts count as zero, so ":30" is 00:30.
                    string[] sides = theString.Substring(0, n).TrimEnd(new char[] { ' ' }).Split(':', '/', '-', ',', '.', '\\', ' ');
                    // One part is minutes; two are hours and minutes; three are days, hours and
                    // minutes, so "2-3-15" gives 2 days 3:15. Four or more parts go to the
                    // TimeSpan.TryParse fallback.
                    switch (sides.Length)
                    {
                        case 1:
                            if (sides[0] == string.Empty)
                            {
                                sides[0] = "0";
                            }
                            mm = int.Parse(sides[0]);
                            break;
                        case 2:
                            if (sides[0] == string.Empty)
                            {
                                sides[0] = "0";
                            }
                            if (sides[1] == string.Empty)
                            {
                                sides[1] = "0";
                            }
                            hh = int.Parse(sides[0]);
                            mm = int.Parse(sides[1]);
                            break;
                        case 3:
                            if (sides[0] == string.Empty)
                            {
                                sides[0] = "0";
                            }
                            if (sides[1] == string.Empty)
                            {
                                sides[1] = "0";
                            }
                            if (sides[2] == string.Empty)
                            {
                                sides[2] = "0";
                            }
                            day = int.Parse(sides[0]);
                            hh = int.Parse(sides[1]);
                            mm = int.Parse(sides[2]);
                            break;
                        default:
                            done = false;
                            break;
                    }
                    if (done)
                    {
                        switch (p.ToLower())
                        {
                            case "":
                                break;
                            // Only p.m. forms are listed here. They add 12 unless the hour is
                            // already 12, so "1:30 pm" becomes 13:30.
                            case "p":
                            case "pm":
                            case " p":
                            case "p.m.":
                            case " pm":
                            case " p.m.":
                                if (hh != 12)
                                {
                                    hh += 12;
                                }
                                break;
                            default:
                                done = false;
                                break;
                        }
                        if (done)
                        {
                            hh += mm / 60;
                            mm = mm % 60;
                            day += hh / 24;
                            hh = hh % 24;
                            if (TimeOfDay)
                            {
                                if (hh == 0 && mm == 0)
                                {
                                    return new TimeSpan(1, 0, 0, 0);
                                }
                                else
                                {
                                    return new TimeSpan(hh, mm, 0);
                                }
                            }
                            else
                            {
                                return new TimeSpan(day, hh, mm, 0);
                            }
                        }
                        else
                        {
                            // Any other suffix, such as "am", lands here. An hour of 12 becomes 0,
                            // and the value is returned without carrying overflow and whatever
                            // TimeOfDay says, so "12:15 am" gives 00:15.
                            if (hh == 12)
                            {
                                hh = 0;
                            }
                            return new TimeSpan(0, hh, mm, 0, 0);
                        }
                    }
                }
                // Text that neither pass accepted is tried with TimeSpan.TryParse, which reads the
                // current culture. Failure gives zero.
                return TimeSpan.TryParse(theString, out TimeSpan t) ? t : TimeSpan.Zero;
            }
            catch
            {
                // An int.Parse overflow on a long run of digits in one part ends here and gives
                // zero.
                return TimeSpan.Zero;
            }
        }
        public static string Replace(this string theString, string[] oldValues, string[] newValues)
        {
            // Each pair is applied to the running result, so a later pair also sees text produced
            // by earlier ones. Callers must order the arrays with that in mind.
            for (int i = 0; i < oldValues.Length; i++)
            {
                // When newValues is null or shorter than oldValues, each old value without a
                // partner is removed, because string.Replace with a null new value deletes every
                // occurrence.
                if (newValues != null && i < newValues.Length)
                {
                    theString = theString.Replace(oldValues[i], newValues[i]);
                }
                else
                {
                    theString = theString.Replace(oldValues[i], null);
                }
            }
            return theString;
        }
        public static string Replace(this string theString, char[] oldValues, char[] newValues)
        {
            for (int i = 0; i < oldValues.Length; i++)
            {
                if (newValues != null && i < newValues.Length)
                {
                    theString = theString.Replace(oldValues[i], newValues[i]);
                }
                else
                {
                    // Removing a char goes through the string overload, since char Replace always
                    // needs a replacement char.
                    theString = theString.Replace(oldValues[i].ToString(), null);
                }
            }
            return theString;
        }
        public static string SetAt(this string theString, int index, char newValue)
        {
            char[] array = theString.ToCharArray();
            // An index outside the string makes this assignment throw IndexOutOfRangeException.
            array[index] = newValue;
            return new string(array);
        }
        public static string Suffix(this string theString)
        {
            // "report.v2.txt" gives "txt". With no dot, the whole string comes back; a trailing
            // dot gives an empty string.
            int i = theString.LastIndexOf('.');
            if (i >= 0)
            {
                return theString.Substring(i + 1);
            }
            return theString;
        }
        public static Uri ToUri(this string theItem)
        {
            Uri uri;
            // Four forms are tried in turn, and the first that parses as an absolute URI wins: the
            // text as given, with a trailing backslash, with a leading double backslash, and with
            // both. The empty branches only stop the cascade.
            if (Uri.TryCreate(theItem, UriKind.Absolute, out uri)) { }
            else if (Uri.TryCreate(theItem + @"\", UriKind.Absolute, out uri)) { }
            else if (Uri.TryCreate(@"\\" + theItem, UriKind.Absolute, out uri)) { }
            else if (Uri.TryCreate(@"\\" + theItem + @"\", UriKind.Absolute, out uri)) { }
            // uri stays null when every form fails, and null is returned.
            if (uri != null)
            {
                //convert App\file.txt into C:\**Path**\App\file.txt
                Uri.TryCreate(uri.LocalPath, UriKind.Absolute, out uri);
            }
            return uri;
        }
        public static string[] SplitQuotes(this string theString, char separator)
        {
            return SplitQuotes(theString, separator, StringSplitOptions.None);
        }
        public static string[] SplitQuotes(this string theString, char separator, StringSplitOptions options)
        {
            // The text is first split on every separator, then fields that start with a double
            // quote are joined again. With ',' the input a,"b,c",d splits into a, "b and c", and
            // the loop returns a, b,c and d.
            string[] split = theString.Split(new char[] { separator });
            var list = new System.Collections.Generic.List<string>();
            for (int i = 0; i < split.Length; i++)
            {
                if (split[i].StartsWith(@""""))
                {
                    var tempList = new System.Collections.Generic.List<string>();
                    for (int j = i; j < split.Length; j++)
                    {
                        // A field closes the quoted run when it ends with a quote and is either a
                        // later field or longer than one character, so a lone quote opens a run
                        // rather than closing it. The outer index then jumps to the closing field.
                        if (split[j].EndsWith(@"""") && (j > i || split[j].Length > 1))
                        {
                            if (split[j].StartsWith(@"""") && split[j].Length > 1)
                            {
                                tempList.Add(split[j].Substring(1, split[j].Length - 2));
                            }
                            else
                            {
                                tempList.Add(split[j].Substring(0, split[j].Length - 1));
                            }
                            i = j;
                            break;
                        }
                        else
                        {
                            // If no closing field is found, every remaining field is joined into
                            // this one element.
                            if (split[j].StartsWith(@""""))
                            {
                                tempList.Add(split[j].Substring(1));
                            }
                            else
                            {
                                tempList.Add(split[j]);
                            }
                        }
                    }
                    list.Add(string.Join(separator.ToString(), tempList.ToArray()));
                    tempList.Clear();
                }
                else
                {
                    list.Add(split[i]);
                }
            }
            // Empty entries are removed only after the quoted fields are joined, so an empty
            // quoted field also disappears.
            if (options == StringSplitOptions.RemoveEmptyEntries)
            {
                list.RemoveAll(s => string.IsNullOrEmpty(s));
            }
            return list.ToArray();
        }
        public static string RemoveAllExcept(this string theString, char[] charsToKeep)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in theString.ToCharArray())
            {
                if (charsToKeep.Contains(c))
                {
                    result.Append(c);
                }
            }
            if (result.Length > 0)
            {
                return result.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Wrapper around "Substring" that does NOT throw an Exception on invalid input
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="StartIndex"></param>
        /// <returns></returns>
        public static string SubStringSafe(this string theString, int StartIndex)
        {
            // A negative start gives an empty string. Otherwise the remaining length is passed to
            // the two-argument overload, which handles a start past the end.
            if (string.IsNullOrEmpty(theString) || StartIndex < 0)
            {
                return string.Empty;
            }
            else
            {
                return theString.SubStringSafe(StartIndex, theString.Length - StartIndex);
            }
        }
        /// <summary>
        /// Wrapper around "Substring" that does NOT throw an Exception on invalid input
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="StartIndex"></param>
        /// <param name="Length"></param>
        /// <returns></returns>
        public static string SubStringSafe(this string theString, int StartIndex, int Length)
        {
            try
            {
                if (string.IsNullOrEmpty(theString) || StartIndex < 0 || Length <= 0 || StartIndex >= theString.Length)
                {
                    return string.Empty;
                }

                // The length is cut down to what remains after StartIndex: "abcdef" from 4 with
                // length 10 gives "ef".
                int SubLength = (Length > theString.Substring(StartIndex).Length) ? theString.Substring(StartIndex).Length : Length;

                return theString.Substring(StartIndex, SubLength);

            }
            catch
            {
                return string.Empty;
            }
        }
        public static int FindMatchingDelimiter(this string theString, int IndexOfDelimiter)
        {
            // The result is -1 when the index is outside the string or the character there is not
            // one of ( [ { <.
            if (IndexOfDelimiter < 0 || IndexOfDelimiter > theString.Length - 1)
            {
                return -1;
            }
            char[] OpeningDelimiters = new char[] { '(', '[', '{', '<' };
            char[] ClosingDelimiters = new char[] { ')', ']', '}', '>' };
            char OpeningDelimiter = theString[IndexOfDelimiter];
            if (!OpeningDelimiters.Contains(OpeningDelimiter))
            {
                return -1;
            }
            // The closing partner sits at the same position in the second array, so '[' pairs with
            // ']'.
            char ClosingDelimiter = ClosingDelimiters[OpeningDelimiters.IndexOf(OpeningDelimiter)];
            int openingDelimiterCount = 0;
            int i = IndexOfDelimiter;
            // Only the chosen pair is counted; other bracket kinds and quotes are ignored. For
            // "f(a(b)c)" from index 1, the count goes 1, 2, 1, 0 and the result is 7.
            for (; i < theString.Length; i++)
            {
                if (theString[i] == OpeningDelimiter)
                {
                    openingDelimiterCount++;
                }
                if (theString[i] == ClosingDelimiter)
                {
                    openingDelimiterCount--;
                }
                if (openingDelimiterCount == 0)
                {
                    break;
                }
            }
            // Reaching the end with the count still above zero means there is no match, so -1 is
            // returned.
            if (i == IndexOfDelimiter || openingDelimiterCount != 0)
            {
                return -1;
            }
            return i;
        }
        public static bool IsValidEnumDesc(this string Description, Type EnumType)
        {
            // Values are scanned in Enum.GetValues order, and the first whose GetDescription
            // result equals Description wins. A type that is not an enum gives false.
            if (EnumType.IsEnum)
            {
                foreach (Enum value in Enum.GetValues(EnumType))
                {
                    if (value.GetDescription().Equals(Description))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static Enum EnumFromDescription(this string Description, Type EnumType)
        {
            // This is the same scan as IsValidEnumDesc, but it returns the matching value. It
            // returns null when no description matches or the type is not an enum.
            if (EnumType.IsEnum)
            {
                foreach (Enum value in Enum.GetValues(EnumType))
                {
                    if (value.GetDescription().Equals(Description))
                    {
                        return value;
                    }
                }
            }
            return null;
        }
    }
}
