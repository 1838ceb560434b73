namespace CyvaRix
{
    /// <summary>
    /// Location page of this report: the facility, location and location description of row ItemID
    /// (CyvaRix/Data/Sections/Section[ItemID + 1]).
    /// </summary>
    public class frmLocations : frmGeneralInformationPage
    {
        public frmLocations()
            : base(new[] { "FacName", "LocName", "LocDescription" },
                   new[] { "Facility:", "Location:", "Location Description:" },
                   "Sections/Section[{0}]", "Location") { }
    }
}
