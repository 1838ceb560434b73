using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The discharger accounts of the septic hauling loads: the list of dataDischargerAccount, which
    /// adds (frmDischargerAccountAdd), edits and deletes them. FacName is the facility the list ends on.
    /// </summary>
    public class frmDischargerAccount : frmPickList
    {
        private readonly dataDischargerAccount _data;
        private string _facName;

        public string FacName { get { return _facName; } }

        public frmDischargerAccount(string FacName)
        {
            _facName = FacName;
            Name = "frmDischargerAccount";
            Text = "Discharger Accounts";
            _data = new dataDischargerAccount(FacName, c1TrueDBGrid1, null);
            FormClosing += (s, e) => { if (_data.AllowFacChange) _facName = _data.FacName; };
        }
    }
}
