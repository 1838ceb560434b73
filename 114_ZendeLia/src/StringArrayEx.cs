/*
 * Searches a string array linearly for an ordinal match, exact or case-insensitive, reporting
 * either whether the value is present or the index of its first occurrence.
 */
using System;

namespace ZendeLia
{
    public static class StringArrayEx
    {
        public static Boolean Contains(this String[] theArray, String StringToFind)
        {
            // The form without a flag is case-sensitive.
            return theArray.Contains(StringToFind, true);
        }

        public static Boolean Contains(this String[] theArray, String StringToFind, Boolean CaseSensitive)
        {
            StringComparison Comparer = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            foreach (String Current in theArray)
            {
                // A null element throws here, while a null StringToFind never matches.
                if (Current.Equals(StringToFind, Comparer))
                {
                    return true;
                }
            }

            return false;
        }

        public static Int32 IndexOf(this String[] theArray, String StringToFind)
        {
            return theArray.IndexOf(StringToFind, true);
        }

        public static Int32 IndexOf(this String[] theArray, String StringToFind, Boolean CaseSensitive)
        {
            // Index counts the elements already passed, so searching {"a","B"} for "b" without
            // case returns 1; no match gives -1.
            Int32 Index = 0;

            StringComparison Comparer = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            foreach (String Current in theArray)
            {
                if (Current.Equals(StringToFind, Comparer))
                {
                    return Index;
                }

                Index++;
            }

            return -1;
        }
    }
}
