/*
 * Edits the report column stored under CyvaRix/Data/Column3: a facility, location and parameter
 * choice and a decimal count. LoadData reads the XML into _flp, the read-only picker box and the
 * spinner, UpdateData writes the box text and spinner value back into the same child nodes, and
 * Clear empties them. Both controls raise OnUpdate on change, which sets IsDirty only when
 * IsLoadingData is false.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral3 : baseReportDialog
    {
        private FLP _flp = new FLP();

        public frmColumnGeneral3()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the control writes below from marking the dialog dirty; if Column3 is
                // absent the controls keep their values.
                IsLoadingData = true;

                XmlNode column = null;
                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
                if (column != null)
                {
                    _flp = new FLP(column.SelectNodeTextOrReportError("FacName"),
                        column.SelectNodeTextOrReportError("LocName"),
                        column.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();

                    int value;
                    // An empty or non-integer Decimal node yields 0; a parsed number outside 0 to
                    // 10, the spinner's range, makes setting Value throw.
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
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
                if (column != null)
                {
                    XmlNode node;
                    // Names are taken from the shown text split at ':', not from _flp; "X:Y:Z"
                    // writes FacName X, LocName Y, ParName Z, and a fourth part is discarded.
                    var details = atbLocationParameter.Text.Split(':');

                    node = column.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = details[0];
                    }

                    node = column.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        // Parts that are missing are stored as empty strings, so "X" leaves
                        // LocName and ParName empty.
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
            // Not inside IsLoadingData, so a reset that alters either control marks the dialog
            // dirty via OnUpdate.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            var flp = GetFLP(_flp);
            // A null from the picker keeps the existing selection and text.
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
