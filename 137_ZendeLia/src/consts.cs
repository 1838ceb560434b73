using System.Data;

namespace ZendeLia
{
    /// <summary>
    /// Parameter types of the user-table queries.
    /// </summary>
    public static class consts
    {
        public const SqlDbType SqlType_Int = SqlDbType.Int;
        public const SqlDbType SqlType_Varchar = SqlDbType.VarChar;
    }
}
