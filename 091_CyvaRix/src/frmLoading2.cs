/*
 * Edits the "Loading2" settings of one numbered Section in a report XML document inside a
 * borderless WinForms panel. LoadData copies the section's values into the controls, and
 * UpdateData writes the control values back into child nodes that already exist. Control change
 * events go through OnUpdate, which marks the panel dirty except while IsLoadingData is set during
 * a load. The formula name decides which calculation choices are open: only names in
 * ReportingFormula.ReportFormulaNames enable the kg, g and lbs loading buttons, and any other name
 * forces "value". The sample NODI combo is disabled whenever the section or the Reporting node
 * carries a non-empty NODI code.
 */
using System;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZendeLia;

namespace CyvaRix
{
	public class frmLoading2 : ZendeLia.baseReportDialog
	{
        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblLessThanText;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.TextBox txtLessThanText;
		private System.Windows.Forms.ComboBox cmbPermitText;
		private System.Windows.Forms.TextBox txtLessThan;
		private System.Windows.Forms.Label lblLessThan;
		private System.Windows.Forms.TextBox txtNoData;
		private System.Windows.Forms.Label lblSampleNODI;
		private System.Windows.Forms.Label lblNoDataText;
		private System.Windows.Forms.GroupBox grpbxAlternateText;
		private System.Windows.Forms.Label lblNoData;
		private System.Windows.Forms.RadioButton rbLBSLoading;
		private System.Windows.Forms.TextBox txtPermit;
		private System.Windows.Forms.GroupBox grpbxCalculation;
		private System.Windows.Forms.RadioButton rbGLoading;
		private System.Windows.Forms.RadioButton rbKGLoading;
		private System.Windows.Forms.RadioButton rbValue;
		private System.Windows.Forms.TextBox txtLocationParameter;
		private System.Windows.Forms.GroupBox grpbxPermit;
        private System.Windows.Forms.ComboBox cmbSampleNODI;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNonNumericCode;
        private System.Windows.Forms.ComboBox cmbNonNumericCode;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// Always reports true to the base dialog.
        /// </summary>
        public override bool IsListAnchor { get { return true; } }

        /// <summary>
        /// Facility, location and parameter of the loaded section. It is replaced on each load that
        /// finds the section, and btnFormula_Click scopes the formula picker by its FacName, so
        /// before any load the picker sees a default-constructed value.
        /// </summary>
        FLP flp = new FLP();
        

		/// <summary>
		/// Combos are filled before any handler is attached, so filling them cannot run OnUpdate.
		/// </summary>
		public frmLoading2()
		{
            InitializeComponent();

            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadNonNumericCodeCombo();
            LoadSampleNODICombo();

            // The formula combo has three handlers: committing a selection marks the panel dirty,
            // editing the text marks it dirty and rechecks the name, and leaving the control
            // rechecks the name.
            cmbFormula.SelectionChangeCommitted += this.OnUpdate;
            cmbFormula.TextChanged += this.cmbFormula_Changed;
            cmbFormula.Validating += this.cmbFormula_Validating;

            nupdnDecimal.ValueChanged += this.OnUpdate;

            txtPermit.TextChanged += this.OnUpdate;
            cmbPermitText.SelectionChangeCommitted += this.OnUpdate;
            cmbPermitText.TextChanged += this.OnUpdate;
            txtNoData.TextChanged += this.OnUpdate;
            txtLessThan.TextChanged += this.OnUpdate;
            txtLessThanText.TextChanged += this.OnUpdate;
            cmbNonNumericCode.TextChanged += this.OnUpdate;
            cmbSampleNODI.SelectionChangeCommitted += this.OnUpdate;
            cmbSampleNODI.TextChanged += this.OnUpdate;

            rbValue.CheckedChanged += this.OnUpdate;
            rbKGLoading.CheckedChanged += this.OnUpdate;
            rbGLoading.CheckedChanged += this.OnUpdate;
            rbLBSLoading.CheckedChanged += this.OnUpdate;
		}

