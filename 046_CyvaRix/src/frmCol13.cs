/*
 * Three borderless dialog panels, each editing one column entry (Col13, Col12 or Col11) under
 * CyvaRix/Data/Columns in an XML report definition. LoadData copies the column's child nodes into
 * the controls, and UpdateData writes the control values back into the same nodes and returns the
 * document. IsLoadingData is set around loading so that change events fired by filling the
 * controls do not set IsDirty; any later edit does. The location text is filled from a picker
 * through the base class's GetFLP, and Col11 also carries a free-text header.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Edits the Col13 column node; apart from the XPath and the title text, it matches frmCol12.
    /// </summary>
    public class frmCol13 : ZendeLia.baseReportDialog
    {
        # region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        /// <summary>
        /// Read-only in the designer, so its text changes only through the picker button, LoadData
        /// or Clear.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        /// <summary>
        /// Accepts 0 through 10, with the maximum set in InitializeComponent and the minimum left
        /// at its default of 0; assigning a value outside that range raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private Button btnReset;
        # endregion
        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls do not exist before
        /// it runs.
        /// </summary>
        public frmCol13()
        {
            InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }
        /// <summary>
        /// Reads FacName, LocName, ParName and Decimals from the Col13 node; when the document or
        /// the node is absent, the controls keep their current values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            string strAN;

            if (ReportSource != null)
            {
                // Suppresses OnUpdate while controls are filled, so a freshly loaded dialog is not
                // reported as dirty.
                IsLoadingData = true;

                XmlNode xN = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col13");
                if (xN != null)
                {
                    string strFacName = xN.SelectNodeTextOrReportError("FacName");
                    string strLocName = xN.SelectNodeTextOrReportError("LocName");
                    string strParName = xN.SelectNodeTextOrReportError("ParName");
                    ZendeLia.FLP FLP_1 = new ZendeLia.FLP(strFacName, strLocName, strParName);
                    atbLocationParameter.Text = FLP_1.ToString();

                    int iDecimals;
                    strAN = xN.SelectNodeTextOrReportError("Decimals");
                    // A missing or non-numeric Decimals value leaves iDecimals at 0, so the
                    // spinner shows 0 rather than failing.
                    int.TryParse(strAN, out iDecimals);
                    nupdnDecimal.Value = iDecimals;
                }
                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Writes the control values back into nodes that already exist; a missing child node is
        /// skipped and is not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xN = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col13");
                if (xN != null)
                {
                    // Maps pieces in order: "A:B:C" gives FacName A, LocName B and ParName C,
                    // while "A:B:C:D" drops D.
                    string[] aFLP = atbLocationParameter.Text.Split(':');

                    XmlNode xnNode = xN.SelectSingleNode("FacName");
                    if (xnNode != null) { xnNode.InnerText = aFLP[0]; }

                    xnNode = xN.SelectSingleNode("LocName");
                    // The length checks cover text with fewer colons, so "A" alone writes A and
                    // then empty LocName and ParName, and empty text writes "" to all three.
                    if (xnNode != null) { xnNode.InnerText = aFLP.Length > 1 ? aFLP[1] : ""; }

                    xnNode = xN.SelectSingleNode("ParName");
                    if (xnNode != null) { xnNode.InnerText = aFLP.Length > 2 ? aFLP[2] : ""; }

                    xnNode = xN.SelectSingleNode("Decimals");
                    if (xnNode != null) { xnNode.InnerText = nupdnDecimal.Value.ToString(); }
                }
            }
            return ReportSource;
        }
        /// <summary>
        /// Assigning new values fires TextChanged and ValueChanged when they differ, so a reset
        /// outside loading marks the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        private void atbLocationParameter_OnButtonClick(object sender,
            System.EventArgs e)
        {
            // Seeds the picker with the current text; a null result leaves both fields as they
            // were, and a pick replaces the decimals with the picked entry's Decimal.
            ZendeLia.FLP FLP_1 = base.GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
            if (FLP_1 != null)
            {
                atbLocationParameter.Text = FLP_1.ToString();
                nupdnDecimal.Value = FLP_1.Decimal;
            }
        }
        private void OnUpdate(object sender,
            EventArgs e)
        {
            // Only edits made after loading count, because LoadData raises IsLoadingData around
            // its own assignments.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(115, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Settled Turbidity (NTU)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor =
                SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick +=
                new EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol13";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Edits the Col12 column node with the same controls and flow as frmCol13.
    /// </summary>
    public class frmCol12 : ZendeLia.baseReportDialog
    {
        # region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private Button btnReset;
        # endregion
        public frmCol12()
        {
            InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }
        /// <summary>
        /// Reads the Col12 node; a failed Decimals parse falls back to 0, as in frmCol13.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            string strAN;

            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode xN = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col12");
                if (xN != null)
                {
                    string strFacName = xN.SelectNodeTextOrReportError("FacName");
                    string strLocName = xN.SelectNodeTextOrReportError("LocName");
                    string strParName = xN.SelectNodeTextOrReportError("ParName");
                    ZendeLia.FLP FLP_1 = new ZendeLia.FLP(strFacName, strLocName, strParName);
                    atbLocationParameter.Text = FLP_1.ToString();

                    int iDecimals;
                    strAN = xN.SelectNodeTextOrReportError("Decimals");
                    int.TryParse(strAN, out iDecimals);
                    nupdnDecimal.Value = iDecimals;
                }
                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Splits the location text on ':' into FacName, LocName and ParName, with missing pieces
        /// written as empty strings.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xN = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col12");
                if (xN != null)
                {
                    string[] aFLP = atbLocationParameter.Text.Split(':');

                    XmlNode xnNode = xN.SelectSingleNode("FacName");
                    if (xnNode != null) { xnNode.InnerText = aFLP[0]; }

                    xnNode = xN.SelectSingleNode("LocName");
                    if (xnNode != null) { xnNode.InnerText = aFLP.Length > 1 ? aFLP[1] : ""; }

                    xnNode = xN.SelectSingleNode("ParName");
                    if (xnNode != null) { xnNode.InnerText = aFLP.Length > 2 ? aFLP[2] : ""; }

                    xnNode = xN.SelectSingleNode("Decimals");
                    if (xnNode != null) { xnNode.InnerText = nupdnDecimal.Value.ToString(); }
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        private void atbLocationParameter_OnButtonClick(object sender,
            System.EventArgs e)
        {
            ZendeLia.FLP FLP_1 = base.GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
            if (FLP_1 != null)
            {
                atbLocationParameter.Text = FLP_1.ToString();
                nupdnDecimal.Value = FLP_1.Decimal;
            }
        }
        private void OnUpdate(object sender,
            EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(104, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Raw Turbidity (NTU)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor =
                SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick +=
                new EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol12";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Edits the Col11 column node and adds a Header text field to the location and decimal
    /// controls used by the other two dialogs.
    /// </summary>
    public class frmCol11 : ZendeLia.baseReportDialog
    {
        # region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// Multiline, so the header stored in the Header node may contain line breaks.
        /// </summary>
        private TextBox txtHeader;
        private Button btnReset;
        # endregion
        public frmCol11()
        {
            InitializeComponent();

            atbLocationParameter.TextChanged += OnUpdate;
            // Header edits mark the dialog dirty in the same way as the other two controls.
            txtHeader.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            string strAN;

            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode xN = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col11");
                if (xN != null)
                {
                    string strFacName = xN.SelectNodeTextOrReportError("FacName");
                    string strLocName = xN.SelectNodeTextOrReportError("LocName");
                    string strParName = xN.SelectNodeTextOrReportError("ParName");
                    ZendeLia.FLP FLP_1 = new ZendeLia.FLP(strFacName, strLocName, strParName);
                    atbLocationParameter.Text = FLP_1.ToString();

                    // Header is read between the location and the decimals, all inside the same
                    // IsLoadingData window.
                    txtHeader.Text = xN.SelectNodeTextOrReportError("Header");

                    int iDecimals;
                    strAN = xN.SelectNodeTextOrReportError("Decimals");
                    int.TryParse(strAN, out iDecimals);
                    nupdnDecimal.Value = iDecimals;
                }
                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Same write-back as the other dialogs, plus Header; each node is written only if it
        /// exists.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xN = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col11");
                if (xN != null)
                {
                    string[] aFLP = atbLocationParameter.Text.Split(':');

                    XmlNode xnNode = xN.SelectSingleNode("FacName");
                    if (xnNode != null) { xnNode.InnerText = aFLP[0]; }

                    xnNode = xN.SelectSingleNode("LocName");
                    if (xnNode != null) { xnNode.InnerText = aFLP.Length > 1 ? aFLP[1] : ""; }

                    xnNode = xN.SelectSingleNode("ParName");
                    if (xnNode != null) { xnNode.InnerText = aFLP.Length > 2 ? aFLP[2] : ""; }

                    xnNode = xN.SelectSingleNode("Header");
                    if (xnNode != null) { xnNode.InnerText = txtHeader.Text; }

                    xnNode = xN.SelectSingleNode("Decimals");
                    if (xnNode != null) { xnNode.InnerText = nupdnDecimal.Value.ToString(); }
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            txtHeader.Text = "";
            nupdnDecimal.Value = 0;
        }
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP FLP_1 = base.GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
            if (FLP_1 != null)
            {
                atbLocationParameter.Text = FLP_1.ToString();
                // A newly picked location empties the header and marks the dialog dirty through
                // OnUpdate; it is not derived from the pick.
                txtHeader.Text = "";
                nupdnDecimal.Value = FLP_1.Decimal;
            }
        }
        /// <summary>
        /// Shared by all three input controls, so any change outside loading sets IsDirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Same layout as the other dialogs, but the header label and box take the 84–150 band,
        /// which pushes the decimal label and spinner down to 156 and 172.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Chemical Used (lbs)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 156);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 5;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor =
                SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 2;
            this.atbLocationParameter.OnButtonClick +=
                new EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 172);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(20, 100);
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(65, 50);
            this.txtHeader.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol11";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
