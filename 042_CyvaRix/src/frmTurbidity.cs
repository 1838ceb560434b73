/*
 * Lets the user choose the facility, location and parameter that supply turbidity samples in an
 * XML report. _flp holds that choice: LoadData builds it from the TurbidityFacName,
 * TurbidityLocName and TurbidityParName children of CyvaRix/Data/Reporting, the button handler
 * replaces it with the result of GetFLP, and UpdateData copies its three names back into those
 * nodes. The read-only text box just shows _flp.ToString(), and its TextChanged event marks the
 * dialog dirty through OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmTurbidity : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Initialised to an empty FLP, so UpdateData can read names even if LoadData never reached
        /// a Reporting node.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP ();

        public frmTurbidity()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData (XmlDocument ReportSource, int ItemID) 
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                // The heading is replaced on every load; the designer only sets "Parameter".
                lblColumn.Text = "Turbidity Samples";
                XmlNode nData = null;
                // get report node
                nData = ReportSource.SelectSingleNode(@"CyvaRix/Data/Reporting");
                if (nData != null)
                {
                    string fac, loc, par;
                    fac = nData.SelectNodeTextOrReportError("TurbidityFacName");
                    loc = nData.SelectNodeTextOrReportError("TurbidityLocName");
                    par = nData.SelectNodeTextOrReportError("TurbidityParName");

                    _flp = new ZendeLia.FLP (fac, loc, par);
                    atbLocationParameter.Text = _flp.ToString();
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
              // get report node
              XmlNode nData = ReportSource.SelectSingleNode(@"CyvaRix/Data/Reporting");
              if (nData != null)
              {
                  XmlNode nDefault;
                    nDefault = nData.SelectSingleNode("TurbidityFacName");
                    if (nDefault != null)
                    {
                        // The saved names come from _flp, never from the text box, which is
                        // display only.
                        nDefault.InnerText = _flp.FacName;
                    }

                    nDefault = nData.SelectSingleNode("TurbidityLocName");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = _flp.LocName;
                    }

                    nDefault = nData.SelectSingleNode("TurbidityParName");
                    if (nDefault != null)
                    {
                        nDefault.InnerText = _flp.ParName;
                    }
                }

            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new ZendeLia.FLP ();

            atbLocationParameter.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // When GetFLP returns null the previous selection stays. A new selection updates the
            // text, which raises TextChanged and sets IsDirty.
            ZendeLia.FLP work = GetFLP(_flp);
            if (work != null)
            {
                _flp = work;

                atbLocationParameter.Text = _flp.ToString ();
            }
        }

        /// <summary>
        /// Reset reuses Clear; because IsLoadingData is not raised, emptying the box marks the
        /// dialog dirty like any other edit.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
