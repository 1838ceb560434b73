/*
 * Edits the general-information block of a report XML document. LoadData copies the child elements
 * of CyvaRix/Data/GeneralInformation into nine text boxes and a checkbox, UpdateData writes the
 * control values back into the same elements, and Clear empties the controls. Every control's
 * change event goes to OnUpdate, which marks the page dirty unless IsLoadingData is set. LoadData
 * raises that flag around its own assignments, so filling the controls from XML does not count as
 * an edit.
 */
using System;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings page for the permit holder's details and the electronic-reporting no-discharge
	/// flag, kept under CyvaRix/Data/GeneralInformation in the report XML.
	/// </summary>
	public class frmGeneralInformation : baseReportDialog
	{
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
		private System.Windows.Forms.Label lblPermitDate;
		private System.Windows.Forms.TextBox txtFacility;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblHeader;
		private ZendeLiaTextBoxMultiLineLimit txtRegionalOffice;
		private System.Windows.Forms.Label lblFormTitle;
		private System.Windows.Forms.TextBox txtFormTitle;
		private System.Windows.Forms.GroupBox grpEReporting;
		private System.Windows.Forms.CheckBox chkbxNoDischarge;
		private ZendeLiaTextBox atbPermitDate;

		/// <summary>
		/// Handlers are attached after InitializeComponent, so designer property settings never
		/// reach OnUpdate; a new input control needs its own line here to take part in dirty
		/// tracking.
		/// </summary>
		public frmGeneralInformation()
		{
			InitializeComponent();

			txtName.TextChanged += OnUpdate;
			txtPermitNumber.TextChanged += OnUpdate;
            txtAddress.TextChanged += OnUpdate;
            txtDischargeNumber.TextChanged += OnUpdate;
            atbPermitDate.TextChanged += OnUpdate;
            txtFacility.TextChanged += OnUpdate;
            txtLocation.TextChanged += OnUpdate;
            txtFormTitle.TextChanged += OnUpdate;
            txtRegionalOffice.TextChanged += OnUpdate;
            chkbxNoDischarge.CheckedChanged += OnUpdate;
        }

        /// <summary>
        /// Does nothing when ReportSource is null. If the GeneralInformation node is missing, the
        /// controls keep their current values and only the loading flag is toggled.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;

				XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (nodeGeneralInformation != null)
				{
					txtName.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Name");
					txtPermitNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PermitNumber");
					txtAddress.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Address");
                    txtDischargeNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DischargeNumber");
                    atbPermitDate.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PermitDate");
                    txtFacility.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Facility");
                    txtLocation.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Location");
                    txtFormTitle.Text = nodeGeneralInformation.SelectNodeTextOrReportError("FormTitle");
                    txtRegionalOffice.Text = nodeGeneralInformation.SelectNodeTextOrReportError("RegionalOffice");
                    // Only an integer equal to 1 checks the box: "1" checks it, "0" or "2" clears
                    // it, and text that fails Int32.TryParse, such as "yes" or empty, leaves the
                    // checkbox as it was.
                    string strNoDischarge = nodeGeneralInformation.SelectNodeTextOrReportError("NoDischarge");
                    int intNoDischarge = 0;
                    if (Int32.TryParse(strNoDischarge, out intNoDischarge))
                    {
                        chkbxNoDischarge.Checked = (intNoDischarge == 1);
                    }
                }

                // Reset after the assignments so that later user edits mark the page dirty.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes into the document passed in and returns that same instance, or null if null was
        /// passed. A value goes only into an element that already exists under GeneralInformation;
        /// a missing element is skipped, not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (nodeGeneralInformation != null)
				{
					XmlNode nodeItem = nodeGeneralInformation.SelectSingleNode("Name");
					if (nodeItem != null)
					{
						nodeItem.InnerText = txtName.Text;
					}

					nodeItem = nodeGeneralInformation.SelectSingleNode("PermitNumber");
					if (nodeItem != null)
					{
						nodeItem.InnerText = txtPermitNumber.Text;
					}

					nodeItem = nodeGeneralInformation.SelectSingleNode("Address");
					if (nodeItem != null)
					{
						// txtAddress is multiline and accepts Return, so the stored text can
						// contain line breaks.
						nodeItem.InnerText = txtAddress.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("DischargeNumber");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtDischargeNumber.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("PermitDate");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = atbPermitDate.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("Facility");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtFacility.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("Location");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtLocation.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("FormTitle");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtFormTitle.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("RegionalOffice");
                    if (nodeItem != null)
                    {
                        nodeItem.InnerText = txtRegionalOffice.Text;
                    }

                    nodeItem = nodeGeneralInformation.SelectSingleNode("NoDischarge");
                    if (nodeItem != null)
                    {
                        // Matches LoadData, which treats only the value 1 as checked.
                        nodeItem.InnerText = (chkbxNoDischarge.Checked ? "1" : "0");
                    }
                }
            }

            return (ReportSource);
        }

        /// <summary>
        /// IsLoadingData is not raised here, so a control whose value actually changes goes through
        /// OnUpdate like a user edit.
        /// </summary>
        public override void Clear()
        {
            txtName.Text = null;
            txtPermitNumber.Text = null;
            txtAddress.Text = null;
            txtDischargeNumber.Text = null;
            txtFacility.Text = null;
            atbPermitDate.Text = null;
            txtLocation.Text = null;
            txtRegionalOffice.Text = null;
            txtFormTitle.Text = null;
            chkbxNoDischarge.Checked = false;
        }


        /// <summary>
        /// Shared by every input control; the sender is ignored, so any change on the page sets the
        /// same IsDirty flag.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>
		/// Disposes the components container only when called with disposing true and the container
		/// is non-null, then hands off to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab order runs down the left column (1 to 6), then the right column (7 to 9), then the
		/// Electronic Reporting group (10). Address and Regional Office are multiline with MaxLines
		/// 3 and 4, and the permit date box uses Calendar mode.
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
			this.lblPermitDate = new System.Windows.Forms.Label();
			this.txtFacility = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtRegionalOffice = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblFormTitle = new System.Windows.Forms.Label();
			this.txtFormTitle = new System.Windows.Forms.TextBox();
			this.grpEReporting = new System.Windows.Forms.GroupBox();
			this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
			this.atbPermitDate = new ZendeLia.ZendeLiaTextBox();
			this.grpEReporting.SuspendLayout();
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
			this.lblPermitNumber.TabIndex = 7;
			this.lblPermitNumber.Text = "Permit Number:";
			// 
			// txtPermitNumber
			// 
			this.txtPermitNumber.Location = new System.Drawing.Point(193, 56);
			this.txtPermitNumber.Name = "txtPermitNumber";
			this.txtPermitNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPermitNumber.TabIndex = 7;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(15, 89);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(48, 13);
			this.lblAddress.TabIndex = 2;
			this.lblAddress.Text = "Address:";
			// 
			// lblDischargeNumber
			// 
			this.lblDischargeNumber.AutoSize = true;
			this.lblDischargeNumber.Location = new System.Drawing.Point(185, 89);
			this.lblDischargeNumber.Name = "lblDischargeNumber";
			this.lblDischargeNumber.Size = new System.Drawing.Size(98, 13);
			this.lblDischargeNumber.TabIndex = 8;
			this.lblDischargeNumber.Text = "Discharge Number:";
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.Location = new System.Drawing.Point(23, 105);
			this.txtAddress.MaxLines = 3;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(150, 50);
			this.txtAddress.TabIndex = 2;
			// 
			// txtDischargeNumber
			// 
			this.txtDischargeNumber.Location = new System.Drawing.Point(193, 105);
			this.txtDischargeNumber.Name = "txtDischargeNumber";
			this.txtDischargeNumber.Size = new System.Drawing.Size(150, 20);
			this.txtDischargeNumber.TabIndex = 8;
			// 
			// lblFacility
			// 
			this.lblFacility.AutoSize = true;
			this.lblFacility.Location = new System.Drawing.Point(15, 168);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size(42, 13);
			this.lblFacility.TabIndex = 3;
			this.lblFacility.Text = "Facility:";
			// 
			// lblPermitDate
			// 
			this.lblPermitDate.AutoSize = true;
			this.lblPermitDate.Location = new System.Drawing.Point(185, 138);
			this.lblPermitDate.Name = "lblPermitDate";
			this.lblPermitDate.Size = new System.Drawing.Size(65, 13);
			this.lblPermitDate.TabIndex = 9;
			this.lblPermitDate.Text = "Permit Date:";
			// 
			// txtFacility
			// 
			this.txtFacility.Location = new System.Drawing.Point(23, 184);
			this.txtFacility.Name = "txtFacility";
			this.txtFacility.Size = new System.Drawing.Size(150, 20);
			this.txtFacility.TabIndex = 3;
			// 
			// lblLocation
			// 
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point(15, 217);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(51, 13);
			this.lblLocation.TabIndex = 4;
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.AcceptsReturn = true;
			this.txtLocation.Location = new System.Drawing.Point(23, 233);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(150, 20);
			this.txtLocation.TabIndex = 4;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(15, 315);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(83, 13);
			this.lblHeader.TabIndex = 6;
			this.lblHeader.Text = "Regional Office:";
			// 
			// txtRegionalOffice
			// 
			this.txtRegionalOffice.AcceptsReturn = true;
			this.txtRegionalOffice.Location = new System.Drawing.Point(23, 331);
			this.txtRegionalOffice.MaxLines = 4;
			this.txtRegionalOffice.Multiline = true;
			this.txtRegionalOffice.Name = "txtRegionalOffice";
			this.txtRegionalOffice.Size = new System.Drawing.Size(150, 60);
			this.txtRegionalOffice.TabIndex = 6;
			// 
			// lblFormTitle
			// 
			this.lblFormTitle.AutoSize = true;
			this.lblFormTitle.Location = new System.Drawing.Point(15, 266);
			this.lblFormTitle.Name = "lblFormTitle";
			this.lblFormTitle.Size = new System.Drawing.Size(56, 13);
			this.lblFormTitle.TabIndex = 5;
			this.lblFormTitle.Text = "Form Title:";
			// 
			// txtFormTitle
			// 
			this.txtFormTitle.Location = new System.Drawing.Point(23, 282);
			this.txtFormTitle.Name = "txtFormTitle";
			this.txtFormTitle.Size = new System.Drawing.Size(150, 20);
			this.txtFormTitle.TabIndex = 5;
			// 
			// grpEReporting
			// 
			this.grpEReporting.Controls.Add(this.chkbxNoDischarge);
			this.grpEReporting.Location = new System.Drawing.Point(18, 427);
			this.grpEReporting.Name = "grpEReporting";
			this.grpEReporting.Size = new System.Drawing.Size(155, 58);
			this.grpEReporting.TabIndex = 10;
			this.grpEReporting.TabStop = false;
			this.grpEReporting.Text = "Electronic Reporting";
			// 
			// chkbxNoDischarge
			// 
			this.chkbxNoDischarge.AutoSize = true;
			this.chkbxNoDischarge.Location = new System.Drawing.Point(13, 24);
			this.chkbxNoDischarge.Name = "chkbxNoDischarge";
			this.chkbxNoDischarge.Size = new System.Drawing.Size(91, 17);
			this.chkbxNoDischarge.TabIndex = 0;
			this.chkbxNoDischarge.Text = "No Discharge";
			this.chkbxNoDischarge.UseVisualStyleBackColor = true;
			// 
			// atbPermitDate
			// 
			this.atbPermitDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbPermitDate.Location = new System.Drawing.Point(193, 154);
			this.atbPermitDate.Name = "atbPermitDate";
			this.atbPermitDate.Size = new System.Drawing.Size(150, 20);
			this.atbPermitDate.TabIndex = 9;
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.atbPermitDate);
			this.Controls.Add(this.grpEReporting);
			this.Controls.Add(this.txtFormTitle);
			this.Controls.Add(this.lblFormTitle);
			this.Controls.Add(this.txtRegionalOffice);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.txtFacility);
			this.Controls.Add(this.lblPermitDate);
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
			this.grpEReporting.ResumeLayout(false);
			this.grpEReporting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
