/*
 * Shows and edits the general-information part of a report XML document on a borderless dialog
 * page. LoadData copies the child nodes of CyvaRix/Data/GeneralInformation into the text boxes. It
 * then reads GeneralProperties/NotEdmr to choose between two layouts: the page-number boxes, or
 * the reporter-name box with a captioned optional group. UpdateData writes the boxes back into
 * nodes that already exist in the same document. Facility and location names pass through the _flp
 * field rather than the read-only location box, and text changes made outside loading set IsDirty
 * through OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	 public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblStationCode;
		private System.Windows.Forms.TextBox txtStationCode;
		private System.Windows.Forms.TextBox txtLocDescription;
		private System.Windows.Forms.Label lblLocDescription;
		private System.Windows.Forms.TextBox txtPageNumOf;
		private System.Windows.Forms.Label lblPageNumOf;
		private System.Windows.Forms.TextBox txtPageNum;
		private System.Windows.Forms.Label lblPageNum;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbLocation;
		private System.Windows.Forms.TextBox txtReporter;
		private System.Windows.Forms.Label lblReporter;
		private System.Windows.Forms.Label lblOptional;
		private System.Windows.Forms.TextBox txtFacilityName;
		private System.Windows.Forms.Label lblFacilityName;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtAddress;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txtApplicationNumber;
		private System.Windows.Forms.Label lblApplicationNumber;
		private System.Windows.Forms.TextBox txtReportingLab;
		private System.Windows.Forms.Label lblReportingLab;
		private System.Windows.Forms.TextBox txtCounty;
		private System.Windows.Forms.Label lblCounty;
		private System.Windows.Forms.TextBox txtDistrict;
		private System.Windows.Forms.Label lblDistrict;
		private System.Windows.Forms.TextBox txtAnalyst;
		private System.Windows.Forms.Label lblAnalyst;
		private System.Windows.Forms.TextBox txtReporterTitle;
		private System.Windows.Forms.Label lblReporterTitle;
		private System.Windows.Forms.GroupBox grpbxOptional;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the facility and location names that UpdateData writes to FacName and LocName;
		/// atbLocation only displays _flp.ToString(), so typing into that box would not change what
		/// is saved.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
		/// <summary>
		/// Caption given to grpbxOptional in the electronic layout; the leading spaces are part of
		/// the caption text.
		/// </summary>
		private string optionMessage = "    Optional (not required for electronic reporting)";

		/// <summary>
		/// Starts false and is set only when a NotEdmr node is found, so a document without that
		/// node keeps the value from an earlier LoadData call.
		/// </summary>
		private bool isEdmr;

		public frmGeneralInformation()
		{
			InitializeComponent();

			// Every editable box is routed to OnUpdate; a box added later without this
			// subscription will not mark the page dirty.
			txtStationCode.TextChanged += new EventHandler(OnUpdate);
			atbLocation.TextChanged += new EventHandler(OnUpdate);
			txtLocDescription.TextChanged += new EventHandler(OnUpdate);
			txtPageNum.TextChanged += new EventHandler(OnUpdate);
			txtPageNumOf.TextChanged += new EventHandler(OnUpdate);
			txtReporter.TextChanged += new EventHandler(OnUpdate);
			txtFacilityName.TextChanged += new EventHandler(OnUpdate);
			txtAddress.TextChanged += new EventHandler(OnUpdate);
			txtApplicationNumber.TextChanged += new EventHandler(OnUpdate);
			txtReportingLab.TextChanged += new EventHandler(OnUpdate);
			txtAnalyst.TextChanged += new EventHandler(OnUpdate);
			txtReporterTitle.TextChanged += new EventHandler(OnUpdate);
			txtCounty.TextChanged += new EventHandler(OnUpdate);
			txtDistrict.TextChanged += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// Fills the page from CyvaRix/Data/GeneralInformation, then switches the layout between
		/// electronic and paper reporting. If ReportSource is null, the fields are left as they
		/// are.
		/// </summary>
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID) 
		{	
			if (ReportSource != null)
			{
				// Suppresses IsDirty while the assignments below raise TextChanged, so loading a
				// document does not count as an edit; reset before the layout step.
				IsLoadingData = true;

				XmlNode General = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				if (General != null)
				{
					txtStationCode.Text = General.SelectNodeTextOrReportError("StationCode");
					string facilityName = General.SelectNodeTextOrReportError("FacName");
					string locationName = General.SelectNodeTextOrReportError("LocName");
					// Rebuilds _flp from the stored names so that saving later writes them back
					// unchanged unless the picker replaces them.
					_flp = new ZendeLia.FLP(facilityName, locationName, "");
					atbLocation.Text = _flp.ToString();
					txtLocDescription.Text = General.SelectNodeTextOrReportError("LocDescription");
					txtPageNum.Text = General.SelectNodeTextOrReportError("NumPage");
					txtPageNumOf.Text = General.SelectNodeTextOrReportError("NumPageOf");
					txtReporter.Text = General.SelectNodeTextOrReportError("Reporter");
					txtFacilityName.Text = General.SelectNodeTextOrReportError("FacilityName");
                    txtAddress.Text = General.SelectNodeTextOrReportError("Address");
					txtApplicationNumber.Text = General.SelectNodeTextOrReportError("AppNumber");
					txtReportingLab.Text = General.SelectNodeTextOrReportError("Lab");
					txtAnalyst.Text = General.SelectNodeTextOrReportError("Analyst");
					txtReporterTitle.Text = General.SelectNodeTextOrReportError("ReporterTitle");
					txtCounty.Text = General.SelectNodeTextOrReportError("County");
					txtDistrict.Text = General.SelectNodeTextOrReportError("District");

				}

				var NotEdmrNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");

				if (NotEdmrNode != null)
				{
					// True only when the node text is exactly "0"; for example "1" or an empty
					// node selects the paper layout with page numbers.
					isEdmr = String.Compare(NotEdmrNode.InnerText, "0") == 0;
				}

				IsLoadingData = false;
			}

			// Runs even when ReportSource is null, reapplying the last isEdmr. The page-number
			// boxes and the reporter box share the same row (y = 188), so exactly one of these
			// sets is shown.
			txtPageNum.Visible = !isEdmr;
			txtPageNumOf.Visible = !isEdmr;
			lblPageNum.Visible = !isEdmr;
			lblPageNumOf.Visible = !isEdmr;

			txtReporter.Visible = isEdmr;
			lblReporter.Visible = isEdmr;

			if (isEdmr)
			{
				grpbxOptional.Text = optionMessage;
			}
			else
			{
				grpbxOptional.Text = "";
			}
		}


		/// <summary>
		/// Writes the boxes back into the same document and returns it. A missing
		/// GeneralInformation node, or any missing child node, is skipped rather than created.
		/// </summary>
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{ 
			if (ReportSource != null)
			{
				XmlNode GeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				if(GeneralInformation != null)
				{
					XmlNode node;
					node = GeneralInformation.SelectSingleNode("StationCode");
					if(node != null)
						node.InnerText = txtStationCode.Text;

					string[] splitLoc = atbLocation.Text.Split(':');
					node = GeneralInformation.SelectSingleNode("FacName");
					// FacName and LocName come from _flp, so they follow the last load or picker
					// choice, not the text in atbLocation.
					if(node != null)
						node.InnerText = _flp.FacName;
					node = GeneralInformation.SelectSingleNode("LocName");
					if(node != null)
						node.InnerText = _flp.LocName;
					node = GeneralInformation.SelectSingleNode("LocDescription");
					if(node != null)
						node.InnerText = txtLocDescription.Text;
					node = GeneralInformation.SelectSingleNode("NumPage");
					if(node != null)
						node.InnerText = txtPageNum.Text;
					node = GeneralInformation.SelectSingleNode("NumPageOf");
					if(node != null)
						node.InnerText = txtPageNumOf.Text;
					node = GeneralInformation.SelectSingleNode("Reporter");
					if(node != null)
						node.InnerText = txtReporter.Text;
					node = GeneralInformation.SelectSingleNode("FacilityName");
					if(node != null)
						node.InnerText = txtFacilityName.Text;
					node = GeneralInformation.SelectSingleNode("Address");
					if(node != null)
						node.InnerText = txtAddress.Text;
					node = GeneralInformation.SelectSingleNode("AppNumber");
					if(node != null)
						node.InnerText = txtApplicationNumber.Text;
					node = GeneralInformation.SelectSingleNode("Lab");
					if(node != null)
						node.InnerText = txtReportingLab.Text;
					node = GeneralInformation.SelectSingleNode("Analyst");
					if(node != null)
						node.InnerText = txtAnalyst.Text;
					node = GeneralInformation.SelectSingleNode("ReporterTitle");
					if(node != null)
						node.InnerText = txtReporterTitle.Text;
					node = GeneralInformation.SelectSingleNode("County");
					if(node != null)
						node.InnerText = txtCounty.Text;
					node = GeneralInformation.SelectSingleNode("District");
					if(node != null)
						node.InnerText = txtDistrict.Text;
				}
			}
			return (ReportSource);
		}


		/// <summary>
		/// Resets _flp as well as the boxes, so a following UpdateData writes the names of a
		/// default FLP. IsLoadingData is not set here, so clearing a non-empty box raises
		/// TextChanged and sets IsDirty unless loading is already in progress.
		/// </summary>
		public override void Clear()
		{
			_flp = new ZendeLia.FLP();
			txtStationCode.Text = null;
			atbLocation.Text = null;
			txtLocDescription.Text = null;
			txtPageNum.Text = null;
			txtPageNumOf.Text = null;
			txtReporter.Text = null;
			txtFacilityName.Text = null;
			txtAddress.Text = null;
			txtApplicationNumber.Text = null;
			txtReportingLab.Text = null;
			txtAnalyst.Text = null;
			txtReporterTitle.Text = null;
			txtCounty.Text = null;
			txtDistrict.Text = null;
		}

		/// <summary>
		/// Opens the location picker through GetFLP, passing the current LocName in the argument
		/// array. A null result leaves the page unchanged. A chosen FLP replaces _flp, the display
		/// text and the location description, and those text changes mark the page dirty.
		/// </summary>
		private void atbLocation_OnButtonClick(object sender, System.EventArgs e)
		{
			ZendeLia.FLP flp = GetFLP(null, ZendeLia.dataLocation.LocType.Location, 
				new Object[]{_flp.LocName}, true, false);

			if (flp != null)
			{
				_flp = flp;
				atbLocation.Text = flp.ToString();
				txtLocDescription.Text = flp.LocDesc;
			}
		}

		/// <summary>
		/// Shared TextChanged handler for all editable boxes; it only ever sets IsDirty to true and
		/// never clears it.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if(!IsLoadingData)
			{
				IsDirty = true;
			}
		}


		/// <summary>
		/// Disposes the designer container before the base dialog when disposing is true; the
		/// finalizer path (false) only calls the base.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
            this.lblStationCode = new System.Windows.Forms.Label();
            this.txtStationCode = new System.Windows.Forms.TextBox();
            this.txtLocDescription = new System.Windows.Forms.TextBox();
            this.lblLocDescription = new System.Windows.Forms.Label();
            this.txtPageNumOf = new System.Windows.Forms.TextBox();
            this.lblPageNumOf = new System.Windows.Forms.Label();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblPageNum = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocation = new ZendeLia.ZendeLiaTextBox();
            this.txtReporter = new System.Windows.Forms.TextBox();
            this.lblReporter = new System.Windows.Forms.Label();
            this.lblOptional = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtAddress = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtApplicationNumber = new System.Windows.Forms.TextBox();
            this.lblApplicationNumber = new System.Windows.Forms.Label();
            this.txtReportingLab = new System.Windows.Forms.TextBox();
            this.lblReportingLab = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtDistrict = new System.Windows.Forms.TextBox();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.txtAnalyst = new System.Windows.Forms.TextBox();
            this.lblAnalyst = new System.Windows.Forms.Label();
            this.txtReporterTitle = new System.Windows.Forms.TextBox();
            this.lblReporterTitle = new System.Windows.Forms.Label();
            this.grpbxOptional = new System.Windows.Forms.GroupBox();
            this.grpbxOptional.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(151, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information / Location";
            // 
            // lblStationCode
            // 
            this.lblStationCode.AutoSize = true;
            this.lblStationCode.Location = new System.Drawing.Point(15, 40);
            this.lblStationCode.Name = "lblStationCode";
            this.lblStationCode.Size = new System.Drawing.Size(71, 13);
            this.lblStationCode.TabIndex = 1;
            this.lblStationCode.Text = "Station Code:";
            // 
            // txtStationCode
            // 
            this.txtStationCode.Location = new System.Drawing.Point(23, 56);
            this.txtStationCode.Name = "txtStationCode";
            this.txtStationCode.Size = new System.Drawing.Size(150, 20);
            this.txtStationCode.TabIndex = 1;
            // 
            // txtLocDescription
            // 
            this.txtLocDescription.Location = new System.Drawing.Point(23, 144);
            this.txtLocDescription.Name = "txtLocDescription";
            this.txtLocDescription.Size = new System.Drawing.Size(275, 20);
            this.txtLocDescription.TabIndex = 3;
            // 
            // lblLocDescription
            // 
            this.lblLocDescription.AutoSize = true;
            this.lblLocDescription.Location = new System.Drawing.Point(15, 128);
            this.lblLocDescription.Name = "lblLocDescription";
            this.lblLocDescription.Size = new System.Drawing.Size(197, 13);
            this.lblLocDescription.TabIndex = 3;
            this.lblLocDescription.Text = "Location / Sampling Station Description:";
            // 
            // txtPageNumOf
            // 
            this.txtPageNumOf.Location = new System.Drawing.Point(133, 188);
            this.txtPageNumOf.Name = "txtPageNumOf";
            this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
            this.txtPageNumOf.TabIndex = 5;
            // 
            // lblPageNumOf
            // 
            this.lblPageNumOf.AutoSize = true;
            this.lblPageNumOf.Location = new System.Drawing.Point(108, 190);
            this.lblPageNumOf.Name = "lblPageNumOf";
            this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
            this.lblPageNumOf.TabIndex = 5;
            this.lblPageNumOf.Text = "of:";
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(72, 188);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(30, 20);
            this.txtPageNum.TabIndex = 4;
            // 
            // lblPageNum
            // 
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Location = new System.Drawing.Point(21, 190);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new System.Drawing.Size(45, 13);
            this.lblPageNum.TabIndex = 4;
            this.lblPageNum.Text = "Page #:";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 84);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(86, 13);
            this.lblLocationParameter.TabIndex = 2;
            this.lblLocationParameter.Text = "Facility:Location:";
            // 
            // atbLocation
            // 
            this.atbLocation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocation.Location = new System.Drawing.Point(23, 100);
            this.atbLocation.Name = "atbLocation";
            this.atbLocation.ReadOnly = true;
            this.atbLocation.Size = new System.Drawing.Size(337, 20);
            this.atbLocation.TabIndex = 2;
            this.atbLocation.OnButtonClick += new System.EventHandler(this.atbLocation_OnButtonClick);
            // 
            // txtReporter
            // 
            this.txtReporter.Location = new System.Drawing.Point(23, 188);
            this.txtReporter.Name = "txtReporter";
            this.txtReporter.Size = new System.Drawing.Size(275, 20);
            this.txtReporter.TabIndex = 4;
            // 
            // lblReporter
            // 
            this.lblReporter.AutoSize = true;
            this.lblReporter.Location = new System.Drawing.Point(15, 172);
            this.lblReporter.Name = "lblReporter";
            this.lblReporter.Size = new System.Drawing.Size(82, 13);
            this.lblReporter.TabIndex = 4;
            this.lblReporter.Text = "Reporter Name:";
            // 
            // lblOptional
            // 
            this.lblOptional.AutoSize = true;
            this.lblOptional.Location = new System.Drawing.Point(130, 40);
            this.lblOptional.Name = "lblOptional";
            this.lblOptional.Size = new System.Drawing.Size(219, 13);
            this.lblOptional.TabIndex = 0;
            this.lblOptional.Text = "Optional (not required for electronic reporting)";
            this.lblOptional.Visible = false;
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(14, 32);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(275, 20);
            this.txtFacilityName.TabIndex = 6;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(6, 16);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(38, 13);
            this.lblFacilityName.TabIndex = 6;
            this.lblFacilityName.Text = "Name:";
            // 
            // txtAddress
            // 
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(14, 76);
            this.txtAddress.MaxLines = 4;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(275, 63);
            this.txtAddress.TabIndex = 7;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(6, 60);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 7;
            this.lblAddress.Text = "Address:";
            // 
            // txtApplicationNumber
            // 
            this.txtApplicationNumber.Location = new System.Drawing.Point(14, 158);
            this.txtApplicationNumber.Name = "txtApplicationNumber";
            this.txtApplicationNumber.Size = new System.Drawing.Size(150, 20);
            this.txtApplicationNumber.TabIndex = 8;
            // 
            // lblApplicationNumber
            // 
            this.lblApplicationNumber.AutoSize = true;
            this.lblApplicationNumber.Location = new System.Drawing.Point(6, 142);
            this.lblApplicationNumber.Name = "lblApplicationNumber";
            this.lblApplicationNumber.Size = new System.Drawing.Size(72, 13);
            this.lblApplicationNumber.TabIndex = 8;
            this.lblApplicationNumber.Text = "Application #:";
            // 
            // txtReportingLab
            // 
            this.txtReportingLab.Location = new System.Drawing.Point(14, 197);
            this.txtReportingLab.Name = "txtReportingLab";
            this.txtReportingLab.Size = new System.Drawing.Size(150, 20);
            this.txtReportingLab.TabIndex = 10;
            // 
            // lblReportingLab
            // 
            this.lblReportingLab.AutoSize = true;
            this.lblReportingLab.Location = new System.Drawing.Point(6, 181);
            this.lblReportingLab.Name = "lblReportingLab";
            this.lblReportingLab.Size = new System.Drawing.Size(77, 13);
            this.lblReportingLab.TabIndex = 10;
            this.lblReportingLab.Text = "Reporting Lab:";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(184, 158);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(150, 20);
            this.txtCounty.TabIndex = 9;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(176, 142);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(43, 13);
            this.lblCounty.TabIndex = 9;
            this.lblCounty.Text = "County:";
            // 
            // txtDistrict
            // 
            this.txtDistrict.Location = new System.Drawing.Point(184, 197);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new System.Drawing.Size(150, 20);
            this.txtDistrict.TabIndex = 11;
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new System.Drawing.Point(176, 181);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(42, 13);
            this.lblDistrict.TabIndex = 11;
            this.lblDistrict.Text = "District:";
            // 
            // txtAnalyst
            // 
            this.txtAnalyst.Location = new System.Drawing.Point(14, 236);
            this.txtAnalyst.Name = "txtAnalyst";
            this.txtAnalyst.Size = new System.Drawing.Size(275, 20);
            this.txtAnalyst.TabIndex = 12;
            // 
            // lblAnalyst
            // 
            this.lblAnalyst.AutoSize = true;
            this.lblAnalyst.Location = new System.Drawing.Point(6, 220);
            this.lblAnalyst.Name = "lblAnalyst";
            this.lblAnalyst.Size = new System.Drawing.Size(44, 13);
            this.lblAnalyst.TabIndex = 12;
            this.lblAnalyst.Text = "Analyst:";
            // 
            // txtReporterTitle
            // 
            this.txtReporterTitle.Location = new System.Drawing.Point(14, 275);
            this.txtReporterTitle.Name = "txtReporterTitle";
            this.txtReporterTitle.Size = new System.Drawing.Size(275, 20);
            this.txtReporterTitle.TabIndex = 13;
            // 
            // lblReporterTitle
            // 
            this.lblReporterTitle.AutoSize = true;
            this.lblReporterTitle.Location = new System.Drawing.Point(6, 259);
            this.lblReporterTitle.Name = "lblReporterTitle";
            this.lblReporterTitle.Size = new System.Drawing.Size(86, 13);
            this.lblReporterTitle.TabIndex = 13;
            this.lblReporterTitle.Text = "Title of Reporter:";
            // 
            // grpbxOptional
            // 
            this.grpbxOptional.Controls.Add(this.lblFacilityName);
            this.grpbxOptional.Controls.Add(this.txtFacilityName);
            this.grpbxOptional.Controls.Add(this.txtReporterTitle);
            this.grpbxOptional.Controls.Add(this.txtAddress);
            this.grpbxOptional.Controls.Add(this.lblReporterTitle);
            this.grpbxOptional.Controls.Add(this.lblAddress);
            this.grpbxOptional.Controls.Add(this.txtAnalyst);
            this.grpbxOptional.Controls.Add(this.lblApplicationNumber);
            this.grpbxOptional.Controls.Add(this.lblAnalyst);
            this.grpbxOptional.Controls.Add(this.txtApplicationNumber);
            this.grpbxOptional.Controls.Add(this.txtDistrict);
            this.grpbxOptional.Controls.Add(this.lblReportingLab);
            this.grpbxOptional.Controls.Add(this.lblDistrict);
            this.grpbxOptional.Controls.Add(this.txtReportingLab);
            this.grpbxOptional.Controls.Add(this.txtCounty);
            this.grpbxOptional.Controls.Add(this.lblCounty);
            this.grpbxOptional.Location = new System.Drawing.Point(15, 214);
            this.grpbxOptional.Name = "grpbxOptional";
            this.grpbxOptional.Size = new System.Drawing.Size(345, 309);
            this.grpbxOptional.TabIndex = 6;
            this.grpbxOptional.TabStop = false;
            this.grpbxOptional.Text = "groupBox1";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxOptional);
            this.Controls.Add(this.lblOptional);
            this.Controls.Add(this.lblReporter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocation);
            this.Controls.Add(this.txtPageNumOf);
            this.Controls.Add(this.lblPageNumOf);
            this.Controls.Add(this.txtPageNum);
            this.Controls.Add(this.lblPageNum);
            this.Controls.Add(this.txtLocDescription);
            this.Controls.Add(this.lblLocDescription);
            this.Controls.Add(this.txtStationCode);
            this.Controls.Add(this.lblStationCode);
            this.Controls.Add(this.lblGeneralInformation);
            this.Controls.Add(this.txtReporter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.grpbxOptional.ResumeLayout(false);
            this.grpbxOptional.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
    }
}
