/*
 * Edits the general information block of a report XML document (the child elements under
 * CyvaRix/Data/GeneralInformation) through seven text boxes, one per element. LoadData copies each
 * element's text into its box while IsLoadingData is set. Each box's TextChanged event runs
 * OnUpdate, which sets IsDirty only for edits made outside loading. UpdateData writes the box text
 * back into the same elements of the document it is given and returns that document. Clear empties
 * every box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for the report's general information block. Each text box maps one-to-one to a
    /// child element under CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        #region Constructors

        public frmGeneralInformation()
        {
            InitializeComponent();

            // These subscriptions come after InitializeComponent because the text boxes are
            // created there. OnUpdate is shared by all seven boxes, so a change in any one of them
            // marks the page dirty.
            txtSystemID.TextChanged += new EventHandler(OnUpdate);
            txtTreatmentPlantNum.TextChanged += new EventHandler(OnUpdate);
            txtSystemName.TextChanged += new EventHandler(OnUpdate);
            txtCounty.TextChanged += new EventHandler(OnUpdate);
            txtSubmittedBy.TextChanged += new EventHandler(OnUpdate);
            txtCertificationNumber.TextChanged += new EventHandler(OnUpdate);
            txtTelephoneNumber.TextChanged += new EventHandler(OnUpdate);

            txtSystemID.Focus();
        }

        #endregion

        #region baseReportDialog overrides

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            // A null document leaves every box as it was and never touches IsLoadingData.
            if (ReportSource != null)
            {
                // Setting Text from code raises TextChanged. This flag makes OnUpdate ignore those
                // events, so loading does not mark the page dirty.
                IsLoadingData = true;
                XmlNode xmlDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                // If the GeneralInformation element is missing, the boxes keep whatever text they
                // held before, because nothing here clears them.
                if (xmlDataNode != null)
                {
                    txtSystemID.Text = xmlDataNode.SelectNodeTextOrReportError("SystemID");
                    txtTreatmentPlantNum.Text = xmlDataNode.SelectNodeTextOrReportError("TreatmentPlantNum");
                    txtSystemName.Text = xmlDataNode.SelectNodeTextOrReportError("SystemName");
                    txtCounty.Text = xmlDataNode.SelectNodeTextOrReportError("County");
                    txtSubmittedBy.Text = xmlDataNode.SelectNodeTextOrReportError("SubmittedBy");
                    txtCertificationNumber.Text = xmlDataNode.SelectNodeTextOrReportError("CertificationNumber");
                    txtTelephoneNumber.Text = xmlDataNode.SelectNodeTextOrReportError("TelephoneNumber");
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Copies each box's text into the matching child element of the same document, changing it
        /// in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlDataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (xmlDataNode != null)
                {
                    // A missing child element is skipped, not created, so that box's text is
                    // simply not saved. The text is written as entered with no checks, and an
                    // empty box writes empty inner text.
                    XmlNode xmlSingleNode = xmlDataNode.SelectSingleNode("SystemID");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtSystemID.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("TreatmentPlantNum");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtTreatmentPlantNum.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("SystemName");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtSystemName.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("County");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtCounty.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("SubmittedBy");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtSubmittedBy.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("CertificationNumber");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtCertificationNumber.Text;

                    xmlSingleNode = xmlDataNode.SelectSingleNode("TelephoneNumber");

                    if (xmlSingleNode != null)
                        xmlSingleNode.InnerText = txtTelephoneNumber.Text;

                }
            }
            // Returns the same instance that was passed in, so a null argument comes back as null.
            return ReportSource;
        }

        /// <summary>
        /// This method does not set IsLoadingData. Emptying a box that held text therefore raises
        /// TextChanged and marks the page dirty, unless loading is already flagged.
        /// </summary>
        public override void Clear()
        {
            txtSystemID.Text = "";
            txtTreatmentPlantNum.Text = "";
            txtSystemName.Text = "";
            txtCounty.Text = "";
            txtSubmittedBy.Text = "";
            txtCertificationNumber.Text = "";
            txtTelephoneNumber.Text = "";
        }

        /// <summary>
        /// Shared TextChanged handler for every box. It only ever sets IsDirty to true and never
        /// back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!(IsLoadingData))
                IsDirty = true;
        }
        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSystemIDNum = new System.Windows.Forms.Label();
            this.txtSystemID = new System.Windows.Forms.TextBox();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.txtTreatmentPlantNum = new System.Windows.Forms.TextBox();
            this.lblTreatmentPlantNum = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtSubmittedBy = new System.Windows.Forms.TextBox();
            this.lblSubmittedBy = new System.Windows.Forms.Label();
            this.txtCertificationNumber = new System.Windows.Forms.TextBox();
            this.lblCertificationNumber = new System.Windows.Forms.Label();
            this.txtTelephoneNumber = new System.Windows.Forms.TextBox();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(99, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "General Information";
            // 
            // lblSystemIDNum
            // 
            this.lblSystemIDNum.AutoSize = true;
            this.lblSystemIDNum.Location = new System.Drawing.Point(15, 40);
            this.lblSystemIDNum.Name = "lblSystemIDNum";
            this.lblSystemIDNum.Size = new System.Drawing.Size(68, 13);
            this.lblSystemIDNum.TabIndex = 6;
            this.lblSystemIDNum.Text = "System ID #:";
            // 
            // txtSystemID
            // 
            this.txtSystemID.Location = new System.Drawing.Point(23, 56);
            this.txtSystemID.Name = "txtSystemID";
            this.txtSystemID.Size = new System.Drawing.Size(100, 20);
            this.txtSystemID.TabIndex = 7;
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(23, 98);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(200, 20);
            this.txtSystemName.TabIndex = 9;
            // 
            // lblSystemName
            // 
            this.lblSystemName.AutoSize = true;
            this.lblSystemName.Location = new System.Drawing.Point(15, 82);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(75, 13);
            this.lblSystemName.TabIndex = 8;
            this.lblSystemName.Text = "System Name:";
            // 
            // txtTreatmentPlantNum
            // 
            this.txtTreatmentPlantNum.Location = new System.Drawing.Point(23, 140);
            this.txtTreatmentPlantNum.Name = "txtTreatmentPlantNum";
            this.txtTreatmentPlantNum.Size = new System.Drawing.Size(100, 20);
            this.txtTreatmentPlantNum.TabIndex = 11;
            // 
            // lblTreatmentPlantNum
            // 
            this.lblTreatmentPlantNum.AutoSize = true;
            this.lblTreatmentPlantNum.Location = new System.Drawing.Point(15, 124);
            this.lblTreatmentPlantNum.Name = "lblTreatmentPlantNum";
            this.lblTreatmentPlantNum.Size = new System.Drawing.Size(95, 13);
            this.lblTreatmentPlantNum.TabIndex = 10;
            this.lblTreatmentPlantNum.Text = "Treatment Plant #:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(23, 182);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(100, 20);
            this.txtCounty.TabIndex = 17;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(15, 166);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 16;
            this.lblCounty.Text = "County:";
            // 
            // txtSubmittedBy
            // 
            this.txtSubmittedBy.Location = new System.Drawing.Point(23, 224);
            this.txtSubmittedBy.Name = "txtSubmittedBy";
            this.txtSubmittedBy.Size = new System.Drawing.Size(200, 20);
            this.txtSubmittedBy.TabIndex = 19;
            // 
            // lblSubmittedBy
            // 
            this.lblSubmittedBy.AutoSize = true;
            this.lblSubmittedBy.Location = new System.Drawing.Point(15, 208);
            this.lblSubmittedBy.Name = "lblSubmittedBy";
            this.lblSubmittedBy.Size = new System.Drawing.Size(107, 13);
            this.lblSubmittedBy.TabIndex = 18;
            this.lblSubmittedBy.Text = "Report Submitted By:";
            // 
            // txtCertificationNumber
            // 
            this.txtCertificationNumber.Location = new System.Drawing.Point(23, 266);
            this.txtCertificationNumber.Name = "txtCertificationNumber";
            this.txtCertificationNumber.Size = new System.Drawing.Size(200, 20);
            this.txtCertificationNumber.TabIndex = 21;
            // 
            // lblCertificationNumber
            // 
            this.lblCertificationNumber.AutoSize = true;
            this.lblCertificationNumber.Location = new System.Drawing.Point(15, 250);
            this.lblCertificationNumber.Name = "lblCertificationNumber";
            this.lblCertificationNumber.Size = new System.Drawing.Size(85, 13);
            this.lblCertificationNumber.TabIndex = 20;
            this.lblCertificationNumber.Text = "WTPO Cert. No:";
            // 
            // txtTelephoneNumber
            // 
            this.txtTelephoneNumber.Location = new System.Drawing.Point(23, 308);
            this.txtTelephoneNumber.Name = "txtTelephoneNumber";
            this.txtTelephoneNumber.Size = new System.Drawing.Size(200, 20);
            this.txtTelephoneNumber.TabIndex = 23;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.AutoSize = true;
            this.lblTelephoneNumber.Location = new System.Drawing.Point(15, 292);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(101, 13);
            this.lblTelephoneNumber.TabIndex = 22;
            this.lblTelephoneNumber.Text = "Telephone Number:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtTelephoneNumber);
            this.Controls.Add(this.lblTelephoneNumber);
            this.Controls.Add(this.txtCertificationNumber);
            this.Controls.Add(this.lblCertificationNumber);
            this.Controls.Add(this.txtSubmittedBy);
            this.Controls.Add(this.lblSubmittedBy);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtTreatmentPlantNum);
            this.Controls.Add(this.lblTreatmentPlantNum);
            this.Controls.Add(this.txtSystemName);
            this.Controls.Add(this.lblSystemName);
            this.Controls.Add(this.txtSystemID);
            this.Controls.Add(this.lblSystemIDNum);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label lblTitle;
        private Label lblSystemIDNum;
        private TextBox txtSystemID;
        private TextBox txtSystemName;
        private Label lblSystemName;
        private TextBox txtTreatmentPlantNum;
        private Label lblTreatmentPlantNum;
        private TextBox txtCounty;
        private Label lblCounty;
        private TextBox txtSubmittedBy;
        private Label lblSubmittedBy;
        private TextBox txtCertificationNumber;
        private Label lblCertificationNumber;
        private TextBox txtTelephoneNumber;
        private Label lblTelephoneNumber;
    }
}
