/*
 * Keeps an in-memory list of usernames, one per server and database pair. AddLogin checks its
 * arguments and appends only when LoginExists finds no matching pair, so an existing entry keeps
 * its username; SetUserName is what changes it. Lookups walk the list in insertion order and
 * return the first hit. The parameterless overloads pass userVars.serverName and userVars.dbName
 * to the two-argument versions.
 */
using System;
using System.Collections.Generic;

namespace ZendeLia
{
    public class ZendeLiaLoginlist
    {
        #region Fields

        /// <summary>
        /// Order matters here because GetUsername returns the first entry that matches.
        /// </summary>
        List<ZendeLiaUserLogin> _list = new List<ZendeLiaUserLogin>();

        #endregion

        #region Methods

        public void AddLogin(string Server, string Database, string Username)
        {
            if (string.IsNullOrEmpty(Server))
            {
                throw new ArgumentException("Argument 'Server' cannot be null or empty.", "Server");
            }

            if (string.IsNullOrEmpty(Database))
            {
                throw new ArgumentException("Argument 'Database' cannot be null or empty.", "Database");
            }

            // A null username is stored as an empty string, while Server and Database must be
            // non-empty.
            if (Username == null)
            {
                Username = "";
            }

            if (!LoginExists(Server, Database))
            {
                _list.Add(new ZendeLiaUserLogin(Server, Database, Username));
            }
        }

        public bool LoginExists()
        {
            return LoginExists(userVars.serverName, userVars.dbName);
        }

        public bool LoginExists(string Server, string Database)
        {
            // A null or empty server or database never matches, so the result is false.
            if (!string.IsNullOrEmpty(Server) && !string.IsNullOrEmpty(Database))
            {
                foreach (ZendeLiaUserLogin login in _list)
                {
                    if (login.Equals(Server, Database))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public string GetUsername()
        {
            return GetUsername(userVars.serverName, userVars.dbName);
        }

        public string GetUsername(string Server, string Database)
        {
            if (!string.IsNullOrEmpty(Server) && !string.IsNullOrEmpty(Database))
            {
                foreach (ZendeLiaUserLogin login in _list)
                {
                    if (login.Server.Equals(Server, StringComparison.OrdinalIgnoreCase) && login.Database.Equals(Database, StringComparison.OrdinalIgnoreCase))
                    {
                        return login.Username;
                    }
                    // An entry saved for localhost also matches any requested server with the same
                    // database. The loop stops at the first hit, so with entries localhost/Sales/a
                    // then db1/Sales/b, a request for db1/Sales returns a.
                    if (login.Server.Equals("localhost", StringComparison.OrdinalIgnoreCase) && login.Database.Equals(Database, StringComparison.OrdinalIgnoreCase))
                    {
                        return login.Username;
                    }
                }
            }

            // An empty string, not null, is returned when nothing matches or an argument is empty.
            return "";
        }

        public void SetUserName(string Server, string Database, string Username)
        {
            foreach (ZendeLiaUserLogin login in _list)
            {
                if (login.Equals(Server, Database))
                {
                    login.ChangeUsername(Username);
                }
            }
        }

        #endregion
    }
}
