/*
 * Edits the Concentration2 settings of one report section inside an XML report document. LoadData
 * reads the section's FacName, LocName and ParName and its Concentration2 child values into the
 * controls, and UpdateData writes the control text back into the same child elements.
 * IsLoadingData is raised while LoadData fills the controls, so OnUpdate marks the dialog dirty
 * only on user edits. The non-numeric code is picked by index from a list of descriptions, and the
 * matching code is copied into a text box, whose text is what gets saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public class frmConcentration2 : baseReportDialog
	{
        private System.ComponentModel.IContainer components;
        private Label lblConcentration;
        private TextBox txtPermit;
        private ComboBox cmbPermitText;
        private GroupBox grpbxPermit;
        private TextBox txtLocationParameter;
        private GroupBox grpbxCalculation;
        private Button btnFormula;
        private ComboBox cmbFormula;
        private TextBox txtNonNumericCode;
        private ComboBox cmbNonNumericCode;
        private Label lblNonNumericCode;
        private Label lblNoData;
        private Label lblNoDataText;
        private TextBox txtNoData;
        private Label lblLessThan;
        private TextBox txtLessThan;
        private TextBox txtLessThanText;
        private Label lblLessThanText;
        private GroupBox grpbxAlternateText;

        /// <summary>
        /// Facility, location and parameter of the loaded section. It stays at its default until
        /// LoadData finds a section, and btnFormula_Click passes its FacName to the formula picker.
        /// </summary>
        private FLP flp = new FLP();
        public frmConcentration2()
        {
            InitializeComponent();
            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadNonNumericCodeCombo();

            // The formula combo reports both list picks and typed text, so either kind of edit
            // reaches OnUpdate.
            cmbFormula.SelectionChangeCommitted += OnUpdate;
            cmbFormula.TextChanged += OnUpdate;

            txtPermit.TextChanged += OnUpdate;
            cmbPermitText.TextChanged += OnUpdate;

            txtNoData.TextChanged += OnUpdate;
            txtLessThan.TextChanged += OnUpdate;
            txtLessThanText.TextChanged += OnUpdate;
            txtNonNumericCode.TextChanged += OnUpdate;
        }

        public override bool IsListAnchor { get { return true; } }
        
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID, for example -1, disables every top-level control, and with them
            // the controls inside the group boxes. Data is loaded only for zero or greater.
            foreach (Control c in Controls)
            {
                c.Enabled = ItemID >= 0;
            }
            if (ReportSource != null && ItemID >= 0)
            {
                // Raised before any control text is assigned, so the TextChanged handlers below do
                // not set IsDirty. It is lowered again after loading.
                IsLoadingData = true;

                this.lblConcentration.Text = string.Format("Concentration 2, Row {0}", ItemID + 1);

                // Get Concentration Element
                XmlNode nd = null;
                // XPath positions start at 1, so ItemID 0 selects Section[1]. The label above uses
                // the same +1 and shows "Row 1".
                nd = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (nd != null)
                {
                    this.flp = new FLP(nd.SelectNodeTextOrReportError("FacName"), nd.SelectNodeTextOrReportError("LocName"), nd.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = this.flp.ToString();
                    // Get ReportingFormula Element
                    nd = nd.SelectSingleNode("Concentration2");
                    if (nd != null)
                    {
                        this.cmbFormula.Text = nd.SelectNodeTextOrReportError("Formula");
                        this.txtPermit.Text = nd.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = nd.SelectNodeTextOrReportError("PermitText");
                        this.txtNoData.Text = nd.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = nd.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = nd.SelectNodeTextOrReportError("LessThanText");
                        var text = nd.SelectNodeTextOrReportError("NonNumericCode");
                        // A stored value found in the combo's items is selected by item; any other
                        // value is assigned as text instead.
                        if (this.cmbNonNumericCode.Items.Contains(text))
                        {
                            this.cmbNonNumericCode.SelectedItem = text;
                        }
                        else
                        {
                            this.cmbNonNumericCode.Text = text;
                        }
                        // Set after the combo, because selecting an item fires
                        // cmbNonNumericCode_SelectedIndexChanged and rewrites this box. Assigning
                        // it last leaves the stored value showing.
                        this.txtNonNumericCode.Text = text;
                    }
                }

                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Only child elements that already exist are overwritten. A missing Concentration2 node or
        /// a missing child is skipped, and no element is created. The same document is returned,
        /// changed in place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                XmlNode nd = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration2");
                if (nd != null)
                {
                    XmlNode x = nd.SelectSingleNode("Formula");
                    if (x != null)
                    {
                        x.InnerText = this.cmbFormula.Text;
                    }
                    x = nd.SelectSingleNode("Permit");
                    if (x != null)
                    {
                        x.InnerText = this.txtPermit.Text;
                    }
                    x = nd.SelectSingleNode("PermitText");
                    if (x != null)
                    {
                        x.InnerText = this.cmbPermitText.Text;
                    }
                    x = nd.SelectSingleNode("NoDataText");
                    if (x != null)
                    {
                        x.InnerText = this.txtNoData.Text;
                    }
                    x = nd.SelectSingleNode("LessThan");
                    if (x != null)
                    {
                        x.InnerText = this.txtLessThan.Text;
                    }
                    x = nd.SelectSingleNode("LessThanText");
                    if (x != null)
                    {
                        x.InnerText = this.txtLessThanText.Text;
                    }
                    x = nd.SelectSingleNode("NonNumericCode");
                    if (x != null)
                    {
                        // The text box is saved rather than the combo, so a code typed straight
                        // into the box is kept.
                        x.InnerText = this.txtNonNumericCode.Text;
                    }
                }
            }
			return ReportSource;
		}
        /// <summary>
        /// IsLoadingData is not raised here, so each text reset reaches OnUpdate and can set
        /// IsDirty.
        /// </summary>
        public override void Clear()
        {
            this.cmbFormula.Text = null;
            this.txtPermit.Text = null;
            this.cmbPermitText.Text = null;
            this.txtNoData.Text = null;
            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
            this.txtNonNumericCode.Text = null;
            // Index -1 fires SelectedIndexChanged, but that handler ignores negative indexes, so
            // the cleared code box stays empty.
            this.cmbNonNumericCode.SelectedIndex = -1;
        }

        #region Formula
        private void btnFormula_Click(object sender, EventArgs e)
        {
            // Shows a picker for the current facility's formulas. A null row leaves the formula
            // text unchanged.
            DataRow dr = new dataFormula(flp.FacName).GetSelectedItem(this);
            if (dr != null)
            {
                this.cmbFormula.Text = dr["FormulaName"] as string;
            }
        }
        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }
        #endregion Formula

        #region Additional formatting
        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }
        private void LoadNonNumericCodeCombo()
        {
            cmbNonNumericCode.Items.Clear();
            this.cmbNonNumericCode.Items.AddRange(rptAlabamaDMR.NonNumericDescriptions);
            cmbNonNumericCode.DropDownWidth = 350;    // expand the width of the drop down menu to read codes
        }
        private void cmbNonNumericCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // NonNumericCodes is read at the same index as the description picked from
            // NonNumericDescriptions, so the two arrays must keep the same order and length. A
            // negative index, as after Clear, changes nothing.
            if (cmbNonNumericCode.SelectedIndex >= 0)
            {
                this.txtNonNumericCode.Text = rptAlabamaDMR.NonNumericCodes[cmbNonNumericCode.SelectedIndex];
            }
        }
        #endregion Additional formatting

        /// <summary>
        /// Shared handler for every editable control. It sets IsDirty but never clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.txtNonNumericCode = new System.Windows.Forms.TextBox();
            this.cmbNonNumericCode = new System.Windows.Forms.ComboBox();
            this.lblNonNumericCode = new System.Windows.Forms.Label();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxPermit.SuspendLayout();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConcentration
            // 
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(12, 9);
            this.lblConcentration.Name = "lblConcentration";
            this.lblConcentration.Size = new System.Drawing.Size(73, 13);
            this.lblConcentration.TabIndex = 0;
            this.lblConcentration.Text = "Concentration";
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 20);
            this.txtPermit.TabIndex = 3;
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 4;
            // 
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 152);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(180, 80);
            this.grpbxPermit.TabIndex = 3;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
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
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Avgerage";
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
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.txtNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.cmbNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.lblNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 266);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(180, 142);
            this.grpbxAlternateText.TabIndex = 7;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // txtNonNumericCode
            // 
            this.txtNonNumericCode.Location = new System.Drawing.Point(106, 113);
            this.txtNonNumericCode.Name = "txtNonNumericCode";
            this.txtNonNumericCode.Size = new System.Drawing.Size(25, 20);
            this.txtNonNumericCode.TabIndex = 16;
            // 
            // cmbNonNumericCode
            // 
            this.cmbNonNumericCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNonNumericCode.FormattingEnabled = true;
            this.cmbNonNumericCode.Location = new System.Drawing.Point(134, 113);
            this.cmbNonNumericCode.Name = "cmbNonNumericCode";
            this.cmbNonNumericCode.Size = new System.Drawing.Size(18, 21);
            this.cmbNonNumericCode.TabIndex = 15;
            this.cmbNonNumericCode.SelectedIndexChanged += new System.EventHandler(this.cmbNonNumericCode_SelectedIndexChanged);
            // 
            // lblNonNumericCode
            // 
            this.lblNonNumericCode.AutoSize = true;
            this.lblNonNumericCode.Location = new System.Drawing.Point(11, 116);
            this.lblNonNumericCode.Name = "lblNonNumericCode";
            this.lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
            this.lblNonNumericCode.TabIndex = 9;
            this.lblNonNumericCode.Text = "Non-numeric Code:";
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 8;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
            this.txtLessThanText.TabIndex = 8;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(96, 20);
            this.txtLessThan.TabIndex = 7;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 7;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(121, 20);
            this.txtNoData.TabIndex = 6;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 6;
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
            // frmConcentration2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.lblConcentration);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.grpbxCalculation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration2";
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion Windows Form Designer generated code
	}
}
