/*
 * Keeps the facility, location and parameter chosen for the report column labelled "Total
 * Hardness, Raw" in _flp, and mirrors that choice between the C6 node of the report XML and a
 * read-only picker box. LoadData reads C6 into _flp and the box. The picker button or Reset
 * replace _flp, and UpdateData writes _flp back into C6.
 */
using ZendeLia;
using System;
using System.Windows.Forms;

namespace CyvaRix
{
    public partial class frmColumnGeneral6 : baseReportDialog
    {
        /// <summary>
        /// Only ever replaced by a new FLP or a non-null picker result, so UpdateData can read its
        /// names even before any load.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumnGeneral6()
        {
            InitializeComponent();

            // Only handle the changes if the text in the related text box changed.
            atbLocationParameter.TextChanged += OnUpdate;
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if(ReportSource != null)
            {
                // Set around the text assignment so OnUpdate does not mark the loaded value as a
                // user edit.
                IsLoadingData = true;

                lblColumn.Text = "Total Hardness, Raw";

                System.Xml.XmlNode nodeItem = null;

                nodeItem = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
                // Without a C6 node, _flp and the box keep their previous values.
                if (nodeItem != null)
                {
                    _flp = new FLP(
                        nodeItem.SelectNodeTextOrReportError("FacName"),
                        nodeItem.SelectNodeTextOrReportError("LocName"),
                        nodeItem.SelectNodeTextOrReportError("ParName")
                    );

                    atbLocationParameter.Text = _flp.ToString();
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes into the existing C6 children in place and returns the same document; a missing
        /// child is skipped, not created.
        /// </summary>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode nodeItem = ReportSource.SelectSingleNode("CyvaRix/Data/C6");
                if(nodeItem != null)
                {
                    System.Xml.XmlNode node = nodeItem.SelectSingleNode("FacName");
                    if(node != null)
                    {
                        node.InnerText = _flp.FacName;
                    }

                    node = nodeItem.SelectSingleNode("LocName");
                    if(node != null)
                    {
                        node.InnerText = _flp.LocName;
                    }

                    node = nodeItem.SelectSingleNode("ParName");
                    if(node != null)
                    {
                        node.InnerText = _flp.ParName;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            // Runs outside LoadData, so this text change can reach OnUpdate and set IsDirty, which
            // is what Reset relies on.
            atbLocationParameter.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP pFLP = GetFLP(_flp);
            // A null result from GetFLP leaves both _flp and the box unchanged.
            if (pFLP != null)
            {
                _flp = pFLP;
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if(base.IsLoadingData == false)
            {
                IsDirty = true;
            }
            else
            {
                return;
            }
        }
    }
}
