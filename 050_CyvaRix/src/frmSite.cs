/*
 * Edits the reporting options and the list of application sites stored in an XML report document.
 * LoadData copies the child texts of CyvaRix/Data/Reporting into the controls and the Section
 * elements into _sites, then binds _sites to the list box. UpdateData writes the controls back
 * into the existing nodes and rebuilds the Sections element from _sites. While LoadData runs,
 * IsLoadingData is true, so OnUpdate does not set IsDirty. After that, user edits to any option
 * set IsDirty, and the Add and Delete buttons change _sites directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmSite : baseReportDialog
    {
        /// <summary>
        /// Facility/location pairs for the report. Once LoadData binds this list as the list box
        /// DataSource, adding to or removing from it updates the list box. UpdateData writes one
        /// Section element for each entry, in list order.
        /// </summary>
        private readonly BindingList<FLP> _sites = new BindingList<FLP>();

        public frmSite()
        {
            InitializeComponent();

            // LoadData and UpdateData treat each combo index as a position in
            // ReportingFormula.ReportLessThanCode, so the display items added here are read as
            // parallel to that code array.
            LoadTreatLessThanAsCombo();
            this.listBoxItems.SelectedIndexChanged += this.listBoxItems_SelectedIndexChanged;

            // ValueChanged also fires when code sets Value, which is why LoadData sets
            // IsLoadingData before it assigns the precision.
            this.nupdnDecimal.ValueChanged += this.OnUpdate;

            // Click is raised by user interaction, not by assigning Checked in code, so LoadData
            // and Clear can set these boxes without marking the dialog dirty.
            this.chkbxLimits.Click += OnUpdate;
            this.chkbxWarnings.Click += OnUpdate;
            this.chkbxAccumSum.Click += OnUpdate;
            this.chkbxYearSum.Click += OnUpdate;
            this.chkbxMonthSum.Click += OnUpdate;
            this.chkbxSoilSample.Click += OnUpdate;
            this.chkbxQuarterSum.Click += OnUpdate;

            this.chkbxFederal.Click += OnUpdate;
            this.chkbxState.Click += OnUpdate;
            this.chkbxLocal.Click += OnUpdate;

            this.rdoInclude.Click += OnUpdate;
            this.rdoStatusOnly.Click += OnUpdate;
            this.rdoIgnore.Click += OnUpdate;

            // SelectionChangeCommitted fires only for user selections, not for SelectedIndex
            // assignments in LoadData or Clear.
            this.cmbLessThanType.SelectionChangeCommitted += OnUpdate;

            this.btnAddItem.Click += this.btnAddItem_Click;
            this.btnDeleteItem.Click += this.btnDeleteItem_Click;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // With a null document nothing is read, and the controls and _sites keep whatever they
            // held before.
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                XmlNode ndeReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (ndeReporting != null)
                {
                    int nIndex;

                    // Decimal Precision.
                    string sTemp = ndeReporting.SelectNodeTextOrReportError("DecimalPrecision");
                    // Missing or non-numeric text gives 0; for example, "3" gives 3. A parsed
                    // value is assigned as is, so it must lie within the control's range of 0 to
                    // 10 (Maximum is set to 10).
                    if (Int32.TryParse(sTemp, out nIndex))
                    {
                        this.nupdnDecimal.Value = (Decimal)nIndex;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }

                    // Limits.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("Limits");
                    // Flags are stored as "1" or "0". Only the exact text "1" checks the box, so
                    // "true" or " 1" leaves it unchecked.
                    this.chkbxLimits.Checked = sTemp.Equals("1");

                    // Warnings.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("Warnings");
                    this.chkbxWarnings.Checked = sTemp.Equals("1");

                    // Accum Sum.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("AccumSum");
                    this.chkbxAccumSum.Checked = sTemp.Equals("1");

                    // Year Sum.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("YearSum");
                    this.chkbxYearSum.Checked = sTemp.Equals("1");

                    // Month Sum.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("MonthSum");
                    this.chkbxMonthSum.Checked = sTemp.Equals("1");

                    // Soil Sample.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("SoilSample");
                    this.chkbxSoilSample.Checked = sTemp.Equals("1");

                    // Quarter Sum.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("QuarterSum");
                    this.chkbxQuarterSum.Checked = sTemp.Equals("1");

                    // Federal.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("Federal");
                    this.chkbxFederal.Checked = sTemp.Equals("1");

                    // State.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("State");
                    this.chkbxState.Checked = sTemp.Equals("1");

                    // Local.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("Local");
                    this.chkbxLocal.Checked = sTemp.Equals("1");

                    // Not in Service.
                    sTemp = ndeReporting.SelectNodeTextOrReportError("NotInService");
                    // Include is the default. "1" selects Status Only and "2" selects Ignore;
                    // checking either one clears Include because all three share a group box. Any
                    // other text leaves Include selected.
                    this.rdoInclude.Checked = true;
                    if (sTemp.Equals("1"))
                    {
                        this.rdoStatusOnly.Checked = true;
                    }
                    else
                    {
                        if (sTemp.Equals("2"))
                        {
                            this.rdoIgnore.Checked = true;
                        }
                    }

                    // Treat Less Than Type.

                    sTemp = ndeReporting.SelectNodeTextOrReportError("LessThanType");
                    // The stored code is matched exactly against ReportLessThanCode. If no code
                    // matches, the combo keeps its current selection: index 0 after construction
                    // or Clear, otherwise the last value shown.
                    nIndex = Array.IndexOf(ReportingFormula.ReportLessThanCode, sTemp);
                    if (nIndex >= 0)
                    {
                        this.cmbLessThanType.SelectedIndex = nIndex;
                    }
                }

                // Sites are loaded even when the Reporting node is missing.
                LoadLists(ReportSource);

                // The binding is set after the list is filled, and it is set again on every load.
                this.listBoxItems.DataSource = _sites;

                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the given document in place and returns that same instance. Only nodes that
        /// already exist are updated; missing option elements are not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Update Reporting section.
                XmlNode ndeReporting = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (ndeReporting != null)
                {
                    XmlNode nde = ndeReporting.SelectSingleNode("DecimalPrecision");
                    if (nde != null)
                    {
                        nde.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    nde = ndeReporting.SelectSingleNode("Limits");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxLimits.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("Warnings");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxWarnings.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("AccumSum");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxAccumSum.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("YearSum");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxYearSum.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("MonthSum");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxMonthSum.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("SoilSample");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxSoilSample.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("QuarterSum");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxQuarterSum.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("Federal");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxFederal.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("State");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxState.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("Local");
                    if (nde != null)
                    {
                        nde.InnerText = this.chkbxLocal.Checked ? "1" : "0";
                    }

                    nde = ndeReporting.SelectSingleNode("NotInService");
                    if (nde != null)
                    {
                        // This is the reverse of the LoadData mapping: Status Only writes "1",
                        // Ignore writes "2", and anything else writes "0".
                        if (this.rdoStatusOnly.Checked)
                        {
                            nde.InnerText = "1";
                        }
                        else if (this.rdoIgnore.Checked)
                        {
                            nde.InnerText = "2";
                        }
                        else
                        {
                            nde.InnerText = "0";
                        }
                    }

                    // Treat Less Than.
                    nde = ndeReporting.SelectSingleNode("LessThanType");
                    if (nde != null)
                    {
                        // Index 0 and no selection (-1) both write ReportLessThanCode[0]. For
                        // example, index 2 writes ReportLessThanCode[2].
                        nde.InnerText = (this.cmbLessThanType.SelectedIndex > 0) ? ReportingFormula.ReportLessThanCode[this.cmbLessThanType.SelectedIndex] : ReportingFormula.ReportLessThanCode[0];
                    }
                }

                // Update Sections section.
                XmlNode ndeSections = ReportSource.SelectSingleNode("//CyvaRix/Data/Sections");
                if (ndeSections != null)
                {
                    // RemoveAll drops every child and attribute of Sections, so the sites read at
                    // load time are fully replaced by the current _sites entries.
                    ndeSections.RemoveAll();
                }

                foreach (FLP item in _sites)
                {
                    XmlNode nde = ReportSource.CreateElement("Section");
                    XmlNode ndeFacName = ReportSource.CreateElement("FacName");
                    ndeFacName.InnerText = item.FacName;

                    nde.AppendChild(ndeFacName);

                    XmlNode ndeLocName = ReportSource.CreateElement("LocName");
                    ndeLocName.InnerText = item.LocName;

                    nde.AppendChild(ndeLocName);

                    // New Section elements are attached only when a Sections node was found.
                    // Without one, the sites are not written to the document.
                    if (ndeSections != null)
                    {
                        ndeSections.AppendChild(nde);
                    }
                }
            }

            return ReportSource;
        }

        #region Private methods

        /// <summary>
        /// Rebuilds _sites from every Section element. A section is skipped unless both FacName and
        /// LocName exist and are non-empty. The third FLP argument is always an empty string here.
        /// </summary>
        private void LoadLists(XmlDocument reportSource)
        {
            _sites.Clear();

            string sPath = "CyvaRix/Data/Sections/Section";
            XmlNodeList ndlSections = reportSource.SelectNodes(sPath);
            if (ndlSections != null)
            {
                foreach (XmlNode nde in ndlSections)
                {
                    if (nde != null)
                    {
                        XmlNode ndeFacName = nde.SelectSingleNode("FacName");
                        if (ndeFacName != null)
                        {
                            string sFacName = ndeFacName.InnerText;
                            XmlNode ndeLocName = nde.SelectSingleNode("LocName");

                            if (ndeLocName != null && !string.IsNullOrEmpty(sFacName) && !string.IsNullOrEmpty(ndeLocName.InnerText))
                            {
                                _sites.Add(new FLP(sFacName, ndeLocName.InnerText, string.Empty));
                            }
                        }
                    }
                }
            }
        }

        private void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is enabled only while an item is selected. An empty list reports -1 and so
            // disables it.
            if (this.listBoxItems.SelectedIndex >= 0)
            {
                this.btnDeleteItem.Enabled = true;
            }
            else
            {
                this.btnDeleteItem.Enabled = false;
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            var parent = this;
            var data = new dataLocation(string.Empty, dataLocation.LocType.BioSite);
            // Asks dataLocation for BioSite rows, with this form as the owner. A null result adds
            // nothing. Each row is read through its FacName and LocName columns; values that are
            // not strings become null through "as".
            DataRow[] drs = data.GetSelectedItems(parent, null);

            if (drs != null)
            {
                foreach (DataRow dr in drs)
                {
                    string sFacName = dr["FacName"] as string;
                    string sLocName = dr["LocName"] as string;
                    if (dataLocation.IsValidLocation(sFacName, sLocName))
                    {
                        // Entries are kept unique by the pair of names. Adding ("A","X") twice
                        // keeps one entry, while ("A","Y") is added as a separate entry.
                        var fo = _sites.Where(x => (x.FacName == sFacName) && (x.LocName == sLocName));
                        if (fo == null || fo.Count() <= 0)
                        {
                            _sites.Add(new FLP(sFacName, sLocName, string.Empty));
                        }
                    }
                }
            }
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (this.listBoxItems.SelectedItems.Count > 0)
            {
                // Selected items are copied before any removal. Removing from the bound _sites
                // changes the list box's SelectedItems, and doing that during the foreach over
                // SelectedItems would disturb the enumeration.
                List<FLP> flpsSelected = new List<FLP>();

                foreach (FLP flpSelected in this.listBoxItems.SelectedItems)
                {
                    if (this.listBoxItems.Items.IndexOf(flpSelected) >= 0)
                    {
                        flpsSelected.Add(flpSelected);
                    }
                }

                foreach (var flp in flpsSelected)
                {
                    _sites.Remove(flp);
                }
            }
        }

        /// <summary>
        /// Resets every control to its default state and empties the site list. The decimal box is
        /// set without IsLoadingData, so its ValueChanged handler can set IsDirty if the value was
        /// not already 0.
        /// </summary>
        public override void Clear()
        {
            this.nupdnDecimal.Value = 0;
            chkbxLimits.Checked = false;
            chkbxWarnings.Checked = false;
            chkbxAccumSum.Checked = false;
            chkbxYearSum.Checked = false;
            chkbxMonthSum.Checked = false;
            chkbxSoilSample.Checked = false;
            chkbxQuarterSum.Checked = false;
            chkbxFederal.Checked = false;
            chkbxState.Checked = false;
            chkbxLocal.Checked = false;
            this.rdoInclude.Checked = true;
            this.rdoStatusOnly.Checked = false;
            this.rdoIgnore.Checked = false;
            // Index 0 matches the code UpdateData writes when nothing else is chosen.
            this.cmbLessThanType.SelectedIndex = 0;
            _sites.Clear();
        }

        private void LoadTreatLessThanAsCombo()
        {
            this.cmbLessThanType.Items.Clear();
            this.cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
            this.cmbLessThanType.SelectedIndex = 0;
        }

        #endregion

        /// <summary>
        /// Shared handler for every option control. It marks unsaved changes only outside LoadData.
        /// </summary>
        void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
