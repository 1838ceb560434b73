namespace CyvaRix
{
    /// <summary> Setup page for column 13 (CyvaRix/Data/C13). </summary>
    public class frmColumnGeneral13 : frmColumnGeneral
    {
        public frmColumnGeneral13() : base(13) { }
    }
}
