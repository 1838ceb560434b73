using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The discharge types of the septic hauling loads: the list of dataDischargeType, which adds
    /// (frmDischargeTypeAdd), edits and deletes them. FacName is the facility the list ends on.
    /// </summary>
    public class frmDischargeType : frmPickList
    {
        private readonly dataDischargeType _data;
        private string _facName;

        public string FacName { get { return _facName; } }

        public frmDischargeType(string FacName)
        {
            _facName = FacName;
            Name = "frmDischargeType";
            Text = "Discharge Types";
            _data = new dataDischargeType(FacName, c1TrueDBGrid1, null);
            FormClosing += (s, e) => { if (_data.AllowFacChange) _facName = _data.FacName; };
        }
    }
}
