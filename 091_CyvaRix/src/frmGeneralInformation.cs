/*
 * Presents a report's general-information fields as a borderless panel of text boxes with no
 * control box, and moves their values to and from the children of the
 * CyvaRix/Data/GeneralInformation element in the report XML. LoadData fills the boxes while the
 * shared IsLoadingData flag is set. Every box's TextChanged goes to OnUpdate, which sets IsDirty
 * only when that flag is clear. UpdateData copies the box text back into the same document.
 * InitializeComponent builds the controls and must run before the constructor attaches the
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblGeneralInformation;
        private Label lblName;
        private TextBox txtName;
        private Label lblPermitNumber;
        private TextBox txtPermitNumber;
        private Label lblAddress;
        private Label lblDischargeNumber;
        /// <summary>
        /// Address, location and header use the multiline-limit box; InitializeComponent gives them
        /// MaxLines of 2, 2 and 4 and sets AcceptsReturn so Enter inserts a new line instead of
        /// going to the form.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtAddress;
        private TextBox txtDischargeNumber;
        private Label lblFacility;
        private Label lblDMRZipCode;
        private TextBox txtFacility;
        private TextBox txtDMRZipCode;
        private Label lblLocation;
        private ZendeLiaTextBoxMultiLineLimit txtLocation;
        private Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private Label lblAttention;
        private TextBox txtAttention;
        private TextBox txtPageNum;
        private Label lblBlankForDefault;
        private Label lblBeginningPageNum;

        public frmGeneralInformation()
        {
            InitializeComponent();

            // All ten boxes share one handler, so a change in any of them marks the dialog dirty.
            // A new field needs a line here and matching lines in LoadData, UpdateData and Clear.
            txtName.TextChanged += OnUpdate;
            txtPermitNumber.TextChanged += OnUpdate;
            txtAddress.TextChanged += OnUpdate;
            txtDischargeNumber.TextChanged += OnUpdate;
            txtFacility.TextChanged += OnUpdate;
            txtDMRZipCode.TextChanged += OnUpdate;
            txtLocation.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtAttention.TextChanged += OnUpdate;
            txtPageNum.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // If the GeneralInformation element is absent, nothing is assigned and the boxes keep
            // whatever text they already held.
            XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            if (nodeGeneralInformation != null)
            {
                // Set before the assignments because each one raises TextChanged; without it,
                // loading would mark the freshly loaded dialog as dirty.
                IsLoadingData = true;

                txtName.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Name");
                txtPermitNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PermitNumber");
                txtAddress.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Address");
                txtDischargeNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DischargeNumber");
                txtFacility.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Facility");
                txtDMRZipCode.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DMRZipCode");
                txtLocation.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Location");
                txtHeader.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Header");
                txtAttention.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Attention");
                txtPageNum.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PageNumber");

                // From here on, edits made by the user count as changes again.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes into the passed document in place and returns that same instance, or null when
        /// null was passed.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (nodeGeneralInformation != null)
                {
                    // Each child is looked up by name and updated only if it exists; missing
                    // elements are skipped, not created. For example, a document with no Header
                    // element saves no header text, whatever is typed.
                    XmlNode node = null;

                    node = nodeGeneralInformation.SelectSingleNode("Name");
                    if (node != null)
                        node.InnerText = txtName.Text;

                    node = nodeGeneralInformation.SelectSingleNode("PermitNumber");
                    if (node != null)
                        node.InnerText = txtPermitNumber.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Address");
                    if (node != null)
                        node.InnerText = txtAddress.Text;

                    node = nodeGeneralInformation.SelectSingleNode("DischargeNumber");
                    if (node != null)
                        node.InnerText = txtDischargeNumber.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Facility");
                    if (node != null)
                        node.InnerText = txtFacility.Text;

                    node = nodeGeneralInformation.SelectSingleNode("DMRZipCode");
                    if (node != null)
                        node.InnerText = txtDMRZipCode.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Location");
                    if (node != null)
                        node.InnerText = txtLocation.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Header");
                    if (node != null)
                        node.InnerText = txtHeader.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Attention");
                    if (node != null)
                        node.InnerText = txtAttention.Text;

                    node = nodeGeneralInformation.SelectSingleNode("PageNumber");
                    if (node != null)
                        node.InnerText = txtPageNum.Text;
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so blanking a box that held text raises TextChanged and
        /// marks the dialog dirty unless the flag is already set.
        /// </summary>
        public override void Clear()
        {
            txtName.Text = null;
            txtPermitNumber.Text = null;
            txtAddress.Text = null;
            txtDischargeNumber.Text = null;
            txtFacility.Text = null;
            txtDMRZipCode.Text = null;
            txtLocation.Text = null;
            txtHeader.Text = null;
            txtAttention.Text = null;
            txtPageNum.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Releases the designer container, if one exists, before handing off to the base form's
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays the fields out in two 150-pixel columns, starting at x 23 and x 193. Attention
        /// spans both columns at 320 pixels, and the page-number box with its two labels sits at
        /// the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblDischargeNumber = new System.Windows.Forms.Label();
            this.txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtDischargeNumber = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblDMRZipCode = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtDMRZipCode = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblAttention = new System.Windows.Forms.Label();
            this.txtAttention = new System.Windows.Forms.TextBox();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblBlankForDefault = new System.Windows.Forms.Label();
            this.lblBeginningPageNum = new System.Windows.Forms.Label();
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
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(23, 56);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(185, 40);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 2;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(193, 56);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPermitNumber.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(15, 84);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = "Address:";
            // 
            // lblDischargeNumber
            // 
            this.lblDischargeNumber.AutoSize = true;
            this.lblDischargeNumber.Location = new System.Drawing.Point(185, 84);
            this.lblDischargeNumber.Name = "lblDischargeNumber";
            this.lblDischargeNumber.Size = new System.Drawing.Size(98, 13);
            this.lblDischargeNumber.TabIndex = 4;
            this.lblDischargeNumber.Text = "Discharge Number:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(23, 100);
            this.txtAddress.MaxLines = 2;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 40);
            this.txtAddress.TabIndex = 3;
            // 
            // txtDischargeNumber
            // 
            this.txtDischargeNumber.Location = new System.Drawing.Point(193, 100);
            this.txtDischargeNumber.Name = "txtDischargeNumber";
            this.txtDischargeNumber.Size = new System.Drawing.Size(150, 20);
            this.txtDischargeNumber.TabIndex = 4;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(15, 148);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 5;
            this.lblFacility.Text = "Facility:";
            // 
            // lblDMRZipCode
            // 
            this.lblDMRZipCode.AutoSize = true;
            this.lblDMRZipCode.Location = new System.Drawing.Point(185, 148);
            this.lblDMRZipCode.Name = "lblDMRZipCode";
            this.lblDMRZipCode.Size = new System.Drawing.Size(117, 13);
            this.lblDMRZipCode.TabIndex = 6;
            this.lblDMRZipCode.Text = "DMR Mailing Zip Code:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 164);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(150, 20);
            this.txtFacility.TabIndex = 5;
            // 
            // txtDMRZipCode
            // 
            this.txtDMRZipCode.Location = new System.Drawing.Point(193, 164);
            this.txtDMRZipCode.Name = "txtDMRZipCode";
            this.txtDMRZipCode.Size = new System.Drawing.Size(150, 20);
            this.txtDMRZipCode.TabIndex = 6;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(15, 192);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(51, 13);
            this.lblLocation.TabIndex = 7;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.AcceptsReturn = true;
            this.txtLocation.Location = new System.Drawing.Point(23, 208);
            this.txtLocation.MaxLines = 2;
            this.txtLocation.Multiline = true;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(150, 40);
            this.txtLocation.TabIndex = 7;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(185, 192);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 8;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(193, 208);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(150, 60);
            this.txtHeader.TabIndex = 8;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.Location = new System.Drawing.Point(15, 276);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(52, 13);
            this.lblAttention.TabIndex = 9;
            this.lblAttention.Text = "Attention:";
            // 
            // txtAttention
            // 
            this.txtAttention.Location = new System.Drawing.Point(23, 292);
            this.txtAttention.Name = "txtAttention";
            this.txtAttention.Size = new System.Drawing.Size(320, 20);
            this.txtAttention.TabIndex = 9;
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(116, 327);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 10;
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(21, 348);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblBlankForDefault.TabIndex = 19;
            this.lblBlankForDefault.Text = "(blank for default)";
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(15, 330);
            this.lblBeginningPageNum.Name = "lblBeginningPageNum";
            this.lblBeginningPageNum.Size = new System.Drawing.Size(95, 13);
            this.lblBeginningPageNum.TabIndex = 18;
            this.lblBeginningPageNum.Text = "Beginning Page #:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblBlankForDefault);
            this.Controls.Add(this.lblBeginningPageNum);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.txtAttention);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtDMRZipCode);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblDMRZipCode);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtDischargeNumber);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblDischargeNumber);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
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
