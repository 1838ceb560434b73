/*
 * Shows summary statistics of a TypedDataArray for one facility, location and parameter. The
 * constructor only stores its inputs. Load writes those three names into the status text and fills
 * each value label, formatting every statistic except the count to the given number of decimals.
 */
using System;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmBlockSummary : ZendeLiaForm
    {
        private string _fac;
        private string _loc;
        private string _par;
        private int _numDec;
        private TypedDataArray _tda;

        public frmBlockSummary(string Fac, string Loc, string Par, int NumDec, TypedDataArray Tda)
        {
            InitializeComponent();

            _fac = Fac;
            _loc = Loc;
            _par = Par;
            _numDec = NumDec;
            _tda = Tda;
        }

        private void frmBlockSummary_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "BlockSummary.htm");

            statusBar_Main.ZendeLia_StatusText = string.Format("Facility: {0}\nLocation: {1}\nParameter: {2}", _fac, _loc, _par);
            // "F{0}" with _numDec of 2 becomes "F2", so 3.14159 displays as "3.14".
            lblSumVal.Text = _tda.Sum().ToString(string.Format("F{0}", _numDec));
            lblAvgVal.Text = _tda.Avg().ToString(string.Format("F{0}", _numDec));
            lblMaxVal.Text = _tda.Max().ToString(string.Format("F{0}", _numDec));
            lblMinVal.Text = _tda.Min().ToString(string.Format("F{0}", _numDec));
            // The count uses "G", which shows a plain whole number with no decimals.
            lblCountVal.Text = _tda.Count.ToString("G");
            lblGMeanVal.Text = _tda.GMean().ToString(string.Format("F{0}", _numDec));
            lblStdDevVal.Text = _tda.StDev().ToString(string.Format("F{0}", _numDec));
        }
    }
}
