/*
 * Edits the "Loading2" settings of one section in an XML report document. LoadData finds the
 * section by row, shows its facility, location and parameter, and fills the controls while
 * IsLoadingData is set. UpdateData writes the control values back into that section's existing
 * child elements. Formula text is checked against the report formula names: a known name enables
 * the kg, g and lbs loading options, and any other text forces "value". Choosing a description in
 * the non-numeric combo copies the matching code into the code text box, and that text box is what
 * gets saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmLoading2 : baseReportDialog
    {
        #region Private Fields

        /// <summary>
        /// Replaced by LoadData with the section's facility, location and parameter names;
        /// btnFormula_Click reads its FacName to scope the formula picker.
        /// </summary>
        private FLP flp = new FLP();
        #endregion

        #region Constructor

        /// <summary>
        /// The combos are filled before any handler is attached, so filling them cannot reach
        /// OnUpdate or the formula checks.
        /// </summary>
        public frmLoading2() {
            InitializeComponent();
            // comboboxes
            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadNonNumericCodeCombo();
            // events
            cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
            // Typing in the formula box both marks the dialog dirty and re-checks the name, so the
            // unit options turn on or off as the text changes.
            cmbFormula.TextChanged += new EventHandler(cmbFormula_Changed);
            cmbFormula.Validating += new CancelEventHandler(cmbFormula_Validating);
            txtPermit.TextChanged += new EventHandler(OnUpdate);
            cmbPermitText.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbPermitText.TextChanged += new EventHandler(OnUpdate);
            txtNoData.TextChanged += new EventHandler(OnUpdate);
            txtLessThan.TextChanged += new EventHandler(OnUpdate);
            txtLessThanText.TextChanged += new EventHandler(OnUpdate);
            txtNonNumericCode.TextChanged += new EventHandler(OnUpdate);
            rbValue.CheckedChanged += new EventHandler(OnUpdate);
            rbKGLoading.CheckedChanged += new EventHandler(OnUpdate);
            rbGLoading.CheckedChanged += new EventHandler(OnUpdate);
            rbLBSLoading.CheckedChanged += new EventHandler(OnUpdate);
        }
        #endregion

        #region Properties

        public override bool IsListAnchor
        {
            get { return true; }
        }

        #endregion

        #region Report Dialog Methods

        /// <summary>
        /// A negative ItemID disables every top-level control, and the child controls inside the
        /// group boxes with them, and loads nothing.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID) {
            foreach (Control ctl in Controls)
                ctl.Enabled = ItemID >= 0;
            if ((ReportSource != null) && (ItemID >= 0)) {
                // While this flag is set, OnUpdate ignores the change events raised by filling the
                // controls, so loading does not set IsDirty.
                IsLoadingData = true;
                // Load Location & Parameter labels
                lblLoading.Text = string.Format("Loading 2, Row {0}", ItemID + 1);
                // XPath positions start at 1, so ItemID 0 selects Section[1] and the label shows
                // "Row 1".
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (node != null) {
                    flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                        node.SelectNodeTextOrReportError("LocName"),
                                        node.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();
                    // Load controls from XML
                    node = node.SelectSingleNode("Loading2");
                    if (node != null) {
                        string loading;
                        int loadingType;
                        cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        loading = node.SelectNodeTextOrReportError("CalcType");
                        // CalcType 0 to 3 checks value, kg, g or lbs; an integer outside that
                        // range leaves all four unchecked, and text that is not an integer falls
                        // back to value.
                        if (int.TryParse(loading, out loadingType)) {
                            rbValue.Checked = (loadingType == 0);
                            rbKGLoading.Checked = (loadingType == 1);
                            rbGLoading.Checked = (loadingType == 2);
                            rbLBSLoading.Checked = (loadingType == 3);
                        }
                        else {
                            rbValue.Checked = true;
                            rbKGLoading.Checked = false;
                            rbGLoading.Checked = false;
                            rbLBSLoading.Checked = false;
                        }
                        // Runs after the radio buttons are set, so an unknown formula name
                        // overrides a stored CalcType of 1 to 3 and checks value.
                        ValidateFormulaText();
                        txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                        loading = node.SelectNodeTextOrReportError("NonNumericCode");
                        // The stored string is compared with the description list; selecting an
                        // item raises SelectedIndexChanged, but the next assignment to the code
                        // box replaces whatever that handler wrote with the stored string.
                        if (cmbNonNumericCode.Items.Contains(loading))
                            cmbNonNumericCode.SelectedItem = loading;
                        else
                            cmbNonNumericCode.Text = loading;
                        txtNonNumericCode.Text = loading;
                    }
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child elements that already exist under Loading2 are written; a missing element is
        /// skipped, not created. The same document instance is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if ((ReportSource != null) && (ItemID >= 0)) {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading2");
                if (node != null) {
                    XmlNode item = node.SelectSingleNode("Formula");
                    if (item != null)
                        item.InnerText = cmbFormula.Text;
                    item = node.SelectSingleNode("CalcType");
                    if (item != null) {
                        // The checks run in the order kg, g, lbs, so for example a checked g
                        // option writes "2", and with none of them checked the result is "0".
                        if (rbKGLoading.Checked) item.InnerText = "1";
                        else if (rbGLoading.Checked) item.InnerText = "2";
                        else if (rbLBSLoading.Checked) item.InnerText = "3";
                        else item.InnerText = "0";
                    }
                    item = node.SelectSingleNode("Permit");
                    if (item != null)
                        item.InnerText = txtPermit.Text;
                    item = node.SelectSingleNode("PermitText");
                    if (item != null)
                        item.InnerText = cmbPermitText.Text;
                    item = node.SelectSingleNode("NoDataText");
                    if (item != null)
                        item.InnerText = txtNoData.Text;
                    item = node.SelectSingleNode("LessThan");
                    if (item != null)
                        item.InnerText = txtLessThan.Text;
                    item = node.SelectSingleNode("LessThanText");
                    if (item != null)
                        item.InnerText = txtLessThanText.Text;
                    item = node.SelectSingleNode("NonNumericCode");
                    if (item != null)
                        item.InnerText = txtNonNumericCode.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Not guarded by IsLoadingData, so these assignments raise OnUpdate and can set IsDirty.
        /// The radio buttons and the non-numeric code text box are left as they are.
        /// </summary>
        public override void Clear() {
            cmbFormula.Text = null;
            txtPermit.Text = null;
            // Selects the first permit text in the list instead of clearing the box.
            cmbPermitText.SelectedIndex = 0;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
            cmbNonNumericCode.Text = null;
            cmbNonNumericCode.SelectedIndex = -1;
        }

        #endregion
        #region Formula

        /// <summary>
        /// The picker returns null when nothing is chosen, and the current formula text is then
        /// kept; the text is re-checked either way.
        /// </summary>
        private void btnFormula_Click(object sender, EventArgs e) {
            DataRow selectedFormula = new dataFormula(flp.FacName).GetSelectedItem(this);
            if (selectedFormula != null)
                cmbFormula.Text = selectedFormula["FormulaName"] as string;
            ValidateFormulaText();
        }

        private void cmbFormula_Changed(object sender, EventArgs e) {
            OnUpdate(sender, e);
            ValidateFormulaText();
        }

        /// <summary>
        /// Re-checks the name when focus leaves but never sets e.Cancel, so focus is always allowed
        /// to move.
        /// </summary>
        private void cmbFormula_Validating(object sender, CancelEventArgs e) {
            ValidateFormulaText();
        }

        /// <summary>
        /// Checking rbValue on a mismatch raises its CheckedChanged event and therefore OnUpdate.
        /// </summary>
        private bool ValidateFormulaText() {
            if (ReportingFormula.ReportFormulaNames.Contains(cmbFormula.Text, false)) {
                rbGLoading.Enabled = true;
                rbKGLoading.Enabled = true;
                rbLBSLoading.Enabled = true;
                return true;
            }
            else {
                rbGLoading.Enabled = false;
                rbKGLoading.Enabled = false;
                rbLBSLoading.Enabled = false;
                rbValue.Checked = true;
                return false;
            }
        }
        #endregion

        #region Combos

        private void LoadFormulaCombo() {
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo() {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        /// <summary>
        /// The combo is only 18 pixels wide beside the code box, so the drop-down list is widened
        /// to show the full descriptions.
        /// </summary>
        private void LoadNonNumericCodeCombo() {
            cmbNonNumericCode.Items.Clear();
            cmbNonNumericCode.Items.AddRange(rptAlabamaDMR.NonNumericDescriptions);
            cmbNonNumericCode.DropDownWidth = 350;
        }
        #endregion

        #region Events

        /// <summary>
        /// The selected description's index is used as the index into NonNumericCodes, so the two
        /// arrays must share order and length. An index of -1 leaves the code box unchanged.
        /// </summary>
        private void cmbNonNumericCode_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbNonNumericCode.SelectedIndex >= 0) {
                txtNonNumericCode.Text = rptAlabamaDMR.NonNumericCodes[cmbNonNumericCode.SelectedIndex];
            }
        }

        /// <summary>
        /// Shared by every editing control; any change made outside loading marks the dialog dirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        #endregion

    }
}
