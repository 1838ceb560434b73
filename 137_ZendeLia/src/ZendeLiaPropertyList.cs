/*
 * Keeps ZendeLiaProperty entries, each pairing a name with a category string, in a
 * NameObjectCollectionBase keyed by name, so one entry can be fetched by name or by position; name
 * keys compare case-insensitively by default.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace ZendeLia
{
    [Serializable()]
    public class ZendeLiaPropertyList : NameObjectCollectionBase
    {
        public void Add(object value)
        {
            // The value must be an ZendeLiaProperty, otherwise the cast throws; its Name is the
            // key, and duplicate names are kept as separate entries.
            this.BaseAdd(((ZendeLiaProperty)value).Name, value);
        }


        /// <summary>
        /// Removes every entry stored under this key, so duplicates added through Add all go at
        /// once.
        /// </summary>
        public void Remove(string key)
        {
            this.BaseRemove(key);
        }

        public void Remove(int index)
        {
            this.BaseRemoveAt(index);
        }

        public void Clear()
        {
            this.BaseClear();
        }

        public ZendeLiaProperty this[string key]
        {
            get
            {
                // Returns the first entry stored under the key, or null when no key matches.
                return (ZendeLiaProperty)this.BaseGet(key);
            }
            set
            {
                // Replaces the first entry under the key, or adds one if none exists; the key is
                // used as given, not taken from the value's Name.
                this.BaseSet(key, value);
            }
        }

        public ZendeLiaProperty this[int index]
        {
            get
            {
                return (ZendeLiaProperty)this.BaseGet(index);
            }
            set
            {
                this.BaseSet(index, value);
            }
        }
    }
    public class ZendeLiaProperty
    {
        private string name = string.Empty;
        private string category = string.Empty;

        public ZendeLiaProperty()
        {
        }

        /// <summary>
        /// Both strings are stored as passed, null included.
        /// </summary>
        public ZendeLiaProperty(string pname, string pcat)
        {
            this.name = pname;
            this.category = pcat;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Category
        {
            get { return this.category; }
            set { this.category = value; }
        }
    }
}
