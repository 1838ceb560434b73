namespace CyvaRix
{
    /// <summary> Setup page for column 7 (CyvaRix/Data/C7). </summary>
    public class frmColumnGeneral7 : frmColumnGeneral
    {
        public frmColumnGeneral7() : base(7) { }
    }
}
