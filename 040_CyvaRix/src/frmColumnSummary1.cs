/*
 * Edits the settings of the first report column held in an XML document. LoadData copies values
 * from the CyvaRix/Data/Column1 node into text boxes and check boxes, and UpdateData writes them
 * back into that same node, storing each flag as the text "1" or "0". The constructor wires every
 * editable control to OnUpdate. OnUpdate marks the dialog dirty only while IsLoadingData is off,
 * so filling the controls from XML does not count as a user edit. The Blank button calls Clear,
 * which resets the editable fields but leaves the location text alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary control for WisconsinWDLFReport reports.
    /// </summary>
    public class frmColumnSummary1 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Disposed in Dispose when set, but InitializeComponent never assigns it, so it stays null
        /// here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblColumnSummary;
        private Label lblLocationParameter;        
        /// <summary>
        /// Its Click event is wired to btnBlank_Click, which empties the editable fields through
        /// Clear.
        /// </summary>
        private Button btnBlank;
        /// <summary>
        /// Read-only display built from the facility, location and parameter names in LoadData;
        /// UpdateData never writes it back and Clear never resets it.
        /// </summary>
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
        
        /// <summary>
        /// ctor
        /// </summary>
        public frmColumnSummary1()
        {
            // The controls must exist before the change handlers below can be attached to them.
            InitializeComponent();

            // dirty tracking events
            this.txtLocationParameter.TextChanged += new EventHandler(OnUpdate);
            // Every editable control is routed to OnUpdate; a new input control needs its own line
            // here, or edits to it will never mark the dialog dirty.
            this.chkbxMonthlyAvg.CheckedChanged += new EventHandler(OnUpdate);
            this.txtMonthlyAvgLimit.TextChanged += new EventHandler(OnUpdate);
            this.chkbxBlanksAsZero.CheckedChanged += new EventHandler(OnUpdate);
            this.chkbxDailyMax.CheckedChanged += new EventHandler(OnUpdate);
            this.txtDailyMaxLimit.TextChanged += new EventHandler(OnUpdate);
            this.chkbxDailyMin.CheckedChanged += new EventHandler(OnUpdate);
            this.txtDailyMinLimit.TextChanged += new EventHandler(OnUpdate);
            this.chkbxWeeklyAvg.CheckedChanged += new EventHandler(OnUpdate);
            this.txtWeeklyAvgLimit.TextChanged += new EventHandler(OnUpdate);
            this.txtLimitOfDetection.TextChanged += new EventHandler(OnUpdate);
            this.txtLimitOfQuantitation.TextChanged += new EventHandler(OnUpdate);
            this.chkbxQCExceedance.CheckedChanged += new EventHandler(OnUpdate);
            this.txtLabCertNo.TextChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Load data into ctrl
        /// </summary>
        /// <param name="ReportSource">XmlDataDocument</param>
        /// <param name="ItemID">TreeItem ID</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // With a null document nothing is loaded and IsLoadingData is left untouched.
            if (ReportSource != null)
            {
                // prevent dirty flagging
                this.IsLoadingData = true;

                // Only the first matching Column1 node is read; if there is none, the controls
                // keep whatever values they already held.
                XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (columnNode != null)
                {
                    // The three names are combined by FLP, and its string form is shown in the
                    // read-only box.
                    FLP flp = new FLP(
                        columnNode.SelectNodeTextOrReportError("FacName"),
                        columnNode.SelectNodeTextOrReportError("LocName"),
                        columnNode.SelectNodeTextOrReportError("ParName"));

                    this.txtLocationParameter.Text = flp.ToString();						
                    // Only the exact text "1" checks a box, so "0", "true", " 1" or empty all
                    // leave it unchecked, and a later UpdateData then stores "0" for it.
                    this.chkbxMonthlyAvg.Checked = (columnNode.SelectNodeTextOrReportError("MonthAvg") == "1");
                    this.txtMonthlyAvgLimit.Text = columnNode.SelectNodeTextOrReportError("MonthAvgLimit");
                    this.chkbxBlanksAsZero.Checked = (columnNode.SelectNodeTextOrReportError("BlanksAsZero") == "1");										
                    this.chkbxDailyMax.Checked = (columnNode.SelectNodeTextOrReportError("DailyMax") == "1");
                    this.txtDailyMaxLimit.Text = columnNode.SelectNodeTextOrReportError("DailyMaxLimit");
                    this.chkbxDailyMin.Checked = (columnNode.SelectNodeTextOrReportError("DailyMin") == "1");
                    this.txtDailyMinLimit.Text = columnNode.SelectNodeTextOrReportError("DailyMinLimit");
                    this.chkbxWeeklyAvg.Checked = (columnNode.SelectNodeTextOrReportError("WeeklyAvg") == "1");
                    this.txtWeeklyAvgLimit.Text = columnNode.SelectNodeTextOrReportError("WeeklyAvgLimit");
                    this.txtLimitOfDetection.Text = columnNode.SelectNodeTextOrReportError("LimitOfDetection");
                    this.txtLimitOfQuantitation.Text = columnNode.SelectNodeTextOrReportError("LimitOfQuantitation");
                    this.chkbxQCExceedance.Checked = (columnNode.SelectNodeTextOrReportError("QCExceedance") == "1");
                    this.txtLabCertNo.Text = columnNode.SelectNodeTextOrReportError("LabCertificationNo");										
                }
                // Turned off even when Column1 was missing, so later user edits set IsDirty again.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Update Xml with data from ctrl
        /// </summary>
        /// <param name="ReportSource">XmlDataDocument</param>
        /// <param name="ItemID">TreeItem ID</param>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // The document is changed in place rather than copied, so the caller's instance holds
            // the new values.
            if (ReportSource != null)
            {
                XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (columnNode != null)
                {
                    // Reused for each child lookup below.
                    XmlNode cNode;

                    // A child node that is absent is skipped, not created, so its control's value
                    // is not saved.
                    cNode = columnNode.SelectSingleNode("MonthAvg");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.chkbxMonthlyAvg.Checked ? "1" : "0";
                    }

                    cNode = columnNode.SelectSingleNode("MonthAvgLimit");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtMonthlyAvgLimit.Text;
                    }

                    cNode = columnNode.SelectSingleNode("BlanksAsZero");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.chkbxBlanksAsZero.Checked ? "1" : "0";
                    }

                    cNode = columnNode.SelectSingleNode("DailyMax");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.chkbxDailyMax.Checked ? "1" : "0";
                    }

                    cNode = columnNode.SelectSingleNode("DailyMaxLimit");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtDailyMaxLimit.Text;
                    }

                    cNode = columnNode.SelectSingleNode("DailyMin");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.chkbxDailyMin.Checked ? "1" : "0";
                    }

                    cNode = columnNode.SelectSingleNode("DailyMinLimit");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtDailyMinLimit.Text;
                    }

                    cNode = columnNode.SelectSingleNode("WeeklyAvg");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.chkbxWeeklyAvg.Checked ? "1" : "0";
                    }

                    cNode = columnNode.SelectSingleNode("WeeklyAvgLimit");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtWeeklyAvgLimit.Text;
                    }

                    cNode = columnNode.SelectSingleNode("LimitOfDetection");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtLimitOfDetection.Text;
                    }

                    cNode = columnNode.SelectSingleNode("LimitOfQuantitation");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtLimitOfQuantitation.Text;
                    }

                    cNode = columnNode.SelectSingleNode("QCExceedance");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.chkbxQCExceedance.Checked ? "1" : "0";
                    }

                    cNode = columnNode.SelectSingleNode("LabCertificationNo");
                    if (cNode != null)
                    {
                        cNode.InnerText = this.txtLabCertNo.Text;
                    }										                    
                }
            }

            // The same instance is returned in every case, unchanged when it is null or has no
            // Column1 node.
            return ReportSource;
        }

        /// <summary>
        /// Clear Control
        /// </summary>
        public override void Clear()
        {
            // Each reset raises the control's change event only if the value actually changes, and
            // because IsLoadingData is off here, OnUpdate then marks the dialog dirty.
            this.chkbxMonthlyAvg.Checked = false;
            // Assigning null leaves the TextBox showing an empty string.
            this.txtMonthlyAvgLimit.Text = null;
            this.chkbxBlanksAsZero.Checked = false;
            this.chkbxDailyMax.Checked = false;
            this.txtDailyMaxLimit.Text = null;
            this.chkbxDailyMin.Checked = false;
            this.txtDailyMinLimit.Text = null;
            this.chkbxWeeklyAvg.Checked = false;
            this.txtWeeklyAvgLimit.Text = null;
            this.txtLimitOfDetection.Text = null;
            this.txtLimitOfQuantitation.Text = null;
            this.chkbxQCExceedance.Checked = false;
            this.txtLabCertNo.Text = null;
        }

        /// <summary>
        /// Handles clearing ctrl.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // Same effect as Clear, so the dialog becomes dirty if any field held a value.
            this.Clear();
        }

        /// <summary>
        /// Event handler for any data that has been updated.
        /// Checks to see if data has been updated outside of
        /// XML facility load (i.e. User control)
        /// </summary>        
        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler only ever sets IsDirty to true; changes made during LoadData are
            // ignored because IsLoadingData is on then.
            if (!this.IsLoadingData) this.IsDirty = true;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so in practice only the base disposal
            // below runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.lblColumnSummary.Text = "Column 1 Summary";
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
            // frmColumnSummary1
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
            this.Name = "frmColumnSummary1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnSummary1";
            this.grpbxSummaries.ResumeLayout(false);
            this.grpbxSummaries.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
