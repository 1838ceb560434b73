/*
 * Edits one limits section of an XML report definition, picked by a zero-based ItemID that maps to
 * the 1-based XPath Section[ItemID + 1]. LoadData copies that section's child elements into the
 * controls, and UpdateData writes the control values back into whichever of those elements already
 * exist. Every edit reaches OnUpdate, which sets IsDirty unless LoadData has raised IsLoadingData.
 * The formula text decides whether the three loading options can be chosen, and the checked
 * calculation option decides the units text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using combit;
using ZendeLia;

namespace CyvaRix
{
    public class frmLimits : ZendeLia.baseReportDialog
    {
        public override bool IsListAnchor
        { get { return true;}}
        /// <summary>
        /// The current facility/location/parameter selection. LoadData, the picker button and Clear
        /// replace it. Its Units feed the value option and its FacName scopes the formula picker.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();
        /// <summary>
        /// Filled from the OrigUnits element in LoadData or from the picked FLP's Units. The value
        /// option is shown with the picked units.
        /// </summary>
        private string _OrigUnits;
        private System.ComponentModel.IContainer components;

        public frmLimits()
        {
            InitializeComponent();
            
            // The combo lists are filled before any handler below is attached, so filling them
            // reaches no handler.
            LoadSamplePeriodsCombo();
            LoadFormulaCombo();

            // Each editable control ends in OnUpdate. The formula combo goes through
            // cmbFormula_Changed so that it is also revalidated.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            cmbFormula.TextChanged += cmbFormula_Changed;
            cmbFormula.Validating += cmbFormula_Validating;
            txtUnits.TextChanged += OnUpdate;
            txtLimit.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            txtRequiredSamples.TextChanged += OnUpdate;
            cmbSamplePeriods.TextChanged += OnUpdate;
            rbValue.CheckedChanged += OnUpdate;
            rbKGLoading.CheckedChanged += OnUpdate;
            rbGLoading.CheckedChanged += OnUpdate;
            rbLBSLoading.CheckedChanged += OnUpdate;
        }

        /// <summary>
        /// Controls are enabled only for a real item, ItemID &gt;= 0. Controls inside the group box
        /// follow the group box. ItemID 0 reads Section[1].
        /// </summary>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            foreach (Control c in this.Controls)
            {
                c.Enabled = (ItemID >= 0);
            }
            if (ReportSource != null && ItemID >= 0)
            {
                // Keeps the OnUpdate calls raised by the assignments below from marking the dialog
                // dirty. The flag is reset even when no Section node is found.
                IsLoadingData = true;
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (n != null)
                {
                    String s = null;
                    int i;

                    String FacName = XmlNodeEx.SelectNodeTextOrReportError(n, "FacName");
                    String LocName = XmlNodeEx.SelectNodeTextOrReportError(n, "LocName");
                    String ParName = XmlNodeEx.SelectNodeTextOrReportError(n, "ParName");
                    // Built from the three stored names and initialised before its text is shown
                    // in the read-only box.
                    _flp = new FLP(FacName, LocName, ParName);
                    _flp.Init();

                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(n, "Header");
                    cmbFormula.Text  = XmlNodeEx.SelectNodeTextOrReportError(n, "Formula");
                    // An empty stored formula falls back to "Maximum".
                    if(String.IsNullOrEmpty(cmbFormula.Text))
                    {
                        cmbFormula.Text = "Maximum";
                    }

                    // CalcType codes: 0 means value, 1 kg/day, 2 g/day and 3 lb/day, the same
                    // codes UpdateData writes. Text that does not parse selects value. A number
                    // that parses but lies outside 0–3 leaves all four options unchecked.
                    s = XmlNodeEx.SelectNodeTextOrReportError(n, "CalcType");
                    if (Int32.TryParse(s, out i))
                    {
                        rbValue.Checked = (i == 0);
                        rbKGLoading.Checked = (i == 1);
                        rbGLoading.Checked = (i == 2);
                        rbLBSLoading.Checked = (i == 3);
                    }
                    else
                    {
                        rbValue.Checked  = true;
                        rbKGLoading.Checked = false;
                        rbGLoading.Checked = false;
                        rbLBSLoading.Checked = false;
                    }
                    // This runs after CalcType is applied. If the formula is not a known name, it
                    // checks value and disables the loading options, overriding the stored code.
                    // Units are read afterwards, so the stored text replaces whatever the radio
                    // events put in txtUnits.
                    ValidateFormulaText();

                    txtUnits.Text = XmlNodeEx.SelectNodeTextOrReportError(n, "Units");
                    _OrigUnits = XmlNodeEx.SelectNodeTextOrReportError(n, "OrigUnits");
                    txtLimit.Text = XmlNodeEx.SelectNodeTextOrReportError(n, "Limit");

                    // Decimal text that does not parse gives 0. A parsed value outside the 0–10
                    // range of nupdnDecimal makes the Value setter throw.
                    s = XmlNodeEx.SelectNodeTextOrReportError(n, "Decimal");
                    if (Int32.TryParse(s, out i))
                    {
                        nupdnDecimal.Value = i;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }


                    txtRequiredSamples.Text = XmlNodeEx.SelectNodeTextOrReportError(n, "RequiredSamples");

                    s = XmlNodeEx.SelectNodeTextOrReportError(n, "SamplePeriods");
                    // Items.Contains needs an exact match to a list entry. Any other text falls to
                    // index 0, "not required".
                    cmbSamplePeriods.SelectedItem = cmbSamplePeriods.Items.Contains(s) ? s : null;

                    if (cmbSamplePeriods.SelectedItem == null)
                    {
                        cmbSamplePeriods.SelectedIndex = 0;
                    }
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child elements that already exist are written, and missing ones are skipped, not
        /// created. The same document is returned, changed in place.
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (n != null)
                {
                    String[] s;
                    XmlNode m;
                    // Expects the colon-separated form shown by the label. For example, "A:B:C"
                    // gives FacName A, LocName B and ParName C. "A" gives LocName and ParName "".
                    // Parts after the third are dropped.
                    s = atbLocationParameter.Text.Split(new char[] { ':' });

                    m = n.SelectSingleNode("FacName");
                    if (m != null) m.InnerText = s[0];


                    m = n.SelectSingleNode("LocName");
                    if (m != null) m.InnerText = s.Length > 1 ? s[1] : "";

                    m = n.SelectSingleNode("ParName");
                    if (m != null) m.InnerText = s.Length > 2 ? s[2] : "";

                    m = n.SelectSingleNode("Header");
                    if (m != null) m.InnerText = txtHeader.Text;

                    m = n.SelectSingleNode("Formula");
                    if (m != null) m.InnerText = cmbFormula.Text;


                    // With no loading option checked, the code falls back to "0" (value).
                    m = n.SelectSingleNode("CalcType");
                    if (m != null)
                    {
                        if (rbKGLoading.Checked)
                        {
                            m.InnerText = "1";
                        }
                        else if (rbGLoading.Checked)
                        {
                            m.InnerText = "2";
                        }
                        else if (rbLBSLoading.Checked)
                        {
                            m.InnerText = "3";
                        }
                        else
                        {
                            m.InnerText = "0";
                        }
                    }

                    m = n.SelectSingleNode("Units");
                    if (m != null) m.InnerText = txtUnits.Text;

                    m = n.SelectSingleNode("Limit");
                    if (m != null) m.InnerText = txtLimit.Text;

                    m = n.SelectSingleNode("Decimal");
                    // The Decimal control holds whole numbers, so this writes text such as "2",
                    // which LoadData reads back with Int32.TryParse.
                    if (m != null) m.InnerText = nupdnDecimal.Value.ToString();

                    m = n.SelectSingleNode("RequiredSamples");
                    if (m != null) m.InnerText = txtRequiredSamples.Text;

                    m = n.SelectSingleNode("SamplePeriods");
                    // The combo is a DropDownList, so Text is the selected entry, which matches
                    // the exact lookup in LoadData.
                    if (m != null) m.InnerText = cmbSamplePeriods.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so each reset reaches OnUpdate and sets IsDirty. Index
        /// 0 is selected first, and then the text is cleared. Clearing the text raises
        /// cmbFormula_Changed, which revalidates the formula.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtUnits.Text = null;
            txtLimit.Text = null;
            nupdnDecimal.Value = 0;
            txtRequiredSamples.Text = null;
            cmbFormula.SelectedIndex = 0;
            cmbFormula.Text = null;
            cmbSamplePeriods.SelectedIndex = 0;
        }

        /// <summary>
        /// A null result from GetFLP leaves the selection and all fields unchanged.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP ret_flp = GetFLP(_flp);
            if (ret_flp != null)
            {
                _flp = ret_flp;
                // Two lines, name and description each, matching the two-line limit set on
                // txtHeader.
                txtHeader.Text = string.Format("{0} - {1}\r\n{2} - {3}", _flp.LocName, _flp.LocDesc, _flp.ParName, _flp.ParDesc);

                _OrigUnits = _flp.Units;
                int new_decimal = _flp.Decimal;

                atbLocationParameter.Text = _flp.ToString();

                // Takes the picked parameter's precision. A value outside 0–10 makes the setter
                // throw.
                nupdnDecimal.Value = new_decimal;

                // The loading options have fixed units, so the picked units are copied only when
                // value is checked.
                if (rbValue.Checked)
                {
                    txtUnits.Text = _OrigUnits;
                }
            }
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // Lists the formulas for the current facility. The chosen row's FormulaName replaces
            // the combo text. The formula is revalidated whether or not a row was chosen.
            DataRow r = new ZendeLia.dataFormula(_flp.FacName).GetSelectedItem(this, null) as System.Data.DataRow;
            if(r != null)
            {
                cmbFormula.Text = r["FormulaName"] as String;
            }
            ValidateFormulaText();
        }

        private void cmbFormula_Validating(object sender, CancelEventArgs e)
        {
            ValidateFormulaText();
        }

        /// <summary>
        /// Returns true when the text is one of ReportFormulaNames. Only then can the kg, g and lb
        /// loading options be chosen.
        /// </summary>
        private bool ValidateFormulaText()
        {
            if(ZendeLia.StringArrayEx.Contains(ZendeLia.ReportingFormula.ReportFormulaNames,cmbFormula.Text,false))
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
                // Checking value raises CheckedChanged, which routes through OnUpdate and sets
                // txtUnits to the current FLP's units.
                rbValue.Checked = true;
                return false;
            }
        }

        /// <summary>
        /// Index 0 is the default used by LoadData and Clear. Stored SamplePeriods text must match
        /// one of these entries exactly.
        /// </summary>
        private void LoadSamplePeriodsCombo()
        {
            cmbSamplePeriods.Items.Clear();
            cmbSamplePeriods.Items.AddRange(new object[] 
            { "not required",
              "per day (hourly data)",
              "per week",
              "per month",
              "per quarter",
              "per six months", 
              "per twelve months"});
        }

        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            // The same array that ValidateFormulaText checks, so any entry picked from the list
            // enables the loading options.
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void cmbFormula_Changed(object sender, EventArgs e)
        {
            OnUpdate(sender, e);
            ValidateFormulaText();
        }

        /// <summary>
        /// For a radio button, the units follow the sender's name (FLP units, kg/day, g/day or
        /// lb/day), whatever its checked state.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if(sender is RadioButton)
            {
                switch (((RadioButton)sender).Name)
                {
                    case "rbValue":
                        txtUnits.Text = _flp.Units;
                        break;
                    case "rbKGLoading":
                        txtUnits.Text = "kg/day";
                        break;
                    case "rbGLoading":
                        txtUnits.Text = "g/day";
                        break;
                    case "rbLBSLoading":
                        txtUnits.Text = "lb/day";
                        break;
                }
            }
            // While LoadData is filling the controls, changes are not treated as user edits.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The four calculation options sit in one group box, so they act as one
        /// exclusive set. nupdnDecimal is given a maximum of 10 and keeps the default minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblLimit = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblRequiredSamples = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.rbLBSLoading = new System.Windows.Forms.RadioButton();
            this.rbGLoading = new System.Windows.Forms.RadioButton();
            this.rbKGLoading = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.cmbSamplePeriods = new System.Windows.Forms.ComboBox();
            this.txtRequiredSamples = new System.Windows.Forms.TextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpbxCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Limits";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 5;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 96);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 6;
            this.lblHeader.Text = "Header Text:";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(9, 338);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 8;
            this.lblUnits.Text = "Units:";
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = true;
            this.lblLimit.Location = new System.Drawing.Point(9, 363);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(31, 13);
            this.lblLimit.TabIndex = 9;
            this.lblLimit.Text = "Limit:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(9, 391);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 10;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblRequiredSamples
            // 
            this.lblRequiredSamples.AutoSize = true;
            this.lblRequiredSamples.Location = new System.Drawing.Point(9, 434);
            this.lblRequiredSamples.Name = "lblRequiredSamples";
            this.lblRequiredSamples.Size = new System.Drawing.Size(96, 13);
            this.lblRequiredSamples.TabIndex = 11;
            this.lblRequiredSamples.Text = "Required Samples:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(12, 112);
            this.txtHeader.MaxLines = 2;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 40);
            this.txtHeader.TabIndex = 1;
            this.txtHeader.WordWrap = false;
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(15, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Controls.Add(this.rbLBSLoading);
            this.grpbxCalculation.Controls.Add(this.rbGLoading);
            this.grpbxCalculation.Controls.Add(this.rbKGLoading);
            this.grpbxCalculation.Controls.Add(this.rbValue);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 188);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(319, 125);
            this.grpbxCalculation.TabIndex = 2;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Calculation";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(283, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 3;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // cmbFormula
            // 
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(271, 21);
            this.cmbFormula.TabIndex = 2;
            // 
            // rbLBSLoading
            // 
            this.rbLBSLoading.AutoSize = true;
            this.rbLBSLoading.Location = new System.Drawing.Point(11, 100);
            this.rbLBSLoading.Name = "rbLBSLoading";
            this.rbLBSLoading.Size = new System.Drawing.Size(97, 17);
            this.rbLBSLoading.TabIndex = 7;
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
            this.rbGLoading.TabIndex = 6;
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
            this.rbKGLoading.TabIndex = 5;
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
            this.rbValue.TabIndex = 4;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "value";
            this.rbValue.UseVisualStyleBackColor = true;
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(58, 335);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(100, 20);
            this.txtUnits.TabIndex = 8;
            // 
            // txtLimit
            // 
            this.txtLimit.Location = new System.Drawing.Point(58, 360);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(100, 20);
            this.txtLimit.TabIndex = 9;
            // 
            // cmbSamplePeriods
            // 
            this.cmbSamplePeriods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplePeriods.FormattingEnabled = true;
            this.cmbSamplePeriods.Location = new System.Drawing.Point(111, 451);
            this.cmbSamplePeriods.Name = "cmbSamplePeriods";
            this.cmbSamplePeriods.Size = new System.Drawing.Size(122, 21);
            this.cmbSamplePeriods.TabIndex = 12;
            // 
            // txtRequiredSamples
            // 
            this.txtRequiredSamples.Location = new System.Drawing.Point(12, 451);
            this.txtRequiredSamples.Name = "txtRequiredSamples";
            this.txtRequiredSamples.Size = new System.Drawing.Size(93, 20);
            this.txtRequiredSamples.TabIndex = 11;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(58, 389);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 10;
            // 
            // frmLimits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtRequiredSamples);
            this.Controls.Add(this.txtLimit);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.cmbSamplePeriods);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblRequiredSamples);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLimit);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLimits";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxCalculation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblRequiredSamples;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        /// <summary>
        /// A read-only box whose button raises OnButtonClick, wired to the FLP picker handler, so
        /// it changes only through that picker, LoadData or Clear.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.RadioButton rbLBSLoading;
        private System.Windows.Forms.RadioButton rbGLoading;
        private System.Windows.Forms.RadioButton rbKGLoading;
        private System.Windows.Forms.RadioButton rbValue;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.ComboBox cmbSamplePeriods;
        private System.Windows.Forms.TextBox txtRequiredSamples;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
    }
}
