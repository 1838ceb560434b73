/*
 * Shows and edits the FreqType record of one numbered Section in an XML report. LoadData copies
 * the record into the controls, UpdateData writes the controls back into the same nodes, and
 * OnUpdate sets IsDirty after user edits. The two frequency text boxes hold free text, and each
 * has a narrow drop-down next to it that copies a standard phrase into the box. The three
 * electronic reporting lists show "code  description" entries after a blank first entry, but only
 * the code is stored. IsLoadingData is held true while LoadData fills the controls, so the change
 * handlers neither overwrite text nor set IsDirty during a load.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmFreqType : baseReportDialog
    {
        public frmFreqType()
            : base()
        {
            // Must run first: it creates the combo boxes that the loaders below fill.
            InitializeComponent();
            LoadFreqSampleCombo();
            LoadFreqPermitCombo();
            LoadTypeSampleCombo();
            LoadTypePermitCombo();
            LoadEDMRSampFreqCombo();
            LoadEDMRSampTypeCombo();
            LoadEDMRReportFreqCombo();

            // These are subscribed after the lists are filled, so filling them cannot reach
            // OnUpdate. TextChanged also fires when code sets Text, so OnUpdate depends on the
            // IsLoadingData guard.
            this.txtFreqSample.TextChanged += OnUpdate;
            this.txtFreqPermit.TextChanged += OnUpdate;

            this.cmbFreqSample.SelectionChangeCommitted += OnUpdate;
            this.cmbFreqSample.TextChanged              += OnUpdate;
            this.cmbFreqPermit.SelectionChangeCommitted += OnUpdate;
            this.cmbFreqPermit.TextChanged              += OnUpdate;
            this.cmbTypeSample.SelectionChangeCommitted += OnUpdate;
            this.cmbTypeSample.TextChanged              += OnUpdate;
            this.cmbTypePermit.SelectionChangeCommitted += OnUpdate;
            this.cmbTypePermit.TextChanged              += OnUpdate;
            // The electronic reporting lists subscribe only to SelectionChangeCommitted, which
            // fires on a user choice and not when code sets SelectedIndex or SelectedItem.
            this.cmbEDMRSampFreq.SelectionChangeCommitted += OnUpdate;
            this.cmbEDMRSampType.SelectionChangeCommitted += OnUpdate;
            this.cmbEDMRReportFreq.SelectionChangeCommitted += OnUpdate;
        }

        /// <summary>
        /// ItemID is a zero-based row index. A negative ItemID only disables the controls and
        /// leaves their old values in place; a null document enables them but loads nothing.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Only the top-level controls are toggled here; disabling a group box also disables
            // the controls inside it.
            foreach (Control ctrl in this.Controls)
                ctrl.Enabled = (ItemID >= 0);

            if ((ReportSource != null) && (ItemID >= 0))
            {
                // While this flag is true, the SelectedIndexChanged handlers and OnUpdate ignore
                // the control changes made below.
                IsLoadingData = true;
                // The label is one-based, so ItemID 0 shows "Row 1".
                this.lblFreqType.Text = string.Format("Sample Frequency/Type, Row {0}", ItemID + 1);

                XmlNode xReportNode = null;
                XmlNode xFrequency = null;

                // XPath positions start at 1, so ItemID 0 selects Section[1]. If the section or
                // its FreqType child is missing, the controls keep their previous values.
                xReportNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]");
                if (xReportNode != null)
                {
                    FLP CurrentFLP = new FLP(xReportNode.SelectNodeTextOrReportError("FacName"),
                            xReportNode.SelectNodeTextOrReportError("LocName"),
                            xReportNode.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = CurrentFLP.ToString();

                    xFrequency = xReportNode.SelectSingleNode("FreqType");
                    if (xFrequency != null)
                    {
                        this.txtFreqSample.Text = xFrequency.SelectNodeTextOrReportError("FreqSample");
                        // This is an exact, case-sensitive match on the whole text. A stored
                        // phrase found at index k selects combo index k; custom text stays in the
                        // box and leaves the combo blank.
                        if (ReportingFormula.ReportSampleFrequencyText.Contains(txtFreqSample.Text))
                            cmbFreqSample.SelectedIndex =
                                Array.IndexOf(ReportingFormula.ReportSampleFrequencyText, this.txtFreqSample.Text);
                        else
                            cmbFreqSample.SelectedIndex = -1;

                        this.txtFreqPermit.Text = xFrequency.SelectNodeTextOrReportError("FreqPermit");
                        if (ReportingFormula.ReportSampleFrequencyText.Contains(txtFreqPermit.Text))
                            cmbFreqPermit.SelectedIndex =
                                Array.IndexOf(ReportingFormula.ReportSampleFrequencyText, this.txtFreqPermit.Text);
                        else
                            cmbFreqPermit.SelectedIndex = -1;

                        // These combos are editable, so any stored text is shown, even when it is
                        // not one of the list items.
                        this.cmbTypeSample.Text = xFrequency.SelectNodeTextOrReportError("TypeSample");
                        this.cmbTypePermit.Text = xFrequency.SelectNodeTextOrReportError("TypePermit");

                        string Value = xFrequency.SelectNodeTextOrReportError("EDMRSampFreq");
                        if (!String.IsNullOrEmpty(Value))
                        {
                            // SingleOrDefault allows at most one entry to start with the stored code, so
                            // every code in _eDMRSampFreq must be a prefix of only one entry.
                            string matchingValue = _eDMRSampFreq.SingleOrDefault(x => x.StartsWith(Value)) ?? Value;
                            if (cmbEDMRSampFreq.Items.Contains(matchingValue))
                                cmbEDMRSampFreq.SelectedItem = matchingValue;
                            else
                                cmbEDMRSampFreq.SelectedIndex = -1;
                        }
                        else
                            cmbEDMRSampFreq.SelectedIndex = -1;

                        Value = xFrequency.SelectNodeTextOrReportError("EDMRSampType");
                        if (!String.IsNullOrEmpty(Value))
                        {
                            // With a stored "GR", the only entry starting with "GR" is "GR
                            // Grab", so that entry is selected.
                            string matchingValue = _eDMRSampType.SingleOrDefault(x => x.StartsWith(Value)) ?? Value;
                            if (cmbEDMRSampType.Items.Contains(matchingValue))
                                cmbEDMRSampType.SelectedItem = matchingValue;
                            else
                                cmbEDMRSampType.SelectedIndex = -1;
                        }
                        else
                            cmbEDMRSampType.SelectedIndex = -1;

                        Value = xFrequency.SelectNodeTextOrReportError("EDMRReportFreq");
                        if (!String.IsNullOrEmpty(Value))
                        {
                            // Each code in this list is one letter, so a stored "Q" maps to "Q
                            // Quarterly".
                            string matchingValue = _eDMRReportFreq.SingleOrDefault(x => x.StartsWith(Value)) ?? Value;
                            if (cmbEDMRReportFreq.Items.Contains(matchingValue))
                                cmbEDMRReportFreq.SelectedItem = matchingValue;
                            else
                                cmbEDMRReportFreq.SelectedIndex = -1;
                        }
                        else
                            cmbEDMRReportFreq.SelectedIndex = -1;
                    }
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only child nodes that already exist are overwritten; missing nodes are not created. The
        /// same document is returned, changed in place, or unchanged if the section has no
        /// FreqType.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xFrequency = ReportSource.SelectSingleNode(
                    "CyvaRix/Data/Sections/Section[" + (ItemID + 1) + "]/FreqType");
                if (xFrequency != null)
                {
                    XmlNode xStation;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("FreqSample");
                    if (xStation != null)
                        xStation.InnerText = this.txtFreqSample.Text;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("FreqPermit");
                    if (xStation != null)
                        xStation.InnerText = this.txtFreqPermit.Text;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("TypeSample");
                    if (xStation != null)
                        xStation.InnerText = this.cmbTypeSample.Text;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("TypePermit");
                    if (xStation != null)
                        xStation.InnerText = this.cmbTypePermit.Text;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("EDMRSampFreq");
                    // SelectedIndex 0 is the blank entry and -1 is no selection, and both store an
                    // empty string. Each code in this list takes exactly five characters, so
                    // "01/30  Monthly" yields "01/30".
                    if ((xStation != null) && (cmbEDMRSampFreq.SelectedIndex > 0))
                        xStation.InnerText = cmbEDMRSampFreq.SelectedItem.ToString().Substring(0, 5).Trim();
                    else if (xStation != null)
                        xStation.InnerText = string.Empty;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("EDMRSampType");
                    // Codes here are two or three characters, padded so that the description
                    // starts after column three. "CA   Calculated" gives "CA " and Trim makes it
                    // "CA"; "STD  Std. Units" gives "STD".
                    if ((xStation != null) && (cmbEDMRSampType.SelectedIndex > 0))
                        xStation.InnerText = cmbEDMRSampType.Text.Substring(0, 3).Trim();
                    else if (xStation != null)
                        xStation.InnerText = string.Empty;

                    xStation = (XmlNode)xFrequency.SelectSingleNode("EDMRReportFreq");
                    // Only the first character is kept, so "M  Monthly" stores "M". The lookup in
                    // LoadData reverses this through StartsWith.
                    if ((xStation != null) && (cmbEDMRReportFreq.SelectedIndex > 0))
                        xStation.InnerText = cmbEDMRReportFreq.Text.Substring(0, 1).Trim();
                    else if (xStation != null)
                        xStation.InnerText = string.Empty;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// The combo's items come from ReportSampleFrequencyCombo, but the text is taken from
        /// ReportSampleFrequencyText at the same index, so the code treats the two arrays as
        /// aligned. The bound check stops any index past the end of the text array. Setting the
        /// text box then raises TextChanged, which marks the form dirty.
        /// </summary>
        private void cmbFreqSample_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                if ((cmbFreqSample.SelectedIndex > -1) &&
                    (cmbFreqSample.SelectedIndex < ZendeLia.ReportingFormula.ReportSampleFrequencyText.Length))
                    txtFreqSample.Text = ZendeLia.ReportingFormula.ReportSampleFrequencyText[cmbFreqSample.SelectedIndex];
            }
        }

        /// <summary>
        /// Works the same way as the sample handler, filling the permit text box from the same
        /// phrase array.
        /// </summary>
        private void cmbFreqPermit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                if ((cmbFreqPermit.SelectedIndex > -1) &&
                    (cmbFreqPermit.SelectedIndex < ZendeLia.ReportingFormula.ReportSampleFrequencyText.Length))
                    txtFreqPermit.Text = ZendeLia.ReportingFormula.ReportSampleFrequencyText[cmbFreqPermit.SelectedIndex];
            }
        }


        /// <summary>
        /// IsLoadingData is not set here, so these changes raise TextChanged and may set IsDirty
        /// through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            // Text is cleared before SelectedIndex is set to -1 so the editable area ends up
            // empty. Setting -1 does not reach the handler's copy step, because that step requires
            // an index above -1.
            cmbFreqSample.Text = null;
            cmbFreqSample.SelectedIndex = -1;
            cmbFreqPermit.Text = null;
            cmbFreqPermit.SelectedIndex = -1;
            txtFreqSample.Text = null;
            txtFreqPermit.Text = null;
            cmbTypeSample.Text = null;
            // Index 0 selects the first ReportSampleType entry as the reset value rather than
            // leaving the combo empty.
            cmbTypeSample.SelectedIndex = 0;
            cmbTypePermit.Text = null;
            cmbTypePermit.SelectedIndex = 0;
            cmbEDMRSampFreq.SelectedIndex = -1;
            cmbEDMRSampType.SelectedIndex = -1;
            cmbEDMRReportFreq.SelectedIndex = -1;
        }

        /// <summary>
        /// Items are cleared before AddRange, so calling this again does not duplicate the list.
        /// </summary>
        private void LoadFreqSampleCombo()
        {
            this.cmbFreqSample.Items.Clear();
            this.cmbFreqSample.Items.AddRange(ZendeLia.ReportingFormula.ReportSampleFrequencyCombo);
        }

        private void LoadFreqPermitCombo()
        {
            this.cmbFreqPermit.Items.Clear();
            this.cmbFreqPermit.Items.AddRange(ZendeLia.ReportingFormula.ReportSampleFrequencyCombo);
        }

        private void LoadTypeSampleCombo()
        {
            this.cmbTypeSample.Items.Clear();
            this.cmbTypeSample.Items.AddRange(ZendeLia.ReportingFormula.ReportSampleType);
        }

        private void LoadTypePermitCombo()
        {
            this.cmbTypePermit.Items.Clear();
            this.cmbTypePermit.Items.AddRange(ZendeLia.ReportingFormula.ReportSampleType);
        }

        /// <summary>
        /// Each entry is a five-character code, two spaces, then a description. UpdateData stores
        /// the first five characters, and LoadData finds the entry again by prefix. The order here
        /// is the display order, shifted by one for the blank entry added at load.
        /// </summary>
        private readonly string[] _eDMRSampFreq = new string[] {
            "01/01  Daily",
            "01/07  Weekly",
            "01/14  Semi-Monthly",
            "01/30  Monthly",
            "01/90  Quarterly",
            "01/6M  Semi-Annual",
            "01/YR  Annual",
            "01/02  Once/2 Days",
            "01/03  Conv-Unknown",
            "01/04  Once/4 Days",
            "01/05  Once/5 Days",
            "01/06  Once/6 Days",
            "01/08  Once/8 Days",
            "01/09  Once/9 Days",
            "01/10  Once/10 Days",
            "01/11  Once/11 Days",
            "01/12  Once/12 Days",
            "01/13  Once/13 Days",
            "01/21  Once/3 Weeks",
            "01/28  Once/4 Weeks",
            "01/2Y  Once/2 Years",
            "01/4M  Once/4 Months",
            "01/5M  Once/5 Months",
            "01/5Y  Once/5 Years",
            "01/60  Once/2 Months",
            "01/7M  Once/7 Months",
            "01/8H  Once/8 Hours",
            "01/99  Instantaneous",
            "01/BA  Once/Batch",
            "01/BD  Once Before Discharge",
            "01/DD  Once/Daily Discharge",
            "01/DM  Once/Discharge Monitoring",
            "01/DQ  Once/Discharge Quarter",
            "01/DS  Once/Discharge",
            "01/DW  Once/Discharge Week",
            "01/EP  Once/Permit Cycle",
            "01/HR  Once/Hour",
            "01/HV  Once/Harvest",
            "01/OC  Once/Occurrance",
            "01/RN  Once/Rain Event",
            "01/RP  Once/Report Period",
            "01/SH  Once/Shift",
            "01/SN  Once/Season",
            "02/01  Twice/Day",
            "02/07  Twice/Week",
            "02/12  Twice/12 Days",
            "02/30  Twice/Month",
            "02/5Y  Twice/5 Years",
            "02/90  Twice/Quarter",
            "02/99  See Permit",
            "02/BA  Twice/Batch",
            "02/DA  Two Days/Week",
            "02/DD  Twice/Drawdown",
            "02/DS  Twice/Discharge",
            "02/DW  Twice/Discharge Week",
            "02/HR  Twice/Hour",
            "02/RP  Twice/Report Period",
            "02/SH  Twice/Shift",
            "02/SN  Twice/Season",
            "02/YR  Twice/Year",
            "03/01  Three/Day",
            "03/05  Three/5 Days",
            "03/07  Three/Week",
            "03/08  Three/8 Days",
            "03/12  Three/12 Days",
            "03/30  Three/Month",
            "03/5Y  Three/5 Years",
            "03/6M  Three/6 Months",
            "03/90  Three/Quarter",
            "03/99  See Permit",
            "03/BA  Three/Batch",
            "03/DS  Three/Discharge",
            "03/DW  Three Days/Week",
            "03/RP  Three/Report Period",
            "03/YR  Three/Year",
            "04/01  Four/Day",
            "04/07  Four/Week",
            "04/30  Four/Month",
            "04/90  Four/Quarter",
            "04/99  See Permit",
            "04/BA  Four/Batch",
            "04/HR  Four/Hour",
            "04/RP  Four/Report Period",
            "04/YR  Four/Year",
            "05/01  Five/Day",
            "05/07  Five/Week",
            "05/08  Five/8 Days",
            "05/30  Five/Month",
            "05/90  Five/Quarter",
            "05/99  See Permit",
            "05/BA  Five/Batch",
            "05/DW  Five Days/Week",
            "05/WK  Five/Week",
            "06/01  Six/Day",
            "06/07  Six/Week",
            "06/30  Six/Month",
            "06/90  Six/Quarter",
            "06/99  See Permit",
            "06/SH  Six/Shift",
            "07/14  Seven/2 Weeks",
            "07/30  Seven/Month",
            "07/99  See Permit",
            "07/WD  Weekly When Discharging",
            "07/WK  Seven Days/Week",
            "08/01  Eight/Day",
            "08/30  Eight/Month",
            "08/99  See Permit",
            "08/BA  Eight/Batch",
            "09/01  Nine/Day",
            "09/30  Nine/Month",
            "09/99  See Permit",
            "10/30  Ten/Month",
            "10/99  See Permit",
            "11/30  Eleven/Month",
            "12/01  Twelve/Day",
            "12/30  Twelve/Month",
            "13/30  Thirteen/Month",
            "14/30  Fourteen/Month",
            "15/30  Fifteen/Month",
            "16/01  Sixteen/Day",
            "16/30  Sixteen/Month",
            "17/30  Seventeen/Month",
            "18/01  Eighteen/Day",
            "18/30  Eighteen/Month",
            "19/30  Nineteen/Month",
            "20/30  Twenty/Month",
            "21/30  Twenty-one/Month",
            "22/30  Twenty-two/Month",
            "23/30  Twenty-three/Month",
            "24/01  Hourly",
            "24/30  Twenty-four/Month",
            "24/HR  Twenty-four/Hour",
            "25/30  Twenty-five/Month",
            "26/30  Twenty-six/Month",
            "27/30  Twenty-seven/Month",
            "28/30  Twenty-eight/Month",
            "29/30  Twenty-nine/Month",
            "48/01  Every Half-hour",
            "60/HR  Sixty/Hour",
            "66/66  WPC Plan",
            "77/77  Contingent",
            "88/88  Cleaning",
            "99/99  Continuous",
            "WH/DS  When Discharging",
            "WH/MN  Measured When Monitoring"
        };

        /// <summary>
        /// Codes are padded to three characters before the description, which matches the
        /// Substring(0, 3).Trim() in UpdateData.
        /// </summary>
        private readonly string[] _eDMRSampType = new string[] {
            "CA   Calculated",
            "CN   Continuous",
            "CP   Composite",
            "ES   Estimated",
            "G2   Grab-2",
            "G3   Grab-3",
            "G4   Grab-4",
            "G5   Grab-5",
            "GR   Grab",
            "IN   Instantaneous",
            "IS   INSITU",
            "IT   IMRSTB",
            "MS   Measured",
            "RC   Recorded",
            "STD  Std. Units",
            "06   6 Hr. Composite",
            "08   8 Hr. Composite",
            "12   12 Hr. Composite",
            "22   Batch",
            "24   24 Hr. Composite",
            "99   1/Week Composite"
        };

        /// <summary>
        /// Each code is a single letter followed by its description.
        /// </summary>
        private readonly string[] _eDMRReportFreq = new string[] {
            "A  Annual",
            "M  Monthly",
            "Q  Quarterly",
            "S  Semi-Monthly",
            "W  Weekly",
            "C  Twice a Year",
            "E  Once/2 Years",
            "G  Once/5 Years"
        };

        /// <summary>
        /// The blank entry goes first, at index 0, which UpdateData treats as no choice.
        /// SelectedIndex -1 then leaves nothing selected until LoadData sets a value.
        /// </summary>
        private void LoadEDMRSampFreqCombo()
        {
            this.cmbEDMRSampFreq.Items.Clear();
            this.cmbEDMRSampFreq.Items.Add("");
            foreach (string item in _eDMRSampFreq)
                this.cmbEDMRSampFreq.Items.Add(item);
            this.cmbEDMRSampFreq.SelectedIndex = -1;
        }

        /// <summary>
        /// Uses the same blank-first layout, so list index i + 1 corresponds to _eDMRSampType[i].
        /// </summary>
        private void LoadEDMRSampTypeCombo()
        {
            this.cmbEDMRSampType.Items.Clear();
            this.cmbEDMRSampType.Items.Add("");
            foreach (string item in _eDMRSampType)
                this.cmbEDMRSampType.Items.Add(item);
            this.cmbEDMRSampType.SelectedIndex = -1;
        }

        /// <summary>
        /// Uses the same blank-first layout as the other two electronic reporting lists.
        /// </summary>
        private void LoadEDMRReportFreqCombo()
        {
            this.cmbEDMRReportFreq.Items.Clear();
            this.cmbEDMRReportFreq.Items.Add("");
            foreach (string item in _eDMRReportFreq)
                this.cmbEDMRReportFreq.Items.Add(item);
            this.cmbEDMRReportFreq.SelectedIndex = -1;
        }

        #region OnUpdate
        /// <summary>
        /// Every subscribed change event from the constructor lands here. Only user edits made
        /// outside a load set IsDirty, and nothing in this form resets it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        /// <summary>
        /// Overrides the base property with a constant true for every instance of this form.
        /// </summary>
        public override bool IsListAnchor { get {return true;} }
        #endregion

    }
}
