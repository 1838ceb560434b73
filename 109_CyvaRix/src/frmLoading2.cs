/*
 * Binds one numbered section's Loading2 settings in the report XML to this dialog. LoadData reads
 * the section's FacName, LocName and ParName into flp for display, then fills the formula,
 * calculation type, permit and alternate-text controls, with IsLoadingData raised so the resulting
 * change events do not mark the dialog dirty. Edits after that run OnUpdate, which sets IsDirty.
 * UpdateData writes the control values back into child nodes that already exist.
 * ValidateFormulaText keeps the three loading-unit options enabled only while the formula text is
 * a known reporting formula name; otherwise it forces the plain value option.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmLoading2 : baseReportDialog
    {
        /// <summary>
        /// Holds the facility, location and parameter of the last section Loaded; btnFormula_Click
        /// passes its FacName to the formula picker. Until LoadData finds a section it is the
        /// default-constructed instance.
        /// </summary>
        FLP flp = new FLP();

        public override bool IsListAnchor { get { return true; } }

        #region constructor - inital setup

        public frmLoading2()
        {
            InitializeComponent();

            LoadFormulaCombo();
            LoadPermitTextCombo();

            // The formula combo's TextChanged goes to cmbFormula_Changed, which marks the dialog
            // dirty and also revalidates, so typed text updates the enabled options immediately.
            cmbFormula.SelectionChangeCommitted += OnUpdate;
            cmbFormula.TextChanged += cmbFormula_Changed;
            cmbFormula.Validating += cmbFormula_Validating;

            txtPermit.TextChanged += OnUpdate; ;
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

        #endregion

        #region public methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Only top-level controls are toggled; the group boxes carry their children with them.
            // A negative ItemID disables the whole form even when ReportSource is null.
            foreach (Control ctl in this.Controls)
            {
                ctl.Enabled = ItemID >= 0;
            }

            if ((ReportSource != null) && (ItemID >= 0))
            {
                base.IsLoadingData = true;

                // ItemID is zero-based while XPath positions start at 1, so ItemID 0 shows "Row 1"
                // and selects Section[1].
                lblLoading.Text = string.Format("Loading 2, Row {0}", (ItemID + 1));

                int calcType;
                XmlNode node = null;

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

                if (node != null)
                {
                    flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    node = node.SelectSingleNode("Loading2");

                    if (node != null)
                    {
                        cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        
                        // CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day. A
                        // number outside 0–3, such as 5, leaves all four options unchecked, and
                        // UpdateData would then write "0". Text that does not parse falls back to
                        // value.
                        if (int.TryParse(node.SelectNodeTextOrReportError("CalcType"), out calcType))
                        {
                            rbValue.Checked = calcType == 0;
                            rbKGLoading.Checked = calcType == 1;
                            rbGLoading.Checked = calcType == 2;
                            rbLBSLoading.Checked = calcType == 3;
                        }
                        else
                        {
                            rbValue.Checked = true;
                            rbKGLoading.Checked = false;
                            rbGLoading.Checked = false;
                            rbLBSLoading.Checked = false;
                        }

                        // Runs after the options are set so that an unknown formula can override a
                        // loaded loading unit by disabling those options and checking value.
                        ValidateFormulaText();

                        txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                
                        txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                    }
                }

                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if ((ReportSource != null) && (ItemID >= 0))
            {
                // Goes straight to the section's Loading2 element; if it is missing, nothing is
                // written and the document is returned unchanged.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading2");

                if (node != null)
                {
                    // Each field is written only when its child element already exists; missing
                    // children are skipped, not created.
                    XmlNode child = node.SelectSingleNode("Formula");
                    if (child != null) child.InnerText = cmbFormula.Text;

                    child = node.SelectSingleNode("CalcType");
                    if (child != null)
                    {
                        // Anything other than the kg, g or lbs options, including none checked, is
                        // stored as "0".
                        if (rbKGLoading.Checked)
                            child.InnerText = "1";
                        else if (rbGLoading.Checked)
                            child.InnerText = "2";
                        else if (rbLBSLoading.Checked)
                            child.InnerText = "3";
                        else
                            child.InnerText = "0";
                    }

                    child = node.SelectSingleNode("Permit");
                    if (child != null) child.InnerText = txtPermit.Text;

                    child = node.SelectSingleNode("PermitText");
                    if (child != null) child.InnerText = cmbPermitText.Text;

                    child = node.SelectSingleNode("NoDataText");
                    if (child != null) child.InnerText = txtNoData.Text;

                    child = node.SelectSingleNode("LessThan");
                    if (child != null) child.InnerText = txtLessThan.Text;

                    child = node.SelectSingleNode("LessThanText");
                    if (child != null) child.InnerText = txtLessThanText.Text;

                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Radio buttons are not reset here. IsLoadingData is not raised, so these assignments fire
        /// OnUpdate and can mark the dialog dirty. Setting SelectedIndex to 0 needs the permit text
        /// combo to hold at least one item.
        /// </summary>
        public override void Clear()
        {
            cmbFormula.Text = null;

            txtPermit.Text = null;
            cmbPermitText.SelectedIndex = 0;

            txtNoData.Text = null;

            txtLessThan.Text = null;
            txtLessThanText.Text = null;
        }

        #endregion

        #region event handling

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // The picker receives the current facility name; a null row means nothing was chosen
            // and the formula text is kept.
            DataRow row = new dataFormula(flp.FacName).GetSelectedItem(this);
            if (row != null)
            {
                cmbFormula.Text = row["FormulaName"] as string;
            }
            // Revalidates even when no row was picked, so the options always match the current
            // formula text.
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
            // When the name is unknown, rbValue becomes checked, which raises CheckedChanged and
            // so OnUpdate.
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
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        /// <summary>
        /// Shared by most controls' change events; while LoadData is filling the controls,
        /// IsLoadingData suppresses the dirty flag.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        #endregion
    }
}
