/*
 * Edits the settings of one report column, the "CyvaRix/Data/Column15" node of an XML report
 * source, through the controls of this dialog. LoadData copies that node's children into the
 * controls, UpdateData writes the control values back into the same node, and Clear or the Reset
 * button returns the controls to defaults. The facility/location/parameter choice lives in _flp,
 * which is set by loading or by the picker button and read back by UpdateData. Every control
 * change goes through OnUpdate, which sets IsDirty except while LoadData is filling the controls.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol15 :
                         ZendeLia.baseReportDialog
    {
        /// <summary>
        /// The picked facility, location and parameter. The read-only text box only shows its
        /// ToString(), so UpdateData writes the three names from this field, not from the text box.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();
        public frmCol15()
        {
            InitializeComponent();

            // Every editable control is wired to OnUpdate, so any change made after loading marks
            // the dialog dirty.
            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            txtHeader.TextChanged += new System.EventHandler(this.OnUpdate);
            txtParamCode.TextChanged += new System.EventHandler(this.OnUpdate);
            txtUnits.TextChanged += new System.EventHandler(this.OnUpdate);
            txtMonthlyLimit.TextChanged += new System.EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
            chkbxAverage.CheckedChanged += new System.EventHandler(this.OnUpdate);
            chkbxMaximum.CheckedChanged += new System.EventHandler(this.OnUpdate);
            chkbxMinimum.CheckedChanged += new System.EventHandler(this.OnUpdate);
            rbNone.CheckedChanged += new System.EventHandler(this.OnUpdate);
            rbComposite.CheckedChanged += new System.EventHandler(this.OnUpdate);
            rbGrab.CheckedChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Filling the controls below raises their change events; with this flag set,
                // OnUpdate ignores them, so loading does not count as an edit. It is cleared at
                // the end of this block.
                IsLoadingData = true;

                lblColumn.Text = "Column 15";
                lblColumnDescription.Text = "[user defined]";
                XmlNode n = null;


                n = ReportSource.SelectSingleNode("CyvaRix/Data/Column15");
                // When the Column15 node is absent, the controls keep whatever values they already
                // show.
                if (n != null)
                {
                    // FLP
                    _flp = new ZendeLia.FLP(n.SelectNodeTextOrReportError("FacName")
                                        , n.SelectNodeTextOrReportError("LocName")
                                        , n.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    txtHeader.Text = n.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = n.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = n.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text= n.SelectNodeTextOrReportError("MonthlyLimit");

                    int iDecimal;
                    // Text that does not parse as an integer, such as an empty value, leaves the
                    // decimal count at 0.
                    if (int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out iDecimal))
                    {
                        // The control accepts only 0 to 10, so a stored Decimal outside that range
                        // is brought to the nearest end.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)iDecimal));
                    }
                    else
                    {
                        nupdnDecimal.Value = Decimal.Zero;
                    }

                    // Only the exact text "1" checks a box, so "true" or " 1" leaves it unchecked;
                    // UpdateData writes "1" or "0" back.
                    chkbxAverage.Checked = n.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = n.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = n.SelectNodeTextOrReportError("ShowMin").Equals("1");


                    int iSampleType;
                    // Each radio button is set to whether the stored number matches its sample
                    // type, so "1" selects only Composite when that is the value of
                    // ReportColumnSampleType.Composite. A number matching none of the three leaves
                    // all of them unchecked, the same as unparsable text.
                    if (int.TryParse(n.SelectNodeTextOrReportError("SampType"), out iSampleType))
                    {
                        rbNone.Checked = (iSampleType == (int)ReportColumnSampleType.None);
                        rbComposite.Checked = (iSampleType == (int)ReportColumnSampleType.Composite);
                        rbGrab.Checked = (iSampleType == (int)ReportColumnSampleType.Grab);
                    }
                    else
                    {
                        // With no button checked, UpdateData later assigns null to the SampType
                        // text.
                        rbNone.Checked = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked = false;
                    }







                }
                IsLoadingData = false;
            }
        }


        /// <summary>
        /// Changes the passed document in place and returns that same instance. Only child elements
        /// that already exist are overwritten; a missing child is not created, so its value is
        /// silently dropped.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        { 
            if (ReportSource != null)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Column15");
                if (n != null)
                {
                    // FLP
                    XmlNode o = n.SelectSingleNode("FacName");
                    XmlNode l = n.SelectSingleNode("LocName");
                    XmlNode p = n.SelectSingleNode("ParName");
                    // The three names are written only when all three elements exist, which keeps
                    // them from being partly updated.
                    if (o != null && l != null && p != null)
                    {
                        o.InnerText = _flp.FacName;
                        l.InnerText = _flp.LocName;
                        p.InnerText = _flp.ParName;
                    }

                    // Rest of controls
                    XmlNode c;

                    c = n.SelectSingleNode("Header");
                    if (c != null) 
                    {
                        c.InnerText = txtHeader.Text;
                    }          

                    c = n.SelectSingleNode("ParamCode");
                    if (c != null)
                    {
                        c.InnerText = txtParamCode.Text;
                    }

                    c = n.SelectSingleNode("Units");
                    if (c != null)
                    {
                        c.InnerText = txtUnits.Text;
                    }

                    c = n.SelectSingleNode("MonthlyLimit");
                    if (c != null)
                    {
                        c.InnerText = txtMonthlyLimit.Text;
                    }


                    c = n.SelectSingleNode("Decimal");
                    if (c != null)
                    {
                        c.InnerText = nupdnDecimal.Value.ToString();
                    }

                    c = n.SelectSingleNode("ShowAvg");
                    if (c != null)
                    {
                        c.InnerText = (chkbxAverage.Checked ? "1" : "0");
                    }

                    c = n.SelectSingleNode("ShowMax");
                    if (c != null)
                    {
                        c.InnerText = (chkbxMaximum.Checked ? "1" : "0");
                    }

                    c = n.SelectSingleNode("ShowMin");
                    if (c != null)
                    {
                        c.InnerText = (chkbxMinimum.Checked ? "1" : "0");
                    }

                    c = n.SelectSingleNode("SampType");
                    if (c != null)
                    {
                        // These literal codes are what LoadData compares against the
                        // ReportColumnSampleType values, so the two methods have to agree on them
                        // for a choice to survive a save and reload.
                        if (rbNone.Checked)
                        {
                            c.InnerText = "0";
                        }
                        else if (rbComposite.Checked)
                        {
                            c.InnerText = "1";
                        }
                        else if (rbGrab.Checked)
                        {
                            c.InnerText = "2";
                        }
                        else
                        {
                            c.InnerText = null;
                        }
                    }





                }
            }
            return ReportSource;
        }


        /// <summary>
        /// Resets to defaults: no FLP, empty texts, 0 decimals, no summaries and the "-none-"
        /// sample type. IsLoadingData is not set here, so these changes pass through OnUpdate and
        /// mark the dialog dirty unless a load is in progress.
        /// </summary>
        public override void Clear()
        {
            _flp = new ZendeLia.FLP();

            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            txtMonthlyLimit.Text = null;
            nupdnDecimal.Value = Decimal.Zero;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

  
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP from the base dialog is given the current choice; a null result leaves the
            // selection and every control unchanged.
            ZendeLia.FLP flp = base.GetFLP(_flp);
            
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // Picking a parameter replaces the decimal count and units with the ones it
                // carries, overwriting any values typed before.
                this.nupdnDecimal.Value = _flp.Decimal;
                this.txtUnits.Text = _flp.Units;

                // The header is filled from the parameter name only when it is empty, so a header
                // the user typed is kept.
                if (string.IsNullOrEmpty(txtHeader.Text))
                {
                    txtHeader.Text = this._flp.ParName;
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset goes through Clear, so it also marks the dialog dirty.
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // IsDirty is only ever set here, never cleared; the flag stays true until other code
            // resets it.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
