/*
 * Edits the GeneralInformation block of a report's XML document through ten text boxes. LoadData
 * copies each child element's text from CyvaRix/Data/GeneralInformation into its box, UpdateData
 * writes the boxes back into the same elements, and Clear empties them. Every box's TextChanged
 * event goes to OnUpdate, which sets the inherited IsDirty flag unless the inherited IsLoadingData
 * flag is true, so filling the boxes from XML does not count as an edit. The form has no border or
 * control box, and it overrides LoadData, UpdateData and Clear from baseReportDialog.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmGeneralInformation.
	/// </summary>
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// Designer container that Dispose releases. InitializeComponent here never assigns it, so
		/// it can stay null, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblPermitNumber;
		private System.Windows.Forms.TextBox txtPermitNumber;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblDischargeNumber;
		/// <summary>
		/// Multi-line box. InitializeComponent sets MaxLines to 3 and AcceptsReturn, so Enter
		/// inserts a line break instead of going to a default button.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtAddress;
		private System.Windows.Forms.TextBox txtDischargeNumber;
		private System.Windows.Forms.Label lblFacility;
		private System.Windows.Forms.Label lblFormTitle;
		private System.Windows.Forms.TextBox txtFacility;
		private System.Windows.Forms.TextBox txtFormTitle;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblHeader;
		/// <summary>
		/// Same multi-line type as txtAddress, with MaxLines set to 4.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.Label lblAttention;
		private System.Windows.Forms.TextBox txtAttention;
		/// <summary>
		/// Holds the PageNumber element text. The label below it says blank means default, and
		/// UpdateData stores an empty box as empty element text.
		/// </summary>
		private System.Windows.Forms.TextBox txtPageNum;
		private System.Windows.Forms.Label lblBlankForDefault;
		private System.Windows.Forms.Label lblBeginningPageNum;
	
		public frmGeneralInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Handlers are attached after InitializeComponent, so designer setup never reaches
			// OnUpdate. From here on, a text change in any of the ten boxes can set IsDirty.
			this.txtName.TextChanged += new EventHandler(OnUpdate);
			this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
			this.txtAddress.TextChanged += new EventHandler(OnUpdate);
			this.txtDischargeNumber.TextChanged += new EventHandler(OnUpdate);
			this.txtFacility.TextChanged += new EventHandler(OnUpdate);
			this.txtFormTitle.TextChanged += new EventHandler(OnUpdate);
			this.txtLocation.TextChanged += new EventHandler(OnUpdate);
			this.txtHeader.TextChanged += new EventHandler(OnUpdate);
			this.txtAttention.TextChanged += new EventHandler(OnUpdate);
			this.txtPageNum.TextChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// If the GeneralInformation element is missing, the boxes keep their current text and
		/// IsLoadingData is left unchanged.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Find the "General Information" element
			XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

			if(nodeGeneralInformation != null)
			{
				// Stops OnUpdate from marking the form dirty while the boxes are filled. The flag
				// goes back to false after the last assignment.
				this.IsLoadingData = true;

				// Each element name here must match the one UpdateData looks up for the same box,
				// or values would load from one element and save to another.
				this.txtName.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Name");
				this.txtPermitNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PermitNumber");
				this.txtAddress.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Address"); ;
				this.txtDischargeNumber.Text = nodeGeneralInformation.SelectNodeTextOrReportError("DischargeNumber");
				this.txtFacility.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Facility");
				this.txtFormTitle.Text = nodeGeneralInformation.SelectNodeTextOrReportError("FormTitle");
				this.txtLocation.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Location");
				this.txtHeader.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Header");
				this.txtAttention.Text = nodeGeneralInformation.SelectNodeTextOrReportError("Attention");
				this.txtPageNum.Text = nodeGeneralInformation.SelectNodeTextOrReportError("PageNumber");

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Changes the passed document in place and returns that same instance. A null document
		/// comes back as null, and a document with no GeneralInformation element comes back
		/// unchanged.
		/// </summary>
		public override System.Xml.XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// Find the "General Information" element
				XmlNode nodeGeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				if(nodeGeneralInformation != null)
				{
					// Update the name
					XmlNode nodeInfo = nodeGeneralInformation.SelectSingleNode("Name");
				    // Only child elements that already exist are updated. A missing element is
				    // skipped, not created, so the text in its box is not saved.
				    if(nodeInfo != null)
					{ 
						nodeInfo.InnerText = this.txtName.Text;
					}

					nodeInfo = nodeGeneralInformation.SelectSingleNode("PermitNumber");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtPermitNumber.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("Address");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtAddress.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("DischargeNumber");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtDischargeNumber.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("Facility");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtFacility.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("FormTitle");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtFormTitle.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("Location");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtLocation.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("Header");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtHeader.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("Attention");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtAttention.Text;
					}
					nodeInfo = nodeGeneralInformation.SelectSingleNode("PageNumber");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtPageNum.Text;
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// Setting Text to null leaves each box empty. IsLoadingData is not set here, so any box
		/// that held text raises TextChanged, and OnUpdate marks the form dirty.
		/// </summary>
		public override void Clear()
		{
			this.txtName.Text = null;
			this.txtPermitNumber.Text = null;
			this.txtAddress.Text = null;
			this.txtDischargeNumber.Text = null;
			this.txtFacility.Text = null;
			this.txtFormTitle.Text = null;
			this.txtLocation.Text = null;
			this.txtHeader.Text = null;
			this.txtAttention.Text = null;
			this.txtPageNum.Text = null;
		}

		/// <summary>
		/// Shared TextChanged handler for all ten boxes. It only ever sets IsDirty to true and
		/// never resets it.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if(this.IsLoadingData == false)
				this.IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on the explicit disposing path. base.Dispose runs in
			// both cases.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.lblFormTitle = new System.Windows.Forms.Label();
			this.txtFacility = new System.Windows.Forms.TextBox();
			this.txtFormTitle = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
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
			this.txtAddress.MaxLines = 3;
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(150, 45);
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
			this.lblFacility.Location = new System.Drawing.Point(15, 167);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size(42, 13);
			this.lblFacility.TabIndex = 5;
			this.lblFacility.Text = "Facility:";
			// 
			// lblFormTitle
			// 
			this.lblFormTitle.AutoSize = true;
			this.lblFormTitle.Location = new System.Drawing.Point(185, 123);
			this.lblFormTitle.Name = "lblFormTitle";
			this.lblFormTitle.Size = new System.Drawing.Size(56, 13);
			this.lblFormTitle.TabIndex = 6;
			this.lblFormTitle.Text = "Form Title:";
			// 
			// txtFacility
			// 
			this.txtFacility.Location = new System.Drawing.Point(23, 183);
			this.txtFacility.Name = "txtFacility";
			this.txtFacility.Size = new System.Drawing.Size(150, 20);
			this.txtFacility.TabIndex = 5;
			// 
			// txtFormTitle
			// 
			this.txtFormTitle.Location = new System.Drawing.Point(193, 139);
			this.txtFormTitle.Name = "txtFormTitle";
			this.txtFormTitle.Size = new System.Drawing.Size(150, 20);
			this.txtFormTitle.TabIndex = 6;
			// 
			// lblLocation
			// 
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point(15, 211);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(51, 13);
			this.lblLocation.TabIndex = 7;
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
            this.txtLocation.AcceptsReturn = true;
			this.txtLocation.Location = new System.Drawing.Point(23, 227);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(150, 20);
			this.txtLocation.TabIndex = 7;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(185, 167);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(45, 13);
			this.lblHeader.TabIndex = 8;
			this.lblHeader.Text = "Header:";
			// 
			// txtHeader
			// 
            this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(193, 183);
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
			this.Controls.Add(this.txtFormTitle);
			this.Controls.Add(this.txtFacility);
			this.Controls.Add(this.lblFormTitle);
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
