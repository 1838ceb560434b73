/*
 * Edits one report column. LoadData reads a facility, location and parameter triple and a decimal
 * count from the Column1 node of the report XML, and UpdateData writes them back. The triple is
 * held in _flp, and the read-only text box only displays it, so UpdateData takes the names from
 * _flp rather than from the box. Control changes reach OnUpdate, which sets IsDirty unless
 * LoadData has raised IsLoadingData.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol1 : ZendeLia.baseReportDialog
    {
        #region Private Fields 

        /// <summary>
        /// Holds the current selection. LoadData, the picker button and Clear each replace it with
        /// a new object rather than editing it.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        #endregion Private Fields

        public frmCol1()
        {
            InitializeComponent();

            this.atbLocationParameter.TextChanged += OnUpdate;
            this.nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the TextChanged and ValueChanged events fired by the assignments below
                // from marking the form dirty.
                this.IsLoadingData = true;

                // set header
                this.lblColumn.Text = "Iron, Raw";

                XmlNode helpNode = null;

                helpNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                // Without a Column1 node, the previous selection and decimal value stay as they
                // were.
                if (helpNode != null)
                {
                    this._flp = new ZendeLia.FLP(helpNode.SelectNodeTextOrReportError("FacName"),
                        helpNode.SelectNodeTextOrReportError("LocName"),
                        helpNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();

                    int intDecimal;
                    // Parsed values are clamped into the spinner's range of 0 to 10, because
                    // assigning outside it would throw. "14" gives 10, "-3" gives 0, and text that
                    // does not parse gives 0.
                    if (int.TryParse(helpNode.SelectNodeTextOrReportError("Decimal"), out intDecimal))
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, intDecimal));
                    else
                        this.nupdnDecimal.Value = decimal.Zero;
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // UPDATES THE ReportSource WITH THE VALUES ON THE FORM
            if (ReportSource != null)
            {
                XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (dataNode != null)
                {
                    XmlNode helpNode = dataNode.SelectSingleNode("FacName");
                    XmlNode helpNode2 = dataNode.SelectSingleNode("LocName");
                    XmlNode helpNode3 = dataNode.SelectSingleNode("ParName");
                    // The three names are written only together, so if any one node is missing,
                    // all three keep their old values.
                    if ((helpNode != null) && (helpNode2 != null) && (helpNode3 != null))
                    {
                        helpNode.InnerText = this._flp.FacName;
                        helpNode2.InnerText = this._flp.LocName;
                        helpNode3.InnerText = this._flp.ParName;
                    }

                    helpNode = dataNode.SelectSingleNode("Decimal");
                    if (helpNode != null)
                        helpNode.InnerText = this.nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not set IsLoadingData, so each value it actually changes marks the form
            // dirty through OnUpdate.
            this._flp = new ZendeLia.FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = decimal.Zero;
        }

        #region UI Events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection, and a null result leaves everything
            // unchanged. The returned Decimal is assigned without clamping, so it must lie within
            // 0 to 10.
            ZendeLia.FLP flp = this.GetFLP(this._flp);
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
                this.nupdnDecimal.Value = flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        #region Update Events

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        #endregion Update Events

        #endregion UI Events
    }
}
