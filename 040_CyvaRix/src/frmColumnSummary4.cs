/*
 * Edits the settings of one report column held under the "CyvaRix/Data/Column4" node of an XML
 * report document. LoadData copies that node's child values into the checkboxes and text boxes,
 * and UpdateData writes the controls back into the same child nodes and returns the same document.
 * Flags are stored as the text "1" or "0". The constructor routes every data control's change
 * event to OnUpdate, which marks the dialog dirty unless IsLoadingData is set, so LoadData's own
 * writes to the controls do not count as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Gets IsLoadingData, IsDirty and the overridable LoadData, UpdateData and Clear members from
    /// baseReportDialog.
    /// </summary>
    public class frmColumnSummary4 : baseReportDialog
    {
        private IContainer components;
        private Label lblColumnSummary;
        private Label lblLocationParameter;
        private Button btnBlank;
        private TextBox txtLocationParameter;
        private GroupBox grpbxSummaries;
        private Label lblLimits;
        private Label lblShow;
        private TextBox txtWeeklyAvgLimit;
        private TextBox txtDailyMinLimit;
        private TextBox txtDailyMaxLimit;
        private TextBox txtMonthlyAvgLimit;
        private CheckBox chkbxWeeklyAvg;
        private CheckBox chkbxDailyMin;
        private CheckBox chkbxDailyMax;
        private CheckBox chkbxMonthlyAvg;
        private CheckBox chkbxBlanksAsZero;
        private Label lblLimitOfDetection;
        private TextBox txtLimitOfDetection;
        private Label lblLimitOfQuantitation;
        private TextBox txtLimitOfQuantitation;
        private CheckBox chkbxQCExceedance;
        private Label lblLabCertNo;
        private TextBox txtLabCertNo;

        public frmColumnSummary4()
        {
            // Creates the controls, so it must run before the handlers below are attached.
            InitializeComponent();

            // The read-only location box is hooked too, so only LoadData changes it, and that
            // happens while IsLoadingData is true.
            txtLocationParameter.TextChanged += OnUpdate;
            chkbxMonthlyAvg.CheckedChanged += OnUpdate;
            txtMonthlyAvgLimit.TextChanged += OnUpdate;
            chkbxBlanksAsZero.CheckedChanged += OnUpdate;
            chkbxDailyMax.CheckedChanged += OnUpdate;
            txtDailyMaxLimit.TextChanged += OnUpdate;
            chkbxDailyMin.CheckedChanged += OnUpdate;
            txtDailyMinLimit.TextChanged += OnUpdate;
            chkbxWeeklyAvg.CheckedChanged += OnUpdate;
            txtWeeklyAvgLimit.TextChanged += OnUpdate;
            txtLimitOfDetection.TextChanged += OnUpdate;
            txtLimitOfQuantitation.TextChanged += OnUpdate;
            chkbxQCExceedance.CheckedChanged += OnUpdate;
            txtLabCertNo.TextChanged += OnUpdate;
        }

        /// <summary>
        /// Does nothing when the document is null. When the Column4 node is absent, the controls
        /// keep their current values.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if( ReportSource != null ) {
                // Set before any control is written, so the TextChanged and CheckedChanged events
                // raised by these assignments do not set IsDirty.
                this.IsLoadingData = true;

                // The path is matched from the document node, so the root element must be named
                // CyvaRix.
                XmlNode refXMLNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");

                if(refXMLNode != null) {
                    // The facility, location and parameter names are combined into an FLP, and its
                    // ToString is the only form shown in the read-only box.
                    FLP dataflp = new FLP(refXMLNode.SelectNodeTextOrReportError("FacName"),
                        refXMLNode.SelectNodeTextOrReportError("LocName"), refXMLNode.SelectNodeTextOrReportError("ParName"));

                    txtLocationParameter.Text = dataflp.ToString();
                    // Only the exact text "1" checks the box. For example, "0", "true" or empty
                    // text all leave it unchecked.
                    chkbxMonthlyAvg.Checked = (refXMLNode.SelectNodeTextOrReportError("MonthAvg") == "1");
                    txtMonthlyAvgLimit.Text = refXMLNode.SelectNodeTextOrReportError("MonthAvgLimit");

                    chkbxBlanksAsZero.Checked = (refXMLNode.SelectNodeTextOrReportError("BlanksAsZero") == "1");

                    chkbxDailyMax.Checked = (refXMLNode.SelectNodeTextOrReportError("DailyMax") == "1");
                    txtDailyMaxLimit.Text = refXMLNode.SelectNodeTextOrReportError("DailyMaxLimit");

                    chkbxDailyMin.Checked = (refXMLNode.SelectNodeTextOrReportError("DailyMin") == "1");
                    txtDailyMinLimit.Text = refXMLNode.SelectNodeTextOrReportError("DailyMinLimit");

                    chkbxWeeklyAvg.Checked = (refXMLNode.SelectNodeTextOrReportError("WeeklyAvg") == "1");
                    txtWeeklyAvgLimit.Text = refXMLNode.SelectNodeTextOrReportError("WeeklyAvgLimit");

                    txtLimitOfDetection.Text = refXMLNode.SelectNodeTextOrReportError("LimitOfDetection");
                    txtLimitOfQuantitation.Text = refXMLNode.SelectNodeTextOrReportError("LimitOfQuantitation");
                    chkbxQCExceedance.Checked = (refXMLNode.SelectNodeTextOrReportError("QCExceedance") == "1");
                    txtLabCertNo.Text = refXMLNode.SelectNodeTextOrReportError("LabCertificationNo");
                }

                // Cleared after all the assignments, so any change made from now on marks the
                // dialog dirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Edits the passed document in place and returns that same instance, including when it is
        /// null or has no Column4 node. The facility, location and parameter names are never
        /// written back.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if( ReportSource != null ) {

                XmlNode refXMLNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");

                if (refXMLNode != null)
                {

                    // The same variable is reused for each child node. A node that does not exist
                    // is skipped and is not created.
                    XmlNode refNode = refXMLNode.SelectSingleNode("MonthAvg");
                    if (refNode != null)
                    {
                        // Written as "1" or "0", so a round trip through LoadData restores the
                        // same checkbox state.
                        refNode.InnerText = chkbxMonthlyAvg.Checked ? "1" : "0";
                    }
                    refNode = refXMLNode.SelectSingleNode("MonthAvgLimit");
                    if (refNode != null)
                    {
                        // Limit text is stored exactly as typed, with no numeric parsing.
                        refNode.InnerText = txtMonthlyAvgLimit.Text;
                    }
                    refNode = refXMLNode.SelectSingleNode("BlanksAsZero");
                    if (refNode != null)
                    {
                        refNode.InnerText = chkbxBlanksAsZero.Checked ? "1" : "0";
                    }
                    refNode = refXMLNode.SelectSingleNode("DailyMax");
                    if (refNode != null)
                    {
                        refNode.InnerText = chkbxDailyMax.Checked ? "1" : "0";
                    }
                    refNode = refXMLNode.SelectSingleNode("DailyMaxLimit");
                    if (refNode != null)
                    {
                        refNode.InnerText = txtDailyMaxLimit.Text;
                    }
                    refNode = refXMLNode.SelectSingleNode("DailyMin");
                    if (refNode != null)
                    {
                        refNode.InnerText = chkbxDailyMin.Checked ? "1" : "0";
                    }
                    refNode = refXMLNode.SelectSingleNode("DailyMinLimit");
                    if (refNode != null)
                    {
                        refNode.InnerText = txtDailyMinLimit.Text;
                    }
                    refNode = refXMLNode.SelectSingleNode("WeeklyAvg");
                    if (refNode != null)
                    {
                        refNode.InnerText = chkbxWeeklyAvg.Checked ? "1" : "0";
                    }
                    refNode = refXMLNode.SelectSingleNode("WeeklyAvgLimit");
                    if (refNode != null)
                    {
                        refNode.InnerText = txtWeeklyAvgLimit.Text;
                    }

                    // These three text values and the QC flag follow the same pattern as the
                    // summary fields above.
                    refNode = refXMLNode.SelectSingleNode("LimitOfDetection");
                    if (refNode != null)
                    {
                        refNode.InnerText = txtLimitOfDetection.Text;
                    }
                    refNode = refXMLNode.SelectSingleNode("LimitOfQuantitation");
                    if (refNode != null)
                    {
                        refNode.InnerText = txtLimitOfQuantitation.Text;
                    }
                    refNode = refXMLNode.SelectSingleNode("QCExceedance");
                    if (refNode != null)
                    {
                        refNode.InnerText = chkbxQCExceedance.Checked ? "1" : "0";
                    }
                    refNode = refXMLNode.SelectSingleNode("LabCertificationNo");
                    if (refNode != null)
                    {
                        refNode.InnerText = txtLabCertNo.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Resets only the four summary checkboxes, their limit boxes and the blanks-as-zero box.
        /// The location, LOD, quantitation, QC and lab certificate values stay as they are.
        /// IsLoadingData is not set here, so any control that actually changes marks the dialog
        /// dirty.
        /// </summary>
        public override void Clear()
        {
            chkbxMonthlyAvg.Checked = false;
            txtMonthlyAvgLimit.Text = null;
            chkbxBlanksAsZero.Checked = false;
            chkbxDailyMax.Checked = false;
            txtDailyMaxLimit.Text = null;
            chkbxDailyMin.Checked = false;
            txtDailyMinLimit.Text = null;
            chkbxWeeklyAvg.Checked = false;
            txtWeeklyAvgLimit.Text = null;
        }

        /// <summary>
        /// Wired to the Blank button in InitializeComponent.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared by every data control. It only ever sets IsDirty to true, so clearing the flag is
        /// left to other code.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        /// <summary>
        /// Releases the designer container when it is present, then lets the base class dispose the
        /// form.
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
        /// Lays out the form. Inside the Summaries group, each checkbox at x=10 pairs with a limit
        /// box at x=140 on the same row, and the blanks-as-zero box sits on the monthly row. The
        /// form itself is borderless, with no control box or size grip.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumnSummary = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnBlank = new System.Windows.Forms.Button();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxSummaries = new System.Windows.Forms.GroupBox();
            this.chkbxBlanksAsZero = new System.Windows.Forms.CheckBox();
            this.lblLimits = new System.Windows.Forms.Label();
            this.lblShow = new System.Windows.Forms.Label();
            this.txtWeeklyAvgLimit = new System.Windows.Forms.TextBox();
            this.txtDailyMinLimit = new System.Windows.Forms.TextBox();
            this.txtDailyMaxLimit = new System.Windows.Forms.TextBox();
            this.txtMonthlyAvgLimit = new System.Windows.Forms.TextBox();
            this.chkbxWeeklyAvg = new System.Windows.Forms.CheckBox();
            this.chkbxDailyMin = new System.Windows.Forms.CheckBox();
            this.chkbxDailyMax = new System.Windows.Forms.CheckBox();
            this.chkbxMonthlyAvg = new System.Windows.Forms.CheckBox();
            this.lblLimitOfDetection = new System.Windows.Forms.Label();
            this.txtLimitOfDetection = new System.Windows.Forms.TextBox();
            this.lblLimitOfQuantitation = new System.Windows.Forms.Label();
            this.txtLimitOfQuantitation = new System.Windows.Forms.TextBox();
            this.chkbxQCExceedance = new System.Windows.Forms.CheckBox();
            this.lblLabCertNo = new System.Windows.Forms.Label();
            this.txtLabCertNo = new System.Windows.Forms.TextBox();
            this.grpbxSummaries.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumnSummary
            // 
            this.lblColumnSummary.AutoSize = true;
            this.lblColumnSummary.Location = new System.Drawing.Point(12, 9);
            this.lblColumnSummary.Name = "lblColumnSummary";
            this.lblColumnSummary.Size = new System.Drawing.Size(97, 13);
            this.lblColumnSummary.TabIndex = 0;
            this.lblColumnSummary.Text = "Column 4 Summary";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnBlank
            // 
            this.btnBlank.Location = new System.Drawing.Point(305, 9);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(55, 23);
            this.btnBlank.TabIndex = 10;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(20, 76);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxSummaries
            // 
            this.grpbxSummaries.Controls.Add(this.chkbxBlanksAsZero);
            this.grpbxSummaries.Controls.Add(this.lblLimits);
            this.grpbxSummaries.Controls.Add(this.lblShow);
            this.grpbxSummaries.Controls.Add(this.txtWeeklyAvgLimit);
            this.grpbxSummaries.Controls.Add(this.txtDailyMinLimit);
            this.grpbxSummaries.Controls.Add(this.txtDailyMaxLimit);
            this.grpbxSummaries.Controls.Add(this.txtMonthlyAvgLimit);
            this.grpbxSummaries.Controls.Add(this.chkbxWeeklyAvg);
            this.grpbxSummaries.Controls.Add(this.chkbxDailyMin);
            this.grpbxSummaries.Controls.Add(this.chkbxDailyMax);
            this.grpbxSummaries.Controls.Add(this.chkbxMonthlyAvg);
            this.grpbxSummaries.Location = new System.Drawing.Point(15, 120);
            this.grpbxSummaries.Name = "grpbxSummaries";
            this.grpbxSummaries.Size = new System.Drawing.Size(345, 150);
            this.grpbxSummaries.TabIndex = 1;
            this.grpbxSummaries.TabStop = false;
            this.grpbxSummaries.Text = "Summaries";
            // 
            // chkbxBlanksAsZero
            // 
            this.chkbxBlanksAsZero.AutoSize = true;
            this.chkbxBlanksAsZero.Location = new System.Drawing.Point(231, 43);
            this.chkbxBlanksAsZero.Name = "chkbxBlanksAsZero";
            this.chkbxBlanksAsZero.Size = new System.Drawing.Size(96, 17);
            this.chkbxBlanksAsZero.TabIndex = 3;
            this.chkbxBlanksAsZero.Text = "Blanks equal 0";
            this.chkbxBlanksAsZero.UseVisualStyleBackColor = true;
            // 
            // lblLimits
            // 
            this.lblLimits.AutoSize = true;
            this.lblLimits.Location = new System.Drawing.Point(137, 25);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new System.Drawing.Size(36, 13);
            this.lblLimits.TabIndex = 2;
            this.lblLimits.Text = "Limits:";
            // 
            // lblShow
            // 
            this.lblShow.AutoSize = true;
            this.lblShow.Location = new System.Drawing.Point(7, 25);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(37, 13);
            this.lblShow.TabIndex = 1;
            this.lblShow.Text = "Show:";
            // 
            // txtWeeklyAvgLimit
            // 
            this.txtWeeklyAvgLimit.Location = new System.Drawing.Point(140, 119);
            this.txtWeeklyAvgLimit.Name = "txtWeeklyAvgLimit";
            this.txtWeeklyAvgLimit.Size = new System.Drawing.Size(80, 20);
            this.txtWeeklyAvgLimit.TabIndex = 9;
            // 
            // txtDailyMinLimit
            // 
            this.txtDailyMinLimit.Location = new System.Drawing.Point(140, 93);
            this.txtDailyMinLimit.Name = "txtDailyMinLimit";
            this.txtDailyMinLimit.Size = new System.Drawing.Size(80, 20);
            this.txtDailyMinLimit.TabIndex = 7;
            // 
            // txtDailyMaxLimit
            // 
            this.txtDailyMaxLimit.Location = new System.Drawing.Point(140, 67);
            this.txtDailyMaxLimit.Name = "txtDailyMaxLimit";
            this.txtDailyMaxLimit.Size = new System.Drawing.Size(80, 20);
            this.txtDailyMaxLimit.TabIndex = 5;
            // 
            // txtMonthlyAvgLimit
            // 
            this.txtMonthlyAvgLimit.Location = new System.Drawing.Point(140, 41);
            this.txtMonthlyAvgLimit.Name = "txtMonthlyAvgLimit";
            this.txtMonthlyAvgLimit.Size = new System.Drawing.Size(80, 20);
            this.txtMonthlyAvgLimit.TabIndex = 2;
            // 
            // chkbxWeeklyAvg
            // 
            this.chkbxWeeklyAvg.AutoSize = true;
            this.chkbxWeeklyAvg.Location = new System.Drawing.Point(10, 121);
            this.chkbxWeeklyAvg.Name = "chkbxWeeklyAvg";
            this.chkbxWeeklyAvg.Size = new System.Drawing.Size(105, 17);
            this.chkbxWeeklyAvg.TabIndex = 8;
            this.chkbxWeeklyAvg.Text = "Weekly Average";
            this.chkbxWeeklyAvg.UseVisualStyleBackColor = true;
            // 
            // chkbxDailyMin
            // 
            this.chkbxDailyMin.AutoSize = true;
            this.chkbxDailyMin.Location = new System.Drawing.Point(10, 95);
            this.chkbxDailyMin.Name = "chkbxDailyMin";
            this.chkbxDailyMin.Size = new System.Drawing.Size(93, 17);
            this.chkbxDailyMin.TabIndex = 6;
            this.chkbxDailyMin.Text = "Daily Minimum";
            this.chkbxDailyMin.UseVisualStyleBackColor = true;
            // 
            // chkbxDailyMax
            // 
            this.chkbxDailyMax.AutoSize = true;
            this.chkbxDailyMax.Location = new System.Drawing.Point(10, 69);
            this.chkbxDailyMax.Name = "chkbxDailyMax";
            this.chkbxDailyMax.Size = new System.Drawing.Size(96, 17);
            this.chkbxDailyMax.TabIndex = 4;
            this.chkbxDailyMax.Text = "Daily Maximum";
            this.chkbxDailyMax.UseVisualStyleBackColor = true;
            // 
            // chkbxMonthlyAvg
            // 
            this.chkbxMonthlyAvg.AutoSize = true;
            this.chkbxMonthlyAvg.Location = new System.Drawing.Point(10, 43);
            this.chkbxMonthlyAvg.Name = "chkbxMonthlyAvg";
            this.chkbxMonthlyAvg.Size = new System.Drawing.Size(106, 17);
            this.chkbxMonthlyAvg.TabIndex = 1;
            this.chkbxMonthlyAvg.Text = "Monthly Average";
            this.chkbxMonthlyAvg.UseVisualStyleBackColor = true;
            // 
            // lblLimitOfDetection
            // 
            this.lblLimitOfDetection.AutoSize = true;
            this.lblLimitOfDetection.Location = new System.Drawing.Point(12, 290);
            this.lblLimitOfDetection.Name = "lblLimitOfDetection";
            this.lblLimitOfDetection.Size = new System.Drawing.Size(123, 13);
            this.lblLimitOfDetection.TabIndex = 2;
            this.lblLimitOfDetection.Text = "Limit of Detection (LOD):";
            // 
            // txtLimitOfDetection
            // 
            this.txtLimitOfDetection.Location = new System.Drawing.Point(20, 306);
            this.txtLimitOfDetection.Name = "txtLimitOfDetection";
            this.txtLimitOfDetection.Size = new System.Drawing.Size(100, 20);
            this.txtLimitOfDetection.TabIndex = 2;
            // 
            // lblLimitOfQuantitation
            // 
            this.lblLimitOfQuantitation.AutoSize = true;
            this.lblLimitOfQuantitation.Location = new System.Drawing.Point(12, 334);
            this.lblLimitOfQuantitation.Name = "lblLimitOfQuantitation";
            this.lblLimitOfQuantitation.Size = new System.Drawing.Size(103, 13);
            this.lblLimitOfQuantitation.TabIndex = 3;
            this.lblLimitOfQuantitation.Text = "Limit of Quantitation:";
            // 
            // txtLimitOfQuantitation
            // 
            this.txtLimitOfQuantitation.Location = new System.Drawing.Point(20, 350);
            this.txtLimitOfQuantitation.Name = "txtLimitOfQuantitation";
            this.txtLimitOfQuantitation.Size = new System.Drawing.Size(100, 20);
            this.txtLimitOfQuantitation.TabIndex = 3;
            // 
            // chkbxQCExceedance
            // 
            this.chkbxQCExceedance.AutoSize = true;
            this.chkbxQCExceedance.Location = new System.Drawing.Point(15, 381);
            this.chkbxQCExceedance.Name = "chkbxQCExceedance";
            this.chkbxQCExceedance.Size = new System.Drawing.Size(104, 17);
            this.chkbxQCExceedance.TabIndex = 4;
            this.chkbxQCExceedance.Text = "QC Exceedance";
            this.chkbxQCExceedance.UseVisualStyleBackColor = true;
            // 
            // lblLabCertNo
            // 
            this.lblLabCertNo.AutoSize = true;
            this.lblLabCertNo.Location = new System.Drawing.Point(12, 406);
            this.lblLabCertNo.Name = "lblLabCertNo";
            this.lblLabCertNo.Size = new System.Drawing.Size(106, 13);
            this.lblLabCertNo.TabIndex = 5;
            this.lblLabCertNo.Text = "Lab Certification No.:";
            // 
            // txtLabCertNo
            // 
            this.txtLabCertNo.Location = new System.Drawing.Point(20, 422);
            this.txtLabCertNo.Name = "txtLabCertNo";
            this.txtLabCertNo.Size = new System.Drawing.Size(100, 20);
            this.txtLabCertNo.TabIndex = 5;
            // 
            // frmColumnSummary4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtLabCertNo);
            this.Controls.Add(this.lblLabCertNo);
            this.Controls.Add(this.chkbxQCExceedance);
            this.Controls.Add(this.txtLimitOfQuantitation);
            this.Controls.Add(this.lblLimitOfQuantitation);
            this.Controls.Add(this.txtLimitOfDetection);
            this.Controls.Add(this.lblLimitOfDetection);
            this.Controls.Add(this.grpbxSummaries);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblColumnSummary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnSummary4";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnSummary4";
            this.grpbxSummaries.ResumeLayout(false);
            this.grpbxSummaries.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
