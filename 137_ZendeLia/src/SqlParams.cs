using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
    /// <summary>
    /// The parameters of one query, looked up by name. A name may be given with or without the
    /// leading @, and the lookup ignores case as SQL Server does. Enumerable so that callers can
    /// fill it with a collection initializer.
    /// </summary>
    public class SqlParams : IEnumerable<ZendeLiaSqlParam>
    {
        private readonly List<ZendeLiaSqlParam> _params = new List<ZendeLiaSqlParam>();

        public SqlParams()
        {
        }

        public SqlParams(params ZendeLiaSqlParam[] parameters)
        {
            _params.AddRange(parameters);
        }

        public SqlParams(string name, object value)
        {
            Add(name, value);
        }

        public SqlParams(string name, object value, SqlDbType dataType)
        {
            Add(name, value, dataType);
        }

        public SqlParams(string name, object value, SqlDbType dataType, bool serialize)
        {
            Add(name, value, dataType, serialize);
        }

        public void Add(ZendeLiaSqlParam param)
        {
            _params.Add(param);
        }

        public void Add(string name, object value)
        {
            _params.Add(new ZendeLiaSqlParam(name, value));
        }

        public void Add(string name, object value, SqlDbType dataType)
        {
            _params.Add(new ZendeLiaSqlParam(name, value, dataType));
        }

        public void Add(string name, object value, SqlDbType dataType, bool serialize)
        {
            _params.Add(new ZendeLiaSqlParam(name, value, dataType, serialize));
        }

        public bool Contains(string name)
        {
            return GetParam(name) != null;
        }

        /// <summary>
        /// The first parameter of that name, or null when there is none.
        /// </summary>
        public ZendeLiaSqlParam GetParam(string name)
        {
            string key = name.StartsWith("@") ? name : "@" + name;
            return _params.Find(p => string.Equals(p.Name.StartsWith("@") ? p.Name : "@" + p.Name, key, StringComparison.OrdinalIgnoreCase));
        }

        public ZendeLiaSqlParam this[string name]
        {
            get { return GetParam(name); }
        }

        public IEnumerator<ZendeLiaSqlParam> GetEnumerator()
        {
            return _params.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _params.GetEnumerator();
        }
    }
}
