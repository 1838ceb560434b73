/*
 * Edits the "Loading1" settings of one section of an XML report document. LoadData copies the
 * section's fields into the controls while IsLoadingData is set, so the change handlers do not
 * flag the form as dirty, and UpdateData writes the control values back into the same nodes.
 * ValidateFormulaText runs after load, after each formula edit and after the picker button. It
 * enables the three loading-unit radio buttons only when the formula text is one of
 * ReportingFormula.ReportFormulaNames; otherwise it disables them and selects "value".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmLoading1 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the facility, location and parameter of the loaded section. LoadData replaces it,
        /// and btnFormula_Click passes its FacName to the formula lookup.
        /// </summary>
        private ZendeLia.FLP flp = new FLP();

        public frmLoading1()
        {
            InitializeComponent();
            LoadFormulaCombo();
            LoadPermitTextCombo();
            // Every edit is routed to OnUpdate to set IsDirty. Formula text changes go through
            // cmbFormula_Changed so that the radio buttons are also re-checked against the formula
            // list.
            cmbFormula.SelectionChangeCommitted += OnUpdate;
            cmbFormula.TextChanged += cmbFormula_Changed;
            cmbFormula.Validating += cmbFormula_Validating;
            txtPermit.TextChanged += OnUpdate;
            cmbPermitText.SelectionChangeCommitted += OnUpdate;
            cmbPermitText.TextChanged += OnUpdate;
            txtNoData.TextChanged += OnUpdate;
            txtLessThan.TextChanged += OnUpdate;
            txtLessThanText.TextChanged += OnUpdate;
            rbValue.CheckedChanged += OnUpdate;
            rbKGLoading.CheckedChanged += OnUpdate;
            rbGLoading.CheckedChanged += OnUpdate;
            rbLBSLoading.CheckedChanged += OnUpdate;
        }
        #region CyvaRix_Def

        #region public members

        /// <summary>
        /// Always true for this form.
        /// </summary>
        public override bool IsListAnchor
        {
            get { return true; }
        }

        #endregion

        #endregion

        #region Reporting Interface

        /// <summary>
        /// Loads the form with the data from a particular Section
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID leaves every top-level control, and so every group box's contents,
            // disabled, and nothing is loaded.
            foreach (Control c in Controls)
                c.Enabled = ItemID >= 0;	// Disable controls unless handling a valid itemID

            if (ReportSource != null && ItemID >= 0)
            {
                // Must be cleared again at the end; while it is set, OnUpdate ignores the text and
                // check changes caused by filling the controls.
                base.IsLoadingData = true;/* Disable change handlers */

                lblLoading.Text = $"Loading 1, Row {ItemID+1}";

                // XPath positions are 1-based, so ItemID 0 selects Section[1] and ItemID 4 selects
                // Section[5].
                System.Xml.XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xn != null)
                {
                    string FacName = xn.SelectNodeTextOrReportError("FacName");
                    string LocName = xn.SelectNodeTextOrReportError("LocName");
                    string ParName = xn.SelectNodeTextOrReportError("ParName");
                    flp = new FLP(FacName, LocName, ParName);
                    txtLocationParameter.Text = $"{flp}";

                    xn = xn.SelectSingleNode("Loading1");
                    if (xn != null)
                    {
                        cmbFormula.Text = xn.SelectNodeTextOrReportError("Formula");
                        int i32;
                        // CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day. A
                        // number outside 0 to 3 leaves all four buttons unchecked, while text that
                        // isn't a number selects "value".
                        if (int.TryParse(xn.SelectNodeTextOrReportError("CalcType"), out i32))
                        {
                            rbValue.Checked = (i32 == 0);
                            rbKGLoading.Checked = (i32 == 1);
                            rbGLoading.Checked = (i32 == 2);
                            rbLBSLoading.Checked = (i32 == 3);
                        }
                        else
                        {
                            rbValue.Checked = true;
                            rbKGLoading.Checked = false;
                            rbGLoading.Checked = false;
                            rbLBSLoading.Checked = false;
                        }
                        // Runs after the radio buttons are set so that, for a formula that isn't
                        // in the list, the forced "value" choice replaces the stored CalcType
                        // rather than being overwritten by it.
                        ValidateFormulaText();
                        txtPermit.Text = xn.SelectNodeTextOrReportError("Permit");
                        cmbPermitText.Text = xn.SelectNodeTextOrReportError("PermitText");
                        txtNoData.Text = xn.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = xn.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = xn.SelectNodeTextOrReportError("LessThanText");
                    }
                }

                base.IsLoadingData = false;/* Re-Enable change handlers */
            }
        }

        /// <summary>
        /// Write the current data back to the appropriate Section
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Writes only to child nodes that already exist under Loading1; a missing node is
            // skipped, not created, and the document is returned even when nothing was written.
            if (ReportSource != null && ItemID >= 0)    /* No changes for any itemID < 0 */
            {
                System.Xml.XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading1");
                if (xn != null)
                {
                    System.Xml.XmlNode xn1 = xn.SelectSingleNode("Formula");
                    if (xn1 != null)
                        xn1.InnerText = cmbFormula.Text;
                    xn1 = xn.SelectSingleNode("CalcType");
                    if (xn1 != null)
                    {
                        // Tested in the order kg, g, lbs, so when none of these is checked the
                        // value written is "0".
                        if (rbKGLoading.Checked) xn1.InnerText = "1";
                        else if (rbGLoading.Checked) xn1.InnerText = "2";
                        else if (rbLBSLoading.Checked) xn1.InnerText = "3";
                        else xn1.InnerText = "0";
                    }
                    xn1 = xn.SelectSingleNode("Permit");
                    if (xn1 != null)
                        xn1.InnerText = txtPermit.Text;
                    xn1 = xn.SelectSingleNode("PermitText");
                    if (xn1 != null)
                        xn1.InnerText = cmbPermitText.Text;
                    xn1 = xn.SelectSingleNode("NoDataText");
                    if (xn1 != null)
                        xn1.InnerText = txtNoData.Text;
                    xn1 = xn.SelectSingleNode("LessThan");
                    if (xn1 != null)
                        xn1.InnerText = this.txtLessThan.Text;
                    xn1 = xn.SelectSingleNode("LessThanText");
                    if (xn1 != null)
                        xn1.InnerText = txtLessThanText.Text;

                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Empties the dialog form fields and resets controls to their default entries
        /// </summary>
        public override void Clear()
        {
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            // Index 0 requires the permit text list to have at least one entry, since selecting
            // index 0 of an empty combo box throws.
            this.cmbPermitText.SelectedIndex = 0;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
        }
        #endregion

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // A null row leaves the current formula text unchanged; the formula is validated
            // either way.
            DataRow dr = new dataFormula(flp.FacName).GetSelectedItem(this, null);
            if (dr != null)
            {
                cmbFormula.Text = dr["FormulaName"] as string;
            }
            ValidateFormulaText();
        }

        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            OnUpdate(sender, e);
            ValidateFormulaText();
        }
        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            ValidateFormulaText();
        }
        private bool ValidateFormulaText()
        {
            // A name found in the list allows a loading calculation. Any other text, including an
            // empty box, permits only the plain value.
            if (ReportingFormula.ReportFormulaNames.Contains(cmbFormula.Text, false))
            {
                rbGLoading.Enabled = true;
                rbKGLoading.Enabled = true;
                rbLBSLoading.Enabled = true;
                return true;
            }
            else
            {
                rbGLoading.Enabled = false;
                rbKGLoading.Enabled = false;
                rbLBSLoading.Enabled = false;
                rbValue.Checked = true;
                return false;
            }
        }
        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            // The same ReportFormulaNames list is used by ValidateFormulaText, so any name picked
            // from this drop-down enables the loading options.
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        #region Private helpers

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only edits made by the user mark the form dirty; changes made during LoadData are
            // ignored.
            if (!IsLoadingData)
                IsDirty = true;
        }

        #endregion
    }
}
