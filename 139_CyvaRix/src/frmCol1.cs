/*
 * Edits the Column 1 settings of a report XML document: a facility/location/parameter selection, a
 * header, a units string, a decimal count and a checkbox flag, each read from and written to a
 * child element of CyvaRix/Data/Column1. The selection is kept in the _flp field, not in its
 * read-only text box, which only displays it. The box's button asks GetFLP for a new selection,
 * and a new pick also refills units and decimal. User edits set IsDirty through OnUpdate, while
 * LoadData holds IsLoadingData up so that filling the controls does not count as an edit.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol1 : baseReportDialog
    {
        #region Data Members

        /// <summary>
        /// Current selection; UpdateData saves FacName, LocName and ParName from this object rather
        /// than from the text box, and Clear swaps in a new default-constructed one.
        /// </summary>
        FLP _flp = new FLP();

        #endregion

        #region Properties

        #endregion

        #region Constructors

        public frmCol1()
        {
            InitializeComponent();

            //Add the event handler to indicate when data has changed.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxPLltMDL.CheckedChanged += OnUpdate;
        }

        #endregion

        #region Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before any control is filled, so the change events that filling fires
                // leave IsDirty alone.
                this.IsLoadingData = true;

                // Replaces the designer's placeholder caption on every load with a document, even
                // when the Column1 element is absent.
                this.lblColumn.Text = "Effluent Parameters - Column 1";
                XmlNode ndData = null; //data node to load from.
                //Load from an XML Document.
                ndData = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (ndData != null)
                {

                    // The three name elements are combined into one FLP shown through its ToString
                    // form; units and decimal are read from their own elements below, not from
                    // this object.
                    _flp = new FLP(   ndData.SelectNodeTextOrReportError("FacName")
                                    , ndData.SelectNodeTextOrReportError("LocName")
                                    , ndData.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = ndData.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = ndData.SelectNodeTextOrReportError("Units");
                    int iDecimal;
                    // Text that parses as an integer sets the spinner, for example "3" gives 3;
                    // empty or non-integer text such as "2.5" falls back to 0.
                    if (Int32.TryParse(ndData.SelectNodeTextOrReportError("Decimal"), out iDecimal) == true)
                    {
                        this.nupdnDecimal.Value = iDecimal;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                    // Checked only when the stored text is exactly "1"; "0", "true" or anything
                    // else leaves it unchecked, matching the "1"/"0" that UpdateData writes.
                    chkbxPLltMDL.Checked = ndData.SelectNodeTextOrReportError("PLltMDL").Equals("1");

                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ndData; //Data Node
                //Update the ReportSource.
                ndData = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (ndData != null)
                {
                    XmlNode ndTemp;

                    //Update the relevant FLP information.
                    XmlNode ndFacName = ndData.SelectSingleNode("FacName");
                    XmlNode ndLocName = ndData.SelectSingleNode("LocName");
                    XmlNode ndParName = ndData.SelectSingleNode("ParName");
                    // The selection is written only when all three elements exist, so the names
                    // are never saved partially.
                    if (ndFacName != null && ndLocName != null && ndParName != null)
                    {
                        ndFacName.InnerText = _flp.FacName;
                        ndLocName.InnerText = _flp.LocName;
                        ndParName.InnerText = _flp.ParName;
                    }

                    ndTemp = ndData.SelectSingleNode("Header");
                    if (ndTemp != null) ndTemp.InnerText = txtHeader.Text;

                    ndTemp = ndData.SelectSingleNode("Units");
                    if (ndTemp != null) ndTemp.InnerText = txtUnits.Text;

                    ndTemp = ndData.SelectSingleNode("Decimal");
                    // Value is a decimal whose whole-number string, such as "3", LoadData can
                    // parse back with Int32.TryParse.
                    if (ndTemp != null) ndTemp.InnerText = nupdnDecimal.Value.ToString();

                    ndTemp = ndData.SelectSingleNode("PLltMDL");
                    if (ndTemp != null) ndTemp.InnerText = chkbxPLltMDL.Checked ? "1" : "0";

                }
            }
            // Returns the argument itself, changed in place, or null untouched.
            return ReportSource;
        }

        /// <summary>
        /// Also run by the Reset button; since IsLoadingData is not raised here, each control whose
        /// value actually changes fires its event and marks the form dirty.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.txtUnits.Text = null;
            this.nupdnDecimal.Value = 0;
            this.chkbxPLltMDL.Checked = false;
        }

        #endregion

        #region EventHandlers

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is handed the current selection; a null result leaves the selection and all
            // fields as they were.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // A new pick overwrites any decimal and units the user had entered, since both now
                // come from the chosen FLP.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            //Only process when the data is not actually loading from the report source.
            //Because we want to record that the data has actually changed by user.
            if (!IsLoadingData) IsDirty = true;
        }

        #endregion

    }
}
