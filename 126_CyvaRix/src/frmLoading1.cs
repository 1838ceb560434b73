/*
 * Edits the "Loading1" settings of one section in a report XML document. LoadData finds the
 * section by row index, shows its facility, location and parameter names, and copies each Loading1
 * child value into a control. UpdateData writes the control values back into the child elements
 * that already exist. While LoadData fills the controls it sets IsLoadingData, so the shared
 * OnUpdate handler marks the form dirty only for user edits. ValidateFormulaText allows the three
 * loading radio buttons only when the formula text is a known report formula name, and otherwise
 * forces "value". Choosing an item in the non-numeric combo copies the code at the same index into
 * the code text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmLoading1 : baseReportDialog
    {
        private IContainer components;

        private Label lblLoading;

        private TextBox txtLocationParameter;

        private GroupBox grpbxCalculation;

        private RadioButton rbLBSLoading;
        private RadioButton rbGLoading;
        private RadioButton rbKGLoading;
        private RadioButton rbValue;

        private GroupBox grpbxPermit;
        private ComboBox cmbPermitText;
        private TextBox txtPermit;

        private Button btnFormula;
        private ComboBox cmbFormula;

        private TextBox txtNonNumericCode;

        private Label lblNonNumericCode;

        private ComboBox cmbNonNumericCode;

        private Label lblNoData;
        private Label lblNoDataText;
        private TextBox txtNoData;

        private Label lblLessThan;
        private TextBox txtLessThan;
        private TextBox txtLessThanText;

        private Label lblLessThanText;

        private GroupBox grpbxAlternateText;

        public override bool IsListAnchor => true;

        /// <summary>
        /// Names of the loaded section. btnFormula_Click passes its FacName to the formula lookup.
        /// It stays a default FLP until LoadData finds a section.
        /// </summary>
        FLP flp = new FLP();

        public frmLoading1()
        {
            InitializeComponent();
            // The combo lists are filled before any handler is attached, so filling them cannot
            // raise OnUpdate.
            this.LoadFormulaCombo();
            this.LoadPermitTextCombo();
            this.LoadNonNumericCodeCombo();

            this.cmbFormula.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            // Typing in the formula combo goes through cmbFormula_Changed, so each edit marks the
            // form dirty and also re-checks which calculation types are allowed.
            this.cmbFormula.TextChanged += new EventHandler(this.cmbFormula_Changed);
            this.cmbFormula.Validating += new CancelEventHandler(this.cmbFormula_Validating);

            this.txtPermit.TextChanged += new EventHandler(this.OnUpdate);
            this.cmbPermitText.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            this.cmbPermitText.TextChanged += new EventHandler(this.OnUpdate);

            this.txtNoData.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLessThan.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLessThanText.TextChanged += new EventHandler(this.OnUpdate);
            this.txtNonNumericCode.TextChanged += new EventHandler(this.OnUpdate);

            this.rbValue.CheckedChanged += new EventHandler(this.OnUpdate);
            this.rbKGLoading.CheckedChanged += new EventHandler(this.OnUpdate);
            this.rbGLoading.CheckedChanged += new EventHandler(this.OnUpdate);
            this.rbLBSLoading.CheckedChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {            
            // Every top-level control is disabled when ItemID is negative (no row selected), and
            // enabled otherwise. This runs even when ReportSource is null.
            foreach (Control c in this.Controls)
            {
                c.Enabled = ItemID >= 0;
            }
            if (ReportSource != null && ItemID >= 0)
            {
                // Stops OnUpdate from setting IsDirty while the controls below are filled in code.
                // It is reset at the end of this block.
                this.IsLoadingData = true;

                // ItemID is zero-based and XPath positions start at 1. So ItemID 0 selects
                // Section[1] and shows "Row 1".
                this.lblLoading.Text = String.Format("Loading 1, Row {0}", ItemID + 1);
                int type;
                string typeval = null;
                XmlNode node = null;

                //section node
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (node != null)
                {
                    flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = flp.ToString();
                    //data node
                    node = node.SelectSingleNode("Loading1");
                    if (node != null)
                    {
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        typeval = node.SelectNodeTextOrReportError("CalcType");
                        // CalcType 0 is value, 1 is kg/day, 2 is g/day and 3 is lbs/day. A number
                        // outside 0..3, such as 5, leaves all four buttons unchecked. Text that
                        // does not parse falls back to value.
                        if (Int32.TryParse(typeval, out type))
                        {
                            this.rbValue.Checked = type == 0;
                            this.rbKGLoading.Checked = type == 1;
                            this.rbGLoading.Checked = type == 2;
                            this.rbLBSLoading.Checked = type == 3;
                        }
                        else
                        {
                            this.rbValue.Checked = true;
                            this.rbKGLoading.Checked = false;
                            this.rbGLoading.Checked = false;
                            this.rbLBSLoading.Checked = false;
                        }

                        // Runs after the radio buttons are set. If the formula is not recognised,
                        // "value" is forced even when CalcType stored 1 to 3.
                        this.ValidateFormulaText();

                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");

                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");

                        typeval = node.SelectNodeTextOrReportError("NonNumericCode");
                        // If the stored text matches a description item, selecting it raises
                        // SelectedIndexChanged, which writes the matching code into
                        // txtNonNumericCode.
                        if (this.cmbNonNumericCode.Items.Contains(typeval))
                        {
                            this.cmbNonNumericCode.SelectedItem = typeval;
                        }
                        else
                        {
                            this.cmbNonNumericCode.Text = typeval;
                        }
                        // The text box always ends up with the stored value, whichever branch ran
                        // above. This replaces any code that SelectedIndexChanged wrote.
                        this.txtNonNumericCode.Text = typeval;
                    }
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                // Uses the same 1-based section path as LoadData. Children that are missing are
                // not created, so their control values are not saved.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading1");

                if (node != null)
                {
                    XmlNode data = node.SelectSingleNode("Formula");
                    if (data != null)
                    {
                        data.InnerText = this.cmbFormula.Text;
                    }

                    data = node.SelectSingleNode("CalcType");
                    if (data != null)
                    {
                        // The buttons are checked in the order kg, g, lbs. If none of them is
                        // checked the result is "0", which LoadData reads back as value.
                        if (this.rbKGLoading.Checked)
                        {
                            data.InnerText = "1";
                        }
                        else if (this.rbGLoading.Checked)
                        {
                            data.InnerText = "2";
                        }
                        else if (this.rbLBSLoading.Checked)
                        {
                            data.InnerText = "3";
                        }
                        else
                        {
                            data.InnerText = "0";
                        }
                    }

                    data = node.SelectSingleNode("Permit");
                    if (data != null)
                    {
                        data.InnerText = this.txtPermit.Text;
                    }

                    data = node.SelectSingleNode("PermitText");
                    if (data != null)
                    {
                        data.InnerText = this.cmbPermitText.Text;
                    }

                    data = node.SelectSingleNode("NoDataText");
                    if (data != null)
                    {
                        data.InnerText = this.txtNoData.Text;
                    }

                    data = node.SelectSingleNode("LessThan");
                    if (data != null)
                    {
                        data.InnerText = this.txtLessThan.Text;
                    }

                    data = node.SelectSingleNode("LessThanText");
                    if (data != null)
                    {
                        data.InnerText = this.txtLessThanText.Text;
                    }

                    data = node.SelectSingleNode("NonNumericCode");
                    if (data != null)
                    {
                        // The code is taken from the text box, not the combo, so a code typed by
                        // hand is saved.
                        data.InnerText = this.txtNonNumericCode.Text;
                    }
                }
            }
            // Returns the same document instance it was given, changed in place.
            return ReportSource;
        }

        /// <summary>
        /// Radio buttons, txtNonNumericCode and the location text are left as they are.
        /// IsLoadingData is not set here, so the text changes raise OnUpdate and mark the form
        /// dirty.
        /// </summary>
        public override void Clear()
        {
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            // Needs ReportStandardDMRPermitText to have at least one entry. On an empty list,
            // index 0 is out of range and throws.
            this.cmbPermitText.SelectedIndex = 0;

            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;

            this.cmbNonNumericCode.Text = null;
            // An index of -1 does not change txtNonNumericCode, because
            // cmbNonNumericCode_SelectedIndexChanged ignores negative indexes.
            this.cmbNonNumericCode.SelectedIndex = -1;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // The lookup is limited to the current section's facility. A null row leaves the
            // formula text unchanged. The validation call below covers the case where the text did
            // not change, so cmbFormula_Changed never ran.
            DataRow fra = new dataFormula(this.flp.FacName).GetSelectedItem(this);
            if (fra != null)
            {
                this.cmbFormula.Text = fra["FormulaName"] as string;
            }
            this.ValidateFormulaText();
        }

        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            this.OnUpdate(sender, e);
            this.ValidateFormulaText();
        }

        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            this.ValidateFormulaText();
        }

        private bool ValidateFormulaText()
        {
            // Checks the text against the same name list that LoadFormulaCombo puts in the combo.
            if (ReportingFormula.ReportFormulaNames.Contains(this.cmbFormula.Text, false))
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
                // Checking rbValue raises CheckedChanged and OnUpdate. So typing an unknown
                // formula marks the form dirty, unless IsLoadingData is set.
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

        private void LoadNonNumericCodeCombo()
        {
            this.cmbNonNumericCode.Items.Clear();
            this.cmbNonNumericCode.Items.AddRange(rptAlabamaDMR.NonNumericDescriptions);
            // The combo box itself is only 18 pixels wide, so the drop-down list is made wider to
            // show the full descriptions.
            this.cmbNonNumericCode.DropDownWidth = 350;
        }

        private void cmbNonNumericCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbNonNumericCode.SelectedIndex >= 0)
            {
                // Treats NonNumericDescriptions and NonNumericCodes as matching lists: the
                // description at index i maps to the code at index i. NonNumericCodes must
                // therefore be at least as long as the description list.
                this.txtNonNumericCode.Text = rptAlabamaDMR.NonNumericCodes[this.cmbNonNumericCode.SelectedIndex];
            }
        }

        /// <summary>
        /// Shared change handler for every editable control.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. Only btnFormula.Click and
        /// cmbNonNumericCode.SelectedIndexChanged are wired here. Every other handler is attached
        /// in the constructor after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLoading = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.rbLBSLoading = new System.Windows.Forms.RadioButton();
            this.rbGLoading = new System.Windows.Forms.RadioButton();
            this.rbKGLoading = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.txtNonNumericCode = new System.Windows.Forms.TextBox();
            this.lblNonNumericCode = new System.Windows.Forms.Label();
            this.cmbNonNumericCode = new System.Windows.Forms.ComboBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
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
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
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
            this.grpbxCalculation.Text = "Average";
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
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 225);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(150, 80);
            this.grpbxPermit.TabIndex = 7;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(121, 21);
            this.cmbPermitText.TabIndex = 8;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(100, 20);
            this.txtPermit.TabIndex = 7;
            // 
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.txtNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.lblNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.cmbNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 335);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(180, 142);
            this.grpbxAlternateText.TabIndex = 10;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // txtNonNumericCode
            // 
            this.txtNonNumericCode.Location = new System.Drawing.Point(107, 113);
            this.txtNonNumericCode.Name = "txtNonNumericCode";
            this.txtNonNumericCode.Size = new System.Drawing.Size(25, 20);
            this.txtNonNumericCode.TabIndex = 14;
            // 
            // lblNonNumericCode
            // 
            this.lblNonNumericCode.AutoSize = true;
            this.lblNonNumericCode.Location = new System.Drawing.Point(11, 116);
            this.lblNonNumericCode.Name = "lblNonNumericCode";
            this.lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
            this.lblNonNumericCode.TabIndex = 13;
            this.lblNonNumericCode.Text = "Non-numeric Code:";
            // 
            // cmbNonNumericCode
            // 
            this.cmbNonNumericCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNonNumericCode.FormattingEnabled = true;
            this.cmbNonNumericCode.Location = new System.Drawing.Point(135, 113);
            this.cmbNonNumericCode.Name = "cmbNonNumericCode";
            this.cmbNonNumericCode.Size = new System.Drawing.Size(18, 21);
            this.cmbNonNumericCode.TabIndex = 13;
            this.cmbNonNumericCode.SelectedIndexChanged += new System.EventHandler(this.cmbNonNumericCode_SelectedIndexChanged);
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 12;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
            this.txtLessThanText.TabIndex = 12;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(96, 20);
            this.txtLessThan.TabIndex = 11;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 11;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(121, 20);
            this.txtNoData.TabIndex = 10;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 10;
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
            // frmLoading1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLoading1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxCalculation.PerformLayout();
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
