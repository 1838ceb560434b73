/*
 * Edits the "Concentration3" settings of one report row held in an XML document. LoadData copies
 * the row's Section values into the controls, UpdateData writes the control values back into that
 * Section's existing child nodes, and Clear blanks the controls. Every edit control's change event
 * runs OnUpdate, which sets IsDirty unless IsLoadingData is true, so the fills done by LoadData do
 * not count as user edits. The facility, location and parameter names read in LoadData are kept in
 * flp for the formula picker.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix {
    public partial class frmConcentration3 : ZendeLia.baseReportDialog {
        /// <summary>
        /// Replaced in LoadData only when the row's Section node exists; btnFormula_Click passes
        /// its FacName to the formula picker.
        /// </summary>
        ZendeLia.FLP flp = new ZendeLia.FLP();

        public override bool IsListAnchor {
            get { return true; }
        }

        public frmConcentration3() {
            InitializeComponent();

            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadNonNumericCodeCombo();

            // SelectionChangeCommitted covers picks from the list, while TextChanged covers typing
            // and text set by code.
            cmbFormula.SelectionChangeCommitted += this.OnUpdate;
            cmbFormula.TextChanged += this.OnUpdate;

            txtPermit.TextChanged += this.OnUpdate;
            cmbPermitText.TextChanged += this.OnUpdate;

            txtNoData.TextChanged += this.OnUpdate;
            txtLessThan.TextChanged += this.OnUpdate;
            txtLessThanText.TextChanged += this.OnUpdate;
            txtNonNumericCode.TextChanged += this.OnUpdate;
        }

        /// <summary>
        /// ItemID is zero-based but XPath positions start at 1, so row 0 reads Section[1]. A
        /// negative ItemID disables every top-level control and loads nothing. A null document with
        /// ItemID &gt;= 0 enables the controls but loads nothing. If the Section or its
        /// Concentration3 child is missing, the controls keep their previous values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID) {
            foreach (Control ctrl in Controls) {
                ctrl.Enabled = ItemID >= 0;
            }
            if ((ReportSource != null) && ItemID >= 0) {
                // Set before the controls are filled so their TextChanged handlers do not mark the
                // dialog dirty; it is reset once loading finishes.
                this.IsLoadingData = true;

                lblConcentration.Text = string.Format("Concentration 3, Row {0}", ItemID + 1);

                XmlNode nodeSection = null;
                nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + ((int)(ItemID + 1)).ToString() + "]");
                if (nodeSection != null) {
                    flp = new ZendeLia.FLP(nodeSection.SelectNodeTextOrReportError("FacName"),
                        nodeSection.SelectNodeTextOrReportError("LocName"),
                        nodeSection.SelectNodeTextOrReportError("ParName"));

                    txtLocationParameter.Text = flp.ToString();

                    nodeSection = nodeSection.SelectSingleNode("Concentration3");
                    if (nodeSection != null) {

                        cmbFormula.Text = nodeSection.SelectNodeTextOrReportError("Formula");
                        txtPermit.Text = nodeSection.SelectNodeTextOrReportError("Permit");
                        cmbPermitText.Text = nodeSection.SelectNodeTextOrReportError("PermitText");

                        txtNoData.Text = nodeSection.SelectNodeTextOrReportError("NoDataText");

                        txtLessThan.Text = nodeSection.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = nodeSection.SelectNodeTextOrReportError("LessThanText");

                        string NonNumericCode = nodeSection.SelectNodeTextOrReportError("NonNumericCode");
                        // Selecting a matching combo item raises SelectedIndexChanged, which
                        // writes the parallel NonNumericCodes entry into txtNonNumericCode. The
                        // next line then overwrites that with the stored value, so the text box
                        // always shows what the XML holds.
                        if (cmbNonNumericCode.Items.Contains(NonNumericCode)) {
                            cmbNonNumericCode.SelectedItem = NonNumericCode;
                        } else {
                            cmbNonNumericCode.Text = NonNumericCode;
                        }
                        txtNonNumericCode.Text = NonNumericCode;
                    }
                }
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are overwritten, and none are created, so a field
        /// with no node in the XML is not saved. The same document instance that was passed in is
        /// returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if ((ReportSource != null) && ItemID >= 0) {
                XmlNode nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + ((int)(ItemID + 1)).ToString() + "]/Concentration3");
                if (nodeSection != null) {
                    XmlNode node = nodeSection.SelectSingleNode("Formula");
                    if (node != null) {
                        node.InnerText = cmbFormula.Text;
                    }

                    node = nodeSection.SelectSingleNode("Permit");
                    if (node != null) {
                        node.InnerText = txtPermit.Text;
                    }
                    node = nodeSection.SelectSingleNode("PermitText");
                    if (node != null) {
                        node.InnerText = cmbPermitText.Text;
                    }
                    node = nodeSection.SelectSingleNode("NoDataText");
                    if (node != null) {
                        node.InnerText = txtNoData.Text;
                    }
                    node = nodeSection.SelectSingleNode("LessThan");
                    if (node != null) {
                        node.InnerText = txtLessThan.Text;
                    }
                    node = nodeSection.SelectSingleNode("LessThanText");
                    if (node != null) {
                        node.InnerText = txtLessThanText.Text;
                    }
                    node = nodeSection.SelectSingleNode("NonNumericCode");
                    if (node != null) {
                        node.InnerText = txtNonNumericCode.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear() {
            // Clear does not set IsLoadingData, so these changes go through OnUpdate like user
            // edits.
            cmbFormula.Text = null;

            txtPermit.Text = null;
            cmbPermitText.Text = null;

            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
            txtNonNumericCode.Text = null;
            // A SelectedIndex of -1 is ignored by cmbNonNumericCode_SelectedIndexChanged, so the
            // text box cleared just above stays empty.
            cmbNonNumericCode.SelectedIndex = -1;
        }

        private void btnFormula_Click(object sender, EventArgs e) {
            ZendeLia.dataFormula df = new ZendeLia.dataFormula(flp.FacName);

            // If the picker returns null or something other than a DataRow, the formula text is
            // left unchanged.
            DataRow d = df.GetSelectedItem(this) as DataRow;
            if (d != null) {
                cmbFormula.Text = d["FormulaName"] as string;
            }
        }

        private void LoadFormulaCombo() {
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(ZendeLia.ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo() {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ZendeLia.ReportingFormula.ReportStandardDMRPermitText);
        }

        private void LoadNonNumericCodeCombo() {
            cmbNonNumericCode.Items.Clear();
            cmbNonNumericCode.Items.AddRange(rptAlabamaDMR.NonNumericDescriptions);
            cmbNonNumericCode.DropDownWidth = 350;
        }

        private void cmbNonNumericCode_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo lists NonNumericDescriptions, and index i maps to NonNumericCodes[i]. This
            // holds only while both arrays keep the same order. For example, selecting the third
            // description writes NonNumericCodes[2]. A cleared selection (-1) changes nothing.
            if (cmbNonNumericCode.SelectedIndex >= 0) {
                txtNonNumericCode.Text = rptAlabamaDMR.NonNumericCodes[cmbNonNumericCode.SelectedIndex];
            }
        }

        /// <summary>
        /// Shared by every edit control's change event.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e) {
            if (!this.IsLoadingData) {
                this.IsDirty = true;
            }
        }
    }
}
