/*
 * Edits one row of the report's section list, chosen by a zero-based ItemID that maps to the
 * one-based XPath position Section[ItemID + 1]. The chosen facility, location and parameter are
 * held in _flp, and UpdateData writes from _flp, not from the read-only text box that only
 * displays it. Header text can be typed, chosen in a dialog, filled from
 * ReportStaticArrays.ParameterHeaders when the parameter changes, or rotated through three preset
 * labels by btnHeaderCycle. IsLoadingData brackets loading, so only later edits set IsDirty.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmRowSetup : ZendeLia.baseReportDialog
    {
        #region constructor
        public frmRowSetup()
        {
            InitializeComponent();

            // attach IsDirty events
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.txtHeader.TextChanged += new EventHandler(OnUpdate);
            this.txtParameterCode.TextChanged += new EventHandler(OnUpdate);
            this.txtStageCode.TextChanged += new EventHandler(OnUpdate);
        }
        #endregion

        #region routines

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every top-level control, including the group box and so
            // its contents, and skips loading, leaving the previous values on screen.
            foreach (Control c in this.Controls) c.Enabled = (ItemID >= 0);

            if (ReportSource != null && ItemID >= 0)
            {
                this.IsLoadingData = true;
                // ItemID 0 shows "Parameter, Row 1".
                this.lblRow.Text = $"Parameter, Row {ItemID + 1}";
                // XPath positions start at 1, so ItemID 2 selects Section[3].
                XmlNode rpt = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (rpt != null)
                {
                    // _flp is replaced from the XML here; the text box below only shows its
                    // ToString form.
                    _flp = new ZendeLia.FLP(rpt.SelectNodeTextOrReportError("FacName"),
                                          rpt.SelectNodeTextOrReportError("LocName"),
                                          rpt.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();

                    this.txtHeader.Text = rpt.SelectNodeTextOrReportError("Header");
                    this.txtParameterCode.Text = rpt.SelectNodeTextOrReportError("ParameterCode");
                    this.txtStageCode.Text = rpt.SelectNodeTextOrReportError("StageCode");
                }
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// The three names come from _flp, so the value last set by LoadData, the picker or Clear
        /// is saved regardless of what the text box shows.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node, rpt;
            if (ReportSource != null && ItemID >= 0)
            {
                rpt = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (rpt != null)
                {
                    // insert/update xml data

                    node = rpt.SelectSingleNode("FacName"); if (node != null) node.InnerText = _flp.FacName;
                    node = rpt.SelectSingleNode("LocName"); if (node != null) node.InnerText = _flp.LocName;
                    node = rpt.SelectSingleNode("ParName"); if (node != null) node.InnerText = _flp.ParName;

                    node = rpt.SelectSingleNode("Header"); if (node != null) node.InnerText = this.txtHeader.Text;
                    node = rpt.SelectSingleNode("ParameterCode"); if (node != null) node.InnerText = this.txtParameterCode.Text;
                    node = rpt.SelectSingleNode("StageCode"); if (node != null) node.InnerText = this.txtStageCode.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // A fresh FLP means a later UpdateData writes that default object's names into the
            // row.
            _flp = new ZendeLia.FLP();
            this.atbLocationParameter.Text = null;

            this.txtHeader.Text = null;
            this.txtParameterCode.Text = null;
            this.txtStageCode.Text = null;
        }


        /// <summary>
        /// Initialised at construction so that the picker and UpdateData have an instance even
        /// before any LoadData.
        /// </summary>
        private FLP _flp = new FLP();
        #endregion

        #region properties
        /// <summary>
        /// Always true for this dialog.
        /// </summary>
        public override bool IsListAnchor
        {
            get { return true; }
        }
        #endregion

        #region event handlers
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in; a null result leaves both _flp and the header
            // untouched.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();

                string h = String.Empty;

                // The header is overwritten only when the new parameter name has an entry;
                // otherwise the existing header text stays.
                if (ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out h))
                {
                    this.txtHeader.Text = h;
                }
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData) this.IsDirty = true;
        }

        private void btnHeaderBrowse_Click(object sender, EventArgs e)
        {
            using (ZendeLia.frmParameterHeader hForm = new ZendeLia.frmParameterHeader())
            {
                // The header changes only when the dialog returns OK.
                if (hForm.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtHeader.Text = hForm.SelectedHeader;
                }
            }
        }

        private void btnHeaderCycle_Click(object sender, EventArgs e)
        {
            // The header is cut at the first space after its second line break, and the text
            // before that point is kept. The remainder decides what is appended, giving a
            // three-step cycle: with no known label, "  1  0  0" and EFFLUENT GROSS VALUE; from
            // EFFLUENT GROSS VALUE, "  G  0  0" and RAW SEW/INFLUENT; from RAW SEW/INFLUENT, "  K
            // 0  0" and PERCENTREMOVAL, which the next click treats as unknown again.
            string leftFormatTemplate = this.txtHeader.Text;
            int idx = leftFormatTemplate.IndexOf("\r\n");
            // Each search starts past the previous hit. For "A\r\nB\r\nC D", the breaks are found
            // at 1 and 4 and the space at 7, so "A\r\nB\r\nC" is kept.
            if (idx >= 0) idx = leftFormatTemplate.IndexOf("\r\n", idx + 1);
            if (idx >= 0) idx = leftFormatTemplate.IndexOf(" ", idx + 1);

            // With fewer than two line breaks, or no space after the second one, the header is
            // left unchanged.
            if (idx >= 0)
            {
                leftFormatTemplate = leftFormatTemplate.Substring(0, idx);
                // Only the tail from the cut point is searched, so a label that appears in the
                // kept lines does not steer the cycle.
                if (this.txtHeader.Text.Substring(idx).IndexOf("EFFLUENT GROSS VALUE") >= 0)
                {
                    leftFormatTemplate += "  G  0  0" + Environment.NewLine + "RAW SEW/INFLUENT";
                    this.txtHeader.Text = leftFormatTemplate;
                }
                else if (this.txtHeader.Text.Substring(idx).IndexOf("RAW SEW/INFLUENT") >= 0)
                {
                    leftFormatTemplate += "  K  0  0" + Environment.NewLine + "PERCENTREMOVAL";
                    this.txtHeader.Text = leftFormatTemplate;
                }
                else
                {
                    leftFormatTemplate += "  1  0  0" + Environment.NewLine + "EFFLUENT GROSS VALUE";
                    this.txtHeader.Text = leftFormatTemplate;
                }
            }
        }
        #endregion
    }
}
