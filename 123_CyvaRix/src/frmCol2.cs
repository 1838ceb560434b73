/*
 * A WinForms panel, built on baseReportDialog, edits the CyvaRix/Data/Column2 node of a report
 * document. LoadData fills the controls from that node, and the IsLoadingData flag stops OnUpdate
 * from marking the panel dirty while it does so. After that, every user edit raises IsDirty. The
 * location-parameter button replaces the shared _flp selection through GetFLP. UpdateData writes
 * back only the three FLP names and the Decimal value; header, code, units, limit, summary flags
 * and sample type are loaded but never written.
 */
namespace CyvaRix{
    #region using

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using ZendeLia;

    #endregion

    /// <summary>
    /// Settings panel for report column 2. It loads the column's values from the
    /// CyvaRix/Data/Column2 node of the report XML and writes the chosen FLP and decimal places
    /// back to that node.
    /// </summary>
    public class frmCol2 : baseReportDialog
    {
        #region Private Member Variables

        /// <summary>
        /// LoadData, the picker handler and Clear each replace this selection, and UpdateData
        /// copies its three names into the XML.
        /// </summary>
        private FLP _flp = new FLP(); // ZendeLia Facility-Location-Parameter ID
        private System.ComponentModel.Container components = null;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblDecimal;
        private TextBox txtUnits;
        private Label lblUnits;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private Label lblHeader;
        private TextBox txtParamCode;
        private Label lblParamCode;
        private TextBox txtMonthlyLimit;
        private Label lblMonthlyLimit;
        private GroupBox groupBox1;
        private CheckBox chkbxMinimum;
        private CheckBox chkbxMaximum;
        private CheckBox chkbxAverage;
        private GroupBox groupBox2;
        private RadioButton rbGrab;
        private RadioButton rbComposite;
        private RadioButton rbNone;
        private Label lblColumnDescription;
        private NumericUpDown nupdnDecimal;
        #endregion

        #region Public Properties
        #endregion

        #region Public Methods

        public frmCol2()
        {
            // This call must come first, because the handlers below attach to controls that it
            // creates.
            InitializeComponent();

            // register event handlers
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtParamCode.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            txtMonthlyLimit.TextChanged += new EventHandler(OnUpdate);
            // Value and check changes are wired as well as text changes, so any control change
            // reaches OnUpdate, including controls in the group boxes the designer hides.
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            chkbxAverage.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMaximum.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMinimum.CheckedChanged += new EventHandler(OnUpdate);
            rbNone.CheckedChanged += new EventHandler(OnUpdate);
            rbComposite.CheckedChanged += new EventHandler(OnUpdate);
            rbGrab.CheckedChanged += new EventHandler(OnUpdate);
        }

