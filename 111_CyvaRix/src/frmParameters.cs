namespace CyvaRix
{
    /// <summary>
    /// Parameters page of this report: the coliform, free and total chlorine parameters and the
    /// chlorine decimals (CyvaRix/Data/Parameters).
    /// </summary>
    public class frmParameters : frmGeneralInformationPage
    {
        public frmParameters()
            : base(new[] { "ColiformParName", "FreeCl2ParName", "FreeCl2Decimal", "TotalCl2ParName", "TotalCl2Decimal" },
                   new[] { "Coliform Parameter:", "Free Chlorine Parameter:", "Free Chlorine Decimals:", "Total Chlorine Parameter:", "Total Chlorine Decimals:" },
                   "Parameters", "Parameters") { }
    }
}
