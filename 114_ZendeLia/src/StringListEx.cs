/*
 * Tells whether a list of strings holds a value, comparing ordinally with or without case; the
 * form without a flag is case-sensitive.
 */
using System;
using System.Collections.Generic;

namespace ZendeLia
{
    public static class StringListEx
    {
        public static Boolean Contains(this List<String> theArray, String stringToFind)
        {
            return theArray.Contains(stringToFind, true);
        }

        public static Boolean Contains(this List<String> theList, string stringToFind, Boolean caseSensitive)
        {
            StringComparison comparer = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // The first match ends the scan, and an empty list returns false.
            foreach (String current in theList)
            {
                if (current.Equals(stringToFind, comparer))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
