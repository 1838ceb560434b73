/*
 * Edits the eight values under CyvaRix/Data/GeneralInformation in a report XML document, using a
 * borderless panel of text boxes. LoadData copies each child node's text into its box. UpdateData
 * writes each box back into the matching existing child node, and Clear empties the boxes. Each
 * box's TextChanged goes to OnUpdate, which marks the dialog dirty unless the inherited
 * IsLoadingData flag is raised. LoadData raises that flag around its assignments, so filling the
 * form from XML leaves IsDirty alone while later edits set it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;


namespace CyvaRix
{
    /// <summary>
    /// Dialog page built on baseReportDialog, which supplies the IsLoadingData and IsDirty flags
    /// and the overridable LoadData, UpdateData and Clear used here.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        #region Member Variables

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblFacilityName;
		private System.Windows.Forms.TextBox txtFacilityName;
		private System.Windows.Forms.Label lblContactAddress;
		private System.Windows.Forms.Label lblPermitNumber;
        /// <summary>
        /// Multi-line ZendeLia box that InitializeComponent sets to accept Return and to have
        /// MaxLines of 2.
        /// </summary>
        private ZendeLiaTextBoxMultiLineLimit txtContactAddress;
        private System.Windows.Forms.TextBox txtPermitNumber;
		private System.Windows.Forms.Label lblFacilityContact;
		private System.Windows.Forms.TextBox txtFacilityContact;
		private System.Windows.Forms.Label lblPhoneNumber;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.Label lblFormDueDate;
		private System.Windows.Forms.Label lblFirstPageNum;
		private System.Windows.Forms.TextBox txtFirstPageNum;
		private System.Windows.Forms.Label lblTotalPages;
		private System.Windows.Forms.TextBox txtTotalPages;
		/// <summary>
		/// ZendeLia box that InitializeComponent puts in Calendar mode; its text is stored in
		/// FormDueDate without any parsing in this class.
		/// </summary>
		private ZendeLiaTextBox atbFormDueDate;
        #endregion


        /// <summary>
        /// The Constructor for the frmGeneralInformation Class
        /// </summary>
        public frmGeneralInformation()
        {
            // Handlers can only be attached after InitializeComponent has created the controls.
            InitializeComponent();
            // Every text change goes through OnUpdate, whether typed by the user or assigned in
            // code, so code that fills these boxes must raise IsLoadingData to avoid marking the
            // form dirty.
            this.txtFacilityName.TextChanged += new EventHandler(OnUpdate);
            this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            this.txtContactAddress.TextChanged += new EventHandler(OnUpdate);
            this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            this.txtFacilityContact.TextChanged += new EventHandler(OnUpdate);
            this.txtPhoneNumber.TextChanged += new EventHandler(OnUpdate);
            this.txtFirstPageNum.TextChanged += new EventHandler(OnUpdate);
            this.txtTotalPages.TextChanged += new EventHandler(OnUpdate);
            this.atbFormDueDate.TextChanged += new EventHandler(OnUpdate);
        }

        #region Public Methods

        /// <summary>
        /// A null document changes nothing and the boxes keep their text. The flag is raised before
        /// any assignment so that the TextChanged events these assignments fire do not set IsDirty.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                //--------------------------------------
                // Added flag to prevent form dirty flag from being set when we are loading data into the form
                //--------------------------------------
                this.IsLoadingData = true;

                // The path is relative to the document node, so the root element must be CyvaRix.
                // If the node is absent, every box keeps its previous text.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (node != null)
                {
                    // Each box reads the child element named after its field; each assignment
                    // targets a separate box, so their order has no effect.
                    this.txtFacilityName.Text = node.SelectNodeTextOrReportError("FacilityName");
                    this.txtContactAddress.Text = node.SelectNodeTextOrReportError("ContactAddress");
                    this.txtFacilityContact.Text = node.SelectNodeTextOrReportError("FacilityContact");
                    this.txtPhoneNumber.Text = node.SelectNodeTextOrReportError("PhoneNumber");
                    this.atbFormDueDate.Text = node.SelectNodeTextOrReportError("FormDueDate");
                    this.txtPermitNumber.Text = node.SelectNodeTextOrReportError("PermitNumber");
                    this.txtFirstPageNum.Text = node.SelectNodeTextOrReportError("FirstPageNum");
                    this.txtTotalPages.Text = node.SelectNodeTextOrReportError("TotalPages");
                }
                
                //--------------------------------------
                // Added flag to prevent form dirty flag from being set when we are loading data into the form
                //--------------------------------------
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the new XmlDocument passed with the form's current values
        /// </summary>
        /// <param name="ReportSource">The XmlDocument to Update</param>
        /// <returns>The Updated XmlDocument</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Writes into the passed document in place. A child element that does not already
            // exist is skipped, not created. Text is copied verbatim, so an empty box writes an
            // empty element.
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (node != null)
                {
                    XmlNode nodeVal = node.SelectSingleNode("FacilityName");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtFacilityName.Text;
                    }

                    nodeVal = node.SelectSingleNode("ContactAddress");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtContactAddress.Text;
                    }


                    nodeVal = node.SelectSingleNode("FacilityContact");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtFacilityContact.Text;
                    }

                    nodeVal = node.SelectSingleNode("PhoneNumber");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtPhoneNumber.Text;
                    }

                    nodeVal = node.SelectSingleNode("FormDueDate");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.atbFormDueDate.Text;
                    }

                    nodeVal = node.SelectSingleNode("PermitNumber");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtPermitNumber.Text;
                    }

                    nodeVal = node.SelectSingleNode("FirstPageNum");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtFirstPageNum.Text;
                    }

                    nodeVal = node.SelectSingleNode("TotalPages");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtTotalPages.Text;
                    }

                }
            }

            // Returns the same instance it was given, or null when given null.
            return ReportSource;
        }

        #endregion

        /// <summary>
        /// Clears the form and resets it to its default state.
        /// </summary>
        public override void Clear()
        {
            // Assigning null leaves a TextBox empty. IsLoadingData is not raised here, so any box
            // that held text fires TextChanged and OnUpdate sets IsDirty.
            this.txtFacilityName.Text = null;
            this.txtContactAddress.Text = null;
            this.txtFacilityContact.Text = null;
            this.txtPhoneNumber.Text = null;
            this.atbFormDueDate.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtFirstPageNum.Text = null;
            this.txtTotalPages.Text = null;
        }

        //--------------------------------------
        // Added flag to prevent form dirty flag from being set when we are loading data into the form
        //--------------------------------------
        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared handler for every box. It only ever sets IsDirty to true and never clears it.
            if (!IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Disposes the components of this form.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose that has one; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Methods Added By Windows Form Designer

        /// <summary>
        /// Builds and places the controls. Tab order runs 1 to 8 from Facility Name down to Total
        /// Pages. MaxLength 2 on the two page boxes caps typed input at two characters, such as 12
        /// but not 123. It does not cap text assigned in code, so LoadData can still put longer
        /// text in these boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblContactAddress = new System.Windows.Forms.Label();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtContactAddress = new ZendeLiaTextBoxMultiLineLimit();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblFacilityContact = new System.Windows.Forms.Label();
            this.txtFacilityContact = new System.Windows.Forms.TextBox();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblFormDueDate = new System.Windows.Forms.Label();
            this.lblFirstPageNum = new System.Windows.Forms.Label();
            this.txtFirstPageNum = new System.Windows.Forms.TextBox();
            this.lblTotalPages = new System.Windows.Forms.Label();
            this.txtTotalPages = new System.Windows.Forms.TextBox();
            this.atbFormDueDate = new ZendeLiaTextBox();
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
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(15, 40);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 1;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(23, 56);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(337, 20);
            this.txtFacilityName.TabIndex = 1;
            // 
            // lblContactAddress
            // 
            this.lblContactAddress.AutoSize = true;
            this.lblContactAddress.Location = new System.Drawing.Point(15, 84);
            this.lblContactAddress.Name = "lblContactAddress";
            this.lblContactAddress.Size = new System.Drawing.Size(88, 13);
            this.lblContactAddress.TabIndex = 2;
            this.lblContactAddress.Text = "Contact Address:";
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(15, 290);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 6;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtContactAddress
            // 
            this.txtContactAddress.AcceptsReturn = true;
            this.txtContactAddress.Location = new System.Drawing.Point(23, 100);
            this.txtContactAddress.MaxLines = 2;
            this.txtContactAddress.Multiline = true;
            this.txtContactAddress.Name = "txtContactAddress";
            this.txtContactAddress.Size = new System.Drawing.Size(337, 40);
            this.txtContactAddress.TabIndex = 2;
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(23, 306);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPermitNumber.TabIndex = 6;
            // 
            // lblFacilityContact
            // 
            this.lblFacilityContact.AutoSize = true;
            this.lblFacilityContact.Location = new System.Drawing.Point(15, 148);
            this.lblFacilityContact.Name = "lblFacilityContact";
            this.lblFacilityContact.Size = new System.Drawing.Size(82, 13);
            this.lblFacilityContact.TabIndex = 3;
            this.lblFacilityContact.Text = "Facility Contact:";
            // 
            // txtFacilityContact
            // 
            this.txtFacilityContact.Location = new System.Drawing.Point(23, 164);
            this.txtFacilityContact.Name = "txtFacilityContact";
            this.txtFacilityContact.Size = new System.Drawing.Size(337, 20);
            this.txtFacilityContact.TabIndex = 3;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Location = new System.Drawing.Point(15, 202);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(81, 13);
            this.lblPhoneNumber.TabIndex = 4;
            this.lblPhoneNumber.Text = "Phone Number:";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(23, 218);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPhoneNumber.TabIndex = 4;
            // 
            // lblFormDueDate
            // 
            this.lblFormDueDate.AutoSize = true;
            this.lblFormDueDate.Location = new System.Drawing.Point(15, 246);
            this.lblFormDueDate.Name = "lblFormDueDate";
            this.lblFormDueDate.Size = new System.Drawing.Size(82, 13);
            this.lblFormDueDate.TabIndex = 5;
            this.lblFormDueDate.Text = "Form Due Date:";
            // 
            // lblFirstPageNum
            // 
            this.lblFirstPageNum.AutoSize = true;
            this.lblFirstPageNum.Location = new System.Drawing.Point(15, 344);
            this.lblFirstPageNum.Name = "lblFirstPageNum";
            this.lblFirstPageNum.Size = new System.Drawing.Size(67, 13);
            this.lblFirstPageNum.TabIndex = 7;
            this.lblFirstPageNum.Text = "First Page #:";
            // 
            // txtFirstPageNum
            // 
            this.txtFirstPageNum.Location = new System.Drawing.Point(88, 341);
            this.txtFirstPageNum.MaxLength = 2;
            this.txtFirstPageNum.Name = "txtFirstPageNum";
            this.txtFirstPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtFirstPageNum.TabIndex = 7;
            // 
            // lblTotalPages
            // 
            this.lblTotalPages.AutoSize = true;
            this.lblTotalPages.Location = new System.Drawing.Point(15, 378);
            this.lblTotalPages.Name = "lblTotalPages";
            this.lblTotalPages.Size = new System.Drawing.Size(67, 13);
            this.lblTotalPages.TabIndex = 8;
            this.lblTotalPages.Text = "Total Pages:";
            // 
            // txtTotalPages
            // 
            this.txtTotalPages.Location = new System.Drawing.Point(88, 375);
            this.txtTotalPages.MaxLength = 2;
            this.txtTotalPages.Name = "txtTotalPages";
            this.txtTotalPages.Size = new System.Drawing.Size(30, 20);
            this.txtTotalPages.TabIndex = 8;
            // 
            // atbFormDueDate
            // 
            this.atbFormDueDate.ZendeLia_Mode = ZendeLiaTextBoxMode.Calendar;
            this.atbFormDueDate.Location = new System.Drawing.Point(23, 262);
            this.atbFormDueDate.Name = "atbFormDueDate";
            this.atbFormDueDate.Size = new System.Drawing.Size(150, 20);
            this.atbFormDueDate.TabIndex = 5;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.atbFormDueDate);
            this.Controls.Add(this.txtTotalPages);
            this.Controls.Add(this.lblTotalPages);
            this.Controls.Add(this.txtFirstPageNum);
            this.Controls.Add(this.lblFirstPageNum);
            this.Controls.Add(this.lblFormDueDate);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.txtFacilityContact);
            this.Controls.Add(this.lblFacilityContact);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.txtContactAddress);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.lblContactAddress);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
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