        /// Load XML Data
        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            // With a null document nothing happens, and the controls keep their previous values.
            if (ReportSource != null)
            {
                // Filling the controls below raises their change events; this flag keeps OnUpdate
                // from treating that as a user edit.
                IsLoadingData = true;

                // The labels are set before the node lookup, so they show even when Column2 is
                // absent.
                lblColumn.Text = "Column 2";
                lblColumnDescription.Text = "\"Operator Time On Site\"";

                XmlNode nColumnData = null;
                nColumnData = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                // If the node is missing, the fields keep whatever they held before this call.
                if (nColumnData != null)
                {
                    _flp =  new FLP(nColumnData.SelectNodeTextOrReportError("FacName"), 
                                        nColumnData.SelectNodeTextOrReportError("LocName"), 
                                            nColumnData.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = nColumnData.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = nColumnData.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = nColumnData.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text = nColumnData.SelectNodeTextOrReportError("MonthlyLimit");

                    // set the Value of the decimal points
                    int valNum;
                    if (Int32.TryParse(nColumnData.SelectNodeTextOrReportError("Decimal"), out valNum))
                    {
                        // A value outside the control's range of 0 to 10, which is set in the
                        // designer, is brought to the nearest end. Missing or non-numeric text
                        // falls back to 0.
                        nupdnDecimal.Value = System.Math.Max(nupdnDecimal.Minimum, System.Math.Min(nupdnDecimal.Maximum, (decimal)valNum));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // set the check box values
                    chkbxAverage.Checked = (nColumnData.SelectNodeTextOrReportError("ShowAvg").Equals("1")) ? true : false;
                    // Each flag is checked only when its node text is exactly "1"; text such as
                    // "0", "true", " 1" or empty leaves the box unchecked.
                    chkbxMaximum.Checked = (nColumnData.SelectNodeTextOrReportError("ShowMax").Equals("1")) ? true : false;
                    chkbxMinimum.Checked = (nColumnData.SelectNodeTextOrReportError("ShowMin").Equals("1")) ? true : false;

                    // set the radio button values
                    if (Int32.TryParse(nColumnData.SelectNodeTextOrReportError("SampType"), out valNum))
                    {
                        // SampType 0, 1 and 2 select None, Composite and Grab. Any other number,
                        // such as 5, leaves all three unchecked.
                        rbNone.Checked = (valNum == 0) ? true : false;
                        rbComposite.Checked = (valNum == 1) ? true : false;
                        rbGrab.Checked = (valNum == 2) ? true : false;
                    }
                    else
                    {
                        // Non-numeric text also leaves no button selected, unlike Clear, which
                        // selects None.
                        rbNone.Checked = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked = false;
                    }
                }
                // The flag is cleared here so that later user edits mark the panel dirty again.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// The document is changed in place and the same instance is returned; a null document
        /// comes back as null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nChild;
                XmlNode nColumnData = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                // Only the names and Decimal are updated here, and a child node that is absent is
                // not created.
                if (nColumnData != null)
                {
                    // Update Facility, Location & Parameter names (using the FLP object)
                    XmlNode facName = nColumnData.SelectSingleNode("FacName");
                    XmlNode locName = nColumnData.SelectSingleNode("LocName");
                    XmlNode parName = nColumnData.SelectSingleNode("ParName");
                    // All three name nodes must exist; if any is missing, none is written, so the
                    // names never go partly updated.
                    if (facName != null && locName != null && parName != null)
                    {
                        facName.InnerText = _flp.FacName;
                        locName.InnerText = _flp.LocName;
                        parName.InnerText = _flp.ParName;
                    }

                    // Decimal
                    nChild = nColumnData.SelectSingleNode("Decimal");
                    if (nChild != null)
                    {
                        // The control allows no decimal places, so a setting of 3 is written as
                        // "3".
                        nChild.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }


        /// <summary>
        /// This resets the selection, the decimal value and the flags, and selects None. Header,
        /// code, units and limit text are left as they are. Because IsLoadingData is false, any
        /// value that changes here marks the panel dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

        #endregion

        #region Private Methods

        #endregion

        #region Event Handlers

        /**** TextBox with a Button Event Handler - opens the Parameter Selection Dialog ****/
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // open the Column Selection form as a Dialog
            FLP flp = GetFLP(_flp);

            // user clicked ok
            if (flp != null)
            {
                // GetFLP returns null on cancel, which the check above treats as no change, so the
                // current selection stays.
                _flp = flp;

                // display the parameter name (and units)
                atbLocationParameter.Text = _flp.ToString();
                // Unlike LoadData, this assigns without clamping, so the picker's Decimal must lie
                // within 0 to 10 for the control to accept it. The text and value changes also
                // mark the panel dirty.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        /// <summary>
        /// Reset means the same partial reset that Clear performs.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// One handler serves every input control. It only raises IsDirty and never lowers it, so
        /// clearing the flag is left to other code.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and the base class
        /// then releases the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.txtUnits.Enabled = false;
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
            this.txtHeader.Enabled = false;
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
            this.txtParamCode.Enabled = false;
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
            this.txtMonthlyLimit.Enabled = false;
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
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(68, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(85, 85);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Summary";
            this.groupBox1.Visible = false;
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
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(219, 350);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(85, 85);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sample Type";
            this.groupBox2.Visible = false;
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
            // frmCol2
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
            this.Name = "frmCol2";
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
