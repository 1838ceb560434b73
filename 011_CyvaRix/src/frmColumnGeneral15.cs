namespace CyvaRix
{
    /// <summary> Setup page for column 15 (CyvaRix/Data/C15); the column page is 004's frmColumnGeneral. </summary>
    public class frmColumnGeneral15 : frmColumnGeneral
    {
        public frmColumnGeneral15() : base(15) { }
    }
}
