/*
 * Edits the settings of one report section. LoadData copies the child elements of the chosen
 * Section node of the report XML into text boxes and a 0–10 spinner, and UpdateData writes the
 * values back into the same elements. Every input's change event runs OnUpdate. OnUpdate uses the
 * base dialog's IsLoadingData flag to tell programmatic fills from user edits before it sets
 * IsDirty. The facility/location/parameter triple lives in _flp rather than in its read-only box,
 * so only the picker button, LoadData or Clear change it. UpdateData only overwrites elements that
 * already exist and never creates any.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmParameters.
    /// </summary>
    public class frmParameters : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblParameters;
        private Label lblFLP;
        private ZendeLia.ZendeLiaTextBox atbFLP;
        private Label lblHeader;
        private TextBox txtHeader;
        private TextBox txtPARMCode;
        private Label lblPARMCode;
        private TextBox txtUnits;
        private Label lblUnits;
        private Label lblDecimals;
        private NumericUpDown nupdnDecimals;
        private TextBox txtNoDataText;
        private Label lblNoDataText;
        private TextBox txtPermitRequirement;
        private Label lblPermitRequirement;
        private TextBox txtSampleType;
        private Label lblSampleType;
        private TextBox txtStatisticalBaseCode;
        private Label lblStatisticalBaseCode;
        private TextBox txtMonitoringFrequency;
        private Label lblMonitoringFrequency;
        private TextBox txtDetectionLimit;
        private Label lblDetectionLimit;
        private TextBox txtAnalysisMethod;
        private Label lblAnalysisMethod;
        private TextBox txtSamplingEquipmentUsed;
        private Label lblSamplingEquipmentUsed;
        private TextBox txtSamplesFiltered;
        private Label lblSamplesFiltered;
        public override bool IsListAnchor => true;

        /// <summary>
        /// Holds the FacName, LocName and ParName that UpdateData writes. atbFLP only shows its
        /// ToString(). It starts as an empty FLP, so an UpdateData call before any load or pick
        /// writes that empty object's values.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmParameters()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These handlers can only be attached after InitializeComponent has created the
            // controls. atbFLP is included because the picker sets its Text, and that change must
            // also mark the dialog dirty.
            atbFLP.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtPARMCode.TextChanged += OnUpdate;
            txtNoDataText.TextChanged += OnUpdate;
            nupdnDecimals.ValueChanged += OnUpdate;
            txtPermitRequirement.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            txtSampleType.TextChanged += OnUpdate;
            txtStatisticalBaseCode.TextChanged += OnUpdate;
            txtMonitoringFrequency.TextChanged += OnUpdate;
            txtDetectionLimit.TextChanged += OnUpdate;
            txtAnalysisMethod.TextChanged += OnUpdate;
            txtSamplingEquipmentUsed.TextChanged += OnUpdate;
            txtSamplesFiltered.TextChanged += OnUpdate;
        }

        /// <summary>
        /// Connect ZendeLia controls to controls on the form.
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID, such as -1, disables every control. This runs before the null
            // check, so it happens even when ReportSource is null.
            foreach (var control in Controls)
                ((Control)control).Enabled = ItemID >= 0;
            // XPath positions are 1-based, so ItemID 0 selects Section[1] and ItemID 4 selects
            // Section[5]. If no section exists at that position, the controls keep whatever values
            // they already showed.
            if (ReportSource != null)
            {
                // Setting the controls below raises their change events. This flag makes OnUpdate
                // ignore them, so loading does not count as an edit.
                IsLoadingData = true;

                // Get the data for the specified section.
                var sectionNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section["
                                                                + (ItemID + 1) + "]");

                // Did we find it?
                if (sectionNode != null)
                {
                    // Yes - Get the data.
                    _flp = new ZendeLia.FLP(sectionNode.SelectNodeTextOrReportError("FacName"), sectionNode.SelectNodeTextOrReportError("LocName"), sectionNode.SelectNodeTextOrReportError("ParName"));
                    atbFLP.Text = _flp.ToString();

                    txtHeader.Text = sectionNode.SelectNodeTextOrReportError("Header");

                    txtPARMCode.Text = sectionNode.SelectNodeTextOrReportError("PARMCode");

                    txtNoDataText.Text = sectionNode.SelectNodeTextOrReportError("NoDataText");

                    // If Decimals is missing or not an integer, TryParse leaves decimals at 0. The
                    // spinner's range is 0 to 10, and NumericUpDown throws
                    // ArgumentOutOfRangeException for a stored value such as 12.
                    int.TryParse(sectionNode.SelectNodeTextOrReportError("Decimals"), out int decimals);
                    nupdnDecimals.Value = decimals;

                    txtPermitRequirement.Text = sectionNode.SelectNodeTextOrReportError("PermitRequirement");

                    txtUnits.Text = sectionNode.SelectNodeTextOrReportError("Units");

                    txtSampleType.Text = sectionNode.SelectNodeTextOrReportError("SampleType");

                    txtStatisticalBaseCode.Text = sectionNode.SelectNodeTextOrReportError("StatisticalBaseCode");
 
                    txtMonitoringFrequency.Text = sectionNode.SelectNodeTextOrReportError("MonitoringFrequency");

                    txtDetectionLimit.Text = sectionNode.SelectNodeTextOrReportError("DetectionLimit");

                    txtAnalysisMethod.Text = sectionNode.SelectNodeTextOrReportError("AnalysisMethod");

                    txtSamplingEquipmentUsed.Text = sectionNode.SelectNodeTextOrReportError("SamplingEquipmentUsed");

                    txtSamplesFiltered.Text = sectionNode.SelectNodeTextOrReportError("SamplesFiltered");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update data in report XML with values from controls.
        /// </summary>
        /// <param name="ReportSource"></param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // The document is changed in place and the same reference is returned. A null document
            // is returned as null.
            if (ReportSource != null)
            {
                // Get the data for the specified section.
                var sectionNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section["
                    + (ItemID + 1) + "]");

                if (sectionNode != null)
                {
                    // The three FLP parts come from _flp, not from the display text in atbFLP.
                    var xmlNode = sectionNode.SelectSingleNode("FacName");
                    if (xmlNode != null) xmlNode.InnerText = _flp.FacName;

                    xmlNode = sectionNode.SelectSingleNode("LocName");
                    if (xmlNode != null) xmlNode.InnerText = _flp.LocName;

                    xmlNode = sectionNode.SelectSingleNode("ParName");
                    if (xmlNode != null) xmlNode.InnerText = _flp.ParName;

                    xmlNode = sectionNode.SelectSingleNode("Header");
                    if (xmlNode != null) xmlNode.InnerText = txtHeader.Text;

                    xmlNode = sectionNode.SelectSingleNode("PARMCode");
                    if (xmlNode != null) xmlNode.InnerText = txtPARMCode.Text;

                    xmlNode = sectionNode.SelectSingleNode("NoDataText");
                    if (xmlNode != null) xmlNode.InnerText = txtNoDataText.Text;

                    xmlNode = sectionNode.SelectSingleNode("Decimals");
                    // The spinner holds whole numbers, so this writes text such as "3". LoadData
                    // reads that text back with int.TryParse.
                    if (xmlNode != null) xmlNode.InnerText = nupdnDecimals.Value.ToString();

                    xmlNode = sectionNode.SelectSingleNode("PermitRequirement");
                    if (xmlNode != null) xmlNode.InnerText = txtPermitRequirement.Text;

                    xmlNode = sectionNode.SelectSingleNode("Units");
                    if (xmlNode != null) xmlNode.InnerText = txtUnits.Text;

                    xmlNode = sectionNode.SelectSingleNode("SampleType");
                    if (xmlNode != null) xmlNode.InnerText = txtSampleType.Text;

                    xmlNode = sectionNode.SelectSingleNode("StatisticalBaseCode");
                    if (xmlNode != null) xmlNode.InnerText = txtStatisticalBaseCode.Text;

                    xmlNode = sectionNode.SelectSingleNode("MonitoringFrequency");
                    if (xmlNode != null) xmlNode.InnerText = txtMonitoringFrequency.Text;

                    xmlNode = sectionNode.SelectSingleNode("DetectionLimit");
                    if (xmlNode != null) xmlNode.InnerText = txtDetectionLimit.Text;

                    xmlNode = sectionNode.SelectSingleNode("AnalysisMethod");
                    if (xmlNode != null) xmlNode.InnerText = txtAnalysisMethod.Text;

                    xmlNode = sectionNode.SelectSingleNode("SamplingEquipmentUsed");
                    if (xmlNode != null) xmlNode.InnerText = txtSamplingEquipmentUsed.Text;

                    xmlNode = sectionNode.SelectSingleNode("SamplesFiltered");
                    if (xmlNode != null) xmlNode.InnerText = txtSamplesFiltered.Text;
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not set IsLoadingData. Any box whose text actually changes here runs
            // OnUpdate and can mark the dialog dirty.
            _flp = new ZendeLia.FLP();
            atbFLP.Text = "";
            txtHeader.Text = "";
            txtPARMCode.Text = "";
            txtNoDataText.Text = "";
            nupdnDecimals.Value = 0;
            txtPermitRequirement.Text = "";
            txtUnits.Text = "";
            txtSampleType.Text = "";
            txtStatisticalBaseCode.Text = "";
            txtMonitoringFrequency.Text = "";
            txtDetectionLimit.Text = "";
            txtAnalysisMethod.Text = "";
            txtSamplingEquipmentUsed.Text = "";
            txtSamplesFiltered.Text = "";
        }

        /// <summary>
        /// GetFLP is given the current triple. A null result is treated as no choice and changes
        /// nothing.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            var returnedFP = GetFLP(_flp);
            if (returnedFP != null)
            {
                // A new pick also overwrites Header, Units and Decimals with the parameter's own
                // values, replacing any text the user typed there. The Decimal value must fall
                // within the spinner's 0–10 range.
                _flp = returnedFP;
                atbFLP.Text = _flp.ToString();
                txtHeader.Text = _flp.ParDesc;
                txtUnits.Text = _flp.Units;
                nupdnDecimals.Value = _flp.Decimal;
            }
        }

        /// <summary>
        /// Every input control shares this handler. It only ever sets IsDirty and never clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources. The base Dispose still runs for the
            // form's child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. It limits nupdnDecimals to a maximum of 10, makes atbFLP
        /// read-only in Modal mode, and wires atbFLP's button to the picker handler.
        /// BeginInit/EndInit bracket the spinner's property setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblParameters = new System.Windows.Forms.Label();
            this.lblFLP = new System.Windows.Forms.Label();
            this.atbFLP = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.txtPARMCode = new System.Windows.Forms.TextBox();
            this.lblPARMCode = new System.Windows.Forms.Label();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.nupdnDecimals = new System.Windows.Forms.NumericUpDown();
            this.txtNoDataText = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.txtPermitRequirement = new System.Windows.Forms.TextBox();
            this.lblPermitRequirement = new System.Windows.Forms.Label();
            this.txtSampleType = new System.Windows.Forms.TextBox();
            this.lblSampleType = new System.Windows.Forms.Label();
            this.txtStatisticalBaseCode = new System.Windows.Forms.TextBox();
            this.lblStatisticalBaseCode = new System.Windows.Forms.Label();
            this.txtMonitoringFrequency = new System.Windows.Forms.TextBox();
            this.lblMonitoringFrequency = new System.Windows.Forms.Label();
            this.txtDetectionLimit = new System.Windows.Forms.TextBox();
            this.lblDetectionLimit = new System.Windows.Forms.Label();
            this.txtAnalysisMethod = new System.Windows.Forms.TextBox();
            this.lblAnalysisMethod = new System.Windows.Forms.Label();
            this.txtSamplingEquipmentUsed = new System.Windows.Forms.TextBox();
            this.lblSamplingEquipmentUsed = new System.Windows.Forms.Label();
            this.txtSamplesFiltered = new System.Windows.Forms.TextBox();
            this.lblSamplesFiltered = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimals)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new System.Drawing.Point(12, 9);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(60, 13);
            this.lblParameters.TabIndex = 0;
            this.lblParameters.Text = "Parameters";
            // 
            // lblFLP
            // 
            this.lblFLP.AutoSize = true;
            this.lblFLP.Location = new System.Drawing.Point(15, 35);
            this.lblFLP.Name = "lblFLP";
            this.lblFLP.Size = new System.Drawing.Size(137, 13);
            this.lblFLP.TabIndex = 1;
            this.lblFLP.Text = "Facility:Location:Parameter:";
            // 
            // atbFLP
            // 
            this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLP.Location = new System.Drawing.Point(23, 51);
            this.atbFLP.Name = "atbFLP";
            this.atbFLP.ReadOnly = true;
            this.atbFLP.Size = new System.Drawing.Size(337, 20);
            this.atbFLP.TabIndex = 2;
            this.atbFLP.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 76);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(23, 92);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(337, 20);
            this.txtHeader.TabIndex = 4;
            // 
            // txtPARMCode
            // 
            this.txtPARMCode.Location = new System.Drawing.Point(23, 133);
            this.txtPARMCode.Name = "txtPARMCode";
            this.txtPARMCode.Size = new System.Drawing.Size(150, 20);
            this.txtPARMCode.TabIndex = 6;
            // 
            // lblPARMCode
            // 
            this.lblPARMCode.AutoSize = true;
            this.lblPARMCode.Location = new System.Drawing.Point(15, 117);
            this.lblPARMCode.Name = "lblPARMCode";
            this.lblPARMCode.Size = new System.Drawing.Size(69, 13);
            this.lblPARMCode.TabIndex = 5;
            this.lblPARMCode.Text = "PARM Code:";
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(198, 215);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(80, 20);
            this.txtUnits.TabIndex = 14;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(190, 199);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(34, 13);
            this.lblUnits.TabIndex = 13;
            this.lblUnits.Text = "Units:";
            // 
            // lblDecimals
            // 
            this.lblDecimals.AutoSize = true;
            this.lblDecimals.Location = new System.Drawing.Point(190, 158);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(53, 13);
            this.lblDecimals.TabIndex = 9;
            this.lblDecimals.Text = "Decimals:";
            // 
            // nupdnDecimals
            // 
            this.nupdnDecimals.Location = new System.Drawing.Point(198, 174);
            this.nupdnDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimals.Name = "nupdnDecimals";
            this.nupdnDecimals.Size = new System.Drawing.Size(50, 20);
            this.nupdnDecimals.TabIndex = 10;
            // 
            // txtNoDataText
            // 
            this.txtNoDataText.Location = new System.Drawing.Point(23, 174);
            this.txtNoDataText.Name = "txtNoDataText";
            this.txtNoDataText.Size = new System.Drawing.Size(150, 20);
            this.txtNoDataText.TabIndex = 8;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(15, 158);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(74, 13);
            this.lblNoDataText.TabIndex = 7;
            this.lblNoDataText.Text = "No Data Text:";
            // 
            // txtPermitRequirement
            // 
            this.txtPermitRequirement.Location = new System.Drawing.Point(23, 215);
            this.txtPermitRequirement.Name = "txtPermitRequirement";
            this.txtPermitRequirement.Size = new System.Drawing.Size(150, 20);
            this.txtPermitRequirement.TabIndex = 12;
            // 
            // lblPermitRequirement
            // 
            this.lblPermitRequirement.AutoSize = true;
            this.lblPermitRequirement.Location = new System.Drawing.Point(15, 199);
            this.lblPermitRequirement.Name = "lblPermitRequirement";
            this.lblPermitRequirement.Size = new System.Drawing.Size(102, 13);
            this.lblPermitRequirement.TabIndex = 11;
            this.lblPermitRequirement.Text = "Permit Requirement:";
            // 
            // txtSampleType
            // 
            this.txtSampleType.Location = new System.Drawing.Point(23, 256);
            this.txtSampleType.Name = "txtSampleType";
            this.txtSampleType.Size = new System.Drawing.Size(150, 20);
            this.txtSampleType.TabIndex = 16;
            // 
            // lblSampleType
            // 
            this.lblSampleType.AutoSize = true;
            this.lblSampleType.Location = new System.Drawing.Point(15, 240);
            this.lblSampleType.Name = "lblSampleType";
            this.lblSampleType.Size = new System.Drawing.Size(72, 13);
            this.lblSampleType.TabIndex = 15;
            this.lblSampleType.Text = "Sample Type:";
            // 
            // txtStatisticalBaseCode
            // 
            this.txtStatisticalBaseCode.Location = new System.Drawing.Point(23, 297);
            this.txtStatisticalBaseCode.Name = "txtStatisticalBaseCode";
            this.txtStatisticalBaseCode.Size = new System.Drawing.Size(150, 20);
            this.txtStatisticalBaseCode.TabIndex = 18;
            // 
            // lblStatisticalBaseCode
            // 
            this.lblStatisticalBaseCode.AutoSize = true;
            this.lblStatisticalBaseCode.Location = new System.Drawing.Point(15, 281);
            this.lblStatisticalBaseCode.Name = "lblStatisticalBaseCode";
            this.lblStatisticalBaseCode.Size = new System.Drawing.Size(110, 13);
            this.lblStatisticalBaseCode.TabIndex = 17;
            this.lblStatisticalBaseCode.Text = "Statistical Base Code:";
            // 
            // txtMonitoringFrequency
            // 
            this.txtMonitoringFrequency.Location = new System.Drawing.Point(23, 338);
            this.txtMonitoringFrequency.Name = "txtMonitoringFrequency";
            this.txtMonitoringFrequency.Size = new System.Drawing.Size(150, 20);
            this.txtMonitoringFrequency.TabIndex = 20;
            // 
            // lblMonitoringFrequency
            // 
            this.lblMonitoringFrequency.AutoSize = true;
            this.lblMonitoringFrequency.Location = new System.Drawing.Point(15, 322);
            this.lblMonitoringFrequency.Name = "lblMonitoringFrequency";
            this.lblMonitoringFrequency.Size = new System.Drawing.Size(112, 13);
            this.lblMonitoringFrequency.TabIndex = 19;
            this.lblMonitoringFrequency.Text = "Monitoring Frequency:";
            // 
            // txtDetectionLimit
            // 
            this.txtDetectionLimit.Location = new System.Drawing.Point(23, 379);
            this.txtDetectionLimit.Name = "txtDetectionLimit";
            this.txtDetectionLimit.Size = new System.Drawing.Size(150, 20);
            this.txtDetectionLimit.TabIndex = 22;
            // 
            // lblDetectionLimit
            // 
            this.lblDetectionLimit.AutoSize = true;
            this.lblDetectionLimit.Location = new System.Drawing.Point(15, 363);
            this.lblDetectionLimit.Name = "lblDetectionLimit";
            this.lblDetectionLimit.Size = new System.Drawing.Size(80, 13);
            this.lblDetectionLimit.TabIndex = 21;
            this.lblDetectionLimit.Text = "Detection Limit:";
            // 
            // txtAnalysisMethod
            // 
            this.txtAnalysisMethod.Location = new System.Drawing.Point(23, 420);
            this.txtAnalysisMethod.Name = "txtAnalysisMethod";
            this.txtAnalysisMethod.Size = new System.Drawing.Size(150, 20);
            this.txtAnalysisMethod.TabIndex = 24;
            // 
            // lblAnalysisMethod
            // 
            this.lblAnalysisMethod.AutoSize = true;
            this.lblAnalysisMethod.Location = new System.Drawing.Point(15, 404);
            this.lblAnalysisMethod.Name = "lblAnalysisMethod";
            this.lblAnalysisMethod.Size = new System.Drawing.Size(87, 13);
            this.lblAnalysisMethod.TabIndex = 23;
            this.lblAnalysisMethod.Text = "Analysis Method:";
            // 
            // txtSamplingEquipmentUsed
            // 
            this.txtSamplingEquipmentUsed.Location = new System.Drawing.Point(23, 461);
            this.txtSamplingEquipmentUsed.Name = "txtSamplingEquipmentUsed";
            this.txtSamplingEquipmentUsed.Size = new System.Drawing.Size(150, 20);
            this.txtSamplingEquipmentUsed.TabIndex = 26;
            // 
            // lblSamplingEquipmentUsed
            // 
            this.lblSamplingEquipmentUsed.AutoSize = true;
            this.lblSamplingEquipmentUsed.Location = new System.Drawing.Point(15, 445);
            this.lblSamplingEquipmentUsed.Name = "lblSamplingEquipmentUsed";
            this.lblSamplingEquipmentUsed.Size = new System.Drawing.Size(134, 13);
            this.lblSamplingEquipmentUsed.TabIndex = 25;
            this.lblSamplingEquipmentUsed.Text = "Sampling Equipment Used:";
            // 
            // txtSamplesFiltered
            // 
            this.txtSamplesFiltered.Location = new System.Drawing.Point(23, 502);
            this.txtSamplesFiltered.Name = "txtSamplesFiltered";
            this.txtSamplesFiltered.Size = new System.Drawing.Size(150, 20);
            this.txtSamplesFiltered.TabIndex = 28;
            // 
            // lblSamplesFiltered
            // 
            this.lblSamplesFiltered.AutoSize = true;
            this.lblSamplesFiltered.Location = new System.Drawing.Point(15, 486);
            this.lblSamplesFiltered.Name = "lblSamplesFiltered";
            this.lblSamplesFiltered.Size = new System.Drawing.Size(126, 13);
            this.lblSamplesFiltered.TabIndex = 27;
            this.lblSamplesFiltered.Text = "Samples Filtered (L/F/N):";
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSamplesFiltered);
            this.Controls.Add(this.lblSamplesFiltered);
            this.Controls.Add(this.txtSamplingEquipmentUsed);
            this.Controls.Add(this.lblSamplingEquipmentUsed);
            this.Controls.Add(this.txtAnalysisMethod);
            this.Controls.Add(this.lblAnalysisMethod);
            this.Controls.Add(this.txtDetectionLimit);
            this.Controls.Add(this.lblDetectionLimit);
            this.Controls.Add(this.txtMonitoringFrequency);
            this.Controls.Add(this.lblMonitoringFrequency);
            this.Controls.Add(this.txtStatisticalBaseCode);
            this.Controls.Add(this.lblStatisticalBaseCode);
            this.Controls.Add(this.txtSampleType);
            this.Controls.Add(this.lblSampleType);
            this.Controls.Add(this.txtPermitRequirement);
            this.Controls.Add(this.lblPermitRequirement);
            this.Controls.Add(this.txtNoDataText);
            this.Controls.Add(this.lblNoDataText);
            this.Controls.Add(this.nupdnDecimals);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtPARMCode);
            this.Controls.Add(this.lblPARMCode);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbFLP);
            this.Controls.Add(this.lblFLP);
            this.Controls.Add(this.lblParameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimals)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
