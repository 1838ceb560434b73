/*
 * Edits the GeneralInformation element of an XML report document through a borderless form of text
 * boxes and one check box. LoadData copies the text of each child element into its control.
 * UpdateData writes the control values back into the same document and returns that document.
 * Every control's change event goes to OnUpdate. OnUpdate sets the base class's IsDirty flag
 * unless IsLoadingData is true, so only edits made after loading count as changes. Clear empties
 * the controls.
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
    /// Report section page hosted by baseReportDialog; the overridden members below are the calls
    /// the host makes to fill, save and reset it.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        /// <summary>
        /// Every editable control is wired to the same handler, so a change to any field, including
        /// the Revised check box, marks the page dirty.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();

            this.txtName.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPermitNumber.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAddress.TextChanged += new EventHandler(this.OnUpdate);
            this.txtDischargeNumber.TextChanged += new EventHandler(this.OnUpdate);
            this.txtFacility.TextChanged += new EventHandler(this.OnUpdate);
            this.txtDMRZipCode.TextChanged += new EventHandler(this.OnUpdate);
            this.txtLocation.TextChanged += new EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new EventHandler(this.OnUpdate);
            this.txtRegionalHeader.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAttention.TextChanged += new EventHandler(this.OnUpdate);
            this.txtFooter.TextChanged += new EventHandler(this.OnUpdate);
            this.txtPageNum.TextChanged += new EventHandler(this.OnUpdate);
            this.chkbxRevised.CheckedChanged += new EventHandler(this.OnUpdate);
        }

        #region baseReportDialog Members

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode Node;
            int Item;
            
            // The path is absolute from the document root. If the element is missing, nothing is
            // loaded and the controls keep whatever values they already held.
            Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (Node != null)
            {
                // Setting the flag first keeps the TextChanged events that the assignments below
                // raise from setting IsDirty.
                this.IsLoadingData = true;
                this.txtName.Text = Node.SelectNodeTextOrReportError("Name");
                this.txtPermitNumber.Text = Node.SelectNodeTextOrReportError("PermitNumber");
                this.txtAddress.Text = Node.SelectNodeTextOrReportError("Address");
                this.txtDischargeNumber.Text = Node.SelectNodeTextOrReportError("DischargeNumber");
                this.txtFacility.Text = Node.SelectNodeTextOrReportError("Facility");
                this.txtDMRZipCode.Text = Node.SelectNodeTextOrReportError("DMRZipCode");
                this.txtLocation.Text = Node.SelectNodeTextOrReportError("Location");
                this.txtHeader.Text = Node.SelectNodeTextOrReportError("Header");
                this.txtRegionalHeader.Text = Node.SelectNodeTextOrReportError("RegionalHeader");
                this.txtAttention.Text = Node.SelectNodeTextOrReportError("Attention");
                this.txtFooter.Text = Node.SelectNodeTextOrReportError("Footer");
                this.txtPageNum.Text = Node.SelectNodeTextOrReportError("PageNumber");
                // Only the exact integer 1 checks the box. "0" and "2" both parse and leave it
                // unchecked, and text that does not parse, such as "true" or an empty string,
                // takes the else branch and also clears it.
                if (Int32.TryParse(Node.SelectNodeTextOrReportError("Revised"), out Item))
                {
                    this.chkbxRevised.Checked = (Item == 1);
                }
                else
                {
                    this.chkbxRevised.Checked = false;
                }
                // The flag is dropped only after every control is filled, so edits made from here
                // on are tracked.
                this.IsLoadingData = false;
            }
        }
        /// <summary>
        /// Writes into the document it is given and returns that same instance, or null when
        /// ReportSource is null. A child element that does not exist is not created, so its
        /// control's value is simply not stored.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode Node;
            XmlNode Item;

            if (ReportSource != null)
            {
                Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (Node != null)
                {
                    Item = Node.SelectSingleNode("Name");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtName.Text;
                    }
                    Item = Node.SelectSingleNode("PermitNumber");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtPermitNumber.Text;
                    }
                    Item = Node.SelectSingleNode("Address");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtAddress.Text;
                    }
                    Item = Node.SelectSingleNode("DischargeNumber");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtDischargeNumber.Text;
                    }
                    Item = Node.SelectSingleNode("Facility");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtFacility.Text;
                    }
                    Item = Node.SelectSingleNode("DMRZipCode");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtDMRZipCode.Text;
                    }
                    Item = Node.SelectSingleNode("Location");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtLocation.Text;
                    }
                    Item = Node.SelectSingleNode("Header");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtHeader.Text;
                    }
                    Item = Node.SelectSingleNode("RegionalHeader");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtRegionalHeader.Text;
                    }
                    Item = Node.SelectSingleNode("Attention");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtAttention.Text;
                    }
                    Item = Node.SelectSingleNode("Footer");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtFooter.Text;
                    }
                    Item = Node.SelectSingleNode("PageNumber");
                    if (Item != null)
                    {
                        Item.InnerText = this.txtPageNum.Text;
                    }
                    Item = Node.SelectSingleNode("Revised");
                    if (Item != null)
                    {
                        // Stored as "1" or "0", which round-trips through the integer test in
                        // LoadData.
                        Item.InnerText = (this.chkbxRevised.Checked ? "1" : "0");
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// These assignments are not wrapped in IsLoadingData. Emptying a box that holds text
        /// raises TextChanged, and unchecking a checked box raises CheckedChanged, so OnUpdate sets
        /// IsDirty unless the caller has already raised the flag.
        /// </summary>
        public override void Clear()
        {
            this.txtName.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtAddress.Text = null;
            this.txtDischargeNumber.Text = null;
            this.txtFacility.Text = null;
            this.txtDMRZipCode.Text = null;
            this.txtLocation.Text = null;
            this.txtHeader.Text = null;
            this.txtRegionalHeader.Text = null;
            this.txtAttention.Text = null;
            this.txtPageNum.Text = null;
            this.txtFooter.Text = null;
            this.chkbxRevised.Checked = false;
        }

        /// <summary>
        /// Shared handler for all thirteen controls. It only ever sets IsDirty to true, and nothing
        /// in this class resets it.
        /// </summary>
        void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        /// <summary>
        /// Frees the designer component container when disposing explicitly, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region baseReportDialog InitializeComponent Method

        /// <summary>
        /// Builds and places the controls. Address is a multiline ZendeLia box capped at MaxLines
        /// 2, and Header and Footer are capped at 4. The page number box sits beside the "Beginning
        /// Page #" and "(blank for default)" labels. The form has no border and no control box, and
        /// it is 372 by 535 client pixels. TabIndex runs from Name (1) through the Revised box
        /// (14), following the two-column layout.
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
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblAttention = new System.Windows.Forms.Label();
            this.txtAttention = new System.Windows.Forms.TextBox();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtFooter = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtRegionalHeader = new System.Windows.Forms.TextBox();
            this.lblRegionalHeader = new System.Windows.Forms.Label();
            this.lblFooter = new System.Windows.Forms.Label();
            this.chkbxRevised = new System.Windows.Forms.CheckBox();
            this.txtDMRZipCode = new System.Windows.Forms.TextBox();
            this.lblDMRZipCode = new System.Windows.Forms.Label();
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
            this.lblFacility.TabIndex = 6;
            this.lblFacility.Text = "Facility:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 164);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(150, 20);
            this.txtFacility.TabIndex = 6;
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
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(185, 171);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 8;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(193, 187);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(150, 56);
            this.txtHeader.TabIndex = 8;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.Location = new System.Drawing.Point(15, 299);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(52, 13);
            this.lblAttention.TabIndex = 10;
            this.lblAttention.Text = "Attention:";
            // 
            // txtAttention
            // 
            this.txtAttention.Location = new System.Drawing.Point(23, 315);
            this.txtAttention.Name = "txtAttention";
            this.txtAttention.Size = new System.Drawing.Size(320, 20);
            this.txtAttention.TabIndex = 10;
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(116, 438);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 12;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(23, 208);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(150, 20);
            this.txtLocation.TabIndex = 7;
            // 
            // txtFooter
            // 
            this.txtFooter.AcceptsReturn = true;
            this.txtFooter.Location = new System.Drawing.Point(23, 364);
            this.txtFooter.MaxLines = 4;
            this.txtFooter.Multiline = true;
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(320, 64);
            this.txtFooter.TabIndex = 11;
            // 
            // txtRegionalHeader
            // 
            this.txtRegionalHeader.Location = new System.Drawing.Point(23, 267);
            this.txtRegionalHeader.Name = "txtRegionalHeader";
            this.txtRegionalHeader.Size = new System.Drawing.Size(320, 20);
            this.txtRegionalHeader.TabIndex = 9;
            // 
            // lblRegionalHeader
            // 
            this.lblRegionalHeader.AutoSize = true;
            this.lblRegionalHeader.Location = new System.Drawing.Point(15, 251);
            this.lblRegionalHeader.Name = "lblRegionalHeader";
            this.lblRegionalHeader.Size = new System.Drawing.Size(90, 13);
            this.lblRegionalHeader.TabIndex = 9;
            this.lblRegionalHeader.Text = "Regional Header:";
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.Location = new System.Drawing.Point(15, 348);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(40, 13);
            this.lblFooter.TabIndex = 11;
            this.lblFooter.Text = "Footer:";
            // 
            // chkbxRevised
            // 
            this.chkbxRevised.AutoSize = true;
            this.chkbxRevised.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkbxRevised.Location = new System.Drawing.Point(18, 485);
            this.chkbxRevised.Name = "chkbxRevised";
            this.chkbxRevised.Size = new System.Drawing.Size(65, 17);
            this.chkbxRevised.TabIndex = 14;
            this.chkbxRevised.Text = "Revised";
            this.chkbxRevised.UseVisualStyleBackColor = true;
            // 
            // txtDMRZipCode
            // 
            this.txtDMRZipCode.Location = new System.Drawing.Point(193, 143);
            this.txtDMRZipCode.Name = "txtDMRZipCode";
            this.txtDMRZipCode.Size = new System.Drawing.Size(150, 20);
            this.txtDMRZipCode.TabIndex = 5;
            // 
            // lblDMRZipCode
            // 
            this.lblDMRZipCode.AutoSize = true;
            this.lblDMRZipCode.Location = new System.Drawing.Point(185, 127);
            this.lblDMRZipCode.Name = "lblDMRZipCode";
            this.lblDMRZipCode.Size = new System.Drawing.Size(117, 13);
            this.lblDMRZipCode.TabIndex = 5;
            this.lblDMRZipCode.Text = "DMR Mailing Zip Code:";
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(21, 459);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblBlankForDefault.TabIndex = 19;
            this.lblBlankForDefault.Text = "(blank for default)";
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(15, 441);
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
            this.Controls.Add(this.txtDMRZipCode);
            this.Controls.Add(this.lblDMRZipCode);
            this.Controls.Add(this.chkbxRevised);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.txtRegionalHeader);
            this.Controls.Add(this.lblRegionalHeader);
            this.Controls.Add(this.txtFooter);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.txtAttention);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtFacility);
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

        /// <summary>
        /// Designer-managed control fields. The three multiline fields are typed as the ZendeLia
        /// line-limited text box, not the standard TextBox.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblDischargeNumber;
        private ZendeLiaTextBoxMultiLineLimit txtAddress;
        private System.Windows.Forms.TextBox txtDischargeNumber;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblAttention;
        private System.Windows.Forms.TextBox txtAttention;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.TextBox txtLocation;
        private ZendeLiaTextBoxMultiLineLimit txtFooter;
        private System.Windows.Forms.TextBox txtRegionalHeader;
        private System.Windows.Forms.Label lblRegionalHeader;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.CheckBox chkbxRevised;
        private System.Windows.Forms.TextBox txtDMRZipCode;
        private System.Windows.Forms.Label lblDMRZipCode;
        private System.Windows.Forms.Label lblBlankForDefault;
        private System.Windows.Forms.Label lblBeginningPageNum;
    }
}
