namespace CyvaRix
{
    /// <summary> Setup page for column 12 (CyvaRix/Data/C12). </summary>
    public class frmColumnGeneral12 : frmColumnGeneral
    {
        public frmColumnGeneral12() : base(12) { }
    }
}
