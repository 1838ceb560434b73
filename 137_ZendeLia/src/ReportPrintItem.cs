/*
 * Bundles a report ID, fixed at construction, with its group settings, a loaded report object, its
 * report map and a change flag. The report object, map and flag can be swapped at any time. The
 * group item is created once per instance and exposed only by reference, so callers change it in
 * place.
 */
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.OleDb;

namespace ZendeLia
{
    // Print item class to handle report/group properties
    public class ReportPrintItem
    {
        private int _reportID;
        private baseReport _reportDLL;
        private ReportMap _reportMap;
        /// <summary>
        /// Setting this flag triggers nothing here; code that reacts to edits must read it.
        /// </summary>
        private bool _hasChanges;

        private GroupReportItem _groupItem = new GroupReportItem();

        #region Public Properties...

        public int ReportID
        {
            get
            {
                return _reportID;
            }
        }
        public GroupReportItem GroupItem
        {
            get
            {
                return _groupItem;
            }
        }
        public baseReport ReportDLL
        {
            get
            {
                return _reportDLL;
            }
            set
            {
                _reportDLL = value;
            }
        }
        public ReportMap ReportMap
        {
            get
            {
                return _reportMap;
            }
            set
            {
                _reportMap = value;
            }
        }
        public bool HasChanges
        {
            get
            {
                return _hasChanges;
            }
            set
            {
                _hasChanges = value;
            }
        }
        #endregion

        public ReportPrintItem(int ReportID)
        {
            _reportID = ReportID;
        }
    }
}
