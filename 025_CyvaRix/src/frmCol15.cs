/*
 * Edits the settings of report column 15 inside an XML report document, under the node
 * CyvaRix/Data/Column15. LoadData copies that node's children into the controls, the user edits
 * them, and UpdateData writes the control values back into the same node in place. The facility,
 * location and parameter travel together in the _flp field, not in the read-only text box, which
 * only displays that field. Every edit control routes its change event to OnUpdate, which flags
 * the dialog dirty unless a load is in progress.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol15 : baseReportDialog
    {
        /// <summary>
        /// Holds the current facility, location and parameter selection. UpdateData writes from
        /// this field, so the text box text itself is never saved.
        /// </summary>
        private FLP _flp = new FLP();

        /// <summary>
        /// The handlers are attached after InitializeComponent because the controls are created
        /// there. The Reset button is not hooked here, but the value changes it causes still reach
        /// OnUpdate.
        /// </summary>
        public frmCol15() : base()
        {
            InitializeComponent();
            // Add Event Handlers
            atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            txtHeader.TextChanged += new EventHandler(this.OnUpdate);
            txtParamCode.TextChanged += new EventHandler(this.OnUpdate);
            txtUnits.TextChanged += new EventHandler(this.OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
            chkbxAverage.CheckedChanged += new EventHandler(this.OnUpdate);
            chkbxMaximum.CheckedChanged += new EventHandler(this.OnUpdate);
            chkbxMinimum.CheckedChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised while the controls are filled so that their change events do not mark the
                // dialog dirty. If Column15 is absent, only the two labels change and the previous
                // control values remain.
                this.IsLoadingData = true;

                lblColumn.Text = "Column 15";
                lblColumnDescription.Text = "\"Dissolved Oxygen\"";

                XmlNode xnlColumn = null;
                xnlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column15");
                if (xnlColumn != null)
                {
                    // Combine the FLP Info into one object
                    this._flp = new FLP(xnlColumn.SelectNodeTextOrReportError("FacName"), xnlColumn.SelectNodeTextOrReportError("LocName"), xnlColumn.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = this._flp.ToString();
                    // Present the Header Row 
                    txtHeader.Text = xnlColumn.SelectNodeTextOrReportError("Header");
                    // Present the Parameter Code
                    txtParamCode.Text = xnlColumn.SelectNodeTextOrReportError("ParamCode");
                    // Present the Units
                    txtUnits.Text = xnlColumn.SelectNodeTextOrReportError("Units");
                    int iTemp;
                    // A missing or non-numeric Decimal value shows as 0 instead of throwing. A
                    // parsed value outside the control's range of 0 to 10 is held to that range.
                    if (int.TryParse(xnlColumn.SelectNodeTextOrReportError("Decimal"), out iTemp)) nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iTemp)); else nupdnDecimal.Value = 0;
                    // Present the Summary
                    chkbxAverage.Checked = xnlColumn.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    // Any text other than exactly "1" leaves a box unchecked, so "0", "true" and "
                    // 1" all read as off.
                    chkbxMaximum.Checked = xnlColumn.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = xnlColumn.SelectNodeTextOrReportError("ShowMin").Equals("1");
                }

                this.IsLoadingData = false;
            }
        }
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xn = null;
                XmlNode xnlColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column15");
                if (xnlColumn != null)
                {
                    XmlNode xnlFacName = xnlColumn.SelectSingleNode("FacName");
                    XmlNode xnlLocName = xnlColumn.SelectSingleNode("LocName");
                    XmlNode xnlParName = xnlColumn.SelectSingleNode("ParName");
                    // The three names are written only as a set: if any one of the nodes is
                    // missing, none of them is updated.
                    if (xnlFacName != null && xnlLocName != null && xnlParName != null)
                    {
                        xnlFacName.InnerText = this._flp.FacName;
                        xnlLocName.InnerText = this._flp.LocName;
                        xnlParName.InnerText = this._flp.ParName;
                    }
                    // Each remaining child is overwritten only if it already exists. No node is
                    // created, and the same document object is returned, modified.
                    xn = xnlColumn.SelectSingleNode("Header");
                    if (xn != null) xn.InnerText = txtHeader.Text;
                    xn = xnlColumn.SelectSingleNode("ParamCode");
                    if (xn != null) xn.InnerText = txtParamCode.Text;
                    xn = xnlColumn.SelectSingleNode("Units");
                    if (xn != null) xn.InnerText = txtUnits.Text;
                    xn = xnlColumn.SelectSingleNode("Decimal");
                    if (xn != null) xn.InnerText = nupdnDecimal.Value.ToString();
                    xn = xnlColumn.SelectSingleNode("ShowAvg");
                    if (xn != null) xn.InnerText = chkbxAverage.Checked ? "1" : "0";
                    xn = xnlColumn.SelectSingleNode("ShowMax");
                    if (xn != null) xn.InnerText = chkbxMaximum.Checked ? "1" : "0";
                    xn = xnlColumn.SelectSingleNode("ShowMin");
                    if (xn != null) xn.InnerText = chkbxMinimum.Checked ? "1" : "0";
                }
            }
            return ReportSource;
        }
        public override void Clear()
        {
            // Clear does not raise IsLoadingData, so any control whose value actually changes here
            // marks the dialog dirty through OnUpdate.
            this._flp = new FLP();
            atbLocationParameter.Text = null;
            // Present the Header Row 
            txtHeader.Text = null;
            // Present the Parameter Code
            txtParamCode.Text = null;
            // Present the Units
            txtUnits.Text = null;
            // Present the Decimal
            nupdnDecimal.Value = 0;
            // Present the Summary
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the selection and the decimal count untouched. A new selection
            // also replaces the decimal count with the one it carries.
            FLP flpTemp = this.GetFLP(this._flp);
            if (flpTemp != null)
            {
                this._flp = flpTemp;
                atbLocationParameter.Text = this._flp.ToString();
                nupdnDecimal.Value = this._flp.Decimal;
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData) this.IsDirty = true;
        }
    }
}
