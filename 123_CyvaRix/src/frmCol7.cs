/*
 * Edits the CyvaRix/Data/Column7 node of a report definition XML document through a panel of
 * WinForms controls. LoadData copies the node's child elements into the controls while
 * IsLoadingData is set, so the change handlers wired in the constructor do not mark the page
 * dirty. After that, user edits go through OnUpdate and set IsDirty. UpdateData writes the control
 * values back, but only into child elements that already exist, and returns the same document. The
 * _flp field holds the three name values shared by LoadData, the picker button, Clear and
 * UpdateData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for report column 7, kept in the CyvaRix/Data/Column7 node of the report
    /// definition.
    /// </summary>
    public class frmCol7 : baseReportDialog
    {
        #region designer methods   

        private System.ComponentModel.IContainer components = null;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// nupdnDecimal gets a Maximum of 10 and keeps the default Minimum of 0, and LoadData's
        /// clamp depends on that range. The three radio buttons share groupBox2, so checking one
        /// unchecks the others.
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
            this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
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
            // frmCol7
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
            this.Name = "frmCol7";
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

        /// <summary>
        /// Starts as an empty FLP so the picker and UpdateData have a value before any load.
        /// LoadData, the picker and Clear replace this object rather than change it.
        /// </summary>
        FLP _flp = new FLP();

        public frmCol7()
        {
            InitializeComponent();

            // Every editable control is routed to OnUpdate, so any change after loading marks the
            // page dirty. A control added without being wired here will not set IsDirty when
            // edited.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtParamCode.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            txtMonthlyLimit.TextChanged += new EventHandler(OnUpdate);

            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);

            chkbxAverage.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMaximum.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMinimum.CheckedChanged += new EventHandler(OnUpdate);

            rbNone.CheckedChanged += new EventHandler(OnUpdate);
            rbComposite.CheckedChanged += new EventHandler(OnUpdate);
            rbGrab.CheckedChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Does nothing for a null document. If the Column7 node is missing, only the two labels
        /// change and the controls keep their earlier values. ItemID is not used.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any control is touched, so OnUpdate ignores the TextChanged and
                // CheckedChanged events these assignments raise.
                IsLoadingData = true;

                lblColumn.Text = "Column 7";
                lblColumnDescription.Text = "[user defined]";

                // Find the Column Node
                XmlNode ndColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");

                if (ndColumn != null)
                {
                    // Rebuilds _flp from the three name elements, so UpdateData writes these same
                    // names back unless the picker replaces them.
                    _flp = new FLP(ndColumn.SelectNodeTextOrReportError("FacName"), ndColumn.SelectNodeTextOrReportError("LocName"), ndColumn.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    txtHeader.Text = ndColumn.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = ndColumn.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = ndColumn.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text = ndColumn.SelectNodeTextOrReportError("MonthlyLimit");

                    int decNum;

                    // A missing or non-numeric Decimal falls back to 0. A parsed value above 10 or
                    // below 0 is outside the spinner's range of 0 to 10, so it is brought to the
                    // nearest end.
                    if (Int32.TryParse(ndColumn.SelectNodeTextOrReportError("Decimal"), out decNum))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)decNum));
                    else
                        nupdnDecimal.Value = 0;

                    // Only the exact text "1" checks a box; text such as "true" or " 1" leaves it
                    // unchecked.
                    chkbxAverage.Checked = ndColumn.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = ndColumn.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = ndColumn.SelectNodeTextOrReportError("ShowMin").Equals("1");

                    // For example, SampType "1" checks only rbComposite. "5" parses but matches
                    // none, so all three buttons end up unchecked, the same as for non-numeric
                    // text.
                    if (Int32.TryParse(ndColumn.SelectNodeTextOrReportError("SampType"), out decNum))
                    {
                        rbNone.Checked = decNum == 0;
                        rbComposite.Checked = decNum == 1;
                        rbGrab.Checked = decNum == 2;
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

        /// <summary>
        /// Writes only into elements that are present: a missing element is skipped, not created. A
        /// null document or a missing Column7 node leaves the document unchanged. The instance
        /// passed in is the one returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;

                // Find the Column Node
                XmlNode ndColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");

                if (ndColumn != null)
                {
                    XmlNode nodeFac = ndColumn.SelectSingleNode("FacName");
                    XmlNode nodeLoc = ndColumn.SelectSingleNode("LocName");
                    XmlNode nodePar = ndColumn.SelectSingleNode("ParName");
                    // The three names are written as a set: if any of the three elements is
                    // absent, none of them is updated.
                    if (nodeFac != null && nodeLoc != null && nodePar != null)
                    {
                        nodeFac.InnerText = _flp.FacName;
                        nodeLoc.InnerText = _flp.LocName;
                        nodePar.InnerText = _flp.ParName;
                    }


                    node = ndColumn.SelectSingleNode("Header");
                    if (node != null)
                        node.InnerText = txtHeader.Text;

                    node = ndColumn.SelectSingleNode("ParamCode");
                    if (node != null)
                        node.InnerText = txtParamCode.Text;

                    node = ndColumn.SelectSingleNode("Units");
                    if (node != null)
                        node.InnerText = txtUnits.Text;

                    node = ndColumn.SelectSingleNode("MonthlyLimit");
                    if (node != null)
                        node.InnerText = txtMonthlyLimit.Text;

                    // Writes the spinner's value as text, so the saved value stays within the 0 to
                    // 10 range that LoadData reads back.
                    node = ndColumn.SelectSingleNode("Decimal");
                    if (node != null)
                        node.InnerText = nupdnDecimal.Value.ToString();

                    node = ndColumn.SelectSingleNode("ShowAvg");
                    if (node != null)
                        node.InnerText = chkbxAverage.Checked ? "1" : "0";

                    node = ndColumn.SelectSingleNode("ShowMax");
                    if (node != null)
                        node.InnerText = chkbxMaximum.Checked ? "1" : "0";

                    node = ndColumn.SelectSingleNode("ShowMin");
                    if (node != null)
                        node.InnerText = chkbxMinimum.Checked ? "1" : "0";

                    // The first checked button wins. When none is checked, as after a SampType
                    // value LoadData could not match, the final else branch runs.
                    node = ndColumn.SelectSingleNode("SampType");
                    if (node != null)
                        if (rbNone.Checked)
                            node.InnerText = "0";
                        else if (rbComposite.Checked)
                            node.InnerText = "1";
                        else if (rbGrab.Checked)
                            node.InnerText = "2";
                        else
                            node.InnerText = null;
                }
            }

            return ReportSource;
        }



        #region user interface

        /// <summary>
        /// Restores the defaults: empty text boxes, Decimal 0, no summaries and sample type -none-.
        /// Clear does not set IsLoadingData, so each control that actually changes raises OnUpdate
        /// and marks the page dirty unless a caller has set the flag.
        /// </summary>
        override public void Clear()
        {
            _flp = new FLP();

            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            txtMonthlyLimit.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
            // Checking rbNone already unchecks its two siblings in groupBox2; the next two lines
            // state that outcome explicitly.
            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

        /// <summary>
        /// GetFLP receives the current selection, and a null result leaves everything unchanged. A
        /// new selection overwrites the spinner and the units box. The header is filled from
        /// ParName only when it is empty, so text the user typed is kept.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP tmpFLP = GetFLP(_flp);

            if (tmpFLP != null)
            {
                _flp = tmpFLP;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;

                if (String.IsNullOrEmpty(txtHeader.Text))
                    txtHeader.Text = _flp.ParName;
            }
        }

        /// <summary>
        /// Clears only the controls and _flp; the XML document changes only when UpdateData runs.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared handler for every wired control. The flag is set only during LoadData, so changes
        /// from the user or the picker set IsDirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        #endregion
    }
}
