/*
 * Lets the user edit a DOC value, two remark texts and six QC exceedance check boxes that mirror
 * named variables of a ReportMap. The caller constructs the form, calls LoadFromReportMap to copy
 * the variables into the controls, shows the dialog, and calls SaveToReportMap to write the edited
 * values back into the same variable items. The public properties read and write the controls
 * directly, so no field holds a separate copy of the values. When the form has no map, loading and
 * saving do nothing, and the Load handler adds an OK button to the status strip.
 */
using ZendeLia;
using ZendeLia.SharedResources.Properties;
using System;
using System.Windows.Forms;

namespace CyvaRix
{
    public partial class frmVerifyExceptions : Form, IReportVerifyDialog
    {
        /// <summary>
        /// Source and target of every load and save; null when the parameterless constructor is
        /// used, which turns both methods into no-ops.
        /// </summary>
        private ReportMap _map;
        private bool _hasChanges = false;

        #region Properties

        /// <summary>
        /// Plain flag kept in a backing field; no method in this class reads or changes it.
        /// </summary>
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }

        /// <summary>
        /// The text properties go straight to the controls, so reading them always returns what is
        /// currently on screen.
        /// </summary>
        public string DOC
        {
            get { return this.txtDOC.Text; }
            set { this.txtDOC.Text = value; }
        }
        public string GeneralRemarks
        {
            get { return this.txtGeneralRemarks.Text; }
            set { this.txtGeneralRemarks.Text = value; }
        }
        public string LaboratoryComments
        {
            get { return this.txtLaboratoryComments.Text; }
            set { this.txtLaboratoryComments.Text = value; }
        }
        /// <summary>
        /// Each QCExceedanceN flag is the checked state of the matching check box; the report map
        /// stores it as "1" or "0".
        /// </summary>
        public bool QCExceedance1
        {
            get { return this.chkbxColumn1.Checked; }
            set { this.chkbxColumn1.Checked = value; }
        }
        public bool QCExceedance2
        {
            get { return this.chkbxColumn2.Checked; }
            set { this.chkbxColumn2.Checked = value; }
        }
        public bool QCExceedance3
        {
            get { return this.chkbxColumn3.Checked; }
            set { this.chkbxColumn3.Checked = value; }
        }
        public bool QCExceedance4
        {
            get { return this.chkbxColumn4.Checked; }
            set { this.chkbxColumn4.Checked = value; }
        }
        public bool QCExceedance5
        {
            get { return this.chkbxColumn5.Checked; }
            set { this.chkbxColumn5.Checked = value; }
        }
        public bool QCExceedance6
        {
            get { return this.chkbxColumn6.Checked; }
            set { this.chkbxColumn6.Checked = value; }
        }
        /// <summary>
        /// Each set appends a space and the value to the current caption rather than replacing it,
        /// so "Column 1" set to "Lead" becomes "Column 1 Lead", and a second set appends again.
        /// </summary>
        public string QCExceedanceText1
        {
            set { this.chkbxColumn1.Text += " " + value; }
        }
        public string QCExceedanceText2
        {
            set { this.chkbxColumn2.Text += " " + value; }
        }
        public string QCExceedanceText3
        {
            set { this.chkbxColumn3.Text += " " + value; }
        }
        public string QCExceedanceText4
        {
            set { this.chkbxColumn4.Text += " " + value; }
        }
        public string QCExceedanceText5
        {
            set { this.chkbxColumn5.Text += " " + value; }
        }
        public string QCExceedanceText6
        {
            set { this.chkbxColumn6.Text += " " + value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Chains with a null map, giving a form that shows its own OK button and ignores
        /// LoadFromReportMap and SaveToReportMap.
        /// </summary>
        public frmVerifyExceptions() : this(null)
        {

        }

        public frmVerifyExceptions(ReportMap Map)
        {
            InitializeComponent();
            // The result stays None until OK sets it.
            this.DialogResult = DialogResult.None;
            _map = Map;
        }

        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// The OK button is added only when there is no map; with a map, nothing in this class sets
        /// DialogResult or closes the form.
        /// </summary>
        private void frmVerifyExceptions_Load(object sender, EventArgs e)
        {
            if (_map == null)
            {
                // Add the OK button when there is no report map
                System.Windows.Forms.ToolStripButton btn = new System.Windows.Forms.ToolStripButton();
                btn.Name = "btnOK";
                btn.Image = Resources.OK_16x;
                btn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Right alignment places the button at the far end of the strip, after the status
                // text.
                btn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                btn.Click += new System.EventHandler(btnOK_Click);
                this.statusBar_Main.Items.Add(btn);
                // The designer sets a Table layout; switching to a horizontal stack lets the
                // right-aligned OK button sit at the end of the same row.
                this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        /// <summary>
        /// Setting DialogResult before Close lets the caller of ShowDialog see OK after the form
        /// closes.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Clears every field and unchecks every box, and also empties the check box captions, so
        /// the "Column n" text and any appended description are lost; a later QCExceedanceText set
        /// would then give a caption such as " Lead".
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            this.txtDOC.Text = null;
            this.txtGeneralRemarks.Text = null;
            this.txtLaboratoryComments.Text = null;
            this.chkbxColumn1.Checked = false;
            this.chkbxColumn2.Checked = false;
            this.chkbxColumn3.Checked = false;
            this.chkbxColumn4.Checked = false;
            this.chkbxColumn5.Checked = false;
            this.chkbxColumn6.Checked = false;
            this.chkbxColumn1.Text = null;
            this.chkbxColumn2.Text = null;
            this.chkbxColumn3.Text = null;
            this.chkbxColumn4.Text = null;
            this.chkbxColumn5.Text = null;
            this.chkbxColumn6.Text = null;
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Reads each named variable from the map and copies it into its control; a variable the
        /// map does not return leaves that control as it was.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                LLDataItem item = _map.GetVariable("DOC");
                if (item != null)
                {
                    this.DOC = item.Value;
                }
                item = _map.GetVariable("GeneralRemarks");
                if (item != null)
                {
                    this.GeneralRemarks = item.Value;
                }
                item = _map.GetVariable("LaboratoryComments");
                if (item != null)
                {
                    this.LaboratoryComments = item.Value;
                }
                // The ParDesc value only extends the caption; the checked state comes from the
                // separate QCExceedance variable below.
                item = _map.GetVariable("C1.ParDesc");
                if (item != null)
                {
                    this.QCExceedanceText1 = item.Value;
                }
                item = _map.GetVariable("C1.QCExceedance");
                if (item != null)
                {
                    // Only the exact string "1" checks the box; "0", "true" or " 1" all leave it
                    // unchecked.
                    this.QCExceedance1 = item.Value.Equals("1");
                }
                item = _map.GetVariable("C2.ParDesc");
                if (item != null)
                {
                    this.QCExceedanceText2 = item.Value;
                }
                item = _map.GetVariable("C2.QCExceedance");
                if (item != null)
                {
                    this.QCExceedance2 = item.Value.Equals("1");
                }
                item = _map.GetVariable("C3.ParDesc");
                if (item != null)
                {
                    this.QCExceedanceText3 = item.Value;
                }
                item = _map.GetVariable("C3.QCExceedance");
                if (item != null)
                {
                    this.QCExceedance3 = item.Value.Equals("1");
                }
                item = _map.GetVariable("C4.ParDesc");
                if (item != null)
                {
                    this.QCExceedanceText4 = item.Value;
                }
                item = _map.GetVariable("C4.QCExceedance");
                if (item != null)
                {
                    this.QCExceedance4 = item.Value.Equals("1");
                }
                item = _map.GetVariable("C5.ParDesc");
                if (item != null)
                {
                    this.QCExceedanceText5 = item.Value;
                }
                item = _map.GetVariable("C5.QCExceedance");
                if (item != null)
                {
                    this.QCExceedance5 = item.Value.Equals("1");
                }
                item = _map.GetVariable("C6.ParDesc");
                if (item != null)
                {
                    this.QCExceedanceText6 = item.Value;
                }
                item = _map.GetVariable("C6.QCExceedance");
                if (item != null)
                {
                    this.QCExceedance6 = item.Value.Equals("1");
                }
            }
        }

        /// <summary>
        /// Writes the DOC, both remark texts and the six flags back into the map's existing items;
        /// a name the map does not return is skipped rather than added, and the ParDesc captions
        /// are not written.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                LLDataItem item = _map.GetVariable("DOC");
                if (item != null)
                {
                    item.Value = this.DOC;
                }
                item = _map.GetVariable("GeneralRemarks");
                if (item != null)
                {
                    item.Value = this.GeneralRemarks;
                }
                item = _map.GetVariable("LaboratoryComments");
                if (item != null)
                {
                    item.Value = this.LaboratoryComments;
                }
                item = _map.GetVariable("C1.QCExceedance");
                if (item != null)
                {
                    // Each flag is stored in the same "1"/"0" form that LoadFromReportMap tests
                    // for, so a save followed by a load restores the same checked state.
                    item.Value = this.QCExceedance1 ? "1" : "0" ;
                }
                item = _map.GetVariable("C2.QCExceedance");
                if (item != null)
                {
                    item.Value = this.QCExceedance2 ? "1" : "0";
                }
                item = _map.GetVariable("C3.QCExceedance");
                if (item != null)
                {
                    item.Value = this.QCExceedance3 ? "1" : "0";
                }
                item = _map.GetVariable("C4.QCExceedance");
                if (item != null)
                {
                    item.Value = this.QCExceedance4 ? "1" : "0";
                }
                item = _map.GetVariable("C5.QCExceedance");
                if (item != null)
                {
                    item.Value = this.QCExceedance5 ? "1" : "0";
                }
                item = _map.GetVariable("C6.QCExceedance");
                if (item != null)
                {
                    item.Value = this.QCExceedance6 ? "1" : "0";
                }
            }
        }

        #endregion Methods
    }
}
