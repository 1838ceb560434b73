namespace CyvaRix
{
    /// <summary>
    /// Parameter page of this report: the parameter and contaminant of row ItemID and its
    /// decimals, MCL, LLD and CE (CyvaRix/Data/Sections/Section[ItemID + 1]).
    /// </summary>
    public class frmParameters : frmGeneralInformationPage
    {
        public frmParameters()
            : base(new[] { "ParName", "ContaminantName", "ContaminantID", "Decimal", "MCL", "LLD", "CE" },
                   new[] { "Parameter:", "Contaminant Name:", "Contaminant ID:", "Decimals:", "MCL:", "LLD:", "CE:" },
                   "Sections/Section[{0}]", "Parameter") { }
    }
}
