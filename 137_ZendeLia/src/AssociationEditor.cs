namespace ZendeLia
{
    /// <summary>
    /// The window that edits one report's group links with a dataReportGroup grid; the grid's
    /// data class checks for it (deleting a row then removes only the link) and lists the groups
    /// of its facility (FacName).
    /// </summary>
    public class AssociationEditor : ZendeLiaForm
    {
        public string FacName { get; set; }
    }
}
