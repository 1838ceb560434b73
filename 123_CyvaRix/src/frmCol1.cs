/*
 * Lets the user edit the Column 1 settings of a report held as XML: the location parameter,
 * header, parameter code, units, monthly limit, decimal places, summary boxes and sample type.
 * LoadData fills the controls from CyvaRix/Data/Column1, and UpdateData writes back only the
 * facility, location and parameter names and the Decimal value. The _flp field is shared state:
 * LoadData, the picker button and Clear set it, and UpdateData reads it. Every edit control
 * reports to OnUpdate, which marks the dialog dirty unless LoadData is running.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol1 : ZendeLia.baseReportDialog
    {
        #region Local Variables
        /// <summary>
        /// Holds the current facility, location and parameter choice. UpdateData copies its three
        /// names into the XML, so the text box alone does not determine what is saved.
        /// </summary>
        ZendeLia.FLP _flp = new ZendeLia.FLP();
        #endregion

        #region Constructor/Destructor
        public frmCol1()
        {
            InitializeComponent();

            // These handlers are attached after InitializeComponent, so the values the designer
            // sets do not reach OnUpdate.
            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtParamCode.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtMonthlyLimit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxAverage.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxMaximum.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.chkbxMinimum.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbNone.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbComposite.CheckedChanged += new System.EventHandler(this.OnUpdate);
            this.rbGrab.CheckedChanged += new System.EventHandler(this.OnUpdate);
        }
        #endregion

        #region Load Data
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                /// LABELS ///
                this.lblColumn.Text = "Column 1";
                this.lblColumnDescription.Text = "\"Operator Arrival Time 2400 Clock\"";

                /// LOAD CELL VALUES ///
                XmlNode rpt = null;

                // If there is no Column1 node, only the two labels change and the controls keep
                // their previous values.
                rpt = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (rpt != null )
                {
                    _flp = new ZendeLia.FLP(rpt.SelectNodeTextOrReportError("FacName"), rpt.SelectNodeTextOrReportError("LocName"), rpt.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = _flp.ToString();
                    this.txtHeader.Text = rpt.SelectNodeTextOrReportError("Header");
                    this.txtParamCode.Text = rpt.SelectNodeTextOrReportError("ParamCode");
                    this.txtUnits.Text = rpt.SelectNodeTextOrReportError("Units");
                    this.txtMonthlyLimit.Text = rpt.SelectNodeTextOrReportError("MonthlyLimit");

                    int intValue;
                    if (int.TryParse(rpt.SelectNodeTextOrReportError("Decimal"), out intValue))
                    {
                        // NumericUpDown throws if the value lies outside its range, which the
                        // designer sets to 0 through 10, so a stored Decimal of 11 or -1 is
                        // brought to the nearest end.
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, (decimal)intValue));
                    }
                    else
                    {
                        // Empty or non-numeric Decimal text shows as 0.
                        this.nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks a box, so "true" or " 1" leaves it unchecked.
                    this.chkbxAverage.Checked = rpt.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    this.chkbxMaximum.Checked = rpt.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    this.chkbxMinimum.Checked = rpt.SelectNodeTextOrReportError("ShowMin").Equals("1");

                    int Value;
                    if (int.TryParse(rpt.SelectNodeTextOrReportError("SampType"), out Value))
                    {
                        // The values 0, 1 and 2 each select one button. Any other number, such as
                        // 3, leaves all three unchecked, as non-numeric text does.
                        this.rbNone.Checked = Value == 0;
                        this.rbComposite.Checked = Value == 1;
                        this.rbGrab.Checked = Value == 2;
                    }
                    else
                    {
                        this.rbNone.Checked = false;
                        this.rbComposite.Checked = false;
                        this.rbGrab.Checked = false;
                    }
                }

                IsLoadingData = false;
            }
        }
        #endregion

        #region Update Data
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;

                /// FINDS NODE IN XML AND UPDATES VALUE ///
                XmlNode rpt = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (rpt != null)
                {
                    XmlNode xmlFacName = rpt.SelectSingleNode("FacName");
                    XmlNode xmlLocName = rpt.SelectSingleNode("LocName");
                    XmlNode xmlParName = rpt.SelectSingleNode("ParName");
                    // The names are written only when all three child nodes exist. If any one is
                    // missing, none of them changes.
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }

                    // The value is written as the spinner's text, for example "2". Nothing is
                    // written if there is no Decimal node.
                    node = rpt.SelectSingleNode("Decimal");
                    if (node != null)
                        node.InnerText = this.nupdnDecimal.Value.ToString();
                }
            }
            // Returns the same document after editing it in place, or null when null was passed
            // in.
            return ReportSource;
        }
        #endregion

        #region Local and Inherited Functions
        public override void Clear()
        {
            // Clear resets the location parameter, decimal, checkboxes and sample type, with
            // -none- chosen. It leaves the header, parameter code, units and monthly limit text as
            // they were. IsLoadingData is not set here, so each value that actually changes marks
            // the dialog dirty.
            _flp = new ZendeLia.FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
            this.chkbxAverage.Checked = false;
            this.chkbxMaximum.Checked = false;
            this.chkbxMinimum.Checked = false;
            this.rbNone.Checked = true;
            this.rbComposite.Checked = false;
            this.rbGrab.Checked = false;
        }
        #endregion

        #region Events
        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // The current choice is passed in. A null result leaves both the selection and the
            // controls unchanged.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // The chosen parameter's Decimal replaces any value the user set by hand.
                this.nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Nothing in this class sets IsDirty back to false.
            if (!IsLoadingData)
                IsDirty = true;
        }
        #endregion
    }
}
