/*
 * Edits the GeneralInformation entry of a report's XML document through six text boxes: PWS name,
 * address, plant name, phone area code, phone number and PWS ID. LoadData copies each matching
 * child element's text into its box, and UpdateData writes each box back to the element of the
 * same name. All six boxes raise OnUpdate on TextChanged, which sets IsDirty except while LoadData
 * has IsLoadingData set. Clear empties every box, and those changes do mark the page dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblAddress;
        private ZendeLiaTextBoxMultiLineLimit txtAddress;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPlantName;
        private System.Windows.Forms.Label lblPlantName;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPhoneArea;
        private System.Windows.Forms.Label lblPhone;

        public frmGeneralInformation()
        {
            InitializeComponent();
            // The subscriptions are made after InitializeComponent, so the controls already exist
            // when they are hooked.
            this.txtPWSName.TextChanged += new System.EventHandler(OnUpdate);
            this.txtAddress.TextChanged += new System.EventHandler(OnUpdate);
            this.txtPlantName.TextChanged += new System.EventHandler(OnUpdate);
            this.txtPhoneArea.TextChanged += new System.EventHandler(OnUpdate);
            this.txtPhone.TextChanged += new System.EventHandler(OnUpdate);
            this.txtPWSID.TextChanged += new System.EventHandler(OnUpdate);
        }

        /// <summary>
        /// Load XML Data in Dialog Box
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses IsDirty while the six boxes are filled from the document.
                this.IsLoadingData = true;

                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // With no GeneralInformation node, every box keeps whatever text it held before
                // this call.
                if (Node != null)
                {
                    this.txtPWSName.Text = Node.SelectNodeTextOrReportError("PWSName");
                    this.txtAddress.Text = Node.SelectNodeTextOrReportError("Address");
                    this.txtPlantName.Text = Node.SelectNodeTextOrReportError("PlantName");
                    this.txtPhoneArea.Text = Node.SelectNodeTextOrReportError("PhoneArea");
                    this.txtPhone.Text = Node.SelectNodeTextOrReportError("Phone");
                    this.txtPWSID.Text = Node.SelectNodeTextOrReportError("PWSID");
                }
                // Cleared after all six assignments, so none of their TextChanged events set
                // IsDirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Save Data back to XML 
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (Node != null)
                {
                    // Each element is written only if it already exists; UpdateData never creates
                    // missing elements, so their values are silently not saved.
                    XmlNode tn = Node.SelectSingleNode("PWSName");
                    if (tn != null)
                    {
                        tn.InnerText = this.txtPWSName.Text;
                    }

                    tn = Node.SelectSingleNode("Address");
                    if (tn != null)
                    {
                        tn.InnerText = this.txtAddress.Text;
                    }

                    tn = Node.SelectSingleNode("PlantName");
                    if (tn != null)
                    {
                        tn.InnerText = this.txtPlantName.Text;
                    }

                    tn = Node.SelectSingleNode("PhoneArea");
                    if (tn != null)
                    {
                        // The area code box accepts at most 3 characters, so the stored PhoneArea
                        // text is at most 3 characters long unless it was loaded longer.
                        tn.InnerText = this.txtPhoneArea.Text;
                    }

                    tn = Node.SelectSingleNode("Phone");
                    if (tn != null)
                    {
                        tn.InnerText = this.txtPhone.Text;
                    }

                    tn = Node.SelectSingleNode("PWSID");
                    if (tn != null)
                    {
                        tn.InnerText = this.txtPWSID.Text;
                    }
                }

            }
            // The same document instance is returned; with a null or nodeless input, nothing is
            // changed.
            return ReportSource;
        }

        /// <summary>
        /// Clear values in Dialog box (used by Reset Button on Report Dialog)</summary>
        public override void Clear()
        {
            // Each assignment raises TextChanged, and because IsLoadingData is not set here, a
            // reset marks the page dirty.
            this.txtPWSName.Text = null;
            this.txtAddress.Text = null;
            this.txtPlantName.Text = null;
            this.txtPhoneArea.Text = null;
            this.txtPhone.Text = null;
            this.txtPWSID.Text = null;
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData)
            {
                // A single edit in any of the six boxes is enough for the page to be treated as
                // changed.
                this.IsDirty = true;
            }
        }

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
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPlantName = new System.Windows.Forms.TextBox();
            this.lblPlantName = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPhoneArea = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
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
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 97);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(25, 113);
            this.txtAddress.MaxLines = 2;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(309, 38);
            this.txtAddress.TabIndex = 2;
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(25, 278);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(200, 20);
            this.txtPWSID.TabIndex = 6;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(12, 262);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 6;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(70, 229);
            this.txtPhone.MaxLength = 11;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(98, 20);
            this.txtPhone.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 232);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "(";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 232);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = ")";
            // 
            // txtPlantName
            // 
            this.txtPlantName.Location = new System.Drawing.Point(25, 180);
            this.txtPlantName.Name = "txtPlantName";
            this.txtPlantName.Size = new System.Drawing.Size(309, 20);
            this.txtPlantName.TabIndex = 3;
            // 
            // lblPlantName
            // 
            this.lblPlantName.AutoSize = true;
            this.lblPlantName.Location = new System.Drawing.Point(12, 164);
            this.lblPlantName.Name = "lblPlantName";
            this.lblPlantName.Size = new System.Drawing.Size(65, 13);
            this.lblPlantName.TabIndex = 3;
            this.lblPlantName.Text = "Plant Name:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(25, 64);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(309, 20);
            this.txtPWSName.TabIndex = 1;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(12, 48);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 1;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPhoneArea
            // 
            this.txtPhoneArea.Location = new System.Drawing.Point(25, 229);
            this.txtPhoneArea.MaxLength = 3;
            this.txtPhoneArea.Name = "txtPhoneArea";
            this.txtPhoneArea.Size = new System.Drawing.Size(35, 20);
            this.txtPhoneArea.TabIndex = 4;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 213);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "Phone:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtPhoneArea);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPlantName);
            this.Controls.Add(this.lblPlantName);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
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
