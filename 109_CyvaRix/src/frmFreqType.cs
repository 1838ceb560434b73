/*
 * Shows and edits the sample frequency and sample type values of one numbered section in an XML
 * report document. LoadData reads Section[ItemID+1] into the controls, and UpdateData writes the
 * four values back into that section's existing FreqType children. Each frequency text box is
 * paired with a drop-down; picking an entry copies the matching fixed text into the box, while the
 * box still accepts free text. The IsLoadingData flag is set around loading so that the change
 * handlers mark the panel dirty only for user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public class frmFreqType : baseReportDialog
    {
        /// <summary>
        /// Facility, location and parameter of the last loaded section, shown in the read-only text
        /// box; it stays a default instance until a section is found.
        /// </summary>
        private FLP flp = new FLP();

        public override bool IsListAnchor
        {
            get { return true; }
        }

        public frmFreqType()
        {
            InitializeComponent();

            // The lists are filled here, before the change handlers are attached below.
            LoadFreqSampleCombo();
            LoadFreqPermitCombo();
            LoadTypeSampleCombo();
            LoadTypePermitCombo();

            // The frequency drop-downs are not hooked to OnUpdate. Their picks write into these
            // text boxes, whose TextChanged then marks the panel dirty.
            txtFreqSample.TextChanged += new EventHandler(OnUpdate);
            txtFreqPermit.TextChanged += new EventHandler(OnUpdate);
            // The type combos are editable, so both a list pick and typed text must mark the panel
            // dirty.
            cmbTypeSample.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbTypeSample.TextChanged += new EventHandler(OnUpdate);
            cmbTypePermit.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbTypePermit.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every top-level control and skips loading, so the panel
            // keeps its previous values greyed out.
            foreach (Control c in Controls)
            {
                c.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // This stops OnUpdate from setting IsDirty while the assignments below fire change
                // events.
                IsLoadingData = true;

                lblFreqType.Text = string.Format("Sample Frequency/Type, Row {0}", ItemID + 1);

                XmlNode node = null;

                // XPath positions are 1-based, so ItemID 0 selects the first Section, shown as
                // "Row 1".
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");

                if (node != null)
                {
                    flp = new FLP(
                        node.SelectNodeTextOrReportError("FacName"),
                        node.SelectNodeTextOrReportError("LocName"),
                        node.SelectNodeTextOrReportError("ParName")
                        );
                    txtLocationParameter.Text = flp.ToString();

                    node = node.SelectSingleNode("FreqType");

                    if (node != null)
                    {
                        txtFreqSample.Text = node.SelectNodeTextOrReportError("FreqSample");

                        // The drop-down holds the ...Combo array but is matched against the
                        // ...Text array, so the two are paired by index. An exact match selects
                        // that index, which raises the selection handler and rewrites the same
                        // text. Any other text clears the selection to -1 and keeps the custom
                        // text.
                        if (ReportingFormula.ReportSampleFrequencyText.Contains(txtFreqSample.Text))
                        {
                            cmbFreqSample.SelectedIndex = Array.IndexOf(ReportingFormula.ReportSampleFrequencyText, txtFreqSample.Text);
                        }
                        else
                        {
                            cmbFreqSample.SelectedIndex = -1;
                        }

                        txtFreqPermit.Text = node.SelectNodeTextOrReportError("FreqPermit");

                        if (ReportingFormula.ReportPermitFrequencyText.Contains(txtFreqPermit.Text))
                        {
                            cmbFreqPermit.SelectedIndex = Array.IndexOf(ReportingFormula.ReportPermitFrequencyText, txtFreqPermit.Text);
                        }
                        else
                        {
                            cmbFreqPermit.SelectedIndex = -1;
                        }

                        // The type combos are not DropDownList, so stored text outside the list
                        // still shows.
                        cmbTypeSample.Text = node.SelectNodeTextOrReportError("TypeSample");

                        cmbTypePermit.Text = node.SelectNodeTextOrReportError("TypePermit");
                    }
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are written; a missing FreqType or child is not
        /// created, and its value is dropped. An ItemID of -1 builds Section[0], which matches
        /// nothing, so the document comes back unchanged. The same instance is returned, edited in
        /// place.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // node: FreqType
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]/FreqType");

                if (node != null)
                {
                    XmlNode child = node.SelectSingleNode("FreqSample");

                    if (child != null)
                    {
                        child.InnerText = txtFreqSample.Text;
                    }

                    child = node.SelectSingleNode("FreqPermit");

                    if (child != null)
                    {
                        child.InnerText = txtFreqPermit.Text;
                    }

                    child = node.SelectSingleNode("TypeSample");

                    if (child != null)
                    {
                        child.InnerText = cmbTypeSample.Text;
                    }

                    child = node.SelectSingleNode("TypePermit");

                    if (child != null)
                    {
                        child.InnerText = cmbTypePermit.Text;
                    }
                }
            }

            return ReportSource;
        }

        #region Event Handlers

        private void cmbFreqSample_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The range check skips the -1 of a cleared selection and any list entry beyond the
            // end of the text array.
            if (cmbFreqSample.SelectedIndex > -1 &&
                cmbFreqSample.SelectedIndex < ReportingFormula.ReportSampleFrequencyText.Length)
            {
                txtFreqSample.Text = ReportingFormula.ReportSampleFrequencyText[cmbFreqSample.SelectedIndex];
            }
        }

        private void cmbFreqPermit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFreqPermit.SelectedIndex > -1 &&
                cmbFreqPermit.SelectedIndex < ReportingFormula.ReportPermitFrequencyText.Length)
            {
                txtFreqPermit.Text = ReportingFormula.ReportPermitFrequencyText[cmbFreqPermit.SelectedIndex];
            }
        }

        #endregion

        /// <summary>
        /// IsLoadingData is not set here, so these changes pass through OnUpdate and can set
        /// IsDirty. Selecting index 0 requires the type lists to hold at least one item.
        /// </summary>
        public override void Clear()
        {
            cmbFreqSample.Text = null;
            cmbFreqPermit.Text = null;
            cmbTypeSample.SelectedIndex = 0;
            cmbTypePermit.SelectedIndex = 0;

            txtFreqSample.Text = null;
            txtFreqPermit.Text = null;
        }

        private void LoadFreqSampleCombo()
        {
            cmbFreqSample.Items.Clear();
            cmbFreqSample.Items.AddRange(ReportingFormula.ReportSampleFrequencyCombo);
        }

        private void LoadFreqPermitCombo()
        {
            cmbFreqPermit.Items.Clear();
            cmbFreqPermit.Items.AddRange(ReportingFormula.ReportPermitFrequencyCombo);
        }

        private void LoadTypeSampleCombo()
        {
            cmbTypeSample.Items.Clear();
            cmbTypeSample.Items.AddRange(ReportingFormula.ReportSampleType);
        }

        /// <summary>
        /// Both type combos are filled from the same ReportSampleType list.
        /// </summary>
        private void LoadTypePermitCombo()
        {
            cmbTypePermit.Items.Clear();
            cmbTypePermit.Items.AddRange(ReportingFormula.ReportSampleType);
        }

        /// <summary>
        /// Changes only mark the panel dirty; nothing is written to the document until UpdateData
        /// is called.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #region Windows Form Designer generated code
        private IContainer components;

        private TextBox txtLocationParameter;
        private Label lblFreqType;
        private GroupBox grpbxFrequency;
        private Label lblFreqPermit;
        private Label lblFreqSample;
        private GroupBox grpbxSampleType;
        private Label lblTypePermit;
        private Label lblTypeSample;
        private ComboBox cmbTypePermit;
        private ComboBox cmbTypeSample;
        private ComboBox cmbFreqPermit;
        private ComboBox cmbFreqSample;
        private ZendeLiaTextBoxMultiLineLimit txtFreqSample;
        private ZendeLiaTextBoxMultiLineLimit txtFreqPermit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each 17-pixel-wide DropDownList frequency combo sits right of its text box and works as
        /// a pick button with a 200-pixel drop-down.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.lblFreqType = new System.Windows.Forms.Label();
            this.grpbxFrequency = new System.Windows.Forms.GroupBox();
            this.txtFreqPermit = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.txtFreqSample = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.cmbFreqPermit = new System.Windows.Forms.ComboBox();
            this.cmbFreqSample = new System.Windows.Forms.ComboBox();
            this.lblFreqPermit = new System.Windows.Forms.Label();
            this.lblFreqSample = new System.Windows.Forms.Label();
            this.grpbxSampleType = new System.Windows.Forms.GroupBox();
            this.cmbTypePermit = new System.Windows.Forms.ComboBox();
            this.cmbTypeSample = new System.Windows.Forms.ComboBox();
            this.lblTypePermit = new System.Windows.Forms.Label();
            this.lblTypeSample = new System.Windows.Forms.Label();
            this.grpbxFrequency.SuspendLayout();
            this.grpbxSampleType.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 1;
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
            // grpbxFrequency
            // 
            this.grpbxFrequency.Controls.Add(this.txtFreqPermit);
            this.grpbxFrequency.Controls.Add(this.txtFreqSample);
            this.grpbxFrequency.Controls.Add(this.cmbFreqPermit);
            this.grpbxFrequency.Controls.Add(this.cmbFreqSample);
            this.grpbxFrequency.Controls.Add(this.lblFreqPermit);
            this.grpbxFrequency.Controls.Add(this.lblFreqSample);
            this.grpbxFrequency.Location = new System.Drawing.Point(15, 75);
            this.grpbxFrequency.Name = "grpbxFrequency";
            this.grpbxFrequency.Size = new System.Drawing.Size(250, 153);
            this.grpbxFrequency.TabIndex = 2;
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
            this.cmbFreqPermit.DropDownWidth = 200;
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
            this.cmbFreqSample.DropDownWidth = 200;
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
            this.lblFreqSample.TabIndex = 0;
            this.lblFreqSample.Text = "Sample Measurement:";
            // 
            // grpbxSampleType
            // 
            this.grpbxSampleType.Controls.Add(this.cmbTypePermit);
            this.grpbxSampleType.Controls.Add(this.cmbTypeSample);
            this.grpbxSampleType.Controls.Add(this.lblTypePermit);
            this.grpbxSampleType.Controls.Add(this.lblTypeSample);
            this.grpbxSampleType.Location = new System.Drawing.Point(15, 244);
            this.grpbxSampleType.Name = "grpbxSampleType";
            this.grpbxSampleType.Size = new System.Drawing.Size(250, 110);
            this.grpbxSampleType.TabIndex = 3;
            this.grpbxSampleType.TabStop = false;
            this.grpbxSampleType.Text = "Sample Type";
            // 
            // cmbTypePermit
            // 
            this.cmbTypePermit.FormattingEnabled = true;
            this.cmbTypePermit.Location = new System.Drawing.Point(14, 77);
            this.cmbTypePermit.Name = "cmbTypePermit";
            this.cmbTypePermit.Size = new System.Drawing.Size(230, 21);
            this.cmbTypePermit.TabIndex = 3;
            // 
            // cmbTypeSample
            // 
            this.cmbTypeSample.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbTypeSample.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTypeSample.FormattingEnabled = true;
            this.cmbTypeSample.Location = new System.Drawing.Point(14, 32);
            this.cmbTypeSample.Name = "cmbTypeSample";
            this.cmbTypeSample.Size = new System.Drawing.Size(230, 21);
            this.cmbTypeSample.TabIndex = 1;
            // 
            // lblTypePermit
            // 
            this.lblTypePermit.AutoSize = true;
            this.lblTypePermit.Location = new System.Drawing.Point(6, 61);
            this.lblTypePermit.Name = "lblTypePermit";
            this.lblTypePermit.Size = new System.Drawing.Size(102, 13);
            this.lblTypePermit.TabIndex = 2;
            this.lblTypePermit.Text = "Permit Requirement:";
            // 
            // lblTypeSample
            // 
            this.lblTypeSample.AutoSize = true;
            this.lblTypeSample.Location = new System.Drawing.Point(6, 16);
            this.lblTypeSample.Name = "lblTypeSample";
            this.lblTypeSample.Size = new System.Drawing.Size(112, 13);
            this.lblTypeSample.TabIndex = 0;
            this.lblTypeSample.Text = "Sample Measurement:";
            // 
            // frmFreqType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxSampleType);
            this.Controls.Add(this.grpbxFrequency);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblFreqType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFreqType";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmFreqType";
            this.grpbxFrequency.ResumeLayout(false);
            this.grpbxFrequency.PerformLayout();
            this.grpbxSampleType.ResumeLayout(false);
            this.grpbxSampleType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
