/*
 * Edits the Units1 settings of one report section. The form shows a read-only
 * facility/location/parameter line, a decimal-places spinner, sample and permit unit texts with
 * pick-lists beside them, and a units code. LoadData copies the XML into the controls with
 * IsLoadingData set. UpdateData writes the control values back into the same document. OnUpdate
 * sets IsDirty for edits made outside loading.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmUnits1 : baseReportDialog
    {
        public frmUnits1()
        {
            // The combos are filled after InitializeComponent creates them; OnUpdate is then
            // attached to every editable control, so a change to any of them marks the dialog
            // dirty.
            this.InitializeComponent();
            this.LoadUnitsSampleCombo();
            this.LoadUnitsPermitCombo();

            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
            this.cmbSampleMeasurement.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            this.cmbSampleMeasurement.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbPermitRequirement.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            this.cmbPermitRequirement.TextChanged += new EventHandler(this.OnUpdate);
            this.txtSampleMeasurement.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPermitRequirement.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUnitsCode.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every control and leaves their values unchanged, since
            // nothing below runs for it.
            foreach (Control control in this.Controls)
            {
                control.Enabled = ItemID >= 0;
            }
            if (ReportSource != null && ItemID >= 0)
            {
                base.IsLoadingData = true;
                // ItemID is zero-based and XPath positions are one-based, so ItemID 0 reads
                // Section[1] and shows "Row 1".
                this.lblUnits.Text = string.Format("Units 1, Row {0}", ItemID + 1);
                XmlNode xmlNodes = ReportSource.SelectSingleNode(string.Concat("CyvaRix/Data/Sections/Section[", (ItemID + 1).ToString(), "]"));
                if (xmlNodes != null)
                {
                    FLP fLP = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "ParName"));
                    this.txtLocationParameter.Text = fLP.ToString();
                    xmlNodes = xmlNodes.SelectSingleNode("Units1");
                    if (xmlNodes != null)
                    {
                        int decimalPlaces;
                        // A missing or non-numeric Decimal falls back to 0. A value above the
                        // spinner's Maximum of 10 is limited to it.
                        if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "Decimal"), out decimalPlaces))
                        {
                            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, decimalPlaces));
                        }
                        else
                        {
                            this.nupdnDecimal.Value = decimal.Zero;
                        }
                        this.txtSampleMeasurement.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "UnitsSample");
                        // Setting index -1 raises the sample combo's handler, whose else branch
                        // copies the now empty combo text into txtUnitsCode.
                        this.cmbSampleMeasurement.SelectedIndex = -1;
                        this.txtPermitRequirement.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "UnitsPermit");
                        this.cmbPermitRequirement.SelectedIndex = -1;
                        // The units code must be set after the sample combo is reset at index -1,
                        // or that handler's output would replace the loaded value.
                        this.txtUnitsCode.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNodes, "UnitsCode");
                    }
                }
                // IsLoadingData is cleared only on this path, matching where it was set.
                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Only child nodes that already exist are overwritten; missing ones are not created.
            // The same document instance is returned, changed in place.
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode xmlNodes = ReportSource.SelectSingleNode(string.Concat("CyvaRix/Data/Sections/Section[", (ItemID + 1).ToString(), "]/Units1"));
                if (xmlNodes != null)
                {
                    XmlNode xmlNodes1 = xmlNodes.SelectSingleNode("Decimal");
                    if (xmlNodes1 != null)
                    {
                        xmlNodes1.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                    xmlNodes1 = xmlNodes.SelectSingleNode("UnitsSample");
                    if (xmlNodes1 != null)
                    {
                        xmlNodes1.InnerText = this.txtSampleMeasurement.Text;
                    }
                    xmlNodes1 = xmlNodes.SelectSingleNode("UnitsPermit");
                    if (xmlNodes1 != null)
                    {
                        xmlNodes1.InnerText = this.txtPermitRequirement.Text;
                    }
                    xmlNodes1 = xmlNodes.SelectSingleNode("UnitsCode");
                    if (xmlNodes1 != null)
                    {
                        xmlNodes1.InnerText = this.txtUnitsCode.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            this.nupdnDecimal.Value = decimal.Zero;
            this.cmbSampleMeasurement.SelectedIndex = 0;
            this.cmbPermitRequirement.SelectedIndex = 0;
            this.txtSampleMeasurement.Text = null;
            this.txtPermitRequirement.Text = null;
            this.txtUnitsCode.Text = null;
        }

        private void cmbSampleMeasurement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entries above index 0 are read as a code, a space, a label, then '|'. For "AB SOME
            // UNIT|X", start is 2 and end is 12, so the text box gets " SOME UNIT" with its
            // leading space, and the units code gets "AB". Only the first two characters are taken
            // as the code.
            if (this.cmbSampleMeasurement.SelectedIndex > 0)
            {
                string text = this.cmbSampleMeasurement.Text;
                int start = text.IndexOf(' ');
                int end = text.IndexOf('|');
                this.txtSampleMeasurement.Text = text.Substring(start, end - start);
                this.txtUnitsCode.Text = text.Substring(0, 2);
                return;
            }
            // At index 0 or -1 the whole combo text becomes the units code.
            this.txtUnitsCode.Text = this.cmbSampleMeasurement.Text;
        }

        private void cmbPermitRequirement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same parsing as the sample combo, but leaves the units code alone and does
            // nothing at index 0.
            if (this.cmbPermitRequirement.SelectedIndex > 0)
            {
                string text = this.cmbPermitRequirement.Text;
                int start = text.IndexOf(' ');
                int end = text.IndexOf('|');
                this.txtPermitRequirement.Text = text.Substring(start, end - start);
            }
        }

        private void LoadUnitsSampleCombo()
        {
            this.cmbSampleMeasurement.Items.Clear();
            foreach (string unit in ReportingFormula.ReportNetDMRUnits)
            {
                // Items are stored in upper case, so the parsed texts come out in upper case.
                this.cmbSampleMeasurement.Items.Add(unit.ToUpper());
            }
        }

        private void LoadUnitsPermitCombo()
        {
            this.cmbPermitRequirement.Items.Clear();
            foreach (string unit in ReportingFormula.ReportNetDMRUnits)
            {
                this.cmbPermitRequirement.Items.Add(unit.ToUpper());
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes that LoadData makes while filling the controls are ignored. Changes made by
            // Clear or by the user set IsDirty.
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }
    }
}
