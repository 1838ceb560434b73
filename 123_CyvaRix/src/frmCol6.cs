/*
 * Edits the settings of one report column held in the XML document under CyvaRix/Data/Column6.
 * LoadData copies that node's child texts into the controls, and UpdateData writes the control
 * values back into the same child nodes. Any edit fires OnUpdate, which marks the dialog dirty
 * unless IsLoadingData is set, so LoadData raises that flag while it fills the controls. The
 * picker button and Clear replace the stored _flp. UpdateData writes the three name nodes from
 * _flp, not from the read-only text box that only displays it.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmCol6 : baseReportDialog
    {
        private IContainer components;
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
        /// Source of the FacName, LocName and ParName values that UpdateData writes. It is replaced
        /// as a whole by LoadData, by the picker button and by Clear.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// Handlers are attached after InitializeComponent, so the designer's initial values raise
        /// no OnUpdate calls.
        /// </summary>
        public frmCol6()
        {
            InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            txtMonthlyLimit.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
            rbNone.CheckedChanged += OnUpdate;
            rbComposite.CheckedChanged += OnUpdate;
            rbGrab.CheckedChanged +=OnUpdate;
        }

        /// <summary>
        /// With a null document nothing changes, not even the labels. If the Column6 node is
        /// missing, only the two labels are set and the controls keep their earlier values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Every assignment below fires a change event. This flag makes OnUpdate ignore
                // those events, and it must be cleared afterwards or later user edits would never
                // mark the dialog dirty.
                IsLoadingData = true;

                lblColumn.Text = "Column 6";
                lblColumnDescription.Text = "[user defined]";

                XmlNode n = null;

                n = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
                if (n != null)
                {
                    // _flp is built first so that its ToString supplies the text box contents.
                    _flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = n.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = n.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = n.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text = n.SelectNodeTextOrReportError("MonthlyLimit");

                    int i;
                    // The control accepts 0 to 10, so a value outside it loads as the nearest end.
                    // Text that is not an integer loads as 0.
                    if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out i))
                    {
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)i));
                        }
                    else
                    {
                        nupdnDecimal.Value = Decimal.Zero;
                    }

                    // Only the exact text "1" checks a box. "0", "true", " 1" or empty text all
                    // leave it unchecked.
                    chkbxAverage.Checked = n.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = n.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = n.SelectNodeTextOrReportError("ShowMin").Equals("1");

                    // Values 0, 1 and 2 each select one button. Any other integer, such as 3,
                    // leaves all three unchecked, the same as non-numeric text.
                    if (int.TryParse(n.SelectNodeTextOrReportError("SampType"), out i))
                    {
                        rbNone.Checked = (i == 0);
                        rbComposite.Checked = (i == 1);
                        rbGrab.Checked = (i == 2);
                    }
                    else
                    {
                        // With no button checked, UpdateData later takes its final else branch for
                        // SampType.
                        rbNone.Checked = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked = false;
                    }
                }

                IsLoadingData = false;
            }
        }



        /// <summary>
        /// Changes the given document in place and returns it, or returns null when given null.
        /// Only child nodes that already exist are written, and none are created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode n1;

                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
                if (n != null)
                {
                    n1 = n.SelectSingleNode("FacName");
                    XmlNode n2 = n.SelectSingleNode("LocName");
                    XmlNode n3 = n.SelectSingleNode("ParName");
                    // The three name nodes are written together or not at all, so a document
                    // holding only some of them is left unchanged.
                    if (n1 != null && n2 != null && n3 != null)
                    {
                        n1.InnerText = _flp.FacName;
                        n2.InnerText = _flp.LocName;
                        n3.InnerText = _flp.ParName;
                    }

                    n1 = n.SelectSingleNode("Header");
                    if (n1 != null)
                    {
                        n1.InnerText = txtHeader.Text;
                    }

                    n1 = n.SelectSingleNode("ParamCode");
                    if (n1 != null)
                    {
                        n1.InnerText = txtParamCode.Text;
                    }

                    n1 = n.SelectSingleNode("Units");
                    if (n1 != null)
                    {
                        n1.InnerText = txtUnits.Text;
                    }

                    n1 = n.SelectSingleNode("MonthlyLimit");
                    if (n1 != null)
                    {
                        n1.InnerText = txtMonthlyLimit.Text;
                    }

                    n1 = n.SelectSingleNode("Decimal");
                    if (n1 != null)
                    {
                        // For example, a value of 3 is written as "3", which LoadData's
                        // int.TryParse reads back.
                        n1.InnerText = nupdnDecimal.Value.ToString();
                    }

                    n1 = n.SelectSingleNode("ShowAvg");
                    if (n1 != null)
                    {
                        n1.InnerText = (chkbxAverage.Checked ? "1" : "0");
                    }

                    n1 = n.SelectSingleNode("ShowMax");
                    if (n1 != null)
                    {
                        n1.InnerText = (chkbxMaximum.Checked ? "1" : "0");
                    }

                    n1 = n.SelectSingleNode("ShowMin");
                    if (n1 != null)
                    {
                        n1.InnerText = (chkbxMinimum.Checked ? "1" : "0");
                    }

                    n1 = n.SelectSingleNode("SampType");
                    if (n1 != null)
                    {
                        // The branches map the buttons back to the same 0, 1, 2 codes that
                        // LoadData reads.
                        if (rbNone.Checked)
                        {
                            n1.InnerText = "0";
                        }
                        else if (rbComposite.Checked)
                        {
                            n1.InnerText = "1";
                        }
                        else if (rbGrab.Checked)
                        {
                            n1.InnerText = "2";
                        }
                        else
                        {
                            n1.InnerText = null;
                        }
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear does not set IsLoadingData, so its control changes go through OnUpdate and mark
        /// the dialog dirty while not loading. Unlike an unreadable SampType in LoadData, Clear
        /// leaves rbNone selected.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();

            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            txtMonthlyLimit.Text = null;

            nupdnDecimal.Value = Decimal.Zero;

            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;

            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

        /// <summary>
        /// A null result from GetFLP leaves everything unchanged. Otherwise the picked value
        /// overwrites the decimal and units fields, but it fills the header only when the header is
        /// empty, so a typed header is kept.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();

                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;

                if (string.IsNullOrEmpty(txtHeader.Text))
                {
                    txtHeader.Text = _flp.ParName;
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Only ever sets IsDirty to true and never clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. nupdnDecimal gets a Maximum of 10 and keeps the control's default
        /// Minimum of 0, which is the range LoadData clamps to. The column labels get placeholder
        /// text that LoadData overwrites. btnReset is left out of the tab order.
        /// atbLocationParameter is read-only, so its text changes only through code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.lblLocationParameter = new Label();
            this.btnReset = new Button();
            this.lblDecimal = new Label();
            this.txtUnits = new TextBox();
            this.lblUnits = new Label();
            this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new Label();
            this.txtParamCode = new TextBox();
            this.lblParamCode = new Label();
            this.txtMonthlyLimit = new TextBox();
            this.lblMonthlyLimit = new Label();
            this.groupBox1 = new GroupBox();
            this.chkbxMinimum = new CheckBox();
            this.chkbxMaximum = new CheckBox();
            this.chkbxAverage = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.rbGrab = new RadioButton();
            this.rbComposite = new RadioButton();
            this.rbNone = new RadioButton();
            this.lblColumnDescription = new Label();
            this.nupdnDecimal = new NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.TabStop = false;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new Point(12, 296);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new Point(86, 231);
            this.txtUnits.MaxLength = 10;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new Size(100, 20);
            this.txtUnits.TabIndex = 4;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new Point(12, 234);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new Size(34, 13);
            this.lblUnits.TabIndex = 4;
            this.lblUnits.Text = "Units:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new Point(20, 140);
            this.txtHeader.MaxLength = 100;
            this.txtHeader.MaxLines = 3;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new Size(223, 45);
            this.txtHeader.TabIndex = 2;
            this.txtHeader.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new Point(12, 124);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(45, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header:";
            // 
            // txtParamCode
            // 
            this.txtParamCode.Location = new Point(86, 200);
            this.txtParamCode.MaxLength = 10;
            this.txtParamCode.Name = "txtParamCode";
            this.txtParamCode.Size = new Size(100, 20);
            this.txtParamCode.TabIndex = 3;
            // 
            // lblParamCode
            // 
            this.lblParamCode.AutoSize = true;
            this.lblParamCode.Location = new Point(12, 203);
            this.lblParamCode.Name = "lblParamCode";
            this.lblParamCode.Size = new Size(68, 13);
            this.lblParamCode.TabIndex = 3;
            this.lblParamCode.Text = "Param Code:";
            // 
            // txtMonthlyLimit
            // 
            this.txtMonthlyLimit.Location = new Point(86, 262);
            this.txtMonthlyLimit.MaxLength = 10;
            this.txtMonthlyLimit.Name = "txtMonthlyLimit";
            this.txtMonthlyLimit.Size = new Size(100, 20);
            this.txtMonthlyLimit.TabIndex = 5;
            // 
            // lblMonthlyLimit
            // 
            this.lblMonthlyLimit.AutoSize = true;
            this.lblMonthlyLimit.Location = new Point(12, 265);
            this.lblMonthlyLimit.Name = "lblMonthlyLimit";
            this.lblMonthlyLimit.Size = new Size(71, 13);
            this.lblMonthlyLimit.TabIndex = 5;
            this.lblMonthlyLimit.Text = "Monthly Limit:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxMinimum);
            this.groupBox1.Controls.Add(this.chkbxMaximum);
            this.groupBox1.Controls.Add(this.chkbxAverage);
            this.groupBox1.Location = new Point(68, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(85, 85);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Summary";
            // 
            // chkbxMinimum
            // 
            this.chkbxMinimum.AutoSize = true;
            this.chkbxMinimum.Location = new Point(7, 56);
            this.chkbxMinimum.Name = "chkbxMinimum";
            this.chkbxMinimum.Size = new Size(67, 17);
            this.chkbxMinimum.TabIndex = 2;
            this.chkbxMinimum.Text = "Minimum";
            this.chkbxMinimum.UseVisualStyleBackColor = true;
            // 
            // chkbxMaximum
            // 
            this.chkbxMaximum.AutoSize = true;
            this.chkbxMaximum.Location = new Point(7, 38);
            this.chkbxMaximum.Name = "chkbxMaximum";
            this.chkbxMaximum.Size = new Size(70, 17);
            this.chkbxMaximum.TabIndex = 1;
            this.chkbxMaximum.Text = "Maximum";
            this.chkbxMaximum.UseVisualStyleBackColor = true;
            // 
            // chkbxAverage
            // 
            this.chkbxAverage.AutoSize = true;
            this.chkbxAverage.Location = new Point(7, 20);
            this.chkbxAverage.Name = "chkbxAverage";
            this.chkbxAverage.Size = new Size(66, 17);
            this.chkbxAverage.TabIndex = 0;
            this.chkbxAverage.Text = "Average";
            this.chkbxAverage.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbGrab);
            this.groupBox2.Controls.Add(this.rbComposite);
            this.groupBox2.Controls.Add(this.rbNone);
            this.groupBox2.Location = new Point(219, 350);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(85, 85);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sample Type";
            // 
            // rbGrab
            // 
            this.rbGrab.AutoSize = true;
            this.rbGrab.Location = new Point(7, 56);
            this.rbGrab.Name = "rbGrab";
            this.rbGrab.Size = new Size(48, 17);
            this.rbGrab.TabIndex = 2;
            this.rbGrab.TabStop = true;
            this.rbGrab.Text = "Grab";
            this.rbGrab.UseVisualStyleBackColor = true;
            // 
            // rbComposite
            // 
            this.rbComposite.AutoSize = true;
            this.rbComposite.Location = new Point(7, 38);
            this.rbComposite.Name = "rbComposite";
            this.rbComposite.Size = new Size(74, 17);
            this.rbComposite.TabIndex = 1;
            this.rbComposite.TabStop = true;
            this.rbComposite.Text = "Composite";
            this.rbComposite.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new Point(7, 20);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new Size(55, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "-none-";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // lblColumnDescription
            // 
            this.lblColumnDescription.AutoSize = true;
            this.lblColumnDescription.Location = new Point(28, 22);
            this.lblColumnDescription.Name = "lblColumnDescription";
            this.lblColumnDescription.Size = new Size(60, 13);
            this.lblColumnDescription.TabIndex = 0;
            this.lblColumnDescription.Text = "Description";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new Point(86, 294);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmCol6
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 535);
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
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmCol6";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
