namespace ZendeLia
{
    /// <summary>
    /// One remembered username for a server and database pair; identity ignores the username.
    /// </summary>
    public class ZendeLiaUserLogin
    {
        #region Fields

        string _server = "";
        string _database = "";
        string _username = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Server and Database are stored as given; GetHashCode and Equals dereference them, so a
        /// null here fails later rather than here.
        /// </summary>
        public ZendeLiaUserLogin(string Server, string Database, string Username = "")
        {
            _server = Server;
            _database = Database;
            _username = Username;
        }
        #endregion

        #region Properties

        public string Server
        { get { return _server; } }

        public string Database
        { get { return _database; } }

        public string Username
        { get { return _username; } }

        #endregion

        #region Methods

            #region Overrides

            /// <summary>
            /// Returns a new hash code for this instance.
            /// </summary>
            /// <returns>A 32-bit signed integer hash code.</returns>
            public override int GetHashCode()
            {
                // Overflow wraps instead of throwing. The hash ignores case, as Equals does.
                unchecked
                {
                    // Username is left out so that changing it does not alter the hash of a stored
                    // login.
                    return (7 * 11 + System.StringComparer.OrdinalIgnoreCase.GetHashCode(_server)) * 11
                        + System.StringComparer.OrdinalIgnoreCase.GetHashCode(_database);
                }
            }

            /// <summary>
            /// Tests whether the specified object is a System.Object and is equivalent to current instance.
            /// </summary>
            /// <param name="obj">An object.</param>
            /// <returns>true if obj has the same value as this instance; otherwise false.</returns>
            public override bool Equals(object obj)
            {
                // Null or another type returns false before the typed overload runs.
                return obj is ZendeLiaUserLogin && Equals((ZendeLiaUserLogin)obj);
            }

            /// <summary>
            /// Test whether the specified System.Object is the same type and value as this instance.
            /// </summary>
            /// <param name="Login">The Login to test.</param>
            /// <returns>true if obj has the same type and value as this instance; otherwise false.</returns>
            public bool Equals(ZendeLiaUserLogin Login)
            {
                // A null Login throws here; only server and database are compared.
                return Equals(Login.Server, Login.Database);
            }

            #endregion

        /// <summary>
        /// Test whether the specified Server and Database are the same as this instance.
        /// </summary>
        /// <param name="Server">The Server to test.</param>
        /// <param name="Database">The Database to test.</param>
        /// <returns>true if Server and Database names are equal to this instance; otherwise false.</returns>
        public bool Equals(string Server, string Database)
        {
            // Both names must match ignoring case; the username plays no part.
            return _server.EqualsNoCase(Server) && _database.EqualsNoCase(Database);
        }

        /// <summary>
        /// Change the username of this login.
        /// </summary>
        /// <param name="Username">The new username.</param>
        public void ChangeUsername(string Username)
        {
            _username = Username;
        }

        #endregion
    }

}
