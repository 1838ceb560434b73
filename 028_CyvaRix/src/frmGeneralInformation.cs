namespace CyvaRix
{
    /// <summary>
    /// General Information page of this report: permit and discharge numbers, facility name and county.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "PermitNumber", "DischargeNumber", "FacilityName", "County" },
                   new[] { "Permit Number:", "Discharge Number:", "Facility Name:", "County:" }) { }
    }
}
