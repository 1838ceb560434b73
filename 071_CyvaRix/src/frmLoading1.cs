/*
 * Edits the Loading1 settings of one report section in an XML report document: the formula, the
 * calculation type, permit text, alternate text for unused or below-limit values, and a sample
 * no-discharge code. LoadData copies the section chosen by ItemID into the controls while
 * IsLoadingData is set, so the change events it raises do not mark the form dirty. UpdateData
 * writes the control values back into child nodes that already exist. Each edit control's change
 * events reach OnUpdate, which sets IsDirty once loading is finished. The three loading radio
 * buttons stay enabled only while the formula text is a known report formula name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmLoading1 : baseReportDialog
	{
		#region Designer code

        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.RadioButton rbLBSLoading;
        private System.Windows.Forms.RadioButton rbGLoading;
        private System.Windows.Forms.RadioButton rbKGLoading;
        private System.Windows.Forms.RadioButton rbValue;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.GroupBox grpbxAlternateText;
        private ZendeLiaTextBoxMultiLineLimit txtNoData;
        private System.Windows.Forms.Label lblLessThanText;
        private System.Windows.Forms.TextBox txtLessThanText;
        private System.Windows.Forms.TextBox txtLessThan;
        private System.Windows.Forms.Label lblLessThan;
        private System.Windows.Forms.Label lblNoDataText;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.GroupBox grpbxPermit;
        private ZendeLiaTextBoxMultiLineLimit txtPermit;
        private System.Windows.Forms.ComboBox cmbPermitText;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLoading = new System.Windows.Forms.Label();
			this.txtLocationParameter = new System.Windows.Forms.TextBox();
			this.grpbxCalculation = new System.Windows.Forms.GroupBox();
			this.btnFormula = new System.Windows.Forms.Button();
			this.cmbFormula = new System.Windows.Forms.ComboBox();
			this.rbLBSLoading = new System.Windows.Forms.RadioButton();
			this.rbGLoading = new System.Windows.Forms.RadioButton();
			this.rbKGLoading = new System.Windows.Forms.RadioButton();
			this.rbValue = new System.Windows.Forms.RadioButton();
			this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
			this.txtNoData = new ZendeLiaTextBoxMultiLineLimit();
			this.lblLessThanText = new System.Windows.Forms.Label();
			this.txtLessThanText = new System.Windows.Forms.TextBox();
			this.txtLessThan = new System.Windows.Forms.TextBox();
			this.lblLessThan = new System.Windows.Forms.Label();
			this.lblNoDataText = new System.Windows.Forms.Label();
			this.lblNoData = new System.Windows.Forms.Label();
			this.grpbxPermit = new System.Windows.Forms.GroupBox();
			this.txtPermit = new ZendeLiaTextBoxMultiLineLimit();
			this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.lblSampleNODICode = new System.Windows.Forms.Label();
            this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
            this.grpbxCalculation.SuspendLayout();
			this.grpbxAlternateText.SuspendLayout();
			this.grpbxPermit.SuspendLayout();
			this.SuspendLayout();
			//
			// lblLoading
			//
			this.lblLoading.AutoSize = true;
			this.lblLoading.Location = new System.Drawing.Point(12, 9);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(45, 13);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = "Loading";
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
			// grpbxCalculation
			//
			this.grpbxCalculation.Controls.Add(this.btnFormula);
			this.grpbxCalculation.Controls.Add(this.cmbFormula);
			this.grpbxCalculation.Controls.Add(this.rbLBSLoading);
			this.grpbxCalculation.Controls.Add(this.rbGLoading);
			this.grpbxCalculation.Controls.Add(this.rbKGLoading);
			this.grpbxCalculation.Controls.Add(this.rbValue);
			this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
			this.grpbxCalculation.Name = "grpbxCalculation";
			this.grpbxCalculation.Size = new System.Drawing.Size(345, 125);
			this.grpbxCalculation.TabIndex = 1;
			this.grpbxCalculation.TabStop = false;
			this.grpbxCalculation.Text = "Calculation";
			//
			// btnFormula
			//
			this.btnFormula.Location = new System.Drawing.Point(314, 17);
			this.btnFormula.Name = "btnFormula";
			this.btnFormula.Size = new System.Drawing.Size(25, 23);
			this.btnFormula.TabIndex = 2;
			this.btnFormula.Text = "...";
			this.btnFormula.UseVisualStyleBackColor = true;
			this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
			//
			// cmbFormula
			//
			this.cmbFormula.FormattingEnabled = true;
			this.cmbFormula.Location = new System.Drawing.Point(6, 19);
			this.cmbFormula.Name = "cmbFormula";
			this.cmbFormula.Size = new System.Drawing.Size(302, 21);
			this.cmbFormula.TabIndex = 1;
			//
			// rbLBSLoading
			//
			this.rbLBSLoading.AutoSize = true;
			this.rbLBSLoading.Location = new System.Drawing.Point(11, 100);
			this.rbLBSLoading.Name = "rbLBSLoading";
			this.rbLBSLoading.Size = new System.Drawing.Size(97, 17);
			this.rbLBSLoading.TabIndex = 6;
			this.rbLBSLoading.TabStop = true;
			this.rbLBSLoading.Text = "lbs/day loading";
			this.rbLBSLoading.UseVisualStyleBackColor = true;
			//
			// rbGLoading
			//
			this.rbGLoading.AutoSize = true;
			this.rbGLoading.Location = new System.Drawing.Point(11, 82);
			this.rbGLoading.Name = "rbGLoading";
			this.rbGLoading.Size = new System.Drawing.Size(90, 17);
			this.rbGLoading.TabIndex = 5;
			this.rbGLoading.TabStop = true;
			this.rbGLoading.Text = "g/day loading";
			this.rbGLoading.UseVisualStyleBackColor = true;
			//
			// rbKGLoading
			//
			this.rbKGLoading.AutoSize = true;
			this.rbKGLoading.Location = new System.Drawing.Point(11, 64);
			this.rbKGLoading.Name = "rbKGLoading";
			this.rbKGLoading.Size = new System.Drawing.Size(96, 17);
			this.rbKGLoading.TabIndex = 4;
			this.rbKGLoading.TabStop = true;
			this.rbKGLoading.Text = "kg/day loading";
			this.rbKGLoading.UseVisualStyleBackColor = true;
			//
			// rbValue
			//
			this.rbValue.AutoSize = true;
			this.rbValue.Location = new System.Drawing.Point(11, 46);
			this.rbValue.Name = "rbValue";
			this.rbValue.Size = new System.Drawing.Size(51, 17);
			this.rbValue.TabIndex = 3;
			this.rbValue.TabStop = true;
			this.rbValue.Text = "value";
			this.rbValue.UseVisualStyleBackColor = true;
			//
			// grpbxAlternateText
			//
			this.grpbxAlternateText.Controls.Add(this.txtNoData);
			this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
			this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
			this.grpbxAlternateText.Controls.Add(this.txtLessThan);
			this.grpbxAlternateText.Controls.Add(this.lblLessThan);
			this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
			this.grpbxAlternateText.Controls.Add(this.lblNoData);
			this.grpbxAlternateText.Location = new System.Drawing.Point(15, 302);
			this.grpbxAlternateText.Name = "grpbxAlternateText";
			this.grpbxAlternateText.Size = new System.Drawing.Size(180, 130);
			this.grpbxAlternateText.TabIndex = 10;
			this.grpbxAlternateText.TabStop = false;
			this.grpbxAlternateText.Text = "Alternate Text";
			//
			// txtNoData
			//
			this.txtNoData.Location = new System.Drawing.Point(53, 35);
			this.txtNoData.MaxLines = 2;
			this.txtNoData.Multiline = true;
			this.txtNoData.Name = "txtNoData";
			this.txtNoData.Size = new System.Drawing.Size(121, 32);
			this.txtNoData.TabIndex = 2;
			//
			// lblLessThanText
			//
			this.lblLessThanText.AutoSize = true;
			this.lblLessThanText.Location = new System.Drawing.Point(11, 102);
			this.lblLessThanText.Name = "lblLessThanText";
			this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
			this.lblLessThanText.TabIndex = 5;
			this.lblLessThanText.Text = "Text:";
			//
			// txtLessThanText
			//
			this.txtLessThanText.Location = new System.Drawing.Point(53, 99);
			this.txtLessThanText.Name = "txtLessThanText";
			this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
			this.txtLessThanText.TabIndex = 6;
			//
			// txtLessThan
			//
			this.txtLessThan.Location = new System.Drawing.Point(78, 73);
			this.txtLessThan.Name = "txtLessThan";
			this.txtLessThan.Size = new System.Drawing.Size(96, 20);
			this.txtLessThan.TabIndex = 4;
			//
			// lblLessThan
			//
			this.lblLessThan.AutoSize = true;
			this.lblLessThan.Location = new System.Drawing.Point(11, 76);
			this.lblLessThan.Name = "lblLessThan";
			this.lblLessThan.Size = new System.Drawing.Size(61, 13);
			this.lblLessThan.TabIndex = 3;
			this.lblLessThan.Text = "If less than:";
			//
			// lblNoDataText
			//
			this.lblNoDataText.AutoSize = true;
			this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
			this.lblNoDataText.Name = "lblNoDataText";
			this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
			this.lblNoDataText.TabIndex = 1;
			this.lblNoDataText.Text = "Text:";
			//
			// lblNoData
			//
			this.lblNoData.AutoSize = true;
			this.lblNoData.Location = new System.Drawing.Point(11, 19);
			this.lblNoData.Name = "lblNoData";
			this.lblNoData.Size = new System.Drawing.Size(111, 13);
			this.lblNoData.TabIndex = 0;
			this.lblNoData.Text = "If unused or no data...";
			//
			// grpbxPermit
			//
			this.grpbxPermit.Controls.Add(this.txtPermit);
			this.grpbxPermit.Controls.Add(this.cmbPermitText);
			this.grpbxPermit.Location = new System.Drawing.Point(15, 206);
			this.grpbxPermit.Name = "grpbxPermit";
			this.grpbxPermit.Size = new System.Drawing.Size(180, 90);
			this.grpbxPermit.TabIndex = 9;
			this.grpbxPermit.TabStop = false;
			this.grpbxPermit.Text = "Permit";
			//
			// txtPermit
			//
			this.txtPermit.Location = new System.Drawing.Point(11, 19);
			this.txtPermit.MaxLines = 2;
			this.txtPermit.Multiline = true;
			this.txtPermit.Name = "txtPermit";
			this.txtPermit.Size = new System.Drawing.Size(120, 32);
			this.txtPermit.TabIndex = 0;
			//
			// cmbPermitText
			//
			this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 57);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 1;
            //
            // lblSampleNODICode
            //
            this.lblSampleNODICode.AutoSize = true;
            this.lblSampleNODICode.Location = new System.Drawing.Point(12, 446);
            this.lblSampleNODICode.Name = "lblSampleNODICode";
            this.lblSampleNODICode.Size = new System.Drawing.Size(177,13);
            this.lblSampleNODICode.TabIndex = 11;
            this.lblSampleNODICode.Text = "Sample No Discharge Code (NODI):";
            //
            // cmbSampleNODI
            //
            this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleNODI.FormattingEnabled = true;
            this.cmbSampleNODI.Location = new System.Drawing.Point(20, 462);
            this.cmbSampleNODI.Name = "cmbSampleNODI";
            this.cmbSampleNODI.Size = new System.Drawing.Size(280, 21);
            this.cmbSampleNODI.TabIndex = 12;
            //
            // frmLoading1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.lblSampleNODICode);
            this.Controls.Add(this.cmbSampleNODI);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmLoading1";
			this.grpbxCalculation.ResumeLayout(false);
			this.grpbxCalculation.PerformLayout();
			this.grpbxAlternateText.ResumeLayout(false);
			this.grpbxAlternateText.PerformLayout();
			this.grpbxPermit.ResumeLayout(false);
			this.grpbxPermit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
        private System.Windows.Forms.Label lblSampleNODICode;
        private System.Windows.Forms.ComboBox cmbSampleNODI;

        public override System.Boolean IsListAnchor { get { return true; } }
        /// <summary>
        /// Facility, location and parameter of the loaded section; btnFormula_Click uses its
        /// FacName, so before any LoadData it is a default FLP.
        /// </summary>
        FLP flp = new FLP();

        public frmLoading1()
		{
			InitializeComponent();
			// The combos are filled before any handler is attached, so filling them cannot reach
			// OnUpdate.
			LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadSampleNODICombo();
			cmbFormula.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
			cmbFormula.TextChanged += new System.EventHandler(this.cmbFormula_Changed);
			cmbFormula.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFormula_Validating);
            txtPermit.TextChanged += new System.EventHandler(OnUpdate);
            cmbPermitText.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            cmbPermitText.TextChanged += new System.EventHandler(OnUpdate);
            txtNoData.TextChanged += new System.EventHandler(OnUpdate);
            txtLessThan.TextChanged += new System.EventHandler(OnUpdate);
            txtLessThanText.TextChanged += new System.EventHandler(OnUpdate);
            cmbSampleNODI.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            cmbSampleNODI.TextChanged += new System.EventHandler(OnUpdate);
            rbValue.CheckedChanged += new System.EventHandler(OnUpdate);
			rbKGLoading.CheckedChanged += new System.EventHandler(OnUpdate);
			rbGLoading.CheckedChanged += new System.EventHandler(OnUpdate);
			rbLBSLoading.CheckedChanged += new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// A negative ItemID means no row is selected, and every top-level control is disabled;
			// controls inside a group box follow their box.
			foreach (Control cn in this.Controls) { cn.Enabled = ItemID >= 0; }

			if (ReportSource != null && ItemID >= 0) {
				// Assigning control values below raises TextChanged and CheckedChanged; this flag
				// makes OnUpdate ignore them.
				IsLoadingData = true;
				// ItemID is zero-based and XPath positions are one-based, so ItemID 0 reads
				// Section[1] and shows "Row 1".
				this.lblLoading.Text = String.Format("Loading 1, Row {0}", ItemID + 1);

				bool anchorType = false;
                int calcType;
				string Value = null;
				XmlNode node = null;

				node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (node != null) {
					Value = node.SelectNodeTextOrReportError("ParameterNODICode");
					// A parameter NODI code here, or a form NODI code in the Reporting node,
					// disables the sample NODI combo further down.
					if (!String.IsNullOrEmpty(Value)) { anchorType = true; }
					flp = new ZendeLia.FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
					txtLocationParameter.Text = flp.ToString();

					node = node.SelectSingleNode("Loading1");
					if (node != null) {
						cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
						Value = node.SelectNodeTextOrReportError("CalcType");
						// CalcType maps 0 to value, 1 to kg/day, 2 to g/day and 3 to lbs/day; a
						// number such as 5 leaves all four unchecked, while non-numeric text
						// selects value.
						if (int.TryParse(Value, out calcType)) {
							rbValue.Checked = calcType == 0;
                            rbKGLoading.Checked = calcType == 1;
                            rbGLoading.Checked = calcType == 2;
                            rbLBSLoading.Checked = calcType == 3;
						}
						else {
							rbValue.Checked = true;
							rbKGLoading.Checked = false;
							rbGLoading.Checked = false;
                            rbLBSLoading.Checked = false;
                        }
						// Setting cmbFormula.Text above already validated, but before the radios
						// were set; running again lets an unknown formula force value over the
						// stored CalcType.
						ValidateFormulaText();
						txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
						cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
						txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
						txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
						txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                        Value = node.SelectNodeTextOrReportError("SampleNODICode");
                        // Cleared first, so a stored code that matches no item leaves nothing
                        // selected; the first item that starts with the stored code is chosen.
                        cmbSampleNODI.SelectedItem = null;
                        foreach (var item in cmbSampleNODI.Items) {
                            if ((item as string).StartsWith(Value)) {
                                cmbSampleNODI.SelectedItem = item;
                                break; }
                        }
                    }
				}

				//NODICode may also come from Report Section
				node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (node != null) {
					Value = node.SelectNodeTextOrReportError("FormNODICode");
					if (!String.IsNullOrEmpty(Value)) { anchorType = true; }
				}

				// The sample code is editable only when neither NODI source supplied a value.
				if (anchorType) { cmbSampleNODI.Enabled = false; }
				else { cmbSampleNODI.Enabled = true; }
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only child nodes that already exist under Loading1 are written, and missing ones are not
		/// created; the same document is changed in place and returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null && ItemID >= 0) {
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading1");
				if (node != null) {
					XmlNode chld = node.SelectSingleNode("Formula");
					if (chld != null) { chld.InnerText = cmbFormula.Text; }
					chld = node.SelectSingleNode("CalcType");
					if (chld != null) {
						// Reverse of the LoadData mapping; with no loading button checked, 0
						// (value) is written.
						if (rbKGLoading.Checked) { chld.InnerText = "1"; }
                        else if (rbGLoading.Checked) { chld.InnerText = "2"; }
                        else if (rbLBSLoading.Checked) { chld.InnerText = "3"; }
                        else { chld.InnerText = "0"; }
                    }
					chld = node.SelectSingleNode("Permit");
					if (chld != null) { chld.InnerText = txtPermit.Text; }
					chld = node.SelectSingleNode("PermitText");
					if (chld != null) { chld.InnerText = cmbPermitText.Text; }
					chld = node.SelectSingleNode("NoDataText");
					if (chld != null) { chld.InnerText = txtNoData.Text; }
					chld = node.SelectSingleNode("LessThan");
					if (chld != null) { chld.InnerText = txtLessThan.Text; }
					chld = node.SelectSingleNode("LessThanText");
					if (chld != null) { chld.InnerText = txtLessThanText.Text; }
                    chld = node.SelectSingleNode("SampleNODICode");
                    // Index 0 and no selection (-1) both store null; otherwise only the first
                    // character of the item text is stored, which LoadData later matches as a
                    // prefix.
                    if (chld != null) { chld.InnerText = cmbSampleNODI.SelectedIndex > 0 ? cmbSampleNODI.Text.Substring(0, 1) : null; }
                }

			}
			return ReportSource;
		}

		/// <summary>
		/// Resets the editable fields; both list combos return to their first item, and the radio
		/// buttons are left as they were.
		/// </summary>
		public override void Clear()
		{
			cmbFormula.Text = null;
			txtPermit.Text = null;
			cmbPermitText.SelectedIndex = 0;
			txtNoData.Text = null;
			txtLessThan.Text = null;
			txtLessThanText.Text = null;
            cmbSampleNODI.SelectedIndex = 0;
        }
		#region Calculation

		private void btnFormula_Click(object sender, System.EventArgs e)
		{
			// The formula picker is limited to the loaded section's facility; a null result keeps
			// the current text, and the radio buttons are checked again either way.
			var dataFormula = new dataFormula(flp.FacName);
            var selectedFormula = dataFormula.GetSelectedItem(this);
            if (selectedFormula != null) { cmbFormula.Text = selectedFormula["FormulaName"] as String; }
			ValidateFormulaText();
		}

		/// <summary>
		/// Runs on every text change, including typing, so the radio buttons follow the text as it
		/// is entered.
		/// </summary>
		private void cmbFormula_Changed(object sender, System.EventArgs e)
		{
			OnUpdate(sender, e);
			ValidateFormulaText();
		}

		private void cmbFormula_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateFormulaText();
		}

		/// <summary>
		/// With unknown text such as "X", the three loading buttons are disabled and value is
		/// checked, which raises CheckedChanged and may mark the form dirty outside loading.
		/// </summary>
		private bool ValidateFormulaText()
		{
			if (ZendeLia.StringArrayEx.Contains(ReportingFormula.ReportFormulaNames, cmbFormula.Text, false)) {
				rbGLoading.Enabled = true;
                rbKGLoading.Enabled = true;
                rbLBSLoading.Enabled = true;
                return true; }
			rbGLoading.Enabled = false;
            rbKGLoading.Enabled = false;
            rbLBSLoading.Enabled = false;
            rbValue.Checked = true;
			return false;
		}

		private void LoadFormulaCombo()
		{
			cmbFormula.Items.Clear();
			cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
		}

		#endregion
		#region Permit

		private void LoadPermitTextCombo()
		{
			cmbPermitText.Items.Clear();
			cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
		}

		#endregion

        private void LoadSampleNODICombo()
        {
            cmbSampleNODI.Items.Clear();
            cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
        }

        /// <summary>
        /// Shared handler for all edit events.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        { if (!IsLoadingData) { IsDirty = true; } }
    }
}
