/*
 * A detail panel for the "Loading2" settings of one report section. LoadData copies the section's
 * XML values into the controls, and UpdateData writes the control values back into whichever of
 * those elements already exist. Every edit handler funnels into OnUpdate, which marks the panel
 * dirty unless LoadData is filling it. ValidateFormulaText ties the unit radio buttons to the
 * formula text: the kg, g and lbs options stay enabled only while the text is one of
 * ReportingFormula.ReportFormulaNames. The flp field keeps the current row's facility, location
 * and parameter, so the formula picker can be scoped to that facility.
 */
namespace CyvaRix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;
    using ZendeLia;

    public partial class frmLoading2: baseReportDialog
    {
		public frmLoading2()
		{
			InitializeComponent();

            // Both combos are filled before any handler is attached.
            LoadFormulaCombo();
            LoadPermitTextCombo();

            // Attach event handlers
            this.cmbFormula.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            // A formula text change marks the panel dirty and also re-checks whether the unit
            // options are allowed.
            this.cmbFormula.TextChanged += new EventHandler(this.cmbFormula_Changed);
            this.cmbFormula.Validating += new CancelEventHandler(this.cmbFormula_Validating);
            this.txtPermit.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbPermitText.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
			this.cmbPermitText.TextChanged += new EventHandler(this.OnUpdate);
			this.txtNoData.TextChanged += new EventHandler(this.OnUpdate);
			this.txtLessThan.TextChanged += new EventHandler(this.OnUpdate);
			this.txtLessThanText.TextChanged += new EventHandler(this.OnUpdate);
			this.rbValue.CheckedChanged += new EventHandler(this.OnUpdate );
			this.rbKGLoading.CheckedChanged += new EventHandler(this.OnUpdate);
			this.rbGLoading.CheckedChanged += new EventHandler(this.OnUpdate);
			this.rbLBSLoading.CheckedChanged += new EventHandler(this.OnUpdate);
		}

        /// <summary>
        /// Starts as an empty FLP, so the formula picker works even before any row has been loaded.
        /// </summary>
        private FLP flp = new FLP();

		public override bool IsListAnchor { get { return true; } }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every top-level control, and the block below is then
            // skipped, so the controls keep whatever values they had.
            foreach(Control ct in this.Controls)
            {
                ct.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                this.IsLoadingData = true;
                this.lblLoading.Text = String.Format("Loading 2, Row {0}", ItemID + 1);

                XmlNode node = null;
                int iCalcType;

                // XPath positions start at 1, so ItemID 0 selects Section[1], and the label shows
                // "Row 1".
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() +"]");
                if (node != null)
                {
                    string sFacName = node.SelectNodeTextOrReportError("FacName");
                    string sLocName = node.SelectNodeTextOrReportError("LocName");
                    string sParName = node.SelectNodeTextOrReportError("ParName");
                    flp = new FLP(sFacName, sLocName, sParName);
                    this.txtLocationParameter.Text = flp.ToString();

                    node = node.SelectSingleNode("Loading2");
                    if (node != null)
                    {
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        // CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day. A
                        // number outside 0 to 3, such as 5, unchecks all four unless the formula
                        // check below selects value.
                        if (int.TryParse(node.SelectNodeTextOrReportError("CalcType"), out iCalcType))
                        {
                            this.rbValue.Checked = (iCalcType == 0);
                            this.rbKGLoading.Checked = (iCalcType == 1);
                            this.rbGLoading.Checked = (iCalcType == 2);
                            this.rbLBSLoading.Checked = (iCalcType == 3);
						}
						else
						{
							// Text that is not a number falls back to the plain value option.
							this.rbValue.Checked = true;
							this.rbKGLoading.Checked = false;
							this.rbGLoading.Checked = false;
							this.rbLBSLoading.Checked = false;
						}
                        // This must run after the radio buttons are set. A stored CalcType of 1 to
                        // 3 with an unknown formula is overridden here to value, and the kg, g and
                        // lbs options are disabled.
                        ValidateFormulaText();
                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                    }
                }
                // Cleared only at the end, so the control changes made above do not set IsDirty.
                this.IsLoadingData = false;
            }
        }


        /// <summary>
        /// Updates the data.
        /// </summary>
        /// <param name="ReportSource">The report source.</param>
        /// <param name="ItemID">The item identifier.</param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode node;
                // Only the Loading2 child of the section is looked up. Elements missing from it
                // are skipped, not created, so those values are not saved.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading2");
                if (node != null)
                {
                    XmlNode data;
                    data = node.SelectSingleNode("Formula");
                    if (data != null)
                        data.InnerText = this.cmbFormula.Text;

                    data = node.SelectSingleNode("CalcType");
                    // If no radio button is checked, "0" (value) is written.
                    if (data != null)
                        if (rbKGLoading.Checked)
                            data.InnerText = "1";
                        else if (rbGLoading.Checked)
                            data.InnerText = "2";
                        else if (rbLBSLoading.Checked)
                            data.InnerText = "3";
                        else
                            data.InnerText = "0";

                    data = node.SelectSingleNode("Permit");
                    if (data != null)
                        data.InnerText = this.txtPermit.Text;

                    data = node.SelectSingleNode("PermitText");
                    if (data != null)
                        data.InnerText = cmbPermitText.Text;


                    data = node.SelectSingleNode("NoDataText");
                    if (data != null)
                        data.InnerText = this.txtNoData.Text;

                    data = node.SelectSingleNode("LessThan");
                    if (data != null)
                        data.InnerText = this.txtLessThan.Text;

                    data = node.SelectSingleNode("LessThanText");
                    if (data != null)
                        data.InnerText = this.txtLessThanText.Text;

               }

            }

            return ReportSource;
        }

        /// <summary>
        /// The unit radio buttons are not reset here. SelectedIndex 0 needs cmbPermitText to hold
        /// at least one item from LoadPermitTextCombo.
        /// </summary>
        public override void Clear()
        {
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            this.cmbPermitText.SelectedIndex = 0;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
        }

		private void btnFormula_Click(object sender, EventArgs e)
		{
			// The picker is scoped to the facility of the row loaded last.
			dataFormula datFormula = new dataFormula( flp.FacName);
			DataRow dataRow = datFormula.GetSelectedItem(this, null);
			if (dataRow != null)
			{
				this.cmbFormula.Text = dataRow["FormulaName"] as string;
			}
            // Runs even when the picker returns no row, so the unit options always match the
            // current text.
            ValidateFormulaText();
		}

        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            // Validation can force rbValue on, and that raises CheckedChanged, so OnUpdate can run
            // a second time.
            this.OnUpdate(sender, e);
            ValidateFormulaText();
        }


        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            ValidateFormulaText();
        }

        /// <summary>
        /// Determines if the text in cmbFormula is a valid and enables/disables 
        /// the kg, g, and lbs radio options accordingly.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFormulaText()
        {
            // The boolean result is returned, but the enable state and the forced value choice are
            // what the form relies on.
            if (ReportingFormula.ReportFormulaNames.Contains(cmbFormula.Text, false))
            {
                this.rbGLoading.Enabled = true;
                this.rbKGLoading.Enabled = true;
                this.rbLBSLoading.Enabled = true;
                return true;
            }
            else
            {
                this.rbGLoading.Enabled = false;
                this.rbKGLoading.Enabled = false;
                this.rbLBSLoading.Enabled = false;
                // Moves the selection off a unit option that has just been disabled.
                this.rbValue.Checked = true;
                return false;
            }
        }

        private void LoadFormulaCombo()
        {
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            this.cmbPermitText.Items.Clear();
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);

        }

		private void OnUpdate(object sender, EventArgs e)
		{
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
		}

    }
}
