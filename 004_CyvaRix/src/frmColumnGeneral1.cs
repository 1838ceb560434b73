namespace CyvaRix
{
    /// <summary> Setup page for column 1 (CyvaRix/Data/C1). </summary>
    public class frmColumnGeneral1 : frmColumnGeneral
    {
        public frmColumnGeneral1() : base(1) { }
    }
}
