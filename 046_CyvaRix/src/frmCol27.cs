/*
 * Edits the settings of one report column held under the XML node CyvaRix/Data/Columns/Col27: a
 * facility, location and parameter shown as one read-only text, plus a decimal count in a spinner.
 * LoadData copies the FacName, LocName, ParName and Decimals children into the controls, and
 * UpdateData writes the controls back into those children. Both controls' change events go to
 * OnUpdate, which sets IsDirty unless IsLoadingData is true, so any fill that must not count as an
 * edit has to be wrapped in that flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol27 : baseReportDialog
    {
        public frmCol27()
        {
            InitializeComponent();

            // Because one handler serves both controls, changes made by Clear, the Reset button or
            // the button handler all set IsDirty.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag is set before the controls are filled so their change events leave
                // IsDirty alone while the stored values are shown; when ReportSource is null the
                // flag stays unchanged.
                IsLoadingData = true;
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col27");
                if (thisColumn != null)
                {
                    string FacName = thisColumn.SelectNodeTextOrReportError("FacName");
                    string LocName = thisColumn.SelectNodeTextOrReportError("LocName");
                    string ParName = thisColumn.SelectNodeTextOrReportError("ParName");

                    FLP fLP = new FLP(FacName, LocName, ParName);
                    atbLocationParameter.Text = fLP.ToString();

                    int x;
                    // A missing or non-numeric Decimals text makes TryParse fail and leaves x at
                    // 0; the spinner's range, as set in the designer, is 0 to 10.
                    int.TryParse(thisColumn.SelectNodeTextOrReportError("Decimals"), out x); ;
                    nupdnDecimal.Value = (int)x;
                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col27");
                if (thisColumn != null)
                {
                    // The text is split on ':'. For example, "A:B:C" fills FacName, LocName and
                    // ParName with A, B and C; "A:B" leaves ParName empty. An empty text still
                    // gives one empty part, so vars[0] can always be read.
                    string[] vars = atbLocationParameter.Text.Split(':');
                    // Absent child nodes are skipped rather than created; ReportSource is changed
                    // in place and returned as is.
                    XmlNode thisNode = thisColumn.SelectSingleNode("FacName");
                    if (thisNode != null)
                        thisNode.InnerText = vars[0];
                    thisNode = thisColumn.SelectSingleNode("LocName");
                    if (thisNode != null)
                        thisNode.InnerText = (vars.Length > 1) ? vars[1] : "";
                    thisNode = thisColumn.SelectSingleNode("ParName");
                    if (thisNode != null)
                        thisNode.InnerText = (vars.Length > 2) ? vars[2] : "";

                    thisNode = thisColumn.SelectSingleNode("Decimals");
                    if (thisNode != null)
                        thisNode.InnerText = this.nupdnDecimal.Value.ToString();
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            atbLocationParameter.Text = "";
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // The current text is handed to GetFLP as a starting value; on a null return, neither
            // the text nor the decimal count changes.
            FLP fLP = new FLP(atbLocationParameter.Text);
            fLP = this.GetFLP(fLP);
            if (fLP != null)
            {
                atbLocationParameter.Text = fLP.ToString();
                nupdnDecimal.Value = fLP.Decimal;
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
    }
}
