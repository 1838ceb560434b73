/*
 * Holds report source rows as name, type, format and value strings in an ordered list wrapper.
 * RptSrcRecColl keeps insertion order and accepts duplicates. Its name lookups return the first
 * record whose Name matches exactly.
 */
using System.Collections.Generic;

namespace ZendeLia
{
    public class RptSrcRec
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Format { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Sets all four fields to empty strings rather than null.
        /// </summary>
        public RptSrcRec() : this("", "", "", "")
        {
        }

        public RptSrcRec(string ItemName, string ItemType, string ItemFormat, string ItemValue)
        {
            Name = ItemName;
            Type = ItemType;
            Format = ItemFormat;
            Value = ItemValue;
        }
    }

    public class RptSrcRecColl : IEnumerable<RptSrcRec>
    {
        public int Count
        {
            get { return _recs.Count; }
        }

        public RptSrcRec this[int Index]
        {
            get { return _recs[Index]; }
        }

        public IEnumerator<RptSrcRec> GetEnumerator()
        {
            foreach (var rec in _recs)
            {
                yield return rec;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Clear()
        {
            _recs.Clear();
        }

        public void Add(RptSrcRec Item)
        {
            _recs.Add(Item);
        }

        public void Remove(RptSrcRec Item)
        {
            // RptSrcRec does not override Equals, so the match is by reference, and only the first
            // occurrence is removed.
            if (_recs.Contains(Item))
            {
                _recs.Remove(Item);
            }
        }

        public void RemoveAt(int Index)
        {
            // An index at or past Count is ignored; a negative index still reaches List.RemoveAt
            // and throws ArgumentOutOfRangeException.
            if (_recs.Count > Index)
            {
                _recs.RemoveAt(Index);
            }
        }

        public bool ContainsName(string Name)
        {
            foreach (var rec in _recs)
            {
                // string.Equals here is ordinal and case-sensitive, so "Flow" does not match
                // "flow". A record with a null Name throws NullReferenceException.
                if (rec.Name.Equals(Name)) return true;
            }

            return false;
        }

        public RptSrcRec GetRecByName(string Name)
        {
            foreach (var rec in _recs)
            {
                if (rec.Name.Equals(Name)) return rec;
            }

            return null;
        }

        private List<RptSrcRec> _recs = new List<RptSrcRec>();
    }
}
