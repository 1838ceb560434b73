using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia.Calculation
{
    public partial class WorkerFunctions
    {
        /// <summary>
        /// Returns the last daily (midnight, "0000") meter reading of the parameter's LP strictly
        /// before dt, of the types mD_METER loads (0,2,4,5,6,8); Blank when there is none. The
        /// daily counterpart of GetLastHValue.
        /// </summary>
        public static TypedData GetLastDValue(Calculation.Parameter parameter, DateTime dt)
        {
            var data = parameter.ParentFunction.Formula.Data;
            long stamp = Int64.Parse(DateTimeEx.ToYYYYMMDDHHMM(dt));
            string flp = parameter.LP.flp.ToString() + "-";
            int[] approvedTypes = new int[] { 0, 2, 4, 5, 6, 8 };
            string key = data.Keys.Where(k => k.Contains(flp) && k.EndsWith("0000") && Int64.Parse(k.Substring(k.Length - 12, 12)) < stamp
                                                && approvedTypes.Contains((int)data[k].Type)).OrderBy(k => k, StringComparer.Ordinal).LastOrDefault();
            return key == null ? TypedData.Blank : new TypedData(data[key].Value, (int)data[key].Type);
        }
    }
}
