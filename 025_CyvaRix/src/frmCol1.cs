/*
 * Edits the Column1 entry of a report XML document. LoadData copies the FacName, LocName and
 * ParName values, header, param code, units and decimal count into the controls, and UpdateData
 * writes the edited values back into the same nodes. The chosen facility, location and parameter
 * live in _flp rather than in a control: the read-only location box only shows _flp.ToString(),
 * and UpdateData takes the names from _flp. The edit events wired in the constructor go to
 * OnUpdate, which sets IsDirty except while LoadData holds IsLoadingData true.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol1 : baseReportDialog
    {
        /// <summary>
        /// Holds the facility, location and parameter names that UpdateData writes out. It starts
        /// as an empty FLP and is replaced by LoadData, by the picker button and by Clear.
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol1()
        {
            InitializeComponent();

            // Any change to these five controls marks the dialog dirty through OnUpdate, including
            // changes made from code, which is why LoadData raises IsLoadingData first.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate; 
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        /// <summary>
        /// Fills the controls from CyvaRix/Data/Column1. A null document or a missing Column1 node
        /// leaves the controls as they were.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID /* not used */ )
        {
            if (ReportSource != null)
            {
                // Set before any control is filled, because each assignment below fires a handler
                // that would otherwise set IsDirty for a freshly loaded document.
                IsLoadingData = true;

                lblColumn.Text = "Column 1";
                lblColumnDescription.Text = "\"Time 2400 Clock\"";
                
                XmlNode moColumn = null;

                moColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (moColumn != null)
                {
                    // The three names are read separately and combined into one FLP; the location
                    // box only displays its ToString form.
                    _flp = new ZendeLia.FLP(
                        moColumn.SelectNodeTextOrReportError("FacName"),
                        moColumn.SelectNodeTextOrReportError("LocName"),
                        moColumn.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = moColumn.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = moColumn.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = moColumn.SelectNodeTextOrReportError("Units");
                    int decimalValue;
                    // A missing or non-numeric Decimal becomes 0. Stored values outside 0 to 10
                    // are held to that range.
                    if (int.TryParse(moColumn.SelectNodeTextOrReportError("Decimal"), out decimalValue))
                    {
                        // The designer sets the range to 0 to 10, so a stored "12" gives Min(10,
                        // 12) = 10 and a stored "-3" gives Max(0, -3) = 0. This keeps the value
                        // inside the range NumericUpDown accepts for Value.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimalValue));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                // Lowered only after every control is filled, so edits made from here on mark the
                // dialog dirty.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes into the existing Column1 child nodes in place and returns the same document. A
        /// null document or a missing Column1 comes back unchanged, and no missing child node is
        /// created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID /* not used */ )
        {
            if (ReportSource != null)
            {
                XmlNode moColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (moColumn != null)
                {
                    XmlNode moNode;
                    
                    moNode = moColumn.SelectSingleNode("FacName");
                    XmlNode moNode2 = moColumn.SelectSingleNode("LocName");
                    XmlNode moNode3 = moColumn.SelectSingleNode("ParName");
                    // The three names are written only as a set: if any of the three nodes is
                    // missing, none of them is updated.
                    if (moNode != null && moNode2 != null && moNode3 != null)
                    {
                        moNode.InnerText = _flp.FacName;
                        moNode2.InnerText = _flp.LocName;
                        moNode3.InnerText = _flp.ParName;
                    }

                    // ParamCode is not written here, so its value in the document stays as loaded.
                    moNode = moColumn.SelectSingleNode("Header");
                    if (moNode != null)
                    {
                        moNode.InnerText = txtHeader.Text;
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
                }
            }

            return (ReportSource);
        }

        /// <summary>
        /// Not wrapped in IsLoadingData, so each change fires OnUpdate and marks the dialog dirty.
        /// txtParamCode keeps its text.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection. A null result leaves _flp and the controls
            // unchanged.
            var tFLP = GetFLP(_flp);

            if (tFLP != null)
            {
                _flp = tFLP;
                atbLocationParameter.Text = _flp.ToString();
                // The decimal count follows the newly chosen parameter and overwrites any value
                // set before.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset only clears the controls and _flp; the document itself changes only when
            // UpdateData is next called.
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData runs are ignored, so only user edits, Clear and the
            // picker set IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        // ---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtHeader and txtParamCode start disabled, the location box is read-only and changed
        /// only through its button, and the decimal box allows 0 to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtParamCode = new System.Windows.Forms.TextBox();
            this.lblParamCode = new System.Windows.Forms.Label();
            this.lblColumnDescription = new System.Windows.Forms.Label();
            this.txtUnits = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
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
            this.lblDecimal.Location = new System.Drawing.Point(12, 279);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 6;
            this.lblDecimal.Text = "Decimal:";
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
            this.txtHeader.MaxLines = 1;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(223, 20);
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
            this.txtParamCode.TabStop = false;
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
            this.txtUnits.Enabled = false;
            this.txtUnits.Location = new System.Drawing.Point(86, 231);
            this.txtUnits.MaxLength = 100;
            this.txtUnits.MaxLines = 2;
            this.txtUnits.Multiline = true;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(100, 34);
            this.txtUnits.TabIndex = 4;
            this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            // frmCol1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblColumnDescription);
            this.Controls.Add(this.txtParamCode);
            this.Controls.Add(this.lblParamCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
