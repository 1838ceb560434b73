/*
 * Edits the general information block of a report: six free-text facility fields and a flow-unit
 * choice between two radio buttons. LoadData copies values from the
 * CyvaRix/Data/GeneralInformation node into the controls, UpdateData writes the control values
 * back into that same node, and Clear resets the controls. The change event of every input control
 * goes to OnUpdate, which marks the dialog dirty only when IsLoadingData is false. LoadData sets
 * that flag around its assignments so that loading is not counted as an edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// This dialog window allows the user to enter Custom Data for report
	/// </summary>
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private Label lblGeneralInformation;
		private Label lblFacilityName;
		private TextBox txtFacilityName;
		private Label lblLocation;
		private TextBox txtLocation;
		private TextBox txtRegion;
		private Label lblRegion;
		private TextBox txtPermitNumber;
		private Label lblPermitNum;
		private TextBox txtOutfallNumber;
		private Label lblOutfallNum;
		private TextBox txtTypeTreatment;
		private Label lblTypeTreatment;
		private RadioButton rbGPD;
		private RadioButton rbMGD;
		private Label lblFlow;

		/// <summary>
		/// Hooks all eight input controls to OnUpdate after InitializeComponent has created them;
		/// subscribing before that would dereference null fields.
		/// </summary>
		public frmGeneralInformation()
		{
			InitializeComponent();

			this.txtFacilityName.TextChanged += new EventHandler(OnUpdate);
			this.txtLocation.TextChanged += new EventHandler(OnUpdate);
			this.txtRegion.TextChanged += new EventHandler(OnUpdate);
			this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
			this.txtOutfallNumber.TextChanged += new EventHandler(OnUpdate);
			this.txtTypeTreatment.TextChanged += new EventHandler(OnUpdate);
			this.rbMGD.CheckedChanged += new EventHandler(OnUpdate);
			this.rbGPD.CheckedChanged += new EventHandler(OnUpdate);


		}

		/// <summary>
		/// If the GeneralInformation node is missing, nothing is changed, and the controls keep
		/// whatever they showed before.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode reportDataContent = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

			if (reportDataContent != null)
			{
				// Set before the assignments so the TextChanged and CheckedChanged events they
				// raise do not mark the dialog dirty, then cleared once all values are in.
				this.IsLoadingData = true;
				this.txtFacilityName.Text = reportDataContent.SelectNodeTextOrReportError("FacilityName");
				this.txtLocation.Text = reportDataContent.SelectNodeTextOrReportError("FacilityLocation");
				this.txtRegion.Text = reportDataContent.SelectNodeTextOrReportError("FacilityRegion");
				this.txtPermitNumber.Text = reportDataContent.SelectNodeTextOrReportError("PermitNumber");
				this.txtOutfallNumber.Text = reportDataContent.SelectNodeTextOrReportError("OutfallNumber");
				this.txtTypeTreatment.Text = reportDataContent.SelectNodeTextOrReportError("TypeTreatment");
				// The GPD child holds the flow unit: "0" selects MGD and "1" selects GPD. Any
				// other text sets both Checked values to false, leaving neither button selected.
				this.rbMGD.Checked = (reportDataContent.SelectNodeTextOrReportError("GPD") == "0");
				this.rbGPD.Checked = (reportDataContent.SelectNodeTextOrReportError("GPD") == "1");
				this.IsLoadingData = false;
			}
		}
		
		/// <summary>
		/// Writes into the passed document and returns that same instance; a null document or a
		/// missing GeneralInformation node is returned unchanged. Absent child nodes are skipped,
		/// not created, so their values are not saved.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				if (node != null)
				{
					XmlNode subnode = node.SelectSingleNode("FacilityName");
					if (subnode != null)
					{	subnode.InnerText = this.txtFacilityName.Text; }

					subnode = node.SelectSingleNode("FacilityLocation");
					if (subnode != null)
					{	subnode.InnerText = this.txtLocation.Text; }

					subnode = node.SelectSingleNode("FacilityRegion");
					if (subnode != null)
					{	subnode.InnerText = this.txtRegion.Text; }

					subnode = node.SelectSingleNode("PermitNumber");
					if (subnode != null)
					{	subnode.InnerText = this.txtPermitNumber.Text; }

					subnode = node.SelectSingleNode("OutfallNumber");
					if (subnode != null)
					{	subnode.InnerText = this.txtOutfallNumber.Text; }

					subnode = node.SelectSingleNode("TypeTreatment");
					if (subnode != null)
					{	subnode.InnerText = this.txtTypeTreatment.Text; }

					subnode = node.SelectSingleNode("GPD");
					if (subnode != null)
					{
						// With neither button checked, "0" is written, the same as for MGD, so a
						// later LoadData shows MGD selected.
						if (this.rbMGD.Checked)
						{	subnode.InnerText = "0"; }
						else if (this.rbGPD.Checked)
						{	subnode.InnerText = "1"; }
						else
						{	subnode.InnerText = "0"; }
					}

								
				}
			}

			return ReportSource;
		}
		/// <summary>
		/// Resets to empty text fields with MGD selected. IsLoadingData is not set here, so any
		/// text or check state that actually changes goes through OnUpdate.
		/// </summary>
		public override void Clear()
		{
			
			this.txtFacilityName.Text = null;
			this.txtLocation.Text = null;
			this.txtRegion.Text = null;
			this.txtPermitNumber.Text = null;
			this.txtOutfallNumber.Text = null;
			this.txtTypeTreatment.Text = null;
			this.rbGPD.Checked = false;
			this.rbMGD.Checked = true;
		}
		/// <summary>
		/// Shared handler for the change event of every input control.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{	this.IsDirty = true; }
		}
		protected override void  Dispose(bool disposing)
		{
			if (disposing && components != null)
			{	components.Dispose();}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblFacilityName = new System.Windows.Forms.Label();
			this.txtFacilityName = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.txtRegion = new System.Windows.Forms.TextBox();
			this.lblRegion = new System.Windows.Forms.Label();
			this.txtPermitNumber = new System.Windows.Forms.TextBox();
			this.lblPermitNum = new System.Windows.Forms.Label();
			this.txtOutfallNumber = new System.Windows.Forms.TextBox();
			this.lblOutfallNum = new System.Windows.Forms.Label();
			this.txtTypeTreatment = new System.Windows.Forms.TextBox();
			this.lblTypeTreatment = new System.Windows.Forms.Label();
			this.rbGPD = new System.Windows.Forms.RadioButton();
			this.rbMGD = new System.Windows.Forms.RadioButton();
			this.lblFlow = new System.Windows.Forms.Label();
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
			this.lblFacilityName.Size = new System.Drawing.Size(85, 13);
			this.lblFacilityName.TabIndex = 1;
			this.lblFacilityName.Text = "Name of Facility:";
			// 
			// txtFacilityName
			// 
			this.txtFacilityName.Location = new System.Drawing.Point(23, 56);
			this.txtFacilityName.Name = "txtFacilityName";
			this.txtFacilityName.Size = new System.Drawing.Size(337, 20);
			this.txtFacilityName.TabIndex = 2;
			// 
			// lblLocation
			// 
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point(15, 88);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(51, 13);
			this.lblLocation.TabIndex = 9;
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(23, 104);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(337, 20);
			this.txtLocation.TabIndex = 11;
			// 
			// txtRegion
			// 
			this.txtRegion.Location = new System.Drawing.Point(23, 152);
			this.txtRegion.Name = "txtRegion";
			this.txtRegion.Size = new System.Drawing.Size(337, 20);
			this.txtRegion.TabIndex = 13;
			// 
			// lblRegion
			// 
			this.lblRegion.AutoSize = true;
			this.lblRegion.Location = new System.Drawing.Point(15, 136);
			this.lblRegion.Name = "lblRegion";
			this.lblRegion.Size = new System.Drawing.Size(44, 13);
			this.lblRegion.TabIndex = 12;
			this.lblRegion.Text = "Region:";
			// 
			// txtPermitNumber
			// 
			this.txtPermitNumber.Location = new System.Drawing.Point(23, 200);
			this.txtPermitNumber.Name = "txtPermitNumber";
			this.txtPermitNumber.Size = new System.Drawing.Size(337, 20);
			this.txtPermitNumber.TabIndex = 15;
			// 
			// lblPermitNum
			// 
			this.lblPermitNum.AutoSize = true;
			this.lblPermitNum.Location = new System.Drawing.Point(15, 184);
			this.lblPermitNum.Name = "lblPermitNum";
			this.lblPermitNum.Size = new System.Drawing.Size(79, 13);
			this.lblPermitNum.TabIndex = 14;
			this.lblPermitNum.Text = "Permit Number:";
			// 
			// txtOutfallNumber
			// 
			this.txtOutfallNumber.Location = new System.Drawing.Point(23, 249);
			this.txtOutfallNumber.Name = "txtOutfallNumber";
			this.txtOutfallNumber.Size = new System.Drawing.Size(337, 20);
			this.txtOutfallNumber.TabIndex = 17;
			// 
			// lblOutfallNum
			// 
			this.lblOutfallNum.AutoSize = true;
			this.lblOutfallNum.Location = new System.Drawing.Point(15, 233);
			this.lblOutfallNum.Name = "lblOutfallNum";
			this.lblOutfallNum.Size = new System.Drawing.Size(80, 13);
			this.lblOutfallNum.TabIndex = 16;
			this.lblOutfallNum.Text = "Outfall Number:";
			// 
			// txtTypeTreatment
			// 
			this.txtTypeTreatment.Location = new System.Drawing.Point(23, 298);
			this.txtTypeTreatment.Name = "txtTypeTreatment";
			this.txtTypeTreatment.Size = new System.Drawing.Size(337, 20);
			this.txtTypeTreatment.TabIndex = 19;
			// 
			// lblTypeTreatment
			// 
			this.lblTypeTreatment.AutoSize = true;
			this.lblTypeTreatment.Location = new System.Drawing.Point(15, 282);
			this.lblTypeTreatment.Name = "lblTypeTreatment";
			this.lblTypeTreatment.Size = new System.Drawing.Size(85, 13);
			this.lblTypeTreatment.TabIndex = 18;
			this.lblTypeTreatment.Text = "Type Treatment:";
			// 
			// rbGPD
			// 
			this.rbGPD.AutoSize = true;
			this.rbGPD.Location = new System.Drawing.Point(88, 346);
			this.rbGPD.Name = "rbGPD";
			this.rbGPD.Size = new System.Drawing.Size(48, 17);
			this.rbGPD.TabIndex = 21;
			this.rbGPD.TabStop = true;
			this.rbGPD.Text = "GPD";
			this.rbGPD.UseVisualStyleBackColor = true;
			// 
			// rbMGD
			// 
			this.rbMGD.AutoSize = true;
			this.rbMGD.Location = new System.Drawing.Point(23, 346);
			this.rbMGD.Name = "rbMGD";
			this.rbMGD.Size = new System.Drawing.Size(50, 17);
			this.rbMGD.TabIndex = 20;
			this.rbMGD.TabStop = true;
			this.rbMGD.Text = "MGD";
			this.rbMGD.UseVisualStyleBackColor = true;
			// 
			// lblFlow
			// 
			this.lblFlow.AutoSize = true;
			this.lblFlow.Location = new System.Drawing.Point(15, 330);
			this.lblFlow.Name = "lblFlow";
			this.lblFlow.Size = new System.Drawing.Size(32, 13);
			this.lblFlow.TabIndex = 23;
			this.lblFlow.Text = "Flow:";
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblFlow);
			this.Controls.Add(this.rbGPD);
			this.Controls.Add(this.rbMGD);
			this.Controls.Add(this.txtTypeTreatment);
			this.Controls.Add(this.lblTypeTreatment);
			this.Controls.Add(this.txtOutfallNumber);
			this.Controls.Add(this.lblOutfallNum);
			this.Controls.Add(this.txtPermitNumber);
			this.Controls.Add(this.lblPermitNum);
			this.Controls.Add(this.txtRegion);
			this.Controls.Add(this.lblRegion);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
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
		
	}
}
