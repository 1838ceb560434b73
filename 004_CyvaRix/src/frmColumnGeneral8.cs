namespace CyvaRix
{
    /// <summary> Setup page for column 8 (CyvaRix/Data/C8). </summary>
    public class frmColumnGeneral8 : frmColumnGeneral
    {
        public frmColumnGeneral8() : base(8) { }
    }
}
