/*
 * Edits the settings of one report column stored under CyvaRix/Data/Column8 of an XML report
 * document. LoadData copies that node's child texts into the controls while IsLoadingData is set,
 * so the change events it triggers do not mark the dialog dirty. UpdateData writes the control
 * values back into child nodes that already exist and returns the same document. The picker button
 * on the location box replaces the stored facility/location/parameter selection and fills in
 * decimals, units and an empty header. Each input control's change event goes to OnUpdate, which
 * sets IsDirty once loading has finished.
 */
namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Column 8 parameter.
    /// </summary>
    public class frmCol8 : baseReportDialog
    {
        /// <summary>
        /// Disposed in Dispose only when non-null; InitializeComponent here never assigns it.
        /// </summary>
        private IContainer components = null;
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

        /// <summary>
        /// Facility, Location, Parameter.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// Initializes a new instance of the <see cref="frmCol8"/> class.
        /// </summary>
        public frmCol8()
        {
            // Must come first because it creates the controls; subscribing to their events before
            // this would dereference null fields.
            this.InitializeComponent();

            // Register Change Event Handlers
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtParamCode.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMonthlyLimit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxAverage.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxMaximum.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxMinimum.CheckedChanged += new System.EventHandler(this.OnUpdate);
            // All three radio buttons sit in groupBox2, so checking one unchecks another and one
            // click raises OnUpdate twice; that is harmless because OnUpdate only sets a flag.
            this.rbNone.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbComposite.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbGrab.CheckedChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// This is invoked when the dialog is created.
        /// </summary>
        /// <param name="ReportSource">XML document consisting of report parameters.</param>
        /// <param name="ItemID">Item ID of the custom list label.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is ignored entirely, so neither the labels nor the loading flag
            // change.
            if (ReportSource != null)
            {
                // Every control assignment below raises a change event; with this flag set,
                // OnUpdate leaves IsDirty alone until the flag is cleared at the end.
                this.IsLoadingData = true;

                this.lblColumn.Text = "Column 8";
                this.lblColumnDescription.Text = "[user defined]";

                XmlNode xmlParamNode = null;

                // Every column dialog reads its own node under CyvaRix/Data. If Column8 is
                // missing, the labels are set but no control is touched.
                xmlParamNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
                if (xmlParamNode != null)
                {
                    // The selection is rebuilt from the three name nodes and shown through
                    // FLP.ToString in the read-only box; UpdateData later saves from this object,
                    // not from the box text.
                    this._flp = new FLP(
                        XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "FacName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "LocName"),
                        XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();

                    this.txtHeader.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "Header");
                    this.txtParamCode.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "ParamCode");
                    this.txtUnits.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "Units");
                    this.txtMonthlyLimit.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "MonthlyLimit");
                    // Parsed values are clamped to the control's range of 0 to 10 before being
                    // assigned, because an out-of-range Value would not be accepted. For example,
                    // "15" gives Min(10, 15) = 10, then Max(0, 10) = 10; "-3" gives 0; text that
                    // is not an integer also gives 0.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "Decimal"), out int number))
                    {
                        this.nupdnDecimal.Value = System.Math.Max(this.nupdnDecimal.Minimum, System.Math.Min(this.nupdnDecimal.Maximum, (decimal)number));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks a box; "0", "true" or an empty string leave
                    // it unchecked. This matches the "1"/"0" that UpdateData writes.
                    this.chkbxAverage.Checked = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "ShowAvg").Equals("1");
                    this.chkbxMaximum.Checked = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "ShowMax").Equals("1");
                    this.chkbxMinimum.Checked = XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "ShowMin").Equals("1");
                    // The values 0, 1 and 2 select None, Composite and Grab. Any other integer,
                    // such as 3, leaves all three unchecked, the same as unparsable text in the
                    // else branch.
                    if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(xmlParamNode, "SampType"), out number))
                    {
                        rbNone.Checked = number == 0;
                        rbComposite.Checked = number == 1;
                        rbGrab.Checked = number == 2;
                    }
                    else
                    {
                        this.rbNone.Checked = false;
                        this.rbComposite.Checked = false;
                        this.rbGrab.Checked = false;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// This is invoked when the dialog is saved.
        /// </summary>
        /// <param name="ReportSource">XML document consisting of report parameters.</param>
        /// <param name="ItemID">Item ID of the custom list label.</param>
        /// <returns>Returns and XmlDocument with updated parameters.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is passed straight back to the caller.
            if (ReportSource != null)
            {
                XmlNode xmlParamNode;

                // Save Form Data to XML
                xmlParamNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
                // If Column8 is missing, nothing is written and control falls through to the final
                // return with the document unchanged.
                if (xmlParamNode != null)
                {
                    XmlNode xmlChildNode = xmlParamNode.SelectSingleNode("FacName");
                    XmlNode xmlChildNode1 = xmlParamNode.SelectSingleNode("LocName");
                    XmlNode xmlChildNode2 = xmlParamNode.SelectSingleNode("ParName");

                    // The three names are written together or not at all, so a node set that lacks
                    // one of them is never given a partial selection.
                    if (xmlChildNode != null && xmlChildNode1 != null && xmlChildNode2 != null)
                    {
                        xmlChildNode.InnerText = this._flp.FacName;
                        xmlChildNode1.InnerText = this._flp.LocName;
                        xmlChildNode2.InnerText = this._flp.ParName;
                    }

                    // Each remaining field is written only when its node already exists; missing
                    // nodes are not created.
                    xmlChildNode = xmlParamNode.SelectSingleNode("Header");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.txtHeader.Text;
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("ParamCode");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.txtParamCode.Text;
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("Units");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.txtUnits.Text;
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("MonthlyLimit");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.txtMonthlyLimit.Text;
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("Decimal");
                    if (xmlChildNode != null)
                    {
                        // The value is always whole because the control shows no decimal places,
                        // so 3 is written as "3", which LoadData's int.TryParse reads back.
                        xmlChildNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("ShowAvg");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.chkbxAverage.Checked ? "1" : "0";
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("ShowMax");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.chkbxMaximum.Checked ? "1" : "0";
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("ShowMin");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = this.chkbxMinimum.Checked ? "1" : "0";
                    }

                    xmlChildNode = xmlParamNode.SelectSingleNode("SampType");
                    if (xmlChildNode != null)
                    {
                        // The checks run in order and the first checked button decides the value,
                        // giving the same 0/1/2 mapping that LoadData reads.
                        if (this.rbNone.Checked)
                        {
                            xmlChildNode.InnerText = "0";
                        }
                        else if (this.rbComposite.Checked)
                        {
                            xmlChildNode.InnerText = "1";
                        }
                        else if (this.rbGrab.Checked)
                        {
                            xmlChildNode.InnerText = "2";
                        }
                        else
                        {
                            // When no button is checked, the node's text is cleared. On reload,
                            // int.TryParse fails on the empty text and all three buttons stay
                            // unchecked, so this state survives a save and load.
                            xmlChildNode.InnerText = null;
                        }
                    }

                    // The document is modified in place and the same instance is returned on both
                    // paths.
                    return ReportSource;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clears out the parameters.
        /// </summary>
        public override void Clear()
        {
            // Clear does not set IsLoadingData, so each reset control raises OnUpdate and marks
            // the dialog dirty. A fresh FLP means the next UpdateData writes FLP's default names.
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.txtParamCode.Text = null;
            this.txtUnits.Text = null;
            this.txtMonthlyLimit.Text = null;
            this.nupdnDecimal.Value = 0;
            this.chkbxAverage.Checked = false;
            this.chkbxMaximum.Checked = false;
            this.chkbxMinimum.Checked = false;
            // Unlike an unparsable SampType in LoadData, which unchecks all three buttons, a reset
            // selects None, so a later save writes "0".
            this.rbNone.Checked = true;
            this.rbComposite.Checked = false;
            this.rbGrab.Checked = false;
        }

        /// <summary>
        /// Event handler for Click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves every field
            // untouched.
            var flp = this.GetFLP(this._flp);
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
                // The chosen parameter's decimal places and units overwrite whatever the user had
                // typed.
                this.nupdnDecimal.Value = this._flp.Decimal;
                this.txtUnits.Text = this._flp.Units;
                // An existing header is kept. Only an empty header is filled with the parameter
                // name.
                if (string.IsNullOrEmpty(this.txtHeader.Text))
                {
                    this.txtHeader.Text = this._flp.ParName;
                }
            }
        }

        /// <summary>
        /// Event handler for Click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset does not reload from the document; it clears the controls to their defaults
            // through Clear.
            this.Clear();
        }

        /// <summary>
        /// Event handler for changing controls.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Changes made during LoadData are ignored, so only user edits, resets and picker
            // selections count as changes.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing check ensures managed components are released only during an explicit
            // Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize components.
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
            // frmCol8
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
            this.Name = "frmCol8";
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
    }
}
