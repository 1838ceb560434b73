/*
 * Edits the settings of one report column, stored as child nodes of CyvaRix/Data/C9 in an XML
 * document. LoadData copies those nodes into the controls while IsLoadingData is raised, then
 * shows one of two control layouts based on the NotEdmr node. UpdateData writes the controls back
 * into the same nodes, and the same flag chooses which fields are saved. The parameter lookup
 * button runs a database query that uses the facility and location names that LoadData captured,
 * so it depends on LoadData having run first. Every edit passes through OnUpdate, which sets
 * IsDirty unless a load is in progress.
 */
namespace CyvaRix
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml;

	using ZendeLia;

	public class frmColumn9 : baseReportDialog
	{
		/// <summary>
		/// True only when NotEdmr text is exactly "0". It starts false, and a document without
		/// NotEdmr leaves its earlier value in place.
		/// </summary>
		private bool _isEdmr = false;
		private System.ComponentModel.IContainer components;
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
        /// Filled by LoadData from GeneralInformation and used only by the parameter lookup query.
        /// They stay empty until a document supplying them is loaded.
        /// </summary>
        private string _facName = "";
        private string _locName = "";

		public frmColumn9() : base()
		{
			this.InitializeComponent();

			// The combo lists are filled before any handler is attached. Stored sample type and
			// frequency values are positions in these lists.
			this.LoadSampleTypeCombo();
			this.LoadESampleTypeCombo();
			this.LoadEFrequencyCombo();

			// Handlers are attached after designer setup and combo loading, so those initial
			// changes never reach OnUpdate.
			this.atbParName.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtCode.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtEHeader.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
			this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
			// The sample type combo gets its own handler because it may fill in the frequency
			// before it marks the form dirty.
			this.cmbSampleType.SelectedIndexChanged += new System.EventHandler(this.cmbSampleType_SelectedIndexChanged);
			this.cmbESampleType.SelectedIndexChanged += new System.EventHandler(this.OnUpdate);
			this.cmbEFrequency.SelectedIndexChanged += new System.EventHandler(this.OnUpdate);
			this.txtFrequency.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtMDL.TextChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxDisplayColumn.CheckedChanged += new System.EventHandler(this.OnUpdate);
		}

		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			//changes the label so users know what column they are working in
			this.lblColumn.Text = "Column 9";
			// With a null document nothing is read, but the visibility block below still runs
			// using the current flag.
			if(ReportSource != null)
			{
				// While this flag is raised, OnUpdate leaves IsDirty alone and the sample type
				// handler does not overwrite the loaded frequency.
				this.IsLoadingData = true;
                var xnode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
                if (xnode != null) {
                    this._facName = xnode.InnerText;
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
                if (xnode != null) {
                    this._locName = xnode.InnerText;
                }

                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
                if (xnode != null) {
                    // For example, "0" sets the flag true, while "1" or any other text sets it
                    // false.
                    this._isEdmr = xnode.InnerText.CompareTo("0") == 0;
                }

				xnode = ReportSource.SelectSingleNode("CyvaRix/Data/C9");

				if(xnode != null)
				{
					// Only the text "1" checks the box; any other value leaves it unchecked.
					this.chkbxDisplayColumn.Checked = (xnode.SelectNodeTextOrReportError("Display").CompareTo("1") == 0) ? true : false;
					this.atbParName.Text = xnode.SelectNodeTextOrReportError("ParName");
					this.txtCode.Text = xnode.SelectNodeTextOrReportError("Code");
					this.txtHeader.Text = xnode.SelectNodeTextOrReportError("Header");
					// Both header boxes get the same Header text, because only one of them is
					// visible in either mode.
					this.txtEHeader.Text = xnode.SelectNodeTextOrReportError("Header");
					this.txtUnits.Text = xnode.SelectNodeTextOrReportError("Units");
					int deci = 0;
					// A non-numeric Decimal falls back to 0. A numeric value outside the control's
					// range of 0 to 10 is brought to the nearest end.
					if(int.TryParse(xnode.SelectNodeTextOrReportError("Decimal"), out deci))
						this.nupdnDecimal.Value = System.Math.Max(this.nupdnDecimal.Minimum, System.Math.Min(this.nupdnDecimal.Maximum, (decimal)deci));
					else
						this.nupdnDecimal.Value = 0;
					this.txtFrequency.Text = xnode.SelectNodeTextOrReportError("Frequency");
					this.txtMDL.Text = xnode.SelectNodeTextOrReportError("MDL");
					// This parsed number becomes the list position directly and, unlike Decimal,
					// it is not clamped. An unparsable value selects the first entry.
					if(int.TryParse(xnode.SelectNodeTextOrReportError("SampleType"), out deci))
						this.cmbSampleType.SelectedIndex = deci;
					else
						this.cmbSampleType.SelectedIndex = 0;
					if(int.TryParse(xnode.SelectNodeTextOrReportError("eSampleType"), out deci))
						this.cmbESampleType.SelectedIndex = deci;
					else
						this.cmbESampleType.SelectedIndex = 0;
					if(int.TryParse(xnode.SelectNodeTextOrReportError("eFrequency"), out deci))
						this.cmbEFrequency.SelectedIndex = deci;
					else
						this.cmbEFrequency.SelectedIndex = 0;
				}
				this.IsLoadingData = false;

			}

			// Each pair of controls in the two modes shares a screen position, so exactly one of
			// each pair shows. The eDMR mode shows the second header box, the second sample type
			// combo, the frequency combo and MDL. The other mode shows the display checkbox, the
			// first header box, the first sample type combo and the free-text frequency.
			this.chkbxDisplayColumn.Visible = !this._isEdmr;
            this.txtHeader.Visible = !this._isEdmr;
            this.txtEHeader.Visible = this._isEdmr;
			this.cmbSampleType.Visible = !this._isEdmr;
			this.cmbESampleType.Visible = this._isEdmr;
			this.txtFrequency.Visible = !this._isEdmr;
			this.cmbEFrequency.Visible = this._isEdmr;
			this.txtMDL.Visible = this._isEdmr;
			this.lblMDL.Visible = this._isEdmr;

		}

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// If C9 is absent the document is returned unchanged. Each value is written only
				// into a child node that already exists, and no nodes are created.
				XmlNode reportNode = ReportSource.SelectSingleNode("CyvaRix/Data/C9");
				if(reportNode != null)
				{
					XmlNode element;
					element = reportNode.SelectSingleNode("Display"); if(element != null) element.InnerText = chkbxDisplayColumn.Checked ? "1" : "0";
					element = reportNode.SelectSingleNode("ParName"); if(element != null) element.InnerText = atbParName.Text;
					element = reportNode.SelectSingleNode("Code"); if(element != null) element.InnerText = txtCode.Text;
					element = reportNode.SelectSingleNode("Units"); if(element != null) element.InnerText = txtUnits.Text;
					element = reportNode.SelectSingleNode("Decimal"); if(element != null) element.InnerText = nupdnDecimal.Value.ToString();

					// Fields that belong to the mode not in use are left as they already are in
					// the document. A SelectedIndex of -1, meaning nothing is selected, is saved
					// as "0".
					if(this._isEdmr)
                    {
						element = reportNode.SelectSingleNode("Header"); if(element != null) element.InnerText = this.txtEHeader.Text;
						element = reportNode.SelectSingleNode("MDL"); if(element != null) element.InnerText = this.txtMDL.Text;
						element = reportNode.SelectSingleNode("eSampleType"); if(element != null) element.InnerText = (this.cmbESampleType.SelectedIndex < 0) ? "0" : cmbESampleType.SelectedIndex.ToString();
						element = reportNode.SelectSingleNode("eFrequency"); if(element != null) element.InnerText = (this.cmbEFrequency.SelectedIndex < 0) ? "0" : cmbEFrequency.SelectedIndex.ToString();
                    }
                    else
                    {
						element = reportNode.SelectSingleNode("Header"); if(element != null) element.InnerText = txtHeader.Text;
						element = reportNode.SelectSingleNode("Frequency"); if(element != null) element.InnerText = txtFrequency.Text;
						element = reportNode.SelectSingleNode("SampleType"); if(element != null) element.InnerText = (cmbSampleType.SelectedIndex < 0) ? "0" : cmbSampleType.SelectedIndex.ToString();
					}
				}
			}
			// Returns the same document instance, which has been changed in place.
			return ReportSource;
		}

		/// <summary>
		/// Null text leaves a text box empty. Setting index 0 requires the combos to contain items.
		/// The display checkbox is not reset. Because IsLoadingData is not raised here, the change
		/// events mark the form dirty.
		/// </summary>
		public override void Clear()
		{
			this.atbParName.Text = null;
			this.txtCode.Text = null;
			this.txtHeader.Text = null;
			this.txtEHeader.Text = null;
			this.txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			this.txtFrequency.Text = null;
			this.txtMDL.Text = null;
			this.cmbEFrequency.SelectedIndex = 0;
			this.cmbESampleType.SelectedIndex = 0;
			this.cmbSampleType.SelectedIndex = 0;
		}

		private void LoadEFrequencyCombo()
		{
			this.cmbEFrequency.Items.Clear();

			// The positions of items in this array are what the eFrequency node stores.
			this.cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
		}

		private void LoadESampleTypeCombo()
		{
			this.cmbESampleType.Items.Clear();

			this.cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
        }

		private void LoadSampleTypeCombo()
		{
			this.cmbSampleType.Items.Clear();

			this.cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
		}

		private void atbParName_OnButtonClick(object sender, EventArgs e)
		{
            // The query returns the parameters linked to the current location and facility
            // directory, paired with the security row for the licensed user. Each value goes
            // through SqlSafe before it is joined into the SQL text. ~AssocLoc counts the LP rows
            // that link each parameter to this facility.
            var facDir = dataFacility.FacilityDir(this._facName);

            var paramData = new dataParameter(_facName);
            paramData.SqlSuper = "SELECT t1.ParName, t1.Description, t1.Units, CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, (SELECT COUNT(*) FROM LP WHERE '" + ZendeLia.StringEx.SqlSafe(facDir) + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', t3.LPSetupDataDefault AS \"Security\" FROM \"Parameter\" AS t1 INNER JOIN LP AS t2 ON t2.ParName = t1.ParName INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + ZendeLia.StringEx.SqlSafe(ZendeLia.ZendeLiaLicense.UserName) + "' AND t3.FacDir = '" + ZendeLia.StringEx.SqlSafe(facDir) + "' WHERE t2.LocName = '" + ZendeLia.StringEx.SqlSafe(this._locName) + "' AND t2.FacDir = t3.FacDir";

            // A null result leaves every field unchanged.
            var result = paramData.GetSelectedItem(this, this.atbParName.Text);

			if(result != null)
			{
				this.txtEHeader.Text = result["Description"] as string;
				this.txtHeader.Text = result["Description"] as string;
				this.atbParName.Text = result["ParName"] as string;
				this.txtUnits.Text = result["Units"] as string;
				// ParDecimal is cast to INTEGER in the query, so unboxing it as int matches the
				// stored type.
				this.nupdnDecimal.Value = (int)result["ParDecimal"];
			}
		}

		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Outside of loading, choosing index 1 puts "999" in frequency and index 3 puts "1".
			// Other choices leave frequency unchanged.
			if(!this.IsLoadingData && this.cmbSampleType.SelectedIndex == 1)
				this.txtFrequency.Text = "999";
			else if(!this.IsLoadingData && this.cmbSampleType.SelectedIndex == 3)
				this.txtFrequency.Text = "1";
			OnUpdate(sender, e);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		// This function responds to the event that requirese the OK button to become enabled
		private void OnUpdate(object sender, System.EventArgs e)
		{
			// IsDirty is only ever set here and is never cleared by this form.
			if(!this.IsLoadingData)
				this.IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.btnReset.TabIndex = 13;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmColumn9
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
			this.Name = "frmColumn9";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumn9";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
