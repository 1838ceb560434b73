/*
 * Edits the Column10 node under CyvaRix/Data. LoadData copies its FacName, LocName and ParName
 * texts into _flp and its Decimal text into the spin box, and UpdateData writes them back. The
 * picker button and Reset replace _flp. Each change to the text box or spin box runs OnUpdate,
 * which sets IsDirty unless a load is under way.
 */
using System;
using ZendeLia;
using System.Windows.Forms;
using System.Xml;


namespace CyvaRix
{
    public partial class frmCol10 : baseReportDialog

    {
        private FLP _flp = new FLP();
        public frmCol10()
        {
            InitializeComponent();
            // These handlers also fire for assignments made in code, hence the IsLoadingData guard
            // in LoadData.
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                lblColumn.Text = "Other - BOD5 (mg/l)";
                XmlNode xpFLP = null;
                xpFLP = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");
                if (xpFLP != null)
                {
                    _flp = new FLP(xpFLP.SelectNodeTextOrReportError("FacName"),
                        xpFLP.SelectNodeTextOrReportError("LocName"),
                        xpFLP.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();


                    // Non-integer text such as "2.5" or an empty string falls back to 0; "3" sets
                    // the box to 3.
                    if (int.TryParse(xpFLP.SelectNodeTextOrReportError("Decimal"), out int intDecimal))
                    {
                        nupdnDecimal.Value = intDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xpFLP = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");

                if (xpFLP != null)
                {
                    XmlNode xnFac = xpFLP.SelectSingleNode("FacName");
                    XmlNode xnLoc = xpFLP.SelectSingleNode("LocName");
                    XmlNode xnPar = xpFLP.SelectSingleNode("ParName");
                    // The names are written only if all three nodes exist; Decimal is handled
                    // separately below.
                    if (xnFac != null && xnLoc != null && xnPar != null)
                    {
                        xnFac.InnerText = _flp.FacName;
                        xnLoc.InnerText = _flp.LocName;
                        xnPar.InnerText = _flp.ParName;
                    }

                    XmlNode xnDecimal = xpFLP.SelectSingleNode("Decimal");
                    if (xnDecimal != null)
                    {
                        // A value of 3 is stored as "3"; the document is changed in place and the
                        // same instance is returned.
                        xnDecimal.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            _flp = new FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result keeps the current selection and fields.
            FLP xFLP = GetFLP(_flp);
            if (xFLP != null)
            {
                _flp = xFLP;
                atbLocationParameter.Text = _flp.ToString();
                // The picked selection also supplies the decimal count.
                nupdnDecimal.Value = _flp.Decimal;
            }

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // IsLoadingData is false here, so a reset that changes a field marks the form dirty.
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
