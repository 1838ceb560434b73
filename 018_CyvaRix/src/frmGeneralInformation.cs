/*
 * Edits the GeneralInformation section of a report XML document through a set of text boxes and
 * two combo boxes. The constructor fills both combos and then routes every control's change event
 * to OnUpdate, which marks the form dirty unless IsLoadingData is set. LoadData raises that flag
 * while it copies child element text into the controls, so loading a document does not count as an
 * edit. UpdateData writes the control values back into child elements that already exist. Report
 * frequency is stored as a one-letter code but shown as text, and _rptFreq translates it in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Lets the user edit the General Information section of the report
    /// </summary>
    public partial class frmGeneralInformation : baseReportDialog
    {

        /// <summary>
        /// Maps the stored frequency code to the text shown in cmbReportFrequency. Values must stay
        /// unique as well as keys, because UpdateData finds the code with Single on the value and
        /// would throw if two codes shared a text.
        /// </summary>
        private readonly Dictionary<string, string> _rptFreq = new Dictionary<string, string>
        {
            { "D", "Annual" },
            { "A", "Monthly" },
            { "B", "Quarterly" },
            { "C", "Twice a Year" }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="frmGeneralInformation"/> class.
        /// </summary>
        public frmGeneralInformation()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Both combos are filled before the handlers below are attached, so their
            // SelectedIndex = 0 does not reach OnUpdate. Clear and LoadData later rely on index 0
            // existing.
            this.LoadMonthsCombo();
            this.LoadReportFrequencyCombo();

            // cmbMonths is hooked on TextChanged because its default drop-down style lets the user
            // type a value. cmbReportFrequency is a DropDownList, so only a selection can change
            // it.
            this.txtFormTitle.TextChanged += OnUpdate;
            this.txtReportType.TextChanged += OnUpdate;
            this.txtFacility.TextChanged += OnUpdate;
            this.txtPermitNumber.TextChanged += OnUpdate;
            this.txtLocation.TextChanged += OnUpdate;
            this.txtOutletNumber.TextChanged += OnUpdate;
            this.txtLabName.TextChanged += OnUpdate;
            this.txtSamplerID.TextChanged += OnUpdate;
            this.txtLabAddress1.TextChanged += OnUpdate;
            this.txtLabAddress2.TextChanged += OnUpdate;
            this.txtLabAnalyst.TextChanged += OnUpdate;
            this.txtOfficerName.TextChanged += OnUpdate;
            this.txtOfficerTitle.TextChanged += OnUpdate;
            this.cmbMonths.TextChanged += OnUpdate;
            this.cmbReportFrequency.SelectedIndexChanged += OnUpdate;
        }

        /// <summary>
        /// Populates the form controls with values from the report source xml document
        /// </summary>
        /// <param name="ReportSource">Report source xml document</param>
        /// <param name="ItemID">Not used</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // If the section is absent, the controls keep whatever they already show and the
            // loading flag is left untouched.
            XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (dataNode != null)
            {
                // Each assignment below can raise TextChanged. The flag keeps OnUpdate from
                // treating those events as user edits.
                IsLoadingData = true;
                this.txtFormTitle.Text = dataNode.SelectNodeTextOrReportError("FormTitle");
                this.txtReportType.Text = dataNode.SelectNodeTextOrReportError("ReportType");
                this.txtFacility.Text = dataNode.SelectNodeTextOrReportError("Facility");
                this.txtPermitNumber.Text = dataNode.SelectNodeTextOrReportError("PermitNumber");
                this.txtLocation.Text = dataNode.SelectNodeTextOrReportError("Location");
                this.txtOutletNumber.Text = dataNode.SelectNodeTextOrReportError("OutletNumber");
                this.txtLabName.Text = dataNode.SelectNodeTextOrReportError("LabName");
                this.txtSamplerID.Text = dataNode.SelectNodeTextOrReportError("SamplerID");
                this.txtLabAddress1.Text = dataNode.SelectNodeTextOrReportError("LabAddress1");
                this.txtLabAddress2.Text = dataNode.SelectNodeTextOrReportError("LabAddress2");
                this.txtLabAnalyst.Text = dataNode.SelectNodeTextOrReportError("LabAnalyst");
                this.txtOfficerName.Text = dataNode.SelectNodeTextOrReportError("OfficerName");
                this.txtOfficerTitle.Text = dataNode.SelectNodeTextOrReportError("OfficerTitle");
                // Setting the text keeps a stored value that is not among the combo items
                // (1, 2, 3, 6, 12), or an empty value, as it was saved.
                this.cmbMonths.Text = dataNode.SelectNodeTextOrReportError("Months");
                // Example: a stored "B" selects "Quarterly". An empty value or an unknown code
                // such as "X" selects index 0, the blank entry. The IsNullOrEmpty test also keeps
                // a null from reaching ContainsKey, which would throw on a null key.
                string tmp = dataNode.SelectNodeTextOrReportError("ReportFrequency");
                if (!string.IsNullOrEmpty(tmp) && _rptFreq.ContainsKey(tmp))
                {
                    this.cmbReportFrequency.SelectedItem = _rptFreq[tmp];
                }
                else
                {
                    this.cmbReportFrequency.SelectedIndex = 0;
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Saves the data on the form into the report source xml document
        /// </summary>
        /// <param name="ReportSource">Report source to be saved into</param>
        /// <param name="ItemID">Not used</param>
        /// <returns>Report source xml document</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is returned as null, with nothing written.
            if (ReportSource != null)
            {
                XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (dataNode != null)
                {
                    // Each element is only updated if it is found. Missing elements are not
                    // created, so the value from that control is dropped.
                    XmlNode node = null;
                    node = dataNode.SelectSingleNode("FormTitle");
                    if (node != null)
                    {
                        node.InnerText = this.txtFormTitle.Text;
                    }
                    node = dataNode.SelectSingleNode("ReportType");
                    if (node != null)
                    {
                        node.InnerText = this.txtReportType.Text;
                    }
                    node = dataNode.SelectSingleNode("Facility");
                    if (node != null)
                    {
                        node.InnerText = this.txtFacility.Text;
                    }
                    node = dataNode.SelectSingleNode("PermitNumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtPermitNumber.Text;
                    }
                    node = dataNode.SelectSingleNode("Location");
                    if (node != null)
                    {
                        node.InnerText = this.txtLocation.Text;
                    }
                    node = dataNode.SelectSingleNode("OutletNumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtOutletNumber.Text;
                    }
                    node = dataNode.SelectSingleNode("LabName");
                    if (node != null)
                    {
                        node.InnerText = this.txtLabName.Text;
                    }
                    node = dataNode.SelectSingleNode("SamplerID");
                    if (node != null)
                    {
                        node.InnerText = this.txtSamplerID.Text;
                    }
                    node = dataNode.SelectSingleNode("LabAddress1");
                    if (node != null)
                    {
                        node.InnerText = this.txtLabAddress1.Text;
                    }
                    node = dataNode.SelectSingleNode("LabAddress2");
                    if (node != null)
                    {
                        node.InnerText = this.txtLabAddress2.Text;
                    }
                    node = dataNode.SelectSingleNode("LabAnalyst");
                    if (node != null)
                    {
                        node.InnerText = this.txtLabAnalyst.Text;
                    }
                    node = dataNode.SelectSingleNode("OfficerName");
                    if (node != null)
                    {
                        node.InnerText = this.txtOfficerName.Text;
                    }
                    node = dataNode.SelectSingleNode("OfficerTitle");
                    if (node != null)
                    {
                        node.InnerText = this.txtOfficerTitle.Text;
                    }
                    node = dataNode.SelectSingleNode("Months");
                    if (node != null)
                    {
                        // Only integer text is kept. For example, "6" is stored as "6" and " 06"
                        // as "6", because int.TryParse accepts surrounding whitespace and leading
                        // zeros. Text such as "six" is stored as an empty string.
                        node.InnerText = int.TryParse(this.cmbMonths.Text, out int intTmp)
                            ? intTmp.ToString()
                            : string.Empty;
                    }
                    node = dataNode.SelectSingleNode("ReportFrequency");
                    if (node != null)
                    {
                        // The shown text is turned back into its code, so "Twice a Year" becomes
                        // "C". The blank entry has no match and is stored as an empty string.
                        node.InnerText = _rptFreq.ContainsValue(this.cmbReportFrequency.Text)
                            ? _rptFreq.Single(x => x.Value.Equals(this.cmbReportFrequency.Text)).Key
                            : string.Empty;
                    }
                }
            }
            // The same instance is returned after being changed in place.
            return ReportSource;
        }

        /// <summary>
        /// Clears the controls on this form
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not set here, so each cleared control whose text changes raises
            // OnUpdate and marks the form dirty.
            this.txtFormTitle.Text = null;
            this.txtReportType.Text = null;
            this.txtFacility.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtLocation.Text = null;
            this.txtOutletNumber.Text = null;
            this.txtLabName.Text = null;
            this.txtSamplerID.Text = null;
            this.txtLabAddress1.Text = null;
            this.txtLabAddress2.Text = null;
            this.txtLabAnalyst.Text = null;
            this.txtOfficerName.Text = null;
            this.txtOfficerTitle.Text = null;
            // Index 0 of the months combo is "1", so clearing leaves Months at 1 rather than
            // blank. Index 0 of the frequency combo is the blank entry.
            this.cmbMonths.SelectedIndex = 0;
            this.cmbReportFrequency.SelectedIndex = 0;
        }

        /// <summary>
        /// Clearing first makes a repeat call safe, since the item list is rebuilt rather than
        /// appended to.
        /// </summary>
        private void LoadMonthsCombo()
        {
            this.cmbMonths.Items.Clear();
            this.cmbMonths.Items.Add("1");
            this.cmbMonths.Items.Add("2");
            this.cmbMonths.Items.Add("3");
            this.cmbMonths.Items.Add("6");
            this.cmbMonths.Items.Add("12");
            this.cmbMonths.SelectedIndex = 0;
        }

        private void LoadReportFrequencyCombo()
        {
            cmbReportFrequency.Items.Clear();
            // The leading blank item stands for "no frequency" and is the index 0 that LoadData
            // and Clear fall back to. The named frequencies follow in the order the dictionary
            // enumerates them.
            this.cmbReportFrequency.Items.Add(string.Empty);
            foreach (KeyValuePair<string, string> item in _rptFreq)
            {
                this.cmbReportFrequency.Items.Add(item.Value);
            }
            this.cmbReportFrequency.SelectedIndex = 0;
        }

        /// <summary>
        /// Only events raised outside LoadData set IsDirty. Nothing here resets it to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
