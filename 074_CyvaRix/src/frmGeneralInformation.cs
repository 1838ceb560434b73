/*
 * Shows and edits the PWS and lab details stored under CyvaRix/Data/GeneralInformation in a
 * report's XML document. LoadData copies seven child nodes into text boxes, the user edits them,
 * and UpdateData writes the box contents back into the same nodes. Every box's TextChanged event
 * goes to OnUpdate, which raises the base IsDirty flag. The base IsLoadingData flag, set around
 * LoadData, keeps programmatic fills from counting as edits. The constructor must run
 * InitializeComponent before wiring handlers, because the boxes exist only after it.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmGeneralInformation.
    /// </summary>
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.TextBox txtPWSName;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPWSPhone;
        private System.Windows.Forms.Label lblPWSPhone;
        private System.Windows.Forms.TextBox txtPWSID;
        private System.Windows.Forms.Label lblPWSID;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.GroupBox groupBoxPWS;
        private System.Windows.Forms.GroupBox groupBoxLab;
        private System.Windows.Forms.Label lblLabName;
        private System.Windows.Forms.TextBox txtLabName;
        private System.Windows.Forms.TextBox txtLabID;
        private System.Windows.Forms.Label lblLabPhone;
        private System.Windows.Forms.Label lblLabID;
        private System.Windows.Forms.TextBox txtLabPhone;

        #region Constructors
        public frmGeneralInformation()
        {
            // The text box fields stay null until this call, so the handler wiring below would
            // throw if it ran first.
            InitializeComponent();

            // All seven editable boxes share OnUpdate, so a change in any one of them marks the
            // report dirty.
            this.txtPWSName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAddress.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPWSPhone.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPWSID.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLabName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLabPhone.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLabID.TextChanged += new EventHandler(this.OnUpdate);
        }
        #endregion

        #region Methods
        /// <summary>
        /// ItemID is not read, because this section has one fixed node. A null document leaves the
        /// boxes as they were.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any Text assignment so that OnUpdate ignores the TextChanged events
                // these fills raise.
                base.IsLoadingData = true;

                XmlNode xnGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                // If the section node is absent, nothing is filled, but the loading flag is still
                // cleared below.
                if (xnGeneralInformation != null)
                {
                    // Each child is read by name through SelectNodeTextOrReportError. The
                    // box-to-node pairing here must match UpdateData; for example, txtAddress
                    // pairs with PWSAddress, not with a node named Address.
                    this.txtPWSName.Text = xnGeneralInformation.SelectNodeTextOrReportError("PWSName");
                    this.txtAddress.Text = xnGeneralInformation.SelectNodeTextOrReportError("PWSAddress");
                    this.txtPWSPhone.Text = xnGeneralInformation.SelectNodeTextOrReportError("PWSPhone");
                    this.txtPWSID.Text = xnGeneralInformation.SelectNodeTextOrReportError("PWSID");
                    this.txtLabName.Text = xnGeneralInformation.SelectNodeTextOrReportError("LabName");
                    this.txtLabPhone.Text = xnGeneralInformation.SelectNodeTextOrReportError("LabPhone");
                    this.txtLabID.Text = xnGeneralInformation.SelectNodeTextOrReportError("LabID");
                }

                base.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the box contents into the passed document in place and returns that same
        /// instance; a null document comes back as null. A child node that is missing is skipped,
        /// not created, so that field is not saved.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (xnGeneralInformation != null)
                {
                    XmlNode xnPWSName = xnGeneralInformation.SelectSingleNode("PWSName");
                    if (xnPWSName != null)
                    {
                        xnPWSName.InnerText = this.txtPWSName.Text;
                    }
                    XmlNode xnPWSAddress = xnGeneralInformation.SelectSingleNode("PWSAddress");
                    if (xnPWSAddress != null)
                    {
                        xnPWSAddress.InnerText = this.txtAddress.Text;
                    }
                    XmlNode xnPWSPhone = xnGeneralInformation.SelectSingleNode("PWSPhone");
                    if (xnPWSPhone != null)
                    {
                        xnPWSPhone.InnerText = this.txtPWSPhone.Text;
                    }
                    XmlNode xnPWSID = xnGeneralInformation.SelectSingleNode("PWSID");
                    if (xnPWSID != null)
                    {
                        xnPWSID.InnerText = this.txtPWSID.Text;
                    }
                    XmlNode xnLabName = xnGeneralInformation.SelectSingleNode("LabName");
                    if (xnLabName != null)
                    {
                        xnLabName.InnerText = this.txtLabName.Text;
                    }
                    XmlNode xnLabPhone = xnGeneralInformation.SelectSingleNode("LabPhone");
                    if (xnLabPhone != null)
                    {
                        xnLabPhone.InnerText = this.txtLabPhone.Text;
                    }
                    XmlNode xnLabID = xnGeneralInformation.SelectSingleNode("LabID");
                    if (xnLabID != null)
                    {
                        xnLabID.InnerText = this.txtLabID.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting Text to null empties each box. IsLoadingData is not set here, so any box that
        /// held text fires TextChanged and marks the report dirty.
        /// </summary>
        public override void Clear()
        {
            this.txtPWSName.Text = null;
            this.txtAddress.Text = null;
            this.txtPWSPhone.Text = null;
            this.txtPWSID.Text = null;
            this.txtLabName.Text = null;
            this.txtLabPhone.Text = null;
            this.txtLabID.Text = null;
        }

        #endregion

        /// <summary>
        /// Shared handler for every edit event. It only ever sets IsDirty to true; nothing in this
        /// form sets it back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, following the standard
            // dispose pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The PWS group holds name, address, phone and ID, and the Lab group holds name, phone and
        /// ID. txtAddress is multiline and accepts Enter, so PWSAddress text can contain line
        /// breaks.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPWSPhone = new System.Windows.Forms.TextBox();
            this.lblPWSPhone = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.groupBoxPWS = new System.Windows.Forms.GroupBox();
            this.groupBoxLab = new System.Windows.Forms.GroupBox();
            this.lblLabName = new System.Windows.Forms.Label();
            this.txtLabName = new System.Windows.Forms.TextBox();
            this.txtLabID = new System.Windows.Forms.TextBox();
            this.lblLabPhone = new System.Windows.Forms.Label();
            this.lblLabID = new System.Windows.Forms.Label();
            this.txtLabPhone = new System.Windows.Forms.TextBox();
            this.groupBoxPWS.SuspendLayout();
            this.groupBoxLab.SuspendLayout();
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
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(26, 37);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(250, 20);
            this.txtPWSName.TabIndex = 1;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(18, 21);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 1;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPWSPhone
            // 
            this.txtPWSPhone.Location = new System.Drawing.Point(26, 180);
            this.txtPWSPhone.Name = "txtPWSPhone";
            this.txtPWSPhone.Size = new System.Drawing.Size(100, 20);
            this.txtPWSPhone.TabIndex = 3;
            // 
            // lblPWSPhone
            // 
            this.lblPWSPhone.AutoSize = true;
            this.lblPWSPhone.Location = new System.Drawing.Point(18, 164);
            this.lblPWSPhone.Name = "lblPWSPhone";
            this.lblPWSPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPWSPhone.TabIndex = 3;
            this.lblPWSPhone.Text = "Phone:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(216, 180);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(100, 20);
            this.txtPWSID.TabIndex = 4;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(208, 164);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(49, 13);
            this.lblPWSID.TabIndex = 4;
            this.lblPWSID.Text = "PWS ID:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(18, 70);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(26, 86);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(250, 65);
            this.txtAddress.TabIndex = 2;
            // 
            // groupBoxPWS
            // 
            this.groupBoxPWS.Controls.Add(this.lblPWSName);
            this.groupBoxPWS.Controls.Add(this.txtPWSName);
            this.groupBoxPWS.Controls.Add(this.lblPWSPhone);
            this.groupBoxPWS.Controls.Add(this.txtPWSPhone);
            this.groupBoxPWS.Controls.Add(this.lblPWSID);
            this.groupBoxPWS.Controls.Add(this.txtPWSID);
            this.groupBoxPWS.Controls.Add(this.lblAddress);
            this.groupBoxPWS.Controls.Add(this.txtAddress);
            this.groupBoxPWS.Location = new System.Drawing.Point(12, 65);
            this.groupBoxPWS.Name = "groupBoxPWS";
            this.groupBoxPWS.Size = new System.Drawing.Size(348, 215);
            this.groupBoxPWS.TabIndex = 1;
            this.groupBoxPWS.TabStop = false;
            this.groupBoxPWS.Text = "PWS";
            // 
            // groupBoxLab
            // 
            this.groupBoxLab.Controls.Add(this.lblLabName);
            this.groupBoxLab.Controls.Add(this.txtLabName);
            this.groupBoxLab.Controls.Add(this.txtLabID);
            this.groupBoxLab.Controls.Add(this.lblLabPhone);
            this.groupBoxLab.Controls.Add(this.lblLabID);
            this.groupBoxLab.Controls.Add(this.txtLabPhone);
            this.groupBoxLab.Location = new System.Drawing.Point(12, 304);
            this.groupBoxLab.Name = "groupBoxLab";
            this.groupBoxLab.Size = new System.Drawing.Size(348, 127);
            this.groupBoxLab.TabIndex = 3;
            this.groupBoxLab.TabStop = false;
            this.groupBoxLab.Text = "Lab";
            // 
            // lblLabName
            // 
            this.lblLabName.AutoSize = true;
            this.lblLabName.Location = new System.Drawing.Point(18, 21);
            this.lblLabName.Name = "lblLabName";
            this.lblLabName.Size = new System.Drawing.Size(59, 13);
            this.lblLabName.TabIndex = 1;
            this.lblLabName.Text = "Lab Name:";
            // 
            // txtLabName
            // 
            this.txtLabName.Location = new System.Drawing.Point(26, 37);
            this.txtLabName.Name = "txtLabName";
            this.txtLabName.Size = new System.Drawing.Size(250, 20);
            this.txtLabName.TabIndex = 1;
            // 
            // txtLabID
            // 
            this.txtLabID.Location = new System.Drawing.Point(216, 86);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.Size = new System.Drawing.Size(100, 20);
            this.txtLabID.TabIndex = 3;
            // 
            // lblLabPhone
            // 
            this.lblLabPhone.AutoSize = true;
            this.lblLabPhone.Location = new System.Drawing.Point(18, 70);
            this.lblLabPhone.Name = "lblLabPhone";
            this.lblLabPhone.Size = new System.Drawing.Size(62, 13);
            this.lblLabPhone.TabIndex = 2;
            this.lblLabPhone.Text = "Lab Phone:";
            // 
            // lblLabID
            // 
            this.lblLabID.AutoSize = true;
            this.lblLabID.Location = new System.Drawing.Point(208, 70);
            this.lblLabID.Name = "lblLabID";
            this.lblLabID.Size = new System.Drawing.Size(42, 13);
            this.lblLabID.TabIndex = 3;
            this.lblLabID.Text = "Lab ID:";
            // 
            // txtLabPhone
            // 
            this.txtLabPhone.Location = new System.Drawing.Point(26, 86);
            this.txtLabPhone.Name = "txtLabPhone";
            this.txtLabPhone.Size = new System.Drawing.Size(100, 20);
            this.txtLabPhone.TabIndex = 2;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxLab);
            this.Controls.Add(this.groupBoxPWS);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBoxPWS.ResumeLayout(false);
            this.groupBoxPWS.PerformLayout();
            this.groupBoxLab.ResumeLayout(false);
            this.groupBoxLab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
