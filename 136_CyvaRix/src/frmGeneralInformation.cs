using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;


namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {

        #region Constructor / Destructor

        // ################################################################################
        /// <summary>
        /// Constructor
        /// </summary>
        public frmGeneralInformation()
        {
            // Initialize windows controls
            InitializeComponent();

            // Hook up the change notifications
            txtDischargerName.TextChanged += OnUpdate;
            // Every editable field routes to the same handler, so a text box added to the form
            // without a line here never marks the page dirty and its edits can be lost when
            // unsaved changes are checked.
            txtFacilityName.TextChanged += OnUpdate;
            txtOrderNumber.TextChanged += OnUpdate;
            txtDataEnteredBy.TextChanged += OnUpdate;
            txtQAPerformedBy.TextChanged += OnUpdate;
            txtAnalyticalLabName.TextChanged += OnUpdate;
            txtAnalyticalLabLocation.TextChanged += OnUpdate;
            txtAnalyticalLabContact.TextChanged += OnUpdate;
            txtAdditionalNotes.TextChanged += OnUpdate;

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
                System.Xml.XmlNode SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // Check if we successfully located the node
                if (SnippetNode != null)
                {

                    // These assignments raise TextChanged, which is why IsLoadingData is set
                    // first; otherwise loading would flag the page dirty before the user has typed
                    // anything.
                    txtDischargerName.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("DischargerName");
                    txtFacilityName.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("FacilityName");
                    txtOrderNumber.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("OrderNumber");
                    txtDataEnteredBy.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("DataEnteredBy");
                    txtQAPerformedBy.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("QAPerformedBy");
                    txtAnalyticalLabName.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("AnalyticalLabName");
                    txtAnalyticalLabLocation.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("AnalyticalLabLocation");
                    txtAnalyticalLabContact.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("AnalyticalLabContact");
                    // If GeneralInformation is missing, the boxes keep whatever text they held
                    // before, and IsLoadingData is still cleared below.
                    txtAdditionalNotes.Text = (SnippetNode as XmlNode).SelectNodeTextOrReportError("AdditionalNotes");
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
                System.Xml.XmlNode SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DischargerName");
                // Check if we successfully located the node
                if (SnippetNode != null)
                {
                    // Only elements that already exist are written; a missing element is skipped
                    // without being created, so a source lacking it keeps no value for that field.
                    SnippetNode.InnerText = txtDischargerName.Text;
                }

                // Each field is looked up by its full path from the document root, so moving
                // GeneralInformation means changing every path here as well as the one in
                // LoadData.
                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/FacilityName");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtFacilityName.Text;
                }

                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/OrderNumber");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtOrderNumber.Text;
                }

                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/DataEnteredBy");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtDataEnteredBy.Text;
                }

                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/QAPerformedBy");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtQAPerformedBy.Text;
                }

                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AnalyticalLabName");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtAnalyticalLabName.Text;
                }

                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AnalyticalLabLocation");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtAnalyticalLabLocation.Text;
                }

                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AnalyticalLabContact");
                if (SnippetNode != null)
                {
                    SnippetNode.InnerText = txtAnalyticalLabContact.Text;
                }

                // The notes box is multiline, so the stored text can hold line breaks; InnerText
                // escapes markup characters, so any typed text stays element content.
                SnippetNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/AdditionalNotes");
                if (SnippetNode != null)
                {
                    // The same XmlDocument that was passed in is changed in place and returned, so
                    // the caller's reference already holds these edits.
                    SnippetNode.InnerText = txtAdditionalNotes.Text;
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
