/*
 * Edits the settings of report column C2 held in an XML report document, as one page of a report
 * dialog. LoadData copies the C2 nodes into the controls and picks one of two layouts by the
 * NotEdmr flag. UpdateData writes the controls back into the same nodes, but only the fields of
 * the active layout. Every input's change event goes through OnUpdate, which sets IsDirty unless
 * IsLoadingData is set, so filling the form from XML does not mark the page dirty. The parameter
 * picker fills the name, headers, units and decimals from a database lookup scoped to the stored
 * facility and location names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumn2 : baseReportDialog
	{
		/// <summary>
		/// Read from GeneralInformation in LoadData and kept for the parameter lookup in
		/// atbParName_OnButtonClick; stays empty if that node is missing.
		/// </summary>
		private string _facName = "";
		private string _locName = "";
		/// <summary>
		/// Chooses the layout and which fields UpdateData writes. It is true only when NotEdmr
		/// holds exactly "0", and it keeps its previous value when LoadData gets no document or no
		/// NotEdmr node.
		/// </summary>
		private bool _isEdmr = false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbParName;
		private System.Windows.Forms.Label lblParName;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.Label lblHeader1;
		private System.Windows.Forms.Label lblCode;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtEHeader;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.CheckBox chkbxDisplayColumn;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.TextBox txtUnits;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblSampleType;
		private System.Windows.Forms.ComboBox cmbSampleType;
		private System.Windows.Forms.ComboBox cmbESampleType;
		private System.Windows.Forms.Label lblFrequency;
		private System.Windows.Forms.ComboBox cmbEFrequency;
		private System.Windows.Forms.Label lblMDL;
		private System.Windows.Forms.TextBox txtMDL;
		private System.Windows.Forms.TextBox txtFrequency;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		private System.Windows.Forms.Button btnReset;

		/// <summary>
		/// Constructor
		/// </summary>
		public frmColumn2()
		{
			InitializeComponent();

			// The combos are filled before LoadData or Clear set any index, since SelectedIndex
			// needs the items to exist.
			LoadSampleTypeCombo();
			LoadESampleTypeCombo();
			LoadEFrequencyCombo();

			atbParName.TextChanged         += new System.EventHandler(OnUpdate);
			txtCode.TextChanged            += new System.EventHandler(OnUpdate);
			txtHeader.TextChanged          += new System.EventHandler(OnUpdate);
			txtEHeader.TextChanged         += new System.EventHandler(OnUpdate);
			txtUnits.TextChanged           += new System.EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged      += new System.EventHandler(OnUpdate);
			// Sample type has its own handler, which may set a default frequency before it calls
			// OnUpdate.
			cmbSampleType.SelectedIndexChanged += new System.EventHandler(cmbSampleType_SelectedIndexChanged);
			cmbESampleType.SelectedIndexChanged += new System.EventHandler(OnUpdate);
			cmbEFrequency.SelectedIndexChanged  += new System.EventHandler(OnUpdate);
			txtFrequency.TextChanged       += new System.EventHandler(OnUpdate);
			txtMDL.TextChanged             += new System.EventHandler(OnUpdate);
			chkbxDisplayColumn.CheckedChanged += new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			lblColumn.Text = "Column 2";

			if (ReportSource != null)
			{
				// While this is set, OnUpdate leaves IsDirty alone and the sample-type handler
				// applies no frequency defaults.
				IsLoadingData = true;

				XmlNode xnFacName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
				if (xnFacName != null)
				{
					_facName = xnFacName.InnerText;
				}

				XmlNode xnLocName = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
				if (xnLocName != null)
				{
					_locName = xnLocName.InnerText;
				}

				// get eDMR flag
				XmlNode xnEDMR = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
				if (xnEDMR != null)
				{
					_isEdmr = string.Compare(xnEDMR.InnerText, "0") == 0 ? true : false;
				}

				XmlNode xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
				if (xnColumn != null)
				{
					chkbxDisplayColumn.Checked = string.Compare(xnColumn.SelectNodeTextOrReportError("Display"), "1") == 0 ? true : false;
					atbParName.Text = xnColumn.SelectNodeTextOrReportError("ParName");
					txtCode.Text = xnColumn.SelectNodeTextOrReportError("Code");
					txtHeader.Text = xnColumn.SelectNodeTextOrReportError("Header");
					// Both header boxes get the same Header text; UpdateData writes back only the
					// one used by the current layout.
					txtEHeader.Text = xnColumn.SelectNodeTextOrReportError("Header");
					txtUnits.Text = xnColumn.SelectNodeTextOrReportError("Units");

					int indexValue;
					// A missing or non-numeric Decimal falls back to 0. A parsed value outside the
					// spinner's 0 to 10 range is clamped here, as NumericUpDown rejects it.
					if (Int32.TryParse(xnColumn.SelectNodeTextOrReportError("Decimal"), out indexValue))
					{
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)indexValue));
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
					txtFrequency.Text = xnColumn.SelectNodeTextOrReportError("Frequency");
					txtMDL.Text = xnColumn.SelectNodeTextOrReportError("MDL");

					// The stored number is an index into the combo's items, e.g. "2" selects the
					// third entry; missing or non-numeric text selects the first.
					if (Int32.TryParse(xnColumn.SelectNodeTextOrReportError("SampleType"), out indexValue))
					{
						cmbSampleType.SelectedIndex = indexValue;
					}
					else
					{
						cmbSampleType.SelectedIndex = 0;
					}

					if (Int32.TryParse(xnColumn.SelectNodeTextOrReportError("eSampleType"), out indexValue))
					{
						cmbESampleType.SelectedIndex = indexValue;
					}
					else
					{
						cmbESampleType.SelectedIndex = 0;
					}

					if (Int32.TryParse(xnColumn.SelectNodeTextOrReportError("eFrequency"), out indexValue))
					{
						cmbEFrequency.SelectedIndex = indexValue;
					}
					else
					{
						cmbEFrequency.SelectedIndex = 0;
					}
				}

				IsLoadingData = false;
			}

			// set visible state depending if eDMR type or not.
			chkbxDisplayColumn.Visible = !_isEdmr;
			// The paired controls share screen positions (both header boxes sit at the same point,
			// and each e-combo sits over its plain counterpart), so only one of each pair is
			// shown. This runs even without a document, using whatever _isEdmr already holds.
			txtHeader.Visible = !_isEdmr;
			txtEHeader.Visible = _isEdmr;
			cmbSampleType.Visible = !_isEdmr;
			cmbESampleType.Visible = _isEdmr;
			txtFrequency.Visible = !_isEdmr;
			cmbEFrequency.Visible = _isEdmr;
			txtMDL.Visible = _isEdmr;
			lblMDL.Visible = _isEdmr;
		}

		/// <summary>
		/// Changes the C2 nodes in place and returns the same document. Nodes that do not exist are
		/// skipped, not created, and a null document or a missing C2 node comes back unchanged.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C2");

				if (xnColumn != null)
				{
					XmlNode xnColumnData = xnColumn.SelectSingleNode("Display");
					if (xnColumnData != null) xnColumnData.InnerText = chkbxDisplayColumn.Checked ? "1" : "0";

					xnColumnData = xnColumn.SelectSingleNode("ParName");
					if (xnColumnData != null) xnColumnData.InnerText = atbParName.Text;

					xnColumnData = xnColumn.SelectSingleNode("Code");
					if (xnColumnData != null) xnColumnData.InnerText = txtCode.Text;

					xnColumnData = xnColumn.SelectSingleNode("Units");
					if (xnColumnData != null) xnColumnData.InnerText = txtUnits.Text;

					xnColumnData = xnColumn.SelectSingleNode("Decimal");
					// The spinner only takes whole steps set from integers, so e.g. a value of 3
					// is written as "3".
					if (xnColumnData != null) xnColumnData.InnerText = nupdnDecimal.Value.ToString();

					// Header is taken from the active layout's own box; the other layout's fields
					// keep their stored text.
					if (_isEdmr == true)
					{
						xnColumnData = xnColumn.SelectSingleNode("Header");
						if (xnColumnData != null) xnColumnData.InnerText = txtEHeader.Text;

						xnColumnData = xnColumn.SelectSingleNode("MDL");
						if (xnColumnData != null) xnColumnData.InnerText = txtMDL.Text;

						xnColumnData = xnColumn.SelectSingleNode("eSampleType");
						if (xnColumnData != null)
						{
							// An index of -1 (nothing selected) is saved as "0", the same fallback
							// LoadData uses.
							xnColumnData.InnerText = cmbESampleType.SelectedIndex < 0 ? "0" : cmbESampleType.SelectedIndex.ToString();
						}

						xnColumnData = xnColumn.SelectSingleNode("eFrequency");
						if (xnColumnData != null)
						{
							xnColumnData.InnerText = cmbEFrequency.SelectedIndex < 0 ? "0" : cmbEFrequency.SelectedIndex.ToString();
						}
					}
					else
					{
						xnColumnData = xnColumn.SelectSingleNode("Header");
						if (xnColumnData != null) xnColumnData.InnerText = txtHeader.Text;

						xnColumnData = xnColumn.SelectSingleNode("Frequency");
						if (xnColumnData != null) xnColumnData.InnerText = txtFrequency.Text;

						xnColumnData = xnColumn.SelectSingleNode("SampleType");
						if (xnColumnData != null)
						{
							xnColumnData.InnerText = cmbSampleType.SelectedIndex < 0 ? "0" : cmbSampleType.SelectedIndex.ToString();
						}
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Runs with IsLoadingData false, so each reset field raises OnUpdate and marks the page
		/// dirty. Setting cmbSampleType also passes through its handler, which may fill a default
		/// frequency. The display checkbox is left as it is.
		/// </summary>
		public override void Clear()
		{
			atbParName.Text = null;
			txtCode.Text = null;
			txtHeader.Text = null;
			txtEHeader.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			txtFrequency.Text = null;
			txtMDL.Text = null;
			cmbEFrequency.SelectedIndex = 0;
			cmbESampleType.SelectedIndex = 0;
			cmbSampleType.SelectedIndex= 0;
		}

		private void LoadEFrequencyCombo()
		{
			cmbEFrequency.Items.Clear();

			// Items come from arrays on rptIxletec_4500, so their order defines the indexes stored
			// in the XML.
			cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
		}

		private void LoadESampleTypeCombo()
		{
			cmbESampleType.Items.Clear();

			cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
		}

		private void LoadSampleTypeCombo()
		{
			cmbSampleType.Items.Clear();

			cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
		}

		/// <summary>
		/// atbParName is read-only, so the user can set it only through this picker. The query
		/// lists parameters linked through LP to the current location, joined with the user's
		/// security row for the facility, and counts each parameter's LP rows in that facility as
		/// ~AssocLoc. A null row (no selection) leaves the fields unchanged; otherwise Description
		/// fills both header boxes.
		/// </summary>
		private void atbParName_OnButtonClick(object sender, EventArgs e)
		{
			string facDir = dataFacility.FacilityDir(this._facName);

			dataParameter parameterData = new dataParameter(this._facName);
			parameterData.SqlSuper = 
				@"SELECT t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, " +
				@"(SELECT COUNT(*) FROM LP WHERE '" + StringEx.SqlSafe(facDir) + @"' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', " +
				@"t3.LPSetupDataDefault AS ""Security"" " +
				@"FROM ""Parameter"" AS t1 INNER JOIN LP AS t2 ON t2.ParName = t1.ParName " +
				@"INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' AND t3.FacDir = '" + StringEx.SqlSafe(facDir) + "' " +
				@"WHERE t2.LocName = '" + StringEx.SqlSafe(this._locName) + @"' " +
				@"AND t2.FacDir = t3.FacDir";

			DataRow dataRow = parameterData.GetSelectedItem(this, atbParName.Text);
			if (dataRow != null)
			{
				txtEHeader.Text = Convert.ToString(dataRow["Description"]);
				txtHeader.Text = Convert.ToString(dataRow["Description"]);
				atbParName.Text = Convert.ToString(dataRow["ParName"]);
				txtUnits.Text = Convert.ToString(dataRow["Units"]);
				nupdnDecimal.Value = Convert.ToInt32(dataRow["ParDecimal"]);
			}
		}

		/// <summary>
		/// Defaults apply only to user changes: InSitu sets the frequency to "999" and Never sets
		/// it to "1"; other types keep the typed frequency. During LoadData the stored frequency is
		/// kept.
		/// </summary>
		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// set default frequency
			if (IsLoadingData == false && cmbSampleType.SelectedIndex == (int)typSample.InSitu)	// Situ
			{
				txtFrequency.Text = "999";
			}
			else if (IsLoadingData == false && cmbSampleType.SelectedIndex == (int)typSample.Never)	// Never
			{
				txtFrequency.Text = "1";
			}
			OnUpdate(sender, e);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		/// <summary>
		/// Shared by every input. IsDirty is only ever set to true here, never cleared.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (IsLoadingData == false)
			{
				IsDirty = true;
			}
		}

		/// <summary>
		/// Disposes the component container, if any, before the base form cleans up.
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
		/// Builds and places the controls. The header boxes, the sample-type combos, and the
		/// frequency box and combo overlap in pairs and depend on the visibility switch in
		/// LoadData. nupdnDecimal keeps its default minimum and has a maximum of 10, the range that
		/// the clamp in LoadData uses.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbParName = new ZendeLia.ZendeLiaTextBox();
			this.lblParName = new System.Windows.Forms.Label();
			this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader1 = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.txtEHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.chkbxDisplayColumn = new System.Windows.Forms.CheckBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.txtUnits = new System.Windows.Forms.TextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblSampleType = new System.Windows.Forms.Label();
			this.cmbSampleType = new System.Windows.Forms.ComboBox();
			this.cmbESampleType = new System.Windows.Forms.ComboBox();
			this.lblFrequency = new System.Windows.Forms.Label();
			this.cmbEFrequency = new System.Windows.Forms.ComboBox();
			this.lblMDL = new System.Windows.Forms.Label();
			this.txtMDL = new System.Windows.Forms.TextBox();
			this.txtFrequency = new System.Windows.Forms.TextBox();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.btnReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
			// 
			// atbParName
			// 
			this.atbParName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbParName.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbParName.Location = new System.Drawing.Point(25, 86);
			this.atbParName.Name = "atbParName";
			this.atbParName.ReadOnly = true;
			this.atbParName.Size = new System.Drawing.Size(210, 20);
			this.atbParName.TabIndex = 2;
			this.atbParName.OnButtonClick += new System.EventHandler(this.atbParName_OnButtonClick);
			// 
			// lblParName
			// 
			this.lblParName.AutoSize = true;
			this.lblParName.Location = new System.Drawing.Point(17, 70);
			this.lblParName.Name = "lblParName";
			this.lblParName.Size = new System.Drawing.Size(58, 13);
			this.lblParName.TabIndex = 2;
			this.lblParName.Text = "Parameter:";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(178, 135);
			this.txtHeader.MaxLines = 3;
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(55, 52);
			this.txtHeader.TabIndex = 4;
			this.txtHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.Location = new System.Drawing.Point(175, 119);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new System.Drawing.Size(45, 13);
			this.lblHeader1.TabIndex = 4;
			this.lblHeader1.Text = "Header:";
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new System.Drawing.Point(17, 119);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(35, 13);
			this.lblCode.TabIndex = 3;
			this.lblCode.Text = "Code:";
			// 
			// txtEHeader
			// 
			this.txtEHeader.AcceptsReturn = true;
			this.txtEHeader.Location = new System.Drawing.Point(178, 135);
			this.txtEHeader.MaxLines = 2;
			this.txtEHeader.Multiline = true;
			this.txtEHeader.Name = "txtEHeader";
			this.txtEHeader.Size = new System.Drawing.Size(105, 34);
			this.txtEHeader.TabIndex = 4;
			this.txtEHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(25, 135);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(85, 20);
			this.txtCode.TabIndex = 3;
			// 
			// chkbxDisplayColumn
			// 
			this.chkbxDisplayColumn.AutoSize = true;
			this.chkbxDisplayColumn.Location = new System.Drawing.Point(20, 40);
			this.chkbxDisplayColumn.Name = "chkbxDisplayColumn";
			this.chkbxDisplayColumn.Size = new System.Drawing.Size(98, 17);
			this.chkbxDisplayColumn.TabIndex = 1;
			this.chkbxDisplayColumn.Text = "Display Column";
			this.chkbxDisplayColumn.UseVisualStyleBackColor = true;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(17, 168);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(34, 13);
			this.lblUnits.TabIndex = 5;
			this.lblUnits.Text = "Units:";
			// 
			// txtUnits
			// 
			this.txtUnits.Location = new System.Drawing.Point(25, 184);
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(85, 20);
			this.txtUnits.TabIndex = 5;
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(17, 217);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 6;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblSampleType
			// 
			this.lblSampleType.AutoSize = true;
			this.lblSampleType.Location = new System.Drawing.Point(17, 266);
			this.lblSampleType.Name = "lblSampleType";
			this.lblSampleType.Size = new System.Drawing.Size(69, 13);
			this.lblSampleType.TabIndex = 7;
			this.lblSampleType.Text = "SampleType:";
			// 
			// cmbSampleType
			// 
			this.cmbSampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSampleType.FormattingEnabled = true;
			this.cmbSampleType.Location = new System.Drawing.Point(25, 282);
			this.cmbSampleType.Name = "cmbSampleType";
			this.cmbSampleType.Size = new System.Drawing.Size(114, 21);
			this.cmbSampleType.TabIndex = 7;
			// 
			// cmbESampleType
			// 
			this.cmbESampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbESampleType.FormattingEnabled = true;
			this.cmbESampleType.Location = new System.Drawing.Point(25, 282);
			this.cmbESampleType.Name = "cmbESampleType";
			this.cmbESampleType.Size = new System.Drawing.Size(210, 21);
			this.cmbESampleType.TabIndex = 7;
			// 
			// lblFrequency
			// 
			this.lblFrequency.AutoSize = true;
			this.lblFrequency.Location = new System.Drawing.Point(17, 316);
			this.lblFrequency.Name = "lblFrequency";
			this.lblFrequency.Size = new System.Drawing.Size(60, 13);
			this.lblFrequency.TabIndex = 8;
			this.lblFrequency.Text = "Frequency:";
			// 
			// cmbEFrequency
			// 
			this.cmbEFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEFrequency.FormattingEnabled = true;
			this.cmbEFrequency.Location = new System.Drawing.Point(25, 332);
			this.cmbEFrequency.Name = "cmbEFrequency";
			this.cmbEFrequency.Size = new System.Drawing.Size(210, 21);
			this.cmbEFrequency.TabIndex = 8;
			// 
			// lblMDL
			// 
			this.lblMDL.AutoSize = true;
			this.lblMDL.Location = new System.Drawing.Point(17, 366);
			this.lblMDL.Name = "lblMDL";
			this.lblMDL.Size = new System.Drawing.Size(33, 13);
			this.lblMDL.TabIndex = 9;
			this.lblMDL.Text = "MDL:";
			// 
			// txtMDL
			// 
			this.txtMDL.Location = new System.Drawing.Point(25, 382);
			this.txtMDL.Name = "txtMDL";
			this.txtMDL.Size = new System.Drawing.Size(85, 20);
			this.txtMDL.TabIndex = 9;
			// 
			// txtFrequency
			// 
			this.txtFrequency.Location = new System.Drawing.Point(25, 332);
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.Size = new System.Drawing.Size(114, 20);
			this.txtFrequency.TabIndex = 10;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(25, 233);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 6;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 14;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmColumn2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtFrequency);
			this.Controls.Add(this.lblMDL);
			this.Controls.Add(this.txtMDL);
			this.Controls.Add(this.lblFrequency);
			this.Controls.Add(this.cmbEFrequency);
			this.Controls.Add(this.cmbSampleType);
			this.Controls.Add(this.lblSampleType);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.txtUnits);
			this.Controls.Add(this.chkbxDisplayColumn);
			this.Controls.Add(this.txtEHeader);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.lblHeader1);
			this.Controls.Add(this.lblParName);
			this.Controls.Add(this.atbParName);
			this.Controls.Add(this.lblColumn);
			this.Controls.Add(this.cmbESampleType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumn2";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumn2";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
