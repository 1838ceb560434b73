/*
 * Edits the "Concentration2" settings of one report section held in an XML document, on a
 * borderless form. The constructor fills the three combo boxes from ReportingFormula lists and
 * then routes every edit event to OnUpdate, which sets IsDirty only while IsLoadingData is false.
 * LoadData reads the section for ItemID into the controls under that flag, so loading does not
 * count as an edit. UpdateData copies the control values back into child nodes that already exist,
 * and Clear blanks the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix {
    public partial class frmConcentration2 : baseReportDialog {
        public override bool IsListAnchor {
            get { return (true); }
        }

        /// <summary>
        /// Facility, location and parameter of the last loaded section; btnFormula_Click uses its
        /// FacName to scope the formula picker, so before any load it is a default-constructed FLP.
        /// </summary>
        private FLP flp = new FLP();

        public frmConcentration2() {
            InitializeComponent();
            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadSampleNODICombo();

            // The handlers are attached only after the combos are filled, so filling their items
            // cannot reach OnUpdate.
            this.cmbFormula.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbFormula.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPermit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.cmbPermitText.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtNoData.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLessThan.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLessThanText.TextChanged += new System.EventHandler(this.OnUpdate);
            this.cmbSampleNODI.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbSampleNODI.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID) {
            // A negative ItemID means no row, and it disables every top-level control; the load
            // below is then skipped, so the previous values stay visible.
            foreach (Control c in this.Controls) {
                c.Enabled = ((ItemID >= 0));
            }

            if ((ReportSource != null) && (ItemID >= 0)) {
                this.IsLoadingData = true;

                // ItemID is zero-based, so ItemID 0 shows "Row 1".
                this.lblConcentration.Text = string.Format("Concentration 2, Row {0}", ItemID + 1);

                bool isValidData = false;
                string paramNODICode = null;
                XmlNode node = null;

                // If this parameter or location/facility has been selected for broadcast then grey out the sample option
                // since it is disallowed by EPA and therefore artificially grey it out.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (node != null) {
                    // A non-empty section-level ParameterNODICode is enough to lock the sample
                    // NODI choice further down.
                    paramNODICode = node.SelectNodeTextOrReportError("ParameterNODICode");
                    if (!string.IsNullOrEmpty(paramNODICode)) {
                        isValidData = true; // This must be data or else this would not be a selected section
                    }
                    flp = new FLP((node.SelectNodeTextOrReportError("FacName")),
                                    (node.SelectNodeTextOrReportError("LocName")),
                                    (node.SelectNodeTextOrReportError("ParName")));
                    this.txtLocationParameter.Text = flp.ToString();

                    node = node.SelectSingleNode("Concentration2");
                    if (node != null) {
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");

                        paramNODICode = node.SelectNodeTextOrReportError("SampleNODICode");
                        // Clearing the selection first keeps a selection from a previously loaded
                        // row from surviving when no item matches.
                        this.cmbSampleNODI.SelectedItem = null;
                        // This picks the first item that starts with the stored code, the reverse
                        // of the one-character write in UpdateData; for example, a stored "C"
                        // selects the first item beginning with "C". An empty code matches the
                        // first item, because every string starts with "".
                        foreach (string item in this.cmbSampleNODI.Items) {
                            if (item.StartsWith(paramNODICode)) {
                                this.cmbSampleNODI.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }

                // This will only be set if the report is a NetDMR report.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null) {
                    // This reuses paramNODICode; from here on only isValidData matters.
                    paramNODICode = node.SelectNodeTextOrReportError("FormNODICode");
                    if (!string.IsNullOrEmpty(paramNODICode)) {
                        isValidData = true; // This must be data or else this would not be a selected section since form selection is not possible
                    }
                }

                // This runs after the loop at the top has enabled every control, so it overrides
                // that for the sample combo only. The combo is locked when either a parameter or a
                // form NODI code is present.
                if (isValidData) {
                    this.cmbSampleNODI.Enabled = false;
                } else {
                    this.cmbSampleNODI.Enabled = true;
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if ((ReportSource != null) && (ItemID >= 0)) {
                // XPath positions are 1-based, hence ItemID + 1. Only nodes that already exist are
                // written; a missing child node is skipped and never created.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration2");
                if (node != null) {
                    XmlNode tmpNode = node.SelectSingleNode("Formula");
                    if (tmpNode != null) {
                        tmpNode.InnerText = this.cmbFormula.Text;
                    }

                    tmpNode = node.SelectSingleNode("Permit");
                    if (tmpNode != null) {
                        tmpNode.InnerText = this.txtPermit.Text;
                    }

                    tmpNode = node.SelectSingleNode("PermitText");
                    if (tmpNode != null) {
                        tmpNode.InnerText = this.cmbPermitText.Text;
                    }

                    tmpNode = node.SelectSingleNode("NoDataText");
                    if (tmpNode != null) {
                        tmpNode.InnerText = this.txtNoData.Text;
                    }

                    tmpNode = node.SelectSingleNode("LessThan");
                    if (tmpNode != null) {
                        tmpNode.InnerText = this.txtLessThan.Text;
                    }

                    tmpNode = node.SelectSingleNode("LessThanText");
                    if (tmpNode != null) {
                        tmpNode.InnerText = this.txtLessThanText.Text;
                    }

                    tmpNode = node.SelectSingleNode("SampleNODICode");
                    if (tmpNode != null) {
                        // Index 0 is treated as "no code" and written as null. Any other item is
                        // stored as its first character; for example, an item whose text begins
                        // with "C" is stored as "C".
                        if (this.cmbSampleNODI.SelectedIndex > 0) {
                            tmpNode.InnerText = this.cmbSampleNODI.Text.Substring(0, 1);
                        } else {
                            tmpNode.InnerText = null;
                        }
                    }
                }
            }
            return (ReportSource);
        }

        /// <summary>
        /// Setting SelectedIndex to 0 requires the NODI list to contain at least one item. These
        /// assignments raise TextChanged, so they mark the form dirty unless IsLoadingData is set.
        /// </summary>
        public override void Clear() {
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            this.cmbPermitText.Text = null;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
            this.cmbSampleNODI.SelectedIndex = 0;
        }

        private void btnFormula_Click(object sender, EventArgs e) {
            DataRow drow;

            // This opens the formula picker for the current facility. A null row leaves the
            // formula text unchanged; otherwise its FormulaName fills the combo text.
            drow = (new dataFormula(this.flp.FacName)).GetSelectedItem(this);
            if (drow != null) {
                this.cmbFormula.Text = drow["FormulaName"] as string;
            }
        }

        private void LoadFormulaCombo() {
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo() {
            this.cmbPermitText.Items.Clear();
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        private void LoadSampleNODICombo() {
            this.cmbSampleNODI.Items.Clear();
            this.cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
        }

        /// <summary>
        /// This is the single sink for all edit events; programmatic loads are filtered out by
        /// IsLoadingData rather than by detaching the handlers.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e) {
            if (!this.IsLoadingData) {
                this.IsDirty = true;
            }
        }
    }
}
