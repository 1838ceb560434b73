/*
 * A plain report entry. ReportID and SortOrder start at 0, the four flags start at false, and the
 * string properties stay null until assigned.
 */
namespace ZendeLia
{
    public class GroupReportItem
    {
        public int ReportID { get; set; } = 0;
        public int SortOrder { get; set; } = 0;
        public string FacName { get; set; }
        public string ReportName { get; set; }
        public string ReportType { get; set; }
        public string ReportEditor { get; set; }
        public string ReportDescription { get; set; }
        public bool Print { get; set; } = false;
        public bool CanExport { get; set; } = false;
        public bool Export { get; set; } = false;
        public bool Selected { get; set; } = false;

        public GroupReportItem()
        {  }
    }
}
