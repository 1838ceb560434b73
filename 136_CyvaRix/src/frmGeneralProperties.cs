using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {

        #region Constructor / Destructor

        // ################################################################################
        /// <summary>
        /// Constructor
        /// </summary>
        public frmGeneralProperties()
        {
            // Initialize windows controls
            InitializeComponent();

            // Size and both offsets share the dirty handler; a field left unhooked would save its
            // value but never mark the page as changed.
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
           

        }
        #endregion // Constructor / Destructor


        #region Load / Update Data

        // ################################################################################
        /// <summary>
        /// Loads the data into the controls
        /// </summary>
        /// <param name="ReportSource">the report source data (as an XmlDocument)</param>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Only continue if we have report source data
            if (ReportSource != null)
            {

                // Mark as we're loading data
                IsLoadingData = true;

                // Try to locate the snippet node in the report source
                System.Xml.XmlNode SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // Check if we successfully located the node
                if (SnippetNode != null)
                {
                    // Values are shown exactly as stored, with no parsing, so a non-numeric size
                    // or offset loads without error.
                    txtAdjustPage_Size.Text = SnippetNode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = SnippetNode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = SnippetNode.SelectNodeTextOrReportError("PageYOffset");

                }



                // Mark we're done loading data
                IsLoadingData = false;
            }

        }


        // ################################################################################
        /// <summary>
        /// Updates the ReportSource with the dynamic data
        /// </summary>
        /// <param name="ReportSource">the report source data (as an XmlDocument)</param>
        /// <returns>new report source</returns>
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Only continue if we have a report source
            if (ReportSource != null)
            {
                // Try to locate the snippet node in the report source
                System.Xml.XmlNode SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // Check if we successfully located the node
                if (SnippetNode != null)
                {
                    // Unlike the other page, the parent node is found once and the children are
                    // looked up relative to it; if GeneralProperties is missing, nothing is
                    // written.
                    System.Xml.XmlNode mynode = SnippetNode.SelectSingleNode("PageSizePercent");
                    // A missing child element is skipped, not created, so its value is dropped on
                    // save.
                    if (mynode != null)
                        mynode.InnerText = txtAdjustPage_Size.Text;

                    mynode = SnippetNode.SelectSingleNode("PageXOffset");
                    if (mynode != null)
                        mynode.InnerText = txtAdjustPage_X.Text;

                    mynode = SnippetNode.SelectSingleNode("PageYOffset");
                    if (mynode != null)
                        mynode.InnerText = txtAdjustPage_Y.Text;
                }
            }

            // Return the new report source
            return ReportSource;
        }
        #endregion // Load / Update Data

        #region Event Handling

        // ################################################################################
        /// <summary>
        /// Occurs when something in the report data has been updated
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Ignore any update request while in LoadData
            if (!IsLoadingData)
                this.IsDirty = true;

        }
        #endregion // Event Handling
    }
}
