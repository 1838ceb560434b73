/*
 * Edits the report column stored under CyvaRix/Data/Column2: a facility, location and parameter
 * choice plus a decimal count. LoadData fills _flp, the read-only picker box and the spinner from
 * the XML, UpdateData writes the box text and spinner back into the same child nodes, and Clear
 * resets all three. Changes in either control reach OnUpdate, which sets IsDirty unless
 * IsLoadingData is true.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral2 : baseReportDialog
    {
        private FLP _flp = new FLP();

        public frmColumnGeneral2()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Holds off IsDirty while the XML values are pushed into the controls; without a
                // Column2 node nothing is changed.
                IsLoadingData = true;

                XmlNode column = null;
                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                if (column != null)
                {
                    _flp = new FLP(column.SelectNodeTextOrReportError("FacName"),
                        column.SelectNodeTextOrReportError("LocName"),
                        column.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();

                    int value;
                    // A non-integer or empty Decimal node gives 0; a parsed value outside the
                    // spinner's 0 to 10 range makes the Value setter throw.
                    if (int.TryParse(column.SelectNodeTextOrReportError("Decimal"), out value))
                    {
                        nupdnDecimal.Value = value;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
                if (column != null)
                {
                    XmlNode node;
                    // The three names are rebuilt from the displayed text split on ':', not from
                    // _flp; "F:L:P" maps to FacName F, LocName L, ParName P, and parts after the
                    // third are ignored.
                    var details = atbLocationParameter.Text.Split(':');

                    node = column.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = details[0];
                    }

                    node = column.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        // Absent parts are written as empty strings, so text "F" gives empty
                        // LocName and ParName.
                        node.InnerText = details.Length > 1 ? details[1] : "";
                    }

                    node = column.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = details.Length > 2 ? details[2] : "";
                    }

					node = column.SelectSingleNode("Decimal");
					if (node != null)
					{
						node.InnerText = nupdnDecimal.Value.ToString();
					}
				}
            }
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            // Runs outside IsLoadingData, so when the reset changes a control OnUpdate marks the
            // dialog dirty.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            var flp = GetFLP(_flp);
            // When the picker returns null the selection and text stay as they were.
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
