/*
 * Edits one entry of the CyvaRix/Data/Sections list, chosen by a zero-based ItemID. Each entry
 * holds a facility, location and parameter triple, a header text, a decimal count and a number of
 * years. LoadData reads the section's child elements into the controls and UpdateData writes them
 * back, splitting the triple out of the colon-separated text of the location box. The button on
 * that box asks GetFLP for a new triple and also takes its decimal count. Edits set IsDirty
 * through OnUpdate, except while LoadData holds IsLoadingData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
    public partial class frmParameters : ZendeLia.baseReportDialog
    {
        public override bool IsListAnchor { get { return true; } }

        public frmParameters()
        {
            InitializeComponent();
            LoadNumYearsCombo();

            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            cmbNumYears.TextChanged += OnUpdate;

        }


        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            foreach (Control x in this.Controls)
            {
                // A negative ItemID disables every top-level control. The load below is then
                // skipped, so the controls keep their previous values.
                x.Enabled = (ItemID < 0 ? false : true);
            }

            if (ReportSource != null && ItemID >= 0)
            {
                IsLoadingData = true;

                // XPath positions start at 1, so ItemID 0 selects Section[1] and ItemID 2 selects
                // Section[3].
                XmlNode nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (nodeSection != null)
                {
                    string strNum = null;
                    int intTemp = 0;

                    string strFac = nodeSection.SelectNodeTextOrReportError("FacName");
                    string strLoc = nodeSection.SelectNodeTextOrReportError("LocName");
                    string strPar = nodeSection.SelectNodeTextOrReportError("ParName");
                    ZendeLia.FLP flp = new ZendeLia.FLP(strFac, strLoc, strPar);
                    // The three names are shown as one read-only text, which UpdateData later
                    // splits on colons.
                    atbLocationParameter.Text = flp.ToString();
                    txtHeader.Text = nodeSection.SelectNodeTextOrReportError("Header");

                    strNum = nodeSection.SelectNodeTextOrReportError("Decimal");
                    // Text such as "3" sets 3, while empty or non-integer text such as "2.5" sets
                    // 0. The designer limits the spinner to the range 0 through 10.
                    if (Int32.TryParse(strNum, out intTemp)) { nupdnDecimal.Value = intTemp; }
                    else { nupdnDecimal.Value = 0.0M; }

                    strNum = nodeSection.SelectNodeTextOrReportError("NumYears");
                    // Values outside the fixed list fall back to "1".
                    cmbNumYears.SelectedItem = cmbNumYears.Items.Contains(strNum) ? strNum : "1";

                }
                IsLoadingData = false;
            }
        }


        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null && ItemID >= 0)
            {

                XmlNode nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (nodeSection != null)
                {
                    // For "A:B:C" the parts are A, B and C. Text without a colon gives only a
                    // facility part, and LocName and ParName are then written as empty strings.
                    string[] arrLocParam = atbLocationParameter.Text.Split(new[] { ':' });

                    XmlNode nodeAttrib = nodeSection.SelectSingleNode("FacName");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = arrLocParam[0]; }
                    nodeAttrib = nodeSection.SelectSingleNode("LocName");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = arrLocParam.Length > 1 ? arrLocParam[1] : ""; }
                    nodeAttrib = nodeSection.SelectSingleNode("ParName");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = arrLocParam.Length > 2 ? arrLocParam[2] : ""; }
                    nodeAttrib = nodeSection.SelectSingleNode("Header");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtHeader.Text; }
                    nodeAttrib = nodeSection.SelectSingleNode("Decimal");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = nupdnDecimal.Value.ToString(); }
                    nodeAttrib = nodeSection.SelectSingleNode("NumYears");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = cmbNumYears.Text; }
                }
            }

            return ReportSource;
        }


        public override void Clear()
        {
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            nupdnDecimal.Value = 0;
            cmbNumYears.SelectedIndex = 0;
        }


        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current text is parsed into an FLP and handed to GetFLP. A null result leaves
            // both controls as they were.
            ZendeLia.FLP flp = GetFLP(new FLP(atbLocationParameter.Text));

            if (flp != null)
            {
                atbLocationParameter.Text = flp.ToString();
                // When these assignments change the values, they run OnUpdate, so choosing a
                // triple marks the section dirty.
                nupdnDecimal.Value = flp.Decimal;
            }
        }

        private void LoadNumYearsCombo()
        {
            cmbNumYears.Items.Clear();
            // LoadData selects only from these fixed choices. Clear's index 0 is "1", which
            // matches LoadData's fallback.
            cmbNumYears.Items.AddRange(new object[] { "1", "3", "5", "10", "15", "20" });
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
