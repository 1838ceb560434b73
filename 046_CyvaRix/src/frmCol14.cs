/*
 * Edits six turbidity facility/location/parameter selections and one shared decimal count, which
 * are stored in report columns Col14 through Col19 of an XML report definition. LoadData copies
 * each column's FacName, LocName and ParName into one read-only text box, and UpdateData splits
 * each box's text back into the same nodes. Only Col14 carries the Decimals value. Every box and
 * the decimal spinner feed OnUpdate, which marks the dialog dirty unless IsLoadingData is set, so
 * LoadData raises that flag around its control writes. Box text changes come from the box buttons,
 * which ask GetFLP for a selection, or from Reset, which calls Clear.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol14 : baseReportDialog
    {
        /// <summary>
        /// All seven value-bearing controls share OnUpdate. Any change after construction,
        /// including changes made by Clear or by the box buttons, can therefore set IsDirty.
        /// </summary>
        public frmCol14()
        {
            InitializeComponent();

            atbTurbidity1.TextChanged += new EventHandler(OnUpdate);
            atbTurbidity2.TextChanged += new EventHandler(OnUpdate);
            atbTurbidity3.TextChanged += new EventHandler(OnUpdate);
            atbTurbidity4.TextChanged += new EventHandler(OnUpdate);
            atbTurbidity5.TextChanged += new EventHandler(OnUpdate);
            atbTurbidity6.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// A null document returns before IsLoadingData is touched. A missing ColN node leaves its
        /// box holding whatever text it had before, so values from an earlier load stay visible.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return;

            // This is set before any control write so that the TextChanged and ValueChanged events
            // raised below do not set IsDirty. It is reset only at the end of the method.
            IsLoadingData = true;

            XmlNode Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col14");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbTurbidity1.Text = ThisFLP.ToString();

                // If the text does not parse, decimals stays 0, so an empty value or "2.5" both
                // give 0. A parsed value above the spinner's Maximum of 10 or below its default
                // Minimum of 0 makes the NumericUpDown Value setter throw
                // ArgumentOutOfRangeException.
                int decimals;
                int.TryParse(Column.SelectNodeTextOrReportError("Decimals"), out decimals);
                nupdnDecimal.Value = decimals;
            }
            // Col15 to Col19 map to boxes 2 to 6 and read no Decimals. The spinner's value comes
            // from Col14 only.
            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col15");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbTurbidity2.Text = ThisFLP.ToString();
            }
            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col16");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbTurbidity3.Text = ThisFLP.ToString();
            }
            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col17");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbTurbidity4.Text = ThisFLP.ToString();
            }
            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col18");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbTurbidity5.Text = ThisFLP.ToString();
            }
            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col19");
            if (Column != null)
            {
                string FacName = Column.SelectNodeTextOrReportError("FacName");
                string LocName = Column.SelectNodeTextOrReportError("LocName");
                string ParName = Column.SelectNodeTextOrReportError("ParName");
                FLP ThisFLP = new FLP(FacName, LocName, ParName);
                atbTurbidity6.Text = ThisFLP.ToString();
            }

            IsLoadingData = false;
        }

        /// <summary>
        /// Writes the current box texts into the same nodes LoadData reads, then mutates and
        /// returns the same document. Absent child nodes are not created, so only fields already
        /// present in each column are written.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return (ReportSource);

            XmlNode Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col14");
            if (Column != null)
            {
                // Splitting on ':' assigns the parts to FacName, LocName and ParName in order.
                // "A:B:C" gives A, B and C, and "A" gives A plus two empty values. An empty box
                // splits to a single empty string, so all three become empty. Any parts after the
                // third are dropped.
                string[] Controls = atbTurbidity1.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";

                // The shared decimal count is stored only under Col14, matching LoadData. It is
                // written with decimal.ToString, so a spinner value of 3 is stored as "3".
                node = Column.SelectSingleNode("Decimals");
                if (node != null) node.InnerText = nupdnDecimal.Value.ToString();
            }

            // The remaining five columns follow the same split-and-write pattern without a
            // Decimals node.
            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col15");
            if (Column != null)
            {
                string[] Controls = atbTurbidity2.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";
            }

            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col16");
            if (Column != null)
            {
                string[] Controls = atbTurbidity3.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";
            }

            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col17");
            if (Column != null)
            {
                string[] Controls = atbTurbidity4.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";
            }

            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col18");
            if (Column != null)
            {
                string[] Controls = atbTurbidity5.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";
            }

            Column = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col19");
            if (Column != null)
            {
                string[] Controls = atbTurbidity6.Text.Split(':');
                XmlNode node = Column.SelectSingleNode("FacName");
                if (node != null) node.InnerText = Controls[0];

                node = Column.SelectSingleNode("LocName");
                if (node != null) node.InnerText = Controls.Length > 1 ? Controls[1] : "";

                node = Column.SelectSingleNode("ParName");
                if (node != null) node.InnerText = Controls.Length > 2 ? Controls[2] : "";
            }

            return (ReportSource);
        }

        /// <summary>
        /// Emptying the boxes raises TextChanged, so a Clear made outside a load marks the dialog
        /// dirty. The spinner raises ValueChanged only if it was not already 0.
        /// </summary>
        public override void Clear()
        {
            atbTurbidity1.Text = "";
            atbTurbidity2.Text = "";
            atbTurbidity3.Text = "";
            atbTurbidity4.Text = "";
            atbTurbidity5.Text = "";
            atbTurbidity6.Text = "";
            nupdnDecimal.Value = 0;
        }
        
        /// <summary>
        /// All six boxes share this handler, so the sender identifies which box to update. GetFLP
        /// receives an FLP built from that box's current text. A null result leaves everything as
        /// it is. Otherwise the box takes the returned FLP's text and the shared spinner takes its
        /// Decimal, which overwrites a value chosen through any other box.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            if (sender is ZendeLiaTextBox)
            {
                ZendeLiaTextBox atbLocationParameter = (ZendeLiaTextBox)sender;
                FLP ThisFLP = GetFLP(new FLP(atbLocationParameter.Text));
                if (ThisFLP != null)
                {
                    atbLocationParameter.Text = ThisFLP.ToString();
                    nupdnDecimal.Value = ThisFLP.Decimal;
                }
            }
        }

        /// <summary>
        /// This handler only ever sets IsDirty to true; nothing in this form sets it back to false.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == false)
                IsDirty = true;
        }

        /// <summary>
        /// Reset empties all six selections and zeroes the decimals through Clear, which also marks
        /// the dialog dirty.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
    }
}
