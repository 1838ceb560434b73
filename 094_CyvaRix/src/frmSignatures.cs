/*
 * Shows and edits the signatures section, CyvaRix/Data/Signatures, of a report XML document: two
 * flags, the signer's name, grade and phone, and an alternate signer's name and phone. The flags
 * are stored in the document as the text 1 or 0 and shown as check boxes. Each of the other fields
 * maps one text box to one child element. The constructor wires every control to OnUpdate.
 * LoadData raises IsLoadingData while it fills the controls so that those events do not set
 * IsDirty, and UpdateData writes the controls back into elements that already exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Signatures dialog class
    /// </summary>
    public class frmSignatures : baseReportDialog
    {
        #region - Member vars
        /// <summary>
        /// Designer container; Dispose releases it only when it has been set.
        /// </summary>
        private IContainer components = null;
        private Label lblGeneralInformation;
        private Label lblGrade;
        private TextBox txtGrade;
        private Label lblPhone;
        private TextBox txtPhone;
        private Label lblAltNameTitle;
        private TextBox txtAltNameTitle;
        private Label lblAltPhone;
        private Label lblNameTitle;
        private TextBox txtAltPhone;
        private TextBox txtNameTitle;
        /// <summary>
        /// Checked is stored as "1" and unchecked as "0"; Clear turns this box on.
        /// </summary>
        private CheckBox chkbxNoDischarge;
        private CheckBox chkbxAttachment;
        /// <summary>
        /// Holds the two alternate signer fields on screen only; in the document they are ordinary
        /// children of Signatures.
        /// </summary>
        private GroupBox grpbxAltSignature;
        #endregion


        /// <summary>
        /// Constructor.
        /// </summary>
        public frmSignatures()
        {
            // This call is required by the designer.
            this.InitializeComponent();

            // Add any constructor code after Initialize call.
            this.chkbxNoDischarge.CheckedChanged += this.OnUpdate;
            // Check boxes report edits through CheckedChanged, and text boxes through TextChanged;
            // all of them go to the same OnUpdate.
            this.chkbxAttachment.CheckedChanged += this.OnUpdate;
            this.txtNameTitle.TextChanged += this.OnUpdate;
            this.txtGrade.TextChanged += this.OnUpdate;
            this.txtPhone.TextChanged += this.OnUpdate;
            this.txtAltNameTitle.TextChanged += this.OnUpdate;
            this.txtAltPhone.TextChanged += this.OnUpdate;
        }


        /// <summary>
        /// Displays data in the controls that are children of this dialog.
        /// </summary>
        /// <param name="ReportSource">an xml document being displayed</param>
        /// <param name="ItemID">id of an item to display</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/Signatures");
            // If the Signatures section is missing, nothing is loaded and the controls keep their
            // previous values.
            if (data != null)
            {
                // Raised so that the Checked and Text assignments below do not set IsDirty; it is
                // lowered at the end of the block.
                this.IsLoadingData = true;

                // Reused for both flags; each TryParse overwrites it before it is read.
                int value = 0;
                // Only text that parses as an integer changes the box: "1" checks it, any other
                // integer such as "0" or "2" unchecks it, and text such as "yes" or empty leaves
                // its previous state.
                if (int.TryParse(data.SelectNodeTextOrReportError("NoDischarge"), out value))
                {
                    this.chkbxNoDischarge.Checked = (value == 1);
                }

                if (int.TryParse(data.SelectNodeTextOrReportError("Attachment"), out value))
                {
                    this.chkbxAttachment.Checked = (value == 1);
                }

                this.txtNameTitle.Text = data.SelectNodeTextOrReportError("NameTitle");
                this.txtGrade.Text = data.SelectNodeTextOrReportError("Grade");
                this.txtPhone.Text = data.SelectNodeTextOrReportError("Phone");

                // The alternate signer fields are read like the others, from separate child
                // elements.
                this.txtAltNameTitle.Text = data.SelectNodeTextOrReportError("AltNameTitle");
                this.txtAltPhone.Text = data.SelectNodeTextOrReportError("AltPhone");

                this.IsLoadingData = false;
            }
        }


        /// <summary>
        /// Updates values in the provided document based on user input.
        /// </summary>
        /// <param name="ReportSource">data being edited</param>
        /// <param name="ItemID">id of the item if available</param>
        /// <return>edited data as an xml document</return>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode data = ReportSource.SelectSingleNode("CyvaRix/Data/Signatures");
                // Children are looked up relative to the section node. A missing section or child
                // is skipped and never created.
                if (data != null)
                {
                    XmlNode node = data.SelectSingleNode("NoDischarge");
                    if (node != null)
                    {
                        // Written back as "1" or "0", which LoadData parses again; so a stored "2"
                        // comes back as "0" after one load and save.
                        node.InnerText = (this.chkbxNoDischarge.Checked ? "1" : "0");
                    }

                    node = data.SelectSingleNode("Attachment");
                    if (node != null)
                    {
                        node.InnerText = (this.chkbxAttachment.Checked ? "1" : "0");
                    }

                    node = data.SelectSingleNode("NameTitle");
                    if (node != null)
                    {
                        node.InnerText = this.txtNameTitle.Text;
                    }

                    node = data.SelectSingleNode("Grade");
                    if (node != null)
                    {
                        node.InnerText = this.txtGrade.Text;
                    }

                    node = data.SelectSingleNode("Phone");
                    if (node != null)
                    {
                        node.InnerText = this.txtPhone.Text;
                    }

                    node = data.SelectSingleNode("AltNameTitle");
                    if (node != null)
                    {
                        node.InnerText = this.txtAltNameTitle.Text;
                    }

                    node = data.SelectSingleNode("AltPhone");
                    if (node != null)
                    {
                        node.InnerText = this.txtAltPhone.Text;
                    }
                }
            }
            // Returns the same instance, edited in place, or null when null was passed in.
            return ReportSource;
        }


        /// <summary>
        /// Clears the controls that are children of this dialog.
        /// </summary>
        public override void Clear()
        {
            // The defaults are not all empty: NoDischarge starts checked and Attachment unchecked,
            // and the text boxes are emptied. IsLoadingData is not raised, so any control that
            // changes here sets IsDirty.
            this.chkbxNoDischarge.Checked = true;
            this.chkbxAttachment.Checked = false;
            this.txtNameTitle.Text = null;
            this.txtGrade.Text = null;
            this.txtPhone.Text = null;
            this.txtAltNameTitle.Text = null;
            this.txtAltPhone.Text = null;
        }

        /// <summary>
        /// Shared change handler; it marks the dialog dirty only for changes made outside LoadData.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true, if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblGrade = new System.Windows.Forms.Label();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblAltNameTitle = new System.Windows.Forms.Label();
            this.txtAltNameTitle = new System.Windows.Forms.TextBox();
            this.lblAltPhone = new System.Windows.Forms.Label();
            this.lblNameTitle = new System.Windows.Forms.Label();
            this.txtAltPhone = new System.Windows.Forms.TextBox();
            this.txtNameTitle = new System.Windows.Forms.TextBox();
            this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
            this.chkbxAttachment = new System.Windows.Forms.CheckBox();
            this.grpbxAltSignature = new System.Windows.Forms.GroupBox();
            this.grpbxAltSignature.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(57, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "Signatures";
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.Location = new System.Drawing.Point(12, 191);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(206, 13);
            this.lblGrade.TabIndex = 4;
            this.lblGrade.Text = "Grade and Registry Number (if applicable):";
            // 
            // txtGrade
            // 
            this.txtGrade.Location = new System.Drawing.Point(20, 207);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new System.Drawing.Size(294, 20);
            this.txtGrade.TabIndex = 4;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 240);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(142, 13);
            this.lblPhone.TabIndex = 5;
            this.lblPhone.Text = "Area Code / Phone Number:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(20, 256);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 20);
            this.txtPhone.TabIndex = 5;
            // 
            // lblAltNameTitle
            // 
            this.lblAltNameTitle.AutoSize = true;
            this.lblAltNameTitle.Location = new System.Drawing.Point(8, 29);
            this.lblAltNameTitle.Name = "lblAltNameTitle";
            this.lblAltNameTitle.Size = new System.Drawing.Size(82, 13);
            this.lblAltNameTitle.TabIndex = 7;
            this.lblAltNameTitle.Text = "Name and Title:";
            // 
            // txtAltNameTitle
            // 
            this.txtAltNameTitle.Location = new System.Drawing.Point(16, 45);
            this.txtAltNameTitle.Name = "txtAltNameTitle";
            this.txtAltNameTitle.Size = new System.Drawing.Size(326, 20);
            this.txtAltNameTitle.TabIndex = 7;
            // 
            // lblAltPhone
            // 
            this.lblAltPhone.AutoSize = true;
            this.lblAltPhone.Location = new System.Drawing.Point(8, 78);
            this.lblAltPhone.Name = "lblAltPhone";
            this.lblAltPhone.Size = new System.Drawing.Size(142, 13);
            this.lblAltPhone.TabIndex = 8;
            this.lblAltPhone.Text = "Area Code / Phone Number:";
            // 
            // lblNameTitle
            // 
            this.lblNameTitle.AutoSize = true;
            this.lblNameTitle.Location = new System.Drawing.Point(12, 142);
            this.lblNameTitle.Name = "lblNameTitle";
            this.lblNameTitle.Size = new System.Drawing.Size(264, 13);
            this.lblNameTitle.TabIndex = 3;
            this.lblNameTitle.Text = "Name and Title of Principal Executive Officer or Agent:";
            // 
            // txtAltPhone
            // 
            this.txtAltPhone.Location = new System.Drawing.Point(16, 94);
            this.txtAltPhone.Name = "txtAltPhone";
            this.txtAltPhone.Size = new System.Drawing.Size(142, 20);
            this.txtAltPhone.TabIndex = 8;
            // 
            // txtNameTitle
            // 
            this.txtNameTitle.Location = new System.Drawing.Point(20, 158);
            this.txtNameTitle.Name = "txtNameTitle";
            this.txtNameTitle.Size = new System.Drawing.Size(334, 20);
            this.txtNameTitle.TabIndex = 3;
            // 
            // chkbxNoDischarge
            // 
            this.chkbxNoDischarge.AutoSize = true;
            this.chkbxNoDischarge.Location = new System.Drawing.Point(15, 59);
            this.chkbxNoDischarge.Name = "chkbxNoDischarge";
            this.chkbxNoDischarge.Size = new System.Drawing.Size(195, 17);
            this.chkbxNoDischarge.TabIndex = 1;
            this.chkbxNoDischarge.Text = "No Discharge this Monitoring Period";
            this.chkbxNoDischarge.UseVisualStyleBackColor = true;
            // 
            // chkbxAttachment
            // 
            this.chkbxAttachment.AutoSize = true;
            this.chkbxAttachment.Location = new System.Drawing.Point(15, 92);
            this.chkbxAttachment.Name = "chkbxAttachment";
            this.chkbxAttachment.Size = new System.Drawing.Size(208, 17);
            this.chkbxAttachment.TabIndex = 2;
            this.chkbxAttachment.Text = "Monitoring Report Comments Attached";
            this.chkbxAttachment.UseVisualStyleBackColor = true;
            // 
            // grpbxAltSignature
            // 
            this.grpbxAltSignature.Controls.Add(this.lblAltNameTitle);
            this.grpbxAltSignature.Controls.Add(this.txtAltNameTitle);
            this.grpbxAltSignature.Controls.Add(this.lblAltPhone);
            this.grpbxAltSignature.Controls.Add(this.txtAltPhone);
            this.grpbxAltSignature.Location = new System.Drawing.Point(12, 312);
            this.grpbxAltSignature.Name = "grpbxAltSignature";
            this.grpbxAltSignature.Size = new System.Drawing.Size(348, 136);
            this.grpbxAltSignature.TabIndex = 6;
            this.grpbxAltSignature.TabStop = false;
            this.grpbxAltSignature.Text = "Alternate Signature";
            // 
            // frmSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAltSignature);
            this.Controls.Add(this.chkbxAttachment);
            this.Controls.Add(this.chkbxNoDischarge);
            this.Controls.Add(this.txtNameTitle);
            this.Controls.Add(this.lblNameTitle);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtGrade);
            this.Controls.Add(this.lblGrade);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSignatures";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmSignatures";
            this.grpbxAltSignature.ResumeLayout(false);
            this.grpbxAltSignature.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
