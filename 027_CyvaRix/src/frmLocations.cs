/*
 * Edits the facility/location and the two location IDs of one report section as a page of a
 * baseReportDialog. LoadData reads Section[ItemID+1] of the report XML into the FLP held in _flp
 * and into the text boxes. While it does so, IsLoadingData is set so the TextChanged handlers
 * don't mark the page dirty. UpdateData writes _flp's names and the two ID boxes back into the
 * same section. The location box is read-only; it changes only through its button, which asks
 * GetFLP for a new pick.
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
        /// Current facility/location pick; UpdateData saves its FacName and LocName, not the text
        /// shown in atbLocation.
        /// </summary>
        FLP _flp = new FLP();
        public frmLocations()
        {
            InitializeComponent();

            // Any edit made after loading marks the page dirty through OnUpdate.
            atbLocation.TextChanged += OnUpdate;
            txtLocID1.TextChanged += OnUpdate;
            txtLocID2.TextChanged += OnUpdate;
        }

        public override bool IsListAnchor {  get { return true; } }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID, e.g. -1, disables every control, and UpdateData then skips
            // writing because atbLocation is disabled.
            foreach (Control control in Controls)
                control.Enabled = ItemID >= 0;

            if (ReportSource != null)
            {
                IsLoadingData = true;

                lblColumn.Text = "Sampling Locations";
                // XPath positions start at 1, so ItemID 0 selects Section[1].
                var node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (node != null)
                {
                    // Facility and location names are rebuilt into an FLP so the box shows its
                    // ToString form, while the IDs are copied as plain text.
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), "");
                    atbLocation.Text = _flp.ToString();
                    txtLocID1.Text = node.SelectNodeTextOrReportError("LocID1");
                    txtLocID2.Text = node.SelectNodeTextOrReportError("LocID2");
                }

                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Without a document, a non-negative item and an enabled location box, the document is
            // returned unchanged; child elements missing from the section are skipped, not
            // created.
            if (ReportSource != null && ItemID >= 0 && atbLocation.Enabled)
            {
                var section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (section != null)
                {
                    var node = section.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = _flp.FacName;
                    }
                    node = section.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        node.InnerText = _flp.LocName;
                    }
                    node = section.SelectSingleNode("LocID1");
                    if (node != null)
                    {
                        node.InnerText = txtLocID1.Text;
                    }
                    node = section.SelectSingleNode("LocID2");
                    if (node != null)
                    {
                        node.InnerText = txtLocID2.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            atbLocation.Text = null;
            txtLocID1.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the current pick as it is.
            var newLoc = GetFLP(_flp, true, false);

            if (newLoc != null)
            {
                _flp = newLoc;
                atbLocation.Text = _flp.ToString();
                // Picking a location overwrites Location ID 1 with the location description, and
                // the combined "location - description" text is passed to OnLPTextChanged.
                txtLocID1.Text = _flp.LocDesc;
                string comboText = string.Format("{0} - {1}", atbLocation.Text, txtLocID1.Text);

                OnLPTextChanged(comboText);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits made by LoadData itself don't count as changes.
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
