/*
 * Edits the "Loading2" settings of one report section held in an XML document: formula name,
 * calculation type, permit text and alternate texts for missing data or values below a threshold.
 * LoadData copies the section chosen by ItemID into the controls while IsLoadingData is set, so
 * the change events it triggers do not mark the page dirty. After that, each user edit reaches
 * OnUpdate and sets IsDirty. UpdateData writes the controls back only when IsDirty is set.
 * ValidateFormulaText keeps the three loading units selectable only while the combo text names a
 * known report formula.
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
    public partial class frmLoading2 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Set by LoadData to true when the section's QLType parses to a nonzero number.
        /// </summary>
        private bool isQLParameter = false;

        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Holds the names LoadData reads from the section; its FacName scopes the formula picker,
        /// and its text fills the read-only location box.
        /// </summary>
        private ZendeLia.FLP flp = new ZendeLia.FLP();

        public frmLoading2()
        {
            InitializeComponent();

            LoadFormulaCombo();

            // Every editable control feeds OnUpdate, so any change made outside LoadData marks the
            // page dirty; the combo also revalidates its text on each change and on validation.
            this.cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbFormula.TextChanged += new EventHandler(this.cmbFormula_Changed);
            this.cmbFormula.Validating += new CancelEventHandler(this.cmbFormula_Validating);
            this.txtPermit.TextChanged += new EventHandler(OnUpdate);
            this.txtNoData.TextChanged += new EventHandler(OnUpdate);
            this.txtLessThan.TextChanged += new EventHandler(OnUpdate);
            this.txtLessThanText.TextChanged += new EventHandler(OnUpdate);
            this.rbValue.CheckedChanged += new EventHandler(OnUpdate);
            this.rbKGLoading.CheckedChanged += new EventHandler(OnUpdate);
            this.rbGLoading.CheckedChanged += new EventHandler(OnUpdate);
            this.rbLBSLoading.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID means no row is selected, so every top-level control is disabled
            // and nothing is loaded.
            foreach (Control ctrl in Controls)
            { ctrl.Enabled = (ItemID >= 0); }

            if (ReportSource != null && ItemID >= 0)
            {
                IsLoadingData = true;
                lblLoading.Text = string.Format("Quantity or Loading, Row {0} Max", ItemID + 1);
                int qlType;
                // XPath positions are one-based, so ItemID 2 selects Section[3]; the label above
                // shows the same number, "Row 3".
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
                // A nonzero QLType disables the less-than box, so only type 0 takes a threshold;
                // if the text does not parse, these controls keep their previous state.
                if (int.TryParse(node.SelectNodeTextOrReportError("QLType"), out qlType))
                {
                    isQLParameter = (qlType != 0);
                    this.txtQLType.Text = rptVirginia_NutrientExchDMR.QLTypes[qlType];
                    this.txtLessThan.Enabled = (qlType == 0);
                }
                if (node != null)
                {
                    this.flp = new ZendeLia.FLP(node.SelectNodeTextOrReportError(@"FacName"),
                        node.SelectNodeTextOrReportError(@"LocName"),
                        node.SelectNodeTextOrReportError(@"ParName"));
                    this.txtLocationParameter.Text = this.flp.ToString();

                    node = node.SelectSingleNode("Loading2");
                    if (node != null)
                    {
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        int calcType;
                        // CalcType 0 to 3 maps to value, kg/day, g/day and lbs/day; a number
                        // outside that range leaves all four buttons unchecked, while unparsable
                        // text falls back to value.
                        if (int.TryParse(node.SelectNodeTextOrReportError("CalcType"), out calcType))
                        {
                            this.rbValue.Checked = (calcType == 0);
                            this.rbKGLoading.Checked = (calcType == 1);
                            this.rbGLoading.Checked = (calcType == 2);
                            this.rbLBSLoading.Checked = (calcType == 3);
                        }
                        else
                        {
                            this.rbValue.Checked = true;
                            this.rbKGLoading.Checked = false;
                            this.rbGLoading.Checked = false;
                            this.rbLBSLoading.Checked = false;
                        }
                        // Runs after the buttons are set, so a formula name that is not recognised
                        // overrides the stored type and forces value.
                        ValidateFormulaText();

                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                    }

                }
                // Cleared so that later user edits mark the page dirty again.
                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Writes nothing unless a change was recorded; this method does not reset IsDirty.
            if (ReportSource != null && ItemID >= 0 && IsDirty)
            {
                // Only child elements that already exist are updated; a missing element is
                // skipped, not created.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + @"]/Loading2");
                if (node != null)
                {
                    XmlNode od = node.SelectSingleNode("Formula");
                    if (od != null)
                    {
                        od.InnerText = cmbFormula.Text;
                    }

                    od = node.SelectSingleNode("CalcType");
                    if (od != null)
                    {
                        // Checked in this order, and when no button is checked the type is written
                        // as 0 (value).
                        if (this.rbKGLoading.Checked)
                        {
                            od.InnerText = "1";
                        }
                        else if (this.rbGLoading.Checked)
                        {
                            od.InnerText = "2";
                        }
                        else if (this.rbLBSLoading.Checked)
                        {
                            od.InnerText = "3";
                        }
                        else
                        {
                            od.InnerText = "0";
                        }

                    }

                    od = node.SelectSingleNode("Permit");
                    if (od != null)
                    {
                        od.InnerText = this.txtPermit.Text;
                    }

                    od = node.SelectSingleNode("NoDataText");
                    if (od != null)
                    {
                        od.InnerText = this.txtNoData.Text;
                    }

                    od = node.SelectSingleNode("LessThan");
                    if (od != null)
                    {
                        od.InnerText = this.txtLessThan.Text;
                    }

                    od = node.SelectSingleNode("LessThanText");
                    if (od != null)
                    {
                        od.InnerText = this.txtLessThanText.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Radio buttons are left as they are; the TextChanged events raised here reach
            // OnUpdate and mark the page dirty unless IsLoadingData is set.
            cmbFormula.Text = null;
            txtPermit.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            ZendeLia.dataFormula df = new ZendeLia.dataFormula(this.flp.FacName);
            // A null row leaves the combo text unchanged, but the text is still revalidated below.
            DataRow dr = df.GetSelectedItem(this);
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

        private void cmbFormula_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateFormulaText();
        }

        private bool ValidateFormulaText()
        {
            // Checks membership in ReportingFormula.ReportFormulaNames, while the dropdown is
            // filled from rptVirginia_NutrientExchDMR.ReportFormulaNames.
            if (ZendeLia.StringArrayEx.Contains(ZendeLia.ReportingFormula.ReportFormulaNames, cmbFormula.Text, false))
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
                // Checking value raises CheckedChanged, which reaches OnUpdate and marks the page
                // dirty outside LoadData.
                rbValue.Checked = true;
                return false;
            }
        }

        private void LoadFormulaCombo()
        {
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(rptVirginia_NutrientExchDMR.ReportFormulaNames);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Suppresses dirty marking while LoadData fills the controls.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

    }
}
