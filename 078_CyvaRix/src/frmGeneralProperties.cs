/*
 * Binds the text boxes of a report dialog panel to the children of the
 * CyvaRix/Data/GeneralProperties node in an XmlDocument. LoadData copies the node texts into the
 * boxes, UpdateData writes the box texts back into those same nodes, and Clear empties the boxes.
 * Every box's TextChanged event goes to OnUpdate, which sets the inherited IsDirty flag unless the
 * inherited IsLoadingData flag is set, so loading raises that flag around its assignments. Neither
 * LoadData nor UpdateData reads ItemID.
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
            // This must run before the subscriptions below, because the text boxes are created
            // inside it.
            InitializeComponent();

            // track dirtiness
            this.txtReportTitle.TextChanged += new EventHandler(OnUpdate);
            this.txtComments.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            this.txtBeginningPageNum.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before filling the boxes, since each assignment raises TextChanged and
                // OnUpdate would otherwise mark a freshly loaded report dirty.
                this.IsLoadingData = true;

                XmlNode xmlGeneralProperties = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
                // If the node is absent, the boxes keep whatever text they held before.
                if (xmlGeneralProperties != null)
                {
                    // Report Title
                    this.txtReportTitle.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, @"ReportTitle");

                    // Comments (overall comment for this specific report)
                    if (xmlGeneralProperties != null) { this.txtComments.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, @"Comment"); }

                    // Adjust Page
                    this.txtAdjustPage_Size.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, @"PageSizePercent");
                    this.txtAdjustPage_X.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, @"PageXOffset");
                    this.txtAdjustPage_Y.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, @"PageYOffset");
                    this.txtBeginningPageNum.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, @"BeginningPageNum");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlGeneralProperties = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralProperties");
                if (xmlGeneralProperties != null)
                {
                    // Report Title
                    XmlNode xmlNode = xmlGeneralProperties.SelectSingleNode(@"ReportTitle");
                    // Only existing nodes are overwritten; a missing child is not created, so the
                    // edit in that box is not stored.
                    if (xmlNode != null) { xmlNode.InnerText = this.txtReportTitle.Text; }

                    // Comments
                    xmlNode = xmlGeneralProperties.SelectSingleNode(@"Comment");
                    if (xmlNode != null) { xmlNode.InnerText = this.txtComments.Text; }

                    // Adjust Page (Xml node contains percent value)
                    xmlNode = xmlGeneralProperties.SelectSingleNode(@"PageSizePercent");
                    // Every '%' anywhere in the text is removed, so "120%" is stored as "120" and
                    // "1%5" as "15"; any other text is stored as typed.
                    if (xmlNode != null) { xmlNode.InnerText = txtAdjustPage_Size.Text.Replace("%", String.Empty); }
                    xmlNode = xmlGeneralProperties.SelectSingleNode(@"PageXOffset");
                    if (xmlNode != null) { xmlNode.InnerText = this.txtAdjustPage_X.Text ; }
                    xmlNode = xmlGeneralProperties.SelectSingleNode(@"PageYOffset");
                    if (xmlNode != null) { xmlNode.InnerText = this.txtAdjustPage_Y.Text ; }

                    // Beginning Page #
                    xmlNode = xmlGeneralProperties.SelectSingleNode(@"BeginningPageNum");
                    if (xmlNode != null) { xmlNode.InnerText = this.txtBeginningPageNum.Text; }
                }
            }
            // This is the same instance that was passed in, edited in place, or null when null was
            // passed.
            return ReportSource;
        }

        public override void Clear()
        {
            // Null sets each box to empty text; IsLoadingData is not set here, so clearing a box
            // that held text fires OnUpdate and sets IsDirty.
            this.txtReportTitle.Text = null;
            this.txtComments.Text = null;
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
            this.txtBeginningPageNum.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made while LoadData fills the boxes are ignored; any other edit sets the
            // flag, even one that restores the original text.
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }
    }
}
