/*
 * Edits the sample frequency and sample type values of one numbered section in the report XML.
 * LoadData finds the section from a zero-based ItemID, shows its facility, location and parameter
 * as read-only text, and fills two frequency text boxes and two type combos. UpdateData writes
 * those four controls back into whichever FreqType children of the same section already exist.
 * Picking from a frequency combo copies the matching rptFloridaDMRA.Frequencies entry into the
 * text box beside it. While LoadData runs, IsLoadingData stays true, so OnUpdate sets IsDirty only
 * for later user edits.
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
    public class frmFreqType : baseReportDialog
    {
        #region Properties

        /// <summary>
        /// Fixed at true for every instance of this dialog.
        /// </summary>
        public override bool IsListAnchor
        {
            get { return true; }
        }

        #endregion

        #region Class Variables

        private IContainer components;
        private TextBox txtLocationParameter;
        private Label lblFreqType;
        private ZendeLiaTextBoxMultiLineLimit txtFreqPermit;
        private ZendeLiaTextBoxMultiLineLimit txtFreqSample;
        private Label lblFreqSample;
        private Label lblFreqPermit;
        /// <summary>
        /// Starts as a default FLP and is replaced in LoadData by one built from the section's
        /// FacName, LocName and ParName; its ToString fills the read-only location box.
        /// </summary>
        private FLP flp = new FLP();
        private ComboBox cmbFreqSample;
        private ComboBox cmbFreqPermit;
        private GroupBox grpbxFrequency;
        private Label lblTypeSample;
        private Label lblTypePermit;
        private ComboBox cmbTypeSample;
        private ComboBox cmbTypePermit;
        private GroupBox grpbxSampleType;
        #endregion

        #region Helper Subs

        public frmFreqType()
        {
            // The combos must be filled after InitializeComponent has created them and before
            // LoadData sets a SelectedIndex on them.
            InitializeComponent();

            LoadFreqSampleCombo();
            LoadFreqPermitCombo();

            LoadTypeSampleCombo();
            LoadTypePermitCombo();

            // The frequency combos are not wired to OnUpdate; a pick from one rewrites its text
            // box, and that TextChanged is what marks the form dirty.
            this.txtFreqSample.TextChanged += new EventHandler(OnUpdate);
            this.txtFreqPermit.TextChanged += new EventHandler(OnUpdate);
            this.cmbTypeSample.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbTypeSample.TextChanged += new EventHandler(OnUpdate);
            this.cmbTypePermit.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbTypePermit.TextChanged += new EventHandler(OnUpdate);
        }

        #endregion


        #region IDataEntryForm Members

        /// <summary>
        /// ItemID is zero-based; the label and the XPath both use ItemID + 1, so ItemID 2 shows
        /// "Row 3" and selects Section[3].
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            //
            // Fill the details.
            foreach (Control control in this.Controls)
            {
                // A negative ItemID disables every top-level control and leaves their contents as
                // they were; this runs even when ReportSource is null.
                control.Enabled = ItemID >= 0;
            }

            if (ReportSource != null && ItemID >= 0)
            {
                // Raised before any control is filled so that the TextChanged handlers reach
                // OnUpdate without setting IsDirty.
                this.IsLoadingData = true;

                this.lblFreqType.Text = string.Format("Sample Frequency/Type, Row {0}", ItemID + 1);

                // Get the XML Pointer.
                XmlNode xmlPointer = null;

                // Navigate to the section to edit
                xmlPointer = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                // When the section is absent, the controls keep whatever values they held before.
                if (xmlPointer != null)
                {
                    this.flp = new FLP(xmlPointer.SelectNodeTextOrReportError("FacName"),
                                       xmlPointer.SelectNodeTextOrReportError("LocName"),
                                       xmlPointer.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = flp.ToString();

                    xmlPointer = xmlPointer.SelectSingleNode("FreqType");
                    if (xmlPointer != null)
                    {
                        this.txtFreqSample.Text = xmlPointer.SelectNodeTextOrReportError("FreqSample");
                        // The position found in ReportSampleFrequencyText becomes the combo index,
                        // while the combo items come from rptFloridaDMRA.Frequencies. Setting the
                        // index fires cmbFreqSample_SelectedIndexChanged, which rewrites the text
                        // box with the Frequencies entry at that position, so the two lists must
                        // line up. Text not found clears the selection, and the guard in that
                        // handler then keeps the stored text.
                        if (ReportingFormula.ReportSampleFrequencyText.Contains(this.txtFreqSample.Text))
                        {
                            this.cmbFreqSample.SelectedIndex = Array.IndexOf(ReportingFormula.ReportSampleFrequencyText, this.txtFreqSample.Text);
                        }
                        else
                        {
                            this.cmbFreqSample.SelectedIndex = -1;
                        }


                        this.txtFreqPermit.Text = xmlPointer.SelectNodeTextOrReportError("FreqPermit");
                        if (ReportingFormula.ReportPermitFrequencyText.Contains(this.txtFreqPermit.Text))
                        {
                            this.cmbFreqPermit.SelectedIndex = Array.IndexOf(ReportingFormula.ReportPermitFrequencyText, this.txtFreqPermit.Text);
                        }
                        else
                        {
                            this.cmbFreqPermit.SelectedIndex = -1;
                        }

                        // The type combos are editable drop-downs, so setting Text shows a stored
                        // value even when it is not among SampleTypes.
                        this.cmbTypeSample.Text = xmlPointer.SelectNodeTextOrReportError("TypeSample");
                        this.cmbTypePermit.Text = xmlPointer.SelectNodeTextOrReportError("TypePermit");
                    }
                }

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes only child nodes that already exist and never creates them. A null ReportSource
        /// returns null. A negative ItemID gives Section[0], which matches nothing because XPath
        /// positions start at 1, so nothing is written. The same document passed in is changed and
        /// returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Get the section for this ItemID.
                XmlNode xmlPointer = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/FreqType");
                if (xmlPointer != null)
                {
                    // Get the node.
                    XmlNode node = xmlPointer.SelectSingleNode("FreqSample");
                    if (node != null)
                    {
                        node.InnerText = this.txtFreqSample.Text;
                    }
                    
                    node = xmlPointer.SelectSingleNode("FreqPermit");
                    if (node != null)
                    {
                        node.InnerText = this.txtFreqPermit.Text;
                    }

                    node = xmlPointer.SelectSingleNode("TypeSample");
                    if (node != null)
                    {
                        node.InnerText = this.cmbTypeSample.Text;
                    }

                    node = xmlPointer.SelectSingleNode("TypePermit");
                    if (node != null)
                    {
                        node.InnerText = this.cmbTypePermit.Text;
                    }
                }
            }

            return ReportSource;
        }

        #endregion

        #region Protected Subs
        private void cmbFreqSample_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 leaves the text box alone, and the upper bound keeps the index inside
            // Frequencies.
            if (this.cmbFreqSample.SelectedIndex > -1 && this.cmbFreqSample.SelectedIndex < rptFloridaDMRA.Frequencies.Length)
            {
                this.txtFreqSample.Text = rptFloridaDMRA.Frequencies[this.cmbFreqSample.SelectedIndex];
            }
        }

        private void cmbFreqPermit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbFreqPermit.SelectedIndex > -1 && this.cmbFreqPermit.SelectedIndex < rptFloridaDMRA.Frequencies.Length)
            {
                this.txtFreqPermit.Text = rptFloridaDMRA.Frequencies[this.cmbFreqPermit.SelectedIndex];
            }
        }

        /// <summary>
        /// Clear does not raise IsLoadingData, so the text changes made here pass through OnUpdate
        /// and can set IsDirty.
        /// </summary>
        public override void Clear()
        {
            this.cmbFreqSample.Text = null;
            this.cmbFreqPermit.Text = null;
            // Index 0 requires rptFloridaDMRA.SampleTypes to have at least one entry.
            this.cmbTypeSample.SelectedIndex = 0;
            this.cmbTypePermit.SelectedIndex = 0;
            this.txtFreqSample.Text = null;
            this.txtFreqPermit.Text = null;
        }
        #endregion

        #region Subs 

        /// <summary>
        /// Both frequency combos hold the same Frequencies array, which lets their
        /// SelectedIndexChanged handlers index that array directly.
        /// </summary>
        void LoadFreqSampleCombo()
        {
            this.cmbFreqSample.Items.Clear();
            this.cmbFreqSample.Items.AddRange(rptFloridaDMRA.Frequencies);
        }

        void LoadFreqPermitCombo()
        {
            this.cmbFreqPermit.Items.Clear();
            this.cmbFreqPermit.Items.AddRange(rptFloridaDMRA.Frequencies);
        }

        void LoadTypeSampleCombo()
        {
            this.cmbTypeSample.Items.Clear();
            this.cmbTypeSample.Items.AddRange(rptFloridaDMRA.SampleTypes);
        }

        void LoadTypePermitCombo()
        {
            this.cmbTypePermit.Items.Clear();
            this.cmbTypePermit.Items.AddRange(rptFloridaDMRA.SampleTypes);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shared by every wired control; it only records that a change happened, and nothing
        /// reaches the XML until UpdateData is called.
        /// </summary>
        void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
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
            // grpbxSampleType
            // 
            this.grpbxSampleType.Controls.Add(this.cmbTypePermit);
            this.grpbxSampleType.Controls.Add(this.cmbTypeSample);
            this.grpbxSampleType.Controls.Add(this.lblTypePermit);
            this.grpbxSampleType.Controls.Add(this.lblTypeSample);
            this.grpbxSampleType.Location = new System.Drawing.Point(15, 245);
            this.grpbxSampleType.Name = "grpbxSampleType";
            this.grpbxSampleType.Size = new System.Drawing.Size(250, 110);
            this.grpbxSampleType.TabIndex = 5;
            this.grpbxSampleType.TabStop = false;
            this.grpbxSampleType.Text = "Sample Type";
            // 
            // cmbTypePermit
            // 
            this.cmbTypePermit.FormattingEnabled = true;
            this.cmbTypePermit.Location = new System.Drawing.Point(14, 77);
            this.cmbTypePermit.Name = "cmbTypePermit";
            this.cmbTypePermit.Size = new System.Drawing.Size(230, 21);
            this.cmbTypePermit.TabIndex = 4;
            // 
            // cmbTypeSample
            // 
            this.cmbTypeSample.FormattingEnabled = true;
            this.cmbTypeSample.Location = new System.Drawing.Point(14, 32);
            this.cmbTypeSample.Name = "cmbTypeSample";
            this.cmbTypeSample.Size = new System.Drawing.Size(230, 21);
            this.cmbTypeSample.TabIndex = 2;
            // 
            // lblTypePermit
            // 
            this.lblTypePermit.AutoSize = true;
            this.lblTypePermit.Location = new System.Drawing.Point(6, 61);
            this.lblTypePermit.Name = "lblTypePermit";
            this.lblTypePermit.Size = new System.Drawing.Size(102, 13);
            this.lblTypePermit.TabIndex = 3;
            this.lblTypePermit.Text = "Permit Requirement:";
            // 
            // lblTypeSample
            // 
            this.lblTypeSample.AutoSize = true;
            this.lblTypeSample.Location = new System.Drawing.Point(6, 16);
            this.lblTypeSample.Name = "lblTypeSample";
            this.lblTypeSample.Size = new System.Drawing.Size(112, 13);
            this.lblTypeSample.TabIndex = 1;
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
            this.grpbxFrequency.TabIndex = 4;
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
            this.txtFreqPermit.TabIndex = 5;
            // 
            // txtFreqSample
            // 
            this.txtFreqSample.Location = new System.Drawing.Point(14, 33);
            this.txtFreqSample.MaxLines = 2;
            this.txtFreqSample.Multiline = true;
            this.txtFreqSample.Name = "txtFreqSample";
            this.txtFreqSample.Size = new System.Drawing.Size(210, 40);
            this.txtFreqSample.TabIndex = 2;
            // 
            // cmbFreqPermit
            // 
            this.cmbFreqPermit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqPermit.DropDownWidth = 200;
            this.cmbFreqPermit.FormattingEnabled = true;
            this.cmbFreqPermit.Location = new System.Drawing.Point(225, 97);
            this.cmbFreqPermit.Name = "cmbFreqPermit";
            this.cmbFreqPermit.Size = new System.Drawing.Size(17, 21);
            this.cmbFreqPermit.TabIndex = 6;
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
            this.cmbFreqSample.TabIndex = 3;
            this.cmbFreqSample.SelectedIndexChanged += new System.EventHandler(this.cmbFreqSample_SelectedIndexChanged);
            // 
            // lblFreqPermit
            // 
            this.lblFreqPermit.AutoSize = true;
            this.lblFreqPermit.Location = new System.Drawing.Point(6, 81);
            this.lblFreqPermit.Name = "lblFreqPermit";
            this.lblFreqPermit.Size = new System.Drawing.Size(102, 13);
            this.lblFreqPermit.TabIndex = 4;
            this.lblFreqPermit.Text = "Permit Requirement:";
            // 
            // lblFreqSample
            // 
            this.lblFreqSample.AutoSize = true;
            this.lblFreqSample.Location = new System.Drawing.Point(6, 16);
            this.lblFreqSample.Name = "lblFreqSample";
            this.lblFreqSample.Size = new System.Drawing.Size(112, 13);
            this.lblFreqSample.TabIndex = 1;
            this.lblFreqSample.Text = "Sample Measurement:";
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
