using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using System.Xml.XPath;

namespace ZendeLia
{
    // This class holds a document's record information
    // If adding additional components to a record, this class must also be updated
    // Please do not add additional methods to this class
    sealed class DocumentRecord
    {
        // Ctor is implicit due to no new variables used

        // DocInfo
        public string FacName { get; set; }
        /// <summary>
        /// A plain data holder with only auto-properties. Date and StartDate default to
        /// DateTime.MinValue and the strings to null until they are assigned.
        /// </summary>
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public DateTime StartDate { get; set; }
        public string UserName { get; set; }
        public string Path { get; set; }
        public string Note { get; set; }
    }
}
