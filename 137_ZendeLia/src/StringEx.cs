/*
 * Extension methods on string that escape text for URLs, DataSet filters, String.Format, SQL text
 * and XML, test and slice strings, split separator lists with quoted fields, match brackets, map
 * enum descriptions, and turn short typed text into a DateTime, a TimeSpan or a numeric sort code.
 * Most methods stand alone, but the date path is layered: the two-argument ToDateTime tries
 * keywords, relative offsets, digit-only forms, the user's date format and separator splitting in
 * turn. It hands 12-digit input to the one-argument ToDateTime and time parts to ToTimeSpan.
 * ToRelativeDateString writes the relative offset form that ToDateTime reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ZendeLia {
    public static class StringEx {
        /// <summary>
        /// returns string without case-sensitivity, but if one parameter is null, it still compares
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="CompareTo"></param>
        /// <returns></returns>
        public static bool EqualsNoCase(this string theString, string CompareTo) {
            // A null receiver is equal only to a null argument; otherwise the comparison is
            // ordinal ignoring case, so a non-null string never equals null.
            return theString == null ? CompareTo == null : theString.Equals(CompareTo, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Plus-sign sometimes means "space" unless it is percent-escaped as "%2b"
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string WebSafe(this string theString) {
            // Order matters: "%" is escaped first so the percent signs introduced by the later
            // replacements are not escaped a second time. Backslashes are doubled rather than
            // percent-encoded. Throws on a null receiver, unlike the other escapers, which return
            // empty.
            return theString.Replace("%", "%25")
                            .Replace("\\", @"\\")
                            .Replace(",", "%2C")
                            .Replace("#", "%23")
                            .Replace("+", "%2B")
                            .Replace("&", "%26")
                            .Replace("?", "%3F")
                            .Replace("~", "%7E");
        }

        /// <summary>
        /// used for filtering inside dataset
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string FilterSafe(this string theString) {
            // Null and empty both come back as an empty string, never null.
            if (string.IsNullOrEmpty(theString)) return string.Empty;

            // Single quotes are doubled and the characters "%", "*" and "[" are each wrapped in
            // brackets. "[" is handled first so the brackets added around "%" and "*" are not
            // wrapped again; the pairs are applied in order by the array Replace below.
            string[] OldChars = new string[] { "[", "'", "%", "*" }, NewChars = new string[] { "[[]", "''", "[%]", "[*]" };
            return theString.Replace(OldChars, NewChars);
        }

        /// <summary>
        /// to use curly-brackets in the String.Format string-argument, they must be doubled up!
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string FormatSafe(this string theString) {
            // Null and empty both return an empty string.
            if (string.IsNullOrEmpty(theString)) return string.Empty;

            // "{" becomes "{{" and "}" becomes "}}", so a literal brace survives String.Format.
            string[] OldChars = new string[] { "{", "}" }, NewChars = new string[] { "{{", "}}" };
            return theString.Replace(OldChars, NewChars);
        }

        /// <summary>
        /// Removes control characters and other non-UTF-8 characters
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static string XmlSafe(this string theString) {
            // Null or empty input yields an empty string.
            if (string.IsNullOrEmpty(theString)) return "";

            // The first alternative removes anything outside tab, LF, CR and the XML character
            // ranges while letting surrogate code units through; the second removes a high
            // surrogate not followed by a low one; the third removes a low surrogate not preceded
            // by a high one. Properly paired surrogates are kept.
            string pattern = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]|[\uD800-\uDBFF](?![\uDC00-\uDFFF])|(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]";
            return Regex.Replace(theString, pattern, string.Empty, RegexOptions.Compiled);
        }

        /// <summary>
        /// for input, note that the "e" character will not be accepted. Strings with an "e" character are Double, not Decimal
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static bool IsNumeric(this string theString) {
            // decimal.TryParse with NumberStyles.Any and the invariant culture accepts signs,
            // white space, thousands separators, a decimal point and parentheses; a null string
            // returns false rather than throwing.
            decimal value;
            return decimal.TryParse(theString, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Forces a row limit onto a SELECT statement. With top 10, "SELECT TOP 5 * FROM t" has the
        /// number between "SELECT TOP " and the next space replaced, giving "SELECT TOP 10 * FROM
        /// t", while "SELECT * FROM t" gets "TOP 10 " inserted after "SELECT ". Any other text is
        /// returned unchanged.
        /// </summary>
        public static string SqlSelectTop(this string theString, int top) {
            if (theString.StartsWith("SELECT TOP ", StringComparison.OrdinalIgnoreCase)) {
                // The search starts right after "SELECT TOP ", so the found space ends the
                // existing number; with no space after it, the string is left as it was.
                int IndexAfterTop = theString.IndexOf(' ', "SELECT TOP ".Length);
                if (IndexAfterTop >= 0) {
                    theString = theString.Substring(0, "SELECT TOP ".Length) + top.ToString() + " " + theString.Substring(IndexAfterTop);
                }
            }
            else if (theString.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase)) {
                theString = theString.Insert("SELECT ".Length, "TOP " + top.ToString() + " ");
            }

            return theString;
        }
        /// <summary>
        /// Doubles single quotes, braces and semicolons, applied in that order through the array
        /// Replace; null or empty returns an empty string.
        /// </summary>
        public static string SqlSafe(this string theString) {
            if (string.IsNullOrEmpty(theString)) return string.Empty;

            string[] OldChars = new string[] { "'", "{", "}", ";" }, NewChars = new string[] { "''", "{{", "}}", ";;" };
            return theString.Replace(OldChars, NewChars);
        }

        /// <summary>
        /// Packs up to the first ten letters, digits and spaces into a number. Each kept character
        /// is coded in base 66, with the first character as the least significant place, and the
        /// result is turned into a double by hand from a 52-bit mantissa and a shift. Empty input,
        /// or input with nothing to keep, returns TypedData.Blank.Value.
        /// </summary>
        public static double ToAlphaCode(this string theString) {
            if (string.IsNullOrEmpty(theString)) return TypedData.Blank.Value;
            // Holds the count of kept characters seen before the first '.'; zero means no dot yet,
            // so a dot before any kept character leaves it at zero.
            int length_left = 0;
            string TheString = string.Empty;
            ulong CharCode = 1;
            ulong Exponent = 0;

            for (int i = 0; i < theString.Length; i++) {
                // The dot itself is never kept, since it is neither a space nor a letter or digit.
                if (length_left == 0 && theString[i] == '.')
                    length_left = TheString.Length;

                if (theString[i] == ' ' || char.IsLetterOrDigit(theString, i)) {
                    TheString += theString[i];
                    long one = 1, ten = 10;
                    // Collection stops at 10 kept characters, or at 9 once a dot has been seen,
                    // which leaves room for the dot position added above the ninth power of 66.
                    if (TheString.Length >= (length_left == 0 ? ten : (ten - one))) break;
                }
            }
            if (string.IsNullOrEmpty(TheString)) return TypedData.Blank.Value;

            for (int i = 0; i < TheString.Length; i++) {
                // Codes are: space 1, digits 2 to 11, upper-case 12 to 37, and anything else
                // offset from 'a', so lower-case is 38 to 63. For "A1" the sum is 12 + 13*66 =
                // 870.
                if (TheString[i] == ' ')
                    Exponent += CharCode * 1;
                else if (char.IsDigit(TheString, i))
                    Exponent += CharCode * (ulong)(TheString[i] - '0' + 2);//[0-9] are 48-57 (UTF-8: 0xx30-0x39)
                else if (char.IsUpper(TheString, i))
                    Exponent += CharCode * (ulong)(TheString[i] - 'A' + 12);//[A-Z]:65-90
                else
                    Exponent += CharCode * (ulong)(TheString[i] - 'a' + 38);//[a-z]:97-122

                CharCode *= 66;
            }
            // A dot after the first k kept characters adds (k + 66) times 66 to the ninth power,
            // so strings with a dot sort above the ninth place.
            if (length_left > 0)
                Exponent += (ulong)(length_left + 66) * 66UL * 66UL * 66UL * 66UL * 66UL * 66UL * 66UL * 66UL * 66UL;

            const ulong Mantissa = 0x000F_FFFF_FFFF_FFFF;
            // Bits above the 52nd become a power-of-two shift; the low 52 bits plus the implicit
            // leading bit 2^52 form a mantissa. Dividing by 2^53 and scaling by 2^shift gives the
            // result, so "A" (code 12) yields 0.5 + 12/2^53.
            int shift = (int)(Exponent >> 52);

            return ((Exponent & Mantissa) + 0x0010_0000_0000_0000) / 9007199254740992.0 * Math.Pow(2.0, shift);
        }

        /// <summary>
        /// underscores or whitespace or min:sec characters [^0-9]
        /// </summary>
        /// <param name="theString"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this string theString) {
            // Reads compact big-endian text yyyyMMdd or yyyyMMddHHmm; an 8-digit string is padded
            // with "0000" for midnight. Any other length, or a year, month or day left at zero,
            // returns default(DateTime). All nines and all zeros map to the latest and earliest
            // dates.
            if (theString.Length == 8 || theString.Length == 12) {
                if (theString.Length == 8) theString += "0000";

                if (theString.Equals("999999999999")) return DateTime.MaxValue.Date;
                if (theString.Equals("000000000000")) return DateTime.MinValue.Date;

                int TryParseInt32 = 0;
                int year = 0, month = 0, day = 0, hours = 0, mins = 0;
                if (int.TryParse(theString.Substring(0, 4), out TryParseInt32)) year = TryParseInt32.ValidateRange(DateTime.MinValue.Year, DateTime.MaxValue.Year);
                if (int.TryParse(theString.Substring(4, 2), out TryParseInt32)) month = TryParseInt32.ValidateRange(1, 12);
                // The upper bound for the day is the last day of the given month, found by
                // stepping to the first of the next month and back one day; in the final year or
                // with no valid month it falls back to 31.
                if (int.TryParse(theString.Substring(6, 2), out TryParseInt32)) day = TryParseInt32.ValidateRange(1,
                                                            year > 0 && year < DateTime.MaxValue.Year && month > 0 ? new DateTime(year, month, 1).AddMonths(1).AddDays(-1).Day : 31);
                // Hour 24 is accepted so that end-of-day can be written, and becomes midnight of
                // the following day below.
                if (int.TryParse(theString.Substring(8, 2), out TryParseInt32)) hours = TryParseInt32.ValidateRange(0, 24);
                if (int.TryParse(theString.Substring(10, 2), out TryParseInt32)) mins = TryParseInt32.ValidateRange(0, 59);
                if (year > 0 && month > 0 && day > 0) {
                    bool MidNight = hours == 24;
                    if (hours == 24) {
                        hours = 0;
                        mins = 0;
                    }

                    // The millisecond is set to 1 whenever a time part is present, including
                    // 24:00, so such a value never equals the bare date at 00:00:00.000. "...2400"
                    // therefore becomes the next day at 00:00 with millisecond 1, unless that day
                    // would pass the maximum date.
                    var dt = new DateTime(year, month, day, hours, mins, 0, (MidNight || hours != 0 || mins != 0) ? 1 : 0);
                    if (MidNight && dt.Date < DateTime.MaxValue.Date)
                        dt = dt.AddDays(1);

                    return dt;
                }
            }

            return default(DateTime);
        }


        /// <summary>
        /// Both strings are lower-cased with the current culture before an ordinal Contains; a null
        /// argument on either side throws.
        /// </summary>
        public static bool ContainsInsensitive(this string theString, string CompareString) {
            string CompareExpression = theString.ToLower(), FindString = CompareString.ToLower();

            return CompareExpression.Contains(FindString);
        }

        /// <summary>
        /// An empty string counts as containing only digits, since nothing is left after trimming.
        /// </summary>
        public static bool ContainsOnlyDigits(this string theString) {
            return ContainsOnly(theString, "0123456789");
        }

        /// <summary>
        /// string must be [^ characters]
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="characters"></param>
        /// <returns></returns>
        public static bool ContainsOnly(this string theString, string characters) {
            // TrimStart strips every leading character found in the set; if nothing remains, every
            // character belonged to it. An empty receiver returns true.
            char[] match = characters.ToCharArray();
            string remainder = theString.TrimStart(match);

            return remainder.Length == 0;
        }
        /// <summary>
        /// Same test as above with the set given directly as a char array.
        /// </summary>
        public static bool ContainsOnly(this string theString, char[] characters) {
            string remainder = theString.TrimStart(characters);

            return remainder.Length == 0;
        }
        /// <summary>
        /// string contains one of [ characters ]
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="characters"></param>
        /// <returns></returns>
        public static bool ContainsAny(this string theString, char[] characters) {
            // Returns true at the first set character found anywhere in the string; an empty set
            // returns false.
            foreach (char found in characters) {
                if (theString.Contains(found))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// string begins with a character from [ characters ]
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="characters"></param>
        /// <returns></returns>
        public static bool StartsWithAny(this string theString, char[] characters) {
            foreach (char find in characters) {
                // Each set character is tried as a one-character prefix; an empty receiver or
                // empty set returns false.
                if (theString.StartsWith(new string(find, 1)))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// returns string that was [ characters ]
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="characters"></param>
        /// <returns></returns>
        public static string TakeOnly(this string theString, char[] characters) {
            // Keeps characters in their original order, dropping those not in the set; an empty
            // result is an empty string, not null.
            string rString = "";
            foreach (char character in theString.ToCharArray()) {
                if (characters.Contains(character)) // these must be within [ characters ]
                    rString += character.ToString();
            }

            return rString;
        }

        /// <summary>
        /// underscores or Missing values or non-Date strings produce a null DateTime (for doing date subtraction or comparison)
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="Hourly"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this string theString, bool Hourly) {
            // Turns loosely typed date text into a DateTime, trying in order: "." or "Now",
            // relative offsets, digit-only forms, an exact parse with the user's formats,
            // separator-split fields, and finally DateTime.TryParse. Hourly decides whether the
            // hour and minute are kept; when they are, the millisecond is 1. Anything unparsed, or
            // any exception, gives default(DateTime).
            if (string.IsNullOrEmpty(theString)) return default(DateTime);
            if (string.Compare(theString, ".") == 0 || string.Compare(theString, "Now", true) == 0) {
                DateTime now = DateTime.Now;
                return new DateTime(now.Year, now.Month, now.Day, Hourly ? now.Hour : 0, Hourly ? now.Minute : 0, 0, Hourly ? 1 : 0);
            }

            try {
                // Measures the leading run of digits, signs and 'm'/'M'; for an offset this run is
                // the whole offset text.
                string rest = theString.TrimStart("0123456789+-mM".ToCharArray());
                int restI = theString.Length - rest.Length;

                if (restI > 0 && (theString[0] == '+' || theString[0] == '-')) { // now+3
                    DateTime now = DateTime.Now;
                    int month = 0, day = 0;

                    // "+3" is three days from today, while "+2m+5" splits at 'm' into a month
                    // offset of 2 and a day of 5. That gives the first of the month two ahead plus
                    // 4 days, i.e. its 5th day; "-1m" is the first of the previous month. These
                    // are the forms ToRelativeDateString produces.
                    var now_ = theString.Substring(0, restI).Split(new char[] { 'm', 'M' });
                    if (now_.Length == 2) { // DT + Month + Day
                        // An empty side of the 'm' counts as zero, so "+m" means the first of the
                        // current month.
                        if (now_[0] == string.Empty) now_[0] = 0.ToString();
                        if (now_[1] == string.Empty) now_[1] = 0.ToString();
                        month = int.Parse(now_[0]);
                        day = int.Parse(now_[1]);
                        return new DateTime(now.Year, now.Month, 1, Hourly ? now.Hour : 0, Hourly ? now.Minute : 0, 0, Hourly ? 1 : 0)
                               .AddMonths(month)
                               .AddDays(day > 0 ? day - 1 : day);
                    }
                    else if (now_.Length == 1) {
                        if (now_[0] == string.Empty) now_[0] = 0.ToString();
                        day = int.Parse(now_[0]);
                        return new DateTime(now.Year, now.Month, now.Day, Hourly ? now.Hour : 0, Hourly ? now.Minute : 0, 0, Hourly ? 1 : 0)
                               .AddDays(day);
                    }
                }

                // Only a string made entirely of digits reaches the switch; the length picks the
                // layout, and lengths not listed fall through to the later stages.
                rest = theString.TrimStart("0123456789".ToCharArray());
                restI = theString.Length - rest.Length;
                if (restI == theString.Length)
                    switch (restI) {
                        // Four digits read as MMyy, giving the first of that month.
                        case 4: return new DateTime(int.Parse(theString.Substring(2, restI - 2)).IncludeCentury(),
                                                    int.Parse(theString.Substring(0, 2)), 1, 0, 0, 0, Hourly ? 1 : 0);
                        // For six digits the relative positions of 'y', 'm' and 'd' in
                        // userVars.dateFormat choose between ddMMyy, yyMMdd and, for any other
                        // order, MMddyy.
                        case 6: string dateFormatYMD = userVars.dateFormat.ToLower();
                                int indexOfY = dateFormatYMD.IndexOf('y');
                                int indexOfM = dateFormatYMD.IndexOf('m');
                                int indexOfD = dateFormatYMD.IndexOf('d');
                                if (indexOfD < indexOfM && indexOfM < indexOfY)
                                    return new DateTime(int.Parse(theString.Substring(4, restI - 4)).IncludeCentury(),
                                                        int.Parse(theString.Substring(2, 2)), int.Parse(theString.Substring(0, 2)), 0, 0, 0, Hourly ? 1 : 0);
                                else if (indexOfY < indexOfM && indexOfM < indexOfD)
                                    return new DateTime(int.Parse(theString.Substring(0, 2)).IncludeCentury(),
                                                        int.Parse(theString.Substring(2, 2)), int.Parse(theString.Substring(4, restI - 4)), 0, 0, 0, Hourly ? 1 : 0);
                                else                //m - d - yy (US)
                                    return new DateTime(int.Parse(theString.Substring(4, restI - 4)).IncludeCentury(),
                                                        int.Parse(theString.Substring(0, 2)), int.Parse(theString.Substring(2, 2)), 0, 0, 0, Hourly ? 1 : 0);
                        // Eight digits use the same rule with a four-digit year: ddMMyyyy,
                        // yyyyMMdd or MMddyyyy.
                        case 8: string dateFormatyyyyMD = userVars.dateFormat.ToLower();
                                int indexofY = dateFormatyyyyMD.IndexOf('y');
                                int indexofM = dateFormatyyyyMD.IndexOf('m');
                                int indexofD = dateFormatyyyyMD.IndexOf('d');
                                if (indexofD < indexofM && indexofM < indexofY)
                                    return new DateTime(int.Parse(theString.Substring(4, restI - 4)),
                                                        int.Parse(theString.Substring(2, 2)), int.Parse(theString.Substring(0, 2)), 0, 0, 0, Hourly ? 1 : 0);
                                else if (indexofY < indexofM && indexofM < indexofD)
                                    return new DateTime(int.Parse(theString.Substring(0, 4)),
                                                        int.Parse(theString.Substring(4, 2)), int.Parse(theString.Substring(6, restI - 6)), 0, 0, 0, Hourly ? 1 : 0);
                                else                //m- d- yyyy (US)
                                    return new DateTime(int.Parse(theString.Substring(4, restI - 4)),
                                                        int.Parse(theString.Substring(0, 2)), int.Parse(theString.Substring(2, 2)), 0, 0, 0, Hourly ? 1 : 0);
                        // Twelve digits go to the big-endian reader, whose own 8-digit branch is
                        // never reached from here since that length is handled above.
                        case 12: return theString.ToDateTime();// big-endian
                    }

                string D = theString;
                DateTime exact;
                // Text with characters beyond digits and separators, such as a month name, is
                // tried against the user's date, date-time and long date-time formats. On success
                // it is rewritten with numeric month and day so the split below can read it.
                if (!theString.ContainsOnly("0123456789:/-,.\\ ") &&
                    DateTime.TryParseExact(theString,
                                           new string[] { userVars.dateFormat, userVars.dateFormat + " " + userVars.timeFormat, userVars.dateFormat + " " + userVars.longTimeFormat },
                                           CultureInfo.InvariantCulture, DateTimeStyles.None, out exact))
                    D = exact.ToString(
                            (userVars.dateFormat + " " + userVars.longTimeFormat).Replace(new string[] { "MMMM", "MMM", "dddd", "ddd" }, new string[] { "MM", "MM", "dd", "dd" })
                        );

                // The leading run of digits, separators and spaces is split into fields; whatever
                // follows, such as "pm", stays in rest for the time parse.
                rest = D.TrimStart("0123456789:/-,.\\ ".ToCharArray());
                restI = D.Length - rest.Length;

                if (restI > 0) {
                    string rString = D.Substring(0, restI).TrimEnd(' ');
                    var ddmmyy = rString.Split(":/-,.\\ ".ToCharArray());
                    switch (ddmmyy.Length) {
                        // Two fields read as month then year, giving the first of that month;
                        // empty fields count as zero.
                        case 2: if (ddmmyy[0] == string.Empty) ddmmyy[0] = "0";
                                if (ddmmyy[1] == string.Empty) ddmmyy[1] = "0";
                                return new DateTime(int.Parse(ddmmyy[1]).IncludeCentury(), int.Parse(ddmmyy[0]), 1, 0, 0, 0, Hourly ? 1 : 0);
                        case 3: if (ddmmyy[0] == string.Empty) ddmmyy[0] = "0";
                                if (ddmmyy[1] == string.Empty) ddmmyy[1] = "0";
                                if (ddmmyy[2] == string.Empty) ddmmyy[2] = "0";
                                // Three fields are ordered by userVars.dateFormat, as for six
                                // digits: day-month-year, year-month-day, or otherwise
                                // month-day-year.
                                string dateFormate = userVars.dateFormat.ToLower();
                                int yearIndex = dateFormate.IndexOf('y');
                                int monthIndex = dateFormate.IndexOf('m');
                                int dayIndex = dateFormate.IndexOf('d');
                                if (dayIndex < monthIndex && monthIndex < yearIndex)
                                    return new DateTime(int.Parse(ddmmyy[2]).IncludeCentury(), int.Parse(ddmmyy[1]), int.Parse(ddmmyy[0]), 0, 0, 0, Hourly ? 1 : 0);
                                else if (yearIndex < monthIndex && monthIndex < dayIndex)
                                    return new DateTime(int.Parse(ddmmyy[0]).IncludeCentury(), int.Parse(ddmmyy[1]), int.Parse(ddmmyy[2]), 0, 0, 0, Hourly ? 1 : 0);
                                else
                                    return new DateTime(int.Parse(ddmmyy[2]).IncludeCentury(), int.Parse(ddmmyy[0]), int.Parse(ddmmyy[1]), 0, 0, 0, Hourly ? 1 : 0);
                        case 4:
                        case 5:
                        // Four to six fields are a date plus a time. The first three are rejoined
                        // with "/" and parsed again without time, and the rest plus any suffix go
                        // to ToTimeSpan with TimeOfDay set, where midnight comes back as one whole
                        // day.
                        case 6: DateTime ymdn = ((ddmmyy[0] + "/" + ddmmyy[1] + "/" + ddmmyy[2]).ToDateTime(false));
                                // A non-empty fourth field forces the time to be kept even if
                                // Hourly was false.
                                Hourly |= ddmmyy[3].Length > 0;
                                TimeSpan HmsA = (ddmmyy[3] + (ddmmyy.Length > 4 ? ":" + ddmmyy[4] : null) + rest).ToTimeSpan(true);
                                // A one-day TimeSpan means 00:00 or 24:00, which becomes 00:00 of
                                // the following day with millisecond 1, as in the big-endian
                                // reader.
                                bool Today = Hourly && HmsA == new TimeSpan(1, 0, 0, 0);
                                DateTime n1 = new DateTime(ymdn.Year, ymdn.Month, ymdn.Day, Today ? 0 : HmsA.Hours, HmsA.Minutes, 0, (Today || HmsA.Hours != 0 || HmsA.Minutes != 0) ? 1 : 0);
                                if (Today && n1.Date < DateTime.MaxValue.Date)
                                    n1 = n1.AddDays(1);

                                return n1;
                    }
                }

                DateTime dateTime;
                // The last attempt uses the current culture's general parser, again dropping the
                // time unless Hourly.
                if (DateTime.TryParse(theString, out dateTime))
                    return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, Hourly ? dateTime.Hour : 0, Hourly ? dateTime.Minute : 0, 0, Hourly ? 1 : 0);
            }
            catch { return default(DateTime); }

            return default(DateTime);
        }

        /// <summary>
        /// Writes a date as an offset from today in the form ToDateTime reads back. A different
        /// month gives "+Nm+D" or "-Nm+D", where D is the target day of the month. The same month
        /// gives the day difference; for the 20th seen from the 15th this is "+5". Unparsed input
        /// returns null.
        /// </summary>
        public static string ToRelativeDateString(this string theString, bool Hourly) {
            DateTime dt = theString.ToDateTime(Hourly);
            if (dt.Equals(default(DateTime))) return null;

            int yearsToMonths = (dt.Year - DateTime.Now.Year);
            int monthsTotal = (dt.Month - DateTime.Now.Month) + yearsToMonths * 12;
            int daysFromMonths = (dt.Day - DateTime.Now.Day);

            if (Math.Abs(monthsTotal) > 0)
                return string.Format("{0}{1}m+{2}", monthsTotal < 0 ? string.Empty : "+", monthsTotal, dt.Day);
            else
                return string.Format("{0}{1}", daysFromMonths < 0 ? string.Empty : "+", daysFromMonths);
        }

        /// <summary>
        /// underscores or Missing or non-Time strings produce a null TimeSpan (for doing time subtraction or comparison)
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="TimeOfDay"></param>
        /// <returns></returns>
        public static TimeSpan ToTimeSpan(this string theString, bool TimeOfDay) {
            // Turns typed time text into a TimeSpan. With TimeOfDay set, midnight is returned as
            // one whole day rather than zero so it can be told apart from an empty value;
            // otherwise minutes and hours carry into days. Null, empty or unparsed input gives a
            // zero TimeSpan.
            if (string.IsNullOrEmpty(theString)) return default(TimeSpan);
            if (string.Compare(theString, ".") == 0 || string.Compare(theString, "Now", true) == 0) {
                DateTime now = DateTime.Now;
                if (TimeOfDay && now.Hour == 0 && now.Minute == 0)
                    return new TimeSpan(1, 0, 0, 0);
                else
                    return new TimeSpan(now.Hour, now.Minute, 0);
            }

            try {
                bool isPM;
                // Here isPM marks the text as recognised, not just afternoon; it starts true and
                // turns false on an unknown suffix.
                string rest = theString.TrimStart("0123456789".ToCharArray());
                int restI = theString.Length - rest.Length;
                // Three or four leading digits read as Hmm or HHmm, so "930" is 9:30 and "930pm"
                // is 21:30. Twelve digits take the HHmm at positions 8 to 11 of a yyyyMMddHHmm
                // string.
                if (restI == 3 || restI == 4 || restI == 12) {
                    isPM = true;
                    int days = 0, hrs = 0, mins = 0;
                    switch (restI) {
                        case 3: hrs = int.Parse(theString.Substring(0, 1));
                                mins = int.Parse(theString.Substring(1, restI - 1)); break;
                        case 4: hrs = int.Parse(theString.Substring(0, 2));
                                mins = int.Parse(theString.Substring(2, restI - 2)); break;
                        case 12: hrs = int.Parse(theString.Substring(8, 2));
                                 mins = int.Parse(theString.Substring(10, restI - 10)); break;
                    }
                    switch (rest.Trim().ToLower()) {
                        case "": break;
                        case "p":
                        case "pm":
                        // 12 pm stays 12 and 12 am becomes 0, as on a 12-hour clock.
                        case "p.m.": if (hrs != 12) hrs += 12; break;
                        case "a":
                        case "am":
                        case "a.m.": if (hrs == 12) hrs = 0; break;
                        default: isPM = false; break;
                    }
                    if (isPM) {
                        // Overflow carries upward: 90 minutes becomes 1:30, and 25 hours becomes
                        // one day and 1 hour, the days being kept only when TimeOfDay is false.
                        hrs += mins / 60; mins %= 60;
                        days += hrs / 24; hrs %= 24;

                        return TimeOfDay ? ((hrs == 0 && mins == 0) ? new TimeSpan(1, 0, 0, 0) : new TimeSpan(hrs, mins, 0)) : new TimeSpan(days, hrs, mins, 0);
                    }
                }
                // Separated forms split the leading run of digits and separators: one field is
                // minutes, two are hours and minutes, three are days, hours and minutes. So "90"
                // gives 1:30 and "7:45 pm" gives 19:45; more than three fields falls to
                // TimeSpan.TryParse.
                rest = theString.TrimStart("0123456789:/-,.\\ ".ToCharArray());
                restI = theString.Length - rest.Length;

                if (restI > 0) {
                    isPM = true;
                    int days = 0; int hrs = 0, mins = 0;
                    string rString = theString.Substring(0, restI).TrimEnd(' ');
                    var ddmmyy = rString.Split(":/-,.\\ ".ToCharArray());
                    switch (ddmmyy.Length) {
                        case 1: if (ddmmyy[0] == string.Empty) ddmmyy[0] = 0.ToString();
                                mins = int.Parse(ddmmyy[0]);
                                break;
                        case 2: if (ddmmyy[0] == string.Empty) ddmmyy[0] = 0.ToString();
                                if (ddmmyy[1] == string.Empty) ddmmyy[1] = 0.ToString();
                                hrs = int.Parse(ddmmyy[0]);
                                mins = int.Parse(ddmmyy[1]);
                                break;
                        case 3: if (ddmmyy[0] == string.Empty) ddmmyy[0] = 0.ToString();
                                if (ddmmyy[1] == string.Empty) ddmmyy[1] = 0.ToString();
                                if (ddmmyy[2] == string.Empty) ddmmyy[2] = 0.ToString();
                                days = int.Parse(ddmmyy[0]);
                                hrs = int.Parse(ddmmyy[1]);
                                mins = int.Parse(ddmmyy[2]);
                                break;
                        default:
                                isPM = false; break;
                    }
                    if (isPM) {
                        switch (rest.ToLower()) {
                            case "p":
                            case "pm":
                            case " p":
                            case "p.m.":
                            case " pm":
                            case " p.m.": if (hrs != 12) hrs += 12; break;
                            case "": break;
                            default: isPM = false; break;
                        }

                        if (isPM) {
                            hrs += mins / 60; mins %= 60;
                            days += hrs / 24; hrs %= 24;

                            return TimeOfDay ? ((hrs == 0 && mins == 0) ? new TimeSpan(1, 0, 0, 0) : new TimeSpan(hrs, mins, 0)) : new TimeSpan(days, hrs, mins, 0);
                        }
                        // With an unrecognised suffix the hours and minutes are returned as read,
                        // without carrying, and 12 is taken as 0.
                        if (hrs == 12) hrs = 0;

                        return new TimeSpan(0, hrs, mins, 0, 0);
                    }
                }

                TimeSpan ts;
                // The fallback result is zero when TryParse fails, because the out value is then
                // default.
                TimeSpan.TryParse(theString, out ts);

                return ts;
            }
            catch { return new TimeSpan(); }
        }

        /// <summary>
        /// Replaces each old value in turn, so later pairs see the output of earlier ones; an old
        /// value with no matching new value, or a null new array, is removed. An empty old value
        /// makes string.Replace throw.
        /// </summary>
        public static string Replace(this string theString, string[] oldValues, string[] newValues) {
            for (int i = 0; i < oldValues.Length; i++) {
                if (newValues != null && i < newValues.Length)
                    theString = theString.Replace(oldValues[i], newValues[i]);
                else
                    theString = theString.Replace(oldValues[i], null);
            }

            return theString;
        }
        /// <summary>
        /// very fast replacement
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="oldValues"></param>
        /// <param name="newValues"></param>
        /// <returns></returns>
        public static string Replace(this string theString, char[] oldValues, char[] newValues = null) {
            // Characters with a counterpart are swapped one for one; the rest are removed through
            // the string overload.
            for (int i = 0; i < oldValues.Length; i++) {
                if (newValues != null && i < newValues.Length)
                    theString = theString.Replace(oldValues[i], newValues[i]);
                else
                    theString = theString.Replace(oldValues[i].ToString(), null);
            }

            return theString;
        }

        /// <summary>
        /// Returns a copy with one character changed; an index outside the string throws.
        /// </summary>
        public static string SetAt(this string theString, int index, char newValue) {
            char[] charArray = theString.ToCharArray();

            charArray[index] = newValue;

            return new string(charArray);
        }

        /// <summary>
        /// Returns the text after the last '.', or the whole string when there is no dot, so
        /// "a.b.c" gives "c".
        /// </summary>
        public static string Suffix(this string theString) {
            int SplitIndex = theString.LastIndexOf('.');
            if (SplitIndex >= 0)
                return theString.Substring(SplitIndex + 1);
            else
                return theString;
        }

        /// <summary>
        /// Tries the text as an absolute URI, then with a trailing backslash, then as a UNC path
        /// with a leading "\\", then both. The first success is rebuilt from its LocalPath. If all
        /// four fail the result is null.
        /// </summary>
        public static Uri ToUri(this string theItem) {
            Uri fileUri;
            if ( Uri.TryCreate(theItem, UriKind.Absolute, out fileUri) ||                       //c:\path to file
                 Uri.TryCreate(theItem + @"\", UriKind.Absolute, out fileUri) ||                //c:\path to directory
                 Uri.TryCreate(@"\\" + theItem, UriKind.Absolute, out fileUri) ||               //\\hostname\path to 
                 Uri.TryCreate(@"\\" + theItem + @"\", UriKind.Absolute, out fileUri)) {        //\\hostname\path to 
                Uri.TryCreate(fileUri.LocalPath, UriKind.Absolute, out fileUri); //remove trailing "\"
            }

            return fileUri;
        }

        /// <summary>
        /// Keeps empty fields, as StringSplitOptions.None does.
        /// </summary>
        public static string[] SplitQuotes(this string theString, char separator) {
            return theString.SplitQuotes(separator, StringSplitOptions.None);
        }

        // http://stackoverflow.com/questions/11827291/parsing-a-string-separated-by-semi-colons-and-quoted-quotes-in-c-sharp
        public static string[] SplitQuotes(this string theString, char separator, StringSplitOptions options) {
            // Splits on every separator first, then rejoins runs of pieces from one that starts
            // with a quote to one that ends with a quote, stripping those quotes. With ',' the
            // text a,"b,c",d gives a, b,c and d. A quote never closed joins every remaining piece
            // into the last field.
            string[] parsedString = theString.Split(separator);
            var totallySplitCells = new List<string>();

            // parsing for quotes
            for (int i = 0; i < parsedString.Length; i++) {
                if (parsedString[i].StartsWith("\"")) {
                    List<string> quotedString = new List<string>();

                    for (int quoted = i; quoted < parsedString.Length; quoted++) {
                        // A lone quote piece cannot close its own run, so "," inside quotes, which
                        // splits into a quote on each side, still rejoins.
                        if (parsedString[quoted].EndsWith("\"") && (quoted > i || parsedString[quoted].Length > 1)) {
                            if (parsedString[quoted].StartsWith("\"") && parsedString[quoted].Length > 1)
                                quotedString.Add(parsedString[quoted].Substring(1, parsedString[quoted].Length - 2));
                            else
                                quotedString.Add(parsedString[quoted].Substring(0, parsedString[quoted].Length - 1));
                            i = quoted;
                            break;
                        }
                        else if (parsedString[quoted].StartsWith('"'.ToString()))
                            quotedString.Add(parsedString[quoted].Substring(1));
                        else
                            quotedString.Add(parsedString[quoted]);
                    }
                    totallySplitCells.Add(string.Join(separator.ToString(), quotedString.ToArray()));
                    quotedString.Clear();
                }
                else
                    totallySplitCells.Add(parsedString[i]);
            }

            // Empty fields are dropped only after quoted runs are rejoined, so an empty quoted
            // field "" is removed too.
            if (options == StringSplitOptions.RemoveEmptyEntries) {
                totallySplitCells.RemoveAll(s => string.IsNullOrEmpty(s));
            }

            return totallySplitCells.ToArray();
        }

        /// <summary>
        /// Keeps only characters in the set, in order; an empty result is an empty string.
        /// </summary>
        public static string RemoveAllExcept(this string theString, char[] charsToKeep) {
            StringBuilder sb = new StringBuilder();
            foreach (char character in theString.ToCharArray()) {
                if (charsToKeep.Contains(character))
                    sb.Append(character);
            }

            if (sb.Length > 0)
                return sb.ToString();

            return string.Empty;
        }

        /// <summary>
        /// Takes everything from StartIndex to the end; a negative start or null or empty text
        /// gives an empty string.
        /// </summary>
        public static string SubStringSafe(this string theString, int StartIndex) {
            if (string.IsNullOrEmpty(theString) || StartIndex < 0)
                return string.Empty;
            else
                return theString.SubStringSafe(StartIndex, theString.Length - StartIndex);
        }
        /// <summary>
        /// AFTER error, most Microsoft object will attempt "additional actions", which creates exceptions despite "finally" closing the connection
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="StartIndex"></param>
        /// <param name="Length"></param>
        /// <returns></returns>
        public static string SubStringSafe(this string theString, int StartIndex, int Length) {
            try {
                // Out-of-range start, non-positive length or empty input gives an empty string
                // instead of throwing, and a length running past the end is cut to what remains.
                if (string.IsNullOrEmpty(theString) || StartIndex < 0 || Length <= 0 || StartIndex >= theString.Length)
                    return string.Empty;

                int TotalLength = Length > theString.Substring(StartIndex).Length ? theString.Substring(StartIndex).Length : Length;

                return theString.Substring(StartIndex, TotalLength);
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Start searching from one of: ( [ { <. Return -1 on not found.
        /// </summary>
        /// <param name="theString"></param>
        /// <param name="IndexOfDelimiter"></param>
        /// <returns></returns>
        public static int FindMatchingDelimiter(this string theString, int IndexOfDelimiter) {
            // Returns the index of the bracket that closes the one at IndexOfDelimiter, counting
            // only brackets of the same kind. In "f(a(b)c)" from index 1 this is 7. Returns -1 for
            // an index out of range, a non-bracket or no match.
            if (IndexOfDelimiter < 0 || IndexOfDelimiter > theString.Length - 1) return -1;
            
            char[] StartDelimiters = new char[] { '(', '[', '{', '<' };
            char[] EndDelimiters = new char[] { ')', ']', '}', '>' };

            char StartDelimiter = theString[IndexOfDelimiter];
            if (!StartDelimiters.Contains(StartDelimiter)) return -1;

            // The closing bracket is found by the opener's position in the first array, so both
            // arrays must stay in step.
            char EndDelimiter = EndDelimiters[StartDelimiters.IndexOf(StartDelimiter)];
            int BalanceFactor = 0;

            int theStringI;
            for (theStringI = IndexOfDelimiter; theStringI < theString.Length; theStringI++) {
                if (theString[theStringI] == StartDelimiter) BalanceFactor++;
                if (theString[theStringI] == EndDelimiter) BalanceFactor--;

                if (BalanceFactor == 0) break;
            }
            // The loop ends with a non-zero balance only when the string runs out, which means no
            // match.
            if (theStringI == IndexOfDelimiter || BalanceFactor != 0) return -1;

            return theStringI;
        }

        /// <summary>
        /// True when the type is an enum and some value's GetDescription equals the text exactly,
        /// case included.
        /// </summary>
        public static bool IsValidEnumDesc(this string Description, Type EnumType) {
            if (EnumType.IsEnum)
                foreach (Enum EnumValue in Enum.GetValues(EnumType)) {
                    if (EnumValue.GetDescription().Equals(Description)) {
                        return true;
                    }
                }

            return false;
        }
        /// <summary>
        /// Returns the first enum value whose GetDescription equals the text, or null when there is
        /// none or the type is not an enum.
        /// </summary>
        public static Enum EnumFromDescription(this string Description, Type EnumType) {
            if (EnumType.IsEnum)
                foreach (Enum EnumValue in Enum.GetValues(EnumType)) {
                    if (EnumValue.GetDescription().Equals(Description)) {
                        return EnumValue;
                    }
                }

            return null;
        }
    }
}
