namespace CyvaRix
{
    /// <summary> Setup page for column 6 (CyvaRix/Data/C6). </summary>
    public class frmColumnGeneral6 : frmColumnGeneral
    {
        public frmColumnGeneral6() : base(6) { }
    }
}
