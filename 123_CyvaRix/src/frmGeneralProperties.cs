using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml;

using ZendeLia; 

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {

        /// <summary>
        /// InitializeComponent must run before the subscriptions below, because the text boxes do
        /// not exist until it creates them.
        /// </summary>
        public frmGeneralProperties() : base()
        {
            InitializeComponent();
            
            txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
        }

        //****************************************
        //** Fills the dialog fields from the report's XML data.
        //****************************************
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Unlike the general information page, this flag is raised even when the
                // GeneralProperties element is missing. It is then reset at once, with no fields
                // changed.
                base.IsLoadingData = true;
                
                XmlNode generalPropertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data" + "/GeneralProperties");
                if (generalPropertiesNode != null)
                {
                    // The size is loaded as stored, without a percent sign. A "%" the user types
                    // is stripped again on save, so a round trip keeps the stored value numeric in
                    // form, e.g. "95%" is saved as "95".
                    txtAdjustPage_Size.Text = generalPropertiesNode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = generalPropertiesNode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = generalPropertiesNode.SelectNodeTextOrReportError("PageYOffset");
                } 
                
                base.IsLoadingData = false;

            } // if (null ReportSource)

        } // public override void LoadData (XmlDocument ReportSource , int ItemID)

        //****************************************
        //** Writes the dialog fields back into the report's XML data.
        //****************************************
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode generalPropertiesNode = ReportSource.SelectSingleNode("CyvaRix/Data" + "/GeneralProperties");
                if (generalPropertiesNode != null)
                {
                    XmlNode pageSizePercent = generalPropertiesNode.SelectSingleNode("PageSizePercent");
                    if (pageSizePercent != null)
                    {
                        // Every "%" is removed, not only a trailing one: "9%5%" becomes "95". No
                        // other check is made, so non-numeric text is still written as is.
                        pageSizePercent.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }
                    
                    XmlNode pageXOffset = generalPropertiesNode.SelectSingleNode("PageXOffset");
                    if (pageXOffset != null)
                    {
                        // The offsets are stored verbatim with no parsing or range check. Blank
                        // text writes an empty element.
                        pageXOffset.InnerText = txtAdjustPage_X.Text;
                    }

                    XmlNode pageYOffset = generalPropertiesNode.SelectSingleNode("PageYOffset");
                    if (pageYOffset != null)
                    {
                        pageYOffset.InnerText = txtAdjustPage_Y.Text;
                    }
                } // if (null generalPropertiesNode)

            } // if (null ReportSource)

            // The document passed in is edited in place and returned, and a null input is returned
            // as null.
            return ReportSource;

        } // public override XmlDocument UpdateData (XmlDocument ReportSource , int ItemID)

        //****************************************
        //** Resets all data entry fields of this dialog.
        //****************************************

        public override void Clear()
        {
            // Clearing the boxes raises TextChanged, which sets IsDirty.
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
        } // public override void Clear ()

        //****************************************
        //** This method is used to track when data changes have occured on the dialog
        //****************************************

        private void OnUpdate(object sender, EventArgs e)
        {
            base.IsDirty = true;
        } // void OnUpdate
    } // partial class frmGeneralProperties
}
