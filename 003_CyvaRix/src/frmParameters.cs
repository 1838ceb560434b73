/*
 * Edits the report's filtering parameters, kept under the CyvaRix/Data/Parameters node. LoadData
 * copies the filter type and two FLP values from the XML into the controls and the _flpHours and
 * _flpTurbidity fields, and UpdateData writes them back. The two read-only boxes only display the
 * FLP fields; the fields are what gets saved. IsLoadingData stops control changes made by LoadData
 * from setting IsDirty, while edits, picks and Reset do set it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>This dialog is for the report parameters.</summary>
    public partial class frmParameters : baseReportDialog
    {
        /// <summary>Initializes a new instance of the frmParameters class.</summary>
        public frmParameters()
            : base()
        {
            InitializeComponent();

            // The combo is filled before its handler is attached, so setup does not reach
            // OnUpdate.
            LoadContmainantCombo();

            this.cmbFilterType.SelectedIndexChanged += new EventHandler(OnUpdate);
            this.atbHours.TextChanged               += new EventHandler(OnUpdate);
            this.atbTurbidity.TextChanged           += new EventHandler(OnUpdate);
        }

        /// <summary>Load the data for this tab.</summary>
        /// <param name="ReportSource">An XML document, the data source.</param>
        /// <param name="ItemID">The Primary Key of the tree item.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                lblColumn.Text = "Filtering";

                XmlNode xndParams = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");
                if (xndParams != null)
                {
                    // The stored value must equal a whole item string, such as "C=Conventional",
                    // to be selected; a value such as "C" matches nothing and leaves the previous
                    // selection in place.
                    string ft = xndParams.SelectNodeTextOrReportError("FilterType");
                    if (this.cmbFilterType.Items.Contains(ft))
                    {
                        this.cmbFilterType.SelectedItem = ft;
                    }

                    // Both fields are replaced from three child nodes each, so their names always
                    // reflect the last loaded document.
                    _flpHours    = new FLP( xndParams.SelectNodeTextOrReportError("HoursFacName"),     xndParams.SelectNodeTextOrReportError("HoursLocName"),     xndParams.SelectNodeTextOrReportError("HoursParName") );
                    _flpTurbidity = new FLP( xndParams.SelectNodeTextOrReportError("TurbidityFacName"),  xndParams.SelectNodeTextOrReportError("TurbidityLocName"), xndParams.SelectNodeTextOrReportError("TurbidityParName") );

                    this.atbHours.Text = _flpHours.ToString();
                    this.atbTurbidity.Text = _flpTurbidity.ToString();
                }

                IsLoadingData = false;
            }
        }

        /// <summary>Save changes to the XML document.</summary>
        /// <param name="ReportSource">An XML document, the data source.</param>
        /// <param name="ItemID">The Primary Key of the tree item.</param>
        /// <returns>The modified XML document.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xndParams = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");
                if (xndParams != null)
                {
                    // Text of a DropDownList is the full item, such as "E=Diatomaceous Earth
                    // (DE)", which is the form LoadData needs to match it again.
                    XmlNode xndVal = xndParams.SelectSingleNode("FilterType");
                    if (xndVal != null)
                        xndVal.InnerText = this.cmbFilterType.Text;

                    // Only existing nodes are written; a missing child node is skipped without
                    // error.
                    xndVal = xndParams.SelectSingleNode("HoursFacName");        if (xndVal != null) { xndVal.InnerText = _flpHours.FacName; }
                    xndVal = xndParams.SelectSingleNode("HoursLocName");        if (xndVal != null) { xndVal.InnerText = _flpHours.LocName; }
                    xndVal = xndParams.SelectSingleNode("HoursParName");        if (xndVal != null) { xndVal.InnerText = _flpHours.ParName; }
                    xndVal = xndParams.SelectSingleNode("TurbidityFacName");    if (xndVal != null) { xndVal.InnerText = _flpTurbidity.FacName; }
                    xndVal = xndParams.SelectSingleNode("TurbidityLocName");    if (xndVal != null) { xndVal.InnerText = _flpTurbidity.LocName; }
                    xndVal = xndParams.SelectSingleNode("TurbidityParName");    if (xndVal != null) { xndVal.InnerText = _flpTurbidity.ParName; }
                }
            }

            //Return the XML document
            return ReportSource;
        }

        /// <summary>Clear all data for this tab.</summary>
        public override void Clear()
        {
            this.atbHours.Text  = null;
            this.atbTurbidity.Text = null;
            _flpHours   = new FLP();
            _flpTurbidity = new FLP();

            // Index 0 is "S=Slow Sand"; this relies on the constructor having filled the combo.
            this.cmbFilterType.SelectedIndex = 0;
        }

        #region internal methods
        /// <summary>Load Filter Type combo box.</summary>
        private void LoadContmainantCombo()
        {
            this.cmbFilterType.Items.Clear();
            this.cmbFilterType.Items.AddRange(new string[] {"S=Slow Sand", "E=Diatomaceous Earth (DE)", "C=Conventional", "D=Direct", "O=Other"});
        }
        #endregion

        private void atbHours_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the stored FLP and its text unchanged.
            FLP flp = base.GetFLP(_flpHours, false, true);
            if (flp != null)
            {
                _flpHours = flp;
                // Setting the text raises TextChanged, which marks the tab dirty.
                atbHours.Text = flp.ToString();
            }
        }

        private void atbTurbidity_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = base.GetFLP(_flpTurbidity, false, true);
            if (flp != null)
            {
                _flpTurbidity = flp;
                atbTurbidity.Text = flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clear's control changes run through OnUpdate outside loading, so Reset marks the tab
            // dirty.
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData fills the controls are ignored, so loading alone never
            // marks the tab dirty.
            if (!IsLoadingData) { IsDirty = true; }
        }
    }
}
