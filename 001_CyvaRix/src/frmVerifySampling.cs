/*
 * Shows sampling figures from a report map, lets the user edit them, and writes them back.
 * LoadFromReportMap fills the controls from named map variables, reading the check counts and
 * fecal flags only when the ContaminantID variable equals "3100". SaveToReportMap writes the same
 * variables back and derives the NonCompX and FormsX marks from the non-compliant counts. The
 * isLoading flag stops the change handlers from setting HasChanges while controls are being
 * filled. EnableDisableControls keeps the fecal-only controls usable only in the fecal case. With
 * no map, Load adds an OK button that closes the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public partial class frmVerifySampling : Form, ZendeLia.IReportVerifyDialog
	{
		/// <summary>
		/// Source and destination of every value; when null, LoadFromReportMap and SaveToReportMap
		/// do nothing and Load adds an OK button.
		/// </summary>
		ZendeLia.ReportMap _map = null;
		bool _hasChanges = false;
        /// <summary>
        /// Set only from ContaminantID in LoadFromReportMap; if that variable is missing it stays
        /// false, so the fecal fields are neither read nor written.
        /// </summary>
        bool isFecal = false;
        /// <summary>
        /// True while LoadFromReportMap sets controls, so their change events do not mark the form
        /// as changed.
        /// </summary>
        bool isLoading = false;

        public bool HasChanges
        {
            get
            {
                return _hasChanges;
            }
            set
            {
                _hasChanges = value;
            }
        }

        public frmVerifySampling()
            : this(null)
		{
        }

		public frmVerifySampling(ZendeLia.ReportMap Map)
		{
			InitializeComponent();
            DialogResult = DialogResult.None;
            EnableDisableControls();
            // EnableDisableControls has already run with isFecal false, so the fecal controls
            // start disabled until LoadFromReportMap sets isFecal.
            _map = Map;
		}

        private void frmVerifyComments_Load(object sender, EventArgs e)
        {         
            // Set up status bar
            if (_map == null)
            {
                // This code builds the button only when there is no map; with a map the status bar
                // keeps its table layout.
                ToolStripButton btn = new ToolStripButton();
                btn.Name = "btnOK";
                btn.Image = ZendeLia.SharedResources.Properties.Resources.OK_16x;
                btn.ImageAlign = ContentAlignment.MiddleCenter;
                btn.Alignment = ToolStripItemAlignment.Right;                
                btn.Click += btnOK_Click;               
                statusBar_Main.Items.Add(btn);
                statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Load contents from ReportMap into controls on this form
        /// </summary>
        public void LoadFromReportMap()
        {
            
            if (_map != null)
            {
                isLoading = true;
                ZendeLia.LLDataItem d = _map.GetVariable("ContaminantID");

                if (d != null)
                {
                    // An exact string comparison, so any other text in this variable leaves the
                    // form in non-fecal mode.
                    isFecal = d.Value.Equals("3100");
                }

                d = _map.GetVariable("LastDate");

                if (d != null)
                {
                    DateTime date = d.Value.ToDateTime();
                    atbLastSampleDate.Text = date.ToShortDateString();
                }

                d = _map.GetVariable("RoutineTaken");

                if (d != null)
                {
                    txtRoutineTaken.Text = d.Value;                    
                }

                d = _map.GetVariable("PosRoutine");

                if (d != null)
                {
                    txtRoutineNotCompliant.Text = d.Value;
                }

                if (isFecal)
                {
                    d = _map.GetVariable("ChecksTaken");

                    if (d != null)
                    {
                        txtChecksTaken.Text = d.Value;
                    }

                    d = _map.GetVariable("PosChecks");

                    if (d != null)
                    {
                        txtChecksNonCompliant.Text = d.Value;
                    }

                    d = _map.GetVariable("FecalTest");

                    if (d != null)
                    {
                        chkbxFecalsTested.Checked = d.Value.Equals("1");
                    }

                    // PosFecal is read only when FecalTest came out checked; otherwise the
                    // positives box keeps its current state.
                    if (chkbxFecalsTested.Checked)
                    {
                        d = _map.GetVariable("PosFecal");

                        if (d != null)
                        {
                            chkbxFecalPositives.Checked = d.Value.Equals("1");
                        }  
                    }                    
                }

                // Runs again now that isFecal and the tested box are known, enabling the fecal
                // controls that apply.
                EnableDisableControls();
                isLoading = false;
            }
        }

        /// <summary>
        /// Save contents of controls on this form to ReportMap
        /// </summary>
        public void SaveToReportMap()
        {
            int intRNC;
            int intCNC;

            if (_map != null)
            {
                ZendeLia.LLDataItem d = _map.GetVariable("LastDate");
                
                if (d != null)
                {
                    // Only the first 8 characters of the formatted value are stored; the rest of
                    // the string is dropped.
                    d.Value = atbLastSampleDate.Text.ToDateTime(false).ToYYYYMMDDHHMM().Substring(0, 8);
                }

                d = _map.GetVariable("RoutineTaken");

                if (d != null)
                {
                    d.Value = txtRoutineTaken.Text;
                }

                d = _map.GetVariable("PosRoutine");

                if (d != null)
                {
                    d.Value = txtRoutineNotCompliant.Text;
                }

                if (isFecal)
                {
                    d = _map.GetVariable("ChecksTaken");

                    if (d != null)
                    {
                        d.Value = txtChecksTaken.Text;
                    }

                    d = _map.GetVariable("PosChecks");

                    if (d != null)
                    {
                        d.Value = txtChecksNonCompliant.Text;
                    }

                    d = _map.GetVariable("FecalTest");

                    if (d != null)
                    {
                        d.Value = chkbxFecalsTested.Checked ? "1" : "0";                       
                    }

                    d = _map.GetVariable("PosFecal");

                    if (d != null)
                    {
                        // Writes "1" only when both boxes are checked, so a positive left over
                        // from before is stored as "0" once fecals are not tested.
                        d.Value = chkbxFecalsTested.Checked && chkbxFecalPositives.Checked ? "1" : "0";
                    }
                }

                // NonCompX is marked if any routine samples (or, for fecal, any check samples) are non-compliant
                Int32.TryParse(txtRoutineNotCompliant.Text, out intRNC);
                // TryParse leaves the count at 0 for empty or non-numeric text, so blank fields
                // count as compliant.
                Int32.TryParse(txtChecksNonCompliant.Text.Trim(), out intCNC);

                d = _map.GetVariable("NonCompX");
                
                if (d != null)
                {
                    // Example: routine "0" and checks "2" give "X" in the fecal case but ""
                    // otherwise, because the check count is ignored when not fecal.
                    if (intRNC > 0 || (isFecal && intCNC > 0))
                    {
                        d.Value = "X";
                    }
                    else
                    { 
                        d.Value = "";
                    }
                }

                // FormsX is marked if any routine samples are non-compliant, or for fecal if any check samples are non-compliant or fecals were tested
                d = _map.GetVariable("FormsX");

                if (d != null)
                {
                    // Unlike NonCompX, a checked tested box alone sets the mark for fecal: counts
                    // 0 and 0 with the box checked still give "X".
                    if (intRNC > 0 || (isFecal && (intCNC > 0 || (chkbxFecalsTested.Checked))))
                    {
                        d.Value = "X";
                    }
                    else
                    {
                        d.Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Only the Enabled state changes; the controls keep their values, and SaveToReportMap
        /// writes the fecal ones only when isFecal is true.
        /// </summary>
        private void EnableDisableControls()
        {
            txtChecksTaken.Enabled = isFecal;
            txtChecksNonCompliant.Enabled = isFecal;
            chkbxFecalsTested.Enabled = isFecal;

            if (isFecal)
            {
                chkbxFecalPositives.Enabled = chkbxFecalsTested.Checked;
            }
            else {
                chkbxFecalPositives.Enabled = false;
            }
        }

        private void chkbxFecalsTested_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                _hasChanges = true;
                // Unchecking the tested box also clears the positives box, which raises that box's
                // own CheckedChanged handler.
                if (chkbxFecalPositives.Checked && !chkbxFecalsTested.Checked)
                {
                    chkbxFecalPositives.Checked = false;
                }

                EnableDisableControls();
            }
        }

        private void chkbxFecalPositives_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                _hasChanges = true;
            }
        }

        /// <summary>
        /// Shared by all four text boxes, including the date box, so any edit sets HasChanges
        /// unless a load is in progress.
        /// </summary>
        private void Textbox_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                _hasChanges = true;
            }
        }
    }
}
