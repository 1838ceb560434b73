/*
 * Edits the Loading2 settings of one numbered Section in a report XML document. LoadData copies
 * the section's facility, location and parameter names and its Loading2 child into the controls,
 * with IsLoadingData raised so the change handlers don't set IsDirty. UpdateData writes the
 * control values back, but only into child nodes that already exist. The formula text controls the
 * unit radio buttons: a name that isn't in ReportingFormula.ReportFormulaNames disables them and
 * forces "value". The sample NODI combo is disabled whenever the section's parameter NODI code or
 * the reporting form NODI code is non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public class frmLoading2 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the facility, location and parameter names of the last loaded section;
        /// btnFormula_Click passes its FacName to dataFormula, so before any LoadData that call
        /// gets a default FLP.
        /// </summary>
        private FLP flp = new FLP();
        private Label lblLoading;
        private RadioButton rbLBSLoading;
        private GroupBox grpbxCalculation;
        private RadioButton rbGLoading;
        private RadioButton rbKGLoading;
        private RadioButton rbValue;
        private TextBox txtLocationParameter;
        private Button btnFormula;
        private ComboBox cmbFormula;
        private GroupBox grpbxAlternateText;
        private ZendeLiaTextBoxMultiLineLimit txtNoData;
        private Label lblLessThanText;
        private TextBox txtLessThanText;
        private TextBox txtLessThan;
        private Label lblLessThan;
        private Label lblNoDataText;
        private Label lblNoData;
        private GroupBox grpbxPermit;
        private ZendeLiaTextBoxMultiLineLimit txtPermit;
        private ComboBox cmbPermitText;
        private Label lblSampleNODICode;
        private ComboBox cmbSampleNODI;
        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The combos are filled before any handler is attached, so filling them never reaches
        /// OnUpdate and never marks the panel dirty.
        /// </summary>
        public frmLoading2()
        {
            this.InitializeComponent();
            this.LoadFormulaCombo();
            this.LoadPermitTextCombo();
            this.LoadSampleNODICombo();
            this.cmbFormula.SelectionChangeCommitted += OnUpdate;
            this.cmbFormula.TextChanged += cmbFormula_Changed;
            this.cmbFormula.Validating += cmbFormula_Validating;
            this.txtPermit.TextChanged +=OnUpdate;
            this.cmbPermitText.SelectionChangeCommitted += OnUpdate;
            this.cmbPermitText.TextChanged += OnUpdate;
            this.txtNoData.TextChanged += OnUpdate;
            this.txtLessThan.TextChanged += OnUpdate;
            this.txtLessThanText.TextChanged += OnUpdate;
            this.cmbSampleNODI.SelectionChangeCommitted += OnUpdate;
            this.cmbSampleNODI.TextChanged += OnUpdate;
            this.rbValue.CheckedChanged += OnUpdate;
            this.rbKGLoading.CheckedChanged += OnUpdate;
            this.rbGLoading.CheckedChanged += OnUpdate;
            this.rbLBSLoading.CheckedChanged += OnUpdate;
        }
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Only the form's direct children are set here; controls inside the group boxes follow
            // their box. A negative ItemID disables the panel and leaves the old values showing.
            foreach (Control c in Controls)
            {
                c.Enabled = (ItemID >= 0);
            }

            if (ReportSource != null && ItemID >= 0)
            {
                bool pNODI = false;
                this.IsLoadingData = true;
                this.lblLoading.Text = string.Format("Loading 2, Row {0}", ItemID + 1);
                string NODICode;
                System.Xml.XmlNode section;
                System.Xml.XmlNode node = null;
                // Select the section
                section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (section != null)
                {
                    // Determine if NODI codes used then disable Sample NODI Code to avoid mismatch
                    NODICode = section.SelectNodeTextOrReportError("ParameterNODICode");
                    if (!string.IsNullOrEmpty(NODICode))
                    {
                        pNODI = true;
                    }
                    // Load Location & Parameter TextBox
                    this.flp = new FLP(
                        section.SelectNodeTextOrReportError("FacName"),
                        section.SelectNodeTextOrReportError("LocName"),
                        section.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = this.flp.ToString();
                    // Select Loading two node
                    node = section.SelectSingleNode("Loading2");
                    if (node != null)
                    {
                        // Formula Combo
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        // Load Calc Loading
                        NODICode = node.SelectNodeTextOrReportError("CalcType");
                        // CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day; "2"
                        // checks only rbGLoading. Text that doesn't parse as an integer falls back
                        // to value.
                        if (Int32.TryParse(NODICode, out int sTemp))
                        {
                            this.rbValue.Checked = (sTemp == 0);
                            this.rbKGLoading.Checked = (sTemp == 1);
                            this.rbGLoading.Checked = (sTemp == 2);
                            this.rbLBSLoading.Checked = (sTemp == 3);
                        }
                        else
                        {
                            this.rbValue.Checked = true;
                            this.rbKGLoading.Checked = false;
                            this.rbGLoading.Checked = false;
                            this.rbLBSLoading.Checked = false;
                        }
                        // Runs after the stored unit has been restored, so an unknown formula name
                        // overrides that unit with value.
                        ValidateFormulaText();

                        // Permit Text
                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        // PermitText Combo
                        this.cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        // Load No data text
                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        // Load Less Than Text
                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                        // Load Sample NODI Code Combo
                        NODICode = node.SelectNodeTextOrReportError("SampleNODICode");
                        // Cleared first so that a code matching no item leaves nothing selected.
                        // An item matches when its text begins with the stored code, which is the
                        // reverse of UpdateData keeping only the item's first character.
                        this.cmbSampleNODI.SelectedItem = null;
                        foreach (string NODI in this.cmbSampleNODI.Items)
                        {
                            if (NODI.StartsWith(NODICode))
                            {
                                this.cmbSampleNODI.SelectedItem = NODI;
                                break;
                            }
                        }
                    }
                }
                // Select Reporting node to determine if Form NODI Code used - if so disable SampleNODICode to avoid mismatch
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    // Determine if NODI codes used then disable Sample NODI Code to avoid mismatch
                    NODICode = node.SelectNodeTextOrReportError("FormNODICode");
                    if (!string.IsNullOrEmpty(NODICode))
                    {
                        pNODI = true;
                    }
                }
                // Disable Sample NODI Code field if Perm or Form NODI Code used
                if (pNODI)
                {
                    cmbSampleNODI.Enabled = false;
                }
                else
                {
                    cmbSampleNODI.Enabled = true;
                }
                this.IsLoadingData = false;
            }
        }
        /// <summary>
        /// Edits the given document in place and returns that same instance. A child element that
        /// is missing is skipped, not created, so its value is silently lost.
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                System.Xml.XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading2");

                if (node != null)
                {
                    System.Xml.XmlNode child = node.SelectSingleNode("Formula");
                    if (child != null)
                    {
                        child.InnerText = this.cmbFormula.Text;
                    }
                    child = node.SelectSingleNode("CalcType");
                    if (child != null)
                    {
                        // The reverse of the LoadData mapping. When value is checked, or no button
                        // is checked, "0" is written.
                        if (this.rbKGLoading.Checked)
                        {
                            child.InnerText = "1";
                        }
                        else if (this.rbGLoading.Checked)
                        {
                            child.InnerText = "2";
                        }
                        else if (this.rbLBSLoading.Checked)
                        {
                            child.InnerText = "3";
                        }
                        else
                        {
                            child.InnerText = "0";
                        }
                    }
                    child = node.SelectSingleNode("Permit");
                    if (child != null)
                    {
                        child.InnerText = this.txtPermit.Text;
                    }
                    child = node.SelectSingleNode("PermitText");
                    if (child != null)
                    {
                        child.InnerText = this.cmbPermitText.Text;
                    }
                    child = node.SelectSingleNode("NoDataText");
                    if (child != null)
                    {
                        child.InnerText = this.txtNoData.Text;
                    }
                    child = node.SelectSingleNode("LessThan");
                    if (child != null)
                    {
                        child.InnerText = this.txtLessThan.Text;
                    }
                    child = node.SelectSingleNode("LessThanText");
                    if (child != null)
                    {
                        child.InnerText = this.txtLessThanText.Text;
                    }
                    child = node.SelectSingleNode("SampleNODICode");
                    if (child != null)
                    {
                        // Index 0 counts as no selection and stores null. Otherwise only the first
                        // character of the chosen item is kept; an item whose text begins with "C"
                        // stores "C".
                        child.InnerText = (this.cmbSampleNODI.SelectedIndex > 0) ? this.cmbSampleNODI.Text.Substring(0, 1) : null;
                    }
                }
            }
            return ReportSource;

        }
        /// <summary>
        /// Clear doesn't raise IsLoadingData, so each reset goes through OnUpdate and marks the
        /// panel dirty. Clearing the formula text also runs ValidateFormulaText and forces value.
        /// Setting index 0 requires that both combos hold at least one item.
        /// </summary>
        public override void Clear()
        {
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            this.cmbPermitText.SelectedIndex = 0;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
            this.cmbSampleNODI.SelectedIndex = 0;
        }

        // Formula Button Click
        private void btnFormula_Click(object sender, EventArgs e)
        {
            DataRow dr;
            // The picker is built from the facility of the last loaded section. A null row means
            // nothing was chosen, and the text is then left unchanged.
            dataFormula fm = new dataFormula(this.flp.FacName);
            dr = (DataRow)fm.GetSelectedItem(this);
            if (dr != null)
            {
                this.cmbFormula.Text = (dr["FormulaName"] as string);
            }
            ValidateFormulaText();
        }
        // Formula Text changed
        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            // Typing a formula both marks the panel dirty and re-gates the unit buttons on each
            // keystroke.
            this.OnUpdate(sender, e);
            ValidateFormulaText();

        }
        // Formula text validation
        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            ValidateFormulaText();
        }
        // Validate Formula Text and Disable Loadings if False
        private bool ValidateFormulaText()
        {
            // rbValue is never disabled, so at least one unit choice always stays available.
            if (ReportingFormula.ReportFormulaNames.Contains(this.cmbFormula.Text, false))
            {
                this.rbGLoading.Enabled = true;
                this.rbKGLoading.Enabled = true;
                this.rbLBSLoading.Enabled = true;
                return true;
            }
            this.rbGLoading.Enabled = false;
            this.rbKGLoading.Enabled = false;
            this.rbLBSLoading.Enabled = false;
            // Checking rbValue raises CheckedChanged, which reaches OnUpdate and marks the panel
            // dirty unless data is loading.
            this.rbValue.Checked = true;
            return false;
        }
        // Load formula names into combo
        private void LoadFormulaCombo()
        {
            this.cmbFormula.Items.Clear();
            // This is the same list that ValidateFormulaText checks against, so a name picked from
            // the dropdown always enables the unit buttons.
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }
        // Load permit text combo
        private void LoadPermitTextCombo()
        {
            this.cmbPermitText.Items.Clear();
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }
        // Load Sample NODI Code Combo
        private void LoadSampleNODICombo()
        {
            this.cmbSampleNODI.Items.Clear();
            this.cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
        }
        // Set changed flag only if not loading data
        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared by every input control; it only ever sets IsDirty and never clears it.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbSampleNODI is a DropDownList, so its text is always one of its items, while
        /// cmbFormula and cmbPermitText also accept free text. The formula button's Click handler
        /// is attached here rather than in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLoading = new System.Windows.Forms.Label();
            this.rbLBSLoading = new System.Windows.Forms.RadioButton();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.rbGLoading = new System.Windows.Forms.RadioButton();
            this.rbKGLoading = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.txtNoData = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.txtPermit = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.lblSampleNODICode = new System.Windows.Forms.Label();
            this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.SuspendLayout();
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
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Controls.Add(this.rbLBSLoading);
            this.grpbxCalculation.Controls.Add(this.rbGLoading);
            this.grpbxCalculation.Controls.Add(this.rbKGLoading);
            this.grpbxCalculation.Controls.Add(this.rbValue);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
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
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 302);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(180, 130);
            this.grpbxAlternateText.TabIndex = 10;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.MaxLines = 2;
            this.txtNoData.Multiline = true;
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(121, 32);
            this.txtNoData.TabIndex = 2;
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 102);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 5;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 99);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
            this.txtLessThanText.TabIndex = 6;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 73);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(96, 20);
            this.txtLessThan.TabIndex = 4;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 76);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 3;
            this.lblLessThan.Text = "If less than:";
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 1;
            this.lblNoDataText.Text = "Text:";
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
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 206);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(180, 90);
            this.grpbxPermit.TabIndex = 9;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.MaxLines = 2;
            this.txtPermit.Multiline = true;
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 32);
            this.txtPermit.TabIndex = 0;
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 57);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 1;
            // 
            // lblSampleNODICode
            // 
            this.lblSampleNODICode.AutoSize = true;
            this.lblSampleNODICode.Location = new System.Drawing.Point(12, 446);
            this.lblSampleNODICode.Name = "lblSampleNODICode";
            this.lblSampleNODICode.Size = new System.Drawing.Size(177, 13);
            this.lblSampleNODICode.TabIndex = 11;
            this.lblSampleNODICode.Text = "Sample No Discharge Code (NODI):";
            // 
            // cmbSampleNODI
            // 
            this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleNODI.FormattingEnabled = true;
            this.cmbSampleNODI.Location = new System.Drawing.Point(20, 462);
            this.cmbSampleNODI.Name = "cmbSampleNODI";
            this.cmbSampleNODI.Size = new System.Drawing.Size(280, 21);
            this.cmbSampleNODI.TabIndex = 12;
            // 
            // frmLoading2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.lblSampleNODICode);
            this.Controls.Add(this.cmbSampleNODI);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLoading2";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxCalculation.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
