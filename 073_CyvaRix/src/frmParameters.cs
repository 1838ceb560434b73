namespace CyvaRix
{
    /// <summary>
    /// Parameters page of the weekly summary: the F:L:P and header of each row, as 057's
    /// frmParameter edits them (Sections/Section[ItemID + 1]).
    /// </summary>
    public class frmParameters : frmParameter
    {
    }
}
