/*
 * Edits the node at CyvaRix/Data/Dewatered in a report XML document, using two picker boxes, three
 * decimal spinners and a conversion-factor text box. LoadData copies the node's children into the
 * controls. UpdateData writes the control values back into those same children in place. The two
 * FLP fields hold the current selections, and the picker boxes only show their ToString text, so
 * UpdateData reads the names from the fields rather than the boxes. Every edit control reports to
 * OnUpdate, which marks the dialog dirty except while LoadData is filling the controls.
 */
namespace CyvaRix {
    using ZendeLia;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Summary description for frmDewatered.
    /// </summary>
    public class frmDewatered : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        /// <summary>
        /// Holds the selection shown in atbLocationParameter and is the source of the FacName,
        /// LocName and ParName values that UpdateData saves. LoadData, the picker and Clear each
        /// replace it.
        /// </summary>
        private FLP _flp = new FLP();
        /// <summary>
        /// Plays the same role as _flp for the second picker box and the TssFacName, TssLocName and
        /// TssParName elements.
        /// </summary>
        private FLP _tssflp = new FLP();
        private Button btnReset;
        private Label lblDecimal;
        private Label lblTssDecimal;
        private Label lblTsslblLocationParameter;
        private ZendeLiaTextBox atbTsslblLocationParameter;
        private TextBox txtConversionFactor;
        private Label lblConversionFactor;
        private Label lblDryTonsDecimal;
        private NumericUpDown nupdnDecimal;
        private NumericUpDown nupdnTssDecimal;
        private NumericUpDown nupdnDryTonsDecimal;

        public frmDewatered() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Handlers are attached only after InitializeComponent has created the controls, and
            // each one routes to OnUpdate so that any edit sets IsDirty.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            atbTsslblLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnTssDecimal.ValueChanged += new EventHandler(OnUpdate);
            txtConversionFactor.TextChanged += new EventHandler(OnUpdate);
            nupdnDryTonsDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                // This flag is raised so that the TextChanged and ValueChanged events fired while
                // the controls are filled below do not mark the dialog dirty.
                this.IsLoadingData = true;

                this.lblColumn.Text = "Dewatered Biosolids Hauled Off-Site";

                XmlNode root = null;

