namespace CyvaRix
{
    /// <summary>
    /// Location/parameter page of this report: the F:L:P of row ItemID, its location description
    /// and decimals (CyvaRix/Data/Sections/Section[ItemID + 1]).
    /// </summary>
    public class frmLPs : frmGeneralInformationPage
    {
        public frmLPs()
            : base(new[] { "FacName", "LocName", "ParName", "LocDescription", "Decimal" },
                   new[] { "Facility:", "Location:", "Parameter:", "Location Description:", "Decimals:" },
                   "Sections/Section[{0}]", "Location / Parameter") { }
    }
}
