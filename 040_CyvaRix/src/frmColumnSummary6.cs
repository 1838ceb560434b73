/*
 * Edits the report XML node "CyvaRix/Data/Column6". LoadData copies that node's children into the
 * controls, UpdateData writes the controls back into the same children, and each change to a wired
 * control reaches OnUpdate, which marks the form dirty. Flags are stored as the strings "1" and
 * "0". LoadData sets IsLoadingData while it fills the controls, so the change events it triggers
 * do not count as user edits.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnSummary6 : baseReportDialog
    {
        public frmColumnSummary6()
            : base()
        {
            // Must run before the handler wiring below, because the controls are only created
            // here.
            InitializeComponent();

            // This box is read-only, but its TextChanged still fires when LoadData sets it;
            // IsLoadingData keeps that from setting IsDirty.
            this.txtLocationParameter.TextChanged += OnUpdate;
            this.chkbxMonthlyAvg.CheckedChanged += OnUpdate;
            this.txtMonthlyAvgLimit.TextChanged += OnUpdate;
            this.chkbxBlanksAsZero.CheckedChanged += OnUpdate;
            this.chkbxDailyMax.CheckedChanged += OnUpdate;
            this.txtDailyMaxLimit.TextChanged += OnUpdate;
            this.chkbxDailyMin.CheckedChanged += OnUpdate;
            this.txtDailyMinLimit.TextChanged += OnUpdate;
            this.chkbxWeeklyAvg.CheckedChanged += OnUpdate;
            this.txtWeeklyAvgLimit.TextChanged += OnUpdate;
            this.txtLimitOfDetection.TextChanged += OnUpdate;
            this.txtLimitOfQuantitation.TextChanged += OnUpdate;
            this.chkbxQCExceedance.CheckedChanged += OnUpdate;
            this.txtLabCertNo.TextChanged += OnUpdate;
        }

        /// <summary>
        /// Does nothing when ReportSource is null. If the Column6 node is missing, the controls
        /// keep their previous values and only the loading flag is toggled.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                // Navigate the document to get the node for this item.
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
                if (column != null)
                {
                    // The read-only box shows the text FLP.ToString builds from the facility,
                    // location and parameter names.
                    FLP flp = new FLP(
                        column.SelectNodeTextOrReportError("FacName"),
                        column.SelectNodeTextOrReportError("LocName"),
                        column.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = flp.ToString();
                    // A box is checked only when the stored text is exactly "1"; "0", empty text
                    // or any other value leaves it unchecked.
                    this.chkbxMonthlyAvg.Checked =
                        column.SelectNodeTextOrReportError("MonthAvg") == "1";
                    this.txtMonthlyAvgLimit.Text = column.SelectNodeTextOrReportError("MonthAvgLimit");
                    this.chkbxBlanksAsZero.Checked = column.SelectNodeTextOrReportError("BlanksAsZero") == "1";
                    this.chkbxDailyMax.Checked = column.SelectNodeTextOrReportError("DailyMax") == "1";
                    this.txtDailyMaxLimit.Text = column.SelectNodeTextOrReportError("DailyMaxLimit");
                    this.chkbxDailyMin.Checked = column.SelectNodeTextOrReportError("DailyMin") == "1";
                    this.txtDailyMinLimit.Text = column.SelectNodeTextOrReportError("DailyMinLimit");
                    this.chkbxWeeklyAvg.Checked = column.SelectNodeTextOrReportError("WeeklyAvg") == "1";
                    this.txtWeeklyAvgLimit.Text = column.SelectNodeTextOrReportError("WeeklyAvgLimit");
                    this.txtLimitOfDetection.Text = column.SelectNodeTextOrReportError("LimitOfDetection");
                    this.txtLimitOfQuantitation.Text = column.SelectNodeTextOrReportError("LimitOfQuantitation");
                    this.chkbxQCExceedance.Checked = column.SelectNodeTextOrReportError("QCExceedance") == "1";
                    this.txtLabCertNo.Text = column.SelectNodeTextOrReportError("LabCertificationNo");
                }

                // Cleared after all controls are filled so that later user edits set IsDirty
                // again.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the given document in place and returns that same instance, so a null input
        /// comes back as null. Only child nodes that already exist are written; a missing child is
        /// skipped, never created. The facility, location and parameter names are shown but not
        /// written back.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Navigate the document to get the node for this item.
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");

                if (column != null)
                {
                    XmlNode this_node = column.SelectSingleNode("MonthAvg");
                    if (this_node != null)
                        this_node.InnerText = this.chkbxMonthlyAvg.Checked ? "1" : "0";

                    this_node = column.SelectSingleNode("MonthAvgLimit");
                    if (this_node != null)
                        this_node.InnerText = this.txtMonthlyAvgLimit.Text;

                    this_node = column.SelectSingleNode("BlanksAsZero");
                    if (this_node != null)
                        this_node.InnerText = this.chkbxBlanksAsZero.Checked ? "1" : "0";

                    this_node = column.SelectSingleNode("DailyMax");
                    if (this_node != null)
                        this_node.InnerText = this.chkbxDailyMax.Checked ? "1" : "0";

                    this_node = column.SelectSingleNode("DailyMaxLimit");
                    if (this_node != null)
                        this_node.InnerText = this.txtDailyMaxLimit.Text;

                    this_node = column.SelectSingleNode("DailyMin");
                    if (this_node != null)
                        this_node.InnerText = this.chkbxDailyMin.Checked ? "1" : "0";

                    this_node = column.SelectSingleNode("DailyMinLimit");
                    if (this_node != null)
                        this_node.InnerText = this.txtDailyMinLimit.Text;

                    this_node = column.SelectSingleNode("WeeklyAvg");
                    if (this_node != null)
                        this_node.InnerText = this.chkbxWeeklyAvg.Checked ? "1" : "0";

                    this_node = column.SelectSingleNode("WeeklyAvgLimit");
                    if (this_node != null)
                        this_node.InnerText = this.txtWeeklyAvgLimit.Text;

                    this_node = column.SelectSingleNode("LimitOfDetection");
                    if (this_node != null)
                        this_node.InnerText = this.txtLimitOfDetection.Text;

                    this_node = column.SelectSingleNode("LimitOfQuantitation");
                    if (this_node != null)
                        this_node.InnerText = this.txtLimitOfQuantitation.Text;

                    this_node = column.SelectSingleNode("QCExceedance");
                    if (this_node != null)
                        this_node.InnerText = this.chkbxQCExceedance.Checked ? "1" : "0";

                    this_node = column.SelectSingleNode("LabCertificationNo");
                    if (this_node != null)
                        this_node.InnerText = this.txtLabCertNo.Text;
                }
            }
            // Returned even when the node was not found, in which case the document is unchanged.
            return ReportSource;
        }

        /// <summary>
        /// Resets only the four summary checkboxes, their limit boxes and the blanks-as-zero flag;
        /// detection, quantitation, QC exceedance and lab certification keep their values. Each
        /// reset raises a change event, so OnUpdate marks the form dirty unless a load is in
        /// progress.
        /// </summary>
        public override void Clear()
        {
            this.chkbxMonthlyAvg.Checked = false;
            // Assigning null to a TextBox's Text leaves it holding an empty string.
            this.txtMonthlyAvgLimit.Text = null;
            this.chkbxBlanksAsZero.Checked = false;
            this.chkbxDailyMax.Checked = false;
            this.txtDailyMaxLimit.Text = null;
            this.chkbxDailyMin.Checked = false;
            this.txtDailyMinLimit.Text = null;
            this.chkbxWeeklyAvg.Checked = false;
            this.txtWeeklyAvgLimit.Text = null;
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// Shared by every wired control. It only ever sets IsDirty to true; nothing in this class
        /// clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
