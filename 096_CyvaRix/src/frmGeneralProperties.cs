/*
 * Edits the page size percentage and X and Y offsets stored as the PageSizePercent, PageXOffset
 * and PageYOffset children of CyvaRix/Data/GeneralProperties in a report XML document. LoadData
 * fills the three text boxes from that element, UpdateData writes their text back into the same
 * document, and Clear empties them. Text changes reach OnUpdate, which marks the inherited IsDirty
 * flag only while the inherited IsLoadingData flag is down, so a load leaves the dialog clean.
 */
namespace CyvaRix
{
    using System;
    using System.Windows.Forms;
    using System.Xml;

    using ZendeLia;

    public partial class frmGeneralProperties : baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();

            this.txtAdjustPage_Size.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(this.OnUpdate);

            this.txtAdjustPage_Size.Focus();
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before filling the boxes so their TextChanged events do not mark the dialog
                // dirty, and reset once all three are filled.
                this.IsLoadingData = true;

                // From the document node this relative path reaches the same element as the
                // absolute one in UpdateData, so loading and saving stay paired.
                XmlNode info = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (info != null)
                {
                    this.txtAdjustPage_Size.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "PageSizePercent");
                    this.txtAdjustPage_X.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "PageXOffset");
                    this.txtAdjustPage_Y.Text = XmlNodeEx.SelectNodeTextOrReportError(info, "PageYOffset");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Only existing child elements are updated; none are created when missing.
                XmlNode infoNode = ReportSource.SelectSingleNode("/CyvaRix/Data/GeneralProperties");
                if (infoNode != null)
                {
                    XmlNode node = null;

                    node = infoNode.SelectSingleNode("PageSizePercent");
                    if (node != null)
                    {
                        // The text is stored unparsed, so whatever was typed, numeric or not, ends
                        // up in the XML.
                        node.InnerText = this.txtAdjustPage_Size.Text;
                    }

                    node = infoNode.SelectSingleNode("PageXOffset");
                    if (node != null)
                    {
                        node.InnerText = this.txtAdjustPage_X.Text;
                    }

                    node = infoNode.SelectSingleNode("PageYOffset");
                    if (node != null)
                    {
                        node.InnerText = this.txtAdjustPage_Y.Text;
                    }
                }
            }
            
            // The input document is changed in place and returned as is, null included.
            return ReportSource;
        }

        public override void Clear()
        {
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
