/*
 * Edits the settings of report column 5 in an XML report definition: a three-part FLP selection
 * (FacName, LocName, ParName) and a count of decimal places. LoadData reads the
 * CyvaRix/Data/Column5 node into the _flp field and the two controls. UpdateData writes _flp and
 * the spinner value back into child nodes that already exist. Clear, also reached through the
 * Reset button, empties both. IsLoadingData is set while LoadData runs, so the change handlers
 * skip IsDirty then, but edits made afterwards set it.
 */
using System;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol5 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the current selection. UpdateData saves from this field, not from the box, which
        /// only shows the field's ToString form.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmCol5()
        {
            InitializeComponent();

            this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
        }

        override public void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // This is set before any control is touched, so the TextChanged and ValueChanged
                // events raised below do not mark the dialog dirty.
                this.IsLoadingData = true;

                System.Xml.XmlNode xnData = null;

                xnData = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");

                // If there is no Column5 node, _flp and both controls keep whatever they held
                // before.
                if (xnData != null)
                {
                    _flp = new ZendeLia.FLP(xnData.SelectNodeTextOrReportError("FacName"), xnData.SelectNodeTextOrReportError("LocName"), xnData.SelectNodeTextOrReportError("ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();

                    int nDecimal = 0;

                    // Any text that is not an integer falls back to 0 places. The control accepts
                    // 0 to 10, so a stored value outside that range is brought to its nearest end.
                    if (int.TryParse(xnData.SelectNodeTextOrReportError("Decimal"), out nDecimal))
                    {
                        // If Maximum is 10, a stored "15" gives Min(10, 15) = 10. A stored value
                        // below Minimum is raised to Minimum.
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, nDecimal));
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                }

                // This is cleared even when the node was missing, so later user edits are tracked
                // again.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Returns the same document it was given, changed in place. A null document is returned as
        /// null.
        /// </summary>
        override public System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode xnChild;

                System.Xml.XmlNode xnData = ReportSource.SelectSingleNode("CyvaRix/Data/Column5");

                if (xnData != null)
                {
                    System.Xml.XmlNode xnFacName = xnData.SelectSingleNode("FacName");
                    System.Xml.XmlNode xnLocName = xnData.SelectSingleNode(("LocName"));
                    System.Xml.XmlNode xnParName = xnData.SelectSingleNode("ParName");

                    // The names are written only when all three nodes exist. Missing nodes are
                    // never created.
                    if (xnFacName != null && xnLocName != null && xnParName != null)
                    {
                        xnFacName.InnerText = _flp.FacName;
                        xnLocName.InnerText = _flp.LocName;
                        xnParName.InnerText = _flp.ParName;
                    }

                    xnChild = xnData.SelectSingleNode("Decimal");

                    if (xnChild != null)
                    {
                        // The decimal value is written as its text, so 3 becomes "3".
                        xnChild.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so clearing a filled dialog can raise OnUpdate and mark
        /// it dirty.
        /// </summary>
        override public void Clear()
        {
            _flp = new ZendeLia.FLP();

            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves the field and both
            // controls unchanged.
            ZendeLia.FLP flpResult = GetFLP(_flp);

            if (flpResult != null)
            {
                _flp = flpResult;
                this.atbLocationParameter.Text = _flp.ToString();
                // The picked FLP also supplies the decimal places, replacing any value set by
                // hand.
                this.nupdnDecimal.Value = flpResult.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
