/*
 * Edits the general information block of the report definition: system, facility and plant
 * identifiers, a print name and title, certification class and number, and phone and fax numbers
 * each split over three boxes. LoadData copies each child of CyvaRix/Data/GeneralInformation into
 * its text box, UpdateData writes the boxes back to the same child names, and Clear empties them.
 * Every text box sends TextChanged to OnUpdate, which sets IsDirty unless IsLoadingData is raised,
 * so values put in by LoadData do not count as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        #region "Private Members"

        private IContainer components;

        private Label lblGeneralInformation;
        private Label lblSystemName;
        private TextBox txtSystemName;
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblPrintName;
        private TextBox txtPrintName;
        private Label lblPlantName;
        private Label lblIDNumber;
        private TextBox txtPlantName;
        private TextBox txtWSIDNumber;
        private Label lblPlantNumber;
        private TextBox txtPlantNumber;
        /// <summary>
        /// Holds the print name, title, certification and phone/fax controls, whose locations are
        /// relative to this box.
        /// </summary>
        private GroupBox groupBox1;
        private Label lblFaxNumber;
        private Label lblPhoneNumber;
        private Label lblCertNumber;
        private TextBox txtCertNumber;
        private Label lblCertClass;
        private TextBox txtCertClass;
        private Label lblHyphen2;
        private Label lblLeftParentheses2;
        private Label lblRightParentheses2;
        private TextBox txtFaxNumber;
        private TextBox txtFaxExchange;
        private TextBox txtFaxAreaCode;
        private Label lblHyphen;
        private Label lblLeftParentheses;
        private Label lblRightParentheses;
        private TextBox txtPhoneNumber;
        private TextBox txtPhoneExchange;
        private TextBox txtPhoneAreaCode;
        #endregion

        #region "Events"
        #endregion

        #region "Constructors"

        public frmGeneralInformation()
        {
            InitializeComponent();
            // One handler for all fourteen boxes; a box added later needs its own line here before
            // its edits set IsDirty.
            txtSystemName.TextChanged += OnUpdate;
            txtPlantName.TextChanged += OnUpdate;
            txtWSIDNumber.TextChanged += OnUpdate;
            txtPlantNumber.TextChanged += OnUpdate;
            txtPrintName.TextChanged += OnUpdate;
            txtTitle.TextChanged += OnUpdate;
            txtCertClass.TextChanged += OnUpdate;
            txtCertNumber.TextChanged += OnUpdate;
            txtPhoneAreaCode.TextChanged += OnUpdate;
            txtPhoneExchange.TextChanged += OnUpdate;
            txtPhoneNumber.TextChanged += OnUpdate;
            txtFaxAreaCode.TextChanged += OnUpdate;
            txtFaxExchange.TextChanged += OnUpdate;
            txtFaxNumber.TextChanged += OnUpdate;
        }


        #endregion

        #region "Public Methods"

        /// <summary>
        /// Loads all data fields so that the dialog can display the contents of the ReportSource that is passed into this method
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // ReportSource is used without a null check here, so callers must pass a document.
            XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (Node != null)
            {
                // Raised only when the section exists; the TextChanged events from the assignments
                // below then leave IsDirty alone.
                IsLoadingData = true;
                txtSystemName.Text = Node.SelectNodeTextOrReportError("SystemName");
                // Element names differ from control names: txtPlantName maps to FacilityName and
                // txtPlantNumber to PlantIDNUmber.
                txtPlantName.Text = Node.SelectNodeTextOrReportError("FacilityName");
                txtWSIDNumber.Text = Node.SelectNodeTextOrReportError("WSID");
                // This element name, with its capital N, must match the one in UpdateData exactly,
                // since XML element names are case-sensitive.
                txtPlantNumber.Text = Node.SelectNodeTextOrReportError("PlantIDNUmber");
                txtPrintName.Text = Node.SelectNodeTextOrReportError("PrintName");
                txtTitle.Text = Node.SelectNodeTextOrReportError("Title");
                txtCertClass.Text = Node.SelectNodeTextOrReportError("CertClass");
                txtCertNumber.Text = Node.SelectNodeTextOrReportError("CertNumber");
                txtPhoneAreaCode.Text = Node.SelectNodeTextOrReportError("PhoneAreaCode");
                txtPhoneExchange.Text = Node.SelectNodeTextOrReportError("PhoneExchange");
                txtPhoneNumber.Text = Node.SelectNodeTextOrReportError("PhoneNumber");
                txtFaxAreaCode.Text = Node.SelectNodeTextOrReportError("FaxAreaCode");
                txtFaxExchange.Text = Node.SelectNodeTextOrReportError("FaxExchange");
                txtFaxNumber.Text = Node.SelectNodeTextOrReportError("FaxNumber");
                IsLoadingData = false;
            }
        }


        /// <summary>
        /// This method is called to allow the dialog to replace the Data/GeneralInformation data defined in the ReportSource.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is returned as null with nothing written.
            if (ReportSource != null)
            {
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (Node != null)
                {
                    // Each element is overwritten only if it already exists; a missing element is
                    // not created, so that box's text is not stored.
                    XmlNode ValueNode = Node.SelectSingleNode("SystemName");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtSystemName.Text;
                    ValueNode = Node.SelectSingleNode("FacilityName");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtPlantName.Text;
                    ValueNode = Node.SelectSingleNode("WSID");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtWSIDNumber.Text;
                    ValueNode = Node.SelectSingleNode("PlantIDNUmber");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtPlantNumber.Text;
                    ValueNode = Node.SelectSingleNode("PrintName");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtPrintName.Text;
                    ValueNode = Node.SelectSingleNode("Title");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtTitle.Text;
                    ValueNode = Node.SelectSingleNode("CertClass");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtCertClass.Text;
                    ValueNode = Node.SelectSingleNode("CertNumber");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtCertNumber.Text;
                    ValueNode = Node.SelectSingleNode("PhoneAreaCode");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtPhoneAreaCode.Text;
                    ValueNode = Node.SelectSingleNode("PhoneExchange");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtPhoneExchange.Text;
                    ValueNode = Node.SelectSingleNode("PhoneNumber");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtPhoneNumber.Text;
                    ValueNode = Node.SelectSingleNode("FaxAreaCode");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtFaxAreaCode.Text;
                    ValueNode = Node.SelectSingleNode("FaxExchange");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtFaxExchange.Text;
                    ValueNode = Node.SelectSingleNode("FaxNumber");
                    if (ValueNode != null)
                        ValueNode.InnerText = txtFaxNumber.Text;
                }
            }
            // The same document is returned, changed in place.
            return ReportSource;
        }

        /// <summary>
        /// Clears all data fields.  Called after resetting to default values.
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not raised here, so each box that held text raises TextChanged and
            // marks the dialog dirty.
            txtSystemName.Text = null;
            txtPlantName.Text = null;
            txtWSIDNumber.Text = null;
            txtPlantNumber.Text = null;
            txtPrintName.Text = null;
            txtTitle.Text = null;
            txtCertClass.Text = null;
            txtCertNumber.Text = null;
            txtPhoneAreaCode.Text = null;
            txtPhoneExchange.Text = null;
            txtPhoneNumber.Text = null;
            txtFaxAreaCode.Text = null;
            txtFaxExchange.Text = null;
            txtFaxNumber.Text = null;
        }

        #endregion

        #region "Event Handlers"

        private void OnUpdate(object sender, EventArgs e)
        {
            // IsLoadingData is true only during LoadData's assignments, so only user edits and
            // Clear reach the flag.
            if (! IsLoadingData)
                IsDirty = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each phone and fax number is laid out in the group box as parenthesis, area code box,
        /// parenthesis, exchange box, hyphen and number box, at x 22, 74 and 130, with phone on the
        /// row at y 223 and fax on the row at y 272.
        /// </summary>
        private void InitializeComponent()
        {
            lblGeneralInformation = new System.Windows.Forms.Label();
            lblSystemName = new System.Windows.Forms.Label();
            txtSystemName = new System.Windows.Forms.TextBox();
            lblTitle = new System.Windows.Forms.Label();
            txtTitle = new System.Windows.Forms.TextBox();
            lblPrintName = new System.Windows.Forms.Label();
            txtPrintName = new System.Windows.Forms.TextBox();
            lblPlantName = new System.Windows.Forms.Label();
            lblIDNumber = new System.Windows.Forms.Label();
            txtPlantName = new System.Windows.Forms.TextBox();
            txtWSIDNumber = new System.Windows.Forms.TextBox();
            lblPlantNumber = new System.Windows.Forms.Label();
            txtPlantNumber = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lblFaxNumber = new System.Windows.Forms.Label();
            lblPhoneNumber = new System.Windows.Forms.Label();
            lblCertNumber = new System.Windows.Forms.Label();
            txtCertNumber = new System.Windows.Forms.TextBox();
            lblCertClass = new System.Windows.Forms.Label();
            txtCertClass = new System.Windows.Forms.TextBox();
            lblHyphen2 = new System.Windows.Forms.Label();
            lblLeftParentheses2 = new System.Windows.Forms.Label();
            lblRightParentheses2 = new System.Windows.Forms.Label();
            txtFaxNumber = new System.Windows.Forms.TextBox();
            txtFaxExchange = new System.Windows.Forms.TextBox();
            txtFaxAreaCode = new System.Windows.Forms.TextBox();
            lblHyphen = new System.Windows.Forms.Label();
            lblLeftParentheses = new System.Windows.Forms.Label();
            lblRightParentheses = new System.Windows.Forms.Label();
            txtPhoneNumber = new System.Windows.Forms.TextBox();
            txtPhoneExchange = new System.Windows.Forms.TextBox();
            txtPhoneAreaCode = new System.Windows.Forms.TextBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            lblGeneralInformation.AutoSize = true;
            lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            lblGeneralInformation.Name = "lblGeneralInformation";
            lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            lblGeneralInformation.TabIndex = 0;
            lblGeneralInformation.Text = "General Information";
            // 
            // lblSystemName
            // 
            lblSystemName.AutoSize = true;
            lblSystemName.Location = new System.Drawing.Point(12, 40);
            lblSystemName.Name = "lblSystemName";
            lblSystemName.Size = new System.Drawing.Size(107, 13);
            lblSystemName.TabIndex = 1;
            lblSystemName.Text = "Water System Name:";
            // 
            // txtSystemName
            // 
            txtSystemName.Location = new System.Drawing.Point(20, 56);
            txtSystemName.Name = "txtSystemName";
            txtSystemName.Size = new System.Drawing.Size(320, 20);
            txtSystemName.TabIndex = 1;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(6, 60);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(30, 13);
            lblTitle.TabIndex = 6;
            lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            txtTitle.Location = new System.Drawing.Point(14, 76);
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new System.Drawing.Size(231, 20);
            txtTitle.TabIndex = 6;
            // 
            // lblPrintName
            // 
            lblPrintName.AutoSize = true;
            lblPrintName.Location = new System.Drawing.Point(6, 16);
            lblPrintName.Name = "lblPrintName";
            lblPrintName.Size = new System.Drawing.Size(62, 13);
            lblPrintName.TabIndex = 3;
            lblPrintName.Text = "Print Name:";
            // 
            // txtPrintName
            // 
            txtPrintName.Location = new System.Drawing.Point(14, 32);
            txtPrintName.Name = "txtPrintName";
            txtPrintName.Size = new System.Drawing.Size(314, 20);
            txtPrintName.TabIndex = 3;
            // 
            // lblPlantName
            // 
            lblPlantName.AutoSize = true;
            lblPlantName.Location = new System.Drawing.Point(12, 84);
            lblPlantName.Name = "lblPlantName";
            lblPlantName.Size = new System.Drawing.Size(124, 13);
            lblPlantName.TabIndex = 2;
            lblPlantName.Text = "Treatment Facility Name:";
            // 
            // lblIDNumber
            // 
            lblIDNumber.AutoSize = true;
            lblIDNumber.Location = new System.Drawing.Point(12, 128);
            lblIDNumber.Name = "lblIDNumber";
            lblIDNumber.Size = new System.Drawing.Size(79, 13);
            lblIDNumber.TabIndex = 4;
            lblIDNumber.Text = "WSID Number:";
            // 
            // txtPlantName
            // 
            txtPlantName.Location = new System.Drawing.Point(20, 100);
            txtPlantName.Name = "txtPlantName";
            txtPlantName.Size = new System.Drawing.Size(320, 20);
            txtPlantName.TabIndex = 2;
            // 
            // txtWSIDNumber
            // 
            txtWSIDNumber.Location = new System.Drawing.Point(20, 144);
            txtWSIDNumber.Name = "txtWSIDNumber";
            txtWSIDNumber.Size = new System.Drawing.Size(130, 20);
            txtWSIDNumber.TabIndex = 4;
            // 
            // lblPlantNumber
            // 
            lblPlantNumber.AutoSize = true;
            lblPlantNumber.Location = new System.Drawing.Point(12, 172);
            lblPlantNumber.Name = "lblPlantNumber";
            lblPlantNumber.Size = new System.Drawing.Size(74, 13);
            lblPlantNumber.TabIndex = 5;
            lblPlantNumber.Text = "Plant Number:";
            // 
            // txtPlantNumber
            // 
            txtPlantNumber.Location = new System.Drawing.Point(20, 188);
            txtPlantNumber.Name = "txtPlantNumber";
            txtPlantNumber.Size = new System.Drawing.Size(130, 20);
            txtPlantNumber.TabIndex = 5;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblHyphen2);
            groupBox1.Controls.Add(lblLeftParentheses2);
            groupBox1.Controls.Add(lblRightParentheses2);
            groupBox1.Controls.Add(txtFaxNumber);
            groupBox1.Controls.Add(txtFaxExchange);
            groupBox1.Controls.Add(txtFaxAreaCode);
            groupBox1.Controls.Add(lblHyphen);
            groupBox1.Controls.Add(lblLeftParentheses);
            groupBox1.Controls.Add(lblRightParentheses);
            groupBox1.Controls.Add(txtPhoneNumber);
            groupBox1.Controls.Add(txtPhoneExchange);
            groupBox1.Controls.Add(txtPhoneAreaCode);
            groupBox1.Controls.Add(lblFaxNumber);
            groupBox1.Controls.Add(lblPhoneNumber);
            groupBox1.Controls.Add(lblCertNumber);
            groupBox1.Controls.Add(txtCertNumber);
            groupBox1.Controls.Add(lblCertClass);
            groupBox1.Controls.Add(txtCertClass);
            groupBox1.Controls.Add(lblPrintName);
            groupBox1.Controls.Add(lblTitle);
            groupBox1.Controls.Add(txtTitle);
            groupBox1.Controls.Add(txtPrintName);
            groupBox1.Location = new System.Drawing.Point(12, 224);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(348, 300);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            // 
            // lblFaxNumber
            // 
            lblFaxNumber.AutoSize = true;
            lblFaxNumber.Location = new System.Drawing.Point(5, 256);
            lblFaxNumber.Name = "lblFaxNumber";
            lblFaxNumber.Size = new System.Drawing.Size(30, 13);
            lblFaxNumber.TabIndex = 13;
            lblFaxNumber.Text = "FAX:";
            // 
            // lblPhoneNumber
            // 
            lblPhoneNumber.AutoSize = true;
            lblPhoneNumber.Location = new System.Drawing.Point(6, 207);
            lblPhoneNumber.Name = "lblPhoneNumber";
            lblPhoneNumber.Size = new System.Drawing.Size(51, 13);
            lblPhoneNumber.TabIndex = 11;
            lblPhoneNumber.Text = "Phone #:";
            // 
            // lblCertNumber
            // 
            lblCertNumber.AutoSize = true;
            lblCertNumber.Location = new System.Drawing.Point(6, 148);
            lblCertNumber.Name = "lblCertNumber";
            lblCertNumber.Size = new System.Drawing.Size(105, 13);
            lblCertNumber.TabIndex = 9;
            lblCertNumber.Text = "Certification Number:";
            // 
            // txtCertNumber
            // 
            txtCertNumber.Location = new System.Drawing.Point(14, 164);
            txtCertNumber.Name = "txtCertNumber";
            txtCertNumber.Size = new System.Drawing.Size(113, 20);
            txtCertNumber.TabIndex = 10;
            // 
            // lblCertClass
            // 
            lblCertClass.AutoSize = true;
            lblCertClass.Location = new System.Drawing.Point(6, 104);
            lblCertClass.Name = "lblCertClass";
            lblCertClass.Size = new System.Drawing.Size(93, 13);
            lblCertClass.TabIndex = 7;
            lblCertClass.Text = "Certification Class:";
            // 
            // txtCertClass
            // 
            txtCertClass.Location = new System.Drawing.Point(14, 120);
            txtCertClass.Name = "txtCertClass";
            txtCertClass.Size = new System.Drawing.Size(113, 20);
            txtCertClass.TabIndex = 8;
            // 
            // lblHyphen2
            // 
            lblHyphen2.AutoSize = true;
            lblHyphen2.Location = new System.Drawing.Point(117, 275);
            lblHyphen2.Name = "lblHyphen2";
            lblHyphen2.Size = new System.Drawing.Size(10, 13);
            lblHyphen2.TabIndex = 32;
            lblHyphen2.Text = "-";
            // 
            // lblLeftParentheses2
            // 
            lblLeftParentheses2.AutoSize = true;
            lblLeftParentheses2.Location = new System.Drawing.Point(63, 274);
            lblLeftParentheses2.Name = "lblLeftParentheses2";
            lblLeftParentheses2.Size = new System.Drawing.Size(10, 13);
            lblLeftParentheses2.TabIndex = 30;
            lblLeftParentheses2.Text = ")";
            // 
            // lblRightParentheses2
            // 
            lblRightParentheses2.AutoSize = true;
            lblRightParentheses2.Location = new System.Drawing.Point(12, 274);
            lblRightParentheses2.Name = "lblRightParentheses2";
            lblRightParentheses2.Size = new System.Drawing.Size(10, 13);
            lblRightParentheses2.TabIndex = 31;
            lblRightParentheses2.Text = "(";
            // 
            // txtFaxNumber
            // 
            txtFaxNumber.Location = new System.Drawing.Point(130, 272);
            txtFaxNumber.Name = "txtFaxNumber";
            txtFaxNumber.Size = new System.Drawing.Size(60, 20);
            txtFaxNumber.TabIndex = 28;
            // 
            // txtFaxExchange
            // 
            txtFaxExchange.Location = new System.Drawing.Point(74, 272);
            txtFaxExchange.Name = "txtFaxExchange";
            txtFaxExchange.Size = new System.Drawing.Size(40, 20);
            txtFaxExchange.TabIndex = 27;
            // 
            // txtFaxAreaCode
            // 
            txtFaxAreaCode.Location = new System.Drawing.Point(22, 272);
            txtFaxAreaCode.Name = "txtFaxAreaCode";
            txtFaxAreaCode.Size = new System.Drawing.Size(40, 20);
            txtFaxAreaCode.TabIndex = 25;
            // 
            // lblHyphen
            // 
            lblHyphen.AutoSize = true;
            lblHyphen.Location = new System.Drawing.Point(117, 226);
            lblHyphen.Name = "lblHyphen";
            lblHyphen.Size = new System.Drawing.Size(10, 13);
            lblHyphen.TabIndex = 29;
            lblHyphen.Text = "-";
            // 
            // lblLeftParentheses
            // 
            lblLeftParentheses.AutoSize = true;
            lblLeftParentheses.Location = new System.Drawing.Point(63, 225);
            lblLeftParentheses.Name = "lblLeftParentheses";
            lblLeftParentheses.Size = new System.Drawing.Size(10, 13);
            lblLeftParentheses.TabIndex = 21;
            lblLeftParentheses.Text = ")";
            // 
            // lblRightParentheses
            // 
            lblRightParentheses.AutoSize = true;
            lblRightParentheses.Location = new System.Drawing.Point(12, 225);
            lblRightParentheses.Name = "lblRightParentheses";
            lblRightParentheses.Size = new System.Drawing.Size(10, 13);
            lblRightParentheses.TabIndex = 23;
            lblRightParentheses.Text = "(";
            // 
            // txtPhoneNumber
            // 
            txtPhoneNumber.Location = new System.Drawing.Point(130, 223);
            txtPhoneNumber.Name = "txtPhoneNumber";
            txtPhoneNumber.Size = new System.Drawing.Size(60, 20);
            txtPhoneNumber.TabIndex = 24;
            // 
            // txtPhoneExchange
            // 
            txtPhoneExchange.Location = new System.Drawing.Point(74, 223);
            txtPhoneExchange.Name = "txtPhoneExchange";
            txtPhoneExchange.Size = new System.Drawing.Size(40, 20);
            txtPhoneExchange.TabIndex = 22;
            // 
            // txtPhoneAreaCode
            // 
            txtPhoneAreaCode.Location = new System.Drawing.Point(22, 223);
            txtPhoneAreaCode.Name = "txtPhoneAreaCode";
            txtPhoneAreaCode.Size = new System.Drawing.Size(40, 20);
            txtPhoneAreaCode.TabIndex = 20;
            // 
            // frmGeneralInformation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(groupBox1);
            Controls.Add(txtPlantNumber);
            Controls.Add(lblPlantNumber);
            Controls.Add(txtWSIDNumber);
            Controls.Add(txtPlantName);
            Controls.Add(lblIDNumber);
            Controls.Add(lblPlantName);
            Controls.Add(txtSystemName);
            Controls.Add(lblSystemName);
            Controls.Add(lblGeneralInformation);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmGeneralInformation";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmGeneralInformation";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
