namespace CyvaRix
{
    /// <summary> Setup page for column 2 (CyvaRix/Data/C2). </summary>
    public class frmColumnGeneral2 : frmColumnGeneral
    {
        public frmColumnGeneral2() : base(2) { }
    }
}
