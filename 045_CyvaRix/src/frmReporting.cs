namespace CyvaRix
{
    /// <summary>
    /// Reporting page of this report: who prints the report, title, certificate class and phone.
    /// </summary>
    public class frmReporting : frmGeneralInformationPage
    {
        public frmReporting()
            : base(new[] { "PrintName", "Title", "CertClass", "AreaCode", "PhoneExchange", "PhoneNumber" },
                   new[] { "Print Name:", "Title:", "Certification Class:", "Area Code:", "Phone Exchange:", "Phone Number:" },
                   "Reporting", "Reporting") { }
    }
}
