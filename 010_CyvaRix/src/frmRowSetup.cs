/*
 * Edits one section ("row") of a report held as XML. LoadData copies the section's fields into the
 * controls, and UpdateData writes the controls back into the same nodes. The facility, location
 * and parameter names are kept in _flp rather than read from a text box. _flp changes only when a
 * section is loaded, when the browse button returns a pick, or when Clear resets it. Any control
 * edit sets IsDirty, except while LoadData holds IsLoadingData true.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmRowSetup : baseReportDialog
    {
        /// <summary>
        /// The current facility/location/parameter selection. UpdateData writes its three names
        /// into the section, not the read-only box's text.
        /// </summary>
        private FLP _flp = new FLP();

        public frmRowSetup()
        {
            InitializeComponent();

            // Every editable control shares OnUpdate, so any change to any field marks the dialog
            // dirty.
            atbLocationParameter.TextChanged += OnUpdate;
            
            txtParameterCode.TextChanged += OnUpdate;

            txtUnits.TextChanged += OnUpdate;

            nupdnDecimal.ValueChanged += OnUpdate;
            
            txtParameterName.TextChanged += OnUpdate;

            txtStageCode.TextChanged += OnUpdate;
        }

        public override bool IsListAnchor => true;

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every control, but the fields keep whatever they last
            // showed.
            foreach (Control c in Controls)
            {
                c.Enabled = ItemID >= 0;
            }

            if (ReportSource != null)
            {
                if (ItemID >= 0)
                {
                    IsLoadingData = true;

                    lblRow.Text = $"Parameter, Row {ItemID + 1}";   

                    // ItemID is zero-based and XPath positions are one-based, so ItemID 0 selects
                    // Section[1].
                    XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

                    if (n != null)
                    {
                        string sFacName = n.SelectNodeTextOrReportError("FacName");
                        string sLocName = n.SelectNodeTextOrReportError("LocName");
                        string sParName = n.SelectNodeTextOrReportError("ParName");
                     
                        _flp = new FLP(sFacName, sLocName, sParName);
                        _flp.Init();

                        atbLocationParameter.Text = _flp.ToString();

                        txtParameterCode.Text = n.SelectNodeTextOrReportError("ParameterCode");

                        txtUnits.Text = n.SelectNodeTextOrReportError("Units");

                        // Decimal text that does not parse as an int, such as an empty string,
                        // shows as 0.
                        if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out var n2))
                            nupdnDecimal.Value = n2;

                        else nupdnDecimal.Value = 0;

                        txtParameterName.Text = n.SelectNodeTextOrReportError("ParameterName");

                        txtStageCode.Text = n.SelectNodeTextOrReportError("StageCode");
                    }

                    // IsLoadingData is cleared only after every field is set. The change events
                    // raised by these assignments therefore do not mark the dialog dirty.
                    IsLoadingData = false;
                }
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                if (ItemID >= 0)
                {
                    XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                    if (n != null)
                    {
                        // Only child elements that already exist are written, and a missing one is
                        // skipped rather than created.
                        XmlNode n2 = n.SelectSingleNode("FacName");
                        if (n2 != null) n2.InnerText = _flp.FacName;

                        n2 = n.SelectSingleNode("LocName");
                        if (n2 != null) n2.InnerText = _flp.LocName;

                        n2 = n.SelectSingleNode("ParName");
                        if (n2 != null) n2.InnerText = _flp.ParName;

                        n2 = n.SelectSingleNode("ParameterCode");
                        if (n2 != null) n2.InnerText = txtParameterCode.Text;

                        n2 = n.SelectSingleNode("Units");
                        if (n2 != null) n2.InnerText = txtUnits.Text;

                        n2 = n.SelectSingleNode("Decimal");
                        if (n2 != null) n2.InnerText = nupdnDecimal.Value.ToString();

                        n2 = n.SelectSingleNode("ParameterName");
                        if (n2 != null) n2.InnerText = txtParameterName.Text;

                        n2 = n.SelectSingleNode("StageCode");
                        if (n2 != null) n2.InnerText = txtStageCode.Text;
                    }
                }
            }

            // The nodes are edited in place, and the same document instance is returned.
            return ReportSource;
        }

        public override void Clear()
        {
            // These assignments can raise OnUpdate and set IsDirty unless the caller has set
            // IsLoadingData.
            _flp = new FLP();

            atbLocationParameter.Text = null;

            txtParameterCode.Text = null;

            txtUnits.Text = null;

            nupdnDecimal.Value = decimal.Zero;

            txtParameterName.Text = null;

            txtStageCode.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection. A null result leaves _flp and the displayed
            // text unchanged.
            FLP flp = GetFLP(_flp);

            if (flp != null)
            {
                _flp = flp;

                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

    }
}
