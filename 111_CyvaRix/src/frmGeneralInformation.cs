namespace CyvaRix
{
    /// <summary>
    /// General Information page of this report: the lab certification number.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "LabCertNumber" },
                   new[] { "Lab Certification Number:" }) { }
    }
}
