/*
 * Shows and edits the general-information section of a report, with seven text boxes each mapped
 * to one child element of CyvaRix/Data/GeneralInformation in the report XML. LoadData copies
 * element text into the boxes while IsLoadingData is raised. UpdateData copies box text back into
 * the same elements. Every box's TextChanged goes to OnUpdate, which sets IsDirty only when no
 * load is in progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : baseReportDialog
	{
		#region Components and Fields

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblPermitNumber;
		private System.Windows.Forms.TextBox txtPermitNumber;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblDischargeNumber;
		/// <summary>
		/// Address box; InitializeComponent makes it multiline, lets it accept Enter and limits it
		/// to 3 lines, while Location allows 4 lines and Regional Office 6.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtAddress;
		private System.Windows.Forms.TextBox txtDischargeNumber;
		private System.Windows.Forms.Label lblPermitDate;
		private System.Windows.Forms.Label lblLocation;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtLocation;
		private System.Windows.Forms.Label lblHeader;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtRegionalOffice;
		/// <summary>
		/// Permit date box, put in the library's Calendar mode by InitializeComponent; its text
		/// goes to and from the XML as shown, with no date parsing in this class.
		/// </summary>
		private ZendeLia.ZendeLiaTextBox atbPermitDate;
		#endregion

		/// <summary>
		/// Handlers are attached only after InitializeComponent has built the controls, and every
		/// field box shares the same OnUpdate handler.
		/// </summary>
		public frmGeneralInformation()
		{
			InitializeComponent();

			// Handle any Text Changed events
			txtName.TextChanged			+= new System.EventHandler(OnUpdate);
			txtPermitNumber.TextChanged		+= new System.EventHandler(OnUpdate);
			txtAddress.TextChanged += new EventHandler(OnUpdate);
			txtDischargeNumber.TextChanged		+= new System.EventHandler(OnUpdate);
			atbPermitDate.TextChanged += new EventHandler(OnUpdate);
			txtLocation.TextChanged += new EventHandler(OnUpdate);
			txtRegionalOffice.TextChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{

			if (ReportSource != null)
			{
				// so changes aren't tracked when loading up the data we 
				// are setting the property to prevent that here
				IsLoadingData = true;

				// read information from report Source and 
				// populate it into the dialog items
				XmlNode node = null;

				// The flag is raised before the Text assignments below because each one fires
				// TextChanged; without it OnUpdate would mark a freshly loaded report as dirty.
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (node != null)
				{
					// These element names match the ones UpdateData writes, so loading and then
					// updating puts the same text back.
					txtName.Text = node.SelectNodeTextOrReportError("Name");
					txtPermitNumber.Text = node.SelectNodeTextOrReportError("PermitNumber");
					txtAddress.Text = node.SelectNodeTextOrReportError("Address");
					txtDischargeNumber.Text = node.SelectNodeTextOrReportError("DischargeNumber");
					atbPermitDate.Text = node.SelectNodeTextOrReportError("PermitDate");
					txtLocation.Text = node.SelectNodeTextOrReportError("Location");
					txtRegionalOffice.Text = node.SelectNodeTextOrReportError("RegionalOffice");
				}

				IsLoadingData = false; // we done loading data
			}
		}

		/// <summary>
		/// Writes box text into the existing child elements in place and returns the same document
		/// it was given. A null document comes back as null, and a missing child element is skipped
		/// rather than created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = null;

				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (node != null)
				{
					XmlNode newnode = node.SelectSingleNode("Name");
					if (newnode != null)
					{
						newnode.InnerText = txtName.Text;
					}	

					newnode = node.SelectSingleNode("PermitNumber");
					if (newnode != null)
					{
						newnode.InnerText = txtPermitNumber.Text;
					}	

					newnode = node.SelectSingleNode("Address");
					if (newnode != null)
					{
						newnode.InnerText = txtAddress.Text;
					}	

					newnode = node.SelectSingleNode("DischargeNumber");
					if (newnode != null)
					{
						newnode.InnerText = txtDischargeNumber.Text;
					}	

					newnode = node.SelectSingleNode("PermitDate");
					if (newnode != null)
					{
						newnode.InnerText = atbPermitDate.Text;
					}	

					newnode = node.SelectSingleNode("Location");
					if (newnode != null)
					{
						newnode.InnerText = txtLocation.Text;
					}	

					newnode = node.SelectSingleNode("RegionalOffice");
					if (newnode != null)
					{
						newnode.InnerText = txtRegionalOffice.Text;
					}																														
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Empties every box without raising IsLoadingData, so a box that held text fires
		/// TextChanged into OnUpdate, which can set IsDirty.
		/// </summary>
		public override void Clear()
		{
			txtName.Text = null;
			txtPermitNumber.Text = null;
			txtAddress.Text = null;
			txtDischargeNumber.Text = null;
			atbPermitDate.Text = null;
			txtLocation.Text = null;
			txtRegionalOffice.Text = null;
		}

		// ########## EVENT ACTION METHODS (those that start with "On") ##########

		/// <summary>
		/// On provider update
		/// </summary>
		private void OnUpdate(Object sender, System.EventArgs e) 
		{ 
			// make sure we are not loading data, since updating controls may cause 
			// events to get triggered in error
			if (IsLoadingData == false)
			{
				// set the property tells OutWin we have changes that can be saved
				IsDirty = true;
			}
		}

		#region Component Designer Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; base.Dispose handles the form and its
			// child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a fixed-size borderless layout with name, address, location and regional office
		/// in a left column and permit number, discharge number and permit date in a right column;
		/// each label shares its TabIndex with its box.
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
			this.lblPermitDate = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtRegionalOffice = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.atbPermitDate = new ZendeLia.ZendeLiaTextBox();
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
			// lblPermitDate
			// 
			this.lblPermitDate.AutoSize = true;
			this.lblPermitDate.Location = new System.Drawing.Point(185, 138);
			this.lblPermitDate.Name = "lblPermitDate";
			this.lblPermitDate.Size = new System.Drawing.Size(65, 13);
			this.lblPermitDate.TabIndex = 9;
			this.lblPermitDate.Text = "Permit Date:";
			// 
			// lblLocation
			// 
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point(15, 168);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(51, 13);
			this.lblLocation.TabIndex = 4;
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.AcceptsReturn = true;
			this.txtLocation.Location = new System.Drawing.Point(23, 184);
			this.txtLocation.MaxLines = 4;
			this.txtLocation.Multiline = true;
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(150, 60);
			this.txtLocation.TabIndex = 4;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(15, 257);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(83, 13);
			this.lblHeader.TabIndex = 6;
			this.lblHeader.Text = "Regional Office:";
			// 
			// txtRegionalOffice
			// 
			this.txtRegionalOffice.AcceptsReturn = true;
			this.txtRegionalOffice.Location = new System.Drawing.Point(23, 273);
			this.txtRegionalOffice.MaxLines = 6;
			this.txtRegionalOffice.Multiline = true;
			this.txtRegionalOffice.Name = "txtRegionalOffice";
			this.txtRegionalOffice.Size = new System.Drawing.Size(150, 90);
			this.txtRegionalOffice.TabIndex = 6;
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
			this.Controls.Add(this.txtRegionalOffice);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblPermitDate);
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
