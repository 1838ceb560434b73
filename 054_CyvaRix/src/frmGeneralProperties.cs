/*
 * Moves the page size percentage and the X and Y offsets between the GeneralProperties node of the
 * report XML and three text boxes. LoadData fills the boxes with IsLoadingData raised, UpdateData
 * writes them back into whichever child nodes exist, and OnUpdate marks later edits as dirty.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        #region UI Events

        public frmGeneralProperties()
        {
            InitializeComponent();

            this.txtAdjustPage_Size.TextChanged += OnUpdate;
            this.txtAdjustPage_X.TextChanged += OnUpdate;
            this.txtAdjustPage_Y.TextChanged += OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Keeps the TextChanged events from these assignments from setting IsDirty.
                this.IsLoadingData = true;

                XmlNode helpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

                // Without the node, the boxes keep their earlier text.
                if (helpNode != null)
                {
                    this.txtAdjustPage_Size.Text = helpNode.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = helpNode.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = helpNode.SelectNodeTextOrReportError("PageYOffset");
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // UPDATES THE ReportSource WITH THE VALUES ON THE FORM
            if (ReportSource != null)
            {
                XmlNode helpNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (helpNode != null)
                {
                    // Percent signs are stripped before storing, so "85%" and "85" both save as
                    // "85". The text is otherwise not checked, and the offsets are stored exactly
                    // as typed.
                    XmlNode dataNode = helpNode.SelectSingleNode("PageSizePercent");
                    if (dataNode != null)
                        dataNode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", String.Empty);

                    dataNode = helpNode.SelectSingleNode("PageXOffset");
                    if (dataNode != null)
                        dataNode.InnerText = this.txtAdjustPage_X.Text;

                    dataNode = helpNode.SelectSingleNode("PageYOffset");
                    if (dataNode != null)
                        dataNode.InnerText = this.txtAdjustPage_Y.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Runs without IsLoadingData, so clearing non-empty boxes marks the form dirty.
        /// </summary>
        public override void Clear()
        {
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        #region Update Event

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made during LoadData are ignored. Any other edit to the three boxes sets
            // IsDirty.
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }

        #endregion Update Event

        #endregion UI Events
    }
}
