/*
 * Loads, edits and saves three page-adjustment values held in the PageSizePercent, PageXOffset and
 * PageYOffset children of the GeneralProperties node. LoadData fills the boxes with IsLoadingData
 * set so the TextChanged wiring does not flag the load as an edit. UpdateData writes the text back
 * into elements that already exist in the same document and returns that document.
 */
using System;
using System.Windows.Forms;

using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();

            this.txtAdjustPage_Size.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtAdjustPage_X.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses OnUpdate while the stored values are copied into the boxes.
                this.IsLoadingData = true;

                XmlNode tableNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (tableNode != null)
                {
                    this.txtAdjustPage_Size.Text = tableNode.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = tableNode.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = tableNode.SelectNodeTextOrReportError("PageYOffset");
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode tableNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (tableNode != null)
                {
                    XmlNode dataNode = tableNode.SelectSingleNode("PageSizePercent");
                    if (dataNode != null)
                    {
                        // Strips every percent sign so only the number is stored, e.g. "85%"
                        // becomes "85". The text is not otherwise checked, so non-numeric input is
                        // written as typed.
                        dataNode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }
                    dataNode = tableNode.SelectSingleNode("PageXOffset");
                    if (dataNode != null)
                    {
                        // The offsets are stored exactly as typed, with no parsing or trimming.
                        dataNode.InnerText = this.txtAdjustPage_X.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("PageYOffset");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtAdjustPage_Y.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Edits made while IsLoadingData is false mark the page dirty. Clear does not set the
            // flag, so clearing non-empty boxes does this too.
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }
    }
}
