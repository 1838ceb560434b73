/*
 * Edits the main location and an optional additional location for one report section held in an
 * XML document. LoadData reads the section's FacName, LocName and LocDesc into _flp1 and its
 * IncludeFacName and IncludeLocName into _flp2, then shows them in the two picker boxes. The
 * picker buttons replace either selection through GetFLP, and UpdateData writes both back to the
 * same section node. Changing the main box's text refreshes the read-only summary box through
 * atbSite_TextChanged.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmLocations : baseReportDialog
    {
        /// <summary>
        /// Main selection; it is null after Clear until a pick or a load sets it again.
        /// </summary>
        private FLP _flp1 = new FLP();
        /// <summary>
        /// Additional selection; every path in this form leaves it non-null, so UpdateData can read
        /// its fields.
        /// </summary>
        private FLP _flp2 = new FLP();
        public override bool IsListAnchor { get { return true; } }

        public frmLocations()
        {
            InitializeComponent();

            // Registered here, not in the designer, so the summary box follows every change to the
            // main box, including those made by LoadData and Clear.
            atbLocation.TextChanged += new EventHandler(atbSite_TextChanged);
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            foreach (Control ctl in Controls)
            {
                // A negative ItemID, such as -1, disables every control and leaves the data
                // unchanged.
                ctl.Enabled = ItemID >= 0;
            }

            if (ReportSource != null)
            {
                if (ItemID >= 0)
                {
                    // Marks loading so that OnUpdate does not flag the form dirty while fields are
                    // filled from XML.
                    IsLoadingData = true;

                    // XPath positions are 1-based, so ItemID 0 selects Section[1].
                    XmlNode xNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                    if (xNode != null)
                    {
                        _flp1 = new FLP(
                            xNode.SelectNodeTextOrReportError("FacName"),
                            xNode.SelectNodeTextOrReportError("LocName"),
                            "");
                        // LocDesc is read only for the main location; the additional location has
                        // no description node.
                        _flp1.LocDesc = xNode.SelectNodeTextOrReportError("LocDesc");
                        atbLocation.Text = _flp1.ToString();

                        _flp2 = new FLP(
                            xNode.SelectNodeTextOrReportError("IncludeFacName"),
                            xNode.SelectNodeTextOrReportError("IncludeLocName"),
                            "");
                        atbLocation2.Text = _flp2.ToString();
                    }

                    IsLoadingData = false;
                }
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode xNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xNode != null)
                {
                    // An empty main box skips every write, including the additional location's
                    // fields.
                    if (!String.IsNullOrEmpty(atbLocation.Text))
                    {
                        XmlNode xNode2 = xNode.SelectSingleNode("FacName");
                        // Missing child nodes are not created; their values are silently dropped.
                        if (xNode2 != null) { xNode2.InnerText = _flp1.FacName; }
                        xNode2 = xNode.SelectSingleNode("LocName");
                        if (xNode2 != null) { xNode2.InnerText = _flp1.LocName; }
                        xNode2 = xNode.SelectSingleNode("LocDesc");
                        if (xNode2 != null) { xNode2.InnerText = _flp1.LocDesc; }

                        xNode2 = xNode.SelectSingleNode("IncludeFacName");
                        if (xNode2 != null) { xNode2.InnerText = _flp2.FacName; }
                        xNode2 = xNode.SelectSingleNode("IncludeLocName");
                        if (xNode2 != null) { xNode2.InnerText = _flp2.LocName; }
                    }
                }
            }

            return ReportSource;
        }
        private void atbLocation_OnButtonClick(object sender, EventArgs e)
        {
            // Falls back to an empty FLP because Clear sets _flp1 to null.
            FLP current = _flp1 ?? new FLP();
            object[] path = new object[] { dataFacility.FacilityDir(current.FacName, null, null), current.LocName };
            FLP flp = GetFLP(null, dataLocation.LocType.PreSampPoint, path, true, false);
            if (flp != null)
            {
                _flp1 = flp;
                atbLocation.Text = _flp1.ToString();
                // Setting atbLocation.Text first lets atbSite_TextChanged refresh txtLocation, so
                // the value passed reflects the new pick whenever the text changed.
                OnLPTextChanged(txtLocation.Text);
            }
        }

        private void atbLocation2_OnButtonClick(object sender, EventArgs e)
        {
            FLP current = _flp2 ?? new FLP();
            object[] path = new object[] { dataFacility.FacilityDir(current.FacName, null, null), current.LocName };
            FLP flp = GetFLP(null, dataLocation.LocType.PreSampPoint, path, true, false);
            if (flp != null)
            {
                _flp2 = flp;
                atbLocation2.Text = _flp2.ToString();
            }
        }

        private void btnClearFLP2_Click(object sender, EventArgs e)
        {
            _flp2 = new FLP();
            atbLocation2.Text = "";
        }

        void atbSite_TextChanged(object sender, EventArgs e)
        {
            if (_flp1 != null)
            {
                // The FLP's string form and its description, joined by " - ".
                this.txtLocation.Text = _flp1 + " - " + _flp1.LocDesc;
            }
            else
            {
                this.txtLocation.Text = "";
            }
        }

        public override void Clear()
        {
            // After Clear _flp1 is null and _flp2 is empty. The picker handlers fall back to an
            // empty FLP when building the path, and UpdateData writes their fields whenever the
            // main box has text, which only the picker that sets _flp1 gives it.
            _flp1 = null;
            _flp2 = new FLP();
            atbLocation.Text = "";
            atbLocation2.Text = "";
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
