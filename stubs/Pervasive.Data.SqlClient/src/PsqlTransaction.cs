// Stand-in for the Pervasive PSQL ADO.NET provider's PsqlTransaction: a SQLite transaction on the connection's file.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlTransaction : DbTransaction
    {
        private readonly PsqlConnection _connection;
        private readonly IsolationLevel _isolationLevel;
        internal readonly SqliteTransaction Inner;

        internal PsqlTransaction(PsqlConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            _connection = connection;
            Inner = inner;
            _isolationLevel = isolationLevel;
        }

        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return _isolationLevel; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
