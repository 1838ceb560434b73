/*
 * Edits the sampling frequency and sample type fields of one section row in an XML report
 * document. LoadData copies the row's Section and FreqType children into the controls, UpdateData
 * writes the control text back into the same existing elements, and Clear resets the controls.
 * Edits set IsDirty through OnUpdate, except while IsLoadingData is set during loading. The
 * frequency pickers copy a five-character prefix into their text boxes, and the sample type combos
 * fill the electronic code boxes from a parallel code array, with key handling that commits a
 * typed match when Enter is pressed.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
 
namespace CyvaRix
{
	public class frmFreqType : baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private TextBox txtLocationParameter;
		private Label lblFreqType;
		private GroupBox grpbxElectronicReporting;
		private TextBox txtElectronicTypePermit;
		private Label lblElectronicTypePermit;
		private TextBox txtElectronicTypeSample;
		private Label lblElectronicTypeSample;
		private GroupBox grpbxSampleType;
		private ComboBox cmbTypePermit;
		private ComboBox cmbTypeSample;
		private Label lblTypePermit;
		private Label lblTypeSample;
		private GroupBox grpbxFrequency;
		private ZendeLiaTextBoxMultiLineLimit txtFreqPermit;
		private ZendeLiaTextBoxMultiLineLimit txtFreqSample;
		private ComboBox cmbFreqPermit;
		private ComboBox cmbFreqSample;
		private Label lblFreqPermit;
		private Label lblFreqSample;

        /// <summary>
        /// Facility, location and parameter of the loaded row; it is used here only to fill the
        /// read-only txtLocationParameter.
        /// </summary>
        private FLP flp = new FLP();
		/// <summary>
		/// Collects key names pressed while a type combo is dropped down. It is reset on each
		/// DropDown, and DropDownClosed only checks whether it is empty.
		/// </summary>
		private string typedVal = string.Empty;

        public override bool IsListAnchor { get { return true; } }

		public frmFreqType()
		{
			InitializeComponent();
			
			// The lists are filled before the handlers below are attached, so filling them cannot
			// call OnUpdate.
			LoadFreqSampleCombo();
			LoadFreqPermitCombo();
			LoadTypeSampleCombo();
			LoadTypePermitCombo();

			txtFreqSample.TextChanged += new System.EventHandler(this.OnUpdate);
			txtFreqPermit.TextChanged += new System.EventHandler(this.OnUpdate);
			// Both events are hooked, so picking from the list and typing free text each mark the
			// dialog dirty.
			cmbTypeSample.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			cmbTypeSample.TextChanged += new System.EventHandler(this.OnUpdate);
			cmbTypePermit.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			cmbTypePermit.TextChanged += new System.EventHandler(this.OnUpdate);
			txtElectronicTypeSample.TextChanged += new System.EventHandler(this.OnUpdate);
			txtElectronicTypePermit.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
            // A negative ItemID means no row is selected, so every top-level control, and with it
            // each group box's children, is disabled and the old values stay visible.
            foreach (Control c in this.Controls)
                c.Enabled = ItemID >= 0;

			// Load Selected Report Data
            if (ReportSource != null && ItemID >= 0)
			{
                // Set so the text assignments below do not set IsDirty through OnUpdate.
                this.IsLoadingData = true;

                // ItemID is zero-based and XPath positions are one-based, so ItemID 0 shows "Row
                // 1" and selects Section[1].
                this.lblFreqType.Text = string.Format("Sample Frequency/Type, Row {0}", ItemID + 1);

				XmlNode n = null;
			
				// Get Section XML
				n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if(n != null) {
                    this.flp = new FLP(
						n.SelectNodeTextOrReportError("FacName"), 
						n.SelectNodeTextOrReportError("LocName"),
						n.SelectNodeTextOrReportError("ParName"));

                    this.txtLocationParameter.Text = this.flp.ToString();
				
				
					// If the row has no FreqType element, the controls keep whatever values they
					// held before.
					n = n.SelectSingleNode("FreqType");
					if(n != null) {

                        this.txtFreqSample.Text = n.SelectNodeTextOrReportError("FreqSample");
                        this.txtFreqPermit.Text = n.SelectNodeTextOrReportError("FreqPermit");
                        this.cmbTypeSample.Text = n.SelectNodeTextOrReportError("TypeSample"); 
                        this.cmbTypePermit.Text = n.SelectNodeTextOrReportError("TypePermit");
                        this.txtElectronicTypeSample.Text = n.SelectNodeTextOrReportError("TypeElecSample");
                        this.txtElectronicTypePermit.Text = n.SelectNodeTextOrReportError("TypeElecPermit");
                    }
				}
                this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only child elements that already exist are overwritten; missing ones are not created.
		/// The same document instance is changed and returned. A negative ItemID gives Section[0],
		/// which matches nothing, so nothing is written.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{		
			if (ReportSource != null)
			{
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/FreqType");
                if (n != null)
                {
                    XmlNode el = n.SelectSingleNode("FreqSample");
                    if (el != null) el.InnerText = this.txtFreqSample.Text;
                    el = n.SelectSingleNode("FreqPermit");
                    if (el != null) el.InnerText = this.txtFreqPermit.Text;
                    el = n.SelectSingleNode("TypeSample");
                    if (el != null) el.InnerText = this.cmbTypeSample.Text;
                    el = n.SelectSingleNode("TypePermit");
                    if (el != null) el.InnerText = this.cmbTypePermit.Text;
                    el = n.SelectSingleNode("TypeElecSample");
                    if (el != null) el.InnerText = this.txtElectronicTypeSample.Text;
                    el = n.SelectSingleNode("TypeElecPermit");
                    if (el != null) el.InnerText = this.txtElectronicTypePermit.Text;
                }
			}
			return ReportSource;
		}

		/// <summary>
		/// Index 0 selects the first sample type entry. Its SelectedIndexChanged handler ignores
		/// index 0, so the electronic codes are emptied by the lines below instead.
		/// </summary>
		public override void Clear()
		{		
            this.txtFreqSample.Text = null;
            this.cmbFreqSample.Text = null;
            this.txtFreqPermit.Text = null;
            this.cmbFreqPermit.Text = null;
			this.cmbTypeSample.SelectedIndex = 0;
            this.cmbTypePermit.SelectedIndex = 0;
            this.txtElectronicTypeSample.Text = null;
            this.txtElectronicTypePermit.Text = null;
		}

		private void cmbFreqSample_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Index 0 copies the whole entry. Any other index takes only its first five
            // characters, so those entries must be at least five characters long.
            this.txtFreqSample.Text = this.cmbFreqSample.SelectedIndex > 0 ? this.cmbFreqSample.Text.Substring(0, 5) : this.cmbFreqSample.Text;
		}

		private void cmbFreqPermit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            this.txtFreqPermit.Text = this.cmbFreqPermit.SelectedIndex > 0 ? this.cmbFreqPermit.Text.Substring(0, 5) : this.cmbFreqPermit.Text;
		}

        /// <summary>
        /// Enter commits a case-insensitive text match by storing its index in Tag, which
        /// DropDownClosed then applies. For the sample combo this happens whether or not the list
        /// is open, and for the permit combo only while it is dropped down. The key is always
        /// passed on to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
			// catch pressing enter (DialogResult.OK) before validation messages popup if data is invalid
			if(keyData == Keys.Return) {
				if(this.ActiveControl == cmbTypeSample) {
					try {
						// If no entry matches, Tag stays as it was. Any exception is swallowed,
						// leaving Tag unchanged.
						foreach(string val in ReportingFormula.ReportNetDMRSampleType) {
							if(string.Compare(val, cmbTypeSample.Text, true) == 0) {
								cmbTypeSample.Tag = Array.IndexOf(ReportingFormula.ReportNetDMRSampleType, val);
								break;
							}
						}
					} catch(Exception) { }
				}
				else if(this.ActiveControl == cmbTypePermit && cmbTypePermit.DroppedDown) {
					try {
						foreach(string val in ReportingFormula.ReportNetDMRSampleType) {
							if(string.Compare(val, cmbTypePermit.Text, true) == 0) {
								cmbTypePermit.Tag = Array.IndexOf(ReportingFormula.ReportNetDMRSampleType, val);
								break;
							}
						}
					} catch(Exception) { }
				}
			}
			else if((this.ActiveControl == this.cmbTypeSample && this.cmbTypeSample.DroppedDown) || 
				(this.ActiveControl == this.cmbTypePermit && this.cmbTypePermit.DroppedDown)) {
				// Only whether typedVal is empty is read later, so the key names themselves, such
				// as "A" or "Back", are never interpreted.
				typedVal += keyData.ToString();
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}


		private void cmbTypeSample_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.cmbTypeSample.SelectedIndex > 0)  {
				// The code array is indexed by the same position as ReportNetDMRSampleType. Index
				// 0 or -1 leaves the electronic code untouched.
				txtElectronicTypeSample.Text = ReportingFormula.ReportNetDMRSampleTypeCodes[cmbTypeSample.SelectedIndex];
			}
		}

		private void cmbTypeSample_DropDown(object sender, System.EventArgs e)
		{
			// Cleared on each opening so that an index stored during an earlier opening is not
			// applied.
			this.cmbTypeSample.Tag = null;
			this.typedVal = string.Empty;
		}

		private void cmbTypeSample_DropDownClosed(object sender, System.EventArgs e)
		{
			// An index stored by Enter wins; the return skips the text lookup below.
			if(this.cmbTypeSample.Tag != null && this.cmbTypeSample.Tag is int) {
				this.cmbTypeSample.SelectedIndex = (int)cmbTypeSample.Tag;
				return;// avoid this bit if it's not necessary
			}
			// grab selected text
			if(this.typedVal != string.Empty) {
				// SelectedText is only the highlighted part of the text. It must equal an entry
				// exactly, with case counted. idx > 0 rejects both "not found" (-1) and the first
				// entry.
				int idx = Array.IndexOf(ReportingFormula.ReportNetDMRSampleType, this.cmbTypeSample.SelectedText);
				if(idx > 0 && this.cmbTypeSample.SelectedIndex != idx) {
					cmbTypeSample.SelectedIndex = idx;
				}
			}
		}


		/// <summary>
		/// Mirrors the sample handlers, using the same sample type and code arrays for the permit
		/// requirement.
		/// </summary>
		private void cmbTypePermit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.cmbTypePermit.SelectedIndex > 0) {
				txtElectronicTypePermit.Text = ReportingFormula.ReportNetDMRSampleTypeCodes[cmbTypePermit.SelectedIndex];
			}
		}

		private void cmbTypePermit_DropDown(object sender, System.EventArgs e)
		{
			this.cmbTypePermit.Tag = null;
			this.typedVal = string.Empty;
		}

		private void cmbTypePermit_DropDownClosed(object sender, System.EventArgs e)
		{
			if(this.cmbTypePermit.Tag != null && this.cmbTypePermit.Tag is int) {
				this.cmbTypePermit.SelectedIndex = (int)cmbTypePermit.Tag;
				return;// avoid this bit if it's not necessary
			}
			// grab selected text
			if(this.typedVal != string.Empty) {
				int idx = Array.IndexOf(ReportingFormula.ReportNetDMRSampleType, this.cmbTypePermit.SelectedText);
				if(idx > 0 && this.cmbTypePermit.SelectedIndex != idx) {
					cmbTypePermit.SelectedIndex = idx;
				}
			}
		}


		/// <summary>
		/// Both frequency pickers use ReportNetDMRPermitFrequency, and both type combos below share
		/// ReportNetDMRSampleType.
		/// </summary>
		private void LoadFreqSampleCombo()
		{
			this.cmbFreqSample.Items.Clear();
			this.cmbFreqSample.Items.AddRange(ReportingFormula.ReportNetDMRPermitFrequency);

		}

		private void LoadFreqPermitCombo()
		{
			this.cmbFreqPermit.Items.Clear();
			this.cmbFreqPermit.Items.AddRange(ReportingFormula.ReportNetDMRPermitFrequency);

		}

		private void LoadTypeSampleCombo()
		{

			this.cmbTypeSample.Items.Clear();
			this.cmbTypeSample.Items.AddRange(ReportingFormula.ReportNetDMRSampleType);
			
		}

		private void LoadTypePermitCombo()
		{

			this.cmbTypePermit.Items.Clear();
			this.cmbTypePermit.Items.AddRange(ReportingFormula.ReportNetDMRSampleType);
		}

        


        /// <summary>
        /// Marks unsaved changes for the base dialog, but only for edits made outside LoadData.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #region Form Generated Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The frequency combos are 17-pixel-wide DropDownList controls beside the text boxes,
        /// opening a 250-pixel list that acts as a picker. The type combos append autocompletion
        /// from their list items, and the frequency text boxes are limited to two lines.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.lblFreqType = new System.Windows.Forms.Label();
            this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
            this.txtElectronicTypePermit = new System.Windows.Forms.TextBox();
            this.lblElectronicTypePermit = new System.Windows.Forms.Label();
            this.txtElectronicTypeSample = new System.Windows.Forms.TextBox();
            this.lblElectronicTypeSample = new System.Windows.Forms.Label();
            this.grpbxSampleType = new System.Windows.Forms.GroupBox();
            this.cmbTypePermit = new System.Windows.Forms.ComboBox();
            this.cmbTypeSample = new System.Windows.Forms.ComboBox();
            this.lblTypePermit = new System.Windows.Forms.Label();
            this.lblTypeSample = new System.Windows.Forms.Label();
            this.grpbxFrequency = new System.Windows.Forms.GroupBox();
            this.txtFreqPermit = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtFreqSample = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.cmbFreqPermit = new System.Windows.Forms.ComboBox();
            this.cmbFreqSample = new System.Windows.Forms.ComboBox();
            this.lblFreqPermit = new System.Windows.Forms.Label();
            this.lblFreqSample = new System.Windows.Forms.Label();
            this.grpbxElectronicReporting.SuspendLayout();
            this.grpbxSampleType.SuspendLayout();
            this.grpbxFrequency.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // lblFreqType
            // 
            this.lblFreqType.AutoSize = true;
            this.lblFreqType.Location = new System.Drawing.Point(12, 9);
            this.lblFreqType.Name = "lblFreqType";
            this.lblFreqType.Size = new System.Drawing.Size(124, 13);
            this.lblFreqType.TabIndex = 0;
            this.lblFreqType.Text = "Sample Frequency/Type";
            // 
            // grpbxElectronicReporting
            // 
            this.grpbxElectronicReporting.Controls.Add(this.txtElectronicTypePermit);
            this.grpbxElectronicReporting.Controls.Add(this.lblElectronicTypePermit);
            this.grpbxElectronicReporting.Controls.Add(this.txtElectronicTypeSample);
            this.grpbxElectronicReporting.Controls.Add(this.lblElectronicTypeSample);
            this.grpbxElectronicReporting.Location = new System.Drawing.Point(15, 366);
            this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
            this.grpbxElectronicReporting.Size = new System.Drawing.Size(250, 110);
            this.grpbxElectronicReporting.TabIndex = 10;
            this.grpbxElectronicReporting.TabStop = false;
            this.grpbxElectronicReporting.Text = "Sample Type Codes for Electronic Reporting";
            // 
            // txtElectronicTypePermit
            // 
            this.txtElectronicTypePermit.Location = new System.Drawing.Point(14, 76);
            this.txtElectronicTypePermit.Name = "txtElectronicTypePermit";
            this.txtElectronicTypePermit.Size = new System.Drawing.Size(50, 20);
            this.txtElectronicTypePermit.TabIndex = 9;
            // 
            // lblElectronicTypePermit
            // 
            this.lblElectronicTypePermit.AutoSize = true;
            this.lblElectronicTypePermit.Location = new System.Drawing.Point(6, 60);
            this.lblElectronicTypePermit.Name = "lblElectronicTypePermit";
            this.lblElectronicTypePermit.Size = new System.Drawing.Size(102, 13);
            this.lblElectronicTypePermit.TabIndex = 9;
            this.lblElectronicTypePermit.Text = "Permit Requirement:";
            // 
            // txtElectronicTypeSample
            // 
            this.txtElectronicTypeSample.Location = new System.Drawing.Point(14, 32);
            this.txtElectronicTypeSample.Name = "txtElectronicTypeSample";
            this.txtElectronicTypeSample.Size = new System.Drawing.Size(50, 20);
            this.txtElectronicTypeSample.TabIndex = 8;
            // 
            // lblElectronicTypeSample
            // 
            this.lblElectronicTypeSample.AutoSize = true;
            this.lblElectronicTypeSample.Location = new System.Drawing.Point(6, 16);
            this.lblElectronicTypeSample.Name = "lblElectronicTypeSample";
            this.lblElectronicTypeSample.Size = new System.Drawing.Size(109, 13);
            this.lblElectronicTypeSample.TabIndex = 8;
            this.lblElectronicTypeSample.Text = "SampleMeasurement:";
            // 
            // grpbxSampleType
            // 
            this.grpbxSampleType.Controls.Add(this.cmbTypePermit);
            this.grpbxSampleType.Controls.Add(this.cmbTypeSample);
            this.grpbxSampleType.Controls.Add(this.lblTypePermit);
            this.grpbxSampleType.Controls.Add(this.lblTypeSample);
            this.grpbxSampleType.Location = new System.Drawing.Point(15, 245);
            this.grpbxSampleType.Name = "grpbxSampleType";
            this.grpbxSampleType.Size = new System.Drawing.Size(250, 110);
            this.grpbxSampleType.TabIndex = 9;
            this.grpbxSampleType.TabStop = false;
            this.grpbxSampleType.Text = "Sample Type";
            // 
            // cmbTypePermit
            // 
            this.cmbTypePermit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbTypePermit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTypePermit.FormattingEnabled = true;
            this.cmbTypePermit.Location = new System.Drawing.Point(14, 77);
            this.cmbTypePermit.Name = "cmbTypePermit";
            this.cmbTypePermit.Size = new System.Drawing.Size(230, 21);
            this.cmbTypePermit.TabIndex = 6;
			this.cmbTypePermit.SelectedIndexChanged += new System.EventHandler(this.cmbTypePermit_SelectedIndexChanged);
			this.cmbTypePermit.DropDown += new System.EventHandler(this.cmbTypePermit_DropDown);
			this.cmbTypePermit.DropDownClosed += new System.EventHandler(this.cmbTypePermit_DropDownClosed);
			// 
			// cmbTypeSample
			// 
			this.cmbTypeSample.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cmbTypeSample.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTypeSample.FormattingEnabled = true;
            this.cmbTypeSample.Location = new System.Drawing.Point(14, 32);
            this.cmbTypeSample.Name = "cmbTypeSample";
            this.cmbTypeSample.Size = new System.Drawing.Size(230, 21);
            this.cmbTypeSample.TabIndex = 5;
            this.cmbTypeSample.DropDown += new System.EventHandler(this.cmbTypeSample_DropDown);
            this.cmbTypeSample.SelectedIndexChanged += new System.EventHandler(this.cmbTypeSample_SelectedIndexChanged);
            this.cmbTypeSample.DropDownClosed += new System.EventHandler(this.cmbTypeSample_DropDownClosed);
            // 
            // lblTypePermit
            // 
            this.lblTypePermit.AutoSize = true;
            this.lblTypePermit.Location = new System.Drawing.Point(6, 61);
            this.lblTypePermit.Name = "lblTypePermit";
            this.lblTypePermit.Size = new System.Drawing.Size(102, 13);
            this.lblTypePermit.TabIndex = 6;
            this.lblTypePermit.Text = "Permit Requirement:";
            // 
            // lblTypeSample
            // 
            this.lblTypeSample.AutoSize = true;
            this.lblTypeSample.Location = new System.Drawing.Point(6, 16);
            this.lblTypeSample.Name = "lblTypeSample";
            this.lblTypeSample.Size = new System.Drawing.Size(112, 13);
            this.lblTypeSample.TabIndex = 5;
            this.lblTypeSample.Text = "Sample Measurement:";
            // 
            // grpbxFrequency
            // 
            this.grpbxFrequency.Controls.Add(this.txtFreqPermit);
            this.grpbxFrequency.Controls.Add(this.txtFreqSample);
            this.grpbxFrequency.Controls.Add(this.cmbFreqPermit);
            this.grpbxFrequency.Controls.Add(this.cmbFreqSample);
            this.grpbxFrequency.Controls.Add(this.lblFreqPermit);
            this.grpbxFrequency.Controls.Add(this.lblFreqSample);
            this.grpbxFrequency.Location = new System.Drawing.Point(15, 76);
            this.grpbxFrequency.Name = "grpbxFrequency";
            this.grpbxFrequency.Size = new System.Drawing.Size(250, 153);
            this.grpbxFrequency.TabIndex = 8;
            this.grpbxFrequency.TabStop = false;
            this.grpbxFrequency.Text = "Frequency";
            // 
            // txtFreqPermit
            // 
            this.txtFreqPermit.Location = new System.Drawing.Point(14, 97);
            this.txtFreqPermit.MaxLines = 2;
            this.txtFreqPermit.Multiline = true;
            this.txtFreqPermit.Name = "txtFreqPermit";
            this.txtFreqPermit.Size = new System.Drawing.Size(210, 40);
            this.txtFreqPermit.TabIndex = 3;
            // 
            // txtFreqSample
            // 
            this.txtFreqSample.Location = new System.Drawing.Point(14, 33);
            this.txtFreqSample.MaxLines = 2;
            this.txtFreqSample.Multiline = true;
            this.txtFreqSample.Name = "txtFreqSample";
            this.txtFreqSample.Size = new System.Drawing.Size(210, 40);
            this.txtFreqSample.TabIndex = 1;
            // 
            // cmbFreqPermit
            // 
            this.cmbFreqPermit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqPermit.DropDownWidth = 250;
            this.cmbFreqPermit.FormattingEnabled = true;
            this.cmbFreqPermit.Location = new System.Drawing.Point(225, 97);
            this.cmbFreqPermit.Name = "cmbFreqPermit";
            this.cmbFreqPermit.Size = new System.Drawing.Size(17, 21);
            this.cmbFreqPermit.TabIndex = 4;
            this.cmbFreqPermit.SelectedIndexChanged += new System.EventHandler(this.cmbFreqPermit_SelectedIndexChanged);
            // 
            // cmbFreqSample
            // 
            this.cmbFreqSample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqSample.DropDownWidth = 250;
            this.cmbFreqSample.FormattingEnabled = true;
            this.cmbFreqSample.Location = new System.Drawing.Point(225, 33);
            this.cmbFreqSample.Name = "cmbFreqSample";
            this.cmbFreqSample.Size = new System.Drawing.Size(17, 21);
            this.cmbFreqSample.TabIndex = 2;
            this.cmbFreqSample.SelectedIndexChanged += new System.EventHandler(this.cmbFreqSample_SelectedIndexChanged);
            // 
            // lblFreqPermit
            // 
            this.lblFreqPermit.AutoSize = true;
            this.lblFreqPermit.Location = new System.Drawing.Point(6, 81);
            this.lblFreqPermit.Name = "lblFreqPermit";
            this.lblFreqPermit.Size = new System.Drawing.Size(102, 13);
            this.lblFreqPermit.TabIndex = 3;
            this.lblFreqPermit.Text = "Permit Requirement:";
            // 
            // lblFreqSample
            // 
            this.lblFreqSample.AutoSize = true;
            this.lblFreqSample.Location = new System.Drawing.Point(6, 16);
            this.lblFreqSample.Name = "lblFreqSample";
            this.lblFreqSample.Size = new System.Drawing.Size(112, 13);
            this.lblFreqSample.TabIndex = 2;
            this.lblFreqSample.Text = "Sample Measurement:";
            // 
            // frmFreqType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxElectronicReporting);
            this.Controls.Add(this.grpbxSampleType);
            this.Controls.Add(this.grpbxFrequency);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblFreqType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFreqType";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmFreqType";
            this.grpbxElectronicReporting.ResumeLayout(false);
            this.grpbxElectronicReporting.PerformLayout();
            this.grpbxSampleType.ResumeLayout(false);
            this.grpbxSampleType.PerformLayout();
            this.grpbxFrequency.ResumeLayout(false);
            this.grpbxFrequency.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
