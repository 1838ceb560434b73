/*
 * Edits the general properties of a report (title, comment, page size percent, X and Y offsets,
 * beginning page number) kept under CyvaRix/Data/GeneralProperties in the report's XML document.
 * LoadData copies the node texts into the text boxes, and UpdateData writes the box texts back
 * into the same document. Every box's TextChanged goes to OnUpdate, which sets IsDirty only for
 * edits made outside LoadData. The IsLoadingData flag is the shared state that tells the two cases
 * apart.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using CyvaRix;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        public frmGeneralProperties()
        {
            // The text boxes are created here, so the TextChanged handlers can only be attached
            // after this call.
            InitializeComponent();

            // add the Update event for each control
            txtReportTitle.TextChanged += new System.EventHandler(OnUpdate);
            txtComments.TextChanged += new System.EventHandler(OnUpdate);
            txtAdjustPage_Size.TextChanged += new System.EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new System.EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new System.EventHandler(OnUpdate);
            txtBeginningPageNum.TextChanged += new System.EventHandler(OnUpdate);
        }



        /// <summary>
        /// Load the data
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before any box is filled, so the TextChanged events caused by these
                // assignments do not mark the form dirty.
                IsLoadingData = true;

                //Load the data from the XML obj into the control
                XmlNode xNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // With no GeneralProperties node the boxes keep their current text.
                if (xNode != null)
                {
                    txtReportTitle.Text = xNode.SelectNodeTextOrReportError("ReportTitle");
                    if (xNode != null)
                    {
                        txtComments.Text = xNode.SelectNodeTextOrReportError("Comment");
                    }
                    txtAdjustPage_Size.Text = xNode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = xNode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = xNode.SelectNodeTextOrReportError("PageYOffset");
                    txtBeginningPageNum.Text = xNode.SelectNodeTextOrReportError("BeginningPageNum");
                }

                // Lowered again so that later user typing sets IsDirty through OnUpdate.
                IsLoadingData = false;
            }
        }



        /// <summary>
        /// Update the data
        /// </summary>
        /// <param name="ReportSource"></param>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A null document is returned unchanged.
            if (ReportSource != null)
            {
                //Update the Report XML
                XmlNode xNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (xNode != null)
                {
                    // Each child node is updated only if it already exists; a missing node is
                    // skipped and never created.
                    XmlNode xRp = xNode.SelectSingleNode("ReportTitle");
                    if (xRp != null)
                    {
                        xRp.InnerText = txtReportTitle.Text;
                    }
                    xRp = xNode.SelectSingleNode("Comment");
                    if (xRp != null)
                    {
                        xRp.InnerText = txtComments.Text;
                    }
                    xRp = xNode.SelectSingleNode("PageSizePercent");
                    if (xRp != null)
                    {
                        // Percent signs are stripped before saving, so "85%" is stored as "85".
                        xRp.InnerText = txtAdjustPage_Size.Text.Replace("%", String.Empty);
                    }
                    xRp = xNode.SelectSingleNode("PageXOffset");
                    if (xRp != null)
                    {
                        xRp.InnerText = txtAdjustPage_X.Text;
                    }
                    xRp = xNode.SelectSingleNode("PageYOffset");
                    if (xRp != null)
                    {
                        xRp.InnerText = txtAdjustPage_Y.Text;
                    }
                    xRp = xNode.SelectSingleNode("BeginningPageNum");
                    if (xRp != null)
                    {
                        xRp.InnerText = txtBeginningPageNum.Text;
                    }
                }
            }

            // The same document instance is returned, edited in place.
            return ReportSource;
        }



        /// <summary>
        /// Clear all the sections
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not raised here, so clearing a box that held text fires TextChanged
            // and sets IsDirty.
            txtReportTitle.Text = null;
            txtComments.Text = null;
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            txtBeginningPageNum.Text = null;
        }



        /// <summary>
        /// Update event for all the sections.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Assignments made during LoadData are ignored here, so only user edits count as
            // changes.
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }
    }
}
