/*
 * Edits the Concentration1 block of one Section row, where ItemID is zero-based and maps to the
 * one-based XPath index (ItemID 0 gives Section[1] and "Row 1"). LoadData reads the row's
 * facility, location and parameter names into flp and fills the controls, and UpdateData copies
 * them back. Every editable control feeds OnUpdate, which sets IsDirty only while IsLoadingData is
 * false. The non-numeric code is chosen through a description list, but the code itself is what
 * gets saved. The formula button passes flp.FacName to a lookup dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public class frmConcentration1 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblConcentration;
        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.GroupBox grpbxPermit;
        private System.Windows.Forms.ComboBox cmbPermitText;
        private System.Windows.Forms.TextBox txtPermit;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;
        private System.Windows.Forms.TextBox txtNonNumericCode;
        private System.Windows.Forms.ComboBox cmbNonNumericCode;
        private System.Windows.Forms.Label lblNonNumericCode;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblNoDataText;
        private System.Windows.Forms.TextBox txtNoData;
        private System.Windows.Forms.Label lblLessThan;
        private System.Windows.Forms.TextBox txtLessThan;
        private System.Windows.Forms.TextBox txtLessThanText;
        private System.Windows.Forms.Label lblLessThanText;
        private System.Windows.Forms.GroupBox grpbxAlternateText;
        /// <summary>
        /// Starts as an empty FLP, so the formula button still has an instance to read before any
        /// row has been loaded.
        /// </summary>
        private FLP flp = new FLP();

        public frmConcentration1()
            :  base()
        {
            InitializeComponent();

            // The combo item lists are filled before the change handlers are attached.
            LoadFormulaCombo();
            LoadPermitTextCombo();
            LoadNonNumericCodeCombo();
            
            // The formula combo reports both list picks and typed text.
            cmbFormula.SelectionChangeCommitted += new EventHandler(this.OnUpdate);
            cmbFormula.TextChanged += new EventHandler(this.OnUpdate);
            txtPermit.TextChanged += new EventHandler(this.OnUpdate);
            cmbPermitText.TextChanged += new EventHandler(this.OnUpdate);
            txtNoData.TextChanged += new EventHandler(this.OnUpdate);
            txtLessThan.TextChanged += new EventHandler(this.OnUpdate);
            txtLessThanText.TextChanged += new EventHandler(this.OnUpdate);
            txtNonNumericCode.TextChanged += new EventHandler(this.OnUpdate);
        }

        public override bool IsListAnchor
        {
            get 
            { 
                return true; 
            }
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            foreach (Control c in Controls)
            {
                // A negative ItemID means no row is selected, so all controls are disabled and the
                // earlier values stay in them. Disabling a group box also disables its children.
                c.Enabled = (ItemID >= 0);
            }

            if (ReportSource != null && ItemID >= 0)
            {
                IsLoadingData = true;

                lblConcentration.Text = String.Format("Concentration 1, Row {0}", ItemID + 1);

                XmlNode xmlNode = null;
                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xmlNode != null)
                {
                    flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    // From here on, xmlNode points to the row's Concentration1 child rather than
                    // the Section.
                    xmlNode = xmlNode.SelectSingleNode("Concentration1");
                    if (xmlNode != null)
                    {
                        cmbFormula.Text = xmlNode.SelectNodeTextOrReportError("Formula");
                        txtPermit.Text = xmlNode.SelectNodeTextOrReportError("Permit");
                        cmbPermitText.Text = xmlNode.SelectNodeTextOrReportError("PermitText");
                        txtNoData.Text = xmlNode.SelectNodeTextOrReportError("NoDataText");
                        txtLessThan.Text = xmlNode.SelectNodeTextOrReportError("LessThan");
                        txtLessThanText.Text = xmlNode.SelectNodeTextOrReportError("LessThanText");
                        string sNonNumericCode = xmlNode.SelectNodeTextOrReportError("NonNumericCode");
                        // The stored code is compared with the description items. On a match,
                        // setting SelectedItem raises SelectedIndexChanged, which writes the code
                        // for that index into the text box.
                        if (cmbNonNumericCode.Items.Contains(sNonNumericCode))
                        {
                            cmbNonNumericCode.SelectedItem = sNonNumericCode;
                        }
                        else
                        {
                            cmbNonNumericCode.Text = sNonNumericCode;
                        }
                        // This runs last, so the text box always ends up holding the stored value,
                        // whatever the selection handler wrote.
                        txtNonNumericCode.Text = sNonNumericCode;
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null && ItemID >= 0)
            {
                // Uses the same one-based index as LoadData. If the row or its Concentration1
                // block is missing, nothing changes.
                XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration1");
                if (xmlNode != null)
                {
                    // Each field is written only if its element already exists, and missing
                    // elements are never created.
                    XmlNode xnFormula = xmlNode.SelectSingleNode("Formula");
                    if (xnFormula != null)
                    {
                        xnFormula.InnerText = cmbFormula.Text;
                    }

                    XmlNode xnPermit = xmlNode.SelectSingleNode("Permit");
                    if (xnPermit != null)
                    {
                        xnPermit.InnerText = txtPermit.Text;
                    }

                    XmlNode xnPermitText = xmlNode.SelectSingleNode("PermitText");
                    if (xnPermitText != null)
                    {
                        xnPermitText.InnerText = cmbPermitText.Text;
                    }

                    XmlNode xnNoDataText = xmlNode.SelectSingleNode("NoDataText");
                    if (xnNoDataText != null)
                    {
                        xnNoDataText.InnerText = txtNoData.Text;
                    }

                    XmlNode xnLessThan = xmlNode.SelectSingleNode("LessThan");
                    if (xnLessThan != null)
                    {
                        xnLessThan.InnerText = txtLessThan.Text;
                    }

                    XmlNode xnLessThanText = xmlNode.SelectSingleNode("LessThanText");
                    if (xnLessThanText != null)
                    {
                        xnLessThanText.InnerText = txtLessThanText.Text;
                    }

                    XmlNode xnNonNumericCode = xmlNode.SelectSingleNode("NonNumericCode");
                    if (xnNonNumericCode != null)
                    {
                        // Saves the text box rather than the combo, so a hand-typed code is kept.
                        xnNonNumericCode.InnerText = txtNonNumericCode.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            cmbFormula.Text = null;
            txtPermit.Text = null;
            cmbPermitText.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
            txtNonNumericCode.Text = null;
            // An index of -1 skips the selection handler's guard, which leaves txtNonNumericCode
            // as null.
            cmbNonNumericCode.SelectedIndex = -1;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // GetSelectedItem returns null when nothing is chosen, and the formula text is then
            // left as it was.
            DataRow drSelected = new dataFormula(flp.FacName).GetSelectedItem(this);
            if (drSelected != null)
            {
                // If FormulaName is not a string, the as-cast yields null and the combo text is
                // cleared.
                cmbFormula.Text = drSelected["FormulaName"] as string;
            }
        }

        private void LoadFormulaCombo()
        {
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        private void LoadNonNumericCodeCombo()
        {
            cmbNonNumericCode.Items.Clear();
            cmbNonNumericCode.Items.AddRange(rptAlabamaDMR.NonNumericDescriptions);
            // The designer makes this combo only 18 px wide, so the drop-down is widened to make
            // the descriptions readable.
            cmbNonNumericCode.DropDownWidth = 350;
        }

        private void cmbNonNumericCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNonNumericCode.SelectedIndex >= 0)
            {
                // Relies on NonNumericCodes being index-aligned with NonNumericDescriptions. The
                // text box change then marks the form dirty through OnUpdate.
                txtNonNumericCode.Text = rptAlabamaDMR.NonNumericCodes[cmbNonNumericCode.SelectedIndex];
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                // Changes that LoadData makes while filling the controls are ignored here.
                IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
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
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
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
            this.grpbxCalculation.Text = "Minimum";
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
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 4;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 20);
            this.txtPermit.TabIndex = 3;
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
            this.grpbxAlternateText.TabIndex = 6;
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
            // frmConcentration1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblConcentration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
