/*
 * Maps the "C19." elements under CyvaRix/Data/Sections of a report XML document onto this dialog.
 * Facility, location and parameter names are kept together in an FLP and shown in a read-only box,
 * and a decimal-place count is held in a 0-to-10 spinner. LoadData fills the controls, and
 * UpdateData copies them back into the same document; Clear and the Reset button empty both.
 * Changes made outside LoadData set IsDirty through OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumn19 : baseReportDialog
    {
        /// <summary>
        /// Starts as a new FLP so UpdateData has names to write even when nothing was loaded or
        /// picked.
        /// </summary>
        private FLP _flp = new FLP();
        
        public frmColumn19()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }
        #region baseReportDialog
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before the controls are filled so the TextChanged and ValueChanged events
                // they raise do not set IsDirty.
                this.IsLoadingData = true;
                
                XmlNode nodeSection = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
                if (nodeSection != null)
                {
                    string faciltyName = nodeSection.SelectNodeTextOrReportError("C19.FacName");
                    string locationName = nodeSection.SelectNodeTextOrReportError("C19.LocName");
                    string parameterName = nodeSection.SelectNodeTextOrReportError("C19.ParName");
                    _flp = new FLP(faciltyName, locationName, parameterName);
                    atbLocationParameter.Text = _flp.ToString();
                    int value;
                    // Missing or non-numeric text falls back to zero decimal places. A parsed
                    // value outside 0 to 10 is held to that range.
                    if (Int32.TryParse(nodeSection.SelectNodeTextOrReportError("C19.Decimal"), out value))
                    {
                        // For example, text "25" gives Math.Min(10, 25) = 10, then Math.Max(0, 10)
                        // = 10.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, value));
                    }
                    else
                    {
                        // The same zero that Clear uses, so an unreadable value loads like a reset
                        // spinner.
                        nupdnDecimal.Value = Decimal.Zero;
                    }
                }
                this.IsLoadingData = false;
            }
        }
        /// <summary>
        /// Only elements already in the section are written; a missing one is skipped, and the same
        /// document instance is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {   
            if (ReportSource != null)
            {
                XmlNode nodeSection = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections");
                if (nodeSection != null)
                {
                    XmlNode nodeRowdata = nodeSection.SelectSingleNode("C19.FacName");
                    if (nodeRowdata != null)
                    {
                        nodeRowdata.InnerText = _flp.FacName;
                    }
                    nodeRowdata = nodeSection.SelectSingleNode("C19.LocName");
                    if (nodeRowdata != null)
                    {
                        nodeRowdata.InnerText = _flp.LocName;
                    }
                    nodeRowdata = nodeSection.SelectSingleNode("C19.ParName");
                    if (nodeRowdata != null)
                    {
                        nodeRowdata.InnerText = _flp.ParName;
                    }
                    nodeRowdata = nodeSection.SelectSingleNode("C19.Decimal");
                    if (nodeRowdata != null)
                    {
                        nodeRowdata.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            // Not guarded by IsLoadingData, so a change made here reaches OnUpdate and sets
            // IsDirty.
            nupdnDecimal.Value = Decimal.Zero;
        }
        #endregion
        #region Event handlers 
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // Passes the current FLP to GetFLP; a null return leaves _flp and the box unchanged.
            FLP flp = this.GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        #endregion
    }
}
