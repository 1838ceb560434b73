/*
 * Edits one column's parameter settings, each column being a Section under CyvaRix/Data/Sections
 * chosen by the zero-based ItemID. LoadData enables or disables the controls by ItemID, shows the
 * column position in the header, and fills the fields while IsLoadingData suppresses the dirty
 * flag. The facility, location and parameter names live in _flp rather than in a box. LoadData
 * builds _flp from the section, the atbFLP button replaces it through GetFLP, and UpdateData
 * writes its names back with the other fields.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace CyvaRix
{
	public class frmParameters : ZendeLia.baseReportDialog
	{
		public override bool IsListAnchor { get { return true; } }

		/// <summary>
		/// Holds the current column's facility, location and parameter names; atbFLP only displays
		/// its ToString, so UpdateData reads the names from here.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		private System.ComponentModel.IContainer 	components;
		private System.Windows.Forms.Label lblParameters;
		private System.Windows.Forms.Label lblFLP;
		private ZendeLia.ZendeLiaTextBox atbFLP;
		private System.Windows.Forms.Label lblParameterCode;
		private System.Windows.Forms.TextBox txtParameterCode;
		private System.Windows.Forms.TextBox txtMonSiteID;
		private System.Windows.Forms.Label lblMonSiteID;
		private System.Windows.Forms.TextBox txtUnits;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.Label lblDecimals;
		private System.Windows.Forms.NumericUpDown nupdnDecimals;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit atbParameterName;
		private System.Windows.Forms.Label lblParameterName;
		
		public frmParameters()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			atbFLP.TextChanged += new EventHandler(OnUpdate);
			atbParameterName.TextChanged += new EventHandler(OnUpdate);
			txtParameterCode.TextChanged += new EventHandler(OnUpdate);
			txtMonSiteID.TextChanged += new EventHandler(OnUpdate);
			txtUnits.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimals.ValueChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			foreach(Control ctl in this.Controls)
			{
				// A negative ItemID disables every top-level control, labels included; zero or
				// more enables them all.
				ctl.Enabled = (ItemID >= 0);
			}

			if(ReportSource != null)
			{
				IsLoadingData = true;
			
				int nSections = ReportSource.SelectNodes("CyvaRix/Data/Sections/Section").Count;
				// ItemID is shown one-based: ItemID 2 with four Section nodes gives "Parameters,
				// Column 3 of 4".
				lblParameters.Text = $"Parameters, Column {ItemID + 1} of {nSections}";
				// XPath positions start at 1, hence ItemID + 1. An out-of-range or negative ItemID
				// matches nothing, leaving the fields and _flp as they were.
				XmlNode xnSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
				if(xnSection != null)
				{
					_flp = new ZendeLia.FLP(
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "FacName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "LocName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "ParName"));
					atbFLP.Text = _flp.ToString();
					atbParameterName.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "ParameterName");
					txtParameterCode.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "ParameterCode");
					txtMonSiteID.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "MonitoringSiteID");
					txtUnits.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "Units");
					int nValue;
					// Unparsable Decimals text leaves nValue at 0; the spinner accepts only 0 to
					// 10, its default minimum and the maximum set in InitializeComponent.
					int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnSection, "Decimals"), out nValue);
					nupdnDecimals.Value = nValue;

				}
				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				XmlNode xnSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
				if(xnSection != null)
				{
					XmlNode xnFac = xnSection.SelectSingleNode("FacName");
					// The names come from _flp, not from atbFLP, which is read-only.
					if(xnFac != null) xnFac.InnerText = _flp.FacName;
					XmlNode xnLoc = xnSection.SelectSingleNode("LocName");
					if(xnLoc != null) xnLoc.InnerText = _flp.LocName;
					XmlNode xnPar = xnSection.SelectSingleNode("ParName");
					if(xnPar != null) xnPar.InnerText = _flp.ParName;
					XmlNode xnParameterName = xnSection.SelectSingleNode("ParameterName");
					if(xnParameterName != null) xnParameterName.InnerText = atbParameterName.Text;
					XmlNode xnParameterCode = xnSection.SelectSingleNode("ParameterCode");
					if(xnParameterCode != null) xnParameterCode.InnerText = txtParameterCode.Text;
					XmlNode xnMonSiteID = xnSection.SelectSingleNode("MonitoringSiteID");
					if(xnMonSiteID != null) xnMonSiteID.InnerText = txtMonSiteID.Text;
					XmlNode xnUnits = xnSection.SelectSingleNode("Units");
					if(xnUnits != null) xnUnits.InnerText = txtUnits.Text;
					XmlNode xnDecimals = xnSection.SelectSingleNode("Decimals");
					if(xnDecimals != null) xnDecimals.InnerText = nupdnDecimals.Value.ToString();
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// Resetting _flp stops UpdateData from writing the previous column's names after
			// Clear.
			_flp = new ZendeLia.FLP();
			atbFLP.Text = "";
			atbParameterName.Text = "";
			txtParameterCode.Text = "";
			txtMonSiteID.Text = "";
			txtUnits.Text = "";
			nupdnDecimals.Value = decimal.Zero;
		}

		/// <summary>
		/// Runs when the button on atbFLP is clicked; GetFLP receives the current names, and a null
		/// result leaves everything unchanged.
		/// </summary>
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			ZendeLia.FLP flp = GetFLP(_flp);
			if(flp != null)
			{
				_flp = flp;
				atbFLP.Text = _flp.ToString();
				// A picked value overwrites the parameter name, units and decimals; because
				// IsLoadingData is not raised here, these changes mark the dialog dirty through
				// OnUpdate.
				atbParameterName.Text = _flp.ParName;
                txtUnits.Text = _flp.Units;
                nupdnDecimals.Value = _flp.Decimal;
			}

		}

		/// <summary>
		/// Serves all six field events, including the spinner's ValueChanged.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if(!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			this.lblParameters = new System.Windows.Forms.Label();
			this.lblFLP = new System.Windows.Forms.Label();
			this.atbFLP = new ZendeLia.ZendeLiaTextBox();
			this.lblParameterCode = new System.Windows.Forms.Label();
			this.txtParameterCode = new System.Windows.Forms.TextBox();
			this.txtMonSiteID = new System.Windows.Forms.TextBox();
			this.lblMonSiteID = new System.Windows.Forms.Label();
			this.txtUnits = new System.Windows.Forms.TextBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.lblDecimals = new System.Windows.Forms.Label();
			this.nupdnDecimals = new System.Windows.Forms.NumericUpDown();
			this.atbParameterName = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblParameterName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimals)).BeginInit();
			this.SuspendLayout();
			// 
			// lblParameters
			// 
			this.lblParameters.AutoSize = true;
			this.lblParameters.Location = new System.Drawing.Point(12, 9);
			this.lblParameters.Name = "lblParameters";
			this.lblParameters.Size = new System.Drawing.Size(60, 13);
			this.lblParameters.TabIndex = 0;
			this.lblParameters.Text = "Parameters";
			// 
			// lblFLP
			// 
			this.lblFLP.AutoSize = true;
			this.lblFLP.Location = new System.Drawing.Point(12, 40);
			this.lblFLP.Name = "lblFLP";
			this.lblFLP.Size = new System.Drawing.Size(137, 13);
			this.lblFLP.TabIndex = 1;
			this.lblFLP.Text = "Facility:Location:Parameter:";
			// 
			// atbFLP
			// 
			this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFLP.Location = new System.Drawing.Point(20, 56);
			this.atbFLP.Name = "atbFLP";
			this.atbFLP.ReadOnly = true;
			this.atbFLP.Size = new System.Drawing.Size(337, 20);
			this.atbFLP.TabIndex = 2;
			this.atbFLP.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblParameterCode
			// 
			this.lblParameterCode.AutoSize = true;
			this.lblParameterCode.Location = new System.Drawing.Point(12, 176);
			this.lblParameterCode.Name = "lblParameterCode";
			this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
			this.lblParameterCode.TabIndex = 3;
			this.lblParameterCode.Text = "Parameter Code:";
			// 
			// txtParameterCode
			// 
			this.txtParameterCode.Location = new System.Drawing.Point(20, 192);
			this.txtParameterCode.Name = "txtParameterCode";
			this.txtParameterCode.Size = new System.Drawing.Size(129, 20);
			this.txtParameterCode.TabIndex = 4;
			// 
			// txtMonSiteID
			// 
			this.txtMonSiteID.Location = new System.Drawing.Point(20, 233);
			this.txtMonSiteID.Name = "txtMonSiteID";
			this.txtMonSiteID.Size = new System.Drawing.Size(129, 20);
			this.txtMonSiteID.TabIndex = 6;
			// 
			// lblMonSiteID
			// 
			this.lblMonSiteID.AutoSize = true;
			this.lblMonSiteID.Location = new System.Drawing.Point(12, 217);
			this.lblMonSiteID.Name = "lblMonSiteID";
			this.lblMonSiteID.Size = new System.Drawing.Size(94, 13);
			this.lblMonSiteID.TabIndex = 5;
			this.lblMonSiteID.Text = "Monitoring Site ID:";
			// 
			// txtUnits
			// 
			this.txtUnits.Location = new System.Drawing.Point(20, 274);
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(129, 20);
			this.txtUnits.TabIndex = 8;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 258);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(34, 13);
			this.lblUnits.TabIndex = 7;
			this.lblUnits.Text = "Units:";
			// 
			// lblDecimals
			// 
			this.lblDecimals.AutoSize = true;
			this.lblDecimals.Location = new System.Drawing.Point(12, 299);
			this.lblDecimals.Name = "lblDecimals";
			this.lblDecimals.Size = new System.Drawing.Size(53, 13);
			this.lblDecimals.TabIndex = 9;
			this.lblDecimals.Text = "Decimals:";
			// 
			// nupdnDecimals
			// 
			this.nupdnDecimals.Location = new System.Drawing.Point(20, 315);
			this.nupdnDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimals.Name = "nupdnDecimals";
			this.nupdnDecimals.Size = new System.Drawing.Size(50, 20);
			this.nupdnDecimals.TabIndex = 10;
			// 
			// atbParameterName
			// 
			this.atbParameterName.Location = new System.Drawing.Point(20, 97);
			this.atbParameterName.MaxLines = 5;
			this.atbParameterName.Multiline = true;
			this.atbParameterName.Name = "atbParameterName";
			this.atbParameterName.Size = new System.Drawing.Size(120, 74);
			this.atbParameterName.TabIndex = 1;
			// 
			// lblParameterName
			// 
			this.lblParameterName.AutoSize = true;
			this.lblParameterName.Location = new System.Drawing.Point(12, 81);
			this.lblParameterName.Name = "lblParameterName";
			this.lblParameterName.Size = new System.Drawing.Size(89, 13);
			this.lblParameterName.TabIndex = 0;
			this.lblParameterName.Text = "Parameter Name:";
			// 
			// frmParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimals);
			this.Controls.Add(this.atbParameterName);
			this.Controls.Add(this.lblDecimals);
			this.Controls.Add(this.lblParameterName);
			this.Controls.Add(this.txtUnits);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.txtMonSiteID);
			this.Controls.Add(this.lblMonSiteID);
			this.Controls.Add(this.txtParameterCode);
			this.Controls.Add(this.lblParameterCode);
			this.Controls.Add(this.atbFLP);
			this.Controls.Add(this.lblFLP);
			this.Controls.Add(this.lblParameters);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmParameters";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmRowSetup";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimals)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
