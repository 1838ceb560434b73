using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The operator log book: the notes of dataOperatorLog, which adds an entry (frmOperatorLogAdd)
    /// and appends to one (frmOperatorLogAppend). FacName is the facility the list ends on.
    /// </summary>
    public class frmOperatorLog : frmPickList
    {
        private readonly dataOperatorLog _data;
        private string _facName;

        public string FacName { get { return _facName; } }

        public frmOperatorLog(string FacName)
        {
            _facName = FacName;
            Name = "frmOperatorLog";
            Text = "Operator Log";
            _data = new dataOperatorLog(FacName);
            _data.grid = c1TrueDBGrid1;
            c1TrueDBGrid1.ZendeLia_ID = dataOperatorLog.Name;
            c1TrueDBGrid1.Text = _data.Text;
            _data.InitGrid();
            FormClosing += (s, e) => { if (_data.AllowFacChange) _facName = _data.FacName; };
        }
    }
}
