/*
 * Edits the node at CyvaRix/Data/Site1 in a report XML document through seven plain text boxes,
 * one for each child element. LoadData copies each child's text into its box. UpdateData writes
 * each box back into the matching existing child and returns the same document. Each box reports
 * to OnUpdate, which sets IsDirty except while LoadData is filling the boxes, and Clear empties
 * every box.
 */
namespace CyvaRix {
    using ZendeLia;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Summary description for frmSite1.
    /// </summary>
    public class frmSite1 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblColumn;
        private Button btnReset;
        private TextBox txtSiteName;
        private Label lblSiteName;
        private TextBox txtMunicipality;
        private Label lblMunicipality;
        private TextBox txtCounty;
        private Label lblCounty;
        private TextBox txtPermitNumber;
        private Label lblPermitNumber;
        private TextBox txtMaterialType;
        private Label lblMaterialType;
        private TextBox txtDisposalType;
        private Label lblDisposalType;
        private TextBox txtHauler;
        private Label lblHauler;

        public frmSite1() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Handlers are attached after InitializeComponent so the boxes exist. Any text change,
            // including one made by Clear, reaches OnUpdate.
            txtSiteName.TextChanged += new EventHandler(OnUpdate);
            txtMunicipality.TextChanged += new EventHandler(OnUpdate);
            txtCounty.TextChanged += new EventHandler(OnUpdate);
            txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            txtMaterialType.TextChanged += new EventHandler(OnUpdate);
            txtDisposalType.TextChanged += new EventHandler(OnUpdate);
            txtHauler.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                // This flag is set so that the TextChanged events from filling the boxes below
                // leave IsDirty unchanged.
                this.IsLoadingData = true;

                // Each load replaces the designer's placeholder heading "Parameter".
                this.lblColumn.Text = "Disposal Site Information, Site 1";

                XmlNode root = null;

                root = ReportSource.SelectSingleNode("CyvaRix/Data/Site1");
                // A missing Site1 node leaves the boxes holding their previous text.
                if (root != null) {
                    this.txtSiteName.Text = root.SelectNodeTextOrReportError("SiteName");
                    this.txtMunicipality.Text = root.SelectNodeTextOrReportError("Municipality");
                    this.txtCounty.Text = root.SelectNodeTextOrReportError("County");
                    this.txtPermitNumber.Text = root.SelectNodeTextOrReportError("PermitNumber");
                    this.txtMaterialType.Text = root.SelectNodeTextOrReportError("MaterialType");
                    this.txtDisposalType.Text = root.SelectNodeTextOrReportError("DisposalType");
                    this.txtHauler.Text = root.SelectNodeTextOrReportError("Hauler");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
            if (ReportSource != null) {
                XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/Site1");

                XmlNode node;
                if (root != null) {
                    // Each element is updated on its own: a missing one is skipped and not
                    // created, while the others are still written.
                    node = root.SelectSingleNode("SiteName");
                    if (node != null) {
                        // The box text is stored as it is. MaxLength caps typed input at 50
                        // characters but does not limit text loaded from the document.
                        node.InnerText = this.txtSiteName.Text;
                    }

                    node = root.SelectSingleNode("Municipality");
                    if (node != null) {
                        node.InnerText = this.txtMunicipality.Text;
                    }

                    node = root.SelectSingleNode("County");
                    if (node != null) {
                        node.InnerText = this.txtCounty.Text;
                    }

                    node = root.SelectSingleNode("PermitNumber");
                    if (node != null) {
                        node.InnerText = this.txtPermitNumber.Text;
                    }

                    node = root.SelectSingleNode("MaterialType");
                    if (node != null) {
                        node.InnerText = this.txtMaterialType.Text;
                    }

                    node = root.SelectSingleNode("DisposalType");
                    if (node != null) {
                        node.InnerText = this.txtDisposalType.Text;
                    }

                    node = root.SelectSingleNode("Hauler");
                    if (node != null) {
                        node.InnerText = this.txtHauler.Text;
                    }
                }
            }
            // The document passed in is returned changed in place, or unchanged when it has no
            // Site1 node; a null argument comes back as null.
            return (ReportSource);
        }

        /// <summary>
        /// Setting Text to null leaves each box empty, so a later UpdateData writes empty strings.
        /// Each box that held text fires TextChanged, which marks the dialog dirty.
        /// </summary>
        public override void Clear() {
            txtSiteName.Text = null;
            txtMunicipality.Text = null;
            txtCounty.Text = null;
            txtPermitNumber.Text = null;
            txtMaterialType.Text = null;
            txtDisposalType.Text = null;
            txtHauler.Text = null;
        }

