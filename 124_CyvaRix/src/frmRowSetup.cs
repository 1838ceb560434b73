using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmRowSetup : baseReportDialog
    {
        /// <summary>
        /// Holds the current facility, location and parameter choice; UpdateData writes it back.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// Page that edits one Sections/Section row: its F:L:P and the ReceivedFrom, FacIDNumber,
        /// Decimal, Units and MonitoredLocation nodes that GetFields prints.
        /// </summary>
        public frmRowSetup()
        {
            InitializeComponent();
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnReceivedFrom.ValueChanged += new EventHandler(OnUpdate);
            this.txtFacIDNumber.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.txtUnits.TextChanged += new EventHandler(OnUpdate);
            this.txtMonitoredLocation.TextChanged += new EventHandler(OnUpdate);
        }

        public override bool IsListAnchor => true;

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID means no row is selected, so every control is disabled.
            foreach (Control c in Controls)
                c.Enabled = ItemID >= 0;

            if (ReportSource == null || ItemID < 0)
                return;

            IsLoadingData = true;
            this.lblRow.Text = $"Parameter, Row {ItemID + 1}";
            // XPath positions are 1-based, so ItemID 0 reads Section[1].
            XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if (n != null)
            {
                _flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
                this.atbLocationParameter.Text = _flp.ToString();
                // Numbers that do not parse fall back to 0.
                int.TryParse(n.SelectNodeTextOrReportError("ReceivedFrom"), out var nReceivedFrom);
                this.nupdnReceivedFrom.Value = nReceivedFrom;
                this.txtFacIDNumber.Text = n.SelectNodeTextOrReportError("FacIDNumber");
                int.TryParse(n.SelectNodeTextOrReportError("Decimal"), out var nDecimal);
                this.nupdnDecimal.Value = nDecimal;
                this.txtUnits.Text = n.SelectNodeTextOrReportError("Units");
                this.txtMonitoredLocation.Text = n.SelectNodeTextOrReportError("MonitoredLocation");
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// Each field is written only if its node already exists; missing nodes are skipped.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode n = ItemID < 0 ? null : ReportSource?.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if (n != null)
            {
                XmlNode node = n.SelectSingleNode("FacName");
                if (node != null) node.InnerText = _flp.FacName;
                node = n.SelectSingleNode("LocName");
                if (node != null) node.InnerText = _flp.LocName;
                node = n.SelectSingleNode("ParName");
                if (node != null) node.InnerText = _flp.ParName;
                node = n.SelectSingleNode("ReceivedFrom");
                if (node != null) node.InnerText = this.nupdnReceivedFrom.Value.ToString();
                node = n.SelectSingleNode("FacIDNumber");
                if (node != null) node.InnerText = this.txtFacIDNumber.Text;
                node = n.SelectSingleNode("Decimal");
                if (node != null) node.InnerText = this.nupdnDecimal.Value.ToString();
                node = n.SelectSingleNode("Units");
                if (node != null) node.InnerText = this.txtUnits.Text;
                node = n.SelectSingleNode("MonitoredLocation");
                if (node != null) node.InnerText = this.txtMonitoredLocation.Text;
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnReceivedFrom.Value = 1;
            this.txtFacIDNumber.Text = null;
            this.nupdnDecimal.Value = 0;
            this.txtUnits.Text = null;
            this.txtMonitoredLocation.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result means nothing was picked.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
