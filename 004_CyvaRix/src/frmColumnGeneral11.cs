namespace CyvaRix
{
    /// <summary> Setup page for column 11 (CyvaRix/Data/C11). </summary>
    public class frmColumnGeneral11 : frmColumnGeneral
    {
        public frmColumnGeneral11() : base(11) { }
    }
}
