/*
 * Holds process-wide static state: a shared audit Sql connection and a string-keyed DataLock map.
 */
using System.Collections.Generic;

namespace ZendeLia.Calculation
{
    public class FormulaSet
    {
        public static Sql AuditSql;

        public FormulaSet()
        {
            
        }
        public static Dictionary<string, string> DataLock = new Dictionary<string,string>();
    }
}
