/*
 * Edits one report column's settings, stored under the CyvaRix/Data/Column13 node of an XML report
 * document, in a borderless WinForms dialog built on baseReportDialog. LoadData copies node texts
 * into the controls, UpdateData writes the control values back into child nodes that already
 * exist, and Clear or the Reset button returns the controls to defaults. The _flp field holds the
 * facility, location and parameter names, filled from the XML or from the picker button, and is
 * the only source for those three nodes on save. Every edit control's change event goes to
 * OnUpdate, which marks the dialog dirty unless IsLoadingData is set.
 */
using System;
using System.Windows.Forms;       // Form
using System.Xml;                 // XmlDocument

namespace CyvaRix
{
    public class frmCol13 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label lblUnits;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtParamCode;
        private System.Windows.Forms.Label lblParamCode;
        private System.Windows.Forms.TextBox txtMonthlyLimit;
        private System.Windows.Forms.Label lblMonthlyLimit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkbxMinimum;
        private System.Windows.Forms.CheckBox chkbxMaximum;
        private System.Windows.Forms.CheckBox chkbxAverage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbGrab;
        private System.Windows.Forms.RadioButton rbComposite;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.Label lblColumnDescription;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// Starts as a default FLP, so UpdateData and GetFLP have an object even when LoadData
        /// found no Column13 node.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmCol13()
        {
            InitializeComponent();

            // All twelve editable controls share OnUpdate; the labels and btnReset are not wired,
            // so the dirty flag tracks only value changes.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            txtHeader.TextChanged += new System.EventHandler(OnUpdate);
            txtParamCode.TextChanged += new System.EventHandler(OnUpdate);
            txtUnits.TextChanged += new System.EventHandler(OnUpdate);
            txtMonthlyLimit.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
            chkbxAverage.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxMaximum.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxMinimum.CheckedChanged += new System.EventHandler(OnUpdate);
            rbNone.CheckedChanged += new System.EventHandler(OnUpdate);
            rbComposite.CheckedChanged += new System.EventHandler(OnUpdate);
            rbGrab.CheckedChanged += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The assignments below raise TextChanged and CheckedChanged; with this flag set,
                // OnUpdate ignores them, so loading never marks the dialog dirty.
                IsLoadingData = true;
                lblColumn.Text = "Column 13";
                lblColumnDescription.Text = "[user defined]";

                XmlNode xNode = null;
                // If the Column13 node is absent, only the two labels change and the controls keep
                // whatever values they already held.
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column13");
                if (xNode != null)
                {
                    // The three names are kept together in _flp, and the read-only box shows only
                    // its ToString form.
                    _flp = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "FacName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "LocName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Header");
                    txtParamCode.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ParamCode");
                    txtUnits.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Units");
                    txtMonthlyLimit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "MonthlyLimit");
                    int iValue;
                    // Decimal text that does not parse as an integer falls back to 0. A parsed
                    // value outside the control's range of 0 to 10 is clamped here, as
                    // NumericUpDown.Value would throw.
                    if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "Decimal"), out iValue))
                    {
                        // Worked example: text "15" gives Min(10, 15) = 10, then Max(0, 10) = 10;
                        // text "-3" gives Max(0, -3) = 0.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)iValue));
                    }
                    else
                    {
                        nupdnDecimal.Value = (decimal)0;
                    }
                    // Only the exact text "1" checks a box; "0", "true" or " 1" all leave it
                    // unchecked.
                    chkbxAverage.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ShowAvg").Equals("1");
                    chkbxMaximum.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ShowMax").Equals("1");
                    chkbxMinimum.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "ShowMin").Equals("1");
                    // Values 0, 1 and 2 select None, Composite and Grab. Any other integer, such
                    // as 3, leaves all three unchecked, the same as non-numeric text.
                    if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xNode, "SampType"), out iValue))
                    {
                        rbNone.Checked = iValue == 0;
                        rbComposite.Checked = iValue == 1;
                        rbGrab.Checked = iValue == 2;
                    }
                    else
                    {
                        rbNone.Checked = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked = false;
                    }
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Nodes are only overwritten, never created, so a child node missing from Column13
                // is skipped and that value is not saved. The same document instance is returned.
                XmlNode xCol = ReportSource.SelectSingleNode("CyvaRix/Data/Column13");
                if (xCol != null)
                {
                    XmlNode xNode;
                    XmlNode xNodeFac = xCol.SelectSingleNode("FacName");
                    XmlNode xNodeLoc = xCol.SelectSingleNode("LocName");
                    XmlNode xNodePar = xCol.SelectSingleNode("ParName");
                    // The three names are written only as a set; if any one of the nodes is
                    // missing, none of them is updated.
                    if (xNodeFac != null && xNodeLoc != null && xNodePar != null)
                    {
                        xNodeFac.InnerText = _flp.FacName;
                        xNodeLoc.InnerText = _flp.LocName;
                        xNodePar.InnerText = _flp.ParName;
                    }

                    xNode = xCol.SelectSingleNode("Header");
                    if (xNode != null) xNode.InnerText = txtHeader.Text;

                    xNode = xCol.SelectSingleNode("ParamCode");
                    if (xNode != null) xNode.InnerText = txtParamCode.Text;

                    xNode = xCol.SelectSingleNode("Units");
                    if (xNode != null) xNode.InnerText = txtUnits.Text;

                    xNode = xCol.SelectSingleNode("MonthlyLimit");
                    if (xNode != null) xNode.InnerText = txtMonthlyLimit.Text;

                    xNode = xCol.SelectSingleNode("Decimal");
                    if (xNode != null) xNode.InnerText = nupdnDecimal.Value.ToString();

                    xNode = xCol.SelectSingleNode("ShowAvg");
                    if (xNode != null) xNode.InnerText = chkbxAverage.Checked ? "1" : "0";

                    xNode = xCol.SelectSingleNode("ShowMax");
                    if (xNode != null) xNode.InnerText = chkbxMaximum.Checked ? "1" : "0";

                    xNode = xCol.SelectSingleNode("ShowMin");
                    if (xNode != null) xNode.InnerText = chkbxMinimum.Checked ? "1" : "0";

                    xNode = xCol.SelectSingleNode("SampType");
                    if (xNode != null)
                    {
                        // Uses the same 0/1/2 mapping that LoadData reads. With no button checked,
                        // the node is emptied, and on the next load that text fails the integer
                        // parse, so all three buttons stay unchecked.
                        if (rbNone.Checked) xNode.InnerText = "0";
                        else if(rbComposite.Checked) xNode.InnerText = "1";
                        else if(rbGrab.Checked) xNode.InnerText = "2";
                        else xNode.InnerText = null;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData is not set here, so each reset raises OnUpdate and marks the dialog
            // dirty. Unlike a load with an unreadable SampType, Clear selects None.
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            txtMonthlyLimit.Text = null;
            nupdnDecimal.Value = (decimal)0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // GetFLP receives the current selection; a null result leaves _flp and every control
            // unchanged.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // Decimal and Units are always replaced from the new parameter, overwriting any
                // values the user typed earlier.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
                // The header is taken from the parameter name only when it is empty, so a header
                // the user typed survives choosing a different parameter.
                if (string.IsNullOrEmpty(txtHeader.Text))
                    txtHeader.Text = _flp.ParName;
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Any change made while no load is in progress, including Clear and the picker, counts
            // as an edit.
            if (!IsLoadingData)
                IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. nupdnDecimal keeps the default Minimum of 0 and gets a Maximum of 10,
        /// the range LoadData clamps to. lblColumn's design-time text is replaced in LoadData, and
        /// atbLocationParameter is read-only, so it changes only through its button handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtParamCode = new System.Windows.Forms.TextBox();
            this.lblParamCode = new System.Windows.Forms.Label();
            this.txtMonthlyLimit = new System.Windows.Forms.TextBox();
            this.lblMonthlyLimit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxMinimum = new System.Windows.Forms.CheckBox();
            this.chkbxMaximum = new System.Windows.Forms.CheckBox();
            this.chkbxAverage = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbGrab = new System.Windows.Forms.RadioButton();
            this.rbComposite = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.lblColumnDescription = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 296);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(86, 231);
            this.txtUnits.MaxLength = 10;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(100, 20);
            this.txtUnits.TabIndex = 4;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 234);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 4;
            this.lblUnits.Text = "Units:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(20, 140);
            this.txtHeader.MaxLength = 100;
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(223, 45);
            this.txtHeader.TabIndex = 2;
            this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 124);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header:";
            // 
            // txtParamCode
            // 
            this.txtParamCode.Location = new System.Drawing.Point(86, 200);
            this.txtParamCode.MaxLength = 10;
            this.txtParamCode.Name = "txtParamCode";
            this.txtParamCode.Size = new System.Drawing.Size(100, 20);
            this.txtParamCode.TabIndex = 3;
            // 
            // lblParamCode
            // 
            this.lblParamCode.AutoSize = true;
            this.lblParamCode.Location = new System.Drawing.Point(12, 203);
            this.lblParamCode.Name = "lblParamCode";
            this.lblParamCode.Size = new System.Drawing.Size(68, 13);
            this.lblParamCode.TabIndex = 3;
            this.lblParamCode.Text = "Param Code:";
            // 
            // txtMonthlyLimit
            // 
            this.txtMonthlyLimit.Location = new System.Drawing.Point(86, 262);
            this.txtMonthlyLimit.MaxLength = 10;
            this.txtMonthlyLimit.Name = "txtMonthlyLimit";
            this.txtMonthlyLimit.Size = new System.Drawing.Size(100, 20);
            this.txtMonthlyLimit.TabIndex = 5;
            // 
            // lblMonthlyLimit
            // 
            this.lblMonthlyLimit.AutoSize = true;
            this.lblMonthlyLimit.Location = new System.Drawing.Point(12, 265);
            this.lblMonthlyLimit.Name = "lblMonthlyLimit";
            this.lblMonthlyLimit.Size = new System.Drawing.Size(71, 13);
            this.lblMonthlyLimit.TabIndex = 5;
            this.lblMonthlyLimit.Text = "Monthly Limit:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxMinimum);
            this.groupBox1.Controls.Add(this.chkbxMaximum);
            this.groupBox1.Controls.Add(this.chkbxAverage);
            this.groupBox1.Location = new System.Drawing.Point(68, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(85, 85);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Summary";
            // 
            // chkbxMinimum
            // 
            this.chkbxMinimum.AutoSize = true;
            this.chkbxMinimum.Location = new System.Drawing.Point(7, 56);
            this.chkbxMinimum.Name = "chkbxMinimum";
            this.chkbxMinimum.Size = new System.Drawing.Size(67, 17);
            this.chkbxMinimum.TabIndex = 2;
            this.chkbxMinimum.Text = "Minimum";
            this.chkbxMinimum.UseVisualStyleBackColor = true;
            // 
            // chkbxMaximum
            // 
            this.chkbxMaximum.AutoSize = true;
            this.chkbxMaximum.Location = new System.Drawing.Point(7, 38);
            this.chkbxMaximum.Name = "chkbxMaximum";
            this.chkbxMaximum.Size = new System.Drawing.Size(70, 17);
            this.chkbxMaximum.TabIndex = 1;
            this.chkbxMaximum.Text = "Maximum";
            this.chkbxMaximum.UseVisualStyleBackColor = true;
            // 
            // chkbxAverage
            // 
            this.chkbxAverage.AutoSize = true;
            this.chkbxAverage.Location = new System.Drawing.Point(7, 20);
            this.chkbxAverage.Name = "chkbxAverage";
            this.chkbxAverage.Size = new System.Drawing.Size(66, 17);
            this.chkbxAverage.TabIndex = 0;
            this.chkbxAverage.Text = "Average";
            this.chkbxAverage.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbGrab);
            this.groupBox2.Controls.Add(this.rbComposite);
            this.groupBox2.Controls.Add(this.rbNone);
            this.groupBox2.Location = new System.Drawing.Point(219, 350);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(85, 85);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sample Type";
            // 
            // rbGrab
            // 
            this.rbGrab.AutoSize = true;
            this.rbGrab.Location = new System.Drawing.Point(7, 56);
            this.rbGrab.Name = "rbGrab";
            this.rbGrab.Size = new System.Drawing.Size(48, 17);
            this.rbGrab.TabIndex = 2;
            this.rbGrab.TabStop = true;
            this.rbGrab.Text = "Grab";
            this.rbGrab.UseVisualStyleBackColor = true;
            // 
            // rbComposite
            // 
            this.rbComposite.AutoSize = true;
            this.rbComposite.Location = new System.Drawing.Point(7, 38);
            this.rbComposite.Name = "rbComposite";
            this.rbComposite.Size = new System.Drawing.Size(74, 17);
            this.rbComposite.TabIndex = 1;
            this.rbComposite.TabStop = true;
            this.rbComposite.Text = "Composite";
            this.rbComposite.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(7, 20);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(55, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "-none-";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // lblColumnDescription
            // 
            this.lblColumnDescription.AutoSize = true;
            this.lblColumnDescription.Location = new System.Drawing.Point(28, 22);
            this.lblColumnDescription.Name = "lblColumnDescription";
            this.lblColumnDescription.Size = new System.Drawing.Size(60, 13);
            this.lblColumnDescription.TabIndex = 0;
            this.lblColumnDescription.Text = "Description";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(86, 294);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmCol13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblColumnDescription);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtMonthlyLimit);
            this.Controls.Add(this.lblMonthlyLimit);
            this.Controls.Add(this.txtParamCode);
            this.Controls.Add(this.lblParamCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol13";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
