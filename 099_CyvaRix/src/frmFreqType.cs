/*
 * Edits one report row's sample frequency and sample type, each as measured and as permitted, plus
 * its Num Ex value, all stored in a FreqType element under the row's XML Section. LoadData fills
 * the controls from that element while IsLoadingData is set, so the TextChanged handlers do not
 * mark the form dirty. After that, user edits reach OnUpdate, which sets IsDirty. UpdateData
 * copies the control texts back into existing child elements and returns the same document. The
 * two frequency combos share one choice list and the two type combos share another.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;
using combit.ListLabel20;

namespace CyvaRix
{
    public class frmFreqType : ZendeLia.baseReportDialog
    {
        public override bool IsListAnchor { get { return true; } }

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
        private TextBox txtNumEx;
        private Label lblPermit;

        /// <summary>
        /// Lists are filled before the handlers are attached. Each combo reports both committed
        /// selections and text changes, including typed text and text set from code.
        /// </summary>
        public frmFreqType()
        {
            InitializeComponent();
            LoadFreqSampleCombo();
            LoadFreqPermitCombo();
            LoadTypeSampleCombo();
            LoadTypePermitCombo();

            cmbFreqSample.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbFreqSample.TextChanged += new EventHandler(OnUpdate);

            cmbFreqPermit.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbFreqPermit.TextChanged += new EventHandler(OnUpdate);

            cmbTypeSample.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbTypeSample.TextChanged += new EventHandler(OnUpdate);

            cmbTypePermit.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbTypePermit.TextChanged += new EventHandler(OnUpdate);

            txtNumEx.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Only top-level controls are switched here; the combos inside the group boxes follow
            // their group box. ItemID -1 disables everything and skips loading, leaving the last
            // row's values visible.
            foreach (Control control in Controls)
                control.Enabled = ItemID >= 0;

            if (ReportSource != null && ItemID >= 0)
            {
                // Cleared again at the end of the block, so edits made afterwards count as user
                // changes.
                IsLoadingData = true;

                // ItemID is zero-based: ItemID 0 is shown as Row 1.
                lblFreqType.Text = String.Format("Sample Frequency/Type, Row {0}", ItemID + 1);

                XmlNode xnode = null;
                // XPath positions are 1-based, so ItemID 0 selects Section[1].
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (xnode != null)
                {
                    // Used only to build the read-only location text; unlike the concentration
                    // form, it is not kept for later.
                    ZendeLia.FLP flp = new ZendeLia.FLP(
                        xnode.SelectNodeTextOrReportError("FacName"),
                        xnode.SelectNodeTextOrReportError("LocName"),
                        xnode.SelectNodeTextOrReportError("ParName"));
                    txtLocationParameter.Text = flp.ToString();

                    // If the section has no FreqType element, the five fields keep whatever the
                    // previous row put in them.
                    xnode = xnode.SelectSingleNode("FreqType");
                    if (xnode != null)
                    {
                        txtNumEx.Text = xnode.SelectNodeTextOrReportError("NoEx");
                        // Stored text is placed in the combo as is, so a value missing from
                        // SampleFrequencyCombo still shows as typed text.
                        cmbFreqSample.Text = xnode.SelectNodeTextOrReportError("FreqSample");
                        cmbFreqPermit.Text = xnode.SelectNodeTextOrReportError("FreqPermit");
                        cmbTypeSample.Text = xnode.SelectNodeTextOrReportError("TypeSample");
                        cmbTypePermit.Text = xnode.SelectNodeTextOrReportError("TypePermit");
                    }
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Writes whenever a document is given, without checking IsDirty or ItemID. With ItemID
            // -1 the path becomes Section[0], which matches nothing under XPath's 1-based
            // positions, so nothing is written.
            if (ReportSource != null)
            {
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/FreqType");
                if (xnode != null)
                {
                    // Each child is written only if it already exists; missing children are not
                    // created.
                    XmlNode xnodeChild = xnode.SelectSingleNode("NoEx");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = txtNumEx.Text;

                    xnodeChild = xnode.SelectSingleNode("FreqSample");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = cmbFreqSample.Text;

                    xnodeChild = xnode.SelectSingleNode("FreqPermit");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = cmbFreqPermit.Text;

                    xnodeChild = xnode.SelectSingleNode("TypeSample");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = cmbTypeSample.Text;

                    xnodeChild = xnode.SelectSingleNode("TypePermit");
                    if (xnodeChild != null)
                        xnodeChild.InnerText = cmbTypePermit.Text;
                }
            }
            // The passed-in document is changed in place and returned as the same instance.
            return ReportSource;
        }

        /// <summary>
        /// Text fields and frequency combos are emptied, but both type combos are reset to their
        /// first list entry. These changes go through OnUpdate and can mark the form dirty, since
        /// IsLoadingData is not set here.
        /// </summary>
        public override void Clear()
        {
            txtNumEx.Text = null;
            cmbFreqSample.Text = null;
            cmbFreqPermit.Text = null;
            cmbTypeSample.SelectedIndex = 0;
            cmbTypePermit.SelectedIndex = 0;
        }

        private void LoadFreqSampleCombo()
        {
            cmbFreqSample.Items.Clear();
            // The sample and permit frequency combos are filled from the same SampleFrequencyCombo
            // list.
            cmbFreqSample.Items.AddRange(rptVirginia_NutrientExchDMR.SampleFrequencyCombo);
        }

        private void LoadFreqPermitCombo()
        {
            cmbFreqPermit.Items.Clear();
            cmbFreqPermit.Items.AddRange(rptVirginia_NutrientExchDMR.SampleFrequencyCombo);
        }

        private void LoadTypeSampleCombo()
        {
            cmbTypeSample.Items.Clear();
            // Both type combos use SampleTypeCombo, which must hold at least one entry for Clear
            // to select index 0.
            cmbTypeSample.Items.AddRange(rptVirginia_NutrientExchDMR.SampleTypeCombo);
        }

        private void LoadTypePermitCombo()
        {
            cmbTypePermit.Items.Clear();
            cmbTypePermit.Items.AddRange(rptVirginia_NutrientExchDMR.SampleTypeCombo);
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            // Changes raised while LoadData fills the controls are ignored, so only edits made
            // after loading mark the form dirty.
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.lblFreqType = new System.Windows.Forms.Label();
            this.grpbxFrequency = new System.Windows.Forms.GroupBox();
            this.cmbFreqPermit = new System.Windows.Forms.ComboBox();
            this.cmbFreqSample = new System.Windows.Forms.ComboBox();
            this.lblFreqPermit = new System.Windows.Forms.Label();
            this.lblFreqSample = new System.Windows.Forms.Label();
            this.grpbxSampleType = new System.Windows.Forms.GroupBox();
            this.cmbTypePermit = new System.Windows.Forms.ComboBox();
            this.cmbTypeSample = new System.Windows.Forms.ComboBox();
            this.lblTypePermit = new System.Windows.Forms.Label();
            this.lblTypeSample = new System.Windows.Forms.Label();
            this.txtNumEx = new System.Windows.Forms.TextBox();
            this.lblPermit = new System.Windows.Forms.Label();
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
            // grpbxFrequency
            // 
            this.grpbxFrequency.Controls.Add(this.cmbFreqPermit);
            this.grpbxFrequency.Controls.Add(this.cmbFreqSample);
            this.grpbxFrequency.Controls.Add(this.lblFreqPermit);
            this.grpbxFrequency.Controls.Add(this.lblFreqSample);
            this.grpbxFrequency.Location = new System.Drawing.Point(15, 125);
            this.grpbxFrequency.Name = "grpbxFrequency";
            this.grpbxFrequency.Size = new System.Drawing.Size(250, 110);
            this.grpbxFrequency.TabIndex = 2;
            this.grpbxFrequency.TabStop = false;
            this.grpbxFrequency.Text = "Frequency";
            // 
            // cmbFreqPermit
            // 
            this.cmbFreqPermit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbFreqPermit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFreqPermit.FormattingEnabled = true;
            this.cmbFreqPermit.Location = new System.Drawing.Point(14, 77);
            this.cmbFreqPermit.Name = "cmbFreqPermit";
            this.cmbFreqPermit.Size = new System.Drawing.Size(230, 21);
            this.cmbFreqPermit.TabIndex = 3;
            // 
            // cmbFreqSample
            // 
            this.cmbFreqSample.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbFreqSample.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFreqSample.FormattingEnabled = true;
            this.cmbFreqSample.Location = new System.Drawing.Point(14, 32);
            this.cmbFreqSample.Name = "cmbFreqSample";
            this.cmbFreqSample.Size = new System.Drawing.Size(230, 21);
            this.cmbFreqSample.TabIndex = 2;
            // 
            // lblFreqPermit
            // 
            this.lblFreqPermit.AutoSize = true;
            this.lblFreqPermit.Location = new System.Drawing.Point(6, 61);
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
            // grpbxSampleType
            // 
            this.grpbxSampleType.Controls.Add(this.cmbTypePermit);
            this.grpbxSampleType.Controls.Add(this.cmbTypeSample);
            this.grpbxSampleType.Controls.Add(this.lblTypePermit);
            this.grpbxSampleType.Controls.Add(this.lblTypeSample);
            this.grpbxSampleType.Location = new System.Drawing.Point(15, 251);
            this.grpbxSampleType.Name = "grpbxSampleType";
            this.grpbxSampleType.Size = new System.Drawing.Size(250, 110);
            this.grpbxSampleType.TabIndex = 4;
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
            // txtNumEx
            // 
            this.txtNumEx.Location = new System.Drawing.Point(21, 89);
            this.txtNumEx.Name = "txtNumEx";
            this.txtNumEx.Size = new System.Drawing.Size(40, 20);
            this.txtNumEx.TabIndex = 1;
            // 
            // lblPermit
            // 
            this.lblPermit.AutoSize = true;
            this.lblPermit.Location = new System.Drawing.Point(12, 73);
            this.lblPermit.Name = "lblPermit";
            this.lblPermit.Size = new System.Drawing.Size(47, 13);
            this.lblPermit.TabIndex = 1;
            this.lblPermit.Text = "Num Ex:";
            // 
            // frmFreqType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtNumEx);
            this.Controls.Add(this.lblPermit);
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
