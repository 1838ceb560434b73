namespace CyvaRix
{
    /// <summary> Setup page for column 4 (CyvaRix/Data/C4). </summary>
    public class frmColumnGeneral4 : frmColumnGeneral
    {
        public frmColumnGeneral4() : base(4) { }
    }
}
