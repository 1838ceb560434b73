/*
 * Lets the user edit the settings of one report column, which are stored as child elements of
 * CyvaRix/Data/Column11 in an XML report document. LoadData copies element text into the controls,
 * UpdateData writes control values back, and Clear resets the controls to defaults. The
 * constructor routes every control's change event to OnUpdate, which marks the dialog dirty except
 * while IsLoadingData is set. The facility, location and parameter are held in _flp rather than
 * read from a control, so only the picker button changes what UpdateData writes for them.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol11 : ZendeLia.baseReportDialog
    {
        #region variables declaration
        /// <summary>
        /// UpdateData writes the three names from this object, so the read-only text box only
        /// displays the selection.
        /// </summary>
        ZendeLia.FLP _flp = new ZendeLia.FLP();
        #endregion

        #region constructor
        public frmCol11()
        {
            InitializeComponent();

            // force options to be saved if modified
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            txtMonthlyLimit.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
            rbNone.CheckedChanged += OnUpdate;
            rbComposite.CheckedChanged += OnUpdate;
            rbGrab.CheckedChanged += OnUpdate;
        }
        #endregion

        #region implement virtual baseReportDialog methods
        /// <summary>
        /// A null document returns at once, leaving the controls unchanged; if the Column11 node is
        /// missing, only the two labels are set and the other controls keep their earlier values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null) return;

            // Assigning control values below raises their change events, and this flag stops
            // OnUpdate from treating them as user edits until it is cleared at the end.
            IsLoadingData = true;

            lblColumn.Text = "Column 11";
            lblColumnDescription.Text = "[user defined]";

            XmlNode node = null;

            node = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");

            if (node != null)
            {
                _flp = new ZendeLia.FLP(
                    node.SelectNodeTextOrReportError("FacName"),
                    node.SelectNodeTextOrReportError("LocName"),
                    node.SelectNodeTextOrReportError("ParName"));
                atbLocationParameter.Text = _flp.ToString();

                txtHeader.Text = node.SelectNodeTextOrReportError("Header");
                txtParamCode.Text = node.SelectNodeTextOrReportError("ParamCode");
                txtUnits.Text = node.SelectNodeTextOrReportError("Units");
                txtMonthlyLimit.Text = node.SelectNodeTextOrReportError("MonthlyLimit");

                int n;

                // A stored value outside 0..10 is brought to the nearest end, since the
                // NumericUpDown setter throws outside its Maximum of 10 and Minimum of 0; a
                // missing or non-numeric value falls back to 0.
                if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out n))
                    nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)n));
                else
                    nupdnDecimal.Value = 0;

                // Only the exact text "1" checks a box, so values such as "true" or " 1" leave it
                // unchecked.
                chkbxAverage.Checked = node.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                chkbxMaximum.Checked = node.SelectNodeTextOrReportError("ShowMax").Equals("1");
                chkbxMinimum.Checked = node.SelectNodeTextOrReportError("ShowMin").Equals("1");

                // Values 0, 1 and 2 select None, Composite and Grab; for example 1 checks
                // Composite only. Any other number or non-numeric text leaves all three unchecked.
                if (int.TryParse(node.SelectNodeTextOrReportError("SampType"), out n))
                {
                    rbNone.Checked = (n == 0);
                    rbComposite.Checked = (n == 1);
                    rbGrab.Checked = (n == 2);
                }
                else
                {
                    rbNone.Checked = false;
                    rbComposite.Checked = false;
                    rbGrab.Checked = false;
                }
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Writes only into child elements that already exist: a missing element is skipped and
        /// never created. The same document is changed in place and returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null) return ReportSource;

            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");

            if (node != null)
            {
                XmlNode nodeFac = node.SelectSingleNode("FacName");
                XmlNode nodeLoc = node.SelectSingleNode("LocName");
                XmlNode nodePar = node.SelectSingleNode("ParName");

                // The three names are written only when all three elements exist, so they are
                // either all updated or all left as they were.
                if (nodeFac != null && nodeLoc != null && nodePar != null)
                {
                    nodeFac.InnerText = _flp.FacName;
                    nodeLoc.InnerText = _flp.LocName;
                    nodePar.InnerText = _flp.ParName;
                }

                XmlNode child;

                child = node.SelectSingleNode("Header");
                if (child != null) child.InnerText = txtHeader.Text;
                child = node.SelectSingleNode("ParamCode");
                if (child != null) child.InnerText = txtParamCode.Text;
                child = node.SelectSingleNode("Units");
                if (child != null) child.InnerText = txtUnits.Text;
                child = node.SelectSingleNode("MonthlyLimit");
                if (child != null) child.InnerText = txtMonthlyLimit.Text;
                child = node.SelectSingleNode("Decimal");
                if (child != null) child.InnerText = nupdnDecimal.Value.ToString();

                child = node.SelectSingleNode("ShowAvg");
                if (child != null) child.InnerText = chkbxAverage.Checked ? "1" : "0";
                child = node.SelectSingleNode("ShowMax");
                if (child != null) child.InnerText = chkbxMaximum.Checked ? "1" : "0";
                child = node.SelectSingleNode("ShowMin");
                if (child != null) child.InnerText = chkbxMinimum.Checked ? "1" : "0";
                child = node.SelectSingleNode("SampType");
                if (child != null)
                {
                    // When no button is checked the element is left without a number, which
                    // LoadData then reads back as no sample type selected.
                    if (rbNone.Checked)
                        child.InnerText = "0";
                    else if (rbComposite.Checked)
                        child.InnerText = "1";
                    else if (rbGrab.Checked)
                        child.InnerText = "2";
                    else
                        child.InnerText = null;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Unlike the no-selection fallback in LoadData, this selects None. IsLoadingData is not
        /// set here, so each change fires OnUpdate and marks the dialog dirty unless a load is
        /// running.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();

            atbLocationParameter.Text   = null;
            txtHeader.Text              = null;
            txtParamCode.Text           = null;
            txtUnits.Text               = null;
            txtMonthlyLimit.Text        = null;
            nupdnDecimal.Value          = 0;
            chkbxAverage.Checked        = false;
            chkbxMaximum.Checked        = false;
            chkbxMinimum.Checked        = false;
            rbNone.Checked              = true;
            rbComposite.Checked         = false;
            rbGrab.Checked              = false;
        }
        #endregion

        #region individual event handlers
        /// <summary>
        /// When GetFLP returns null, nothing changes. The cast to object makes the null test a
        /// reference comparison, bypassing any == operator that FLP may define.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flpNew;
            flpNew = GetFLP(_flp);

            if ((object)flpNew != null)
            {
                _flp = flpNew;
                atbLocationParameter.Text = _flp.ToString();

                // Picking a parameter overwrites the decimal places and units with the parameter's
                // own values.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;

                // The header is filled with the parameter name only when empty, so a header the
                // user typed is kept.
                if (string.IsNullOrEmpty(txtHeader.Text))
                {
                    txtHeader.Text = _flp.ParName;
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared handler for every editable control.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
        #endregion
    }
}
