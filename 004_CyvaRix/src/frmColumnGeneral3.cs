namespace CyvaRix
{
    /// <summary> Setup page for column 3 (CyvaRix/Data/C3). </summary>
    public class frmColumnGeneral3 : frmColumnGeneral
    {
        public frmColumnGeneral3() : base(3) { }
    }
}
