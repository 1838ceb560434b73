using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>This dialog is for the report general properties.</summary>
    public partial class frmGeneralProperties : baseReportDialog
    {
        /// <summary>Initializes a new instance of the frmGeneralProperties class.</summary>
        public frmGeneralProperties()
            : base()
        {
            // Dirty tracking is attached after InitializeComponent so designer setup never counts
            // as an edit.
            InitializeComponent();

            this.txtAdjustPage_Size.TextChanged    += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged       += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged       += new EventHandler(OnUpdate);
        }

        /// <summary>Load the data for this tab.</summary>
        /// <param name="ReportSource">An XML document, the data source.</param>
        /// <param name="ItemID">The Primary Key of the tree item.</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Filling the boxes from the XML raises TextChanged; this flag keeps those from
                // flagging the page dirty.
                IsLoadingData = true;

                XmlNode xndParams = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (xndParams != null)
                {
                    // Values load as stored, with no check that they are numeric.
                    txtAdjustPage_Size.Text = xndParams.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text    = xndParams.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text    = xndParams.SelectNodeTextOrReportError("PageYOffset");
                }

                IsLoadingData = false;
            }
        }
        /* from xml:
        <Data>
            <GeneralProperties>
                <PageSizePercent></PageSizePercent>
                <PageXOffset></PageXOffset>
                <PageYOffset></PageYOffset>
            </GeneralProperties>
        </Data>
        */

        /// <summary>Save changes to the XML document.</summary>
        /// <param name="ReportSource">An XML document, the data source.</param>
        /// <param name="ItemID">The Primary Key of the tree item.</param>
        /// <returns>The modified XML document.</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xndParams = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (xndParams != null)
                {
                    // Strips any percent sign a user typed, so "90%" is saved as "90"; the offsets
                    // are saved as typed.
                    XmlNode xndVal = xndParams.SelectSingleNode("PageSizePercent");  if (xndVal != null) { xndVal.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty); }
                    xndVal = xndParams.SelectSingleNode("PageXOffset");              if (xndVal != null) { xndVal.InnerText = txtAdjustPage_X.Text; }
                    xndVal = xndParams.SelectSingleNode("PageYOffset");              if (xndVal != null) { xndVal.InnerText = txtAdjustPage_Y.Text;  }
                }
            }

            //Return the XML document
            return ReportSource;
        }

        /// <summary>Clear all data for this tab.</summary>
        public override void Clear()
        {
            // Empties all three boxes; with IsLoadingData unset this also marks the page dirty.
            txtAdjustPage_Size.Text    = null;
            txtAdjustPage_X.Text       = null;
            txtAdjustPage_Y.Text       = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData) { IsDirty = true; }
        }
    }
}
