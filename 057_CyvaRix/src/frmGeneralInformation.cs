/*
 * Edits the GeneralInformation section of a report XML document through eight text boxes, each
 * tied to one child element of CyvaRix/Data/GeneralInformation. LoadData copies the element texts
 * into the boxes, UpdateData writes the box texts back into those same elements, and Clear empties
 * the boxes. LoadData raises IsLoadingData while it fills the boxes. OnUpdate is wired to every
 * box's TextChanged, so it marks the dialog dirty only for edits made outside a load. Both
 * LoadData and UpdateData do nothing when the document or the GeneralInformation element is
 * missing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyvaRix;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Overrides LoadData, UpdateData and Clear from baseReportDialog and uses its IsLoadingData
    /// and IsDirty members.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;

        public frmGeneralInformation()
        {
            this.InitializeComponent();

            // Handlers are attached only after InitializeComponent, because the text boxes are
            // created there and the fields are null before it runs.
            txtName.TextChanged += new EventHandler(this.OnUpdate);
            txtAddress.TextChanged += new EventHandler(this.OnUpdate);
            txtFacility.TextChanged += new EventHandler(this.OnUpdate);
            txtPermitNumber.TextChanged += new EventHandler(this.OnUpdate);
            txtSYS.TextChanged += new EventHandler(this.OnUpdate);
            txtSET.TextChanged += new EventHandler(this.OnUpdate);
            txtEID.TextChanged += new EventHandler(this.OnUpdate);
            txtPageNum.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            //if the data source is available, load the values.
            if (ReportSource != null)
            {
                // The flag is raised before any Text is set, so the TextChanged events caused by
                // loading reach OnUpdate while the flag is on and leave IsDirty untouched.
                this.IsLoadingData = true;

                XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // When the element is absent the boxes keep whatever text they already held, but
                // the flag is still lowered below.
                if(nodeGeneralInformation != null)
                {
                    // Each box takes the text of the child with the matching name; note that the
                    // PageNumber child feeds txtPageNum.
                    this.txtName.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Name");
                    this.txtAddress.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Address");
                    this.txtFacility.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Facility");
                    this.txtPermitNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PermitNumber");
                    this.txtSYS.Text = nodeGeneralInformation.SelectNodeTextOrReportError("SYS");
                    this.txtSET.Text = nodeGeneralInformation.SelectNodeTextOrReportError("SET");
                    this.txtEID.Text = nodeGeneralInformation.SelectNodeTextOrReportError("EID");
                    this.txtPageNum.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PageNumber");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            //if the data source is available, update the values.
            if (ReportSource != null)
            {
                XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (nodeGeneralInformation != null)
                {
                    // Only child elements that already exist are updated; a missing one is skipped
                    // rather than created, so that box's text is not saved.
                    XmlNode node = nodeGeneralInformation.SelectSingleNode("Name");
                    if (node != null) node.InnerText = this.txtName.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Address");
                    if (node != null) node.InnerText = this.txtAddress.Text;

                    node = nodeGeneralInformation.SelectSingleNode("Facility");
                    if (node != null) node.InnerText = this.txtFacility.Text;

                    node = nodeGeneralInformation.SelectSingleNode("PermitNumber");
                    if (node != null) node.InnerText = this.txtPermitNumber.Text;

                    node = nodeGeneralInformation.SelectSingleNode("SYS");
                    if (node != null) node.InnerText = this.txtSYS.Text;

                    node = nodeGeneralInformation.SelectSingleNode("SET");
                    if (node != null) node.InnerText = this.txtSET.Text;

                    node = nodeGeneralInformation.SelectSingleNode("EID");
                    if (node != null) node.InnerText = this.txtEID.Text;

                    node = nodeGeneralInformation.SelectSingleNode("PageNumber");
                    if (node != null) node.InnerText = this.txtPageNum.Text;
                }
            }

            // The document passed in is returned, changed in place, or null if null was passed.
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not raise IsLoadingData, so any box that had text fires TextChanged, and
            // OnUpdate then sets IsDirty unless a load is in progress.
            this.txtName.Text = null;
            this.txtAddress.Text = null;
            this.txtFacility.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtSYS.Text = null;
            this.txtSET.Text = null;
            this.txtEID.Text = null;
            this.txtPageNum.Text = null;
        }

        /// <summary>
        /// determine whether or not the controls value(s) have changed since the data has been loaded.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler only ever sets IsDirty to true and never resets it to false.
            if (this.IsLoadingData == false) this.IsDirty = true;
        }

        /// <summary>
        /// Clean up any resources being used.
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
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblSYS;
        /// <summary>
        /// InitializeComponent sets this box to multiline, accepting Return, with MaxLines set to
        /// 3.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtAddress;
        private System.Windows.Forms.TextBox txtSYS;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.Label lblSET;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.TextBox txtSET;
        private System.Windows.Forms.Label lblEID;
        private System.Windows.Forms.TextBox txtEID;
        /// <summary>
        /// Shown next to the "Beginning Page #:" and "(blank for default)" labels; its text is
        /// stored unchanged in the PageNumber element.
        /// </summary>
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.Label lblBlankForDefault;
        private System.Windows.Forms.Label lblBeginningPageNum;
        
        /// <summary>
        /// This method is required to support the designer.  
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblSYS = new System.Windows.Forms.Label();
            this.txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtSYS = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblSET = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtSET = new System.Windows.Forms.TextBox();
            this.lblEID = new System.Windows.Forms.Label();
            this.txtEID = new System.Windows.Forms.TextBox();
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
            this.txtName.Size = new System.Drawing.Size(237, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(15, 207);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 4;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(23, 223);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPermitNumber.TabIndex = 4;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(15, 84);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            // 
            // lblSYS
            // 
            this.lblSYS.AutoSize = true;
            this.lblSYS.Location = new System.Drawing.Point(15, 257);
            this.lblSYS.Name = "lblSYS";
            this.lblSYS.Size = new System.Drawing.Size(31, 13);
            this.lblSYS.TabIndex = 5;
            this.lblSYS.Text = "SYS:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(23, 100);
            this.txtAddress.MaxLines = 3;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(237, 50);
            this.txtAddress.TabIndex = 2;
            // 
            // txtSYS
            // 
            this.txtSYS.Location = new System.Drawing.Point(23, 273);
            this.txtSYS.Name = "txtSYS";
            this.txtSYS.Size = new System.Drawing.Size(150, 20);
            this.txtSYS.TabIndex = 5;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(15, 158);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(128, 13);
            this.lblFacility.TabIndex = 3;
            this.lblFacility.Text = "This report to be used for:";
            // 
            // lblSET
            // 
            this.lblSET.AutoSize = true;
            this.lblSET.Location = new System.Drawing.Point(15, 304);
            this.lblSET.Name = "lblSET";
            this.lblSET.Size = new System.Drawing.Size(31, 13);
            this.lblSET.TabIndex = 6;
            this.lblSET.Text = "SET:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 174);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(237, 20);
            this.txtFacility.TabIndex = 3;
            // 
            // txtSET
            // 
            this.txtSET.Location = new System.Drawing.Point(23, 320);
            this.txtSET.Name = "txtSET";
            this.txtSET.Size = new System.Drawing.Size(150, 20);
            this.txtSET.TabIndex = 6;
            // 
            // lblEID
            // 
            this.lblEID.AutoSize = true;
            this.lblEID.Location = new System.Drawing.Point(15, 351);
            this.lblEID.Name = "lblEID";
            this.lblEID.Size = new System.Drawing.Size(25, 13);
            this.lblEID.TabIndex = 7;
            this.lblEID.Text = "EID";
            // 
            // txtEID
            // 
            this.txtEID.Location = new System.Drawing.Point(23, 367);
            this.txtEID.Name = "txtEID";
            this.txtEID.Size = new System.Drawing.Size(150, 20);
            this.txtEID.TabIndex = 7;
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(116, 412);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 8;
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(21, 433);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblBlankForDefault.TabIndex = 19;
            this.lblBlankForDefault.Text = "(blank for default)";
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(15, 415);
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
            this.Controls.Add(this.txtEID);
            this.Controls.Add(this.lblEID);
            this.Controls.Add(this.txtSET);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblSET);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtSYS);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblSYS);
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
