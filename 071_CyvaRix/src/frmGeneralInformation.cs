/*
 * A borderless dialog that edits the general information section of a report's XML document
 * through eleven text boxes. LoadData fills the boxes from the child elements of
 * CyvaRix/Data/GeneralInformation, and UpdateData writes them back into the same elements under
 * the same names. The constructor wires every box's TextChanged event to OnUpdate, which sets the
 * inherited IsDirty flag only while the inherited IsLoadingData flag is false. LoadData raises
 * that flag around its own assignments, so loading does not count as an edit.
 */
#region using Directives
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

using ZendeLia;
#endregion

namespace CyvaRix
{
	/// <summary>
	/// Summary description for General Information Dialog.
	/// </summary>
	public class frmGeneralInformation : baseReportDialog
	{
		/// <summary>
		/// Designer component container. Dispose releases it only when it is not null.
		/// </summary>
		private IContainer components;
		private Label lblGeneralInformation;
		private Label lblName;
		private TextBox txtName;
		private Label lblPermitNumber;
		private TextBox txtPermitNumber;
		private Label lblAddress;
		private Label lblDischargeNumber;
		/// <summary>
		/// Multiline box that InitializeComponent caps at two lines through MaxLines. txtLocation
		/// gets the same setting, and txtHeader is capped at four.
		/// </summary>
		private ZendeLiaTextBoxMultiLineLimit txtAddress;
		private TextBox txtDischargeNumber;
		private Label lblFacility;
		private Label lblDMRZipCode;
		private TextBox txtFacility;
		private TextBox txtDMRZipCode;
		private Label lblLocation;
		private ZendeLiaTextBoxMultiLineLimit txtLocation;
		private Label lblHeader;
		private ZendeLiaTextBoxMultiLineLimit txtHeader;
		private Label lblAttention;
		private TextBox txtAttention;
		private TextBox txtPageNum;
		private ZendeLiaTextBox atbPermitDate;
		private Label lblPermitDate;
		private Label lblBlankForDefault;
		private Label lblBeginningPageNum;

		/// <summary>
		/// Constructor for the General Information dialog.
		/// </summary>
		public frmGeneralInformation()
		{
			// This must run first, because the text box fields are null until InitializeComponent
			// creates them.
			InitializeComponent();

			// Each editable box shares one handler. A new field has to be hooked up here and also
			// handled in LoadData, UpdateData and Clear.
			txtName.TextChanged					+= new EventHandler( OnUpdate );
			txtPermitNumber.TextChanged			+= new EventHandler( OnUpdate );
			txtAddress.TextChanged				+= new EventHandler( OnUpdate );
			txtDischargeNumber.TextChanged		+= new EventHandler( OnUpdate );
			txtFacility.TextChanged				+= new EventHandler( OnUpdate );
			txtDMRZipCode.TextChanged			+= new EventHandler( OnUpdate );
			txtLocation.TextChanged				+= new EventHandler( OnUpdate );
			txtHeader.TextChanged				+= new EventHandler( OnUpdate );
			txtAttention.TextChanged			+= new EventHandler( OnUpdate );
			atbPermitDate.TextChanged			+= new EventHandler( OnUpdate );
            txtPageNum.TextChanged              += new EventHandler(OnUpdate);
		}

