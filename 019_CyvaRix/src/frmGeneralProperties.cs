/*
 * Binds three page-adjustment values, the size percentage and the X and Y offsets, between text
 * boxes and the GeneralProperties element of an XML report. It follows the same load, update,
 * clear and dirty-tracking pattern as frmGeneralInformation. LoadData sets the base IsLoadingData
 * flag while it fills the boxes, so OnUpdate does not mark the dialog dirty for text that did not
 * come from the user.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        #region Constructor
        public frmGeneralProperties()
        {
            InitializeComponent();

            this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
        }
        #endregion

        #region LoadData
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                base.IsLoadingData = true;

                XmlNode rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (rootNode != null)
                {
                    this.txtAdjustPage_Size.Text = rootNode.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = rootNode.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = rootNode.SelectNodeTextOrReportError("PageYOffset");
                }

                base.IsLoadingData = false;
            }
        }
        #endregion

        #region UpdateData
        /// <summary>
        /// The size value is stored with every "%" removed, so "85%" is written as "85", while the
        /// offsets are copied unchanged. Existing child elements are overwritten and missing ones
        /// are skipped, and the same document is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (rootNode != null)
                {
                    XmlNode node;

                    node = rootNode.SelectSingleNode("PageSizePercent");
                    if (node != null) node.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);

                    node = rootNode.SelectSingleNode("PageXOffset");
                    if (node != null) node.InnerText = this.txtAdjustPage_X.Text;

                    node = rootNode.SelectSingleNode("PageYOffset");
                    if (node != null) node.InnerText = this.txtAdjustPage_Y.Text;
                }
            }
            return ReportSource;
        }
        #endregion

        /// <summary>
        /// This runs without IsLoadingData, so clearing boxes that hold text marks the dialog dirty
        /// through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        #region Event Handlers

        private void OnUpdate(object sender, EventArgs e)
        {
            // Text changes made while LoadData is filling the boxes are not counted as edits. Both
            // flags are members of the base dialog.
            if (!base.IsLoadingData) base.IsDirty = true;
        }

        #endregion
    }
}
