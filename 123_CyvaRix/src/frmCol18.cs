/*
 * Edits one report column's settings held in the XML node CyvaRix/Data/Column18 of a report
 * document. LoadData copies that node's child values into the controls, UpdateData writes the
 * controls back into the same children, and Clear or the Reset button return the controls to
 * defaults. Every editable control's change event goes to OnUpdate, which sets IsDirty only while
 * IsLoadingData is false, so filling controls during a load does not count as an edit. The _flp
 * field carries the facility, location and parameter choice between LoadData, the picker button,
 * Clear and UpdateData.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol18 : ZendeLia.baseReportDialog
    {
        #region Variables

        // FLP - Facility/Location/Parameter
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        #endregion Variables;

        #region Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        public frmCol18()
        {
            // The controls are created here, so the event subscriptions below must come after this
            // call.
            InitializeComponent();

            // Assign On Update Event Handler
            atbLocationParameter.TextChanged     += OnUpdate;
            txtHeader.TextChanged                += OnUpdate;

            txtParamCode.TextChanged             += OnUpdate;
            txtUnits.TextChanged                 += OnUpdate;

            txtMonthlyLimit.TextChanged          += OnUpdate;
            nupdnDecimal.ValueChanged            += OnUpdate;

            chkbxAverage.CheckedChanged          += OnUpdate;
            chkbxMaximum.CheckedChanged          += OnUpdate;
            chkbxMinimum.CheckedChanged          += OnUpdate;

            rbNone.CheckedChanged                += OnUpdate;
            rbComposite.CheckedChanged           += OnUpdate;
            rbGrab.CheckedChanged                += OnUpdate;
        }

        /// <summary>
        /// Loads existing data into controls.
        /// </summary>
        /// <param name="ReportSource">Report data</param>
        /// <param name="ItemID">Free form integer argument</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves every control and the IsLoadingData flag untouched.
            if (ReportSource != null)
            {
                // Raised so the control changes below do not mark the dialog dirty through
                // OnUpdate.
                IsLoadingData     = true;

                // Both labels are set even when the Column18 node is missing.
                lblColumn.Text    = "Column 18";
                lblColumnDescription.Text = "[user defined]";

                XmlNode xnode = null;
                // When this node is absent, the controls keep whatever values they already had.
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Column18");
                if (xnode != null)
                {
                    _flp = new ZendeLia.FLP(
                        xnode.SelectNodeTextOrReportError("FacName"), 
                        xnode.SelectNodeTextOrReportError("LocName"), 
                        xnode.SelectNodeTextOrReportError("ParName"));
                    // Shows only the text form of _flp; UpdateData writes the three names from
                    // _flp, not this text.
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text            = xnode.SelectNodeTextOrReportError("Header");

                    txtParamCode.Text         = xnode.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text             = xnode.SelectNodeTextOrReportError("Units");

                    txtMonthlyLimit.Text      = xnode.SelectNodeTextOrReportError("MonthlyLimit");

                    int d;
                    // Unparsable text falls back to 0; a parsed number outside the designer range
                    // of 0 to 10 makes NumericUpDown throw.
                    if (int.TryParse(xnode.SelectNodeTextOrReportError("Decimal"), out d))
                    {
                        nupdnDecimal.Value = d;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks a box, so "0", "true" or an empty value all
                    // leave it unchecked.
                    chkbxAverage.Checked = xnode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = xnode.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = xnode.SelectNodeTextOrReportError("ShowMin").Equals("1");

                    int s;
                    // Codes 0, 1 and 2 map to none, composite and grab; for example "1" checks
                    // only rbComposite, and a number such as 3 leaves all three unchecked.
                    if (int.TryParse(xnode.SelectNodeTextOrReportError("SampType"), out s))
                    {
                        rbNone.Checked      = s == 0;
                        rbComposite.Checked = s == 1;
                        rbGrab.Checked      = s == 2;
                    }
                    else
                    {
                        // Unparsable text leaves no sample type selected, which UpdateData then
                        // saves as empty text.
                        rbNone.Checked      = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked      = false;
                    }
                }

                // Cleared so later user edits mark the dialog dirty again.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update Report Data xml with values on the dialog
        /// </summary>
        /// <param name="ReportSource">Report data</param>
        /// <param name="ItemID">Free form integer argument</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Changes the given document in place and returns that same object; child elements are
            // only overwritten, never created.
            if (ReportSource != null)
            {
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Column18");
                if (xnode != null)
                {
                    XmlNode xchild = xnode.SelectSingleNode("FacName");
                    XmlNode xchild2 = xnode.SelectSingleNode("LocName");
                    XmlNode xchild3 = xnode.SelectSingleNode("ParName");
                    // The three names are written together, and only when all three elements
                    // exist.
                    if (xchild != null && xchild2 != null && xchild3 != null)
                    {
                        xchild.InnerText  = _flp.FacName;
                        xchild2.InnerText = _flp.LocName;
                        xchild3.InnerText = _flp.ParName;
                    }

                    xchild = xnode.SelectSingleNode("Header");
                    if (xchild != null) { xchild.InnerText = txtHeader.Text; }

                    xchild = xnode.SelectSingleNode("ParamCode");
                    if (xchild != null) { xchild.InnerText = txtParamCode.Text; }

                    xchild = xnode.SelectSingleNode("Units");
                    if (xchild != null) { xchild.InnerText = txtUnits.Text; }

                    xchild = xnode.SelectSingleNode("MonthlyLimit");
                    if (xchild != null) { xchild.InnerText = txtMonthlyLimit.Text; }

                    xchild = xnode.SelectSingleNode("Decimal");
                    // Writes the whole-number value as text, for example 2 becomes "2", which
                    // LoadData parses back.
                    if (xchild != null) { xchild.InnerText = nupdnDecimal.Value.ToString(); }

                    xchild = xnode.SelectSingleNode("ShowAvg");
                    // The "1"/"0" strings match what LoadData treats as checked and unchecked.
                    if (xchild != null) { xchild.InnerText = chkbxAverage.Checked ? "1" : "0"; }
                    xchild = xnode.SelectSingleNode("ShowMax");
                    if (xchild != null) { xchild.InnerText = chkbxMaximum.Checked ? "1" : "0"; }
                    xchild = xnode.SelectSingleNode("ShowMin");
                    if (xchild != null) { xchild.InnerText = chkbxMinimum.Checked ? "1" : "0"; }

                    xchild = xnode.SelectSingleNode("SampType");
                    // Uses the same 0/1/2 codes that LoadData reads back.
                    if (xchild != null)
                    {
                        if (rbNone.Checked)
                        {
                            xchild.InnerText = "0";
                        }
                        else if (rbComposite.Checked)
                        {
                            xchild.InnerText = "1";
                        }
                        else if (rbGrab.Checked)
                        {
                            xchild.InnerText = "2";
                        }
                        else
                        {
                            // With no button checked the element's text is cleared, which LoadData
                            // reads as unparsable and shows as no selection.
                            xchild.InnerText = null;
                        }
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear dialog
        /// </summary>
        public override void Clear()
        {
            // A fresh FLP replaces the old choice, so a following UpdateData writes that fresh
            // object's names.
            _flp                  = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text        = null;

            txtParamCode.Text     = null;
            txtUnits.Text         = null;

            txtMonthlyLimit.Text  = null;
            // Clear does not raise IsLoadingData, so each of these changes reaches OnUpdate and
            // can mark the dialog dirty.
            nupdnDecimal.Value    = 0;

            chkbxAverage.Checked  = false;
            chkbxMaximum.Checked  = false;
            chkbxMinimum.Checked  = false;

            // Unlike a failed load, a reset selects the "none" sample type rather than leaving all
            // three unchecked.
            rbNone.Checked        = true;
            rbComposite.Checked   = false;
            rbGrab.Checked        = false;
        }

        #endregion Initialization

        /// <summary>
        /// Get facility/locations/parameters
        /// </summary>
        /// <param name="sender">calling object</param>
        /// <param name="e">arugments</param>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current choice is passed in; a null result leaves _flp and all controls as they
            // were.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // A new choice overwrites decimal places and units, but the header is filled only
                // when empty so typed text survives.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
                if (string.IsNullOrEmpty(txtHeader.Text))
                {
                    txtHeader.Text = _flp.ParName;
                }
            }
        }

        /// <summary>
        /// Clear settings event
        /// </summary>
        /// <param name="sender">calling object</param>
        /// <param name="e">arguments</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resets the controls through Clear, which also marks the dialog dirty unless a load
            // is in progress.
            Clear();
        }

        /// <summary>
        /// Tag the dialog as being dirty and needing update
        /// </summary>
        /// <param name="sender">calling object</param>
        /// <param name="e">arguments</param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Ignores changes made while LoadData fills the controls; any other change to a hooked
            // control marks the dialog as needing UpdateData.
            if (!IsLoadingData) { IsDirty = true; }
        }

    } // end class frmCol18
} // end namespace CyvaRix
