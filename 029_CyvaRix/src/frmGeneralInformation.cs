/*
 * Edits the general-information block of a report: seven text fields mapped one-to-one onto the
 * children of CyvaRix/Data/GeneralInformation. LoadData fills the text boxes from those elements,
 * UpdateData copies the box text back into the same elements of the passed document and returns
 * that document, and Clear empties every box. Each box's TextChanged is routed to OnUpdate, which
 * marks the dialog dirty unless IsLoadingData is set, so only changes made after loading count as
 * edits.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public class frmGeneralInformation : baseReportDialog
    {
        private IContainer components = null;

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblSystemName;
        private System.Windows.Forms.TextBox txtSystemName;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblPlantName;
        private System.Windows.Forms.Label lblIDNumber;
        private System.Windows.Forms.TextBox txtPlantName;
        private System.Windows.Forms.TextBox txtIDNumber;
        private System.Windows.Forms.Label lblRegionalOffice;
        private System.Windows.Forms.TextBox txtRegionalOffice;
        private System.Windows.Forms.Label lblPlantIDNumber;
        private System.Windows.Forms.TextBox txtPlantIDNumber;

        public frmGeneralInformation()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, so nothing in the control setup reaches
            // OnUpdate. All seven boxes feed the same handler.
            this.txtSystemName.TextChanged += OnUpdate;
            this.txtPermitNumber.TextChanged += OnUpdate;
            this.txtCounty.TextChanged += OnUpdate;
            this.txtPlantName.TextChanged += OnUpdate;
            this.txtIDNumber.TextChanged += OnUpdate;
            this.txtRegionalOffice.TextChanged += OnUpdate;
            this.txtPlantIDNumber.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // When the GeneralInformation element is absent, the boxes keep their current text.
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (node != null)
            {
                // Held true while all seven boxes are filled, so the resulting TextChanged events
                // leave IsDirty untouched.
                this.IsLoadingData = true;
                   
                this.txtSystemName.Text = node.SelectNodeTextOrReportError("SystemName");
                this.txtPlantName.Text = node.SelectNodeTextOrReportError("PlantName");
                this.txtCounty.Text = node.SelectNodeTextOrReportError("County");
                this.txtIDNumber.Text = node.SelectNodeTextOrReportError("IDNumber");
                // The element name PlantIDNUmber is spelled the same way in UpdateData. The two
                // must stay identical, or the value is read from one element and written to
                // another.
                this.txtPlantIDNumber.Text = node.SelectNodeTextOrReportError("PlantIDNUmber");
                this.txtPermitNumber.Text = node.SelectNodeTextOrReportError("PermitNumber");
                this.txtRegionalOffice.Text = node.SelectNodeTextOrReportError("RegionalOffice");
                   
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (node != null)
                {
                    // A missing child element is skipped rather than created, so only elements
                    // already in the document receive text.
                    XmlNode child = node.SelectSingleNode("SystemName");
                    if (child != null) child.InnerText = this.txtSystemName.Text;

                    child = node.SelectSingleNode("PlantName");
                    if (child != null) child.InnerText = this.txtPlantName.Text;

                    child = node.SelectSingleNode("County");
                    if (child != null) child.InnerText = this.txtCounty.Text;

                    child = node.SelectSingleNode("IDNumber");
                    if (child != null) child.InnerText = this.txtIDNumber.Text;

                    child = node.SelectSingleNode("PlantIDNUmber");
                    if (child != null) child.InnerText = this.txtPlantIDNumber.Text;

                    child = node.SelectSingleNode("PermitNumber");
                    if (child != null) child.InnerText = this.txtPermitNumber.Text;

                    child = node.SelectSingleNode("RegionalOffice");
                    // This is a multiline box that accepts Return, so the text may contain line
                    // breaks, and they go into the element unchanged.
                    if (child != null) child.InnerText = this.txtRegionalOffice.Text;
                }
            }

            // The same document instance that was passed in, changed in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // Setting Text to null leaves each box empty. Since IsLoadingData is not set here, a
            // box that held text raises OnUpdate and marks the dialog dirty.
            this.txtSystemName.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtCounty.Text = null;
            this.txtPlantName.Text = null;
            this.txtIDNumber.Text = null;
            this.txtRegionalOffice.Text = null;
            this.txtPlantIDNumber.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblPlantName = new System.Windows.Forms.Label();
            this.lblIDNumber = new System.Windows.Forms.Label();
            this.txtPlantName = new System.Windows.Forms.TextBox();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.lblRegionalOffice = new System.Windows.Forms.Label();
            this.txtRegionalOffice = new System.Windows.Forms.TextBox();
            this.lblPlantIDNumber = new System.Windows.Forms.Label();
            this.txtPlantIDNumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // lblSystemName
            // 
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Location = new System.Drawing.Point(12, 40);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(75, 13);
            this.lblSystemName.TabIndex = 1;
            this.lblSystemName.Text = "System Name:";
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(20, 56);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(320, 20);
            this.txtSystemName.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 334);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 6;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(20, 350);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(180, 20);
            this.txtPermitNumber.TabIndex = 6;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 157);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 3;
            this.lblCounty.Text = "County:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(20, 173);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(220, 20);
            this.txtCounty.TabIndex = 3;
            // 
            // lblPlantName
            // 
            this.lblPlantName.AutoSize = true;
            this.lblPlantName.Location = new System.Drawing.Point(12, 99);
            this.lblPlantName.Name = "lblPlantName";
            this.lblPlantName.Size = new System.Drawing.Size(65, 13);
            this.lblPlantName.TabIndex = 2;
            this.lblPlantName.Text = "Plant Name:";
            // 
            // lblIDNumber
            // 
            this.lblIDNumber.AutoSize = true;
            this.lblIDNumber.Location = new System.Drawing.Point(12, 216);
            this.lblIDNumber.Name = "lblIDNumber";
            this.lblIDNumber.Size = new System.Drawing.Size(61, 13);
            this.lblIDNumber.TabIndex = 4;
            this.lblIDNumber.Text = "ID Number:";
            // 
            // txtPlantName
            // 
            this.txtPlantName.Location = new System.Drawing.Point(20, 115);
            this.txtPlantName.Name = "txtPlantName";
            this.txtPlantName.Size = new System.Drawing.Size(320, 20);
            this.txtPlantName.TabIndex = 2;
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Location = new System.Drawing.Point(20, 232);
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.Size = new System.Drawing.Size(130, 20);
            this.txtIDNumber.TabIndex = 4;
            // 
            // lblRegionalOffice
            // 
            this.lblRegionalOffice.AutoSize = true;
            this.lblRegionalOffice.Location = new System.Drawing.Point(12, 393);
            this.lblRegionalOffice.Name = "lblRegionalOffice";
            this.lblRegionalOffice.Size = new System.Drawing.Size(83, 13);
            this.lblRegionalOffice.TabIndex = 7;
            this.lblRegionalOffice.Text = "Regional Office:";
            // 
            // txtRegionalOffice
            // 
            this.txtRegionalOffice.AcceptsReturn = true;
            this.txtRegionalOffice.Location = new System.Drawing.Point(20, 409);
            this.txtRegionalOffice.Multiline = true;
            this.txtRegionalOffice.Name = "txtRegionalOffice";
            this.txtRegionalOffice.Size = new System.Drawing.Size(320, 40);
            this.txtRegionalOffice.TabIndex = 7;
            // 
            // lblPlantIDNumber
            // 
            this.lblPlantIDNumber.AutoSize = true;
            this.lblPlantIDNumber.Location = new System.Drawing.Point(12, 275);
            this.lblPlantIDNumber.Name = "lblPlantIDNumber";
            this.lblPlantIDNumber.Size = new System.Drawing.Size(88, 13);
            this.lblPlantIDNumber.TabIndex = 5;
            this.lblPlantIDNumber.Text = "Plant ID Number:";
            // 
            // txtPlantIDNumber
            // 
            this.txtPlantIDNumber.Location = new System.Drawing.Point(20, 291);
            this.txtPlantIDNumber.Name = "txtPlantIDNumber";
            this.txtPlantIDNumber.Size = new System.Drawing.Size(130, 20);
            this.txtPlantIDNumber.TabIndex = 5;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtPlantIDNumber);
            this.Controls.Add(this.lblPlantIDNumber);
            this.Controls.Add(this.txtRegionalOffice);
            this.Controls.Add(this.lblRegionalOffice);
            this.Controls.Add(this.txtIDNumber);
            this.Controls.Add(this.txtPlantName);
            this.Controls.Add(this.lblIDNumber);
            this.Controls.Add(this.lblPlantName);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtSystemName);
            this.Controls.Add(this.lblSystemName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
