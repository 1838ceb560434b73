/*
 * Edits one facility/location/parameter selection and its decimal count, stored in column Col21 of
 * an XML report definition. LoadData fills the text box and spinner from that node while
 * IsLoadingData is set, so the change handlers skip setting IsDirty. UpdateData splits the box
 * text on ':' and writes FacName, LocName, ParName and Decimals back into whichever of those child
 * nodes already exist.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol21 : baseReportDialog
    {
        public frmCol21()
        {
            InitializeComponent();

            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// A missing Col21 node leaves both controls unchanged. Decimals text that does not parse
        /// becomes 0, and a value outside 0 to 10 makes the spinner's Value setter throw.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return;

            IsLoadingData = true;

            XmlNode Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col21");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbLocationParameter.Text = ThisFLP.ToString();

                int decimals;
                int.TryParse(Column.SelectNodeTextOrReportError("Decimals"), out decimals);
                nupdnDecimal.Value = decimals;

            }

            IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return (ReportSource);

            XmlNode Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col21");
            if (Column != null)
            {
                // For example, "A:B" writes A, B and an empty ParName, and an empty box writes
                // three empty values.
                string[] Controls = atbLocationParameter.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";

                node = Column.SelectSingleNode("Decimals");
                if (node != null) node.InnerText = nupdnDecimal.Value.ToString();
            }

            return (ReportSource);
        }
        /// <summary>
        /// Both writes can raise change events, so a Reset made outside a load marks the dialog
        /// dirty.
        /// </summary>
        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }
        
        /// <summary>
        /// This handler ignores sender and always updates atbLocationParameter. A null from GetFLP
        /// leaves both the text and the decimal count untouched.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP ThisFLP = GetFLP(new FLP(atbLocationParameter.Text));
            if (ThisFLP != null)
            {
                atbLocationParameter.Text = ThisFLP.ToString();
                nupdnDecimal.Value = ThisFLP.Decimal;
            }
        }

        /// <summary>
        /// IsDirty is only raised here, never cleared.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
    }
}
