/*
 * Edits the settings of column six, the "C6" node of an XML report document, in one of two layouts
 * picked by an EDMR flag. LoadData reads facility, location and the flag from the general
 * sections, then fills the controls from C6 while IsLoadingData is set, and finally shows the
 * control set that matches the flag. UpdateData writes the controls back into C6 child nodes that
 * already exist, choosing header, frequency and sample-type fields by the same flag. The edit
 * controls' change events all lead to OnUpdate, which marks the page dirty unless a load is in
 * progress. The parameter button opens a query-backed picker that fills name, headers, units and
 * decimals.
 */
namespace CyvaRix
{
    using ZendeLia;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;

    public partial class frmColumn6 : baseReportDialog
    {
        // Members
        string _facName = "";
        /// <summary>
        /// Facility and location names stay empty until LoadData finds their nodes; the parameter
        /// picker builds its query from them.
        /// </summary>
        string _locName = "";
        /// <summary>
        /// Only the NotEdmr node sets this, so if a later document lacks that node the value from
        /// the previous load is kept.
        /// </summary>
        private bool _isEdmr = false;   // EDMR or Non-EDMR

        /// <summary>
        /// The combos are filled before any handler is attached. The sample-type combo gets its
        /// frequency handler before OnUpdate, so the frequency default is applied first; both paths
        /// end in setting IsDirty.
        /// </summary>
        public frmColumn6()
        {
            InitializeComponent();
            LoadSampleTypeCombo();
            LoadESampleTypeCombo();
            LoadEFrequencyCombo();

            atbParName.TextChanged += OnUpdate;
            txtCode.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtEHeader.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            cmbSampleType.SelectedIndexChanged += cmbSampleType_SelectedIndexChanged;
            cmbSampleType.SelectedIndexChanged += OnUpdate;
            cmbESampleType.SelectedIndexChanged += OnUpdate;
            cmbEFrequency.SelectedIndexChanged += OnUpdate;
            txtFrequency.TextChanged += OnUpdate;
            txtMDL.TextChanged += OnUpdate;
            chkbxDisplayColumn.CheckedChanged += OnUpdate;
        }

        // Overrides
        //==========================================================
        // LoadData
        //----------------------------------------------------------
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // Set Column Name
            lblColumn.Text =  "Column 6";

            // With a null document no field changes, but the visibility block at the end still
            // runs using whatever _isEdmr already holds.
            if (ReportSource != null)
            {
                // While this flag is set, OnUpdate leaves IsDirty alone and the sample-type
                // handler skips its frequency defaults, so filling controls from the document does
                // not count as a user edit.
                this.IsLoadingData = true;

                XmlNode xmlNode = null;

                #region GeneralNode
                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacName");
                if ( xmlNode != null )
                {   _facName = xmlNode.InnerText;
                }
                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/LocName");
                if (xmlNode != null)
                {
                    _locName = xmlNode.InnerText;
                }
                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
                if (xmlNode != null)
                {
                    // The flag is inverted: NotEdmr text "0" makes the page EDMR, and any other
                    // text, such as "1" or an empty string, makes it non-EDMR.
                    _isEdmr = (String.Compare(xmlNode.InnerText, "0") == 0);
                }
                #endregion

                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
                if (xmlNode != null)
                {
                    // Only the exact text "1" checks the box; "0", "true" or an empty value leave
                    // it unchecked.
                    chkbxDisplayColumn.Checked = (String.Compare(xmlNode.SelectNodeTextOrReportError("Display"), "1") == 0) ? true : false;
                    atbParName.Text = xmlNode.SelectNodeTextOrReportError("ParName");
                    txtCode.Text = xmlNode.SelectNodeTextOrReportError("Code");
                    txtHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
                    // The one stored Header fills both the three-line and the two-line header
                    // boxes, so whichever box the flag shows already holds the value.
                    txtEHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = xmlNode.SelectNodeTextOrReportError("Units");
                    int tmpVal;
                    // A missing or non-numeric Decimal falls back to zero; a number outside the 0
                    // to 10 range of the up-down control is clamped to it.
                    if (int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimal"), out tmpVal))
                    {
                        // Example: a stored "15" becomes 10 and "-2" becomes 0, because the
                        // Designer leaves Minimum at its default of 0 and sets Maximum to 10.
                        nupdnDecimal.Value = System.Math.Max(nupdnDecimal.Minimum, System.Math.Min(nupdnDecimal.Maximum, (decimal)tmpVal));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0.0m;
                    }

                    txtFrequency.Text = xmlNode.SelectNodeTextOrReportError("Frequency");
					txtMDL.Text = xmlNode.SelectNodeTextOrReportError("MDL");

                    // The stored number is used directly as the item position; -1 leaves no
                    // selection, and UpdateData later writes that back as "0".
                    if (int.TryParse(xmlNode.SelectNodeTextOrReportError("SampleType"), out tmpVal))
                    {
                        cmbSampleType.SelectedIndex = tmpVal;
                    }
                    else
                    {
                        cmbSampleType.SelectedIndex = 0;
                    }
                    if (int.TryParse(xmlNode.SelectNodeTextOrReportError("eSampleType"), out tmpVal))
                    {
                        cmbESampleType.SelectedIndex = tmpVal;
                    }
                    else
                    {
                        cmbESampleType.SelectedIndex = 0;
                    }
                    if (int.TryParse(xmlNode.SelectNodeTextOrReportError("eFrequency"), out tmpVal))
                    {
                        cmbEFrequency.SelectedIndex = tmpVal;
                    }
                    else
                    {
                        cmbEFrequency.SelectedIndex = 0;
                    }
                }
                // The flag is cleared only after every control is set, so later edits mark the
                // page dirty again.
                this.IsLoadingData = false;
            }

            // EDMR mode shows the two-line header, the sample-type and frequency combos and MDL.
            // Non-EDMR mode shows the display checkbox, the three-line header, the sample-type
            // combo and the frequency text box. Both pairs share positions on the form, so only
            // one of each pair is visible.
            chkbxDisplayColumn.Visible = !_isEdmr;
            txtHeader.Visible = !_isEdmr;
            txtEHeader.Visible = _isEdmr;
            cmbSampleType.Visible = !_isEdmr;
            cmbESampleType.Visible = _isEdmr;
            txtFrequency.Visible = !_isEdmr;
            cmbEFrequency.Visible = _isEdmr;
            txtMDL.Visible = _isEdmr;
            lblMDL.Visible = _isEdmr;
        }
        
