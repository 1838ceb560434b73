/*
 * Searches string arrays and string lists one element at a time, stopping at the first match.
 * Comparison is ordinal, and the overloads without a flag are case-sensitive; passing false
 * ignores case.
 */
using System;
using System.Collections.Generic;
using StringComparison = System.StringComparison;
using System.Drawing.Imaging;

namespace ZendeLia
{
    public static class StringArrayEx
    {
        #region Public extension methods

        public static bool Contains(this string[] theArray, string StringToFind)
        {
            // Passes true, so this overload matches only strings of the same case.
            return theArray.Contains(StringToFind, true);
        }

        public static bool Contains(this string[] theArray, string StringToFind, bool CaseSensitive)
        {
            StringComparison comparison = (CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            foreach (string s in theArray)
                if (s.Equals(StringToFind, comparison))
                    return true;
            return false;
        }

        public static int IndexOf(this string[] theArray, string StringToFind)
        {
            return theArray.IndexOf(StringToFind, true);
        }

        public static int IndexOf(this string[] theArray, string StringToFind, bool CaseSensitive)
        {
            // i holds the zero-based position of the element being compared, so the first match
            // wins. In {"a", "B", "b"}, searching "b" case-insensitively returns 1 and
            // case-sensitively returns 2; no match returns -1.
            int i = 0;
            StringComparison comparison = (CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            foreach (string s in theArray)
            {
                if (s.Equals(StringToFind, comparison))
                    return i;
                i++;
            }
            return -1;
        }

        #endregion
    }

    public static class StringListEx
    {
        #region Public extension methods

        public static bool Contains(this List<string> theArray, string stringToFind)
        {
            // Passes true, so only strings of the same case match.
            return theArray.Contains(stringToFind, true);
        }

        public static bool Contains(this List<string> theList, string stringToFind, bool caseSensitive)
        {
            StringComparison comparison = (caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            foreach (var str in theList)
                if (str.Equals(stringToFind, comparison))
                    return true;

            return false;
        }

        #endregion
    }
}
