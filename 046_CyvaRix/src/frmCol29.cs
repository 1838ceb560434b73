/*
 * Edits the settings of one report column held at CyvaRix/Data/Columns/Col29 in the report XML: a
 * facility, location and parameter shown as one read-only text, and a decimal count in a spinner.
 * LoadData reads the FacName, LocName, ParName and Decimals children into the controls, and
 * UpdateData writes the controls back to the same children. Both controls' change events reach
 * OnUpdate, which marks the dialog dirty except while IsLoadingData is set during LoadData.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol29 : baseReportDialog
    {
        public frmCol29()
        {
            InitializeComponent();

            // With both controls wired to one handler, any change outside a load sets IsDirty,
            // including a Reset.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before the fill so that the change events fired by writing the text and the
                // spinner do not mark the loaded values as edits.
                IsLoadingData = true;
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col29");
                if (thisColumn != null)
                {
                    string FacName = thisColumn.SelectNodeTextOrReportError("FacName");
                    string LocName = thisColumn.SelectNodeTextOrReportError("LocName");
                    string ParName = thisColumn.SelectNodeTextOrReportError("ParName");

                    FLP fLP = new FLP(FacName, LocName, ParName);
                    atbLocationParameter.Text = fLP.ToString();

                    int x;
                    // Unparsable or missing Decimals text leaves x at 0; the designer limits the
                    // spinner to the range 0 to 10.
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
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col29");
                if (thisColumn != null)
                {
                    // The text is split on ':'. For example, "A:B:C" gives three parts for
                    // FacName, LocName and ParName; "A" gives one part, so LocName and ParName are
                    // written as empty strings.
                    string[] vars = atbLocationParameter.Text.Split(':');
                    // Missing children are skipped instead of created; the document is updated in
                    // place and returned.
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
            // GetFLP receives the current text as its starting point; if it returns null, both
            // controls keep their values.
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
