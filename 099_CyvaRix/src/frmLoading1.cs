/*
 * Edits the Loading1 settings of one section of a report XML document. LoadData picks the section
 * by ItemID, fills the controls and sets IsLoadingData while it does, so the shared OnUpdate
 * handler does not mark the form dirty. UpdateData writes control values back into existing child
 * elements only when IsDirty is set. ValidateFormulaText runs after any formula change and enables
 * the kg, g and lbs loading choices only for a recognised formula name; otherwise it forces the
 * plain value option.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmLoading1 : baseReportDialog
    {
        #region Data
        /// <summary>
        /// True when the section's QLType parses to a nonzero number.
        /// </summary>
        private bool isQLParameter;
        /// <summary>
        /// LoadData replaces this with the section's facility, location and parameter names;
        /// btnFormula_Click passes its FacName to the formula lookup.
        /// </summary>
        private FLP flp = new FLP();
        #endregion

        #region Constructor(s)
        public frmLoading1()
        {
            InitializeComponent();

            // The combo is filled before any handlers are attached.
            LoadFormulaCombo();
            cmbFormula.SelectionChangeCommitted += OnUpdate;
            cmbFormula.TextChanged += cmbFormula_Changed;
            cmbFormula.Validating += cmbFormula_Validating;
            txtPermit.TextChanged += OnUpdate;
            txtNoData.TextChanged += OnUpdate;
            txtLessThan.TextChanged += OnUpdate;
            txtLessThanText.TextChanged += OnUpdate;

            rbValue.CheckedChanged += OnUpdate;
            rbKGLoading.CheckedChanged += OnUpdate;
            rbGLoading.CheckedChanged += OnUpdate;
            rbLBSLoading.CheckedChanged += OnUpdate;
        }
        #endregion

        #region Overrides of baseReportDialog

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every top-level control, and the controls inside the
            // group boxes with them.
            foreach (Control ctrl in this.Controls)
                ctrl.Enabled = (ItemID >= 0);

            if ((ReportSource != null) && (ItemID >= 0))
            {
                IsLoadingData = true;

                // ItemID is zero-based and XPath positions are one-based, so ItemID 0 shows "Row
                // 1" and selects Section[1].
                lblLoading.Text = string.Format("Quantity or Loading, Row {0} Avg", ItemID + 1);

                int ql;

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");  //section
                // Only QLType 0 allows editing the less-than threshold. If QLType does not parse,
                // these three values keep their previous state.
                if (int.TryParse(node.SelectNodeTextOrReportError("QLType"), out ql))
                {
                    isQLParameter = (ql != 0);
                    txtQLType.Text = rptVirginia_NutrientExchDMR.QLTypes[ql];
                    txtLessThan.Enabled = (ql == 0);
                }

                if (node != null)
                {
                    flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    node = node.SelectSingleNode("Loading1");
                    if (node != null)
                    {
                        // Setting the text also raises TextChanged, which runs cmbFormula_Changed.
                        cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        // CalcType 0 to 3 selects value, kg, g or lbs. Any other number, such as
                        // 5, leaves all four unchecked, while text that does not parse selects
                        // value.
                        if (int.TryParse(node.SelectNodeTextOrReportError("CalcType"), out ql))
                        {
                            rbValue.Checked = (ql == 0);
                            rbKGLoading.Checked = (ql == 1);
                            rbGLoading.Checked = (ql == 2);
                            rbLBSLoading.Checked = (ql == 3);
                        }
                        else
                        {
                            rbValue.Checked = true;
                            rbKGLoading.Checked = false;
                            rbGLoading.Checked = false;
                            rbLBSLoading.Checked = false;
                        }
                        // This runs after the radio buttons are set, so an unrecognised formula
                        // overrides the stored CalcType with value.
                        ValidateFormulaText();

                        txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                    }
                }
                // The flag is cleared only on this path; with a null document or negative ItemID
                // it is never touched.
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // When nothing has changed, the document is returned unmodified.
            if ((ReportSource != null) && (ItemID >= 0) && IsDirty)
            {
                // Missing Loading1 or child elements are not created, so values meant for them are
                // dropped.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading1");
                if (node != null)
                {
                    XmlNode msr = node.SelectSingleNode("Formula");
                    if (msr != null)
                        msr.InnerText = cmbFormula.Text;

                    msr = node.SelectSingleNode("CalcType");
                    if (msr != null)
                    {
                        // This is the reverse of the LoadData mapping; with no loading button
                        // checked it stores "0".
                        if (rbKGLoading.Checked) msr.InnerText = "1";
                        else if (rbGLoading.Checked) msr.InnerText = "2";
                        else if (rbLBSLoading.Checked) msr.InnerText = "3";
                        else msr.InnerText = "0";
                    }

                    msr = node.SelectSingleNode("Permit");
                    if (msr != null)
                        msr.InnerText = txtPermit.Text;
                    msr = node.SelectSingleNode("NoDataText");
                    if (msr != null)
                        msr.InnerText = txtNoData.Text;
                    msr = node.SelectSingleNode("LessThan");
                    if (msr != null)
                        msr.InnerText = txtLessThan.Text;
                    msr = node.SelectSingleNode("LessThanText");
                    if (msr != null)
                        msr.InnerText = txtLessThanText.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// The radio buttons and the location text are left as they are.
        /// </summary>
        public override void Clear()
        {
            cmbFormula.Text = null;
            txtPermit.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
        }
        #endregion

        #region 
        private void btnFormula_Click(object sender, EventArgs e)
        {
            dataFormula dbF = new dataFormula(flp.FacName);

            // If no row comes back, the formula text is kept, but validation still runs.
            DataRow row = dbF.GetSelectedItem(this);
            if (row != null)
            {
                cmbFormula.Text = row["FormulaName"] as string;
            }

            ValidateFormulaText();
        }
        #endregion

        #region
        /// <summary>
        /// Runs on every text change, so typing marks the form dirty and re-checks the units each
        /// time.
        /// </summary>
        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            OnUpdate(sender, e);
            ValidateFormulaText();
        }

        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            ValidateFormulaText();
        }
        #endregion

        #region
        private bool ValidateFormulaText()
        {
            // The loading units are offered only when the text is found in
            // ReportingFormula.ReportFormulaNames.
            if (ReportingFormula.ReportFormulaNames.Contains(cmbFormula.Text, false))
            {
                rbGLoading.Enabled = true;
                rbKGLoading.Enabled = true;
                rbLBSLoading.Enabled = true;
                return true;
            }
            rbGLoading.Enabled = false;
            rbKGLoading.Enabled = false;
            rbLBSLoading.Enabled = false;
            // Forcing value raises CheckedChanged, which marks the form dirty unless data is
            // loading.
            rbValue.Checked = true;

            return false;
        }
        #endregion

        #region
        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            // The list comes from rptVirginia_NutrientExchDMR.ReportFormulaNames, while
            // ValidateFormulaText checks ReportingFormula.ReportFormulaNames.
            cmbFormula.Items.AddRange(rptVirginia_NutrientExchDMR.ReportFormulaNames);
        }
        #endregion
        
        #region
        /// <summary>
        /// This is the shared handler for every editable control; changes made while IsLoadingData
        /// is set are ignored.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
    }
}
