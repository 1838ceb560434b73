using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Form for Effluent Condition attributes.
    /// </summary>
    public partial class frmEffluentCondition : ZendeLia.baseReportDialog
    {
        #region fields

        // private required fields
        private ZendeLia.FLP flp = new ZendeLia.FLP();

        #endregion fields

        #region constructors

        public frmEffluentCondition()
        {
            InitializeComponent();

            LoadFormulaCombo();
            LoadUnitsCombo();

            // subscribe to control events that update the form
            this.cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbFormula.TextChanged += new EventHandler(this.cmbFormula_Changed);
            this.cmbFormula.Validating += new CancelEventHandler(this.cmbFormula_Validating);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.txtLimit.TextChanged += new EventHandler(OnUpdate);
            this.txtUnits.TextChanged += new EventHandler(OnUpdate);
            this.rbValue.CheckedChanged += new EventHandler(OnUpdate);
            this.rbKGLoading.CheckedChanged += new EventHandler(OnUpdate);
            this.rbGLoading.CheckedChanged += new EventHandler(OnUpdate);
            this.rbLBSLoading.CheckedChanged += new EventHandler(OnUpdate);
        }

        #endregion constructors

        #region overrides

        /// <summary>
        /// This form is an anchor for a list of sections.
        /// </summary>
        public override bool IsListAnchor
        {
            get { return true; }
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            foreach (Control tctl in this.Controls)
            {
                // A negative ItemID means no row is selected, so every control is disabled and
                // left as it is rather than cleared.
                tctl.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // Programmatic assignments below raise TextChanged and CheckedChanged; with this
                // flag set, OnUpdate leaves IsDirty alone, so loading a row does not mark the
                // report as edited.
                this.IsLoadingData = true;
                try
                {

                this.lblEffluentCondition.Text = string.Format("Effluent Condition, Row {0}", ItemID + 1);

                int intValue;
                XmlNode section = null;

                // section xml identified by sectionID
                section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (section != null)
                {
                    //update the section title
                    flp = new ZendeLia.FLP(
                        section.SelectNodeTextOrReportError("FacName"),
                        section.SelectNodeTextOrReportError("LocName"),
                        section.SelectNodeTextOrReportError("ParName"));

                    // The FLP is kept in a field because the formula picker later reads its
                    // FacName.
                    txtLocationParameter.Text = flp.ToString();

                    // section detail is customized
                    section = section.SelectSingleNode("EffluentCondition");
                    if (section != null)
                    {
                        this.cmbFormula.Text = section.SelectNodeTextOrReportError("Formula");

                        // CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day. A
                        // number outside 0-3 leaves all four buttons unchecked, while unreadable
                        // text falls back to value.
                        if (int.TryParse(section.SelectNodeTextOrReportError("CalcType"), out intValue))
                        {
                            this.rbValue.Checked = (intValue == 0);
                            this.rbKGLoading.Checked = (intValue == 1);
                            this.rbGLoading.Checked = (intValue == 2);
                            this.rbLBSLoading.Checked = (intValue == 3);
                        }
                        else
                        {
                            this.rbValue.Checked = true;
                            this.rbKGLoading.Checked = false;
                            this.rbGLoading.Checked = false;
                            this.rbLBSLoading.Checked = false;
                        }

                        // validate if formula in the readable list and enable or disable
                        // calculation type radio buttons based on this
                        ValidateFormulaText();

                        this.txtLimit.Text = section.SelectNodeTextOrReportError("Limit");

                        if (int.TryParse(section.SelectNodeTextOrReportError("Decimal"), out intValue))
                        {
                            // The NumericUpDown maximum is 10 and the minimum is the default 0.
                            // A stored value outside that range is limited to it.
                            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, intValue));
                        }
                        else
                        {
                            this.nupdnDecimal.Value = decimal.Zero;
                        }

                        // units
                        this.txtUnits.Text = section.SelectNodeTextOrReportError("Units");
                    }
                }

                }
                finally
                {
                    // This reset runs even if anything above throws, so the form keeps marking
                    // itself dirty.
                    this.IsLoadingData = false;
                }
            }
        }

        /// <summary>
        /// Update section for this form.
        /// 
        /// The existing child nodes of the section's EffluentCondition element
        /// are updated with the values of the form controls.
        /// </summary>
        /// <param name="ReportSource">ReportSource to update</param>
        /// <param name="ItemID">Position of this item in a list of section</param>
        /// <returns>Returns the updated ReportSource</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                // Only nodes that already exist are written. A missing child element is skipped
                // rather than created, so the XML keeps its shape.
                XmlNode section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/EffluentCondition");
                if (section != null)
                {
                    XmlNode node = section.SelectSingleNode("Formula");
                    if(node != null) { node.InnerText = this.cmbFormula.Text; }

                    node = section.SelectSingleNode("CalcType");
                    if(node != null) {
                        // When no button is checked, CalcType is written as 0, which is value.
                        if (this.rbKGLoading.Checked) { node.InnerText = "1"; }
                        else if (this.rbGLoading.Checked) { node.InnerText = "2"; }
                        else if (this.rbLBSLoading.Checked) { node.InnerText = "3"; }
                        else { node.InnerText = "0"; }
                    }

                    node = section.SelectSingleNode("Limit");
                    if (node != null) { node.InnerText = this.txtLimit.Text; }

                    node = section.SelectSingleNode("Decimal");
                    if (node != null) { node.InnerText = this.nupdnDecimal.Value.ToString(); }

                    node = section.SelectSingleNode("Units");
                    if (node != null) { node.InnerText = this.txtUnits.Text; }

                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear every interactive control after data interaction.
        /// </summary>
        public override void Clear()
        {
            // cmbUnits is a DropDownList, so setting SelectedIndex 0 raises SelectedIndexChanged
            // and copies the first unit into txtUnits right after it was cleared. This throws if
            // the units list is empty.
            this.cmbFormula.Text = null;
            this.nupdnDecimal.Value = decimal.Zero;
            this.txtLimit.Text = null;
            this.txtUnits.Text = null;
            this.cmbUnits.SelectedIndex = 0;
        }

        #endregion overrides

        #region event handlers

        /// <summary>
        /// Launch formula dialog to select a formula for reporting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFormula_Click(object sender, EventArgs e)
        {
            dataFormula dataFormula = new dataFormula(this.flp.FacName);
            // A null row means the picker was dismissed, and the combo text is left unchanged.
            DataRow item = dataFormula.GetSelectedItem(this, new object[0]);

            if (item != null)
            {
                // set this reporting condition
                this.cmbFormula.Text = item["FormulaName"] as string;
            }
            
            // validate if formula in the readable list and enable or disable
            // calculation type radio buttons based on this
            ValidateFormulaText();
        }

        /// <summary>
        /// To make sure the input formula in the combo box is valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            // This fires on every keystroke, so the loading radio buttons turn on and off as the
            // typed name matches a known formula or stops matching.
            OnUpdate(sender, e);
            // validate if formula in the readable list and enable or disable
            // calculation type radio buttons based on this
            ValidateFormulaText();
        }

        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            // validate if formula in the readable list and enable or disable
            // calculation type radio buttons based on this
            ValidateFormulaText();
        }

        #endregion event handlers

        #region methods

        /// <summary>
        /// To cross check if the input formula text is in ReportFormula Declarations.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFormulaText()
        {
            // Measurement statistics are valid
            if (ZendeLia.StringArrayEx.Contains(ZendeLia.ReportingFormula.ReportFormulaNames,
                this.cmbFormula.Text, false) || (this.cmbFormula.Text.Equals("Count")))
            {
                // reset enabled state if disabled, and exit the method
                rbGLoading.Enabled = true;
                rbKGLoading.Enabled = true;
                rbLBSLoading.Enabled = true;

                return true;
            }
            else
            {
                // check value radio button and disable the other radio buttons
                rbGLoading.Enabled = false;
                rbKGLoading.Enabled = false;
                rbLBSLoading.Enabled = false;
                // Checking value here, while the loading buttons are disabled, means a formula
                // that is not a statistic is always saved with CalcType 0.
                rbValue.Checked = true;

                return false;
            }

        }

        /// <summary>
        /// To embed formula names dropdown list with statistical formula
        /// </summary>
        private void LoadFormulaCombo()
        {
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ZendeLia.ReportingFormula.ReportFormulaNames);
            // "Count" is appended after the declared formula names and is also accepted by
            // ValidateFormulaText.
            this.cmbFormula.Items.Add("Count");
        }

        /// <summary>
        /// Fill the units dropdown list.
        /// </summary>
        private void LoadUnitsCombo()
        {
            this.cmbUnits.Items.Clear();
            this.cmbUnits.Items.AddRange(ZendeLia.ReportingFormula.ReportDMRUnitsText1);
        }

        /// <summary>
        /// Event procedure for SelectedIndexChange Event.
        /// Takes the selected Units attribute and input it in the text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // copy the selected unit into the units text box
            if (this.cmbUnits.SelectedIndex >= 0)
            {
                //set the control
                this.txtUnits.Text = this.cmbUnits.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Call back to subscribers for control generating update events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared by every control event. It only raises IsDirty and never lowers it.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion methods
    }
}
