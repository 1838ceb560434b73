/*
 * Edits the general-information block of a report XML document through eleven text boxes, one for
 * each child element under CyvaRix/Data/GeneralInformation. LoadData copies element text into the
 * boxes, UpdateData writes the box text back into the same elements, and Clear empties them. Every
 * box's TextChanged goes to OnUpdate, which sets the inherited IsDirty flag unless the inherited
 * IsLoadingData flag is raised. Loading therefore raises that flag around its own assignments, so
 * a load is not counted as an edit.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Derives from ZendeLia.baseReportDialog and uses its IsLoadingData and IsDirty flags and its
    /// overridable LoadData, UpdateData and Clear.
    /// </summary>
    public class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        #region Private Data Members
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.TextBox txtContactPerson;
        private System.Windows.Forms.Label lblPermitHolder;
        private System.Windows.Forms.Label lblPrintName;
        private System.Windows.Forms.TextBox txtPermitHolder;
        private System.Windows.Forms.TextBox txtPrintName;
        private System.Windows.Forms.Label lblPermitAddress;
        private System.Windows.Forms.TextBox txtPermitAddress;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblHyphen;
        private System.Windows.Forms.Label lblLeftParentheses;
        private System.Windows.Forms.Label lblRightParentheses;
        /// <summary>
        /// The phone number is split over three boxes, stored under PhoneAreaCode, PhonePrefix and
        /// PhoneNumber.
        /// </summary>
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.TextBox txtPhoneExchange;
        private System.Windows.Forms.TextBox txtPhoneAreaCode;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblCounty;
        #endregion

        #region Constructor
        public frmGeneralInformation()
        {
            // Must run before the handler wiring below, because it creates the text boxes the
            // handlers attach to; those fields are null until then.
            InitializeComponent();

            // Wire-up our event handlers
            txtPermitNumber.TextChanged += OnUpdate;
            txtCounty.TextChanged += OnUpdate;
            txtPermitHolder.TextChanged += OnUpdate;
            txtPermitAddress.TextChanged += OnUpdate;
            txtContactPerson.TextChanged += OnUpdate;
            txtPrintName.TextChanged += OnUpdate;
            txtTitle.TextChanged += OnUpdate;
            txtPhoneAreaCode.TextChanged += OnUpdate;
            txtPhoneExchange.TextChanged += OnUpdate;
            txtPhoneNumber.TextChanged += OnUpdate;
            txtEmail.TextChanged += OnUpdate;
        }
        #endregion

        #region Virtual Function Overrides
        /// <summary>
        /// Ignores ItemID and looks up the single GeneralInformation node. Only if that node exists
        /// does it fill every box from its matching child; when the node is absent, the boxes keep
        /// whatever they held before.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Load the report data
            XmlNode DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (DataNode != null)
            {
                // Raised so that the TextChanged events fired by the assignments below do not mark
                // the form dirty.
                IsLoadingData = true;
                
                txtPermitNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PermitNumber");
                txtCounty.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "County");
                txtPermitHolder.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PermitHolder");
                txtPermitAddress.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PermitAddress");
                // Element names differ from box names in two places: ContactName feeds
                // txtContactPerson, and PhonePrefix below feeds txtPhoneExchange.
                txtContactPerson.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "ContactName");
                txtPrintName.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PrintName");
                txtTitle.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "Title");
                txtPhoneAreaCode.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PhoneAreaCode");
                txtPhoneExchange.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PhonePrefix");
                txtPhoneNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "PhoneNumber");
                txtEmail.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(DataNode, "Email");

                // Lowered again so that later typing marks the form dirty.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes each box's text into its matching child element in place and returns the same
        /// document object, or null when given null. A child element that does not exist is skipped
        /// rather than created, so the document's element structure is left as it was. ItemID is
        /// ignored.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (DataNode != null)
                {
                    // Reused for each child lookup in turn.
                    XmlNode e;
                    e = DataNode.SelectSingleNode("PermitNumber");
                    if (e != null)
                    {
                        e.InnerText = txtPermitNumber.Text;
                    }

                    e = DataNode.SelectSingleNode("County");
                    if (e != null)
                    {
                        e.InnerText = txtCounty.Text;
                    }

                    e = DataNode.SelectSingleNode("PermitHolder");
                    if (e != null)
                    {
                        e.InnerText = txtPermitHolder.Text;
                    }

                    e = DataNode.SelectSingleNode("PermitAddress");
                    if (e != null)
                    {
                        e.InnerText = txtPermitAddress.Text;
                    }

                    e = DataNode.SelectSingleNode("ContactName");
                    if (e != null)
                    {
                        e.InnerText = txtContactPerson.Text;
                    }

                    e = DataNode.SelectSingleNode("PrintName");
                    if (e != null)
                    {
                        e.InnerText = txtPrintName.Text;
                    }

                    e = DataNode.SelectSingleNode("Title");
                    if (e != null)
                    {
                        e.InnerText = txtTitle.Text;
                    }

                    e = DataNode.SelectSingleNode("PhoneAreaCode");
                    if (e != null)
                    {
                        e.InnerText = txtPhoneAreaCode.Text;
                    }

                    e = DataNode.SelectSingleNode("PhonePrefix");
                    if (e != null)
                    {
                        e.InnerText = txtPhoneExchange.Text;
                    }

                    e = DataNode.SelectSingleNode("PhoneNumber");
                    if (e != null)
                    {
                        e.InnerText = txtPhoneNumber.Text;
                    }

                    e = DataNode.SelectSingleNode("Email");
                    if (e != null)
                    {
                        e.InnerText = txtEmail.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting Text to null leaves an empty string and raises TextChanged for each box that had
        /// text. IsLoadingData is not raised here, so OnUpdate marks the form dirty unless the
        /// caller has raised that flag.
        /// </summary>
        public override void Clear()
        {
            txtPermitNumber.Text = null;
            txtCounty.Text = null;
            txtPermitHolder.Text = null;
            txtPermitAddress.Text = null;
            txtContactPerson.Text = null;
            txtPrintName.Text = null;
            txtTitle.Text = null;
            txtPhoneAreaCode.Text = null;
            txtPhoneExchange.Text = null;
            txtPhoneNumber.Text = null;
            txtEmail.Text = null;
        }
        #endregion

        #region OnClick Handlers
        /// <summary>
        /// Shared TextChanged handler for all eleven boxes; it does not inspect sender or
        /// arguments, so any change counts as an edit.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion

        #region Dispose and InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base class releases its own
            // resources on both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs top to bottom: permit number, county, permit holder, the multiline permit
        /// address, contact, print name, title, the phone boxes, then email. AcceptsReturn on the
        /// address box lets Enter add a line. The phone row is laid out left to right: "(" at x 17,
        /// area code at 27, ")" at 68, exchange at 79, "-" at 122, number at 135.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.txtContactPerson = new System.Windows.Forms.TextBox();
            this.lblPermitHolder = new System.Windows.Forms.Label();
            this.lblPrintName = new System.Windows.Forms.Label();
            this.txtPermitHolder = new System.Windows.Forms.TextBox();
            this.txtPrintName = new System.Windows.Forms.TextBox();
            this.lblPermitAddress = new System.Windows.Forms.Label();
            this.txtPermitAddress = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblHyphen = new System.Windows.Forms.Label();
            this.lblLeftParentheses = new System.Windows.Forms.Label();
            this.lblRightParentheses = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.txtPhoneExchange = new System.Windows.Forms.TextBox();
            this.txtPhoneAreaCode = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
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
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 421);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(76, 13);
            this.lblEmail.TabIndex = 22;
            this.lblEmail.Text = "Email Address:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(20, 437);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(220, 20);
            this.txtEmail.TabIndex = 22;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 42);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(157, 13);
            this.lblPermitNumber.TabIndex = 1;
            this.lblPermitNumber.Text = "GW Withdrawal Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(20, 58);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(220, 20);
            this.txtPermitNumber.TabIndex = 2;
            // 
            // lblContactPerson
            // 
            this.lblContactPerson.AutoSize = true;
            this.lblContactPerson.Location = new System.Drawing.Point(12, 245);
            this.lblContactPerson.Name = "lblContactPerson";
            this.lblContactPerson.Size = new System.Drawing.Size(83, 13);
            this.lblContactPerson.TabIndex = 9;
            this.lblContactPerson.Text = "Contact Person:";
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.Location = new System.Drawing.Point(20, 261);
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.Size = new System.Drawing.Size(220, 20);
            this.txtContactPerson.TabIndex = 10;
            // 
            // lblPermitHolder
            // 
            this.lblPermitHolder.AutoSize = true;
            this.lblPermitHolder.Location = new System.Drawing.Point(12, 130);
            this.lblPermitHolder.Name = "lblPermitHolder";
            this.lblPermitHolder.Size = new System.Drawing.Size(73, 13);
            this.lblPermitHolder.TabIndex = 5;
            this.lblPermitHolder.Text = "Permit Holder:";
            // 
            // lblPrintName
            // 
            this.lblPrintName.AutoSize = true;
            this.lblPrintName.Location = new System.Drawing.Point(12, 289);
            this.lblPrintName.Name = "lblPrintName";
            this.lblPrintName.Size = new System.Drawing.Size(62, 13);
            this.lblPrintName.TabIndex = 11;
            this.lblPrintName.Text = "Print Name:";
            // 
            // txtPermitHolder
            // 
            this.txtPermitHolder.Location = new System.Drawing.Point(20, 146);
            this.txtPermitHolder.Name = "txtPermitHolder";
            this.txtPermitHolder.Size = new System.Drawing.Size(220, 20);
            this.txtPermitHolder.TabIndex = 6;
            // 
            // txtPrintName
            // 
            this.txtPrintName.Location = new System.Drawing.Point(20, 305);
            this.txtPrintName.Name = "txtPrintName";
            this.txtPrintName.Size = new System.Drawing.Size(220, 20);
            this.txtPrintName.TabIndex = 12;
            // 
            // lblPermitAddress
            // 
            this.lblPermitAddress.AutoSize = true;
            this.lblPermitAddress.Location = new System.Drawing.Point(12, 174);
            this.lblPermitAddress.Name = "lblPermitAddress";
            this.lblPermitAddress.Size = new System.Drawing.Size(80, 13);
            this.lblPermitAddress.TabIndex = 7;
            this.lblPermitAddress.Text = "Permit Address:";
            // 
            // txtPermitAddress
            // 
            this.txtPermitAddress.AcceptsReturn = true;
            this.txtPermitAddress.Location = new System.Drawing.Point(20, 190);
            this.txtPermitAddress.Multiline = true;
            this.txtPermitAddress.Name = "txtPermitAddress";
            this.txtPermitAddress.Size = new System.Drawing.Size(220, 47);
            this.txtPermitAddress.TabIndex = 8;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 333);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(20, 349);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(220, 20);
            this.txtTitle.TabIndex = 14;
            // 
            // lblHyphen
            // 
            this.lblHyphen.AutoSize = true;
            this.lblHyphen.Location = new System.Drawing.Point(122, 396);
            this.lblHyphen.Name = "lblHyphen";
            this.lblHyphen.Size = new System.Drawing.Size(10, 13);
            this.lblHyphen.TabIndex = 17;
            this.lblHyphen.Text = "-";
            // 
            // lblLeftParentheses
            // 
            this.lblLeftParentheses.AutoSize = true;
            this.lblLeftParentheses.Location = new System.Drawing.Point(68, 395);
            this.lblLeftParentheses.Name = "lblLeftParentheses";
            this.lblLeftParentheses.Size = new System.Drawing.Size(10, 13);
            this.lblLeftParentheses.TabIndex = 16;
            this.lblLeftParentheses.Text = ")";
            // 
            // lblRightParentheses
            // 
            this.lblRightParentheses.AutoSize = true;
            this.lblRightParentheses.Location = new System.Drawing.Point(17, 395);
            this.lblRightParentheses.Name = "lblRightParentheses";
            this.lblRightParentheses.Size = new System.Drawing.Size(10, 13);
            this.lblRightParentheses.TabIndex = 15;
            this.lblRightParentheses.Text = "(";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(135, 393);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(60, 20);
            this.txtPhoneNumber.TabIndex = 18;
            // 
            // txtPhoneExchange
            // 
            this.txtPhoneExchange.Location = new System.Drawing.Point(79, 393);
            this.txtPhoneExchange.Name = "txtPhoneExchange";
            this.txtPhoneExchange.Size = new System.Drawing.Size(40, 20);
            this.txtPhoneExchange.TabIndex = 17;
            // 
            // txtPhoneAreaCode
            // 
            this.txtPhoneAreaCode.Location = new System.Drawing.Point(27, 393);
            this.txtPhoneAreaCode.Name = "txtPhoneAreaCode";
            this.txtPhoneAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtPhoneAreaCode.TabIndex = 16;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(12, 377);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(81, 13);
            this.lblTelephone.TabIndex = 15;
            this.lblTelephone.Text = "Phone Number:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(20, 102);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(220, 20);
            this.txtCounty.TabIndex = 4;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(12, 86);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 3;
            this.lblCounty.Text = "County:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.lblHyphen);
            this.Controls.Add(this.lblLeftParentheses);
            this.Controls.Add(this.lblRightParentheses);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtPhoneExchange);
            this.Controls.Add(this.txtPhoneAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtPermitAddress);
            this.Controls.Add(this.lblPermitAddress);
            this.Controls.Add(this.txtPrintName);
            this.Controls.Add(this.txtPermitHolder);
            this.Controls.Add(this.lblPrintName);
            this.Controls.Add(this.lblPermitHolder);
            this.Controls.Add(this.txtContactPerson);
            this.Controls.Add(this.lblContactPerson);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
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
