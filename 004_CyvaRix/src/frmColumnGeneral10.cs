namespace CyvaRix
{
    /// <summary> Setup page for column 10 (CyvaRix/Data/C10). </summary>
    public class frmColumnGeneral10 : frmColumnGeneral
    {
        public frmColumnGeneral10() : base(10) { }
    }
}
