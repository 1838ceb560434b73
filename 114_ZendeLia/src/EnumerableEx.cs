/*
 * Returns the zero-based position of the first element equal to Value under the type's default
 * equality comparer, or -1 if none matches. Enumeration stops at the first match.
 */
using System;
using System.Collections.Generic;

namespace ZendeLia
{
    public static class EnumerableEx
    {
        public static Int32 IndexOf<T>(this IEnumerable<T> theEnumerable, T Value)
        {
            Int32 i = 0;
            EqualityComparer<T> ec = EqualityComparer<T>.Default;
            foreach (T t in theEnumerable)
            {
                if (ec.Equals(t, Value))
                {
                    return i;
                }
                i++;
            }
            return -1;
        }
    }
}
