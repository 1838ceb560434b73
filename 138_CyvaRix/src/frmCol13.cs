/*
 * Edits one report column setting under CyvaRix/Data/Column13 of a report XML document: a
 * facility/location/parameter selection and a decimal count. LoadData copies that node into the
 * _flp field and the controls. The picker button and Reset change them, and UpdateData writes _flp
 * and the spinner back into the same node. Control change events mark the dialog dirty, except
 * while LoadData runs with IsLoadingData set.
 */
using ZendeLia;
using System;
using System.Xml;
using System.Windows.Forms;

#pragma warning disable CS1591

namespace CyvaRix
{
    public partial class frmCol13 : baseReportDialog
    {
        /// <summary>
        /// Current selection. The text box only shows its ToString, so UpdateData takes the names
        /// from here rather than from the box.
        /// </summary>
        private FLP _flp;

        public frmCol13()
        {
            // Handlers are attached after InitializeComponent, so the designer's initial values do
            // not raise OnUpdate.
            this.InitializeComponent();
            this.atbLocationParameter.TextChanged += OnUpdate;
            this.nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // With no document, the labels and controls keep whatever they showed before.
            if (ReportSource == null) { return; }

            // Holds off OnUpdate while controls are filled, so loading alone never marks the
            // dialog dirty.
            this.IsLoadingData = true;
            this.lblColumn.Text = "Plant Tap/Entry Point";
            this.lblColumn2.Text = "\"Iron\"";

            XmlNode n = null;
            n = ReportSource.SelectSingleNode("CyvaRix/Data/Column13");
            // Without a Column13 node, _flp and the controls keep their previous values.
            if (n != null)
            {
                this._flp = new FLP(
                    n.SelectNodeTextOrReportError("FacName"),
                    n.SelectNodeTextOrReportError("LocName"),
                    n.SelectNodeTextOrReportError("ParName"));
                this.atbLocationParameter.Text = this._flp.ToString();
                // Text that does not parse as an integer sets the spinner to 0.
                if(int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out var sampleType))
                {
                    // The spinner runs from its default minimum 0 to the designer maximum 10. A
                    // stored 15 becomes Min(10, 15) = 10, and -2 becomes Max(0, -2) = 0.
                    this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, sampleType));
                }
                else { this.nupdnDecimal.Value = 0; }

            }
            this.IsLoadingData = false;
        }

        /// <summary>
        /// Changes the given document in place and returns it. Only child elements that already
        /// exist are written; none are created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            /* ZendeLia Standard Report Parameters */
            if (ReportSource != null)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Column13");
                if (n != null)
                {
                    XmlNode o = n.SelectSingleNode("FacName");
                    if (o != null)
                    {
                        o.InnerText = this._flp.FacName;
                    }
                    o = n.SelectSingleNode("LocName");
                    if (o != null)
                    {
                        o.InnerText = this._flp.LocName;
                    }
                    o = n.SelectSingleNode("ParName");
                    if (o != null)
                    {
                        o.InnerText = this._flp.ParName;
                    }

                    o = n.SelectSingleNode("Decimal");
                    if (o != null)
                    {
                        // Written as plain text, so a value of 3 becomes "3", which LoadData's
                        // int.TryParse reads back.
                        o.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return (ReportSource);
        }

        public override void Clear()
        {
            // This does not set IsLoadingData, so when the text or value actually changes here,
            // OnUpdate marks the dialog dirty.
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves both _flp and the
            // text unchanged.
            var fLP = this.GetFLP(this._flp);
            if (fLP != null)
            {
                this._flp = fLP;
                // Setting the text raises TextChanged, so a new pick marks the dialog dirty.
                this.atbLocationParameter.Text = this._flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// Set Dirty flag when any value is changed.
        /// </summary>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Only LoadData sets IsLoadingData, so edits from the user, the picker or Reset all
            // count as changes.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
#pragma warning restore CS1591
