/*
 * Edits the settings of one report column stored under CyvaRix/Data/Columns/Col28 in the report
 * XML: a facility, location and parameter triple shown as one read-only text, and a decimal count
 * in a spinner. LoadData fills the controls from the FacName, LocName, ParName and Decimals
 * children, and UpdateData writes the controls back to those children. OnUpdate receives both
 * controls' change events and sets IsDirty only while IsLoadingData is false, so loads stay clean
 * and user changes are tracked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol28 : baseReportDialog
    {
        public frmCol28()
        {
            InitializeComponent();

            // Every change to either control outside a load sets IsDirty, including the one caused
            // by Reset calling Clear.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // This guard is raised before any control is written, so the change events fired
                // by the fill do not flag the dialog as edited.
                IsLoadingData = true;
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col28");
                if (thisColumn != null)
                {
                    string FacName = thisColumn.SelectNodeTextOrReportError("FacName");
                    string LocName = thisColumn.SelectNodeTextOrReportError("LocName");
                    string ParName = thisColumn.SelectNodeTextOrReportError("ParName");

                    FLP fLP = new FLP(FacName, LocName, ParName);
                    atbLocationParameter.Text = fLP.ToString();

                    int x;
                    // When the Decimals text cannot be parsed, x keeps the value 0; the spinner
                    // accepts only 0 to 10, its designer range.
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
                XmlNode thisColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col28");
                if (thisColumn != null)
                {
                    // The text is split on ':' into at most three used parts. For example, "A:B:C"
                    // maps to FacName A, LocName B and ParName C, while an empty text gives one
                    // empty part, so FacName is written empty and the other two default to empty.
                    string[] vars = atbLocationParameter.Text.Split(':');
                    // Each child is written only if it already exists; nothing is added, and the
                    // same document object is returned.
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
            // GetFLP starts from the current text; a non-null result replaces both the text and
            // the decimal count, and a null result changes nothing.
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
