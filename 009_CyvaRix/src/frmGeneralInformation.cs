/*
 * Edits the General Information section of a report XML document through a form. LoadData fills
 * the controls from the nodes under CyvaRix/Data/GeneralInformation, and UpdateData writes the
 * control values back into those same nodes. The report template sets isRev04, which decides
 * whether the system type, residual and chlorine-decimal fields are read, written and shown.
 * IsLoadingData stays set while LoadData fills the controls, so OnUpdate does not mark the form
 * dirty during that time. The two chlorine residual selections are kept as FLP objects, which come
 * from the XML or from the button handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : baseReportDialog
	{
		#region Members
		/// <summary>
		/// Each residual text box shows only the FLP's ToString; UpdateData saves FacName, LocName
		/// and ParName from these objects, not from the box text.
		/// </summary>
		FLP _distFLP = new FLP();
		FLP _plantFLP = new FLP();
		/// <summary>
		/// Stays true until LoadData runs, so the rev-04 fields are handled and visible by default.
		/// </summary>
		bool isRev04 = true;
		#endregion Members

		#region Constructor
		public frmGeneralInformation()
		{
			// Must run first, because the combo box fill and the handler wiring below use the
			// controls it creates.
			InitializeComponent();

			// Load the County ComboBox
			LoadCountyComboBox();

			// Wire up event handlers
			txtPWSIDNumber.TextChanged += new EventHandler(OnUpdate);
			txtSystemName.TextChanged += new EventHandler(OnUpdate);
			txtPhoneNumber.TextChanged += new EventHandler(OnUpdate);
			// SelectionChangeCommitted fires only on a user's commit, so setting SelectedIndex in
			// code does not reach OnUpdate.
			cmbCounty.SelectionChangeCommitted += new EventHandler(OnUpdate);
			txtPageNum.TextChanged += new EventHandler(OnUpdate);
			txtPageOf.TextChanged += new EventHandler(OnUpdate);
			// Changing the selected radio raises CheckedChanged on both the old and the new
			// button, so OnUpdate runs twice; that is harmless because it only sets a flag.
			rdoSystemType_Ground.CheckedChanged += new EventHandler(OnUpdate);
			rdoSystemType_Surface.CheckedChanged += new EventHandler(OnUpdate);
			rdoSystemType_GWUDISW.CheckedChanged += new EventHandler(OnUpdate);
			txtMinReqPlantResidual.TextChanged += new EventHandler(OnUpdate);
			atbDistChlorineResidual.TextChanged += new EventHandler(OnUpdate);
			atbPlantChlorineResidual.TextChanged += new EventHandler(OnUpdate);
			nupdnChlorineDecimal.ValueChanged += new EventHandler(OnUpdate);
		}
		#endregion Constructor

		#region baseReportDialog Overrides
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			string template = ReportSource.SelectNodeTextOrReportError("CyvaRix/Properties/Template");
			int idx = rptWestVirginiaMOR1.Templates.IndexOf(template);
			// Any index other than 1 counts as Rev 03, including -1 when the template text is not
			// in the list.
			isRev04 = idx == 1;	// 0 - Rev 03, 1 - Rev 04

			if (ReportSource != null)
			{
				// Setting a control's text below raises its change events; this flag keeps
				// OnUpdate from setting IsDirty.
				IsLoadingData = true;

				XmlNode xnData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (xnData != null)
				{
					// PWSIDNumber, SystemName, PhoneNumber, County, PageNumber, PageOf
					txtPWSIDNumber.Text = xnData.SelectNodeTextOrReportError("PWSIDNumber");
					txtSystemName.Text = xnData.SelectNodeTextOrReportError("SystemName");
					txtPhoneNumber.Text = xnData.SelectNodeTextOrReportError("PhoneNumber");
					int county;
					// County is stored as the combo index, not the name; for example "3" selects
					// the fourth entry, and empty or non-numeric text clears the selection.
					if (int.TryParse(xnData.SelectNodeTextOrReportError("County"), out county))
						cmbCounty.SelectedIndex = county;
					else
						cmbCounty.SelectedIndex = -1;
					txtPageNum.Text = xnData.SelectNodeTextOrReportError("PageNumber");
					txtPageOf.Text = xnData.SelectNodeTextOrReportError("PageOf");

					// SystemType, MinReqPlantResidual, DistCL2ResFacility, DistCL2ResLocation, DistCL2ResParameter,
					// PlantCL2ResFacility, PlantCL2ResLocation, PlantCL2ResParameter, ChlorineDecimal
					if (isRev04)
					{
						int systemType = 0;
						// A missing or unparseable value leaves 0, which selects Ground; 1 and 2
						// match the codes that UpdateData writes.
						int.TryParse(xnData.SelectNodeTextOrReportError("SystemType"), out systemType);
						if (systemType == 1)
							rdoSystemType_Surface.Checked = true;
						else if (systemType == 2)
							rdoSystemType_GWUDISW.Checked = true;
						else
							rdoSystemType_Ground.Checked = true;

						txtMinReqPlantResidual.Text = xnData.SelectNodeTextOrReportError("MinReqPlantResidual");

						_distFLP = new FLP(xnData.SelectNodeTextOrReportError("DistCL2ResFacility"),
							xnData.SelectNodeTextOrReportError("DistCL2ResLocation"),
							xnData.SelectNodeTextOrReportError("DistCL2ResParameter"));
						atbDistChlorineResidual.Text = _distFLP.ToString();

						_plantFLP = new FLP(xnData.SelectNodeTextOrReportError("PlantCL2ResFacility"),
							xnData.SelectNodeTextOrReportError("PlantCL2ResLocation"),
							xnData.SelectNodeTextOrReportError("PlantCL2ResParameter"));
						atbPlantChlorineResidual.Text = _plantFLP.ToString();

						// Reuses systemType as the parse target; non-numeric text falls back to 2,
						// the same default that Clear uses.
						if (int.TryParse(xnData.SelectNodeTextOrReportError("ChlorineDecimal"), out systemType))
							nupdnChlorineDecimal.Value = systemType;
						else
							nupdnChlorineDecimal.Value = 2;
					}
				}

				// Runs even when the GeneralInformation node is missing, so the visibility still
				// follows the template.
				CheckFieldVisibilty(isRev04);

				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only overwrites nodes that already exist and never creates any; it returns the same
		/// document instance it was given.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xnData = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (xnData != null)
				{
					XmlNode xn = xnData.SelectSingleNode("PWSIDNumber");
					if (xn != null)
						xn.InnerText = txtPWSIDNumber.Text;

					xn = xnData.SelectSingleNode("SystemName");
					if (xn != null)
						xn.InnerText = txtSystemName.Text;

					xn = xnData.SelectSingleNode("PhoneNumber");
					if (xn != null)
						xn.InnerText = txtPhoneNumber.Text;

					xn = xnData.SelectSingleNode("County");
					if (xn != null)
						xn.InnerText = (cmbCounty.SelectedIndex >= 0) ? cmbCounty.SelectedIndex.ToString() : string.Empty;

					xn = xnData.SelectSingleNode("PageNumber");
					if (xn != null)
						xn.InnerText= txtPageNum.Text;

					xn = xnData.SelectSingleNode("PageOf");
					if (xn != null)
						xn.InnerText = txtPageOf.Text;

					// SystemType, MinReqPlantResidual, DistCL2ResFacility, DistCL2ResLocation, DistCL2ResParameter,
					// PlantCL2ResFacility, PlantCL2ResLocation, PlantCL2ResParameter, ChlorineDecimal
					if (isRev04)
					{
						xn = xnData.SelectSingleNode("SystemType");
						if (xn != null)
							xn.InnerText = rdoSystemType_Surface.Checked ? "1" : rdoSystemType_GWUDISW.Checked ? "2" : "0";

						xn = xnData.SelectSingleNode("MinReqPlantResidual");
						if (xn != null)
						xn.InnerText = txtMinReqPlantResidual.Text;

						// Distribution Chlorine
						XmlNode xnFAC = xnData.SelectSingleNode("DistCL2ResFacility");
						XmlNode xnLOC = xnData.SelectSingleNode("DistCL2ResLocation");
						XmlNode xnPAR = xnData.SelectSingleNode("DistCL2ResParameter");

						// Writes only when all three nodes exist; if any one is missing, none of
						// the three is written.
						if (xnFAC != null && xnLOC != null && xnPAR != null)
						{
						xnFAC.InnerText = _distFLP.FacName;
						xnLOC.InnerText = _distFLP.LocName;
						xnPAR.InnerText = _distFLP.ParName;
						}

						// Plant Chlorine
						xnFAC = xnData.SelectSingleNode("PlantCL2ResFacility");
						xnLOC = xnData.SelectSingleNode("PlantCL2ResLocation");
						xnPAR = xnData.SelectSingleNode("PlantCL2ResParameter");

						if (xnFAC != null && xnLOC != null && xnPAR != null)
						{
						xnFAC.InnerText = _plantFLP.FacName;
						xnLOC.InnerText = _plantFLP.LocName;
						xnPAR.InnerText = _plantFLP.ParName;
						}

						xn = xnData.SelectSingleNode("ChlorineDecimal");
						if (xn != null)
							xn.InnerText = nupdnChlorineDecimal.Value.ToString();
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Hides or shows only the rev-04 controls; the fields common to both revisions stay
		/// visible.
		/// </summary>
		void CheckFieldVisibilty(bool isRev04)
		{
			lblSystemType.Visible = isRev04;
			rdoSystemType_Ground.Visible = isRev04;
			rdoSystemType_GWUDISW.Visible = isRev04;
			rdoSystemType_Surface.Visible = isRev04;
			lblMinReqPlantResidual.Visible = isRev04;
			txtMinReqPlantResidual.Visible = isRev04;
			lblDistChlorineResidual.Visible = isRev04;
			atbDistChlorineResidual.Visible = isRev04;
			lblPlantChlorineResidual.Visible = isRev04;
			atbPlantChlorineResidual.Visible = isRev04;
			lblChlorineDecimal.Visible = isRev04;
			nupdnChlorineDecimal.Visible = isRev04;
		}

		/// <summary>
		/// Does not change isRev04 or IsLoadingData, so each reset that changes a value still
		/// passes through OnUpdate.
		/// </summary>
		public override void Clear()
		{
			// New FLP objects are needed so that a later UpdateData does not write back the
			// previous selections.
			_distFLP = new FLP();
			_plantFLP = new FLP();

			txtPWSIDNumber.Text = null;
			txtSystemName.Text = null;
			txtPhoneNumber.Text = null;
			cmbCounty.SelectedIndex = -1;
			txtPageNum.Text = null;
			txtPageOf.Text = null;
			rdoSystemType_Ground.Checked = true;
			rdoSystemType_Surface.Checked = false;
			rdoSystemType_GWUDISW.Checked = false;
			txtMinReqPlantResidual.Text = null;
			atbDistChlorineResidual.Text = null;
			atbPlantChlorineResidual.Text = null;
			nupdnChlorineDecimal.Value = 2;
		}
		#endregion baseReportDialog Overrides

		#region Event Handlers
		private void txtPageNum_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows only digits and control characters such as Backspace.
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		private void txtPageOf_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		private void atbDistChlorineResidual_OnButtonClick(object sender, EventArgs e)
		{
			// A null result leaves the current selection and the displayed text unchanged.
			FLP flp = GetFLP();
			if (flp != null)
			{
				_distFLP = flp;
				atbDistChlorineResidual.Text = _distFLP.ToString();
			}
		}

		private void atbPlantChlorineResidual_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp = GetFLP();
			if (flp != null)
			{
				_plantFLP = flp;
				atbPlantChlorineResidual.Text = _plantFLP.ToString();
			}
		}

		void LoadCountyComboBox()
		{
			cmbCounty.Items.Clear();
			// Item order must match Counties, because the saved value is the position in this
			// list.
			foreach (string county in rptWestVirginiaMOR1.Counties)
				cmbCounty.Items.Add(county);
			cmbCounty.SelectedIndex = -1;
		}

		void OnUpdate(object sender, EventArgs e)
		{
			// Marks unsaved changes only when the change comes from outside LoadData.
			if (!IsLoadingData)
				IsDirty = true;
		}
		#endregion Event Handlers

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets the layout; the box is read-only, so the residual fields change only through their
		/// button handlers, and the chlorine decimal allows 0 to 10.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblPWSIDNumber = new System.Windows.Forms.Label();
			this.txtSystemName = new System.Windows.Forms.TextBox();
			this.lblSystemName = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.lblPhoneNumber = new System.Windows.Forms.Label();
			this.lblCounty = new System.Windows.Forms.Label();
			this.cmbCounty = new System.Windows.Forms.ComboBox();
			this.lblPageNumber = new System.Windows.Forms.Label();
			this.txtPageNum = new System.Windows.Forms.TextBox();
			this.txtPageOf = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSystemType = new System.Windows.Forms.Label();
			this.rdoSystemType_Ground = new System.Windows.Forms.RadioButton();
			this.rdoSystemType_Surface = new System.Windows.Forms.RadioButton();
			this.rdoSystemType_GWUDISW = new System.Windows.Forms.RadioButton();
			this.lblMinReqPlantResidual = new System.Windows.Forms.Label();
			this.txtMinReqPlantResidual = new System.Windows.Forms.TextBox();
			this.lblDistChlorineResidual = new System.Windows.Forms.Label();
			this.atbDistChlorineResidual = new ZendeLia.ZendeLiaTextBox();
			this.atbPlantChlorineResidual = new ZendeLia.ZendeLiaTextBox();
			this.lblPlantChlorineResidual = new System.Windows.Forms.Label();
			this.lblChlorineDecimal = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPWSIDNumber = new System.Windows.Forms.TextBox();
			this.nupdnChlorineDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnChlorineDecimal)).BeginInit();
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
			// lblPWSIDNumber
			// 
			this.lblPWSIDNumber.AutoSize = true;
			this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 40);
			this.lblPWSIDNumber.Name = "lblPWSIDNumber";
			this.lblPWSIDNumber.Size = new System.Drawing.Size(86, 13);
			this.lblPWSIDNumber.TabIndex = 1;
			this.lblPWSIDNumber.Text = "PWSID Number:";
			// 
			// txtSystemName
			// 
			this.txtSystemName.Location = new System.Drawing.Point(25, 105);
			this.txtSystemName.Name = "txtSystemName";
			this.txtSystemName.Size = new System.Drawing.Size(335, 20);
			this.txtSystemName.TabIndex = 4;
			// 
			// lblSystemName
			// 
			this.lblSystemName.AutoSize = true;
			this.lblSystemName.Location = new System.Drawing.Point(12, 89);
			this.lblSystemName.Name = "lblSystemName";
			this.lblSystemName.Size = new System.Drawing.Size(75, 13);
			this.lblSystemName.TabIndex = 3;
			this.lblSystemName.Text = "System Name:";
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(25, 144);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPhoneNumber.TabIndex = 6;
			// 
			// lblPhoneNumber
			// 
			this.lblPhoneNumber.AutoSize = true;
			this.lblPhoneNumber.Location = new System.Drawing.Point(12, 128);
			this.lblPhoneNumber.Name = "lblPhoneNumber";
			this.lblPhoneNumber.Size = new System.Drawing.Size(81, 13);
			this.lblPhoneNumber.TabIndex = 5;
			this.lblPhoneNumber.Text = "Phone Number:";
			// 
			// lblCounty
			// 
			this.lblCounty.AutoSize = true;
			this.lblCounty.Location = new System.Drawing.Point(12, 167);
			this.lblCounty.Name = "lblCounty";
			this.lblCounty.Size = new System.Drawing.Size(43, 13);
			this.lblCounty.TabIndex = 7;
			this.lblCounty.Text = "County:";
			// 
			// cmbCounty
			// 
			this.cmbCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCounty.FormattingEnabled = true;
			this.cmbCounty.Location = new System.Drawing.Point(25, 183);
			this.cmbCounty.Name = "cmbCounty";
			this.cmbCounty.Size = new System.Drawing.Size(150, 21);
			this.cmbCounty.TabIndex = 8;
			// 
			// lblPageNumber
			// 
			this.lblPageNumber.AutoSize = true;
			this.lblPageNumber.Location = new System.Drawing.Point(12, 218);
			this.lblPageNumber.Name = "lblPageNumber";
			this.lblPageNumber.Size = new System.Drawing.Size(45, 13);
			this.lblPageNumber.TabIndex = 9;
			this.lblPageNumber.Text = "Page #:";
			// 
			// txtPageNum
			// 
			this.txtPageNum.Location = new System.Drawing.Point(63, 215);
			this.txtPageNum.Name = "txtPageNum";
			this.txtPageNum.Size = new System.Drawing.Size(25, 20);
			this.txtPageNum.TabIndex = 10;
			this.txtPageNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageNum_KeyPress);
			// 
			// txtPageOf
			// 
			this.txtPageOf.Location = new System.Drawing.Point(116, 215);
			this.txtPageOf.Name = "txtPageOf";
			this.txtPageOf.Size = new System.Drawing.Size(25, 20);
			this.txtPageOf.TabIndex = 12;
			this.txtPageOf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageOf_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(94, 218);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "of";
			// 
			// lblSystemType
			// 
			this.lblSystemType.AutoSize = true;
			this.lblSystemType.Location = new System.Drawing.Point(12, 248);
			this.lblSystemType.Name = "lblSystemType";
			this.lblSystemType.Size = new System.Drawing.Size(71, 13);
			this.lblSystemType.TabIndex = 13;
			this.lblSystemType.Text = "System Type:";
			// 
			// rdoSystemType_Ground
			// 
			this.rdoSystemType_Ground.AutoSize = true;
			this.rdoSystemType_Ground.Location = new System.Drawing.Point(30, 264);
			this.rdoSystemType_Ground.Name = "rdoSystemType_Ground";
			this.rdoSystemType_Ground.Size = new System.Drawing.Size(60, 17);
			this.rdoSystemType_Ground.TabIndex = 14;
			this.rdoSystemType_Ground.TabStop = true;
			this.rdoSystemType_Ground.Text = "Ground";
			this.rdoSystemType_Ground.UseVisualStyleBackColor = true;
			// 
			// rdoSystemType_Surface
			// 
			this.rdoSystemType_Surface.AutoSize = true;
			this.rdoSystemType_Surface.Location = new System.Drawing.Point(30, 281);
			this.rdoSystemType_Surface.Name = "rdoSystemType_Surface";
			this.rdoSystemType_Surface.Size = new System.Drawing.Size(62, 17);
			this.rdoSystemType_Surface.TabIndex = 15;
			this.rdoSystemType_Surface.TabStop = true;
			this.rdoSystemType_Surface.Text = "Surface";
			this.rdoSystemType_Surface.UseVisualStyleBackColor = true;
			// 
			// rdoSystemType_GWUDISW
			// 
			this.rdoSystemType_GWUDISW.AutoSize = true;
			this.rdoSystemType_GWUDISW.Location = new System.Drawing.Point(30, 298);
			this.rdoSystemType_GWUDISW.Name = "rdoSystemType_GWUDISW";
			this.rdoSystemType_GWUDISW.Size = new System.Drawing.Size(304, 17);
			this.rdoSystemType_GWUDISW.TabIndex = 16;
			this.rdoSystemType_GWUDISW.TabStop = true;
			this.rdoSystemType_GWUDISW.Text = "Ground Water Under the Direct Influence of Surface Water";
			this.rdoSystemType_GWUDISW.UseVisualStyleBackColor = true;
			// 
			// lblMinReqPlantResidual
			// 
			this.lblMinReqPlantResidual.AutoSize = true;
			this.lblMinReqPlantResidual.Location = new System.Drawing.Point(12, 328);
			this.lblMinReqPlantResidual.Name = "lblMinReqPlantResidual";
			this.lblMinReqPlantResidual.Size = new System.Drawing.Size(168, 13);
			this.lblMinReqPlantResidual.TabIndex = 17;
			this.lblMinReqPlantResidual.Text = "Minimum Required Plant Residual:";
			// 
			// txtMinReqPlantResidual
			// 
			this.txtMinReqPlantResidual.Location = new System.Drawing.Point(25, 344);
			this.txtMinReqPlantResidual.Name = "txtMinReqPlantResidual";
			this.txtMinReqPlantResidual.Size = new System.Drawing.Size(62, 20);
			this.txtMinReqPlantResidual.TabIndex = 18;
			// 
			// lblDistChlorineResidual
			// 
			this.lblDistChlorineResidual.AutoSize = true;
			this.lblDistChlorineResidual.Location = new System.Drawing.Point(12, 367);
			this.lblDistChlorineResidual.Name = "lblDistChlorineResidual";
			this.lblDistChlorineResidual.Size = new System.Drawing.Size(147, 13);
			this.lblDistChlorineResidual.TabIndex = 19;
			this.lblDistChlorineResidual.Text = "Distribution Chlorine Residual:";
			// 
			// atbDistChlorineResidual
			// 
			this.atbDistChlorineResidual.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbDistChlorineResidual.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbDistChlorineResidual.Location = new System.Drawing.Point(25, 383);
			this.atbDistChlorineResidual.Name = "atbDistChlorineResidual";
			this.atbDistChlorineResidual.ReadOnly = true;
			this.atbDistChlorineResidual.Size = new System.Drawing.Size(335, 20);
			this.atbDistChlorineResidual.TabIndex = 20;
			this.atbDistChlorineResidual.OnButtonClick += new System.EventHandler(this.atbDistChlorineResidual_OnButtonClick);
			// 
			// atbPlantChlorineResidual
			// 
			this.atbPlantChlorineResidual.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbPlantChlorineResidual.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbPlantChlorineResidual.Location = new System.Drawing.Point(25, 422);
			this.atbPlantChlorineResidual.Name = "atbPlantChlorineResidual";
			this.atbPlantChlorineResidual.ReadOnly = true;
			this.atbPlantChlorineResidual.Size = new System.Drawing.Size(335, 20);
			this.atbPlantChlorineResidual.TabIndex = 22;
			this.atbPlantChlorineResidual.OnButtonClick += new System.EventHandler(this.atbPlantChlorineResidual_OnButtonClick);
			// 
			// lblPlantChlorineResidual
			// 
			this.lblPlantChlorineResidual.AutoSize = true;
			this.lblPlantChlorineResidual.Location = new System.Drawing.Point(12, 406);
			this.lblPlantChlorineResidual.Name = "lblPlantChlorineResidual";
			this.lblPlantChlorineResidual.Size = new System.Drawing.Size(119, 13);
			this.lblPlantChlorineResidual.TabIndex = 21;
			this.lblPlantChlorineResidual.Text = "Plant Chlorine Residual:";
			// 
			// lblChlorineDecimal
			// 
			this.lblChlorineDecimal.AutoSize = true;
			this.lblChlorineDecimal.Location = new System.Drawing.Point(12, 445);
			this.lblChlorineDecimal.Name = "lblChlorineDecimal";
			this.lblChlorineDecimal.Size = new System.Drawing.Size(89, 13);
			this.lblChlorineDecimal.TabIndex = 23;
			this.lblChlorineDecimal.Text = "Chlorine Decimal:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "WV";
			// 
			// txtPWSIDNumber
			// 
			this.txtPWSIDNumber.Location = new System.Drawing.Point(49, 58);
			this.txtPWSIDNumber.Name = "txtPWSIDNumber";
			this.txtPWSIDNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPWSIDNumber.TabIndex = 26;
			// 
			// nupdnChlorineDecimal
			// 
			this.nupdnChlorineDecimal.Location = new System.Drawing.Point(25, 461);
			this.nupdnChlorineDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnChlorineDecimal.Name = "nupdnChlorineDecimal";
			this.nupdnChlorineDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnChlorineDecimal.TabIndex = 24;
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnChlorineDecimal);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPWSIDNumber);
			this.Controls.Add(this.lblChlorineDecimal);
			this.Controls.Add(this.atbPlantChlorineResidual);
			this.Controls.Add(this.lblPlantChlorineResidual);
			this.Controls.Add(this.atbDistChlorineResidual);
			this.Controls.Add(this.lblDistChlorineResidual);
			this.Controls.Add(this.txtMinReqPlantResidual);
			this.Controls.Add(this.lblMinReqPlantResidual);
			this.Controls.Add(this.rdoSystemType_GWUDISW);
			this.Controls.Add(this.rdoSystemType_Surface);
			this.Controls.Add(this.rdoSystemType_Ground);
			this.Controls.Add(this.lblSystemType);
			this.Controls.Add(this.txtPageOf);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPageNum);
			this.Controls.Add(this.lblPageNumber);
			this.Controls.Add(this.cmbCounty);
			this.Controls.Add(this.lblCounty);
			this.Controls.Add(this.txtPhoneNumber);
			this.Controls.Add(this.lblPhoneNumber);
			this.Controls.Add(this.txtSystemName);
			this.Controls.Add(this.lblSystemName);
			this.Controls.Add(this.lblPWSIDNumber);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			((System.ComponentModel.ISupportInitialize)(this.nupdnChlorineDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private IContainer components;
		private Label lblGeneralInformation;
		private Label lblPWSIDNumber;
		private TextBox txtSystemName;
		private Label lblSystemName;
		private TextBox txtPhoneNumber;
		private Label lblPhoneNumber;
		private Label lblCounty;
		private ComboBox cmbCounty;
		private Label lblPageNumber;
		private TextBox txtPageNum;
		private TextBox txtPageOf;
		private Label label1;
		private Label lblSystemType;
		private RadioButton rdoSystemType_Ground;
		private RadioButton rdoSystemType_Surface;
		private RadioButton rdoSystemType_GWUDISW;
		private Label lblMinReqPlantResidual;
		private TextBox txtMinReqPlantResidual;
		private Label lblDistChlorineResidual;
		private ZendeLiaTextBox atbDistChlorineResidual;
		private ZendeLiaTextBox atbPlantChlorineResidual;
		private Label lblPlantChlorineResidual;
		private Label lblChlorineDecimal;
		private Label label2;
		private TextBox txtPWSIDNumber;
		private NumericUpDown nupdnChlorineDecimal;
	}
}
