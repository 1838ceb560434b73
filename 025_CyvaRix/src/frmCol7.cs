/*
 * Edits one report column's settings, which live as child nodes under CyvaRix/Data/Column7 in an
 * XML report document. LoadData copies those nodes into the controls. UpdateData writes the
 * control values back into the same nodes and returns the document it was given. The
 * facility/location/parameter choice is kept in _flp rather than read from its text box, and only
 * the picker button or Clear replaces it. Every editable control sends its change event to
 * OnUpdate, which marks the dialog dirty except while LoadData is filling the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public class frmCol7 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtParamCode;
        private System.Windows.Forms.Label lblParamCode;
        private System.Windows.Forms.Label lblColumnDescription;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
        private GroupBox groupBox1;
        private CheckBox chkbxMinimum;
        private CheckBox chkbxMaximum;
        private CheckBox chkbxAverage;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;

        /// <summary>
        /// Holds the current selection that UpdateData writes out; the read-only text box only
        /// shows its ToString().
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol7()
        {
            InitializeComponent();
            // Hooked up after InitializeComponent because the controls exist only once it has run.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new EventHandler(this.OnUpdate);
            this.txtParamCode.TextChanged += new EventHandler(this.OnUpdate);
            this.txtUnits.TextChanged += new EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
            this.chkbxAverage.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkbxMaximum.CheckedChanged += new EventHandler(this.OnUpdate);
            this.chkbxMinimum.CheckedChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Setting Text, Value and Checked below fires OnUpdate, so this flag keeps a plain
                // load from marking the dialog dirty.
                this.IsLoadingData = true;
                this.lblColumn.Text = "Column 7";
                this.lblColumnDescription.Text = "\"Conductivity\"";

                XmlNode node = null;

                // If the Column7 node is absent, the controls keep whatever they showed before,
                // and only the two labels change.
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");
                if (node != null)
                {
                    this._flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    this.txtHeader.Text = node.SelectNodeTextOrReportError("Header");
                    this.txtParamCode.Text = node.SelectNodeTextOrReportError("ParamCode");
                    this.txtUnits.Text = node.SelectNodeTextOrReportError("Units");
                    int nDec;
                    // Text that is not a whole number, such as "2.5" or "abc", leaves the count at
                    // 0; "3" becomes 3.
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out nDec))
                    {
                        // The control's Maximum is 10 and its Minimum is the default 0, so a
                        // stored value outside 0..10 is held to that range.
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, nDec));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                    // Only the exact text "1" checks a box, so "true" or " 1" reads as unchecked;
                    // this matches the "1"/"0" that UpdateData writes.
                    this.chkbxAverage.Checked = node.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    this.chkbxMaximum.Checked = node.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    this.chkbxMinimum.Checked = node.SelectNodeTextOrReportError("ShowMin").Equals("1");
                }
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the given document in place and creates no nodes, so a setting whose child node
        /// is missing is silently not saved.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null)
            {
                XmlNode valueNode;

                XmlNode ParentNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");

                if (ParentNode != null)
                {
                    XmlNode FacilityNode = ParentNode.SelectSingleNode("FacName");
                    XmlNode LocationNode = ParentNode.SelectSingleNode("LocName");
                    XmlNode ParameterNode = ParentNode.SelectSingleNode("ParName");
                    // The three names are written only when all three nodes exist, so the file
                    // never gets a mix of old and new selection parts.
                    if (FacilityNode != null && LocationNode != null && ParameterNode != null)
                    {
                        FacilityNode.InnerText = this._flp.FacName;
                        LocationNode.InnerText = this._flp.LocName;
                        ParameterNode.InnerText = this._flp.ParName;
                    }

                    valueNode = ParentNode.SelectSingleNode("Header");
                    if (valueNode != null)
                    {
                        valueNode.InnerText = this.txtHeader.Text;
                    }
                    valueNode = ParentNode.SelectSingleNode("ParamCode");
                    if (valueNode != null)
                    {
                        valueNode.InnerText = this.txtParamCode.Text;
                    }
                    valueNode = ParentNode.SelectSingleNode("Units");
                    if (valueNode != null)
                    {
                        valueNode.InnerText = this.txtUnits.Text;
                    }
                    valueNode = ParentNode.SelectSingleNode("Decimal");
                    if (valueNode != null)
                    {
                        // The control has no decimal places, so this writes an integer such as
                        // "4", which LoadData's int.TryParse reads back.
                        valueNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                    valueNode = ParentNode.SelectSingleNode("ShowAvg");
                    if (valueNode != null)
                    {
                        valueNode.InnerText = this.chkbxAverage.Checked ? "1" : "0";
                    }
                    valueNode = ParentNode.SelectSingleNode("ShowMax");
                    if (valueNode != null)
                    {
                        valueNode.InnerText = this.chkbxMaximum.Checked ? "1" : "0";
                    }
                    valueNode = ParentNode.SelectSingleNode("ShowMin");
                    if (valueNode != null)
                    {
                        valueNode.InnerText = this.chkbxMinimum.Checked ? "1" : "0";
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Each assignment fires OnUpdate, so clearing outside a load marks the dialog dirty. A
        /// null Text shows as empty, and UpdateData then stores empty text.
        /// </summary>
        public override void Clear()
        {
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.txtParamCode.Text = null;
            this.txtUnits.Text = null;
            this.nupdnDecimal.Value = 0;
            this.chkbxAverage.Checked = false;
            this.chkbxMaximum.Checked = false;
            this.chkbxMinimum.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Comparing through object bypasses any == operator FLP may overload. A null result
            // leaves the selection, the text and the decimal count unchanged.
            FLP flp = this.GetFLP(this._flp);
            if ((object)flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
                // The decimal count follows the newly picked selection and replaces any value
                // typed before.
                this.nupdnDecimal.Value = this._flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resets the controls and the selection only; the XML is untouched until UpdateData
            // runs.
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Change events raised during LoadData are ignored, so only user edits, the picker or
            // Clear set IsDirty.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so normally only base.Dispose does work
            // here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The header, parameter code and units boxes are created disabled. The
        /// decimal spinner allows 0 to 10 with no fractional digits. The Reset button is kept out
        /// of the tab order.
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
            this.txtUnits.TabIndex = 5;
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
            this.lblDecimal.TabIndex = 103;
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
            // frmCol7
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
            this.Name = "frmCol7";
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
