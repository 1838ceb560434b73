namespace CyvaRix
{
    /// <summary> Setup page for column 9 (CyvaRix/Data/C9). </summary>
    public class frmColumnGeneral9 : frmColumnGeneral
    {
        public frmColumnGeneral9() : base(9) { }
    }
}
