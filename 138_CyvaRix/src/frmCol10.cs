/*
 * Edits the CyvaRix/Data/Column10 element of an XML report: a facility, location and parameter
 * selection, plus a Decimal count from 0 to 10. LoadData fills _flp, the read-only box and the
 * spinner from that element, and UpdateData writes _flp and the spinner back into the same
 * element. The picker button and Reset both replace _flp. Every control change marks the dialog
 * dirty, except during LoadData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol10 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// UpdateData reads this field, so LoadData, Clear or the picker must set it first.
        /// </summary>
        private ZendeLia.FLP _flp;

        public frmCol10()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the change events fired while the controls are filled from setting
                // IsDirty.
                IsLoadingData = true;

                lblColumn.Text = "Plant Tap/Entry Point";
                lblColumn2.Text = "\"Hardness\"";

                XmlNode node = null;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");//main data collect
                if (node != null)
                {
                    _flp = new ZendeLia.FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    int Dec;
                    // Non-integer text such as "2.5" gives 0; a parsed value outside the spinner's
                    // 0 to 10 range makes NumericUpDown throw.
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out Dec))
                    {
                        nupdnDecimal.Value = (decimal)Dec;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }
                }

                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Only child elements that already exist are overwritten; missing ones are
                // skipped, not created.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Column10");//main data collect
                if (node != null)
                {
                    XmlNode tempNode = node.SelectSingleNode("FacName");
                    if (tempNode != null)
                        tempNode.InnerText = _flp.FacName;

                    tempNode = node.SelectSingleNode("LocName");
                    if (tempNode != null)
                        tempNode.InnerText = _flp.LocName;

                    tempNode = node.SelectSingleNode("ParName");
                    if (tempNode != null)
                        tempNode.InnerText = _flp.ParName;

                    // A spinner value of 3 writes "3", which LoadData's int.TryParse reads back.
                    tempNode = node.SelectSingleNode("Decimal");
                    if (tempNode != null)
                        tempNode.InnerText = nupdnDecimal.Value.ToString();
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData is not raised here, so any value this actually changes marks the
            // dialog dirty.
            _flp = new ZendeLia.FLP();

            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves everything as it is; otherwise the chosen FLP's Decimal also
            // sets the spinner and must fit 0 to 10.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
