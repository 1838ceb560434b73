/*
 * Edits the membrane-report settings kept under CyvaRix/Data/Reporting: a membrane number plus
 * three Facility:Location:Parameter selections, for total hours, maximum turbidity and the hours
 * in which results were recorded. LoadData copies the C1.* nodes into the text box and the three
 * FLP fields. UpdateData writes those values back into the same nodes, and Clear resets them.
 * Clicking one of the three read-only boxes asks GetFLP for a new selection and shows its ToString
 * text. Every text change goes to OnUpdate, which sets IsDirty unless IsLoadingData is set, so
 * LoadData raises that flag around its own writes.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmMembrane1 : baseReportDialog
    {
        //Facility Location ParName members
        FLP _flpTotalHours = new FLP();
        /// <summary>
        /// These fields, not the read-only boxes' text, are what UpdateData writes from. Each
        /// starts as an empty FLP until LoadData, a click handler or Clear replaces it.
        /// </summary>
        FLP _flpTurbidity = new FLP();
        FLP _flpResults = new FLP();

        /// <summary>
        /// The handlers are attached after InitializeComponent because the control fields are still
        /// null before it runs.
        /// </summary>
        public frmMembrane1()
        {
            InitializeComponent();
            txtMembraneNumber.TextChanged += new EventHandler(OnUpdate);
            atbTotalHoursFLP.TextChanged += new EventHandler(OnUpdate);
            atbTurbidityFLP.TextChanged += new EventHandler(OnUpdate);
            atbResultsFLP.TextChanged += new EventHandler(OnUpdate);
        }

        //Base Dialog Methods
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document leaves the controls untouched and IsLoadingData unchanged.
            if (ReportSource != null)
            {
                // The assignments below fire TextChanged, which reaches OnUpdate; this flag keeps
                // them from setting IsDirty.
                IsLoadingData = true;
                XmlNode xnReporting = null;

                xnReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xnReporting != null)
                {
                    txtMembraneNumber.Text = xnReporting.SelectNodeTextOrReportError("C1.Membrane");

                    string FacName = xnReporting.SelectNodeTextOrReportError("C1.HoursFacName");
                    string LocName = xnReporting.SelectNodeTextOrReportError("C1.HoursLocName");
                    string ParName = xnReporting.SelectNodeTextOrReportError("C1.HoursParName");

                    // The three names are rebuilt into a fresh FLP whose ToString is shown in the
                    // box. The same three locals are then reused for the turbidity and results
                    // groups.
                    _flpTotalHours = new FLP(FacName, LocName, ParName);
                    atbTotalHoursFLP.Text = _flpTotalHours.ToString();

                    FacName = xnReporting.SelectNodeTextOrReportError("C1.TurbidityFacName");
                    LocName = xnReporting.SelectNodeTextOrReportError("C1.TurbidityLocName");
                    ParName = xnReporting.SelectNodeTextOrReportError("C1.TurbidityParName");

                    _flpTurbidity = new FLP(FacName, LocName, ParName);
                    atbTurbidityFLP.Text = _flpTurbidity.ToString();

                    FacName = xnReporting.SelectNodeTextOrReportError("C1.ResultsFacName");
                    LocName = xnReporting.SelectNodeTextOrReportError("C1.ResultsLocName");
                    ParName = xnReporting.SelectNodeTextOrReportError("C1.ResultsParName");

                    _flpResults = new FLP(FacName, LocName, ParName);
                    atbResultsFLP.Text = _flpResults.ToString();
                }
                // This is reset inside the same null check that set it, even when the Reporting
                // node is absent.
                IsLoadingData = false;
            }
        }
        /// <summary>
        /// Writes the membrane number from the text box and the nine FLP parts from the fields into
        /// existing C1.* nodes. An absent node is skipped, never created. The same document
        /// instance is returned, also when it or its Reporting node is null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xnReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (xnReporting != null)
                {
                    XmlNode xnProperty = xnReporting.SelectSingleNode("C1.Membrane");
                    if (xnProperty != null) { xnProperty.InnerText = txtMembraneNumber.Text; }

                    xnProperty = xnReporting.SelectSingleNode("C1.HoursFacName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpTotalHours.FacName; }
                    xnProperty = xnReporting.SelectSingleNode("C1.HoursLocName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpTotalHours.LocName; }
                    xnProperty = xnReporting.SelectSingleNode("C1.HoursParName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpTotalHours.ParName; }

                    xnProperty = xnReporting.SelectSingleNode("C1.TurbidityFacName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpTurbidity.FacName; }
                    xnProperty = xnReporting.SelectSingleNode("C1.TurbidityLocName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpTurbidity.LocName; }
                    xnProperty = xnReporting.SelectSingleNode("C1.TurbidityParName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpTurbidity.ParName; }

                    xnProperty = xnReporting.SelectSingleNode("C1.ResultsFacName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpResults.FacName; }
                    xnProperty = xnReporting.SelectSingleNode("C1.ResultsLocName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpResults.LocName; }
                    xnProperty = xnReporting.SelectSingleNode("C1.ResultsParName");
                    if (xnProperty != null) { xnProperty.InnerText = _flpResults.ParName; }
                }
            }
            return ReportSource;
        }

        //Facility Location ParName Methods
        private void atbTotalHoursFLP_OnButtonClick(object sender, EventArgs e)
        {
            // The current selection is passed to GetFLP, and a null return keeps the old selection
            // and box text. Setting the text raises TextChanged, so a new choice marks the dialog
            // dirty.
            FLP flp = GetFLP(_flpTotalHours, false, true);
            if (flp != null)
            {
                _flpTotalHours = flp;
                atbTotalHoursFLP.Text = _flpTotalHours.ToString();
            }
        }
        private void atbTurbidityFLP_OnButtonClick(object sender, EventArgs e)
        {
            // This follows the same pattern as the total-hours handler, for the turbidity
            // selection.
            FLP flp = GetFLP(_flpTurbidity, false, true);
            if (flp != null)
            {
                _flpTurbidity = flp;
                atbTurbidityFLP.Text = _flpTurbidity.ToString();
            }
        }
        private void atbResultsFLP_OnButtonClick(object sender, EventArgs e)
        {
            // This follows the same pattern as the total-hours handler, for the results selection.
            FLP flp = GetFLP(_flpResults, false, true);
            if (flp != null)
            {
                _flpResults = flp;
                atbResultsFLP.Text = _flpResults.ToString();
            }
        }

        //Override base class for clearing controls on dialog box
        public override void Clear()
        {
            // The fields become empty FLPs and the controls are blanked. Each Text assignment that
            // changes the text raises TextChanged, so OnUpdate can set IsDirty here.
            _flpTotalHours = new FLP();
            _flpTurbidity = new FLP();
            _flpResults = new FLP();
            txtMembraneNumber.Text = null;
            atbTotalHoursFLP.Text = null;
            atbTurbidityFLP.Text = null;
            atbResultsFLP.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // IsDirty is set only here within this class and is never cleared by it.
            if (!IsLoadingData) { IsDirty = true; }
        }
    }
}