        //==========================================================
        // UpdateData
        //----------------------------------------------------------
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Values are written only into child nodes that already exist; a missing node is not
            // created. The document is changed in place and the same instance is returned.
            if (ReportSource != null)
            {
                XmlNode xmlNode = null;
                XmlNode xmlChildNode = null;

                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
                if (xmlNode != null)
                {
                    xmlChildNode = xmlNode.SelectSingleNode("Display");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = (chkbxDisplayColumn.Checked) ? "1" : "0";
                    }
                    xmlChildNode = xmlNode.SelectSingleNode("ParName");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = atbParName.Text;
                    }
                     xmlChildNode = xmlNode.SelectSingleNode("Code");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = txtCode.Text;
                    }
                    xmlChildNode = xmlNode.SelectSingleNode("Units");
                    if (xmlChildNode != null)
                    {
                        xmlChildNode.InnerText = txtUnits.Text;
                    }
                    xmlChildNode = xmlNode.SelectSingleNode("Decimal");
                    if (xmlChildNode != null)
                    {
                        // The value always comes from an int, either the clamped load value or the
                        // picker's ParDecimal, so the text is a plain number such as "3" that
                        // LoadData can read back with int.TryParse.
                        xmlChildNode.InnerText = nupdnDecimal.Value.ToString();
                    }

