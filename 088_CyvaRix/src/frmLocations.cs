namespace CyvaRix
{
    /// <summary>
    /// Locations page of the industry report: the industry of row ItemID and the header printed
    /// for it (CyvaRix/Data/Sections/Section[ItemID + 1]).
    /// </summary>
    public class frmLocations : frmGeneralInformationPage
    {
        public frmLocations()
            : base(new[] { "FacName", "IndustryName", "FullName", "IndustryHeader" },
                   new[] { "Facility:", "Industry:", "Full Name:", "Header:" },
                   "Sections/Section[{0}]", "Locations") { }
    }
}
