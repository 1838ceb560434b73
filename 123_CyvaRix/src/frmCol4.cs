using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// This class is the GUI for a report's column.
    /// This GUI is derived from a base class that allow most of the functionality described in
    /// the methods below to be controlled by XML data.
    /// </summary>
    public partial class frmCol4 : baseReportDialog
    {
        /// <summary>
        /// Holds the selected facility, location and parameter. UpdateData writes it back, so it
        /// must stay in step with the text shown in atbLocationParameter.
        /// </summary>
        private FLP _flp = new FLP();
        #region constructor
        public frmCol4()
        {
            InitializeComponent();

            // Need to handle three different cases for being dirty:
            // 1. FLP
            atbLocationParameter.TextChanged += OnUpdate;
            // 2. Multiline limited text box
            txtHeader.TextChanged += OnUpdate;
            // 3. just a regular text box
            txtParamCode.TextChanged += OnUpdate;
            // Units, header and param code are disabled in the designer. Their handlers fire only
            // when code sets the text.
            txtUnits.TextChanged += OnUpdate;
            txtMonthlyLimit.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
            // Both the button being checked and the one being unchecked raise CheckedChanged, so
            // one user click reaches OnUpdate twice. This is harmless because OnUpdate only sets
            // the flag.
            rbNone.CheckedChanged += OnUpdate;
            rbComposite.CheckedChanged += OnUpdate;
            rbGrab.CheckedChanged += OnUpdate;
            rbEffluent.CheckedChanged += OnUpdate;
            rbInfluent.CheckedChanged += OnUpdate;
        }
        #endregion

        #region abstract methods

        /// <summary>
        /// Loads the given file and loads the values necessary for this dialogue box into its controls.
        /// </summary>
        /// <param name="ReportSource">Xml document that want to load.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses the dirty flag while controls are filled from XML, so loading a
                // report does not mark it as changed. It must be reset at the end of this block.
                IsLoadingData = true;

                // Load static controls for the relavent column and decription. The rest will be updated from below.
                lblColumn.Text = "Column 4";
                lblColumnDescription.Text = "\"DAILY RATE\"";

                // If there is no node to traverse to, than we cannot do anything.
                XmlNode columnNumberNode = null; // xml node representing the column
                columnNumberNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");
                if (columnNumberNode != null)
                {
                    _flp = new FLP(columnNumberNode.SelectNodeTextOrReportError("FacName"),
                                                    columnNumberNode.SelectNodeTextOrReportError("LocName"),
                                                    columnNumberNode.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = columnNumberNode.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = columnNumberNode.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = columnNumberNode.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text = columnNumberNode.SelectNodeTextOrReportError("MonthlyLimit");
                    int dec;
                    if (Int32.TryParse(columnNumberNode.SelectNodeTextOrReportError("Decimal"), out dec))
                    {
                        // NumericUpDown throws if the value falls outside its range of 0 to 10, so
                        // a stored Decimal of 11 or -1 is clamped to that range.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)dec));
                    }
                    else
                    {
                        // A missing or non-numeric Decimal falls back to zero places.
                        nupdnDecimal.Value = 0;
                    }
                    // Only the exact text "1" means influent. Any other value, including empty,
                    // selects effluent.
                    if(columnNumberNode.SelectNodeTextOrReportError("IsInfluent").Equals("1"))
                    {
                        rbEffluent.Checked = false;
                        rbInfluent.Checked = true;
                    }
                    else
                    {
                        rbEffluent.Checked = true;
                        rbInfluent.Checked = false;
                    }
                    chkbxAverage.Checked = columnNumberNode.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = columnNumberNode.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = columnNumberNode.SelectNodeTextOrReportError("ShowMin").Equals("1");
                    // Sample type is stored as 0 = none, 1 = composite, 2 = grab. Any other
                    // integer, or non-numeric text, leaves all three unchecked. This reuses dec
                    // from the decimal parse.
                    if (Int32.TryParse(columnNumberNode.SelectNodeTextOrReportError("SampType"), out dec))
                    {
                        rbNone.Checked = dec == 0;
                        rbComposite.Checked = dec == 1;
                        rbGrab.Checked = dec == 2;
                    }
                    else
                    {
                        rbNone.Checked = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked = false;
                    }
                }
                IsLoadingData = false;
            }
        }



        /// <summary>
        /// Updates and returns given document with the values that are contained in this dialogue box.
        /// </summary>
        /// <param name="ReportSource">Xml document to populate.</param>
        /// <returns>Populated xml document.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Traverse to the proper nodes
                XmlNode columnNode;
                XmlNode theNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column4");
                if (theNode != null)
                {
                    #region update FLP
                    XmlNode facNode = theNode.SelectSingleNode("FacName");
                    XmlNode locNode = theNode.SelectSingleNode("LocName");
                    XmlNode parNode = theNode.SelectSingleNode("ParName");
                    // The facility, location and parameter are written only as a set. If any of
                    // the three nodes is absent, none of them is updated.
                    if (facNode != null && locNode != null && parNode != null)
                    {
                        facNode.InnerText = _flp.FacName;
                        locNode.InnerText = _flp.LocName;
                        parNode.InnerText = _flp.ParName;
                    }
                    #endregion
                    columnNode = theNode.SelectSingleNode("MonthlyLimit");
                    if (columnNode != null)
                    {
                        columnNode.InnerText = txtMonthlyLimit.Text;
                    }
                    columnNode = theNode.SelectSingleNode("Decimal");
                    if (columnNode != null)
                    {
                        // Value is a whole number here, so it writes text like "2" that LoadData's
                        // Int32.TryParse reads back.
                        columnNode.InnerText = nupdnDecimal.Value.ToString();
                    }
                    columnNode = theNode.SelectSingleNode("IsInfluent");
                    if (columnNode != null)
                    {
                        // Mirrors LoadData, where "1" is influent and anything else is effluent.
                        columnNode.InnerText = rbInfluent.Checked ? "1" : "0";
                    }
                    columnNode = theNode.SelectSingleNode("ShowAvg");
                    if (columnNode != null)
                    {
                        columnNode.InnerText = chkbxAverage.Checked ? "1" : "0";
                    }
                    columnNode = theNode.SelectSingleNode("ShowMax");
                    if (columnNode != null)
                    {
                        columnNode.InnerText = chkbxMaximum.Checked ? "1" : "0";
                    }
                    columnNode = theNode.SelectSingleNode("ShowMin");
                    if (columnNode != null)
                    {
                        columnNode.InnerText = chkbxMinimum.Checked ? "1" : "0";
                    }
                    // Header, Units, SampType and ParamCode are not written back.
                }
            }
            // The same document instance is modified in place and returned. A null input returns
            // null.
            return ReportSource;
        }


        /// <summary>
        /// Clears out all of the controls on this dialogue box.
        /// </summary>
        public override void Clear()
        {
            // Clear runs outside IsLoadingData, so each control change marks the report dirty.
            // Header, units and param code are left as they are.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtMonthlyLimit.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
            // Clear selects "-none-" and effluent, unlike a load with unreadable values, which
            // leaves every sample-type button unchecked.
            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
            rbEffluent.Checked = true;
            rbInfluent.Checked = false;
        }

        #endregion

        #region private methods and event handlers


        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the current selection and decimal setting untouched.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                // Update this field
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // Picking a new location parameter replaces any decimal the user entered with the
                // one carried by the FLP. As in LoadData, a value outside 0 to 10 throws.
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        /// <summary>
        /// Gets called when the Reset button is clicked.
        /// Clear out all of the dialogue box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Event hander for anything that can modify the state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Trigger the dirty flag if we are not loading data.
            if (!IsLoadingData)
            {
                // The flag is only ever set here, never cleared. Clearing it is left to the base
                // dialog.
                IsDirty = true;
            }
        }
        #endregion
    }
}
