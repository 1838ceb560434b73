/*
 * Binds the turbidity part of a CyvaRix report XML to a borderless dialog of radio groups and
 * read-only F:L:P text boxes. LoadData reads the Turbidity node into the controls under the
 * IsLoadingData flag, and UpdateData writes them back into the same document. Radio and text
 * change events go to OnUpdate, which sets IsDirty only outside a load. ChangeVisualState shows
 * the hourly or the daily set of F:L:P boxes, and rbSampleType_CheckedChanged relabels two of the
 * daily boxes. Each box is filled from the base class's GetFLP picker and is split back apart on
 * colons when saved.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmTurbidityInformation : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Wires the dirty-tracking handler on top of the handlers the designer already attached.
        /// It has to run after InitializeComponent, because the controls do not exist before that
        /// call.
        /// </summary>
        public frmTurbidityInformation()
        {
            // The designer also hooks the sample-type, data-type and F:L:P button handlers, so
            // every event below fires two handlers.
            InitializeComponent();

            // Set change events
            this.rbSampleType0.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbSampleType1.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbDataType0.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbDataType1.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbLocType0.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbLocType1.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbLocType2.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.atbHoursFilteringFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbTurbidityFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbMonitoringHoursFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbNumberResultsFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbExceedingFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbTurbidityAvgFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbTurbidityMaxFLP.TextChanged += new System.EventHandler(this.OnUpdate);
            this.atbTurbidityMinFLP.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        #region Public Methods

        /// <summary>
        /// Loads the user input form.
        /// </summary>
        /// <param name="ReportSource">The user input report xml.</param>
        /// <param name="ItemID">The item ID.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document skips loading but still falls through to ChangeVisualState, so the
            // panels always match the current radio state.
            if (ReportSource != null)
            {
                // Setting Checked and Text below raises the CheckedChanged and TextChanged events
                // that were wired to OnUpdate. While this flag is true, OnUpdate leaves IsDirty
                // alone, so loading a report does not look like a user edit.
                this.IsLoadingData = true;

                // Get the data tag
                XmlNode nodeTurbidity = ReportSource.SelectSingleNode("CyvaRix/Data/Turbidity");
                // A document without CyvaRix/Data/Turbidity leaves every control as it was.
                if (nodeTurbidity != null)
                {
                    // Each button is set to whether the stored code equals its index. For example,
                    // "2" gives false, false, true, false. A code matching none of "0" to "3"
                    // unchecks all four, and UpdateData then writes "0".
                    this.rbLocType0.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbLocType").Equals("0"));
                    this.rbLocType1.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbLocType").Equals("1"));
                    this.rbLocType2.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbLocType").Equals("2"));
                    this.rbLocType3.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbLocType").Equals("3"));

                    // Setting these raises rbSampleType_CheckedChanged, which swaps the Number of
                    // Results and Exceeding label texts during the load.
                    this.rbSampleType0.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbSampleType").Equals("0"));
                    this.rbSampleType1.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbSampleType").Equals("1"));

                    // As with the location group, a code other than "0" or "1" leaves neither
                    // button checked. ChangeVisualState then treats that state as hourly.
                    this.rbDataType0.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbDataType").Equals("0"));
                    this.rbDataType1.Checked = (nodeTurbidity.SelectNodeTextOrReportError("TurbDataType").Equals("1"));

                    // Parse out hours filtering FLP values
                    string FacName = nodeTurbidity.SelectNodeTextOrReportError("HoursFilteringFacName");
                    string LocName = nodeTurbidity.SelectNodeTextOrReportError("HoursFilteringLocName");
                    string ParName = nodeTurbidity.SelectNodeTextOrReportError("HoursFilteringParName");
                    // Each text box is filled with the FLP's string form. UpdateData later splits
                    // this text on ':' into facility, location and parameter, so the two methods
                    // must agree on that format.
                    ZendeLia.FLP sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbHoursFilteringFLP.Text = sflp.ToString();

                    // Parse out hourly turbidity info
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("TurbHourlyFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("TurbHourlyLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("TurbHourlyParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbTurbidityFLP.Text = sflp.ToString();

                    // Parse out monitor hours info
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("MonitorHoursFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("MonitorHoursLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("MonitorHoursParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbMonitoringHoursFLP.Text = sflp.ToString();

                    // Parse out number results info
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("NumResultsFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("NumResultsLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("NumResultsParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbNumberResultsFLP.Text = sflp.ToString();

                    // Parse out (number/hours) exceeding standard
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("TurbExFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("TurbExLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("TurbExParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbExceedingFLP.Text = sflp.ToString();

                    // Parse out turbidity average FLP values
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("TurbAvgFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("TurbAvgLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("TurbAvgParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbTurbidityAvgFLP.Text = sflp.ToString();

                    // Parse out turbidity max FLP values
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("TurbMaxFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("TurbMaxLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("TurbMaxParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbTurbidityMaxFLP.Text = sflp.ToString();

                    // Parse out turbidity min FLP values
                    FacName = nodeTurbidity.SelectNodeTextOrReportError("TurbMinFacName");
                    LocName = nodeTurbidity.SelectNodeTextOrReportError("TurbMinLocName");
                    ParName = nodeTurbidity.SelectNodeTextOrReportError("TurbMinParName");
                    sflp = new ZendeLia.FLP(FacName, LocName, ParName);
                    this.atbTurbidityMinFLP.Text = sflp.ToString();
                }

                // Only after this point do text and radio changes mark the form dirty.
                this.IsLoadingData = false;
            }

            // Ensure all controls are set to their proper state
            this.ChangeVisualState();
        }

        /// <summary>
        /// Saves the input from the form and updates the xml document.
        /// </summary>
        /// <param name="ReportSource">The report xml document.</param>
        /// <param name="ItemID">The item ID.</param>
        /// <returns>The modified xml document.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // The XML is changed in place, and the same instance is returned. Nodes missing from
            // the document are skipped, never created.
            if (ReportSource != null)
            {
                XmlNode nodeTurbidity = ReportSource.SelectSingleNode("CyvaRix/Data/Turbidity");
                if (nodeTurbidity != null)
                {
                    XmlNode node = nodeTurbidity.SelectSingleNode("TurbLocType");
                    if (node != null)
                    {
                        // The buttons are tested from index 3 down, and anything not matched falls
                        // to "0". So if no location button is checked, combined filter effluent is
                        // written.
                        if (this.rbLocType3.Checked)
                        {
                            node.InnerText = "3";
                        }
                        else if(this.rbLocType2.Checked)
                        {
                            node.InnerText = "2";
                        }
                        else if(this.rbLocType1.Checked)
                        {
                            node.InnerText = "1";
                        }
                        else
                        {
                            node.InnerText = "0";
                        }
                    }

                    node = nodeTurbidity.SelectSingleNode("TurbSampleType");
                    if (node != null)
                    {
                        // Grab Sample and the case where neither button is checked both save as
                        // "0".
                        node.InnerText = this.rbSampleType1.Checked ? "1" : "0";
                    }

                    node = nodeTurbidity.SelectSingleNode("TurbDataType");
                    if (node != null)
                    {
                        node.InnerText = this.rbDataType1.Checked ? "1" : "0";
                    }

                    // Verify flag follows the sample type
                    node = nodeTurbidity.SelectSingleNode("Verify");
                    if (node != null)
                    {
                        // Verify is not shown on the form. It is written as "1" exactly when
                        // Continuous is selected, so it changes whenever the sample type is saved.
                        node.InnerText = this.rbSampleType1.Checked ? "1" : "0"; ;
                    }

                    #region Update FLP information

                    // Hours Filtering
                    string[] aflp = this.atbHoursFilteringFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("HoursFilteringFacName");
                    if (node != null)
                    {
                        // Split always returns at least one element, so index 0 is safe even for
                        // empty text; it simply writes "".
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("HoursFilteringLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("HoursFilteringParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Hourly Turbidity
                    aflp = this.atbTurbidityFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("TurbHourlyFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbHourlyLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbHourlyParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Number of Hours Monitored
                    aflp = this.atbMonitoringHoursFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("MonitorHoursFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("MonitorHoursLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("MonitorHoursParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Number of Results
                    aflp = this.atbNumberResultsFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("NumResultsFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("NumResultsLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("NumResultsParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Exceeding Standard
                    aflp = this.atbExceedingFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("TurbExFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbExLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbExParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Avg
                    aflp = this.atbTurbidityAvgFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("TurbAvgFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbAvgLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbAvgParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Max
                    aflp = this.atbTurbidityMaxFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("TurbMaxFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbMaxLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbMaxParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }

                    // Min
                    aflp = this.atbTurbidityMinFLP.Text.Split(':');
                    node = nodeTurbidity.SelectSingleNode("TurbMinFacName");
                    if (node != null)
                    {
                        node.InnerText = aflp[0];
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbMinLocName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 1 ? aflp[1] : "";
                    }
                    node = nodeTurbidity.SelectSingleNode("TurbMinParName");
                    if (node != null)
                    {
                        node.InnerText = aflp.Length > 2 ? aflp[2] : "";
                    }
                    #endregion
                }
            }
            // Callers get back the same document they passed in, or null if they passed null.
            return ReportSource;
        }

        /// <summary>
        /// Clears the user input form.
        /// </summary>
        public override void Clear()
        {
            // Location, sample and data types
            this.rbLocType0.Checked = true;
            // Setting the other buttons to false after checking index 0 keeps index 0 selected.
            // Unchecking a different button in the group does not affect it.
            this.rbLocType1.Checked = false;
            this.rbLocType2.Checked = false;
            this.rbLocType3.Checked = false;

            // If this changes the selection, rbSampleType_CheckedChanged restores the grab-sample
            // label texts.
            this.rbSampleType0.Checked = true;
            this.rbSampleType1.Checked = false;

            // If the form was showing daily data, this fires radioButton_CheckedChanged, which
            // switches back to the hourly panel.
            this.rbDataType0.Checked = true;
            this.rbDataType1.Checked = false;

            // FLPs
            this.atbHoursFilteringFLP.Text = null;
            this.atbNumberResultsFLP.Text = null;
            this.atbTurbidityFLP.Text = null;
            this.atbExceedingFLP.Text = null;
            this.atbMonitoringHoursFLP.Text = null;
            this.atbTurbidityAvgFLP.Text = null;
            this.atbTurbidityMaxFLP.Text = null;
            this.atbTurbidityMinFLP.Text = null;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Shared by all eight F:L:P boxes through OnButtonClick in the designer, so sender is
        /// always one of those boxes. Its text is overwritten only when GetFLP returns a value. The
        /// resulting TextChanged then marks the form dirty.
        /// </summary>
        private void atbFLP_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the box's current text unchanged.
            ZendeLia.FLP flp = base.GetFLP(true);
            if (flp != null)
            {
                ((ZendeLia.ZendeLiaTextBox)sender).Text = flp.ToString();
            }
        }

        /// <summary>
        /// Wired to both data-type buttons. A change of selection raises this once for the button
        /// losing its check and once for the one gaining it. ChangeVisualState reads the live
        /// state, so the double call gives the same result.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeVisualState();
        }
        
        /// <summary>
        /// Hours Filtering is never hidden. The other seven boxes are split into two sets that are
        /// never visible together.
        /// </summary>
        private void ChangeVisualState()
        {
            // Show the FLPs for the selected data type
            this.lblTurbidityFLP.Visible = !this.rbDataType1.Checked;
            // In the designer layout, Turbidity shares its position with Number of Results, and
            // Monitoring Hours shares its position with Exceeding. Toggling visibility swaps which
            // label and box fill each slot.
            this.atbTurbidityFLP.Visible = !this.rbDataType1.Checked;
            this.lblMonitoringHoursFLP.Visible = !this.rbDataType1.Checked;
            this.atbMonitoringHoursFLP.Visible = !this.rbDataType1.Checked;

            // The daily set is exactly the inverse of the hourly set above, so each slot shows
            // only one control.
            this.lblNumberResultsFLP.Visible = this.rbDataType1.Checked;
            this.atbNumberResultsFLP.Visible = this.rbDataType1.Checked;
            this.lblExceedingFLP.Visible = this.rbDataType1.Checked;
            this.atbExceedingFLP.Visible = this.rbDataType1.Checked;
            this.lblTurbidityMaxFLP.Visible = this.rbDataType1.Checked;
            this.atbTurbidityMaxFLP.Visible = this.rbDataType1.Checked;
            this.lblTurbidityMinFLP.Visible = this.rbDataType1.Checked;
            this.atbTurbidityMinFLP.Visible = this.rbDataType1.Checked;
            this.lblTurbidityAvgFLP.Visible = this.rbDataType1.Checked;
            this.atbTurbidityAvgFLP.Visible = this.rbDataType1.Checked;
        }

        /// <summary>
        /// Only text changes here. The Number of Results and Exceeding boxes keep the same data and
        /// visibility, and visibility stays under the data-type selection.
        /// </summary>
        private void rbSampleType_CheckedChanged(object sender, EventArgs e)
        {
            
            // Both buttons raise this on a switch, but it reads the current checks, so the final
            // labels depend only on which button ends up selected. If neither is checked, the
            // labels are left as they are.
            if (this.rbSampleType0.Checked)
            {
                this.lblNumberResultsFLP.Text = "Number of Results F:L:P:";
                this.lblExceedingFLP.Text = "Number of Results Exceeded Standard F:L:P:";
            }
            else if (this.rbSampleType1.Checked)
            {
                this.lblNumberResultsFLP.Text = "Hours Results Recorded F:L:P:";
                this.lblExceedingFLP.Text = "Hours Results Exceeded Standard F:L:P:";
            }
        }

        #endregion

        /// <summary>
        /// Resets every control through Clear. The report XML is untouched until UpdateData is
        /// called.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared target for the radio and text change events wired in the constructor.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Events raised while LoadData fills the controls are ignored here, so only changes
            // made after loading set IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
