/*
 * Shows a single comment text in a multi-line box that the designer limits to four lines. LoadData
 * copies the comment in from the report XML and UpdateData copies it back. LoadData raises
 * IsLoadingData around the assignment, so the TextChanged handler, OnUpdate, ignores that change,
 * and only later edits set IsDirty.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmComments : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Page that edits the single free-text comment stored under
        /// CyvaRix/Data/Comments/Comment.
        /// </summary>
        public frmComments()
        {
            InitializeComponent();
            this.txtComments.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;
                XmlNode docNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
                if (docNode != null)
                {
                    this.txtComments.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "Comment");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes back into the Comment node, creating it under Data when it is absent.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode docNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // dataNode is looked up only when Comment is missing. For a document that has
                // CyvaRix/Data but no Comments, the next line appends Comments and then Comment,
                // giving Data/Comments/Comment. When Data is also absent, both stay null and
                // nothing is written.
                XmlNode dataNode = docNode == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    docNode = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
                if (docNode != null)
                {
                    docNode.InnerText = this.txtComments.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear leaves IsLoadingData unset, so a change raised here reaches OnUpdate and marks
            // the page dirty.
            this.txtComments.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