        public override void LoadData( XmlDocument ReportSource, int ItemID )
		{
            // Each top-level control is enabled only for a non-negative ItemID. With a negative
            // ItemID the panel is disabled and none of the values below are touched.
            foreach (Control ctl in this.Controls)
            {
                ctl.Enabled = (ItemID >= 0);
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // Suppresses the dirty flag while the fields are filled. It is reset only at the
                // end of this block.
                IsLoadingData = true;

                // ItemID is zero-based, but XPath positions start at one. For example, ItemID 0
                // reads Section[1] and shows "Row 1".
                lblLoading.Text = string.Format("Loading 2, Row {0}", ItemID + 1);

                bool IsNPDES = false;

                string sValue = null;

                XmlNode nodeSection = null;
                XmlNode nodeSubSection = null;

                nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (nodeSection != null)
                {
                    // A non-empty parameter NODI code here, or a form NODI code under Reporting,
                    // makes the sample NODI combo read-only further down.
                    sValue = nodeSection.SelectNodeTextOrReportError("ParameterNODICode");
                    if (!string.IsNullOrEmpty(sValue)) { IsNPDES = true; }

                    flp = new FLP(nodeSection.SelectNodeTextOrReportError("FacName"), nodeSection.SelectNodeTextOrReportError("LocName"), nodeSection.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    nodeSubSection = nodeSection.SelectSingleNode("Loading2");
                    if (nodeSubSection != null)
                    {
                        cmbFormula.Text = nodeSubSection.SelectNodeTextOrReportError("Formula");

                        // CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day. A
                        // parsed number outside 0–3, such as 7, unchecks all four buttons, while
                        // unparsable text selects value.
                        sValue = nodeSubSection.SelectNodeTextOrReportError("CalcType");
                        int iValue;
                        if (int.TryParse(sValue, out iValue))
                        {
                            rbValue.Checked = (iValue == 0);
                            rbKGLoading.Checked = (iValue == 1);
                            rbGLoading.Checked = (iValue == 2);
                            rbLBSLoading.Checked = (iValue == 3);
                        }
                        else
                        {
                            rbValue.Checked = true;
                            rbKGLoading.Checked = false;
                            rbGLoading.Checked = false;
                            rbLBSLoading.Checked = false;
                        }

                        // Runs after the buttons are set, so an unknown formula name overrides the
                        // loaded CalcType and falls back to value. In the other order, a stored
                        // loading type would stay checked on a disabled button.
                        ValidateFormulaText();

                        sValue = nodeSubSection.SelectNodeTextOrReportError("Decimal");
                        if (int.TryParse(sValue, out iValue))
                        {
                            // The value is held to the control's range of 0 to 10.
                            nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iValue));
                        }
                        else
                        {
                            // An unparsable Decimal value falls back to zero places.
                            nupdnDecimal.Value = 0;
                        }

                        txtPermit.Text = nodeSubSection.SelectNodeTextOrReportError("Permit");
                        // A stored text that matches a list entry selects that entry. Any other
                        // text is kept as free text in the editable combo. The same rule applies
                        // to NonNumericCode below.
                        sValue = nodeSubSection.SelectNodeTextOrReportError("PermitText");
                        if (cmbPermitText.Items.Contains(sValue))
                        {
                            cmbPermitText.SelectedItem = sValue;
                        }
                        else
                        {
                            cmbPermitText.Text = sValue;
                        }
                        txtNoData.Text = nodeSubSection.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = nodeSubSection.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = nodeSubSection.SelectNodeTextOrReportError("LessThanText");

                        sValue = nodeSubSection.SelectNodeTextOrReportError("NonNumericCode");
                        if (cmbNonNumericCode.Items.Contains(sValue))
                        {
                            cmbNonNumericCode.SelectedItem = sValue;
                        }
                        else
                        {
                            cmbNonNumericCode.Text = sValue;
                        }

                        // Clears the selection, then selects the first list entry whose text
                        // starts with the stored code. For example, a stored "C" picks the first
                        // entry beginning with "C". This undoes UpdateData's one-character save,
                        // and an empty stored code matches the first entry.
                        sValue = nodeSubSection.SelectNodeTextOrReportError("SampleNODICode");
                        cmbSampleNODI.SelectedItem = null;
                        foreach (var item in cmbSampleNODI.Items)
                        {
                            if ((item as string).StartsWith(sValue))
                            {
                                cmbSampleNODI.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }

                // The form-level NODI code lives outside the sections, so it is checked for every
                // row.
                nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (nodeSection != null)
                {
                    sValue = nodeSection.SelectNodeTextOrReportError("FormNODICode");
                    if (!string.IsNullOrEmpty(sValue)) { IsNPDES = true; }
                }

                if (IsNPDES)
                {
                    cmbSampleNODI.Enabled = false; //nodi is required
                }
                else
                {
                    cmbSampleNODI.Enabled = true;
                }

                IsLoadingData = false;
            }
		}

        /// <summary>
        /// Opens the formula picker filtered by the current facility and copies the chosen row's
        /// FormulaName into the combo. If no row comes back, the text is left as it was, but the
        /// loading buttons are still rechecked against it.
        /// </summary>
        private void btnFormula_Click(object sender, EventArgs e)
        {
            dataFormula formula = new dataFormula(flp.FacName);
            DataRow dr = formula.GetSelectedItem(this);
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

        /// <summary>
        /// Enables the three loading buttons only when the combo text is a known report formula
        /// name. Otherwise it disables them and checks value, so a loading type can never stay
        /// selected next to an unknown formula. Returns whether the name was found.
        /// </summary>
        private bool ValidateFormulaText()
        {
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

        /// <summary>
        /// Each loader clears its combo before adding the static list, so running it again does not
        /// duplicate the entries.
        /// </summary>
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

        /// <summary>
        /// Shared change handler for every editable control. It only raises the dirty flag and
        /// never lowers it.
        /// </summary>
        private void OnUpdate(System.Object sender, System.EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Writes only into nodes that already exist under Section[ItemID + 1]/Loading2. A missing
        /// Loading2 node or child node is skipped and never created. The same document is returned
        /// for chaining.
        /// </summary>
        public override XmlDocument UpdateData( XmlDocument ReportSource, int ItemID )
		{
			if( ReportSource != null && ItemID >= 0 )
			{
                XmlNode nodeSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" +
                    (ItemID + 1).ToString() + "]/Loading2");

                if (nodeSection != null)
                {
                    XmlNode node = nodeSection.SelectSingleNode("Formula");
                    if (node != null)
                    {
                        node.InnerText = cmbFormula.Text;
                    }

                    // The checks run in the order kg, g, lbs, and "0" is written when none of them
                    // is checked, so a state with all buttons unchecked is saved as value.
                    node = nodeSection.SelectSingleNode("CalcType");
                    if (node != null)
                    {
                        if (rbKGLoading.Checked)
                        {
                            node.InnerText = "1";
                        }
                        else if (rbGLoading.Checked)
                        {
                            node.InnerText = "2";
                        }
                        else if (rbLBSLoading.Checked)
                        {
                            node.InnerText = "3";
                        }
                        else
                        {
                            node.InnerText = "0";
                        }
                    }

                    node = nodeSection.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // Written as a whole number from 0 to 10, which LoadData parses back with
                        // int.TryParse.
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }

                    node = nodeSection.SelectSingleNode("Permit");
                    if (node != null)
                    {
                        node.InnerText = txtPermit.Text;
                    }

                    node = nodeSection.SelectSingleNode("PermitText");
                    if (node != null)
                    {
                        node.InnerText = cmbPermitText.Text;
                    }

                    node = nodeSection.SelectSingleNode("NoDataText");
                    if (node != null)
                    {
                        node.InnerText = txtNoData.Text;
                    }

                    node = nodeSection.SelectSingleNode("LessThan");
                    if (node != null)
                    {
                        node.InnerText = txtLessThan.Text;
                    }

                    node = nodeSection.SelectSingleNode("LessThanText");
                    if (node != null)
                    {
                        node.InnerText = txtLessThanText.Text;
                    }

                    node = nodeSection.SelectSingleNode("NonNumericCode");
                    if (node != null)
                    {
                         node.InnerText = cmbNonNumericCode.Text;
                    }

                    // Index 0 and no selection (-1) both write null. Only later entries are kept,
                    // reduced to their first character; for example, an entry whose text starts
                    // with "C" is saved as "C".
                    node = nodeSection.SelectSingleNode("SampleNODICode");
                    if (node != null)
                    {
                        //takes first character of selected string
                        node.InnerText = cmbSampleNODI.SelectedIndex > 0 ? cmbSampleNODI.Text.Substring(0, 1) : null;
                    }
                }
            }

			return ReportSource;                           
		}



        /// <summary>
        /// Resets the fields to blank or first-entry values, but leaves the calculation buttons and
        /// flp unchanged. Selecting index 0 needs the permit-text and NODI lists to be non-empty.
        /// Because IsLoadingData is not set here, the change handlers fire and can mark the panel
        /// dirty.
        /// </summary>
        public override void Clear()
        {
            cmbFormula.Text = null;
            nupdnDecimal.Value = 0;
            txtPermit.Text = null;
            cmbPermitText.SelectedIndex = 0;            
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
            cmbNonNumericCode.Text = null;
            cmbSampleNODI.SelectedIndex = 0;
        }        

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit Dispose, not when called
			// from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblSampleNODI = new System.Windows.Forms.Label();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblNonNumericCode = new System.Windows.Forms.Label();
            this.cmbNonNumericCode = new System.Windows.Forms.ComboBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.rbLBSLoading = new System.Windows.Forms.RadioButton();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.rbGLoading = new System.Windows.Forms.RadioButton();
            this.rbKGLoading = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpbxAlternateText.SuspendLayout();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 11;
            this.lblLessThanText.Text = "Text:";
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(12, 9);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(45, 13);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(100, 20);
            this.txtLessThanText.TabIndex = 11;
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(121, 21);
            this.cmbPermitText.TabIndex = 8;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(75, 20);
            this.txtLessThan.TabIndex = 10;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 10;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(100, 20);
            this.txtNoData.TabIndex = 9;
            // 
            // lblSampleNODI
            // 
            this.lblSampleNODI.AutoSize = true;
            this.lblSampleNODI.Location = new System.Drawing.Point(12, 475);
            this.lblSampleNODI.Name = "lblSampleNODI";
            this.lblSampleNODI.Size = new System.Drawing.Size(177, 13);
            this.lblSampleNODI.TabIndex = 12;
            this.lblSampleNODI.Text = "Sample No Discharge Code (NODI):";
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 9;
            this.lblNoDataText.Text = "Text:";
            // 
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.lblNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.cmbNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 300);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(170, 162);
            this.grpbxAlternateText.TabIndex = 9;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // lblNonNumericCode
            // 
            this.lblNonNumericCode.AutoSize = true;
            this.lblNonNumericCode.Location = new System.Drawing.Point(11, 115);
            this.lblNonNumericCode.Name = "lblNonNumericCode";
            this.lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
            this.lblNonNumericCode.TabIndex = 16;
            this.lblNonNumericCode.Text = "Non-numeric Code:";
            // 
            // cmbNonNumericCode
            // 
            this.cmbNonNumericCode.FormattingEnabled = true;
            this.cmbNonNumericCode.Location = new System.Drawing.Point(19, 131);
            this.cmbNonNumericCode.Name = "cmbNonNumericCode";
            this.cmbNonNumericCode.Size = new System.Drawing.Size(134, 21);
            this.cmbNonNumericCode.TabIndex = 15;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(111, 13);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "If unused or no data...";
            // 
            // rbLBSLoading
            // 
            this.rbLBSLoading.AutoSize = true;
            this.rbLBSLoading.Location = new System.Drawing.Point(11, 100);
            this.rbLBSLoading.Name = "rbLBSLoading";
            this.rbLBSLoading.Size = new System.Drawing.Size(97, 17);
            this.rbLBSLoading.TabIndex = 6;
            this.rbLBSLoading.TabStop = true;
            this.rbLBSLoading.Text = "lbs/day loading";
            this.rbLBSLoading.UseVisualStyleBackColor = true;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(100, 20);
            this.txtPermit.TabIndex = 7;
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Controls.Add(this.rbLBSLoading);
            this.grpbxCalculation.Controls.Add(this.rbGLoading);
            this.grpbxCalculation.Controls.Add(this.rbKGLoading);
            this.grpbxCalculation.Controls.Add(this.rbValue);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 71);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 125);
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Calculation";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 2;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // cmbFormula
            // 
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(302, 21);
            this.cmbFormula.TabIndex = 1;
            // 
            // rbGLoading
            // 
            this.rbGLoading.AutoSize = true;
            this.rbGLoading.Location = new System.Drawing.Point(11, 82);
            this.rbGLoading.Name = "rbGLoading";
            this.rbGLoading.Size = new System.Drawing.Size(90, 17);
            this.rbGLoading.TabIndex = 5;
            this.rbGLoading.TabStop = true;
            this.rbGLoading.Text = "g/day loading";
            this.rbGLoading.UseVisualStyleBackColor = true;
            // 
            // rbKGLoading
            // 
            this.rbKGLoading.AutoSize = true;
            this.rbKGLoading.Location = new System.Drawing.Point(11, 64);
            this.rbKGLoading.Name = "rbKGLoading";
            this.rbKGLoading.Size = new System.Drawing.Size(96, 17);
            this.rbKGLoading.TabIndex = 4;
            this.rbKGLoading.TabStop = true;
            this.rbKGLoading.Text = "kg/day loading";
            this.rbKGLoading.UseVisualStyleBackColor = true;
            // 
            // rbValue
            // 
            this.rbValue.AutoSize = true;
            this.rbValue.Location = new System.Drawing.Point(11, 46);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(51, 17);
            this.rbValue.TabIndex = 3;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "value";
            this.rbValue.UseVisualStyleBackColor = true;
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 209);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(150, 80);
            this.grpbxPermit.TabIndex = 7;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // cmbSampleNODI
            // 
            this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleNODI.FormattingEnabled = true;
            this.cmbSampleNODI.Location = new System.Drawing.Point(20, 491);
            this.cmbSampleNODI.Name = "cmbSampleNODI";
            this.cmbSampleNODI.Size = new System.Drawing.Size(250, 21);
            this.cmbSampleNODI.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(222, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(230, 225);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmLoading2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.lblSampleNODI);
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.cmbSampleNODI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLoading2";
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxCalculation.PerformLayout();
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
