// Stand-in for the Pervasive PSQL ADO.NET provider's factory (Pervasive.Data.SqlClient.PsqlFactory): registered for
// the invariant "Pervasive.Data.SqlClient" (see App.config.fragment.xml); only the members the project calls.
using System.Data.Common;

namespace Pervasive.Data.SqlClient
{
    public sealed class PsqlFactory : DbProviderFactory
    {
        // DbProviderFactories reads this field to get the factory.
        public static readonly PsqlFactory Instance = new PsqlFactory();

        public override DbConnection CreateConnection()
        {
            return new PsqlConnection();
        }
    }
}
