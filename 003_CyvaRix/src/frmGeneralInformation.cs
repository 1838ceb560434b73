using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>This dialog is for the report general information.</summary>
    public partial class frmGeneralInformation : baseReportDialog
    {
        /// <summary>Initializes a new instance of the frmGeneralInformation class.</summary>
        public frmGeneralInformation()
            : base()
        {
            InitializeComponent();

            // Every text box feeds the same dirty check, so editing any field flags the page for
            // saving.
            this.txtPWSName.TextChanged     += new EventHandler(OnUpdate);
            this.txtAddress.TextChanged     += new EventHandler(OnUpdate);
            this.txtPWSPhone.TextChanged    += new EventHandler(OnUpdate);
            this.txtPWSID.TextChanged       += new EventHandler(OnUpdate);
            this.txtFilterName.TextChanged  += new EventHandler(OnUpdate);
            this.txtFilterID.TextChanged    += new EventHandler(OnUpdate);
        }

        /// <summary>Load the data for this tab.</summary>
        /// <param name="ReportSource">An XML document, the data source.</param>
        /// <param name="ItemID">The Primary Key of the tree item.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Assigning the loaded text raises TextChanged; this flag keeps those events from
                // marking the page dirty.
                IsLoadingData = true;

                // Without a GeneralInformation node the text boxes keep whatever they showed
                // before.
                XmlNode xndParams = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xndParams != null)
                {
                    // Element names here must match the ones written in UpdateData, or loaded and
                    // saved fields drift apart.
                    txtPWSName.Text     = xndParams.SelectNodeTextOrReportError("PWSName");
                    txtAddress.Text     = xndParams.SelectNodeTextOrReportError("PWSAddress");
                    txtPWSPhone.Text    = xndParams.SelectNodeTextOrReportError("PWSPhone");
                    txtPWSID.Text       = xndParams.SelectNodeTextOrReportError("PWSID");
                    txtFilterName.Text  = xndParams.SelectNodeTextOrReportError("FilterName");
                    txtFilterID.Text    = xndParams.SelectNodeTextOrReportError("FilterID");
                }

                IsLoadingData = false;
            }
        }
        /* from xml:
        <Data>
	        <GeneralInformation>
                <PWSName></PWSName>
                <PWSAddress></PWSAddress>
                <PWSPhone></PWSPhone>
                <PWSID></PWSID>
                <FilterName></FilterName>
                <FilterID></FilterID>
	        </GeneralInformation>
        </Data>
        */

        /// <summary>Save changes to the XML document.</summary>
        /// <param name="ReportSource">An XML document, the data source.</param>
        /// <param name="ItemID">The Primary Key of the tree item.</param>
        /// <returns>The modified XML document.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // A null document is passed back unchanged, and nothing is saved.
            if (ReportSource != null)
            {
                XmlNode xndParams = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (xndParams != null)
                {
                    // Nodes absent from the definition are skipped, so their text box values are
                    // not saved.
                    XmlNode xndVal = xndParams.SelectSingleNode("PWSName");     if (xndVal != null) { xndVal.InnerText = txtPWSName.Text; }
                    xndVal = xndParams.SelectSingleNode("PWSAddress");          if (xndVal != null) { xndVal.InnerText = txtAddress.Text; }
                    xndVal = xndParams.SelectSingleNode("PWSPhone");            if (xndVal != null) { xndVal.InnerText = txtPWSPhone.Text; }
                    xndVal = xndParams.SelectSingleNode("PWSID");               if (xndVal != null) { xndVal.InnerText = txtPWSID.Text; }
                    xndVal = xndParams.SelectSingleNode("FilterName");          if (xndVal != null) { xndVal.InnerText = txtFilterName.Text; }
                    xndVal = xndParams.SelectSingleNode("FilterID");            if (xndVal != null) { xndVal.InnerText = txtFilterID.Text; }
                }
            }

            //Return the XML document
            return ReportSource;
        }

        /// <summary>Clear all data for this tab.</summary>
        public override void Clear()
        {
            // Setting Text to null leaves the boxes empty and, since IsLoadingData is not set
            // here, marks the page dirty.
            txtPWSName.Text     = null;
            txtAddress.Text     = null;
            txtPWSPhone.Text    = null;
            txtPWSID.Text       = null;
            txtFilterName.Text  = null;
            txtFilterID.Text    = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared by all six text boxes.
            if (!IsLoadingData) { IsDirty = true; }
        }
    }
}
