/*
 * The form edits the Column2 section of a report XML document. LoadData copies that section's
 * child node values into the text boxes and check boxes. UpdateData writes the control states back
 * into the same nodes, and Clear resets the summary controls. Check boxes are stored as "1" or
 * "0". Every editable control raises OnUpdate, which sets the inherited IsDirty flag unless the
 * inherited IsLoadingData flag is set, so LoadData raises that flag while it fills the controls to
 * keep a load from counting as a user edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Represents the dialog for the column 2 summary data.
    /// </summary>
    public class frmColumnSummary2 : ZendeLia.baseReportDialog
    {
        #region Class Members
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The label for the column summary.
        /// </summary>
        private Label lblColumnSummary;

        /// <summary>
        /// The label for the location parameter.
        /// </summary>
        private Label lblLocationParameter;

        /// <summary>
        /// A button to signal the user to leave this column blank.
        /// </summary>
        private Button btnBlank;

        /// <summary>
        /// A field for the location parameter.
        /// </summary>
        private TextBox txtLocationParameter;

        /// <summary>
        /// A group for limits summaries.
        /// </summary>
        private GroupBox grpbxSummaries;

        /// <summary>
        /// The label for limits.
        /// </summary>
        private Label lblLimits;

        /// <summary>
        /// The label for which items should be displayed.
        /// </summary>
        private Label lblShow;

        /// <summary>
        /// A field for the weekly average limit.
        /// </summary>
        private TextBox txtWeeklyAvgLimit;

        /// <summary>
        /// A field for the daily minimum limit.
        /// </summary>
        private TextBox txtDailyMinLimit;

        /// <summary>
        /// A field for the daily maximum limit.
        /// </summary>
        private TextBox txtDailyMaxLimit;

        /// <summary>
        /// A field for the monthly average limit.
        /// </summary>
        private TextBox txtMonthlyAvgLimit;

        /// <summary>
        /// A check-box for the weekly average limit.
        /// </summary>
        private CheckBox chkbxWeeklyAvg;

        /// <summary>
        /// A check-box for the daily minimum limit.
        /// </summary>
        private CheckBox chkbxDailyMin;

        /// <summary>
        /// A check-box for the daily maximum limit.
        /// </summary>
        private CheckBox chkbxDailyMax;

        /// <summary>
        /// A check-box for the monthly average limit.
        /// </summary>
        private CheckBox chkbxMonthlyAvg;

        /// <summary>
        /// A check-box for if blanks should be considered as a zero.
        /// </summary>
        private CheckBox chkbxBlanksAsZero;

        /// <summary>
        /// Represents the label for the limit of detection.
        /// </summary>
        private Label lblLimitOfDetection;

        /// <summary>
        /// Represents the field for the limit of detection.
        /// </summary>
        private TextBox txtLimitOfDetection;

        /// <summary>
        /// Represents the label for the limit of quantitation.
        /// </summary>
        private Label lblLimitOfQuantitation;

        /// <summary>
        /// Represents the field for the limit of quantitation.
        /// </summary>
        private TextBox txtLimitOfQuantitation;

        /// <summary>
        /// Represents the field for the QC Exceedance.
        /// </summary>
        private CheckBox chkbxQCExceedance;

        /// <summary>
        /// Represents the label for the lab certification number.
        /// </summary>
        private Label lblLabCertNo;

        /// <summary>
        /// Represents the field for the lab certification number.
        /// </summary>
        private TextBox txtLabCertNo;
        #endregion Class Mebers

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="frmColumnSummary2"/> class.
        /// </summary>
        public frmColumnSummary2()
        {
            // This must run before the handler wiring below, because the controls the handlers
            // attach to are created here; without it each subscription would throw a
            // NullReferenceException.
            InitializeComponent();

            // All editable inputs share OnUpdate, so a control added later must also be wired
            // here, or edits to it will not mark the dialog dirty. The location text box is
            // read-only, so it changes only through LoadData, when the flag is suppressed.
            txtLocationParameter.TextChanged += new EventHandler(OnUpdate);
            chkbxMonthlyAvg.CheckedChanged += new EventHandler(OnUpdate);
            txtMonthlyAvgLimit.TextChanged += new EventHandler(OnUpdate);
            chkbxBlanksAsZero.CheckedChanged += new EventHandler(OnUpdate);
            chkbxDailyMax.CheckedChanged += new EventHandler(OnUpdate);
            txtDailyMaxLimit.TextChanged += new EventHandler(OnUpdate);
            chkbxDailyMin.CheckedChanged += new EventHandler(OnUpdate);
            txtDailyMinLimit.TextChanged += new EventHandler(OnUpdate);
            chkbxWeeklyAvg.CheckedChanged += new EventHandler(OnUpdate);
            txtWeeklyAvgLimit.TextChanged += new EventHandler(OnUpdate);
            txtLimitOfDetection.TextChanged += new EventHandler(OnUpdate);
            txtLimitOfQuantitation.TextChanged += new EventHandler(OnUpdate);
            chkbxQCExceedance.CheckedChanged += new EventHandler(OnUpdate);
            txtLabCertNo.TextChanged += new EventHandler(OnUpdate);
        }
        #endregion Constructors

        #region ZendeLia.baseReportDialog Members
        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="ReportSource">The report source.</param>
        /// <param name="ItemID">The item ID.</param>
        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            // With a null document nothing happens: the controls keep their previous values and
            // IsLoadingData is left unchanged.
            if (ReportSource != null)
            {
                // Set before any control is assigned, because each assignment below raises
                // TextChanged or CheckedChanged, and OnUpdate would otherwise set IsDirty during a
                // plain load.
                IsLoadingData = true;
                // The relative path is evaluated from the document node, so the root element must
                // be named CyvaRix. If Column2 is absent, the controls are left unchanged but the
                // flag is still cleared below.
                XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                if (root != null)
                {
                    // Load the location parameter information.
                    ZendeLia.FLP flp = new ZendeLia.FLP(
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "FacName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "LocName"),
                        ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "ParName"));
                    // The text shown is whatever FLP.ToString builds from the three name values;
                    // UpdateData never writes it back, so the facility, location and parameter
                    // names cannot be edited here.
                    txtLocationParameter.Text = flp.ToString();

                    // Load the monthly average information.
                    chkbxMonthlyAvg.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "MonthAvg") == "1";
                    // The check box above is checked only when the MonthAvg text is exactly "1";
                    // values such as "true", "01" or " 1" leave it unchecked. The same rule
                    // applies to every flag loaded below.
                    txtMonthlyAvgLimit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "MonthAvgLimit");

                    // Load the blanks as zero setting.
                    chkbxBlanksAsZero.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "BlanksAsZero") == "1";
                    
                    // Load the daily maximum information.
                    chkbxDailyMax.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "DailyMax") == "1";
                    // Limit values are copied as raw text with no numeric parsing, so whatever the
                    // node holds, including non-numbers, appears in the box as is.
                    txtDailyMaxLimit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "DailyMaxLimit");

                    // Load the daily minimum information.
                    chkbxDailyMin.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "DailyMin") == "1";
                    txtDailyMinLimit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "DailyMinLimit");

                    // Load the weekly average information.
                    chkbxWeeklyAvg.Checked = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "WeeklyAvg") == "1";
                    txtWeeklyAvgLimit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "WeeklyAvgLimit");

                    // Load the limit of detection.
                    txtLimitOfDetection.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "LimitOfDetection");

                    // Load the limit of quantitation.
                    txtLimitOfQuantitation.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "LimitOfQuantitation");

                    // Load the QC Exceedance.
                    chkbxQCExceedance.Checked = "1" == ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "QCExceedance");

                    // Load the lab certification.
                    txtLabCertNo.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(root, "LabCertificationNo");
                }
                // Cleared after every assignment so that later user edits mark the dialog dirty
                // again; this also runs when Column2 was missing.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the data in the specified report payload.
        /// </summary>
        /// <param name="ReportSource">The report source.</param>
        /// <param name="ItemID">The item ID.</param>
        /// <returns>The updated report payload.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            // The passed document is modified in place and the same instance is returned; a null
            // document comes back as null.
            if (ReportSource != null)
            {
                XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                if (root != null)
                {
                    // Each value is written only when its node already exists; missing nodes are
                    // not created, so the document must already contain every element for its
                    // setting to be saved.
                    XmlNode node = root.SelectSingleNode("MonthAvg");
                    if (node != null)
                    {
                        // Writing "1" or "0" matches the exact "1" test in LoadData, so a checked
                        // box survives a save and reload. For example, Checked true is written as
                        // "1" and loads back as checked.
                        node.InnerText = chkbxMonthlyAvg.Checked ? "1" : "0";
                    }
                    node = root.SelectSingleNode("MonthAvgLimit");
                    if (node != null)
                    {
                        // Text is written verbatim; an empty box produces an empty element, which
                        // LoadData later shows as an empty box.
                        node.InnerText = txtMonthlyAvgLimit.Text;
                    }
                    node = root.SelectSingleNode("BlanksAsZero");
                    if (node != null)
                    {
                        node.InnerText = chkbxBlanksAsZero.Checked ? "1" : "0";
                    }
                    node = root.SelectSingleNode("DailyMax");
                    if (node != null)
                    {
                        node.InnerText = chkbxDailyMax.Checked ? "1" : "0";
                    }
                    node = root.SelectSingleNode("DailyMaxLimit");
                    if (node != null)
                    {
                        node.InnerText = txtDailyMaxLimit.Text;
                    }
                    node = root.SelectSingleNode("DailyMin");
                    if (node != null)
                    {
                        node.InnerText = chkbxDailyMin.Checked ? "1" : "0";
                    }
                    node = root.SelectSingleNode("DailyMinLimit");
                    if (node != null)
                    {
                        node.InnerText = txtDailyMinLimit.Text;
                    }
                    node = root.SelectSingleNode("WeeklyAvg");
                    if (node != null)
                    {
                        node.InnerText = chkbxWeeklyAvg.Checked ? "1" : "0";
                    }
                    node = root.SelectSingleNode("WeeklyAvgLimit");
                    if (node != null)
                    {
                        node.InnerText = txtWeeklyAvgLimit.Text;
                    }
                    node = root.SelectSingleNode("LimitOfDetection");
                    if (node != null)
                    {
                        node.InnerText = txtLimitOfDetection.Text;
                    }
                    node = root.SelectSingleNode("LimitOfQuantitation");
                    if (node != null)
                    {
                        node.InnerText = txtLimitOfQuantitation.Text;
                    }
                    node = root.SelectSingleNode("QCExceedance");
                    if (node != null)
                    {
                        node.InnerText = chkbxQCExceedance.Checked ? "1" : "0";
                    }
                    node = root.SelectSingleNode("LabCertificationNo");
                    if (node != null)
                    {
                        node.InnerText = txtLabCertNo.Text;
                    }
                }
            }
            // The returned object is the ReportSource argument itself, not a copy.
            return ReportSource;
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public override void Clear()
        {
            // Only the monthly, daily and weekly summaries and the blanks-as-zero option are
            // reset; the detection, quantitation, QC exceedance and lab certification fields keep
            // their values. Each change here raises OnUpdate, so clearing marks the dialog dirty
            // unless IsLoadingData is set.
            chkbxMonthlyAvg.Checked = false;
            // Assigning null leaves the TextBox holding an empty string, so a following UpdateData
            // writes an empty MonthAvgLimit element.
            txtMonthlyAvgLimit.Text = null;

            chkbxBlanksAsZero.Checked = false;

            chkbxDailyMax.Checked = false;
            txtDailyMaxLimit.Text = null;

            chkbxDailyMin.Checked = false;
            txtDailyMinLimit.Text = null;

            chkbxWeeklyAvg.Checked = false;
            txtWeeklyAvgLimit.Text = null;
        }
        #endregion

        #region Event Handlers
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // The Blank button performs the same partial reset as Clear, and the change events it
            // raises set IsDirty.
            Clear();
        }

        private void OnUpdate(Object sender, EventArgs e)
        {
            // Events raised while LoadData fills the controls are ignored. Any other change sets
            // IsDirty to true, and this handler never sets it back to false.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion Event Handlers

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; when disposing is false
            // they are skipped, while the base class is still told to dispose in both cases.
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
            this.lblColumnSummary.Text = "Column 2 Summary";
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
            // frmColumnSummary2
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
            this.Name = "frmColumnSummary2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnSummary2";
            this.grpbxSummaries.ResumeLayout(false);
            this.grpbxSummaries.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
