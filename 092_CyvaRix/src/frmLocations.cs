namespace CyvaRix
{
    /// <summary>
    /// Locations page of the sampling report: the sampling point of row ItemID and its
    /// description (CyvaRix/Data/Sections/Section[ItemID + 1]).
    /// </summary>
    public class frmLocations : frmGeneralInformationPage
    {
        public frmLocations()
            : base(new[] { "FacName", "LocName", "LocDesc" },
                   new[] { "Facility:", "Location:", "Location Description:" },
                   "Sections/Section[{0}]", "Locations") { }
    }
}
