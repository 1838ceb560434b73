namespace CyvaRix
{
    /// <summary>
    /// General Information page of this report: the permit holder's name and the permit number.
    /// </summary>
    public class frmGeneralInformation : frmGeneralInformationPage
    {
        public frmGeneralInformation()
            : base(new[] { "PermitHolderName", "PermitNumber" },
                   new[] { "Permit Holder Name:", "Permit Number:" }) { }
    }
}
