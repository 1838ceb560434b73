/*
 * Edits the settings of report column 8, stored under /CyvaRix/Data/C8 in a report XML document.
 * LoadData copies that node's values into the controls, with IsLoadingData raised so the change
 * handlers do not mark the dialog dirty. It then shows one of two overlapping control sets, chosen
 * by _isEdmr. UpdateData writes the visible set back into the child nodes that already exist.
 * Later edits route through OnUpdate, which sets IsDirty. The parameter chooser builds its query
 * from the facility and location names captured by the most recent LoadData.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Overrides LoadData, UpdateData and Clear from baseReportDialog and uses its IsLoadingData
	/// and IsDirty flags to tell loading apart from user edits.
	/// </summary>
	public class frmColumn8 : baseReportDialog
	{
		/// <summary>
		/// Private instance variables
		/// </summary>
		private bool _isEdmr = false;
		/// <summary>
		/// Facility name from GeneralInformation/FacName; it is passed to dataParameter and used to
		/// look up the facility directory for the chooser query, and stays empty until a load finds
		/// the node.
		/// </summary>
		private string _facName = "";
		/// <summary>
		/// Location name from GeneralInformation/LocName; it is the LocName filter in the chooser
		/// query.
		/// </summary>
		private string _locName = "";

		/// <summary>
		/// Designer variables
		/// </summary>
		private IContainer components;
		private Label lblColumn;
		private ZendeLiaTextBox atbParName;
		private Label lblParName;
		/// <summary>
		/// txtHeader and txtEHeader sit at the same position, and only one of them is visible at a
		/// time, depending on _isEdmr.
		/// </summary>
		private ZendeLiaTextBoxMultiLineLimit txtHeader;
		private Label lblHeader1;
		private Label lblCode;
		private ZendeLiaTextBoxMultiLineLimit txtEHeader;
		private TextBox txtCode;
		private CheckBox chkbxDisplayColumn;
		private Label lblUnits;
		private TextBox txtUnits;
		private Label lblDecimal;
		private Label lblSampleType;
		private ComboBox cmbSampleType;
		private ComboBox cmbESampleType;
		private Label lblFrequency;
		private ComboBox cmbEFrequency;
		private Label lblMDL;
		private TextBox txtMDL;
		private TextBox txtFrequency;
		private NumericUpDown nupdnDecimal;
		private Button btnReset;

		/// <summary>
		/// Constructor
		/// </summary>
		public frmColumn8()
		{
			// Must come first, because every control used below is created here.
			InitializeComponent();

			// Load report combos
			LoadSampleTypeCombo();
      // The lists are filled before LoadData runs because LoadData sets SelectedIndex on them, and
      // Clear selects item 0 of each.
      LoadESampleTypeCombo();
      LoadEFrequencyCombo();

			// Wire up event handlers
			atbParName.TextChanged += this.OnUpdate;
			txtCode.TextChanged += this.OnUpdate;
      txtHeader.TextChanged += this.OnUpdate;
      txtEHeader.TextChanged += this.OnUpdate;
      txtUnits.TextChanged += this.OnUpdate;
			nupdnDecimal.ValueChanged += this.OnUpdate;
			// SampleType gets its own handler, which may prefill txtFrequency before forwarding to
			// OnUpdate.
			cmbSampleType.SelectedIndexChanged += this.cmbSampleType_SelectedIndexChanged;
      cmbESampleType.SelectedIndexChanged += this.OnUpdate;
      cmbEFrequency.SelectedIndexChanged += this.OnUpdate;
			txtFrequency.TextChanged += this.OnUpdate;
			txtMDL.TextChanged += this.OnUpdate;
			chkbxDisplayColumn.CheckedChanged += this.OnUpdate;
		}

		#region Public Methods
		/// <summary>
		/// Loads the dialog using information from the report XML document
		/// </summary>
		/// <param name="ReportSource">Report XML DocumentReport</param>
		/// <param name="ItemID">Indicates which column or item is being loaded (not used)</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Set the label
			lblColumn.Text = "Column 8";

			// Load the control
			if (ReportSource != null)
			{
				// Set the loading flag to true
				IsLoadingData = true;

				// Find the facility -- we need this in many places
				XmlNode nodeFacName = ReportSource.SelectSingleNode("/CyvaRix/Data/GeneralInformation/FacName");
				// If the node is missing, _facName keeps the value from the previous load, or
				// empty on a new dialog.
				if (nodeFacName != null)
				{
					_facName = nodeFacName.InnerText;
				}

        // Find the location -- we need this in many places
				XmlNode nodeLocName = ReportSource.SelectSingleNode("/CyvaRix/Data/GeneralInformation/LocName");
				if (nodeLocName != null)
				{
					_locName = nodeLocName.InnerText;
				}

				// Find out if we are EDMR or whatever
				XmlNode nodeIsEdmr = ReportSource.SelectSingleNode("/CyvaRix/Data/GeneralProperties/NotEdmr");
				if (nodeIsEdmr != null)
				{
					// EDMR mode is on only when NotEdmr holds exactly "0"; "1" or any other text
					// turns it off, and a missing node leaves the previous setting.
					_isEdmr = string.Compare(nodeIsEdmr.InnerText, "0") == 0;
				}

				// Find the node
				XmlNode node = ReportSource.SelectSingleNode("/CyvaRix/Data/C8");
				if (node != null)
				{
					// Only the text "1" checks the box; any other text leaves it unchecked.
					chkbxDisplayColumn.Checked = string.Compare(node.SelectNodeTextOrReportError("Display"), "1") == 0;
					atbParName.Text = node.SelectNodeTextOrReportError("ParName");
					this.txtCode.Text = node.SelectNodeTextOrReportError("Code");
					txtHeader.Text = node.SelectNodeTextOrReportError("Header");
					// Both header boxes load from the same Header node; UpdateData writes back
					// only the one that belongs to the current mode.
					this.txtEHeader.Text = node.SelectNodeTextOrReportError("Header");
					txtUnits.Text = node.SelectNodeTextOrReportError("Units");
					// A missing or non-numeric Decimal falls back to 0; a number outside the
					// control's range of 0 to 10 is brought to the nearest end.
					if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out int decVal))
					{
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)decVal));
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
					// Frequency is loaded before SampleType, so the guard in
					// cmbSampleType_SelectedIndexChanged is what keeps this stored value from
					// being replaced when the index is set below.
					this.txtFrequency.Text = node.SelectNodeTextOrReportError("Frequency");
					txtMDL.Text = node.SelectNodeTextOrReportError("MDL");
					if (int.TryParse(node.SelectNodeTextOrReportError("SampleType"), out int sample))
					{
						// The stored number is used directly as the list position, so it must lie
						// between -1 and the item count minus one.
						cmbSampleType.SelectedIndex = sample;
					}
					else
					{
						cmbSampleType.SelectedIndex = 0;
					}
          // The same out variable is reused for each list index.
          if (int.TryParse(node.SelectNodeTextOrReportError("eSampleType"), out sample))
          {
            cmbESampleType.SelectedIndex = sample;
          }
          else
          {
            cmbESampleType.SelectedIndex = 0;
          }
          if (int.TryParse(node.SelectNodeTextOrReportError("eFrequency"), out sample))
          {
            cmbEFrequency.SelectedIndex = sample;
          }
          else
          {
            cmbEFrequency.SelectedIndex = 0;
          }
        }

				// Reset the loading flag
				IsLoadingData = false;
			}

			// Set the visibility
			chkbxDisplayColumn.Visible = !_isEdmr;
			// These pairs share screen positions (cmbSampleType and cmbESampleType both sit at
			// 25,282, and txtFrequency and cmbEFrequency at 25,332), so one of each pair is shown.
			// This runs even when ReportSource is null, using the last known mode.
			this.txtHeader.Visible = !_isEdmr;
			this.txtEHeader.Visible = (_isEdmr);
			cmbSampleType.Visible = !_isEdmr;
			this.cmbESampleType.Visible = (_isEdmr);
			this.txtFrequency.Visible = !_isEdmr;
			this.cmbEFrequency.Visible = (_isEdmr);
			txtMDL.Visible = (_isEdmr);
			lblMDL.Visible = (_isEdmr);
		}

		/// <summary>
		/// Updates the XML Document with information from the dialog being unloaded
		/// </summary>
		/// <param name="ReportSource">Report XML DocumentReport</param>
		/// <param name="ItemID">Indicates which column or item is being loaded (not used)</param>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Update the report XML document
			if (ReportSource != null)
			{
				// Find the node
				XmlNode node = ReportSource.SelectSingleNode("/CyvaRix/Data/C8");
				// Only existing child nodes are written; a missing child is skipped, and no node
				// is created.
				if (node != null)
				{
					XmlNode childNode = node.SelectSingleNode("Display");
					if (childNode != null)
					{
						childNode.InnerText = chkbxDisplayColumn.Checked ? "1" : "0";
					}
					childNode = node.SelectSingleNode("ParName");
					if (childNode != null)
					{
						childNode.InnerText = atbParName.Text;
					}
					childNode = node.SelectSingleNode("Code");
					if (childNode != null)
					{
						childNode.InnerText = this.txtCode.Text;
					}
					childNode = node.SelectSingleNode("Units");
					if (childNode != null)
					{
						childNode.InnerText = this.txtUnits.Text;
					}
					childNode = node.SelectSingleNode("Decimal");
					if (childNode != null)
					{
						childNode.InnerText = nupdnDecimal.Value.ToString();
					}
					// EDMR mode writes Header from txtEHeader plus MDL, eSampleType and
					// eFrequency, and leaves Frequency and SampleType untouched. The other mode
					// does the reverse, so values belonging to the hidden mode survive unchanged.
					if (_isEdmr)
					{
						childNode = node.SelectSingleNode("Header");
						if (childNode != null)
						{
							childNode.InnerText = this.txtEHeader.Text;
						}
						childNode = node.SelectSingleNode("MDL");
						if (childNode != null)
						{
							childNode.InnerText = txtMDL.Text;
						}
            childNode = node.SelectSingleNode("eSampleType");
            if (childNode != null)
            {
              // A SelectedIndex of -1, meaning no selection, is stored as "0", so LoadData later
              // selects the first item.
              childNode.InnerText = cmbESampleType.SelectedIndex < 0 ? "0" : cmbESampleType.SelectedIndex.ToString();
            }
            childNode = node.SelectSingleNode("eFrequency");
            if (childNode != null)
            {
              childNode.InnerText = cmbEFrequency.SelectedIndex < 0 ? "0" : cmbEFrequency.SelectedIndex.ToString();
            }
          }
					else
					{
						childNode = node.SelectSingleNode("Header");
						if (childNode != null)
						{
							childNode.InnerText = this.txtHeader.Text;
						}
            childNode = node.SelectSingleNode("Frequency");
            if (childNode != null)
            {
              childNode.InnerText = txtFrequency.Text;
            }
						childNode = node.SelectSingleNode("SampleType");
						if (childNode != null)
						{
							childNode.InnerText = cmbSampleType.SelectedIndex < 0 ? "0" : cmbSampleType.SelectedIndex.ToString();
						}
					}
				}
			}

			// Return the document
			return ReportSource;
		}

		/// <summary>
		/// Empties the text fields, sets Decimal to 0 and selects the first item of each list; the
		/// Display checkbox keeps its state. Each change raises OnUpdate, so a Reset outside
		/// loading marks the dialog dirty.
		/// </summary>
		public override void Clear()
		{
			this.atbParName.Text = null;
			this.txtCode.Text = null;
			this.txtHeader.Text = null;
			this.txtEHeader.Text = null;
			this.txtUnits.Text = null;
			this.nupdnDecimal.Value = 0;
			this.txtFrequency.Text = null;
			this.txtMDL.Text = null;
      this.cmbEFrequency.SelectedIndex = 0;
      this.cmbESampleType.SelectedIndex = 0;
      this.cmbSampleType.SelectedIndex = 0;
		}

    #endregion

    #region Private methods

    /// <summary>
    /// Creates frequency types
    /// </summary>
    private void LoadEFrequencyCombo()
    {
      this.cmbEFrequency.Items.Clear();
      // The positions in this array are what eFrequency stores in the XML, so its order must stay
      // stable.
      this.cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
    }

    /// <summary>
    /// Creates sample types
    /// </summary>
    private void LoadESampleTypeCombo()
    {
      this.cmbESampleType.Items.Clear();
      // The positions in this array are the eSampleType values stored in the XML.
      this.cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
    }

    /// <summary>
    /// Creates sample types
    /// </summary>
    private void LoadSampleTypeCombo()
		{
			this.cmbSampleType.Items.Clear();
			// The positions in this array are the SampleType values stored in the XML; positions 1
			// and 3 also drive the frequency prefill.
			this.cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
		}

		/// <summary>
		/// Cick handler for dynamic parameter chooser button
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arg 'e'</param>
		private void atbParName_OnButtonClick(object sender, EventArgs e)
		{
			// Create an instance of the data parameter object
			dataParameter dpParameter = new dataParameter((string)_facName);

			// The query lists parameters linked through LP to _locName at this facility directory,
			// only where the current user has a UserSecurity row for that directory. ~AssocLoc
			// counts the facility's LP rows for each parameter, and Security carries
			// LPSetupDataDefault.
			string strFacDir = StringEx.SqlSafe(dataFacility.FacilityDir(_facName, null, null));

			// Make the select statement
			dpParameter.SqlSuper = "SELECT "
			   + "t1.ParName, t1.Description, t1.Units, "
				 + "CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, CAST(t1.Sort AS INTEGER) AS Sort, "
				 + "(SELECT COUNT(*) FROM LP WHERE '" + strFacDir + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', "
				 + "t3.LPSetupDataDefault AS \"Security\" "
				 + "FROM \"Parameter\" AS t1 "
				 + "INNER JOIN LP AS t2 ON t2.ParName = t1.ParName "
				 + "INNER JOIN UserSecurity AS t3 ON t3.UserName = '" + StringEx.SqlSafe(ZendeLiaLicense.UserName) + "' AND t3.FacDir = '" + strFacDir + "' "
				 + "WHERE t2.LocName = '" + StringEx.SqlSafe(_locName) + "' AND t2.FacDir = t3.FacDir";

			// Query the database
			DataRow dr = dpParameter.GetSelectedItem((IWin32Window)this, new object[] { atbParName.Text });

			// Populate controls and object instance(s)
			if (dr != null)
			{
				// Populating controls
        this.txtEHeader.Text = dr["Description"] as string;
				// The description fills both header boxes, so the choice applies in either mode.
				this.txtHeader.Text = dr["Description"] as string;
				this.atbParName.Text = dr["ParName"] as string;
				this.txtUnits.Text = dr["Units"] as string;
				// Setting these values raises OnUpdate, which marks the dialog dirty.
				this.nupdnDecimal.Value = (int)dr["ParDecimal"];
			}
		}

		/// <summary>
		/// Event handler for SampleType combo
		/// </summary>
		/// <param name="sender">Sender object reference</param>
		/// <param name="e">Event argument reference</param>
		private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Outside loading, picking item 1 sets the frequency to "999" and item 3 sets it to
			// "1"; other items leave the text as it is. During LoadData the stored frequency is
			// kept.
			if (!IsLoadingData && cmbSampleType.SelectedIndex == 1)
			{
				this.txtFrequency.Text = "999";
			}
			else if (!IsLoadingData && cmbSampleType.SelectedIndex == 3) {
				this.txtFrequency.Text = "1";
			}
			// The handler always forwards, so any sample type change still marks the dialog dirty.
			this.OnUpdate(sender, e);
		}

		/// <summary>
		/// Event handler for the Reset button
		/// </summary>
		/// <param name="sender">Object reference</param>
		/// <param name="e">Event argument reference</param>
		private void btnReset_Click(object sender, EventArgs e)
		{
			// Reset is simply Clear, so it changes the controls only; the XML changes when
			// UpdateData runs.
			this.Clear();
		}

		/// <summary>
		/// Update handler for the report
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Arg 'e'</param>
		private void OnUpdate(object sender, EventArgs e)
		{
			// Changes made while LoadData fills the controls do not count as edits.
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// 
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose call, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    #endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new Label();
			this.atbParName = new ZendeLiaTextBox();
			this.lblParName = new Label();
			this.txtHeader = new ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader1 = new Label();
			this.lblCode = new Label();
			this.txtEHeader = new ZendeLiaTextBoxMultiLineLimit();
			this.txtCode = new TextBox();
			this.chkbxDisplayColumn = new CheckBox();
			this.lblUnits = new Label();
			this.txtUnits = new TextBox();
			this.lblDecimal = new Label();
			this.lblSampleType = new Label();
			this.cmbSampleType = new ComboBox();
			this.cmbESampleType = new ComboBox();
			this.lblFrequency = new Label();
			this.cmbEFrequency = new ComboBox();
			this.lblMDL = new Label();
			this.txtMDL = new TextBox();
			this.txtFrequency = new TextBox();
			this.nupdnDecimal = new NumericUpDown();
			this.btnReset = new Button();
			((ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumn
			// 
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
			// 
			// atbParName
			// 
			this.atbParName.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
			this.atbParName.BackColor = SystemColors.ButtonFace;
			this.atbParName.Location = new Point(25, 86);
			this.atbParName.Name = "atbParName";
			this.atbParName.ReadOnly = true;
			this.atbParName.Size = new Size(210, 20);
			this.atbParName.TabIndex = 2;
			this.atbParName.OnButtonClick += new EventHandler(this.atbParName_OnButtonClick);
			// 
			// lblParName
			// 
			this.lblParName.AutoSize = true;
			this.lblParName.Location = new Point(17, 70);
			this.lblParName.Name = "lblParName";
			this.lblParName.Size = new Size(58, 13);
			this.lblParName.TabIndex = 2;
			this.lblParName.Text = "Parameter:";
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new Point(178, 135);
			this.txtHeader.MaxLines = 3;
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new Size(55, 52);
			this.txtHeader.TabIndex = 4;
			this.txtHeader.TextAlign = HorizontalAlignment.Center;
			// 
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.Location = new Point(175, 119);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new Size(45, 13);
			this.lblHeader1.TabIndex = 4;
			this.lblHeader1.Text = "Header:";
			// 
			// lblCode
			// 
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new Point(17, 119);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new Size(35, 13);
			this.lblCode.TabIndex = 3;
			this.lblCode.Text = "Code:";
			// 
			// txtEHeader
			// 
			this.txtEHeader.AcceptsReturn = true;
			this.txtEHeader.Location = new Point(178, 135);
			this.txtEHeader.MaxLines = 2;
			this.txtEHeader.Multiline = true;
			this.txtEHeader.Name = "txtEHeader";
			this.txtEHeader.Size = new Size(105, 34);
			this.txtEHeader.TabIndex = 4;
			this.txtEHeader.TextAlign = HorizontalAlignment.Center;
			// 
			// txtCode
			// 
			this.txtCode.Location = new Point(25, 135);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new Size(85, 20);
			this.txtCode.TabIndex = 3;
			// 
			// chkbxDisplayColumn
			// 
			this.chkbxDisplayColumn.AutoSize = true;
			this.chkbxDisplayColumn.Location = new Point(20, 40);
			this.chkbxDisplayColumn.Name = "chkbxDisplayColumn";
			this.chkbxDisplayColumn.Size = new Size(98, 17);
			this.chkbxDisplayColumn.TabIndex = 1;
			this.chkbxDisplayColumn.Text = "Display Column";
			this.chkbxDisplayColumn.UseVisualStyleBackColor = true;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new Point(17, 168);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new Size(34, 13);
			this.lblUnits.TabIndex = 5;
			this.lblUnits.Text = "Units:";
			// 
			// txtUnits
			// 
			this.txtUnits.Location = new Point(25, 184);
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new Size(85, 20);
			this.txtUnits.TabIndex = 5;
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new Point(17, 217);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new Size(48, 13);
			this.lblDecimal.TabIndex = 6;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblSampleType
			// 
			this.lblSampleType.AutoSize = true;
			this.lblSampleType.Location = new Point(17, 266);
			this.lblSampleType.Name = "lblSampleType";
			this.lblSampleType.Size = new Size(69, 13);
			this.lblSampleType.TabIndex = 7;
			this.lblSampleType.Text = "SampleType:";
			// 
			// cmbSampleType
			// 
			this.cmbSampleType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSampleType.FormattingEnabled = true;
			this.cmbSampleType.Location = new Point(25, 282);
			this.cmbSampleType.Name = "cmbSampleType";
			this.cmbSampleType.Size = new Size(114, 21);
			this.cmbSampleType.TabIndex = 7;
			// 
			// cmbESampleType
			// 
			this.cmbESampleType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbESampleType.FormattingEnabled = true;
			this.cmbESampleType.Location = new Point(25, 282);
			this.cmbESampleType.Name = "cmbESampleType";
			this.cmbESampleType.Size = new Size(210, 21);
			this.cmbESampleType.TabIndex = 7;
			// 
			// lblFrequency
			// 
			this.lblFrequency.AutoSize = true;
			this.lblFrequency.Location = new Point(17, 316);
			this.lblFrequency.Name = "lblFrequency";
			this.lblFrequency.Size = new Size(60, 13);
			this.lblFrequency.TabIndex = 8;
			this.lblFrequency.Text = "Frequency:";
			// 
			// cmbEFrequency
			// 
			this.cmbEFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbEFrequency.FormattingEnabled = true;
			this.cmbEFrequency.Location = new Point(25, 332);
			this.cmbEFrequency.Name = "cmbEFrequency";
			this.cmbEFrequency.Size = new Size(210, 21);
			this.cmbEFrequency.TabIndex = 8;
			// 
			// lblMDL
			// 
			this.lblMDL.AutoSize = true;
			this.lblMDL.Location = new Point(17, 366);
			this.lblMDL.Name = "lblMDL";
			this.lblMDL.Size = new Size(33, 13);
			this.lblMDL.TabIndex = 9;
			this.lblMDL.Text = "MDL:";
			// 
			// txtMDL
			// 
			this.txtMDL.Location = new Point(25, 382);
			this.txtMDL.Name = "txtMDL";
			this.txtMDL.Size = new Size(85, 20);
			this.txtMDL.TabIndex = 9;
			// 
			// txtFrequency
			// 
			this.txtFrequency.Location = new Point(25, 332);
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.Size = new Size(114, 20);
			this.txtFrequency.TabIndex = 10;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new Point(25, 233);
			this.nupdnDecimal.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new Size(40, 20);
			this.nupdnDecimal.TabIndex = 6;
			// 
			// btnReset
			// 
			this.btnReset.Location = new Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new Size(55, 23);
			this.btnReset.TabIndex = 14;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			// 
			// frmColumn8
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(372, 535);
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
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmColumn8";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "frmColumn8";
			((ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

  }
}
