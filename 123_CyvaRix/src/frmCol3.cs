/*
 * Edits the Column3 node of a report XML document through a borderless, box-less dialog page.
 * LoadData fills the controls from the node's child elements while IsLoadingData is raised, so the
 * change events it triggers do not mark the page dirty. Once loading finishes, each edit reaches
 * OnUpdate and sets IsDirty. The location picker, Reset and Clear replace the shared _flp
 * selection. UpdateData writes the selected facility, location and parameter names and the decimal
 * count back into the same node.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol3 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the current facility, location and parameter selection. LoadData, the picker
        /// button and Clear replace it, and UpdateData reads its three names.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmCol3()
        {
            InitializeComponent();

            // Each value-holding control below sends its change event to OnUpdate, so edits to any
            // of them can mark the page dirty.
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtParamCode.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            txtMonthlyLimit.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            chkbxAverage.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMaximum.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMinimum.CheckedChanged += new EventHandler(OnUpdate);
            rbNone.CheckedChanged += new EventHandler(OnUpdate);
            rbComposite.CheckedChanged += new EventHandler(OnUpdate);
            rbGrab.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before any control is filled so OnUpdate ignores the resulting events,
                // and lowered again after the node has been read.
                this.IsLoadingData = true;
                {
                    lblColumn.Text = "Column 3";
                    lblColumnDescription.Text = "\"ORC On Site? *\"";
                }

                XmlNode xmlNodeColumn = null;
                // When the document has no Column3 node, only the labels change and the controls
                // keep whatever values they already had.
                xmlNodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
                if (xmlNodeColumn != null)
                {
                    // The selection is rebuilt from the three name elements, and the read-only box
                    // shows its text form.
                    _flp = new ZendeLia.FLP(xmlNodeColumn.SelectNodeTextOrReportError("FacName"), xmlNodeColumn.SelectNodeTextOrReportError("LocName"), xmlNodeColumn.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = xmlNodeColumn.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = xmlNodeColumn.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = xmlNodeColumn.SelectNodeTextOrReportError("Units");
                    txtMonthlyLimit.Text = xmlNodeColumn.SelectNodeTextOrReportError("MonthlyLimit");
                    int decimalResult = 0;
                    // Text that does not parse as a number falls back to zero decimals. A parsed
                    // value outside 0 to 10, the control's range, is brought to the nearest end,
                    // as setting Value outside it throws ArgumentOutOfRangeException.
                    if (Int32.TryParse(xmlNodeColumn.SelectNodeTextOrReportError("Decimal"), out decimalResult))
                    {
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)decimalResult));
                    }
                    else
                    {
                        nupdnDecimal.Value = Decimal.Zero;
                    }
                    // A box is checked only when the text is exactly "1"; "true" or " 1" leaves it
                    // unchecked.
                    chkbxAverage.Checked = xmlNodeColumn.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = xmlNodeColumn.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = xmlNodeColumn.SelectNodeTextOrReportError("ShowMin").Equals("1");

                    // decimalResult is reused here for the sample type. 0, 1 and 2 select None,
                    // Composite and Grab. Another number such as 3, or text that does not parse,
                    // leaves no button selected.
                    if (Int32.TryParse(xmlNodeColumn.SelectNodeTextOrReportError("SampType"), out decimalResult))
                    {
                        rbNone.Checked = (decimalResult == 0) ? true : false;
                        rbComposite.Checked = (decimalResult == 1) ? true : false;
                        rbGrab.Checked = (decimalResult == 2) ? true : false;
                    }
                    else
                    {
                        rbNone.Checked = false;
                        rbComposite.Checked = false;
                        rbGrab.Checked = false;
                    }
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
                if (xmlNodeColumn != null)
                {
                    XmlNode xmlFacNode = xmlNodeColumn.SelectSingleNode("FacName");
                    XmlNode xmlLocNode = xmlNodeColumn.SelectSingleNode("LocName");
                    XmlNode xmlParNode = xmlNodeColumn.SelectSingleNode("ParName");
                    // The names are written only when all three elements exist; if any one is
                    // missing, none of them changes.
                    if (xmlFacNode != null && xmlLocNode != null && xmlParNode != null)
                    {
                        xmlFacNode.InnerText = _flp.FacName;
                        xmlLocNode.InnerText = _flp.LocName;
                        xmlParNode.InnerText = _flp.ParName;
                    }

                    XmlNode xmlNodeDecimal = xmlNodeColumn.SelectSingleNode("Decimal");
                    if (xmlNodeDecimal != null)
                    {
                        // A value of 2 is written as "2", which LoadData's Int32.TryParse reads
                        // back as 2.
                        xmlNodeDecimal.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }
            // The same document is returned after being changed in place, or null when null was
            // passed in.
            return ReportSource;
        }

        public override void Clear()
        {
            // Resets the selection, the decimal count, the summary boxes and the sample type to
            // None. The header, code, units and limit texts keep their values. IsLoadingData is
            // not raised here, so these changes mark the page dirty.
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = Decimal.Zero;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
            rbNone.Checked = true;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection. A null result leaves both the selection and
            // the decimal count unchanged.
            ZendeLia.FLP flp = ((ZendeLia.FLP)this.GetFLP(_flp));
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = (decimal)_flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only sets IsDirty; nothing in this class clears it again.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