                    // Only the fields of the active mode are written. In EDMR mode, for example,
                    // the stored Frequency and SampleType keep their old text, and the hidden
                    // controls' values are dropped.
                    if (_isEdmr)
                    {
                        xmlChildNode = xmlNode.SelectSingleNode("Header");
                        if (xmlChildNode != null)
                        {
                            xmlChildNode.InnerText = txtEHeader.Text;
                        }

                        xmlChildNode = xmlNode.SelectSingleNode("MDL");
                        if (xmlChildNode != null)
                        {
                            xmlChildNode.InnerText = txtMDL.Text;
                        }

                        xmlChildNode = xmlNode.SelectSingleNode("eSampleType");
                        if (xmlChildNode != null)
                        {
                            // When nothing is selected (-1), "0" is stored, which matches what
                            // LoadData uses when the text does not parse.
                            xmlChildNode.InnerText = (cmbESampleType.SelectedIndex < 0) ? "0" : cmbESampleType.SelectedIndex.ToString();
                        }

                        xmlChildNode = xmlNode.SelectSingleNode("eFrequency");
                        if (xmlChildNode != null)
                        {
                            xmlChildNode.InnerText = (cmbEFrequency.SelectedIndex < 0) ? "0" : cmbEFrequency.SelectedIndex.ToString();
                        }
                    }
                    else
                    {
                        xmlChildNode = xmlNode.SelectSingleNode("Header");
                        if (xmlChildNode != null)
                        {
                            xmlChildNode.InnerText = txtHeader.Text;
                        }

                        xmlChildNode = xmlNode.SelectSingleNode("Frequency");
                        if (xmlChildNode != null)
                        {
                            xmlChildNode.InnerText = txtFrequency.Text;
                        }

                        xmlChildNode = xmlNode.SelectSingleNode("SampleType");
                        if (xmlChildNode != null)
                        {
                            xmlChildNode.InnerText = (cmbSampleType.SelectedIndex < 0) ? "0" : cmbSampleType.SelectedIndex.ToString();
                        }
                    }
                }
            }
            return ReportSource;
        }

        #region Utility


        //==========================================================
        // Clear
        //----------------------------------------------------------
        public override void Clear()
        {
            // Each assignment fires its change event, so Clear marks the page dirty through
            // OnUpdate. The display checkbox and the EDMR layout are left as they are.
            atbParName.Text = null;
            txtCode.Text = null;
            txtHeader.Text = null;
            txtEHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0.0m;
            txtFrequency.Text = null;
			txtMDL.Text = null;
            cmbEFrequency.SelectedIndex = 0;
            cmbESampleType.SelectedIndex = 0;
            // Index 0 is not one of the positions that trigger a frequency default in the
            // sample-type handler, so the cleared frequency stays empty.
            cmbSampleType.SelectedIndex = 0;
        }

        //==========================================================
        // LoadEFrequencyCombo
        //----------------------------------------------------------
        private void LoadEFrequencyCombo()
        {
            cmbEFrequency.Items.Clear();
            // The lists come from the shared arrays on rptIxletec_4500, so stored positions only keep
            // their meaning while those arrays keep their order.
            cmbEFrequency.Items.AddRange(rptIxletec_4500.strEFrequency);
        }

        //==========================================================
        // LoadESampleTypeCombo
        //----------------------------------------------------------
        private void LoadESampleTypeCombo()
        {
            cmbESampleType.Items.Clear();
            cmbESampleType.Items.AddRange(rptIxletec_4500.strESample);
        }

        //==========================================================
        // LoadSampleTypeCombo
        //----------------------------------------------------------
        private void LoadSampleTypeCombo()
        {
            cmbSampleType.Items.Clear();
            cmbSampleType.Items.AddRange(rptIxletec_4500.strSample);
        }

        #endregion

        #region Callback
        //==========================================================
        // atbParName_OnButtonClick
        //----------------------------------------------------------
        private void atbParName_OnButtonClick(System.Object sender, System.EventArgs e)
        {
            //----------------------------------------------------------
            // Launch Selection Dialog...
            //----------------------------------------------------------
            string facDir = dataFacility.FacilityDir(_facName, null, null);
            // The query lists parameters attached to the current location in this facility
            // directory, joined to the current user's security row for that directory. The
            // ~AssocLoc column counts LP rows in the directory that use the parameter. Each
            // embedded value is passed through SqlSafe before it is concatenated.
            string superQuery =
                "SELECT " +
                "    t1.ParName, " +
                "    t1.Description, " +
                "    t1.Units, " +
                "    CAST(t1.ParDecimal AS INTEGER) AS ParDecimal, " +
                "    CAST(t1.Sort AS INTEGER) AS Sort, " +
                "    (SELECT COUNT(*) FROM LP WHERE '" + facDir.SqlSafe() + "' = FacDir AND t1.ParName = ParName) AS '~AssocLoc', " +
                "    t3.LPSetupDataDefault AS \"Security\" " +
                "FROM \"Parameter\" AS t1 " +
                "INNER JOIN LP AS t2 ON t2.ParName = t1.ParName " +
                "INNER JOIN UserSecurity AS t3 " +
                "    ON t3.UserName = '" + ZendeLiaLicense.UserName.SqlSafe() + "' " +
                "    AND t3.FacDir = '" + facDir.SqlSafe() + "' " +
                "WHERE t2.LocName = '" + _locName.SqlSafe() + "' AND t2.FacDir = t3.FacDir";

            // The picker uses this query in place of its own listing through SqlSuper.
            dataParameter tmpData = new dataParameter(_facName);
            tmpData.SqlSuper = superQuery;

            // The current name is passed in with the window; when the result is null, no field is
            // changed.
            DataRow tmpRow = tmpData.GetSelectedItem(this, atbParName.Text);
            if (tmpRow != null)
            {
                // The Description fills both header boxes, so switching layouts still shows it.
                // These assignments fire change events and mark the page dirty.
                txtEHeader.Text = tmpRow["Description"] as string;
                txtHeader.Text = tmpRow["Description"] as string;
                atbParName.Text = tmpRow["ParName"] as string;
                txtUnits.Text = tmpRow["Units"] as string;
                nupdnDecimal.Value = (int)tmpRow["ParDecimal"];
            }
        }

        //==========================================================
        // cmbSampleType_SelectedIndexChanged
        //----------------------------------------------------------
        private void cmbSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 sets the frequency to "999" and index 3 sets it to "1"; other positions
            // leave it alone. During a load both defaults are skipped, so the stored frequency
            // survives.
            if (!this.IsLoadingData && cmbSampleType.SelectedIndex == 1)
            {
                txtFrequency.Text = "999";
            }
            else if (!this.IsLoadingData && cmbSampleType.SelectedIndex == 3)
            {
                txtFrequency.Text = "1";
            }
            // OnUpdate is also attached directly to this combo's event, so a selection change
            // reaches it twice; both calls only set the same flag.
            OnUpdate(sender, e);
        }
        #endregion

        /// <summary>
        /// Reset relies on Clear, whose control changes mark the page dirty.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();

        }

        //==========================================================
        // OnUpdate
        //----------------------------------------------------------
        private void OnUpdate(System.Object sender, System.EventArgs e)
        {
            // IsDirty is only ever set here, never cleared, so clearing it is left to the code
            // that saves the page.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
