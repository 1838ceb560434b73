namespace CyvaRix
{
    /// <summary>
    /// General Information page of this report: who performed and approved the report, with their titles and phones, and the comment.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "PerformedByTitle", "PerformedByPhone", "ApprovedByTitle", "ApprovedByPhone", "Comment" },
                   new[] { "Performed By (Title):", "Performed By (Phone):", "Approved By (Title):", "Approved By (Phone):", "Comment:" }) { }
    }
}
