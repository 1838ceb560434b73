/*
 * Holds the ID, facility, name, description and editor of one report. An ID of Int32.MinValue is
 * the marker value that IsNew checks for.
 */
using System;

namespace ZendeLia {
    public class ReportItem {
        public int ID { get; set; }
        public string Facility { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Editor { get; set; }

        public bool IsNew {
            get { return ID.Equals(Int32.MinValue); }
        }

        /// <summary>
        /// Creates a new item with the marker ID, empty strings for facility, description and
        /// editor, and a null Name.
        /// </summary>
        public ReportItem() : this(Int32.MinValue, String.Empty, null, String.Empty, String.Empty) { }
        public ReportItem(int ReportID, string FacName, string ReportName, string ReportDescription, string ReportEditor) {
            ID = ReportID;
            Facility = FacName;
            Name = ReportName;
            Description = ReportDescription;
            Editor = ReportEditor;
        }
    }
}
