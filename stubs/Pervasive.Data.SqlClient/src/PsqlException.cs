// Stand-in for the Pervasive PSQL ADO.NET provider's PsqlException: the error a statement or a connection raises.
using System;
using System.Data.Common;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlException : DbException
    {
        public PsqlException(string message, Exception innerException = null) : base(message, innerException) { }
    }
}
