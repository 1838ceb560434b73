/*
 * Edits the Column8 entry of a report XML document. Unlike Column1, this entry also carries
 * ShowAvg, ShowMax and ShowMin flags and a param code that is written back. LoadData fills the
 * controls from the Column8 child nodes under IsLoadingData, UpdateData writes each control into
 * its existing node, and Clear empties everything. The facility, location and parameter names are
 * kept in _flp, which is set by LoadData or by the picker behind the read-only location box. The
 * picker also fills units, decimals and an empty header from the chosen parameter.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol8 : baseReportDialog
    {
        /// <summary>
        /// Source of the three names UpdateData writes. It is replaced by LoadData, the picker and
        /// Clear, and starts as an empty FLP.
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol8()
        {
            InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate; 
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            // The three summary checkboxes join the text and decimal controls, so toggling any of
            // them marks the dialog dirty outside of loading.
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
        }

        /// <summary>
        /// Fills the controls from CyvaRix/Data/Column8. If ReportSource is null nothing changes.
        /// If the Column8 node is missing, the controls keep whatever they held before.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID /* not used */ )
        {
            if (ReportSource != null)
            {
                // Raised before the controls are filled so that the eight change handlers do not
                // set IsDirty for data that was only just loaded.
                IsLoadingData = true;

                lblColumn.Text = "Column 8";
                lblColumnDescription.Text = "[user defined]";
                
                XmlNode moColumn = null;

                moColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
                if (moColumn != null)
                {
                    // The names are read one by one and combined into a single FLP; the location
                    // box shows only its ToString form.
                    _flp = new ZendeLia.FLP(
                        moColumn.SelectNodeTextOrReportError("FacName"),
                        moColumn.SelectNodeTextOrReportError("LocName"),
                        moColumn.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = moColumn.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = moColumn.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = moColumn.SelectNodeTextOrReportError("Units");
                    int decimalValue;
                    // A missing or non-numeric Decimal falls back to 0. The control accepts 0 to
                    // 10, so a stored value outside that range is held to it.
                    if (int.TryParse(moColumn.SelectNodeTextOrReportError("Decimal"), out decimalValue))
                    {
                        // With the designer range 0 to 10, a stored "15" becomes Min(10, 15) = 10
                        // and "-2" becomes Max(0, -2) = 0, keeping Value inside what the control
                        // accepts.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimalValue));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                    // A box is checked only when its node text is exactly "1"; "0", "true" or any
                    // other text leaves it unchecked.
                    chkbxAverage.Checked = moColumn.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = moColumn.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = moColumn.SelectNodeTextOrReportError("ShowMin").Equals("1");
                }

                // Lowered after all controls are set, so later edits count as user changes.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Modifies the existing Column8 child nodes in place and returns the same document. A null
        /// document or a missing Column8 returns it untouched, and nodes that are absent are
        /// skipped rather than created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID /* not used */ )
        {
            if (ReportSource != null)
            {
                XmlNode moColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column8");
                if (moColumn != null)
                {
                    XmlNode moNode;
                    
                    moNode = moColumn.SelectSingleNode("FacName");
                    XmlNode moNode2 = moColumn.SelectSingleNode("LocName");
                    XmlNode moNode3 = moColumn.SelectSingleNode("ParName");
                    // Facility, location and parameter are written together or not at all: one
                    // missing node stops all three from being updated.
                    if (moNode != null && moNode2 != null && moNode3 != null)
                    {
                        moNode.InnerText = _flp.FacName;
                        moNode2.InnerText = _flp.LocName;
                        moNode3.InnerText = _flp.ParName;
                    }

                    moNode = moColumn.SelectSingleNode("Header");
                    if (moNode != null)
                    {
                        moNode.InnerText = txtHeader.Text;
                    }

                    // Unlike Column1, the param code here is editable and is saved back.
                    moNode = moColumn.SelectSingleNode("ParamCode");
                    if (moNode != null)
                    {
                        moNode.InnerText = txtParamCode.Text;
                    }

                    moNode = moColumn.SelectSingleNode("Units");
                    if (moNode != null)
                    {
                        moNode.InnerText = txtUnits.Text;
                    }

                    moNode = moColumn.SelectSingleNode("Decimal");
                    if (moNode != null)
                    {
                        moNode.InnerText = nupdnDecimal.Value.ToString();
                    }

                    moNode = moColumn.SelectSingleNode("ShowAvg");
                    if (moNode != null)
                    {
                        // Flags are written as "1" or "0", the form LoadData tests for, so a load
                        // and save cycle keeps each flag as it was.
                        moNode.InnerText = (chkbxAverage.Checked == true ? "1" : "0");
                    }

                    moNode = moColumn.SelectSingleNode("ShowMax");
                    if (moNode != null)
                    {
                        moNode.InnerText = (chkbxMaximum.Checked == true ? "1" : "0");
                    }

                    moNode = moColumn.SelectSingleNode("ShowMin");
                    if (moNode != null)
                    {
                        moNode.InnerText = (chkbxMinimum.Checked == true ? "1" : "0");
                    }
                }
            }

            return (ReportSource);
        }

        /// <summary>
        /// Every control is reset, including txtParamCode and the three flags. Because
        /// IsLoadingData is not raised, each change fires OnUpdate and sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed in. A null result means nothing was chosen, and _flp
            // and the controls stay as they were.
            var tFLP = GetFLP(_flp);

            if (tFLP != null)
            {
                _flp = tFLP;
                atbLocationParameter.Text = _flp.ToString();
                // Decimals and units always take the chosen parameter's values, replacing anything
                // typed before.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
                // The parameter description is used only when the header is empty. For example, a
                // typed header "Flow" survives choosing a new parameter, while an empty header
                // becomes that parameter's ParDesc.
                if (string.IsNullOrEmpty(txtHeader.Text))
                {
                    txtHeader.Text = _flp.ParDesc;
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the controls and _flp are cleared; the document is untouched until UpdateData
            // runs.
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Handler changes while LoadData runs are ignored; user edits, Clear and the picker
            // set IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        // ---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called explicitly with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header here takes up to three lines and stays enabled, param code is editable, the
        /// three summary checkboxes sit in a group box, and the decimal box allows 0 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtParamCode = new System.Windows.Forms.TextBox();
            this.lblParamCode = new System.Windows.Forms.Label();
            this.lblColumnDescription = new System.Windows.Forms.Label();
            this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxMinimum = new System.Windows.Forms.CheckBox();
            this.chkbxMaximum = new System.Windows.Forms.CheckBox();
            this.chkbxAverage = new System.Windows.Forms.CheckBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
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
            // lblColumnDescription
            // 
            this.lblColumnDescription.AutoSize = true;
            this.lblColumnDescription.Location = new System.Drawing.Point(28, 22);
            this.lblColumnDescription.Name = "lblColumnDescription";
            this.lblColumnDescription.Size = new System.Drawing.Size(60, 13);
            this.lblColumnDescription.TabIndex = 0;
            this.lblColumnDescription.Text = "Description";
            // 
            // txtUnits
            // 
            this.txtUnits.AcceptsReturn = true;
            this.txtUnits.Location = new System.Drawing.Point(86, 231);
            this.txtUnits.MaxLength = 100;
            this.txtUnits.MaxLines = 2;
            this.txtUnits.Multiline = true;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(100, 34);
            this.txtUnits.TabIndex = 4;
            this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxMinimum);
            this.groupBox1.Controls.Add(this.chkbxMaximum);
            this.groupBox1.Controls.Add(this.chkbxAverage);
            this.groupBox1.Location = new System.Drawing.Point(86, 322);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(85, 85);
            this.groupBox1.TabIndex = 6;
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
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 234);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 4;
            this.lblUnits.Text = "Units:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 279);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 5;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(86, 277);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmCol8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblColumnDescription);
            this.Controls.Add(this.txtParamCode);
            this.Controls.Add(this.lblParamCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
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
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