                root = ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered");
                // When the Dewatered node is missing, the controls keep whatever they held before
                // this call.
                if (root != null) {
                    _flp = new FLP(root.SelectNodeTextOrReportError("FacName"), root.SelectNodeTextOrReportError("LocName"), root.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();
                    int intResult;
                    // A blank or non-numeric Decimal element, such as "" or "abc", falls back to
                    // 0. The spinner accepts 0 through 10 (Maximum is 10 and Minimum keeps its
                    // default of 0), so a stored number outside that range makes the Value setter
                    // throw.
                    if (int.TryParse(root.SelectNodeTextOrReportError("Decimal"), out intResult)) {
                        this.nupdnDecimal.Value = intResult;
                    } else {
                        this.nupdnDecimal.Value = decimal.Zero;
                    }

                    _tssflp = new FLP(root.SelectNodeTextOrReportError("TssFacName"), root.SelectNodeTextOrReportError("TssLocName"), root.SelectNodeTextOrReportError("TssParName"));
                    this.atbTsslblLocationParameter.Text = _tssflp.ToString();
                    if (int.TryParse(root.SelectNodeTextOrReportError("TssDecimal"), out intResult)) {
                        this.nupdnTssDecimal.Value = intResult;
                    } else {
                        this.nupdnTssDecimal.Value = decimal.Zero;
                    }

                    // The factor is copied as raw text with no numeric check, and it is saved back
                    // the same way.
                    this.txtConversionFactor.Text = root.SelectNodeTextOrReportError("ConversionFactor");

                    if (int.TryParse(root.SelectNodeTextOrReportError("DryTonDecimal"), out intResult)) {
                        this.nupdnDryTonsDecimal.Value = intResult;
                    } else {
                        this.nupdnDryTonsDecimal.Value = decimal.Zero;
                    }

                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/Dewatered");

                XmlNode node;
                if (root != null) {
                    node = root.SelectSingleNode("FacName");
                    XmlNode node1 = root.SelectSingleNode("LocName");
                    XmlNode node2 = root.SelectSingleNode("ParName");

                    // The three name elements are written only as a group, so if any one is
                    // missing none of them changes. Missing elements are not created.
                    if (node != null && node1 != null && node2 != null) {
                        node.InnerText = _flp.FacName;
                        node1.InnerText = _flp.LocName;
                        node2.InnerText = _flp.ParName;
                    }

                    node = root.SelectSingleNode("Decimal");
                    if (node != null) {
                        // A spinner value such as 3 is written as "3", which int.TryParse in
                        // LoadData reads back.
                        node.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    node = root.SelectSingleNode("TssFacName");
                    node1 = root.SelectSingleNode("TssLocName");
                    node2 = root.SelectSingleNode("TssParName");

                    if (node != null && node1 != null && node2 != null) {
                        node.InnerText = _tssflp.FacName;
                        node1.InnerText = _tssflp.LocName;
                        node2.InnerText = _tssflp.ParName;
                    }

                    node = root.SelectSingleNode("TssDecimal");
                    if (node != null) {
                        node.InnerText = this.nupdnTssDecimal.Value.ToString();
                    }

                    node = root.SelectSingleNode("ConversionFactor");
                    if (node != null) {
                        node.InnerText = this.txtConversionFactor.Text;
                    }

                    node = root.SelectSingleNode("DryTonDecimal");
                    if (node != null) {
                        node.InnerText = this.nupdnDryTonsDecimal.Value.ToString();
                    }
                }
            }
            // The same document object that was passed in is returned, modified in place.
            return (ReportSource);
        }

        /// <summary>
        /// Nulling the boxes fires TextChanged, and zeroing a nonzero spinner fires ValueChanged,
        /// so a reset through btnReset marks the dialog dirty. The heading label is left as it is.
        /// </summary>
        public override void Clear() {
            _flp = new FLP();
            _tssflp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = decimal.Zero;
            atbTsslblLocationParameter.Text = null;
            nupdnTssDecimal.Value = decimal.Zero;
            txtConversionFactor.Text = null;
            nupdnDryTonsDecimal.Value = decimal.Zero;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e) {
            FLP flpResult = GetFLP(_flp);
            // On a null result the current selection and its controls stay unchanged. Otherwise
            // the assignments below raise OnUpdate and mark the dialog dirty.
            if (flpResult != null) {
                _flp = flpResult;
                atbLocationParameter.Text = _flp.ToString();
                // The spinner takes its starting value from the chosen selection's Decimal, which
                // must lie between 0 and 10.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void atbTssLocationParameter_OnButtonClick(object sender, EventArgs e) {
            FLP flpResult = GetFLP(new FLP(atbLocationParameter.Text));
            if (flpResult != null) {
                _tssflp = flpResult;
                atbTsslblLocationParameter.Text = _tssflp.ToString();
                // As with the first picker, the spinner follows the selection's Decimal and is
                // bound by the same 0 to 10 range.
                nupdnTssDecimal.Value = _tssflp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e) {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e) {
            // Changes made while LoadData fills the controls are not counted as user edits.
            if (!this.IsLoadingData) {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Components are released only on an explicit dispose, while base.Dispose runs in both
            // cases.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblTssDecimal = new System.Windows.Forms.Label();
            this.lblTsslblLocationParameter = new System.Windows.Forms.Label();
            this.atbTsslblLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.txtConversionFactor = new System.Windows.Forms.TextBox();
            this.lblConversionFactor = new System.Windows.Forms.Label();
            this.lblDryTonsDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnTssDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnDryTonsDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTssDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDryTonsDecimal)).BeginInit();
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
            this.lblLocationParameter.Size = new System.Drawing.Size(178, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Gallons, Facility:Location Parameter:";
            //
            // btnReset
            //
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            //
            // lblDecimal
            //
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 119);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            //
            // lblTssDecimal
            //
            this.lblTssDecimal.AutoSize = true;
            this.lblTssDecimal.Location = new System.Drawing.Point(12, 240);
            this.lblTssDecimal.Name = "lblTssDecimal";
            this.lblTssDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblTssDecimal.TabIndex = 4;
            this.lblTssDecimal.Text = "Decimal:";
            //
            // lblTsslblLocationParameter
            //
            this.lblTsslblLocationParameter.AutoSize = true;
            this.lblTsslblLocationParameter.Location = new System.Drawing.Point(12, 196);
            this.lblTsslblLocationParameter.Name = "lblTsslblLocationParameter";
            this.lblTsslblLocationParameter.Size = new System.Drawing.Size(182, 13);
            this.lblTsslblLocationParameter.TabIndex = 3;
            this.lblTsslblLocationParameter.Text = "% Solids, Facility:Location Parameter:";
            //
            // atbTsslblLocationParameter
            //
            this.atbTsslblLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTsslblLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTsslblLocationParameter.Location = new System.Drawing.Point(20, 212);
            this.atbTsslblLocationParameter.Name = "atbTsslblLocationParameter";
            this.atbTsslblLocationParameter.ReadOnly = true;
            this.atbTsslblLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbTsslblLocationParameter.TabIndex = 3;
            this.atbTsslblLocationParameter.OnButtonClick += new System.EventHandler(this.atbTssLocationParameter_OnButtonClick);
            //
            // txtConversionFactor
            //
            this.txtConversionFactor.Location = new System.Drawing.Point(20, 325);
            this.txtConversionFactor.MaxLength = 20;
            this.txtConversionFactor.Name = "txtConversionFactor";
            this.txtConversionFactor.Size = new System.Drawing.Size(88, 20);
            this.txtConversionFactor.TabIndex = 5;
            //
            // lblConversionFactor
            //
            this.lblConversionFactor.AutoSize = true;
            this.lblConversionFactor.Location = new System.Drawing.Point(12, 309);
            this.lblConversionFactor.Name = "lblConversionFactor";
            this.lblConversionFactor.Size = new System.Drawing.Size(96, 13);
            this.lblConversionFactor.TabIndex = 5;
            this.lblConversionFactor.Text = "Conversion Factor:";
            //
            // lblDryTonsDecimal
            //
            this.lblDryTonsDecimal.AutoSize = true;
            this.lblDryTonsDecimal.Location = new System.Drawing.Point(12, 358);
            this.lblDryTonsDecimal.Name = "lblDryTonsDecimal";
            this.lblDryTonsDecimal.Size = new System.Drawing.Size(94, 13);
            this.lblDryTonsDecimal.TabIndex = 6;
            this.lblDryTonsDecimal.Text = "Dry Tons Decimal:";
            //
            // nupdnDecimal
            //
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 135);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            //
            // nupdnTssDecimal
            //
            this.nupdnTssDecimal.Location = new System.Drawing.Point(20, 256);
            this.nupdnTssDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnTssDecimal.Name = "nupdnTssDecimal";
            this.nupdnTssDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnTssDecimal.TabIndex = 4;
            //
            // nupdnDryTonsDecimal
            //
            this.nupdnDryTonsDecimal.Location = new System.Drawing.Point(20, 374);
            this.nupdnDryTonsDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDryTonsDecimal.Name = "nupdnDryTonsDecimal";
            this.nupdnDryTonsDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDryTonsDecimal.TabIndex = 6;
            //
            // frmDewatered
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.nupdnTssDecimal);
            this.Controls.Add(this.nupdnDryTonsDecimal);
            this.Controls.Add(this.lblDryTonsDecimal);
            this.Controls.Add(this.txtConversionFactor);
            this.Controls.Add(this.lblConversionFactor);
            this.Controls.Add(this.lblTssDecimal);
            this.Controls.Add(this.lblTsslblLocationParameter);
            this.Controls.Add(this.atbTsslblLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDewatered";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTssDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDryTonsDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
