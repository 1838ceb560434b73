/*
 * Edits seven text fields of one disposal-site record in an XML report document, the element at
 * CyvaRix/Data/Site2. LoadData copies each child element's text into its text box, and UpdateData
 * later writes the box contents back into the same elements of the document it is given. All seven
 * boxes share one TextChanged handler that sets the inherited IsDirty flag. The inherited
 * IsLoadingData flag is raised only while LoadData runs, so the load itself does not count as an
 * edit. Clear, reached from the Reset button, blanks every box.
 */
using System;
using System.Drawing;
using System.Xml;
using ZendeLia;

using System.Windows.Forms;


namespace CyvaRix
{
	/// <summary>
    /// Summary description for frmSite2.
    /// </summary>
    public class frmSite2 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;

        #region GUI
        /// <summary>
        /// Heading label; its designer text "Parameter" is replaced with the site title on each
        /// LoadData call that receives a non-null document.
        /// </summary>
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TextBox txtSiteName;
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.TextBox txtMunicipality;
        private System.Windows.Forms.Label lblMunicipality;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtMaterialType;
        private System.Windows.Forms.Label lblMaterialType;
        private System.Windows.Forms.TextBox txtDisposalType;
        private System.Windows.Forms.Label lblDisposalType;
        private System.Windows.Forms.TextBox txtHauler;
        private System.Windows.Forms.Label lblHauler;  
        #endregion

        /// <summary>
        /// The controls must be built first, because the handlers below attach to text boxes that
        /// InitializeComponent creates.
        /// </summary>
        public frmSite2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Every box routes to OnUpdate, so a change in any of the seven fields marks the
            // dialog dirty.
            this.txtSiteName.TextChanged += new EventHandler(OnUpdate);
            this.txtMunicipality.TextChanged += new EventHandler(OnUpdate);
            this.txtCounty.TextChanged += new EventHandler(OnUpdate);
            this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            this.txtMaterialType.TextChanged += new EventHandler(OnUpdate);
            this.txtDisposalType.TextChanged += new EventHandler(OnUpdate);
            this.txtHauler.TextChanged += new EventHandler(OnUpdate);

        }

        /// <summary>
        /// Override of method in baseReportDialog class.
        /// </summary>
        /// <param name="ReportSource"></param>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {

            // With a null document nothing happens: the flag, the heading and the boxes all keep
            // their current state.
            if(ReportSource != null)
            {
                // Raised before any box is filled, because each Text assignment below fires
                // TextChanged, and OnUpdate has to ignore those.
                this.IsLoadingData = true;

                this.lblColumn.Text = "Disposal Site Information, Site 2";

                XmlNode node = null;

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Site2");
                // If the Site2 element is absent, the boxes keep whatever text they held before
                // this call.
                if(node!= null)
                {
                    this.txtSiteName.Text = node.SelectNodeTextOrReportError("SiteName");
                    this.txtMunicipality.Text = node.SelectNodeTextOrReportError("Municipality");
                    this.txtCounty.Text = node.SelectNodeTextOrReportError("County");
                    this.txtPermitNumber.Text = node.SelectNodeTextOrReportError("PermitNumber");
                    this.txtMaterialType.Text = node.SelectNodeTextOrReportError("MaterialType");
                    this.txtDisposalType.Text = node.SelectNodeTextOrReportError("DisposalType");
                    this.txtHauler.Text = node.SelectNodeTextOrReportError("Hauler");
                }
                // Lowered only after all seven assignments, so edits made from here on set
                // IsDirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Override of method in baseReportDialog class.
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <returns>XmlDocument</returns>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {

                XmlNode node;
                // This is the same path LoadData reads, so both methods address one element;
                // changing it in only one of them would split reading from writing.
                XmlNode Site2Node = ReportSource.SelectSingleNode("CyvaRix/Data/Site2");
                if (Site2Node != null)
                {

                    // Set Site Name
                    node = Site2Node.SelectSingleNode("SiteName");
                    // Only child elements that already exist are overwritten; a missing one is
                    // skipped rather than created, and that field's text never reaches the
                    // document.
                    if (node != null)
                        node.InnerText = txtSiteName.Text;
                    // Set Municipality
                    node = Site2Node.SelectSingleNode("Municipality");
                    if (node != null)
                        node.InnerText = txtMunicipality.Text;
                    // Set County
                    node = Site2Node.SelectSingleNode("County");
                    if (node != null)
                        node.InnerText = txtCounty.Text;
                    // Set Permit Number
                    node = Site2Node.SelectSingleNode("PermitNumber");
                    if (node != null)
                        node.InnerText = txtPermitNumber.Text;
                    // Set Material Type
                    node = Site2Node.SelectSingleNode("MaterialType");
                    if (node != null)
                        node.InnerText = txtMaterialType.Text;
                    // Set Disposal Type
                    node = Site2Node.SelectSingleNode("DisposalType");
                    if (node != null)
                        node.InnerText = txtDisposalType.Text;
                    // Set Hauler
                    node = Site2Node.SelectSingleNode("Hauler");
                    if (node != null)
                        node.InnerText = txtHauler.Text;
                }

            }
            // Returns the same document that was passed in, changed in place; a null argument
            // comes back as null.
            return ReportSource;
        }

        /// <summary>
        /// Override of method in baseReportDialog class.
        /// </summary>
        public override void Clear()
        {
            // Since IsLoadingData is false here, each box that held text raises TextChanged when
            // it is emptied, so clearing marks the dialog dirty.
            this.txtSiteName.Text = null;
            this.txtMunicipality.Text = null;
            this.txtCounty.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtMaterialType.Text = null;
            this.txtDisposalType.Text = null;
            this.txtHauler.Text = null;
        }

        /// <summary>
        /// Reset only blanks the boxes; the document changes only when UpdateData runs afterward.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear(); 
        }

        /// <summary>
        /// Shared TextChanged handler for all seven boxes; it only ever sets IsDirty and never
        /// resets it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            // frmSite2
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
            this.Name = "frmSite2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
