namespace CyvaRix
{
    /// <summary>
    /// General Information page of this report: water system, county, fluoride chemical and purity, operator certificate and the fluoride parameter.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "SystemType", "PWSIDNumber", "SystemName", "PhoneNumber", "County", "FluorideChem", "Purity", "Operator", "CertNumber", "DateExp", "CertClass", "FluorideParameter", "FluorideDecimal" },
                   new[] { "System Type:", "PWSID Number:", "System Name:", "Phone Number:", "County:", "Fluoride Chemical:", "Purity:", "Operator:", "Certificate Number:", "Expiration Date:", "Certificate Class:", "Fluoride Parameter:", "Fluoride Decimals:" }) { }
    }
}
