namespace CyvaRix
{
    /// <summary>
    /// General Information page of this report: the system, facility, WSID and plant ID, operator certificate class and number.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "SystemName", "FacilityName", "WSID", "PlantIDNUmber", "CertClass", "CertNumber" },
                   new[] { "System Name:", "Facility Name:", "WSID:", "Plant ID Number:", "Certification Class:", "Certification Number:" }) { }
    }
}
