/*
 * Outcome codes for checking a database entry, a per-row migration state, and a collection of
 * StatusInfo records keyed by Row number for the migration form. The collection wraps a private
 * list and finds entries by a linear scan on Row, so the indexer, ContainsRow and Remove take time
 * in proportion to the count. Add does not check for duplicates; with repeated Row values the
 * indexer and Remove act only on the first match. Check ContainsRow before using the indexer,
 * since the indexer throws when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Pervasive.Data.SqlClient;

namespace ZendeLia {
    public partial class frmDBMigrate : ZendeLiaForm {

        #region "Enums and Structures"
        /// <summary>
        /// Each value has an explicit number and a Description attribute holding a readable label.
        /// </summary>
        public enum DBStatus {
            [System.ComponentModel.Description("Valid")]
            Valid = 0,
            [System.ComponentModel.Description("Name Already Exists")]
            AlreadyExists = 1,
            [System.ComponentModel.Description("Directory Already Exists")]
            DirectoryExists = 2,
            [System.ComponentModel.Description("Name Required")]
            NameRequired = 3,
            [System.ComponentModel.Description("Incorrect Release")]
            IncorrectRelease = 4,
            [System.ComponentModel.Description("Cannot Connect")]
            CannotConnect = 5,
            [System.ComponentModel.Description("Invalid Database Name")]
            InvalidDBName = 6
        }

        /// <summary>
        /// No explicit values are given, so None is 0 and is the State of a newly created
        /// StatusInfo.
        /// </summary>
        public enum MigrationState {
            None,
            Migrating,
            Waiting,
            Complete,
            Failed,
            Skipped
        }

        public partial class StatusInfoCollection : IEnumerable<StatusInfo> {
            private List<StatusInfo> _statusList = new List<StatusInfo>();

            /// <summary>
            /// Looks up by the Row field, not by list position: after adding Rows 5 and 9, this[9]
            /// returns the second entry and this[1] throws ArgumentException.
            /// </summary>
            public StatusInfo this[int Row] {
                get {
                    foreach (StatusInfo info in _statusList) {
                        if (info.Row.Equals(Row)) {
                            return info;
                        }
                    }
                    throw new System.ArgumentException(String.Format("No item with Row '{0}' exists in this collection.", Row), "Row");
                }
            }

            /// <summary>
            /// Yields straight from the backing list, so calling Add, Remove or Clear while a
            /// foreach is running makes the list enumerator throw.
            /// </summary>
            public IEnumerator<StatusInfo> GetEnumerator() {
                foreach (StatusInfo info in _statusList) {
                    yield return info;
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
                return GetEnumerator();
            }

            public void Clear() {
                _statusList.Clear();
            }

            public bool ContainsRow(int Row) {
                foreach (StatusInfo info in _statusList) {
                    if (info.Row.Equals(Row)) {
                        return true;
                    }
                }
                return false;
            }

            public void Add(StatusInfo Info) {
                _statusList.Add(Info);
            }

            /// <summary>
            /// Removes only the first entry whose Row matches and does nothing if none does.
            /// </summary>
            public void Remove(int Row) {
                for (int index = 0; index < _statusList.Count; index++) {
                    if (_statusList[index].Row.Equals(Row)) {
                        _statusList.RemoveAt(index);
                        return;
                    }
                }
            }
        }

        public class StatusInfo {
            public int Row;
            public int Step;
            public int TotalSteps;
            public MigrationState State;
            public string SourceDatabase = "";
            public string DestDatabase = "";
            public string Text = "";
            /// <summary>
            /// Collects output for this row as it grows, instead of building new strings each time.
            /// </summary>
            public StringBuilder OutputText = new StringBuilder();
        }
        #endregion
    }
}
