/*
 * Returns the zero-based position of the first element equal to a value, or -1 when nothing
 * matches.
 */
using ZendeLia;
using System;
using System.Collections.Generic;

namespace ZendeLia
{
    public static class EnumerableEx
    {
        public static int IndexOf<T>(this IEnumerable<T> theEnumerable, T Value)
        {
            int index = 0;
            // The default comparer uses IEquatable when the type has it and handles null items and
            // null search values.
            IEqualityComparer<T> comparer = EqualityComparer<T>.Default;
            foreach (T item in theEnumerable)
            {
                if (comparer.Equals(item, Value))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }
    }
}
