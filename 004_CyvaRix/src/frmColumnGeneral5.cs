namespace CyvaRix
{
    /// <summary> Setup page for column 5 (CyvaRix/Data/C5). </summary>
    public class frmColumnGeneral5 : frmColumnGeneral
    {
        public frmColumnGeneral5() : base(5) { }
    }
}
