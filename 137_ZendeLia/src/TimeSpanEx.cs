/*
 * Formats a TimeSpan either as a time of day or as an hours-and-minutes duration, using
 * userVars.timeFormat when no format is given. A one-millisecond component, the hourly marker that
 * DateTimeEx sets on DateTime values, is stripped first. Time-of-day mode fills the lowercased
 * format by text substitution for midnight and for the full 1440-minute day. It formats other
 * positive spans through DateTime. Duration mode turns the format into a string.Format pattern.
 */
using System;
using System.Linq;

namespace ZendeLia
{
    public static class TimeSpanEx
    {
        public static string ToString(this TimeSpan ts, string Format, bool TimeOfDay)
        {
            string strFormat = string.IsNullOrEmpty(Format) ? userVars.timeFormat : Format;
            // TimeOfDayHourly returns one day plus 1 ms for end of day; removing that millisecond
            // lets the value hit the 1440-minute branch exactly.
            if (ts.Milliseconds == 1)
                ts = ts.Subtract(new TimeSpan(0, 0, 0, 0, 1));

            if (TimeOfDay)
            {
                // The format is lowercased so that HH and hh both match. Two-letter tokens are
                // replaced before one-letter ones. For example, "h:mm tt" becomes "12:00 AM". At
                // 1440 minutes a format containing 't' gives the same text, while "HH:mm" gives
                // "24:00".
                if (ts.TotalMinutes == 0)
                    return strFormat.ToLower().Replace("hh", "12").
                                                Replace("mm", "00").
                                                Replace("h", "12").
                                                Replace("m", "0").
                                                Replace("tt", "AM").
                                                Replace("t", "A");
                else if (ts.TotalMinutes == 1440)
                    if (strFormat.Contains('t'))
                        return strFormat.ToLower().Replace("hh", "12").
                                                    Replace("mm", "00").
                                                    Replace("h", "12").
                                                    Replace("m", "0").
                                                    Replace("tt", "AM").
                                                    Replace("t", "A");
                    else
                        return strFormat.ToLower().Replace("hh", "24").
                                                    Replace("mm", "00").
                                                    Replace("h", "24").
                                                    Replace("m", "0");
                else if (ts.TotalMinutes < 0)
                    return "";
                else
                {
                    // Whole minutes are added to DateTime's zero value so only the time part is
                    // formatted; the int cast drops seconds.
                    DateTime dt = new DateTime();
                    dt = dt.AddMinutes((int)ts.TotalMinutes);
                    return dt.ToString(strFormat);
                }
            }
            else
            {
                // For example, "hh:mm" becomes "{0:D2}:{1:D2}", so 125 minutes prints "02:05".
                // Hours are not wrapped at 24.
                strFormat = strFormat.ToLower().Replace("hh", "{0:D2}").
                                                Replace("mm", "{1:D2}").
                                                Replace("h", "{0:D}").
                                                Replace("m", "{1:D}");
                return string.Format(strFormat, (int)(ts.TotalMinutes / 60.0), (int)(ts.TotalMinutes % 60.0));
            }
        }
    }
}
