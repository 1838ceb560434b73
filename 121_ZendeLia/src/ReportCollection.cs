/*
 * Keeps an ordered, in-memory list of ReportItem objects with add, remove, lookup and enumeration,
 * all delegating to one private List. Removal methods quietly skip items or indexes that are
 * absent instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace ZendeLia {
    public class ReportCollection : IEnumerable<ReportItem> {

        #region Private variables
        private List<ReportItem> _reports = new List<ReportItem>();
        #endregion

        public int Count {
            get { return _reports.Count; }
        }

        public ReportItem this[int Index] {
            get { return _reports[Index]; }
        }

        /// <summary>
        /// Yields lazily from the live list, so adding or removing items during a foreach makes the
        /// List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<ReportItem> GetEnumerator() {
            foreach (ReportItem r in _reports) {
                yield return r;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #region Public Methods

        public void Clear() {
            _reports.Clear();
        }
        public void Add(ReportItem Item) {
            _reports.Add(Item);
        }
        public void Remove(ReportItem Item) {
            if (_reports.Contains(Item)) {
                _reports.Remove(Item);
            }
        }
        /// <summary>
        /// Indexes at or past Count are ignored, but a negative index still reaches List.RemoveAt
        /// and throws.
        /// </summary>
        public void RemoveAt(int Index) {
            if (_reports.Count > Index) {
                _reports.RemoveAt(Index);
            }
        }
        public void RemoveByReportID(int ReportID) {
            // SingleOrDefault throws if two items share the ID; with no match it returns null and
            // nothing is removed.
            ReportItem r = _reports.SingleOrDefault(x => x.ID.Equals(ReportID));

            if (r != null) {
                this.Remove(r);
            }
        }
        public bool ContainsID(int ID) {
            foreach (ReportItem i in _reports) {
                if (i.ID.Equals(ID)) { return true; }
            }
            return false;
        }
        public bool ContainsName(string Name) {
            foreach (ReportItem i in _reports) {
                // Items without a name are skipped, so ContainsName(null) always returns false.
                if (i.Name != null) {
                    if (i.Name.Equals(Name)) { return true; }
                }
            }
            return false;
        }
        public bool ContainsEditor(string Editor) {
            foreach (ReportItem i in _reports) {
                if (i.Editor.Equals(Editor)) { return true; }
            }
            return false;
        }
        #endregion
    }//end class
}
