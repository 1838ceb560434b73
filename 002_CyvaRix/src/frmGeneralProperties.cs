/*
 * Binds the page-adjustment values and the allow-comments flag under GeneralProperties in a
 * report's XML document to this form's controls. LoadData fills the controls with IsLoadingData
 * raised, so OnUpdate does not set IsDirty for those changes. UpdateData writes control values
 * back into existing elements of the same document, and Clear resets them.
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
            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            chkAllowComments.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is ignored. The flag is raised before the GeneralProperties lookup
            // and lowered after it, so a missing element leaves the controls unchanged and the
            // flag false.
            if (ReportSource != null)
            {
                this.IsLoadingData = true;
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");
                    // Only the text "1" checks the box; "0", "true" or any other value leaves it
                    // unchecked.
                    chkAllowComments.Checked = node.SelectNodeTextOrReportError("AllowComments").Equals("1");
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    XmlNode subNode = node.SelectSingleNode("PageSizePercent");
                    if (subNode != null)
                    {
                        // Percent signs are stripped before storing, so "95%" is saved as "95".
                        // Other text, including text that is not a number, is written as typed.
                        subNode.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    subNode = node.SelectSingleNode("PageXOffset");
                    if (subNode != null)
                    {
                        subNode.InnerText = txtAdjustPage_X.Text;
                    }

                    subNode = node.SelectSingleNode("PageYOffset");
                    if (subNode != null)
                    {
                        subNode.InnerText = txtAdjustPage_Y.Text;
                    }

                    subNode = node.SelectSingleNode("AllowComments");
                    if (subNode != null)
                    {
                        subNode.InnerText = chkAllowComments.Checked ? "1" : "0";
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting Text to null leaves the boxes empty, and Allow Comments defaults to checked.
        /// IsLoadingData is not raised, so these changes can reach OnUpdate and set IsDirty.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            chkAllowComments.Checked = true;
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
