/*
 * A borderless report-editor panel that shows five general-information values from the
 * CyvaRix/Data/GeneralInformation element of a report XML document in text boxes and writes edits
 * back to it. LoadData fills the boxes while IsLoadingData is raised, so the TextChanged handlers
 * wired in the constructor mark the dialog dirty only for user edits. UpdateData copies the box
 * texts into the matching child elements of the same document, and Clear empties the boxes.
 */
namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class frmGeneralInformation : baseReportDialog
    {
        #region Private Variables
        private IContainer components;
        private Label lblGeneralInformation;
        private Label lblSystemName;
        private TextBox txtSystemName;
        private Label lblIDEM;
        private TextBox txtIDEM;
      private TextBox txtPWSID;
      private Label lblPWSID;

      private TextBox txtCertNumber;

      private Label lblCertNumber;

      private TextBox txtTitle;

      private Label lblTitle;
      #endregion


      public frmGeneralInformation()
        {
            this.InitializeComponent();
            // Each box feeds OnUpdate, so any text change after construction can set IsDirty.
            this.txtSystemName.TextChanged += this.OnUpdate;
            this.txtPWSID.TextChanged += this.OnUpdate;
            this.txtIDEM.TextChanged += this.OnUpdate;
                        this.txtTitle.TextChanged += this.OnUpdate;
            this.txtCertNumber.TextChanged += OnUpdate;
        }

      public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (oNode != null)
            {
                // Raised before assigning Text so OnUpdate ignores the TextChanged events these
                // assignments fire; when the GeneralInformation element is absent nothing is
                // assigned and the boxes keep their current text.
                this.IsLoadingData = true;
                this.txtSystemName.Text = oNode.SelectNodeTextOrReportError("SystemName");
                this.txtPWSID.Text = oNode.SelectNodeTextOrReportError("PWSID");
                this.txtIDEM.Text = oNode.SelectNodeTextOrReportError("IDEM");
                this.txtTitle.Text = oNode.SelectNodeTextOrReportError("Title");
                this.txtCertNumber.Text = oNode.SelectNodeTextOrReportError("CertNumber");
                this.IsLoadingData = false;
            }
        }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // The document is edited in place and the same instance is returned; a null document
            // or missing element returns it unchanged.
            if (ReportSource != null)
            {
                XmlNode oNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (oNode != null)
                {
                    // Only child elements that already exist are updated; a missing one, such as
                    // CertNumber, is skipped rather than created.
                    XmlNode oChildNode = oNode.SelectSingleNode("SystemName");

                    if (oChildNode != null) oChildNode.InnerText = this.txtSystemName.Text;

                    oChildNode = oNode.SelectSingleNode("PWSID");

                    if (oChildNode != null) oChildNode.InnerText = this.txtPWSID.Text;
                    
                    oChildNode = oNode.SelectSingleNode("IDEM");

                    if (oChildNode != null) oChildNode.InnerText = this.txtIDEM.Text;

                    oChildNode = oNode.SelectSingleNode("Title");

                    if (oChildNode != null) oChildNode.InnerText = this.txtTitle.Text;

                    oChildNode = oNode.SelectSingleNode("CertNumber");

                    if (oChildNode != null) oChildNode.InnerText = this.txtCertNumber.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData is not raised here, so clearing a box that held text fires TextChanged
            // and OnUpdate sets IsDirty.
            txtSystemName.Text = null;
            txtPWSID.Text = null;
            txtIDEM.Text = null;
            txtTitle.Text = null;
            txtCertNumber.Text = null;
        }

      #region Private Methods

      private void OnUpdate(object sender, EventArgs e)
        {
            // Suppressing changes during LoadData keeps a freshly loaded report from counting as
            // modified.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        #endregion


      #region Windows Form Designer generated code

      /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not on a finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblSystemName = new System.Windows.Forms.Label();
            this.txtSystemName = new System.Windows.Forms.TextBox();
            this.lblIDEM = new System.Windows.Forms.Label();
            this.txtIDEM = new System.Windows.Forms.TextBox();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.lblCertNumber = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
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
            this.lblSystemName.Location = new System.Drawing.Point(15, 40);
            this.lblSystemName.Name = "lblSystemName";
            this.lblSystemName.Size = new System.Drawing.Size(75, 13);
            this.lblSystemName.TabIndex = 1;
            this.lblSystemName.Text = "System Name:";
            // 
            // txtSystemName
            // 
            this.txtSystemName.Location = new System.Drawing.Point(23, 56);
            this.txtSystemName.Name = "txtSystemName";
            this.txtSystemName.Size = new System.Drawing.Size(337, 20);
            this.txtSystemName.TabIndex = 1;
            // 
            // lblIDEM
            // 
            this.lblIDEM.AutoSize = true;
            this.lblIDEM.Location = new System.Drawing.Point(15, 138);
            this.lblIDEM.Name = "lblIDEM";
            this.lblIDEM.Size = new System.Drawing.Size(85, 13);
            this.lblIDEM.TabIndex = 3;
            this.lblIDEM.Text = "IDEM Field Rep:";
            // 
            // txtIDEM
            // 
            this.txtIDEM.Location = new System.Drawing.Point(23, 154);
            this.txtIDEM.Name = "txtIDEM";
            this.txtIDEM.Size = new System.Drawing.Size(120, 20);
            this.txtIDEM.TabIndex = 3;
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(23, 105);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(120, 20);
            this.txtPWSID.TabIndex = 2;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(15, 89);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(86, 13);
            this.lblPWSID.TabIndex = 2;
            this.lblPWSID.Text = "PWSID Number:";
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(23, 252);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(120, 20);
            this.txtCertNumber.TabIndex = 5;
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(15, 236);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(97, 13);
            this.lblCertNumber.TabIndex = 5;
            this.lblCertNumber.Text = "Certificate Number:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(23, 203);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(220, 20);
            this.txtTitle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(15, 187);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Title:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.txtIDEM);
            this.Controls.Add(this.lblIDEM);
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
        #endregion


    }
}
