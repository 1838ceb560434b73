namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Borderless report-dialog page that edits the monthly flow settings kept under CyvaRix/Data.
    /// LoadData fills the controls from the report XML, user edits mark the page dirty, and
    /// UpdateData writes the values back into the same elements.
    /// </summary>
    public class frmMonthlyFlow : baseReportDialog
    {
        private IContainer components;
        private Label lblColumn;
        private Button btnReset;
        private Label lblColumnDesc;
        private TextBox txtFlowDesign;
        private Label lblFlowDesign;
        private GroupBox groupBox1;
        private Label lblDecimal;
        private Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private NumericUpDown nupdnDecimal;
        /// <summary>
        /// Current facility, location and parameter selection. Clear, LoadData and the picker
        /// replace it with a new instance rather than changing it, and UpdateData copies its three
        /// names back to the XML.
        /// </summary>
        private FLP _flp = new FLP();

        public frmMonthlyFlow()
        {
            this.InitializeComponent();
            // Hooked up only after InitializeComponent because the controls do not exist before it
            // runs. Any change to the three inputs then goes to OnUpdate.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
            this.txtFlowDesign.TextChanged += new EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// IsLoadingData is not raised here, so each input whose value actually changes fires
        /// OnUpdate and marks the page dirty. The Reset button runs this method.
        /// </summary>
        public override void Clear()
        {
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0M;
            this.txtFlowDesign.Text = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblColumn = new Label();
            this.btnReset = new Button();
            this.lblColumnDesc = new Label();
            this.txtFlowDesign = new TextBox();
            this.lblFlowDesign = new Label();
            this.groupBox1 = new GroupBox();
            this.lblDecimal = new Label();
            this.lblLocationParameter = new Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.nupdnDecimal = new NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.nupdnDecimal.BeginInit();
            base.SuspendLayout();
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(0x61, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter. Effluent";
            this.btnReset.Location = new System.Drawing.Point(0x131, 0x25);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(0x37, 0x17);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            this.lblColumnDesc.AutoSize = true;
            this.lblColumnDesc.Location = new System.Drawing.Point(0x2f, 0x16);
            this.lblColumnDesc.Name = "lblColumnDesc";
            this.lblColumnDesc.Size = new System.Drawing.Size(0x48, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"WEATHER\"";
            this.txtFlowDesign.Location = new System.Drawing.Point(20, 0xec);
            this.txtFlowDesign.Name = "txtFlowDesign";
            this.txtFlowDesign.Size = new System.Drawing.Size(50, 20);
            this.txtFlowDesign.TabIndex = 2;
            this.lblFlowDesign.AutoSize = true;
            this.lblFlowDesign.Location = new System.Drawing.Point(12, 220);
            this.lblFlowDesign.Name = "lblFlowDesign";
            this.lblFlowDesign.Size = new System.Drawing.Size(0x5f, 13);
            this.lblFlowDesign.TabIndex = 2;
            this.lblFlowDesign.Text = "Plant Design Flow:";
            this.groupBox1.Controls.Add(this.nupdnDecimal);
            this.groupBox1.Controls.Add(this.lblDecimal);
            this.groupBox1.Controls.Add(this.lblLocationParameter);
            this.groupBox1.Controls.Add(this.atbLocationParameter);
            this.groupBox1.Location = new System.Drawing.Point(15, 0x47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x159, 0x7e);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Total Monthly Flow";
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(6, 0x52);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(0x30, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(6, 0x17);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(0x89, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(14, 0x27);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(0x130, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new EventHandler(this.atbLocationParameter_OnButtonClick);
            this.nupdnDecimal.Location = new System.Drawing.Point(14, 0x62);
            this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x174, 0x217);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.txtFlowDesign);
            base.Controls.Add(this.lblFlowDesign);
            base.Controls.Add(this.lblColumnDesc);
            base.Controls.Add(this.btnReset);
            base.Controls.Add(this.lblColumn);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmMonthlyFlow";
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral14";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.nupdnDecimal.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// A null document leaves the form untouched. If CyvaRix/Data is missing, only the two
        /// header labels change. IsLoadingData stays set while the controls are filled, so their
        /// change events do not mark the page dirty.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                base.IsLoadingData = true;
                this.lblColumn.Text = "Parameter, Monthly Removal Summary";
                this.lblColumnDesc.Text = "\"Monthly Flow\"";
                XmlNode node = null;
                node = ReportSource.SelectSingleNode("CyvaRix/Data");
                if (node != null)
                {
                    this._flp = new FLP(node.SelectNodeTextOrReportError("FlowFacName"), node.SelectNodeTextOrReportError("FlowLocName"), node.SelectNodeTextOrReportError("FlowParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();
                    int result = 0;
                    // Decimal places that are missing or not an integer fall back to zero; a
                    // parsed value outside the spinner's 0 to 10 range is held to that range.
                    if (int.TryParse(node.SelectNodeTextOrReportError("FlowDecimal"), out result))
                    {
                        // For example, a stored 15 becomes Min(10, 15) = 10, and -3 becomes Max(0,
                        // -3) = 0.
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, result));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0M;
                    }
                    this.txtFlowDesign.Text = node.SelectNodeTextOrReportError("FlowDesign");
                }
                base.IsLoadingData = false;
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Edits made by LoadData are ignored, so only user changes, Clear and the picker set
            // IsDirty.
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves the selection, text
            // and decimals as they were. Otherwise the spinner takes the chosen parameter's
            // Decimal, replacing any value typed earlier.
            FLP flp = base.GetFLP(this._flp);
            if ((object)flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
                this.nupdnDecimal.Value = (decimal)this._flp.Decimal;
            }
        }

        /// <summary>
        /// Values are written only into child elements that already exist under CyvaRix/Data;
        /// missing ones are neither created nor reported. The same document object is returned
        /// after being changed in place, and null is returned when null is passed.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data");
                if (node != null)
                {
                    XmlNode node2 = node.SelectSingleNode("FlowFacName");
                    if (node2 != null)
                    {
                        node2.InnerText = this._flp.FacName;
                    }
                    node2 = node.SelectSingleNode("FlowLocName");
                    if (node2 != null)
                    {
                        node2.InnerText = this._flp.LocName;
                    }
                    node2 = node.SelectSingleNode("FlowParName");
                    if (node2 != null)
                    {
                        node2.InnerText = this._flp.ParName;
                    }
                    node2 = node.SelectSingleNode("FlowDecimal");
                    if (node2 != null)
                    {
                        node2.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                    node2 = node.SelectSingleNode("FlowDesign");
                    if (node2 != null)
                    {
                        // The design flow text is written exactly as typed, with no numeric check.
                        node2.InnerText = this.txtFlowDesign.Text;
                    }
                }
            }
            return ReportSource;
        }
    }
}