		/// <summary>
		/// This callback is used to populate the dialog with data.
		/// </summary>
		/// <paratype name="ReportSource">XmlDocument</paratype>
		/// <paramname="ReportSource">The XML document containing the data.</paramname>
		/// <paratype name="ItemID">int</paratype>
		/// <paramname="ItemID">The xml node index of the current data.</paramname>
		/// <returns>Nothing.</returns>
		public override void LoadData( XmlDocument ReportSource, int ItemID )
		{			
			if( null != ReportSource )
			{
				// The flag is set before any Text assignment. Each assignment raises TextChanged,
				// and without the flag OnUpdate would mark freshly loaded data as dirty.
				IsLoadingData = true;

				// The path is resolved from the document root. If the section is absent, no box
				// changes, but the flag is still cleared below.
				XmlNode generalInformationNode = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );

				if( null != generalInformationNode )
				{
					// Each box takes the text selected for its element name. These names must
					// match the ones UpdateData writes back to.
					txtName.Text							= generalInformationNode.SelectNodeTextOrReportError( "Name" );
					txtPermitNumber.Text					= generalInformationNode.SelectNodeTextOrReportError( "PermitNumber" );
					txtAddress.Text							= generalInformationNode.SelectNodeTextOrReportError( "Address" );
					txtDischargeNumber.Text					= generalInformationNode.SelectNodeTextOrReportError( "DischargeNumber" );
					txtFacility.Text						= generalInformationNode.SelectNodeTextOrReportError( "Facility" );
					txtDMRZipCode.Text						= generalInformationNode.SelectNodeTextOrReportError( "DMRZipCode" );
					txtLocation.Text						= generalInformationNode.SelectNodeTextOrReportError( "Location" );
					txtHeader.Text							= generalInformationNode.SelectNodeTextOrReportError( "Header" );
					txtAttention.Text						= generalInformationNode.SelectNodeTextOrReportError( "Attention" );
					atbPermitDate.Text						= generalInformationNode.SelectNodeTextOrReportError( "PermitDate" );
					txtPageNum.Text							= generalInformationNode.SelectNodeTextOrReportError( "PageNumber" );
				}
				
				// Cleared here so that user edits made after loading set IsDirty.
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Updates the XML document with data from the dialog.
		/// </summary>
		/// <paratype name="ReportSource">XmlDocument</paratype>
		/// <paramname="ReportSource">The XML document that should be updated.</paramname>
		/// <paratype name="ItemID">int</paratype>
		/// <paramname="ItemID">The xml node index of the current data.</paramname>
		/// <returns>Nothing.</returns>
		public override XmlDocument UpdateData( XmlDocument ReportSource, int ItemID )
		{			
			// A null document is returned as null with nothing written.
			if( null != ReportSource )
			{
				XmlNode generalInformationNode = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );

				if( null != generalInformationNode )
				{
					// Missing elements are skipped rather than created. The document must already
					// contain every child element for that field's text to be saved.
					XmlNode node = generalInformationNode.SelectSingleNode( "Name" );
					if( null != node )
						node.InnerText = txtName.Text;

					node = generalInformationNode.SelectSingleNode( "PermitNumber" );
					if( null != node )
						node.InnerText = txtPermitNumber.Text;

					node = generalInformationNode.SelectSingleNode( "Address" );
					if( null != node )
						node.InnerText = txtAddress.Text;

					node = generalInformationNode.SelectSingleNode( "DischargeNumber" );
					if( null != node )
						node.InnerText = txtDischargeNumber.Text;

					node = generalInformationNode.SelectSingleNode( "Facility" );
					if( null != node )
						node.InnerText = txtFacility.Text;

					node = generalInformationNode.SelectSingleNode( "DMRZipCode" );
					if( null != node )
						node.InnerText = txtDMRZipCode.Text;

					node = generalInformationNode.SelectSingleNode( "Location" );
					if( null != node )
						node.InnerText = txtLocation.Text;

					node = generalInformationNode.SelectSingleNode( "Header" );
					if( null != node )
						node.InnerText = txtHeader.Text;

					node = generalInformationNode.SelectSingleNode( "Attention" );
					if( null != node )
						node.InnerText = txtAttention.Text;

					node = generalInformationNode.SelectSingleNode( "PermitDate" );
					if( null != node )
						node.InnerText = atbPermitDate.Text;

					node = generalInformationNode.SelectSingleNode( "PageNumber" );
					if( null != node )
						node.InnerText = txtPageNum.Text;
				}
			}

			// The same document instance is returned after being modified in place.
			return ReportSource;
		}

		/// <summary>
		/// Clears the contents of all dialog items.
		/// </summary>
		/// <returns>Nothing.</returns>
		public override void Clear()
		{
			// Assigning null leaves each box empty. IsLoadingData is not raised here, so clearing
			// a box that held text raises TextChanged, and OnUpdate then sets IsDirty.
			txtName.Text							= null;
			txtPermitNumber.Text					= null;
			txtAddress.Text							= null;
			txtDischargeNumber.Text					= null;
			txtFacility.Text						= null;
			txtDMRZipCode.Text						= null;
			txtLocation.Text						= null;
			txtHeader.Text							= null;
			txtAttention.Text						= null;
			atbPermitDate.Text						= null;
			txtPageNum.Text							= null;
		}

