using System.ComponentModel;

namespace ZendeLia
{
    /// <summary>
    /// Raised by ReportSetupNavBar when an item is pressed: its index in the bar and the report it
    /// stands for. A handler sets Cancel to take over the selection itself.
    /// </summary>
    public class NavItemClickedEventArgs : CancelEventArgs
    {
        public int ItemIndex { get; }
        public int ReportID { get; }
        public string ReportName { get; }
        public string ReportEditor { get; }

        public NavItemClickedEventArgs(int Index, int ReportID, string ReportName, string ReportEditor)
        {
            ItemIndex = Index;
            this.ReportID = ReportID;
            this.ReportName = ReportName;
            this.ReportEditor = ReportEditor;
        }
    }
}
