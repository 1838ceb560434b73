/*
 * Edits the settings of report column 14 inside an XML report document. LoadData copies the
 * CyvaRix/Data/Column14 node into the controls, and UpdateData writes the control values and the
 * held facility/location/parameter selection back into that node's existing children. Every
 * control's change event goes to OnUpdate, which raises IsDirty except while IsLoadingData is set
 * during loading. The selection lives in _flp, which the picker button replaces and Clear resets.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmCol14 : baseReportDialog
    {
        /// <summary>
        /// Holds the selected facility, location and parameter names; the read-only box only shows
        /// its ToString, so UpdateData writes the names from this field rather than from the box
        /// text.
        /// </summary>
        private FLP _flp = new FLP();

        public frmCol14()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, so the designer's own property setup does not
            // mark the dialog dirty.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Filling the controls below fires their change events; this flag keeps OnUpdate
                // from treating values read from the document as user edits.
                IsLoadingData = true;

                lblColumn.Text = "Column 14";
                lblColumnDescription.Text = "\"BOD5 20 °C\"";
                XmlNode column = null;
                // If the node is missing, only the two labels change and the controls keep
                // whatever they held before.
                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");
                if (column != null)
                {
                    _flp = new FLP(column.SelectNodeTextOrReportError("FacName"),
                        column.SelectNodeTextOrReportError("LocName"), column.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = column.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = column.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = column.SelectNodeTextOrReportError("Units");

                    int nupValue;
                    // Text that is not a whole number, such as "2.5" or an empty value, takes the
                    // else branch and shows 0.
                    if(int.TryParse(column.SelectNodeTextOrReportError("Decimal"), out nupValue))
                    {
                        // NumericUpDown accepts only 0 to 10 here; a stored value outside that
                        // range is held to it.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, nupValue));
                    }
                    else
                    {
                        nupdnDecimal.Value = decimal.Zero;
                    }

                    // Only the exact text "1" checks a box; "0", "true" or an empty value leave it
                    // unchecked.
                    chkbxAverage.Checked = (column.SelectNodeTextOrReportError("ShowAvg").Equals("1"));
                    chkbxMaximum.Checked = (column.SelectNodeTextOrReportError("ShowMax").Equals("1"));
                    chkbxMinimum.Checked = (column.SelectNodeTextOrReportError("ShowMin").Equals("1"));
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode Column = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");
                if (Column != null)
                {

                    XmlNode FacNameNode = Column.SelectSingleNode("FacName");
                    XmlNode LocNameNode = Column.SelectSingleNode("LocName");
                    XmlNode ParNameNode = Column.SelectSingleNode("ParName");
                    // The three names are written together or not at all, so a partial selection
                    // is never stored.
                    if ((FacNameNode != null) && (LocNameNode != null) && (ParNameNode != null))
                    {
                        FacNameNode.InnerText = _flp.FacName;
                        LocNameNode.InnerText = _flp.LocName;
                        ParNameNode.InnerText = _flp.ParName;
                    }

                    // Each field below is written only if its node already exists; UpdateData
                    // never creates nodes.
                    XmlNode node = null;
                    node = Column.SelectSingleNode("Header");
                    if (node != null)
                    {
                        node.InnerText = txtHeader.Text;
                    }

                    node = Column.SelectSingleNode("ParamCode");
                    if (node != null)
                    {
                        node.InnerText = txtParamCode.Text;
                    }

                    node = Column.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnits.Text;
                    }

                    node = Column.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // A whole value such as 3 is written as "3", a form LoadData can parse
                        // back with int.TryParse.
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }

                    node = Column.SelectSingleNode("ShowAvg");
                    if (node != null)
                    {
                        // Stored as "1" or "0" to match the exact "1" test in LoadData.
                        node.InnerText = (chkbxAverage.Checked ? "1" : "0");
                    }

                    node = Column.SelectSingleNode("ShowMax");
                    if (node != null)
                    {
                        node.InnerText = (chkbxMaximum.Checked ? "1" : "0");
                    }

                    node = Column.SelectSingleNode("ShowMin");
                    if (node != null)
                    {
                        node.InnerText = (chkbxMinimum.Checked ? "1" : "0");
                    }
                }
            }

            // Returns the same document it was given, changed in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not set IsLoadingData, so these assignments pass through OnUpdate and
            // mark the dialog dirty unless a load is under way.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = decimal.Zero;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection; a null result leaves every field unchanged. A
            // new choice also overwrites Decimal and Units with the parameter's own values,
            // replacing any manual edits to them.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Skips changes made while LoadData is filling the controls.
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }
    }
}