		/// <summary>
		/// This callback is used to set the dirty bit to true upon any kind of user interaction.
		/// </summary>
		private void OnUpdate( object sender, EventArgs e )
		{
			// Programmatic loads are filtered out by the flag, so only changes made outside
			// LoadData mark the dialog dirty.
			if( !IsLoadingData )
				IsDirty = true;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <paratype name="disposing">bool</paratype>
		/// <paramname="disposing">true if managed resources should be disposed; otherwise, false.</paramname>
		/// <returns>Nothing.</returns>
		protected override void Dispose( bool disposing ) 
		{
			// disposing is true only on an explicit Dispose call. Managed components are released
			// only then, and only when the container exists.
			if( ( disposing ) && ( components != null ) ) 
			{
				components.Dispose();
			}
			// The base class always gets its cleanup, whatever the value of disposing.
			base.Dispose( disposing );
		}

		/// <summary>
		/// This method is for the designer, do not change it. Use it to locate the components on the dialog.
		/// </summary>
		/// <returns>Nothing.</returns>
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
			this.lblDMRZipCode = new System.Windows.Forms.Label();
			this.txtFacility = new System.Windows.Forms.TextBox();
			this.txtDMRZipCode = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader = new System.Windows.Forms.Label();
			this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblAttention = new System.Windows.Forms.Label();
			this.txtAttention = new System.Windows.Forms.TextBox();
			this.txtPageNum = new System.Windows.Forms.TextBox();
			this.atbPermitDate = new ZendeLia.ZendeLiaTextBox();
			this.lblPermitDate = new System.Windows.Forms.Label();
			this.lblBlankForDefault = new System.Windows.Forms.Label();
			this.lblBeginningPageNum = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point( 12, 9 );
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size( 99, 13 );
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point( 15, 40 );
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size( 38, 13 );
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point( 23, 56 );
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size( 150, 20 );
			this.txtName.TabIndex = 2;
			// 
			// lblPermitNumber
			// 
			this.lblPermitNumber.AutoSize = true;
			this.lblPermitNumber.Location = new System.Drawing.Point( 185, 40 );
			this.lblPermitNumber.Name = "lblPermitNumber";
			this.lblPermitNumber.Size = new System.Drawing.Size( 79, 13 );
			this.lblPermitNumber.TabIndex = 3;
			this.lblPermitNumber.Text = "Permit Number:";
			// 
			// txtPermitNumber
			// 
			this.txtPermitNumber.Location = new System.Drawing.Point( 193, 56 );
			this.txtPermitNumber.Name = "txtPermitNumber";
			this.txtPermitNumber.Size = new System.Drawing.Size( 150, 20 );
			this.txtPermitNumber.TabIndex = 4;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point( 15, 84 );
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size( 48, 13 );
			this.lblAddress.TabIndex = 5;
			this.lblAddress.Text = "Address:";
			// 
			// lblDischargeNumber
			// 
			this.lblDischargeNumber.AutoSize = true;
			this.lblDischargeNumber.Location = new System.Drawing.Point( 185, 84 );
			this.lblDischargeNumber.Name = "lblDischargeNumber";
			this.lblDischargeNumber.Size = new System.Drawing.Size( 98, 13 );
			this.lblDischargeNumber.TabIndex = 7;
			this.lblDischargeNumber.Text = "Discharge Number:";
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.Location = new System.Drawing.Point( 23, 100 );
			this.txtAddress.MaxLines = ((short)(2));
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size( 150, 40 );
			this.txtAddress.TabIndex = 6;
			// 
			// txtDischargeNumber
			// 
			this.txtDischargeNumber.Location = new System.Drawing.Point( 193, 100 );
			this.txtDischargeNumber.Name = "txtDischargeNumber";
			this.txtDischargeNumber.Size = new System.Drawing.Size( 150, 20 );
			this.txtDischargeNumber.TabIndex = 8;
			// 
			// lblFacility
			// 
			this.lblFacility.AutoSize = true;
			this.lblFacility.Location = new System.Drawing.Point( 15, 148 );
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Size = new System.Drawing.Size( 42, 13 );
			this.lblFacility.TabIndex = 9;
			this.lblFacility.Text = "Facility:";
			// 
			// lblDMRZipCode
			// 
			this.lblDMRZipCode.AutoSize = true;
			this.lblDMRZipCode.Location = new System.Drawing.Point( 185, 148 );
			this.lblDMRZipCode.Name = "lblDMRZipCode";
			this.lblDMRZipCode.Size = new System.Drawing.Size( 117, 13 );
			this.lblDMRZipCode.TabIndex = 11;
			this.lblDMRZipCode.Text = "DMR Mailing Zip Code:";
			// 
			// txtFacility
			// 
			this.txtFacility.Location = new System.Drawing.Point( 23, 164 );
			this.txtFacility.Name = "txtFacility";
			this.txtFacility.Size = new System.Drawing.Size( 150, 20 );
			this.txtFacility.TabIndex = 10;
			// 
			// txtDMRZipCode
			// 
			this.txtDMRZipCode.Location = new System.Drawing.Point( 193, 164 );
			this.txtDMRZipCode.Name = "txtDMRZipCode";
			this.txtDMRZipCode.Size = new System.Drawing.Size( 150, 20 );
			this.txtDMRZipCode.TabIndex = 12;
			// 
			// lblLocation
			// 
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point( 15, 192 );
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size( 51, 13 );
			this.lblLocation.TabIndex = 13;
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.AcceptsReturn = true;
			this.txtLocation.Location = new System.Drawing.Point( 23, 208 );
			this.txtLocation.MaxLines = ((short)(2));
			this.txtLocation.Multiline = true;
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size( 150, 40 );
			this.txtLocation.TabIndex = 14;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point( 185, 192 );
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size( 45, 13 );
			this.lblHeader.TabIndex = 15;
			this.lblHeader.Text = "Header:";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point( 193, 208 );
			this.txtHeader.MaxLines = ((short)(4));
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size( 150, 60 );
			this.txtHeader.TabIndex = 16;
			// 
			// lblAttention
			// 
			this.lblAttention.AutoSize = true;
			this.lblAttention.Location = new System.Drawing.Point( 15, 276 );
			this.lblAttention.Name = "lblAttention";
			this.lblAttention.Size = new System.Drawing.Size( 52, 13 );
			this.lblAttention.TabIndex = 17;
			this.lblAttention.Text = "Attention:";
			// 
			// txtAttention
			// 
			this.txtAttention.Location = new System.Drawing.Point( 23, 292 );
			this.txtAttention.Name = "txtAttention";
			this.txtAttention.Size = new System.Drawing.Size( 320, 20 );
			this.txtAttention.TabIndex = 18;
			// 
			// txtPageNum
			// 
			this.txtPageNum.Location = new System.Drawing.Point( 116, 376 );
			this.txtPageNum.Name = "txtPageNum";
			this.txtPageNum.Size = new System.Drawing.Size( 30, 20 );
			this.txtPageNum.TabIndex = 22;
			// 
			// atbPermitDate
			// 
			this.atbPermitDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Blank;
			this.atbPermitDate.Location = new System.Drawing.Point( 23, 341 );
			this.atbPermitDate.Name = "atbPermitDate";
			this.atbPermitDate.Size = new System.Drawing.Size( 150, 20 );
			this.atbPermitDate.TabIndex = 20;
			// 
			// lblPermitDate
			// 
			this.lblPermitDate.AutoSize = true;
			this.lblPermitDate.Location = new System.Drawing.Point( 15, 325 );
			this.lblPermitDate.Name = "lblPermitDate";
			this.lblPermitDate.Size = new System.Drawing.Size( 65, 13 );
			this.lblPermitDate.TabIndex = 19;
			this.lblPermitDate.Text = "Permit Date:";
			// 
			// lblBlankForDefault
			// 
			this.lblBlankForDefault.AutoSize = true;
			this.lblBlankForDefault.Location = new System.Drawing.Point( 21, 397 );
			this.lblBlankForDefault.Name = "lblBlankForDefault";
			this.lblBlankForDefault.Size = new System.Drawing.Size( 89, 13 );
			this.lblBlankForDefault.TabIndex = 23;
			this.lblBlankForDefault.Text = "(blank for default)";
			// 
			// lblBeginningPageNum
			// 
			this.lblBeginningPageNum.AutoSize = true;
			this.lblBeginningPageNum.Location = new System.Drawing.Point( 15, 379 );
			this.lblBeginningPageNum.Name = "lblBeginningPageNum";
			this.lblBeginningPageNum.Size = new System.Drawing.Size( 95, 13 );
			this.lblBeginningPageNum.TabIndex = 21;
			this.lblBeginningPageNum.Text = "Beginning Page #:";
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 372, 535 );
			this.ControlBox = false;
			this.Controls.Add( this.lblBlankForDefault );
			this.Controls.Add( this.lblBeginningPageNum );
			this.Controls.Add( this.atbPermitDate );
			this.Controls.Add( this.lblPermitDate );
			this.Controls.Add( this.txtPageNum );
			this.Controls.Add( this.txtAttention );
			this.Controls.Add( this.lblAttention );
			this.Controls.Add( this.txtHeader );
			this.Controls.Add( this.lblHeader );
			this.Controls.Add( this.txtLocation );
			this.Controls.Add( this.lblLocation );
			this.Controls.Add( this.txtDMRZipCode );
			this.Controls.Add( this.txtFacility );
			this.Controls.Add( this.lblDMRZipCode );
			this.Controls.Add( this.lblFacility );
			this.Controls.Add( this.txtDischargeNumber );
			this.Controls.Add( this.txtAddress );
			this.Controls.Add( this.lblDischargeNumber );
			this.Controls.Add( this.lblAddress );
			this.Controls.Add( this.txtPermitNumber );
			this.Controls.Add( this.lblPermitNumber );
			this.Controls.Add( this.txtName );
			this.Controls.Add( this.lblName );
			this.Controls.Add( this.lblGeneralInformation );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.ResumeLayout( false );
			this.PerformLayout();

		}
	}
}
