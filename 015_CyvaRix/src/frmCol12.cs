/*
 * Edits the Column12 node under CyvaRix/Data, which holds only a facility, location and parameter
 * name. LoadData copies FacName, LocName and ParName into _flp and shows its text, and UpdateData
 * writes _flp back to those nodes. The picker button and Reset replace _flp. Each text change runs
 * OnUpdate, which sets IsDirty unless a load is under way.
 */
using System;
using ZendeLia;
using System.Windows.Forms;
using System.Xml;


namespace CyvaRix
{
    public partial class frmCol12 : baseReportDialog

    {
        private FLP _flp = new FLP();
        public frmCol12()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
        }
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the TextChanged handler from marking the form dirty while the field is
                // filled from the document.
                IsLoadingData = true;
                lblColumn.Text = "Other - Disposal Location";
                XmlNode xpFLP = null;
                xpFLP = ReportSource.SelectSingleNode("CyvaRix/Data/Column12");
                if (xpFLP != null)
                {
                    _flp = new FLP(xpFLP.SelectNodeTextOrReportError("FacName"),
                        xpFLP.SelectNodeTextOrReportError("LocName"),
                        xpFLP.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xpFLP = ReportSource.SelectSingleNode("CyvaRix/Data/Column12");

                if (xpFLP != null)
                {
                    XmlNode xnFac = xpFLP.SelectSingleNode("FacName");
                    XmlNode xnLoc = xpFLP.SelectSingleNode("LocName");
                    XmlNode xnPar = xpFLP.SelectSingleNode("ParName");
                    // The names are written only if all three nodes exist; otherwise the document
                    // goes back unchanged.
                    if (xnFac != null && xnLoc != null && xnPar != null)
                    {
                        xnFac.InnerText = _flp.FacName;
                        xnLoc.InnerText = _flp.LocName;
                        xnPar.InnerText = _flp.ParName;
                    }
                }
            }
            // The same document object is returned, edited in place, or null when null was passed.
            return ReportSource;
        }
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result keeps the current selection and text.
            FLP xFLP = GetFLP(_flp);
            if (xFLP != null)
            {
                _flp = xFLP;
                atbLocationParameter.Text = _flp.ToString();
            }

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clear runs with IsLoadingData false, so clearing a filled field marks the form
            // dirty.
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
