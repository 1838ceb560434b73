/*
 * Edits the Concentration2 settings of one section of a report XML document. The constructor fills
 * the pick lists and then hooks every editable control to OnUpdate. LoadData copies the nodes of
 * Section[ItemID+1]/Concentration2 into the controls, and UpdateData writes the controls back into
 * that same node's existing children. IsLoadingData is set around loading so that OnUpdate sets
 * IsDirty only for user edits. The Sample NODI list is disabled whenever the section's
 * ParameterNODICode or the form-level FormNODICode is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmConcentration2 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// The combos are filled before any handler is attached, so loading their item lists cannot
        /// mark the form dirty.
        /// </summary>
        public frmConcentration2()
        {
            InitializeComponent();

            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadNonNumericCodeCombo();
            LoadSampleNODICombo();

            // Both committed selections and text changes are hooked, so picking from a list and
            // typing both count as edits.
            cmbFormula.SelectionChangeCommitted += OnUpdate;  // small things changed by user
            cmbFormula.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            txtPermit.TextChanged += OnUpdate;
            cmbPermitText.TextChanged += OnUpdate;
            txtNoData.TextChanged += OnUpdate;
            txtLessThan.TextChanged += OnUpdate;
            txtLessThanText.TextChanged += OnUpdate;
            cmbNonNumericCode.TextChanged += OnUpdate;
            cmbSampleNODI.SelectionChangeCommitted += OnUpdate; 
            cmbSampleNODI.TextChanged += OnUpdate;
        }

        public override bool IsListAnchor
        {
            get { return true; }
        }

        /// <summary>
        /// ItemID is a zero-based row, while XPath positions start at 1, so ItemID 0 reads
        /// Section[1]. A negative ItemID disables the controls and loads nothing.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            foreach (Control c in this.Controls)
            {
                // Only top-level controls are toggled here; the controls inside the group boxes
                // follow their box's Enabled state.
                c.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // This flag must stay set until the end of loading, or every assignment below
                // would fire OnUpdate and mark the form dirty.
                IsLoadingData = true;
                bool findnodi = false;
                string s_noditext = null;
                XmlNode secNode = null;

                // The label shows a one-based row number, so ItemID 2 displays "Row 3".
                lblConcentration.Text = string.Format("Concentration 2, Row {0}", ItemID + 1);

                secNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (secNode != null)
                {
                    // s_noditext is a scratch variable reused for several fields below, not only
                    // for NODI codes.
                    s_noditext = secNode.SelectNodeTextOrReportError("ParameterNODICode");
                    if (!String.IsNullOrEmpty(s_noditext))
                    {
                        findnodi = true;
                    }

                    // The stored flp is also used later by btnFormula_Click, which filters the
                    // formula chooser by its facility name.
                    flp = new FLP(secNode.SelectNodeTextOrReportError("FacName"),
                        secNode.SelectNodeTextOrReportError("LocName"),
                        secNode.SelectNodeTextOrReportError("ParName"));
                    // Use this for fill section's FLP text box
                    txtLocationParameter.Text = flp.ToString();

                    // Concentration2 may not exist in the XML data.
                    secNode = secNode.SelectSingleNode("Concentration2");
                    if (secNode != null)
                    {
                        cmbFormula.Text = secNode.SelectNodeTextOrReportError("Formula");

                        s_noditext = secNode.SelectNodeTextOrReportError("Decimal");
                        int n_dec;

                        // A missing or non-numeric Decimal becomes 0. A number above the control's
                        // Maximum of 10 or below its Minimum is held to that range.
                        if (int.TryParse(s_noditext, out n_dec)) nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, n_dec));
                        else nupdnDecimal.Value = decimal.Zero;

                        txtPermit.Text = secNode.SelectNodeTextOrReportError("Permit");

                        s_noditext = secNode.SelectNodeTextOrReportError("PermitText");
                        // A value found in the list is selected as an item; any other value is
                        // kept as free text in the editable combo.
                        if (cmbPermitText.Items.Contains(s_noditext)) cmbPermitText.SelectedItem = s_noditext;
                        else cmbPermitText.Text = s_noditext;

                        txtNoData.Text = secNode.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = secNode.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = secNode.SelectNodeTextOrReportError("LessThanText");

                        s_noditext = secNode.SelectNodeTextOrReportError("NonNumericCode");
                        if (cmbNonNumericCode.Items.Contains(s_noditext)) cmbNonNumericCode.SelectedItem = s_noditext;
                        else cmbNonNumericCode.Text = s_noditext;

                        s_noditext = secNode.SelectNodeTextOrReportError("SampleNODICode");
                        // The selection is cleared first, so a stored code that matches no item
                        // leaves nothing selected.
                        cmbSampleNODI.SelectedItem = null;
                        // Items are matched by prefix, taking the first one whose text starts with
                        // the stored code. An empty code matches the first item, which is the same
                        // index Clear selects.
                        foreach (string s in cmbSampleNODI.Items)
                        {
                            if (s.StartsWith(s_noditext))
                            {
                                cmbSampleNODI.SelectedItem = s;
                                break;
                            }
                        }
                    }
                }

                // The form-level Reporting node is checked even when the section node is missing.
                secNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Reporting");
                if (secNode != null)
                {
                    s_noditext = secNode.SelectNodeTextOrReportError("FormNODICode");
                    if (!String.IsNullOrEmpty(s_noditext))
                    {
                        findnodi = true;
                    }
                }
                
                // A NODI code at either the section level or the form level locks the sample NODI
                // choice.
                if (findnodi)
                {
                    cmbSampleNODI.Enabled = false;
                }
                else
                {
                    cmbSampleNODI.Enabled = true;
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Values are written only into child nodes that already exist; missing nodes are not
        /// created, and the same document is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode secNode = null;
                XmlNode concNode = null;

                secNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration2");
                if (secNode != null)
                {
                    concNode = secNode.SelectSingleNode("Formula");
                    if (concNode != null) concNode.InnerText = cmbFormula.Text;

                    concNode = secNode.SelectSingleNode("Decimal");
                    if (concNode != null) concNode.InnerText = nupdnDecimal.Value.ToString();

                    concNode = secNode.SelectSingleNode("Permit");
                    if (concNode != null) concNode.InnerText = txtPermit.Text;

                    concNode = secNode.SelectSingleNode("PermitText");
                    if (concNode != null) concNode.InnerText = cmbPermitText.Text;

                    concNode = secNode.SelectSingleNode("NoDataText");
                    if (concNode != null) concNode.InnerText = txtNoData.Text;

                    concNode = secNode.SelectSingleNode("LessThan");
                    if (concNode != null) concNode.InnerText = txtLessThan.Text;

                    concNode = secNode.SelectSingleNode("LessThanText");
                    if (concNode != null) concNode.InnerText = txtLessThanText.Text;

                    concNode = secNode.SelectSingleNode("NonNumericCode");
                    if (concNode != null) concNode.InnerText = cmbNonNumericCode.Text;

                    concNode = secNode.SelectSingleNode("SampleNODICode");
                    // Index 0 is written as null, which leaves the node empty. For any other item,
                    // only the first character of its text is stored, and LoadData's prefix match
                    // maps that character back to the item.
                    if (concNode != null) concNode.InnerText = cmbSampleNODI.SelectedIndex > 0 ? cmbSampleNODI.Text.Substring(0, 1) : null;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Setting SelectedIndex to 0 needs the NODI list to hold at least one item, which
        /// LoadSampleNODICombo supplies.
        /// </summary>
        public override void Clear()
        {
            cmbFormula.Text = null;
            nupdnDecimal.Value = 0;
            txtPermit.Text = null;
            cmbPermitText.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
            cmbNonNumericCode.Text = null;
            cmbSampleNODI.SelectedIndex = 0;
        }

        /// <summary>
        /// flp holds a default value until LoadData reads a section's facility, location and
        /// parameter names.
        /// </summary>
        private FLP flp = new FLP();

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // A null row means nothing was chosen, and the formula text is left unchanged.
            DataRow dr = ((dataFormula)new dataFormula(flp.FacName)).GetSelectedItem(this);
            if (dr != null) cmbFormula.Text = dr["FormulaName"] as string;
        }

        private void LoadFormulaCombo()
        {
            // The list is cleared first, so calling this again does not duplicate items.
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        private void LoadNonNumericCodeCombo()
        {
            cmbNonNumericCode.Items.Clear();
            cmbNonNumericCode.Items.AddRange(rptGeorgiaDMR.NonNumericCodes);
        }

        private void LoadSampleNODICombo()
        {
            cmbSampleNODI.Items.Clear();
            cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Ignore events generated for controls with data loaded rather than user input.
            if (IsLoadingData == false) IsDirty = true;
        }
    }
}
