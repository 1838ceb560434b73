using System.Data.SqlClient;

namespace Operator10Sync.Factories
{
    /// <summary>
    /// The Sql Connection factory.
    /// </summary>
    public class Factory_SQLConnection
    {
        private readonly string _connectionString;


        /// <summary>
        /// Initializes a new instance of the <see cref="Factory_SQLConnection"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public Factory_SQLConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Creates the connection.
        /// </summary>
        /// <returns>A <see cref="SqlConnection" />.</returns>
        public SqlConnection CreateConnection()
        {
            return new SqlConnection(_connectionString);
        }
    }
}
