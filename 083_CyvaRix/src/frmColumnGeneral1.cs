/*
 * Edits one report column stored under CyvaRix/Data/Column1: a facility, location and parameter
 * choice plus a decimal count. LoadData copies the XML values into _flp, the read-only picker box
 * and the spinner, UpdateData writes the box text and spinner back into the same nodes, and Clear
 * empties all three. Both controls' change events run OnUpdate, which marks the dialog dirty
 * except while IsLoadingData is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmColumnGeneral1 : baseReportDialog
    {
        private FLP _flp = new FLP();

        public frmColumnGeneral1()
        {
            InitializeComponent();
            atbLocationParameter.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so the text and value writes below do not set IsDirty; a missing Column1
                // node leaves the controls as they were.
                IsLoadingData = true;

                XmlNode column = null;
                column = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (column != null)
                {
                    _flp = new FLP(column.SelectNodeTextOrReportError("FacName"),
                        column.SelectNodeTextOrReportError("LocName"),
                        column.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();

                    int value;
                    // Text that is not an integer, such as an empty node, falls back to 0; a
                    // parsed number must lie in the spinner's 0 to 10 range or setting Value
                    // throws.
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
                XmlNode column = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
                if (column != null)
                {
                    XmlNode node;
                    // The names come from the box text, not from _flp, by splitting on ':';
                    // "A:B:C" gives FacName A, LocName B, ParName C, and any fourth part is
                    // dropped.
                    var details = atbLocationParameter.Text.Split(':');

                    node = column.SelectSingleNode("FacName");
                    if (node != null)
                    {
                        node.InnerText = details[0];
                    }

                    node = column.SelectSingleNode("LocName");
                    if (node != null)
                    {
                        // Missing parts become empty strings, so "A" alone yields LocName "" and
                        // ParName "".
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
            // Not wrapped in IsLoadingData, so a reset that changes either control marks the
            // dialog dirty through OnUpdate.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            var flp = GetFLP(_flp);
            // A null result leaves the current selection and box text unchanged.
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