        private void btnReset_Click(object sender, EventArgs e) {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e) {
            // Programmatic filling during LoadData is excluded, so only later changes count as
            // edits.
            if (!this.IsLoadingData) {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Components are disposed only on an explicit dispose, and base.Dispose runs either
            // way.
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
            this.btnReset = new System.Windows.Forms.Button();
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.txtMunicipality = new System.Windows.Forms.TextBox();
            this.lblMunicipality = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtMaterialType = new System.Windows.Forms.TextBox();
            this.lblMaterialType = new System.Windows.Forms.Label();
            this.txtDisposalType = new System.Windows.Forms.TextBox();
            this.lblDisposalType = new System.Windows.Forms.Label();
            this.txtHauler = new System.Windows.Forms.TextBox();
            this.lblHauler = new System.Windows.Forms.Label();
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
            // txtSiteName
            //
            this.txtSiteName.Location = new System.Drawing.Point(25, 83);
            this.txtSiteName.MaxLength = 50;
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new System.Drawing.Size(297, 20);
            this.txtSiteName.TabIndex = 1;
            //
            // lblSiteName
            //
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Location = new System.Drawing.Point(17, 67);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(59, 13);
            this.lblSiteName.TabIndex = 1;
            this.lblSiteName.Text = "Site Name:";
            //
            // txtMunicipality
            //
            this.txtMunicipality.Location = new System.Drawing.Point(25, 132);
            this.txtMunicipality.MaxLength = 50;
            this.txtMunicipality.Name = "txtMunicipality";
            this.txtMunicipality.Size = new System.Drawing.Size(297, 20);
            this.txtMunicipality.TabIndex = 2;
            //
            // lblMunicipality
            //
            this.lblMunicipality.AutoSize = true;
            this.lblMunicipality.Location = new System.Drawing.Point(17, 116);
            this.lblMunicipality.Name = "lblMunicipality";
            this.lblMunicipality.Size = new System.Drawing.Size(65, 13);
            this.lblMunicipality.TabIndex = 2;
            this.lblMunicipality.Text = "Municipality:";
            //
            // txtCounty
            //
            this.txtCounty.Location = new System.Drawing.Point(25, 181);
            this.txtCounty.MaxLength = 50;
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(297, 20);
            this.txtCounty.TabIndex = 3;
            //
            // lblCounty
            //
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(17, 165);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 3;
            this.lblCounty.Text = "County:";
            //
            // txtPermitNumber
            //
            this.txtPermitNumber.Location = new System.Drawing.Point(25, 230);
            this.txtPermitNumber.MaxLength = 50;
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(297, 20);
            this.txtPermitNumber.TabIndex = 4;
            //
            // lblPermitNumber
            //
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(17, 214);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(84, 13);
            this.lblPermitNumber.TabIndex = 4;
            this.lblPermitNumber.Text = "DEP Permit No.:";
            //
            // txtMaterialType
            //
            this.txtMaterialType.Location = new System.Drawing.Point(25, 279);
            this.txtMaterialType.MaxLength = 50;
            this.txtMaterialType.Name = "txtMaterialType";
            this.txtMaterialType.Size = new System.Drawing.Size(297, 20);
            this.txtMaterialType.TabIndex = 5;
            //
            // lblMaterialType
            //
            this.lblMaterialType.AutoSize = true;
            this.lblMaterialType.Location = new System.Drawing.Point(17, 263);
            this.lblMaterialType.Name = "lblMaterialType";
            this.lblMaterialType.Size = new System.Drawing.Size(86, 13);
            this.lblMaterialType.TabIndex = 5;
            this.lblMaterialType.Text = "Type of Material:";
            //
            // txtDisposalType
            //
            this.txtDisposalType.Location = new System.Drawing.Point(25, 328);
            this.txtDisposalType.MaxLength = 50;
            this.txtDisposalType.Name = "txtDisposalType";
            this.txtDisposalType.Size = new System.Drawing.Size(297, 20);
            this.txtDisposalType.TabIndex = 6;
            //
            // lblDisposalType
            //
            this.lblDisposalType.AutoSize = true;
            this.lblDisposalType.Location = new System.Drawing.Point(17, 312);
            this.lblDisposalType.Name = "lblDisposalType";
            this.lblDisposalType.Size = new System.Drawing.Size(113, 13);
            this.lblDisposalType.TabIndex = 6;
            this.lblDisposalType.Text = "Type of Disposal/Use:";
            //
            // txtHauler
            //
            this.txtHauler.Location = new System.Drawing.Point(25, 377);
            this.txtHauler.MaxLength = 50;
            this.txtHauler.Name = "txtHauler";
            this.txtHauler.Size = new System.Drawing.Size(297, 20);
            this.txtHauler.TabIndex = 7;
            //
            // lblHauler
            //
            this.lblHauler.AutoSize = true;
            this.lblHauler.Location = new System.Drawing.Point(17, 361);
            this.lblHauler.Name = "lblHauler";
            this.lblHauler.Size = new System.Drawing.Size(72, 13);
            this.lblHauler.TabIndex = 7;
            this.lblHauler.Text = "Hauler Name:";
            //
            // frmSite1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtHauler);
            this.Controls.Add(this.lblHauler);
            this.Controls.Add(this.txtDisposalType);
            this.Controls.Add(this.lblDisposalType);
            this.Controls.Add(this.txtMaterialType);
            this.Controls.Add(this.lblMaterialType);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtMunicipality);
            this.Controls.Add(this.lblMunicipality);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.lblSiteName);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSite1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
