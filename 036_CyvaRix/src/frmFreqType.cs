/*
 * Edits the sample and permit frequency and type for one section row of an XML report. LoadData
 * reads Section[ItemID+1] into the controls, and UpdateData writes the four edited values back
 * into that section's existing FreqType child nodes. Each frequency dropdown acts as a picker:
 * choosing an entry copies the matching string from a ReportingFormula text array into the text
 * box beside it, and the text box still accepts free text. IsLoadingData is set while the controls
 * are filled, so OnUpdate does not mark the form dirty for those changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmFreqType : baseReportDialog
    {
        public frmFreqType()
        {
            // InitializeComponent creates the controls, so it must run before the combos are
            // filled and handlers attached.
            InitializeComponent();
            LoadFreqSampleCombo();
            LoadFreqPermitCombo();
            LoadTypeSampleCombo();
            LoadTypePermitCombo();

            // Wire up the update events for all of the editable controls
            this.txtFreqSample.TextChanged += new EventHandler(this.OnUpdate);
            this.txtFreqPermit.TextChanged += new EventHandler(this.OnUpdate);
            // Both SelectionChangeCommitted and TextChanged are hooked, so a pick from the list
            // and typed text both mark the form dirty.
            this.cmbTypeSample.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            this.cmbTypeSample.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbTypePermit.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            this.cmbTypePermit.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override bool IsListAnchor
        {
            get { return true; }
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID means no row, so every top-level control is disabled; the group
            // boxes disable their children with them.
            foreach (Control ctl in this.Controls)
                ctl.Enabled = (ItemID >= 0);

            if (ReportSource != null && ItemID >= 0)
            {
                this.IsLoadingData = true;

                // Set the heading and location/parameter
                lblFreqType.Text = string.Format("Sample Frequency/Type, Row {0}", ItemID + 1);
                // XPath positions start at 1, so ItemID 0 selects Section[1] and the heading shows
                // "Row 1".
                XmlNode section =
                    ReportSource.SelectSingleNode(
                        "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (section != null)
                {
                    // Set the facility-location-parameter
                    string FacName = section.SelectNodeTextOrReportError("FacName");
                    string LocName = section.SelectNodeTextOrReportError("LocName");
                    string ParName = section.SelectNodeTextOrReportError("ParName");

                    FLP fp = new FLP(FacName, LocName, ParName);
                    txtLocationParameter.Text = fp.ToString();

                    // Find the frequency/type data
                    section = section.SelectSingleNode("FreqType");
                    if (section != null)
                    {
                        txtFreqSample.Text = section.SelectNodeTextOrReportError("FreqSample");
                        // An exact match selects that index, which also fires
                        // cmbFreqSample_SelectedIndexChanged. That handler writes the same string
                        // back into the text box. Text that matches no entry clears the selection
                        // with -1, so an earlier row's pick does not remain.
                        if (ReportingFormula.ReportSampleFrequencyText.Contains(txtFreqSample.Text))
                            cmbFreqSample.SelectedIndex = Array.IndexOf(ReportingFormula.ReportSampleFrequencyText, txtFreqSample.Text);
                        else
                            cmbFreqSample.SelectedIndex = -1;

                        txtFreqPermit.Text = section.SelectNodeTextOrReportError("FreqPermit");
                        if (ReportingFormula.ReportPermitFrequencyText.Contains(txtFreqPermit.Text))
                            cmbFreqPermit.SelectedIndex = Array.IndexOf(ReportingFormula.ReportPermitFrequencyText, txtFreqPermit.Text);
                        else
                            cmbFreqPermit.SelectedIndex = -1;

                        // The type combos get their Text directly, so a stored value that is not
                        // in ReportSampleType is still shown.
                        cmbTypeSample.Text = section.SelectNodeTextOrReportError("TypeSample");
                        cmbTypePermit.Text = section.SelectNodeTextOrReportError("TypePermit");
                    }
                }

                // The flag is only set and reset inside this branch; with no document or a
                // negative ItemID it is left unchanged.
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Writes only into nodes that already exist; a missing FreqType or child node is
                // skipped, and no nodes are created. The same document is changed in place and
                // returned.
                XmlNode section =
                    ReportSource.SelectSingleNode(
                        "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/FreqType");

                if (section != null)
                {
                    XmlNode editNode = section.SelectSingleNode("FreqSample");
                    if (editNode != null)
                        editNode.InnerText = txtFreqSample.Text;
                    editNode = section.SelectSingleNode("FreqPermit");
                    if (editNode != null)
                        editNode.InnerText = txtFreqPermit.Text;
                    editNode = section.SelectSingleNode("TypeSample");
                    if (editNode != null)
                        editNode.InnerText = cmbTypeSample.Text;
                    editNode = section.SelectSingleNode("TypePermit");
                    if (editNode != null)
                        editNode.InnerText = cmbTypePermit.Text;
                }
            }

            return ReportSource;
        }

        private void cmbFreqSample_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used to read the text array, so the two lists are read by
            // position. The bounds check skips -1, which occurs when the selection is cleared, and
            // any index beyond the text array.
            if (cmbFreqSample.SelectedIndex > -1 && cmbFreqSample.SelectedIndex < ReportingFormula.ReportSampleFrequencyText.Length)
                txtFreqSample.Text = ReportingFormula.ReportSampleFrequencyText[cmbFreqSample.SelectedIndex];
        }

        private void cmbFreqPermit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFreqPermit.SelectedIndex > -1 && cmbFreqPermit.SelectedIndex < ReportingFormula.ReportPermitFrequencyText.Length)
                txtFreqPermit.Text = ReportingFormula.ReportPermitFrequencyText[cmbFreqPermit.SelectedIndex];
        }

        /// <summary>
        /// Empties both frequency entries and sets each type combo to the first item in its list.
        /// </summary>
        public override void Clear()
        {
            cmbFreqSample.Text = null;
            cmbFreqPermit.Text = null;
            cmbTypeSample.SelectedIndex = 0;
            cmbTypePermit.SelectedIndex = 0;
            txtFreqSample.Text = null;
            txtFreqPermit.Text = null;
        }

        private void LoadFreqSampleCombo()
        {
            cmbFreqSample.Items.Clear();
            cmbFreqSample.Items.AddRange(ReportingFormula.ReportSampleFrequencyCombo);
        }

        private void LoadFreqPermitCombo()
        {
            cmbFreqPermit.Items.Clear();
            cmbFreqPermit.Items.AddRange(ReportingFormula.ReportPermitFrequencyCombo);
        }

        private void LoadTypeSampleCombo()
        {
            cmbTypeSample.Items.Clear();
            cmbTypeSample.Items.AddRange(ReportingFormula.ReportSampleType);
        }

        private void LoadTypePermitCombo()
        {
            cmbTypePermit.Items.Clear();
            // Both type combos are filled from the same ReportSampleType list.
            cmbTypePermit.Items.AddRange(ReportingFormula.ReportSampleType);
        }

        void OnUpdate(object sender, EventArgs e)
        {
            // Edits made during LoadData are ignored; any other edit marks the form dirty.
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }
    }
}
