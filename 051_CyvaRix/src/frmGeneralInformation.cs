/*
 * Edits the general-information section of a report held in an XmlDocument, with one control for
 * each child element of CyvaRix/Data/GeneralInformation. LoadData copies the element texts into
 * the controls, and UpdateData writes the control values back into the same elements. The change
 * event of each editable control goes to OnUpdate. OnUpdate sets the inherited IsDirty flag unless
 * the inherited IsLoadingData flag is raised, so filling the controls from the document does not
 * count as an edit. Months offers fixed choices but also keeps free text, and Verify Date is
 * stored as "1" or "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix {
    /// <summary>
    /// Overrides LoadData, UpdateData and Clear from baseReportDialog and uses its IsLoadingData
    /// and IsDirty flags.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPINumber;
        private System.Windows.Forms.TextBox txtPINumber;
        private System.Windows.Forms.Label lblPermitNumber;
        private System.Windows.Forms.TextBox txtPermitNumber;
        private System.Windows.Forms.Label lblMonitoredLocation;
        private System.Windows.Forms.TextBox txtMonitoredLocation;
        private System.Windows.Forms.Label lblFacility;
        private Label lblFormTitle;
        private TextBox txtFacility;
        private TextBox txtFormTitle;
        private TextBox txtPageNum;
        /// <summary>
        /// DropDownStyle is left at its default, so the user can type in the combo and its Text can
        /// hold a month count that is not among the listed items.
        /// </summary>
        private ComboBox cmbMonths;
        private Label lblMonths;
        private GroupBox groupBox1;
        private ZendeLiaTextBox atbPrePrintDate;
        private Label lblPrePrintDate;
        private CheckBox chkbxVerifyDate;
        private Label lblBlankForDefault;
        private Label lblBeginningPageNum;

        /// <summary>
        /// Handlers are attached only after InitializeComponent has created the controls and the
        /// month list is filled. cmbMonths listens to both SelectedIndexChanged and TextChanged, so
        /// both picking an item and typing a value mark the dialog dirty.
        /// </summary>
        public frmGeneralInformation() {
            InitializeComponent();
            LoadMonthsCombo();
            this.txtFormTitle.TextChanged += OnUpdate;
            this.txtPINumber.TextChanged += OnUpdate;
            this.txtPermitNumber.TextChanged += OnUpdate;
            this.txtMonitoredLocation.TextChanged += OnUpdate;
            this.txtFacility.TextChanged += OnUpdate;
            this.cmbMonths.SelectedIndexChanged += OnUpdate;
            this.cmbMonths.TextChanged += OnUpdate;
            this.chkbxVerifyDate.CheckedChanged += OnUpdate;
            this.atbPrePrintDate.TextChanged += OnUpdate;
            this.txtPageNum.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID) {
            XmlNode node = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
            if (node != null) {
                // Raised so that the TextChanged events fired by the assignments below reach
                // OnUpdate without setting IsDirty. If the GeneralInformation node is absent, the
                // controls and both flags are left as they were.
                base.IsLoadingData = true;
                String AttributeValue = null;

                // Get form Title
                this.txtFormTitle.Text = node.SelectNodeTextOrReportError("FormTitle");

                // Get PI Number
                this.txtPINumber.Text = node.SelectNodeTextOrReportError("PINumber");

                // Get Permit Number
                this.txtPermitNumber.Text = node.SelectNodeTextOrReportError("PermitNumber");

                // Get Monitored Location
                this.txtMonitoredLocation.Text = node.SelectNodeTextOrReportError("MonitoredLocation");

                // Get Facility
                this.txtFacility.Text = node.SelectNodeTextOrReportError("Facility");

                // Get Months Activity
                AttributeValue = node.SelectNodeTextOrReportError("Months");
                Int32 MonthIndex;
                // The items are strings, so Contains compares the text directly. "6" selects the
                // listed item, while "4" clears the selection and is kept as typed text, which
                // UpdateData writes back unchanged from cmbMonths.Text.
                if (this.cmbMonths.Items.Contains(AttributeValue)) {
                    this.cmbMonths.SelectedItem = AttributeValue;
                } else {
                    this.cmbMonths.SelectedItem = null;
                    this.cmbMonths.Text = AttributeValue;
                }
                // Get Verify Date
                AttributeValue = node.SelectNodeTextOrReportError("VerifyDate");
                // MonthIndex is reused here as a plain integer. "1" checks the box and any other
                // integer unchecks it. Text that does not parse, such as an empty value, leaves
                // the checkbox as it was.
                if (Int32.TryParse(AttributeValue, out MonthIndex)) {
                    this.chkbxVerifyDate.Checked = (MonthIndex == 1) ? true : false;
                }

                // Get Pre-Print Date
                this.atbPrePrintDate.Text = node.SelectNodeTextOrReportError("PrePrintDate");

                this.txtPageNum.Text = node.SelectNodeTextOrReportError("PageNumber");

                base.IsLoadingData = false;
            }
            return;
        }

        /// <summary>
        /// Only existing child elements are overwritten; a missing element is skipped, not created.
        /// A null document or a missing GeneralInformation node is returned unchanged.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID) {
            if (ReportSource != null) {
                XmlNode node = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
                if (node != null) {
                    XmlNode datanode;

                    // Update form title
                    datanode = node.SelectSingleNode("FormTitle");
                    if (datanode != null) {
                        datanode.InnerText = this.txtFormTitle.Text;
                    }

                    // Update PI Number
                    datanode = node.SelectSingleNode("PINumber");
                    if (datanode != null) {
                        datanode.InnerText = this.txtPINumber.Text;
                    }

                    // Update Permit Number
                    datanode = node.SelectSingleNode("PermitNumber");
                    if (datanode != null) {
                        datanode.InnerText = this.txtPermitNumber.Text;
                    }

                    // Update Monitored Lcoation
                    datanode = node.SelectSingleNode("MonitoredLocation");
                    if (datanode != null) {
                        datanode.InnerText = this.txtMonitoredLocation.Text;
                    }

                    // Update Facility
                    datanode = node.SelectSingleNode("Facility");
                    if (datanode != null) {
                        datanode.InnerText = this.txtFacility.Text;
                    }

                    // Update Months
                    datanode = node.SelectSingleNode("Months");
                    if (datanode != null) {
                        datanode.InnerText = this.cmbMonths.Text;
                    }

                    // Update Verify Date
                    datanode = node.SelectSingleNode("VerifyDate");
                    if (datanode != null) {
                        // Written as "1" or "0" so that the integer parse in LoadData restores the
                        // same checkbox state.
                        datanode.InnerText = this.chkbxVerifyDate.Checked ? "1" : "0";
                    }

                    // Update Pre-Print Date
                    datanode = node.SelectSingleNode("PrePrintDate");
                    if (datanode != null) {
                        datanode.InnerText = this.atbPrePrintDate.Text;
                    }

                    // Update Beginning Page Number
                    datanode = node.SelectSingleNode("PageNumber");
                    if (datanode != null) {
                        // Stored as typed with no numeric check, so a blank box writes an empty
                        // string.
                        datanode.InnerText = this.txtPageNum.Text;
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so each text that actually changes passes through
        /// OnUpdate and can set IsDirty. The Verify Date checkbox is not reset.
        /// </summary>
        public override void Clear() {
            this.txtFormTitle.Text = null;
            this.txtPINumber.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtMonitoredLocation.Text = null;
            this.txtFacility.Text = null;
            this.cmbMonths.Text = null;
            // Runs after the text is emptied and leaves the combo on its first item, "1".
            this.cmbMonths.SelectedIndex = 0;
            this.atbPrePrintDate.Text = null;
            this.txtPageNum.Text = null;
        }

        private void LoadMonthsCombo() {
            // Cleared first so that a repeated call does not duplicate the fixed choices.
            this.cmbMonths.Items.Clear();
            this.cmbMonths.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "6",
                "12"});
        }

        /// <summary>
        /// Shared by the change events of every editable control; sender and arguments are ignored.
        /// </summary>
        private void OnUpdate(Object sender, EventArgs e) {
            // Do not mark dirty when loading data
            if (!base.IsLoadingData) {
                base.IsDirty = true;
            }
        }

        /// <summary>
        /// Disposes the designer container if it was assigned, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblPINumber = new System.Windows.Forms.Label();
            this.txtPINumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblMonitoredLocation = new System.Windows.Forms.Label();
            this.txtMonitoredLocation = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.txtFormTitle = new System.Windows.Forms.TextBox();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkbxVerifyDate = new System.Windows.Forms.CheckBox();
            this.atbPrePrintDate = new ZendeLia.ZendeLiaTextBox();
            this.lblPrePrintDate = new System.Windows.Forms.Label();
            this.lblBlankForDefault = new System.Windows.Forms.Label();
            this.lblBeginningPageNum = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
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
            // lblPINumber
            // 
            this.lblPINumber.AutoSize = true;
            this.lblPINumber.Location = new System.Drawing.Point(12, 103);
            this.lblPINumber.Name = "lblPINumber";
            this.lblPINumber.Size = new System.Drawing.Size(60, 13);
            this.lblPINumber.TabIndex = 2;
            this.lblPINumber.Text = "PI Number:";
            // 
            // txtPINumber
            // 
            this.txtPINumber.Location = new System.Drawing.Point(20, 119);
            this.txtPINumber.Name = "txtPINumber";
            this.txtPINumber.Size = new System.Drawing.Size(101, 20);
            this.txtPINumber.TabIndex = 2;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(12, 152);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 3;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(20, 168);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
            this.txtPermitNumber.TabIndex = 3;
            // 
            // lblMonitoredLocation
            // 
            this.lblMonitoredLocation.AutoSize = true;
            this.lblMonitoredLocation.Location = new System.Drawing.Point(12, 201);
            this.lblMonitoredLocation.Name = "lblMonitoredLocation";
            this.lblMonitoredLocation.Size = new System.Drawing.Size(101, 13);
            this.lblMonitoredLocation.TabIndex = 4;
            this.lblMonitoredLocation.Text = "Monitored Location:";
            // 
            // txtMonitoredLocation
            // 
            this.txtMonitoredLocation.Location = new System.Drawing.Point(20, 217);
            this.txtMonitoredLocation.Name = "txtMonitoredLocation";
            this.txtMonitoredLocation.Size = new System.Drawing.Size(150, 20);
            this.txtMonitoredLocation.TabIndex = 4;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 250);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 5;
            this.lblFacility.Text = "Facility:";
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Location = new System.Drawing.Point(12, 54);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(56, 13);
            this.lblFormTitle.TabIndex = 1;
            this.lblFormTitle.Text = "Form Title:";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(20, 266);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(260, 20);
            this.txtFacility.TabIndex = 5;
            // 
            // txtFormTitle
            // 
            this.txtFormTitle.Location = new System.Drawing.Point(20, 70);
            this.txtFormTitle.Name = "txtFormTitle";
            this.txtFormTitle.Size = new System.Drawing.Size(260, 20);
            this.txtFormTitle.TabIndex = 1;
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(116, 474);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 9;
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(20, 315);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(50, 21);
            this.cmbMonths.TabIndex = 6;
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(12, 299);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(45, 13);
            this.lblMonths.TabIndex = 6;
            this.lblMonths.Text = "Months:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkbxVerifyDate);
            this.groupBox1.Controls.Add(this.atbPrePrintDate);
            this.groupBox1.Controls.Add(this.lblPrePrintDate);
            this.groupBox1.Location = new System.Drawing.Point(15, 352);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // chkbxVerifyDate
            // 
            this.chkbxVerifyDate.AutoSize = true;
            this.chkbxVerifyDate.Location = new System.Drawing.Point(13, 19);
            this.chkbxVerifyDate.Name = "chkbxVerifyDate";
            this.chkbxVerifyDate.Size = new System.Drawing.Size(81, 17);
            this.chkbxVerifyDate.TabIndex = 7;
            this.chkbxVerifyDate.Text = "Verify Date:";
            this.chkbxVerifyDate.UseVisualStyleBackColor = true;
            // 
            // atbPrePrintDate
            // 
            this.atbPrePrintDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
            this.atbPrePrintDate.Location = new System.Drawing.Point(18, 65);
            this.atbPrePrintDate.Name = "atbPrePrintDate";
            this.atbPrePrintDate.Size = new System.Drawing.Size(150, 20);
            this.atbPrePrintDate.TabIndex = 8;
            // 
            // lblPrePrintDate
            // 
            this.lblPrePrintDate.AutoSize = true;
            this.lblPrePrintDate.Location = new System.Drawing.Point(10, 49);
            this.lblPrePrintDate.Name = "lblPrePrintDate";
            this.lblPrePrintDate.Size = new System.Drawing.Size(118, 13);
            this.lblPrePrintDate.TabIndex = 8;
            this.lblPrePrintDate.Text = "Pre-Print Creation Date:";
            // 
            // lblBlankForDefault
            // 
            this.lblBlankForDefault.AutoSize = true;
            this.lblBlankForDefault.Location = new System.Drawing.Point(18, 495);
            this.lblBlankForDefault.Name = "lblBlankForDefault";
            this.lblBlankForDefault.Size = new System.Drawing.Size(89, 13);
            this.lblBlankForDefault.TabIndex = 19;
            this.lblBlankForDefault.Text = "(blank for default)";
            // 
            // lblBeginningPageNum
            // 
            this.lblBeginningPageNum.AutoSize = true;
            this.lblBeginningPageNum.Location = new System.Drawing.Point(12, 477);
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
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.txtFormTitle);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtMonitoredLocation);
            this.Controls.Add(this.lblMonitoredLocation);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtPINumber);
            this.Controls.Add(this.lblPINumber);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
