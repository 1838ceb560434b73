namespace CyvaRix
{
    /// <summary>
    /// General Information page of the SellaNex reports: facility name, permit number and the
    /// "page N of M" numbers.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "FacilityName", "PermitNumber", "NumPage", "NumPageOf" },
                   new[] { "Name of Facility:", "Permit Number:", "Page:", "Of:" }) { }
    }
}
