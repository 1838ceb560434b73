/*
 * Edits the report's single free-text comment, held in an XML report document. LoadData copies the
 * Comment text into the box with IsLoadingData raised. UpdateData writes the box back into the
 * same document and returns it. OnUpdate flags IsDirty only for changes made outside loading.
 */
using System;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmComments : baseReportDialog
    {
        /// <summary>
        /// Settings page for the report's free comments, stored in CyvaRix/Data/Comments/Comment.
        /// </summary>
        public frmComments()
        {
            InitializeComponent();

            txtComments.TextChanged += new EventHandler(OnUpdate);
        }

        #region baseReportDialog Implementation

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                // When the Comments element is absent, the box keeps whatever text it already had.
                System.Xml.XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");

                if (Node != null)
                {
                    txtComments.Text = Node.SelectNodeTextOrReportError("Comment");
                }

                IsLoadingData = false;
            }
        }
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // A missing Comment element is created under Data, so the text is kept.
                System.Xml.XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
                // Data is looked up only when Comment is missing. For example, a document with
                // CyvaRix/Data but no Comments gets Comments and then Comment appended, and the
                // text is written there. If Data is missing too, nothing is written.
                System.Xml.XmlNode dataNode = Node == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
                if (dataNode != null)
                    Node = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));

                if (Node != null)
                {
                    Node.InnerText = txtComments.Text;
                }
            }

            return ReportSource;
        }
        public override void Clear()
        {
            // IsLoadingData is not raised here, so clearing non-empty text reaches OnUpdate like a
            // user edit.
            txtComments.Text = null;
        }
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
    }
}
