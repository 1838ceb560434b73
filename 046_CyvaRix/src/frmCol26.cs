/*
 * Edits the settings of one report column held under the XML node CyvaRix/Data/Columns/Col26: a
 * facility, location and parameter shown together in one read-only text box, and a decimal count
 * in a spinner. LoadData copies the node's FacName, LocName, ParName and Decimals children into
 * the controls, and UpdateData writes the controls back into those same children. Both controls'
 * change events go to OnUpdate, which marks the dialog dirty unless IsLoadingData is set, so every
 * programmatic fill that should not count as an edit has to be wrapped in that flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol26 : baseReportDialog
    {
        public frmCol26()
        {
            InitializeComponent();

            // Both controls share one handler, so any change made outside LoadData counts as an
            // edit, including one made by Clear or by the button handler.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag is set before the controls are filled so that their change events do
                // not mark freshly loaded data as dirty; when ReportSource is null the flag is not
                // touched.
                IsLoadingData = true;
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col26");
                if (thisColumn != null)
                {
                    string FacName = thisColumn.SelectNodeTextOrReportError("FacName");
                    string LocName = thisColumn.SelectNodeTextOrReportError("LocName");
                    string ParName = thisColumn.SelectNodeTextOrReportError("ParName");

                    FLP fLP = new FLP(FacName, LocName, ParName);
                    atbLocationParameter.Text = fLP.ToString();

                    int x;
                    // If the Decimals text is missing or not numeric, TryParse fails and x stays
                    // 0; the designer sets the spinner's Maximum to 10 and leaves its Minimum at
                    // 0.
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
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col26");
                if (thisColumn != null)
                {
                    // The text is read back by splitting on ':'. For example, "A:B:C" gives
                    // FacName A, LocName B and ParName C, while "A" gives a single part, so
                    // LocName and ParName are written empty. An empty text still yields one empty
                    // part, so vars[0] always exists.
                    string[] vars = atbLocationParameter.Text.Split(':');
                    // Child nodes that are absent are skipped, not created; the document is
                    // modified in place, and that same document is returned.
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
            // GetFLP receives the current text as its starting value; a null return leaves both
            // controls as they were.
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
