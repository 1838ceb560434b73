/*
 * Edits the settings of one report column kept under CyvaRix/Data/Column16 in an XML report
 * document. LoadData copies that node's child values into the controls, UpdateData writes the
 * control values back into child nodes that already exist, and Clear resets the controls to
 * defaults. The chosen facility, location and parameter live in _flp between these calls, and
 * UpdateData writes those names from _flp rather than from the text box. Every input control's
 * change event marks the dialog dirty, except while LoadData has IsLoadingData set.
 */
using System;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol16 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Current facility/location/parameter selection; replaced by LoadData, the picker button
        /// and Clear, and read by UpdateData.
        /// </summary>
        ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmCol16()
        {
            InitializeComponent();
            // Each editable control sends its change event to OnUpdate, including the read-only
            // selection box, so picking a new selection also counts as an edit.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            txtHeader.TextChanged += new System.EventHandler(OnUpdate);
            txtParamCode.TextChanged += new System.EventHandler(OnUpdate);
            txtUnits.TextChanged += new System.EventHandler(OnUpdate);
            txtMonthlyLimit.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);

            chkbxAverage.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxMaximum.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxMinimum.CheckedChanged += new System.EventHandler(OnUpdate);

            rbNone.CheckedChanged += new System.EventHandler(OnUpdate);
            rbComposite.CheckedChanged += new System.EventHandler(OnUpdate);
            rbGrab.CheckedChanged += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any control is filled so the change events raised by the assignments
                // below do not set IsDirty.
                IsLoadingData = true;
                lblColumn.Text = "Column 16";
                lblColumnDescription.Text = "[user defined]";
                XmlNode item = null;
                item = ReportSource.SelectSingleNode("CyvaRix/Data/Column16");
                if (item != null)
                {
                    _flp = new ZendeLia.FLP(
                        item.SelectNodeTextOrReportError("FacName"),
                        item.SelectNodeTextOrReportError("LocName"),
                        item.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = item.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = item.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = item.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text = item.SelectNodeTextOrReportError("MonthlyLimit");
                    int n;
                    if (int.TryParse(item.SelectNodeTextOrReportError("Decimal"), out n))
                    {
                        // Clamps the stored value into the spinner's range, e.g. "15" becomes 10
                        // (the Maximum) and a negative value becomes the Minimum; non-numeric text
                        // falls to the else branch and gives 0.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)n));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks a box; "true" or "01" leave it unchecked.
                    chkbxAverage.Checked = (item.SelectNodeTextOrReportError("ShowAvg").Equals("1"));
                    chkbxMaximum.Checked = (item.SelectNodeTextOrReportError("ShowMax").Equals("1"));
                    chkbxMinimum.Checked = (item.SelectNodeTextOrReportError("ShowMin").Equals("1"));

                    // 0, 1 and 2 select None, Composite and Grab; any other number, such as 3, or
                    // non-numeric text leaves all three unchecked.
                    if (int.TryParse(item.SelectNodeTextOrReportError("SampType"), out n))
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
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;
                XmlNode item = ReportSource.SelectSingleNode("CyvaRix/Data/Column16");
                if (item != null)
                {
                    XmlNode n1 = item.SelectSingleNode("FacName");
                    XmlNode n2 = item.SelectSingleNode("LocName");
                    XmlNode n3 = item.SelectSingleNode("ParName");
                    // The three names are written only when all three nodes exist, so the
                    // selection is never stored partly.
                    if (n1 != null && n2 != null && n3 != null)
                    {
                        n1.InnerText = _flp.FacName;
                        n2.InnerText = _flp.LocName;
                        n3.InnerText = _flp.ParName;
                    }

                    // Each value is written only if its node already exists; a missing node is not
                    // created and that value is not saved.
                    node = item.SelectSingleNode("Header");
                    if (node != null) { node.InnerText = txtHeader.Text; }
                    node = item.SelectSingleNode("ParamCode");
                    if (node != null) { node.InnerText = txtParamCode.Text; }
                    node = item.SelectSingleNode("Units");
                    if (node != null) { node.InnerText = txtUnits.Text; }
                    node = item.SelectSingleNode("MonthlyLimit");
                    if (node != null) { node.InnerText = txtMonthlyLimit.Text; }
                    node = item.SelectSingleNode("Decimal");
                    // Stored as the spinner's decimal text, e.g. "3", which LoadData reads back
                    // with int.TryParse.
                    if (node != null) { node.InnerText = nupdnDecimal.Value.ToString(); }

                    node = item.SelectSingleNode("ShowAvg");
                    if (node != null) { node.InnerText = (chkbxAverage.Checked) ? "1" : "0"; }
                    node = item.SelectSingleNode("ShowMax");
                    if (node != null) { node.InnerText = (chkbxMaximum.Checked) ? "1" : "0"; }
                    node = item.SelectSingleNode("ShowMin");
                    if (node != null) { node.InnerText = (chkbxMinimum.Checked) ? "1" : "0"; }

                    node = item.SelectSingleNode("SampType");
                    if (node != null)
                    {
                        // None wins if checked; with no button checked the node is left empty,
                        // which LoadData turns back into no selection.
                        if (rbNone.Checked) { node.InnerText = "0"; }
                        else if (rbComposite.Checked) { node.InnerText = "1"; }
                        else if (rbGrab.Checked) { node.InnerText = "2"; }
                        else { node.InnerText = null; }
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Restores an empty selection, blank texts, 0 decimals, no summaries and the None sample
        /// type. IsLoadingData is not set here, so these changes reach OnUpdate and can mark the
        /// dialog dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            txtMonthlyLimit.Text = null;
            nupdnDecimal.Value = 0;

            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;

            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The picker starts from the current selection; a null result leaves everything
            // unchanged.
            var flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // Decimals and units are always taken from the new selection, but the header is
                // filled from the parameter name only when empty, so a typed header is kept.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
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

        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits made while IsLoadingData is true are ignored; IsDirty is only ever set here,
            // never cleared.
            if (!IsLoadingData) { IsDirty = true; }
        }
    }
}
