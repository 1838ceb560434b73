/*
 * Builds a TypedDataArray from a sequence of TypedData, in order, adding a new TypedData made from
 * each item rather than the item itself.
 */
using System.Collections.Generic;

namespace ZendeLia
{
    public static class IEnumerableEx
    {
        public static TypedDataArray ToTypedDataArray(this IEnumerable<TypedData> theCollection)
        {
            TypedDataArray valuesArray = new TypedDataArray();
            foreach (TypedData td in theCollection)
            {
                valuesArray.Add(new TypedData(td));
            }
            return valuesArray;
        }
    }
}
